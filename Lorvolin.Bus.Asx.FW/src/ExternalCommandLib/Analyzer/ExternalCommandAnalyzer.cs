/*
 * Turns one received CGI request string, path plus query, into command data models and a result
 * code held by an ExternalCommandDataManager. All analysis runs inside the constructor. It checks
 * for null, then calls CheckCGICommand, which fixes the CGI type in _cgiType. It then strips a
 * trailing PAGE parameter, splits the query into MON-led segments, rejects a monitor named twice
 * and passes each segment to CheckQuery. CheckQuery picks an analysis method from _cgiType and the
 * segment's first key. That method returns a model, or writes an error result and message into the
 * shared manager and returns null.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.ExternalCommandLib.DataModel;
using Lorvolin.Bus.Asx.FW.ExternalCommandLib.Manager;
using Lorvolin.Bus.Asx.FW.Extensions;
using Lorvolin.Bus.Asx.FW.HttpCommandLib;
using Lorvolin.Bus.Asx.FW.Properties;
using System.Collections.Generic;


namespace Lorvolin.Bus.Asx.FW.ExternalCommandLib.Analyzer
{
    /// <summary>
    /// 外部コマンド解析部品クラス
    /// </summary>
    public class ExternalCommandAnalyzer
    {
        /// <summary>
        /// The accepted CGI paths. CheckCGICommand compares each one, ignoring case, with the whole
        /// text before '?', and also accepts the same path with ".cgi" appended. So
        /// "/CGI-BIN/DISPCTL.CGI" selects DisplayControl, while "/cgi-bin/dispctl/" matches
        /// nothing.
        /// </summary>
        private const string CGI_COMMAND_DISPCTL = "/cgi-bin/dispctl";
        private const string CGI_COMMAND_ALARMCTL = "/cgi-bin/alarmctl";
        private const string CGI_COMMAND_SYSCTL = "/cgi-bin/sysctl";
        private const string CGI_COMMAND_APPCTL = "/cgi-bin/appctl";

        /// <summary>
        /// Bare keys are compared, ignoring case, with the text before the first '=' of a
        /// parameter. POS and ALARM are the exceptions: they are matched with a number after them,
        /// as in POS3 or ALARM12, and that number is parsed out of the key.
        /// </summary>
        private const string COMMAND_MON = "MON";
        private const string COMMAND_SCREEN = "SCREEN";
        private const string COMMAND_POS = "POS";
        private const string COMMAND_CAM = "CAM";
        /// <summary>
        /// "off" serves two places. As a POS value it clears a pane and yields camera number 0. As
        /// an ALARM value it turns the frame effect off. Both comparisons ignore case.
        /// </summary>
        private const string COMMAND_CAMOFF = "off";
        private const string COMMAND_GROUP = "GROUP";
        private const string COMMAND_GSEQ = "GSEQ";
        private const string COMMAND_CMDSEQ = "CMDSEQ";
        /// <summary>
        /// Full "KEY=value" constants are compared with a whole parameter, ignoring case, so the
        /// value must match exactly. "CMDSEQ=START" matches, but "CMDSEQ=start " with a trailing
        /// space, or any other word, does not.
        /// </summary>
        private const string COMMAND_CMDSEQ_START = "CMDSEQ=start";
        private const string COMMAND_CMDSEQ_PAUSE = "CMDSEQ=pause";
        private const string COMMAND_CMDSEQ_RESTART = "CMDSEQ=restart";
        private const string COMMAND_CMDSEQ_STOP = "CMDSEQ=stop";
        private const string COMMAND_INTERVAL = "INTERVAL";
        private const string COMMAND_ALARM = "ALARM";
        private const string COMMAND_FISHEYEDISPLAYMODE = "FISHEYEDISPLAYMODE";
        /// <summary>
        /// The five accepted fisheye modes, each compared with the whole parameter in
        /// FishEyeDisplayModeCommandAnalysis. Any other value gives PARAM_VALUE_ERROR with message
        /// 0021.
        /// </summary>
        private const string COMMAND_FISHEYEDISPLAYMODE_FISHEYE = "FISHEYEDISPLAYMODE=fisheye";
        private const string COMMAND_FISHEYEDISPLAYMODE_1PTZ = "FISHEYEDISPLAYMODE=1PTZ";
        private const string COMMAND_FISHEYEDISPLAYMODE_4PTZ = "FISHEYEDISPLAYMODE=4PTZ";
        private const string COMMAND_FISHEYEDISPLAYMODE_PANORAMA = "FISHEYEDISPLAYMODE=panorama";
        private const string COMMAND_FISHEYEDISPLAYMODE_DBLPANORAMA = "FISHEYEDISPLAYMODE=dblpanorama";
        private const string COMMAND_PLAY = "PLAY";
        /// <summary>
        /// The PLAY values. last, stop and pause must stand alone. date must be followed by exactly
        /// one parameter whose key is COMMAND_PLAYDATE.
        /// </summary>
        private const string COMMAND_PLAY_DATE = "PLAY=date";
        private const string COMMAND_PLAY_LAST = "PLAY=last";
        private const string COMMAND_PLAY_STOP = "PLAY=stop";
        private const string COMMAND_PLAY_PAUSE = "PLAY=pause";
        private const string COMMAND_PLAYDATE = "PLAYDATE";
        /// <summary>
        /// The popup keys, accepted only under alarmctl. Any of them may come first in the query.
        /// AlarmPopupCommandAnalysis then allows each at most once and requires MSG.
        /// </summary>
        private const string COMMAND_TITLE = "TITLE";
        private const string COMMAND_MSG = "MSG";
        private const string COMMAND_DATE = "DATE";
        private const string COMMAND_BOTTOM = "BOTTOM";
        private const string COMMAND_SOUND = "SOUND";
        private const string COMMAND_CMD = "CMD";
        /// <summary>
        /// CMD values. CmdCommandAnalysis accepts stop only under appctl, and restart or shutdown
        /// only under sysctl.
        /// </summary>
        private const string COMMAND_CMD_STOP = "CMD=stop";
        private const string COMMAND_CMD_RESTART = "CMD=restart";
        private const string COMMAND_CMD_SHUTDOWN = "CMD=shutdown";
        /// <summary>
        /// The key that DeleteDummyParameter strips when it is the last parameter of the query.
        /// </summary>
        private const string COMMAND_DUMMY = "PAGE";

        /// <summary>
        /// 外部コマンド データ管理クラス
        /// </summary>
        public ExternalCommandDataManager ExternalCmdDataMng
        {
            // Returns the same manager instance that every analysis step writes to. The whole
            // analysis runs in the constructor, so the result and message are complete by the time
            // a caller can read this property.
            get { return _externalCmdDataMng; }
        }

        /// <summary>
        /// Created with the analyzer, before the constructor body runs, so every error path can
        /// write AnalyzedResult and ErrorMessage at once. Models stored for segments that passed
        /// stay here even when a later segment fails.
        /// </summary>
        private ExternalCommandDataManager _externalCmdDataMng = new ExternalCommandDataManager();
        /// <summary>
        /// CGI種別
        /// </summary>
        private HttpCgiType _cgiType = HttpCgiType.None;

        /// <summary>
        /// 外部コマンド解析処理
        /// </summary>
        /// <param name="cgi">CGIクエリ文字列</param>
        /// <returns></returns>
        public ExternalCommandAnalyzer(string cgi)
        {            
            // The raw input, query included, is logged before the null check. With null, string
            // concatenation adds nothing after the prefix, so the log call itself does not fail.
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "ExternalCommandAnalyzer() 解析CGI：" + cgi);

            // A null request stops here with RECEIVE_CGI_NULL_ERROR and message 0001. Every split
            // below would fail on a null string.
            if (cgi != null)
            {
                // CheckCGICommand must run before anything else because it sets _cgiType, which
                // both CheckQuery and the empty-query message read. A false result means the path
                // was unknown, or the string did not contain exactly one '?'.
                if (CheckCGICommand(cgi))
                {
                    // Starts true so that only a failing segment can clear it. With no segments
                    // the loop is never reached and the flag is not read.
                    bool checkQueryResult = true;

                    // Stripping comes before the MON split. Otherwise "PAGE=2" would stay in the
                    // last segment and reach the parameter checks. For example, "SCREEN=4&PAGE=2"
                    // would fail CheckPosQuery on "PAGE=2".
                    cgi = DeleteDummyParameter(cgi);

                    // Each element is one segment: "MON=name&KEY=...&..." or, for a leading part
                    // with no MON, just "KEY=...&...". Example:
                    // "/cgi-bin/dispctl?SCREEN=4&MON=live1&GROUP=2" gives "SCREEN=4" and
                    // "MON=live1&GROUP=2".
                    List<string> monCommandAry = GetMonCommandArray(cgi);

                    // An empty list means nothing followed the '?'. In that case the error message
                    // carries the CGI type name.
                    if ((monCommandAry != null) && (monCommandAry.Count > 0))
                    {
                        //MONコマンドが複数で無い場合だけS
                        if (!CheckMonCommandDuplicate(monCommandAry))
                        {
                            // The loop stops at the first failing segment. CheckQuery has already
                            // written that failure's result and message. Data models stored for
                            // earlier segments stay in the manager.
                            foreach (string querySet in monCommandAry)
                            {
                                // CheckQuery returns false both for a rule it found broken and for
                                // an exception it caught. In both cases the manager already holds
                                // the failing result and message.
                                if (!CheckQuery(querySet))
                                {
                                    checkQueryResult = false;
                                    break;
                                }
                            }

                            // OK is set only here. Every failure path sets its own result and
                            // message, so this line never overwrites an error.
                            if (checkQueryResult)
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.OK;
                            }
                        }
                        else
                        {
                            // The duplicate check runs before any segment is analyzed, so a
                            // repeated monitor rejects the request without any model being stored.
                            // Message 0020 formatted with MON is also what CheckQuery reports for
                            // a MON segment with no command.
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0020, COMMAND_MON);
                        }
                        //MONコマンドが複数で無い場合だけE
                    }
                    else
                    {
                        // Reached when the query after '?' is empty, as in "/cgi-bin/sysctl?". The
                        // message then carries the enum name from _cgiType, for example
                        // SystemControl.
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0011, _cgiType.ToString());
                    }
                }
                else
                {
                    // Covers an unknown path, a string with no '?', and one with two or more '?'.
                    // _cgiType stays None in all three.
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.CGI_NAME_ERROR;
                    _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0002;
                }
            }
            else
            {
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.RECEIVE_CGI_NULL_ERROR;
                _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0001;
            }
        }

        /// <summary>
        /// CGI種別チェック処理
        /// </summary>
        /// <param name="cgi"></param>
        /// <returns></returns>
        private bool CheckCGICommand(string cgi)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CheckCGICommand()");

            bool result = false;
            // Exactly one '?' is required, so a second '?' anywhere in the query makes the whole
            // request a CGI name error. The path may be written with or without ".cgi", in any
            // letter case.
            string[] splitStr = cgi.Split('?');
            // With no '?' the split gives one element, and with two or more it gives three or
            // more. Both fail here.
            if (splitStr.Length == 2)
            {
                // Each branch compares the whole path text. Leading or trailing spaces, a trailing
                // '/', or a scheme and host in front all make it fail.
                if (CGI_COMMAND_DISPCTL.Equals(splitStr[0], StringComparison.OrdinalIgnoreCase) || "/cgi-bin/dispctl.cgi".Equals(splitStr[0], StringComparison.OrdinalIgnoreCase))
                {
                    _cgiType = HttpCgiType.DisplayControl;
                    result = true;
                }
                else if (CGI_COMMAND_ALARMCTL.Equals(splitStr[0], StringComparison.OrdinalIgnoreCase) || "/cgi-bin/alarmctl.cgi".Equals(splitStr[0], StringComparison.OrdinalIgnoreCase))
                {
                    _cgiType = HttpCgiType.AlarmControl;
                    result = true;
                }
                else if (CGI_COMMAND_SYSCTL.Equals(splitStr[0], StringComparison.OrdinalIgnoreCase) || "/cgi-bin/sysctl.cgi".Equals(splitStr[0], StringComparison.OrdinalIgnoreCase))
                {
                    _cgiType = HttpCgiType.SystemControl;
                    result = true;
                }
                else if (CGI_COMMAND_APPCTL.Equals(splitStr[0], StringComparison.OrdinalIgnoreCase) || "/cgi-bin/appctl.cgi".Equals(splitStr[0], StringComparison.OrdinalIgnoreCase))
                {
                    _cgiType = HttpCgiType.ApplicationControl;
                    result = true;
                }
            }
            // True exactly when one of the four branches set _cgiType.
            return result;
        }

        /// <summary>
        /// 疑似パラメータ削除処理
        /// （クエリ最後の写真送り用の疑似パラメータ"PAGE="を削除する（コマンド解析時のパラメータチェック処理を封じるため））
        /// </summary>
        /// <param name="cgi"></param>
        /// <returns></returns>
        private string DeleteDummyParameter(string targetText)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "DeleteDummyParameter()");

            // Starts as the input, so the string is returned unchanged when the last parameter is
            // not PAGE.
            string result = targetText;

            // The split covers the whole string, path included, so the first piece reads
            // "path?firstKey=...". When PAGE is the only parameter, its piece is
            // "/cgi-bin/dispctl?PAGE=2", its key is not PAGE, and nothing is removed; that query
            // later fails as an unknown command. A trailing bare "PAGE" with no '=' is removed,
            // since Split('=')[0] is then the whole piece.
            string[] queryDivided = targetText.Split('&');
            // Only a trailing PAGE parameter is removed, so that the parameter checks never see
            // it. A PAGE key anywhere else is left in place and is rejected later as an unknown
            // key. Example: "/cgi-bin/dispctl?SCREEN=4&PAGE=2" becomes
            // "/cgi-bin/dispctl?SCREEN=4".
            if (queryDivided[queryDivided.Length - 1].Split('=')[0].Equals(COMMAND_DUMMY, StringComparison.OrdinalIgnoreCase))
            {
                int queryLastStart = result.LastIndexOf(COMMAND_DUMMY, StringComparison.OrdinalIgnoreCase);
                // The cut starts at the last occurrence of the key text. TrimEnd then drops the
                // '&' that joined it to the rest.
                result = result.Substring(0, queryLastStart).TrimEnd('&');
            }

            return result;
        }

        /// <summary>
        /// クエリ文字列イメージから、"MON="で分別し、配列で返す
        /// 配列要素<1>は<2>・・・という風に
        /// 要素内は末端の"&"削除後、CheckQueryメソッドで解析できる形式
        /// </summary>
        /// <param name="cgi"></param>
        /// <returns></returns>
        private List<string> GetMonCommandArray(string cgi)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "GetMonCommandArray()");

            // An empty query leaves this list empty, which the constructor reports with message
            // 0011.
            List<string> resultAry = new List<string>();

            // The constructor has already required exactly one '?', so the last element is the
            // whole query text.
            string[] cgiSplit = cgi.Split('?');

            // 「mon」を大文字にそろえて分割
            string cgiCommand = cgiSplit[cgiSplit.Length - 1];
            // A MON key at the start of a parameter is first made upper case, so the split below
            // finds it in any case. Only such a key acts as a split point; other text is kept.
            string matched = System.Text.RegularExpressions.Regex.Replace(cgiCommand, "(?<=^|&)" + COMMAND_MON + "(?==)", COMMAND_MON, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Example: "MON=live1&GROUP=3&MON=live2&GROUP=4" splits into "=live1&GROUP=3" and
            // "=live2&GROUP=4". The loop below turns these into "MON=live1&GROUP=3" and
            // "MON=live2&GROUP=4". A query with no MON at all gives one element, unchanged apart
            // from a trailing '&'.
            var arry = Array.FindAll(System.Text.RegularExpressions.Regex.Split(matched, "(?:^|&)" + COMMAND_MON + "(?==)"), s => s.Length > 0);

            // Pieces come out in query order, so segments are analyzed and stored in the order the
            // client wrote them.
            foreach (string calisCommand in arry)
            {
                string tmp = calisCommand;
                // The split consumes the '&' before each MON, so a piece ends with '&' only when
                // the query had doubled or trailing ampersands. Example:
                // "SCREEN=4&&MON=live1&GROUP=2" first yields "SCREEN=4&", which is trimmed to
                // "SCREEN=4". A query made only of ampersands trims to an empty string, which is
                // still added, and CheckQuery then sees an empty command key.
                tmp = tmp.TrimEnd('&');
                // Only pieces that came after a MON key start with '='. A leading piece without
                // MON keeps its text as is, and CheckQuery later treats it as aimed at the default
                // monitor.
                if (tmp.StartsWith("="))
                {
                    // A piece "=" that came from "MON=" with no name becomes "MON=". CheckQuery
                    // then rejects the empty name with MON_PARAM_ERROR and message 0003.
                    tmp = COMMAND_MON + tmp;
                }
                resultAry.Add(tmp);
            }

            return resultAry;
        }

        /// <summary>
        /// MONコマンド（ope、live1～live4）リストの重複チェック処理
        /// </summary>
        /// <param name="monCommandList">MONコマンド（ope、live1～live4）リスト</param>
        /// <returns></returns>
        private bool CheckMonCommandDuplicate(List<string> monCommandList)
        {
            // Returns true when two segments aim at the same monitor. The caller treats true as an
            // error.
            bool result = false;

            // Holds the lower-case monitor names seen so far. A segment with an unknown name never
            // enters it.
            List<string> checkMonList = new List<string>();

            foreach (string queryStr in monCommandList)
            {
                // Only the first parameter of a segment can be a "MON=" key, because
                // GetMonCommandArray starts each MON segment with it.
                string[] strDivided = queryStr.Split('&');
                string strMon = "";
                if (strDivided[0].Split('=')[0].Equals(COMMAND_MON, StringComparison.OrdinalIgnoreCase))
                {
                    strMon = strDivided[0].Split('=')[1];
                    if (!(strMon.Equals(MoniterId.ope.ToString(), StringComparison.OrdinalIgnoreCase) || 
                          strMon.Equals(MoniterId.live1.ToString(), StringComparison.OrdinalIgnoreCase) || 
                          strMon.Equals(MoniterId.live2.ToString(), StringComparison.OrdinalIgnoreCase) || 
                          strMon.Equals(MoniterId.live3.ToString(), StringComparison.OrdinalIgnoreCase) || 
                          strMon.Equals(MoniterId.live4.ToString(), StringComparison.OrdinalIgnoreCase)))
                    {
                        // Unknown monitor names are skipped here. CheckQuery rejects them later
                        // with its own message.
                        continue;
                    }
                }
                else
                {
                    // A segment without MON counts as "ope". So a bare command followed by
                    // "MON=ope&..." is a duplicate.
                    strMon = MoniterId.ope.ToString();
                }

                // The comparison is made in lower case, so "OPE" and "ope" collide.
                if (!checkMonList.Contains(strMon.ToLower()))
                {
                    checkMonList.Add(strMon.ToLower());
                }
                else
                {
                    // Example: "MON=live1&GROUP=2&MON=LIVE1&GROUP=3" stores "live1" and then finds
                    // it again, so the method returns true at the second segment.
                    result = true;
                    break;
                }
            }
            // An empty list, or one whose monitor names are all distinct, returns false.
            return result;
        }

        /// <summary>
        /// クエリ解析処理
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private bool CheckQuery(string param)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CheckQuery() 解析クエリ：" + param);

            // Stays false unless a branch stores a model. Every early return below also returns
            // false.
            bool result = false;

            try
            {
                // Empty pieces from doubled '&' stay in the array and count as parameters in every
                // count check below.
                string[] queryDivided = param.Split('&');

                //MONの確認
                string strMon = "";
                // This flag is used as an index offset: 0 when the segment has no MON key, 1 when
                // it does. Every analysis method adds it to reach the command's own parameter.
                int isMonCommand = 0;   //クエリにMONが存在しているかどうか 存在していたら"1"が入る
                // Only the first piece is tested for MON. A later "MON=" key cannot occur, because
                // GetMonCommandArray already split there.
                if (queryDivided[0].Split('=')[0].Equals(COMMAND_MON, StringComparison.OrdinalIgnoreCase))
                { 
                    // A "MON" key without '=' throws an IndexOutOfRangeException here. The catch
                    // below reports it as UNEXPECTED_ERROR.
                    strMon = queryDivided[0].Split('=')[1];
                    if (!(strMon.Equals(MoniterId.ope.ToString(), StringComparison.OrdinalIgnoreCase) || 
                          strMon.Equals(MoniterId.live1.ToString(), StringComparison.OrdinalIgnoreCase) || 
                          strMon.Equals(MoniterId.live2.ToString(), StringComparison.OrdinalIgnoreCase) || 
                          strMon.Equals(MoniterId.live3.ToString(), StringComparison.OrdinalIgnoreCase) || 
                          strMon.Equals(MoniterId.live4.ToString(), StringComparison.OrdinalIgnoreCase)))
                    {
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0003, strMon);
                        return false;
                    }
                    // Becomes 1, so queryDivided[isMonCommand] is the command parameter. Example:
                    // "MON=live2&GROUP=7" gives isMonCommand 1 and the command "GROUP=7".
                    isMonCommand++;
                }
                // This rejects a segment that holds only "MON=xxx" and no command after it.
                if ((queryDivided.Length - 1) < isMonCommand)
                {
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0020, COMMAND_MON);
                    return false;
                }

                //コマンドの確認
                string[] queryHead = queryDivided[0 + isMonCommand].Split('=');
                // queryHead[0] is the command key and queryHead[1], when present, its value. A
                // SCREEN or GROUP command with no '=' has no queryHead[1], so its analysis method
                // throws and the segment ends as UNEXPECTED_ERROR. _cgiType picks the command set,
                // so a key valid under one CGI type is an unknown command under another.
                switch (_cgiType)
                {
                    case HttpCgiType.DisplayControl:    //dispctl
                        if (queryHead[0].Equals(COMMAND_SCREEN, StringComparison.OrdinalIgnoreCase))
                        {
                            // Commands bound to the operation monitor accept either an explicit
                            // "ope" or no MON at all. They always store their data under ope.
                            if (strMon.Equals(MoniterId.ope.ToString(), StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(strMon))
                            {
                                // ScreenCommandAnalysis writes its own error and returns null on
                                // failure, leaving result false.
                                DisplayControlDataModel screenDataModel = ScreenCommandAnalysis(queryHead, queryDivided, isMonCommand);
                                if (screenDataModel != null)
                                {
                                    _externalCmdDataMng.SetDispCtlDataModel(MoniterId.ope, screenDataModel);
                                    result = true;
                                }
                            }
                            else
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0004, COMMAND_SCREEN);
                            }
                        }
                        else if (queryHead[0].ToLower().Contains(COMMAND_POS.ToLower()) == true)
                        {
                            int getPosNo = 0;
                            bool isIntPos = false;
                            // The key is matched with Contains rather than a prefix test, and
                            // every "pos" is removed before parsing. Example: "POS3=CAM1" leaves
                            // "3", which parses. "POSX=CAM1" leaves "x", and TryParse then sets
                            // getPosNo to 0.
                            isIntPos = int.TryParse(queryHead[0].ToLower().Replace(COMMAND_POS.ToLower(), ""), out getPosNo);

                            if (isIntPos)
                            {
                                if (strMon.Equals(MoniterId.ope.ToString(), StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(strMon))
                                {
                                    // Positions 1 to 16 are always allowed. Positions 17 to 64
                                    // need the MultiPicture option.
                                    if ((RangeCheck(getPosNo, 1, 16)) || ((RangeCheck(getPosNo, 17, 64)) && (ConstantManager.OptionList.Contains(OptionFunction.MultiPicture))))
                                    {
                                        // PosCommandAnalysis parses the first pair again together
                                        // with the others, so this number also passes through
                                        // CheckPosNo, which applies the same limits.
                                        DisplayControlDataModel posDataModel = PosCommandAnalysis(queryDivided, isMonCommand);
                                        if (posDataModel != null)
                                        {
                                            _externalCmdDataMng.SetDispCtlDataModel(MoniterId.ope, posDataModel);
                                            result = true;
                                        }
                                    }
                                    else
                                    {
                                        // Example: "POS20=CAM1" without MultiPicture parses to 20,
                                        // fails both ranges and ends here with message 0005.
                                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0005, COMMAND_POS);
                                    }
                                    // This break leaves the switch, so the error assignments below
                                    // run only when the number did not parse or the monitor is not
                                    // ope.
                                    break;
                                }
                            }

                            // Zero here means the number failed to parse or was literally 0. Both
                            // are value errors. A nonzero number reaching this point means the
                            // monitor was the problem.
                            if (getPosNo == 0)
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0006, COMMAND_POS);
                            }
                            else
                            {
                                // Example: "MON=live1&POS3=CAM1" parses 3, skips the ope branch
                                // and lands here with MON_PARAM_ERROR and message 0004.
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0004, COMMAND_POS);
                            }
                        }

                        else if (queryHead[0].Equals(COMMAND_GROUP, StringComparison.OrdinalIgnoreCase))
                        {
                            //指定が無い場合、"ope"を指定する
                            if (string.IsNullOrEmpty(strMon))
                            {
                                strMon = MoniterId.ope.ToString();
                            }
                            // GROUP, GSEQ, CMDSEQ and INTERVAL may target any of the five
                            // monitors. Their models are stored under that monitor rather than
                            // always under ope.
                            DisplayControlDataModel groupDataModel = GroupCommandAnalysis(queryHead, queryDivided, isMonCommand);
                            if (groupDataModel != null)
                            {
                                MoniterId setMonId = MoniterId.Initialize;
                                // strMon has already been checked against the five names above.
                                // TryParse on the lower-case name maps it onto the enum member of
                                // the same spelling.
                                if (Enum.TryParse<MoniterId>(strMon.ToLower(), out setMonId))
                                {
                                    // Because CheckMonCommandDuplicate ran first, each monitor
                                    // receives at most one model per request.
                                    _externalCmdDataMng.SetDispCtlDataModel(setMonId, groupDataModel);
                                    result = true;
                                }
                                else
                                {
                                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0007, strMon, COMMAND_GROUP);
                                }
                            }
                        }
                        else if (queryHead[0].Equals(COMMAND_GSEQ, StringComparison.OrdinalIgnoreCase))
                        {
                            //指定が無い場合、"ope"を指定する
                            if (string.IsNullOrEmpty(strMon))
                            {
                                strMon = MoniterId.ope.ToString();
                            }
                            // Unlike GROUP, only the split array is passed. The method reads the
                            // GSEQ value itself from queryDivided[isMonCommand].
                            DisplayControlDataModel groupSeqDataModel = GroupSequenceCommandAnalysis(queryDivided, isMonCommand);
                            if (groupSeqDataModel != null)
                            {
                                MoniterId setMonId = MoniterId.Initialize;
                                if (Enum.TryParse<MoniterId>(strMon.ToLower(), out setMonId))
                                {
                                    _externalCmdDataMng.SetDispCtlDataModel(setMonId, groupSeqDataModel);
                                    result = true;
                                }
                                else
                                {
                                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0007, strMon, COMMAND_GSEQ);
                                }
                            }
                        }
                        else if (queryHead[0].Equals(COMMAND_CMDSEQ, StringComparison.OrdinalIgnoreCase))
                        {
                            //指定が無い場合、"ope"を指定する
                            if (string.IsNullOrEmpty(strMon))
                            {
                                strMon = MoniterId.ope.ToString();
                            }
                            // CommandSequenceCommandAnalysis compares the whole parameter, so a
                            // CMDSEQ key with an unknown value fails there with message 0021, not
                            // in this branch.
                            DisplayControlDataModel commandSeqDataModel = CommandSequenceCommandAnalysis(queryDivided, isMonCommand);
                            if (commandSeqDataModel != null)
                            {
                                MoniterId setMonId = MoniterId.Initialize;
                                if (Enum.TryParse<MoniterId>(strMon.ToLower(), out setMonId))
                                {
                                    _externalCmdDataMng.SetDispCtlDataModel(setMonId, commandSeqDataModel);
                                    result = true;
                                }
                                else
                                {
                                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0007, strMon, COMMAND_CMDSEQ);
                                }
                            }
                        }
                        else if (queryHead[0].Equals(COMMAND_INTERVAL, StringComparison.OrdinalIgnoreCase))
                        {
                            //指定が無い場合、"ope"を指定する
                            if (string.IsNullOrEmpty(strMon))
                            {
                                strMon = MoniterId.ope.ToString();
                            }
                            // An INTERVAL-led segment also becomes a sequence start, stored under
                            // the chosen monitor like GSEQ and CMDSEQ.
                            DisplayControlDataModel intervalDataModel = IntervalCommandAnalysis(queryDivided, isMonCommand);
                            if (intervalDataModel != null)
                            {
                                MoniterId setMonId = MoniterId.Initialize;
                                if (Enum.TryParse<MoniterId>(strMon.ToLower(), out setMonId))
                                {
                                    _externalCmdDataMng.SetDispCtlDataModel(setMonId, intervalDataModel);
                                    result = true;
                                }
                                else
                                {
                                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0007, strMon, COMMAND_INTERVAL);
                                }
                            }
                        }
                        else if (queryHead[0].ToLower().Contains(COMMAND_ALARM.ToLower()) == true)
                        {
                            int getAlarmNo = 0;
                            bool isIntAlarm = false;
                            // Matched like POS: the key must contain "alarm", every "alarm" is
                            // removed, and the rest must parse. Example: "ALARM2=off" leaves "2".
                            isIntAlarm = int.TryParse(queryHead[0].ToLower().Replace(COMMAND_ALARM.ToLower(), ""), out getAlarmNo);

                            if (isIntAlarm)
                            {
                                if (strMon.Equals(MoniterId.ope.ToString(), StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(strMon))
                                {
                                    // This uses the same position limits as POS: 1 to 16, or up to
                                    // 64 with the MultiPicture option.
                                    if ((RangeCheck(getAlarmNo, 1, 16)) || ((RangeCheck(getAlarmNo, 17, 64)) && (ConstantManager.OptionList.Contains(OptionFunction.MultiPicture))))
                                    {
                                        // AlarmCommandAnalysis parses every pair again, the first
                                        // one included, through CheckAlarmFrameQuery.
                                        DisplayControlDataModel alarmDataModel = AlarmCommandAnalysis(queryDivided, isMonCommand);
                                        if (alarmDataModel != null)
                                        {
                                            _externalCmdDataMng.SetDispCtlDataModel(MoniterId.ope, alarmDataModel);
                                            result = true;
                                        }
                                    }
                                    else
                                    {
                                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0005, COMMAND_ALARM);
                                    }
                                    break;
                                }
                            }
                            // Zero here comes from a number that failed to parse, on any monitor,
                            // or from a literal 0 with a monitor other than ope. A literal 0 on
                            // ope has already ended in the 0005 branch above.
                            if (getAlarmNo == 0)
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0006, COMMAND_ALARM);
                            }
                            else
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0004, COMMAND_ALARM);
                            }
                        }
                        else if (queryHead[0].Equals(COMMAND_FISHEYEDISPLAYMODE, StringComparison.OrdinalIgnoreCase))
                        {
                            // Fisheye mode is tied to the operation monitor. Any other MON value
                            // gives MON_PARAM_ERROR with message 0004.
                            if (strMon.Equals(MoniterId.ope.ToString(), StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(strMon))
                            {
                                DisplayControlDataModel fishEyeDataModel = FishEyeDisplayModeCommandAnalysis(queryDivided, isMonCommand);
                                if (fishEyeDataModel != null)
                                {
                                    _externalCmdDataMng.SetDispCtlDataModel(MoniterId.ope, fishEyeDataModel);
                                    result = true;
                                }
                            }
                            else
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0004, COMMAND_FISHEYEDISPLAYMODE);
                            }
                        }
                        else if (queryHead[0].Equals(COMMAND_PLAY, StringComparison.OrdinalIgnoreCase))
                        {
                            // PLAY is tied to the operation monitor in the same way as the fisheye
                            // mode.
                            if (strMon.Equals(MoniterId.ope.ToString(), StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(strMon))
                            {
                                DisplayControlDataModel playDataModel = PlayCommandAnalysis(queryDivided, isMonCommand);
                                if (playDataModel != null)
                                {
                                    _externalCmdDataMng.SetDispCtlDataModel(MoniterId.ope, playDataModel);
                                    result = true;
                                }
                            }
                            else
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0004, COMMAND_PLAY);
                            }
                        }
                        else
                        {
                            // Any other key ends here as PARAM_NUMBER_ERROR with message 0008
                            // naming the key and the dispctl path. This includes an empty key and
                            // a PAGE that is not last.
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0008, queryHead[0], CGI_COMMAND_DISPCTL);
                        }
                        break;
                    case HttpCgiType.AlarmControl: //alarmctl
                        // Popup keys may appear in any order. Only the first key is used to choose
                        // this branch, and AlarmPopupCommandAnalysis checks all of them.
                        if (queryHead[0].Equals(COMMAND_TITLE, StringComparison.OrdinalIgnoreCase) || queryHead[0].Equals(COMMAND_MSG, StringComparison.OrdinalIgnoreCase) ||
                            queryHead[0].Equals(COMMAND_DATE, StringComparison.OrdinalIgnoreCase) || queryHead[0].Equals(COMMAND_BOTTOM, StringComparison.OrdinalIgnoreCase) || queryHead[0].Equals(COMMAND_SOUND, StringComparison.OrdinalIgnoreCase))
                        {
                            // alarmctl, appctl and sysctl commands must not carry MON at all. An
                            // explicit "ope" is refused as well.
                            if (string.IsNullOrEmpty(strMon))
                            {
                                // Popups can only come from a segment without MON. With alarmctl,
                                // a second segment such as "MON=live1&MSG=x" fails here.
                                AlarmControlDataModel alarmPopupDataModel = AlarmPopupCommandAnalysis(queryDivided, isMonCommand);
                                if (alarmPopupDataModel != null)
                                {
                                    // Popup data is not tied to a monitor, so it goes to a
                                    // separate setter that takes no MoniterId.
                                    _externalCmdDataMng.SetAlmCtlDataModel(alarmPopupDataModel);
                                    result = true;
                                }
                            }
                            else
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                // The key is shown in upper case in the message, whatever case the
                                // client sent.
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0009, queryHead[0].ToUpper());
                            }
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0008, queryHead[0], CGI_COMMAND_ALARMCTL);
                        }
                        break;
                    case HttpCgiType.ApplicationControl: //appctl
                    case HttpCgiType.SystemControl: //sysctl
                        // appctl and sysctl share this branch. CmdCommandAnalysis decides which
                        // CMD values each CGI type allows.
                        if (queryHead[0].Equals(COMMAND_CMD, StringComparison.OrdinalIgnoreCase))
                        {
                            if (string.IsNullOrEmpty(strMon))
                            {
                                // The return type is object because the model's class depends on
                                // _cgiType.
                                object cmdDataModel = CmdCommandAnalysis(queryDivided, isMonCommand);
                                if (cmdDataModel != null)
                                {
                                    // The exact runtime type picks the manager setter. A new
                                    // result type would need its own branch here, or it would be
                                    // counted as success without being stored.
                                    if (cmdDataModel.GetType() == typeof(ApplicationControlDataModel))
                                    {
                                        _externalCmdDataMng.SetAppCtlDataModel((ApplicationControlDataModel)(cmdDataModel));
                                    }
                                    else if (cmdDataModel.GetType() == typeof(SystemControlDataModel))
                                    {
                                        _externalCmdDataMng.SetSysCtlDataModel((SystemControlDataModel)(cmdDataModel));
                                    }
                                    result = true;
                                }
                            }
                            else
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.MON_PARAM_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0009, COMMAND_CMD);
                            }
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0008, queryHead[0], "/cgi-bin/alarmctl、/cgi-bin/sysctl");
                        }
                        break;
                    // Reached only if _cgiType holds a value not listed above, such as None.
                    default:
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.CGI_NAME_ERROR;
                        _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0002;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures from int.Parse, DateTime.ParseExact, Substring or a missing array index
                // all end here. The exception's own message becomes ErrorMessage, and the
                // constructor stops at this segment.
                APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CheckQuery() 解析エラー発生：ex=" + ex.ToString());
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.UNEXPECTED_ERROR;
                _externalCmdDataMng.ErrorMessage = ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// ScreenControl解析処理
        /// </summary>
        /// <param name="queryHead"></param>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private DisplayControlDataModel ScreenCommandAnalysis(string[] queryHead, string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "ScreenCommandAnalysis()");

            DisplayControlDataModel screenDataModel = new DisplayControlDataModel();
            // A new model per call. Nothing reaches the manager until CheckQuery stores the
            // returned model, so a null return leaves only the error behind.
            screenDataModel.CommandType = HttpCommandType.Screen;
            //分割数を取得
            int judgeScreenType;
            // The value must be a known layout code or a number. For any other text GetScreenCount
            // returns it unchanged, so int.Parse throws and the segment fails as UNEXPECTED_ERROR.
            int screenCount = int.Parse(GetScreenCount(queryHead[1], out judgeScreenType));

            // The count must be a layout the license allows. Bare "2" and "3" come back as 0 from
            // GetScreenCount, so they fail here. Those layouts must be requested as "2a" or "3b"
            // and the like.
            if (CheckNumberOfScreens(screenCount))
            {
                // judgeScreenType tells apart layouts that share a pane count, such as "4a" (401)
                // and "4e" (405). A plain number such as "9" gives 9.
                screenDataModel.ScreenCount = screenCount;
                screenDataModel.JudgeScreenType = judgeScreenType;

                // The loop starts one past SCREEN itself. Each remaining parameter must be a
                // "POSn=CAMm" or "POSn=off" pair.
                for (int i = (1 + isMonCommand); i < queryDivided.Length; i++)
                {
                    int posNo;
                    int cameraNo;
                    // CheckPosQuery also limits the position to CheckPosNo's range, so a pair must
                    // pass both that range and the pane count below.
                    if (CheckPosQuery(queryDivided[i], out posNo, out cameraNo))
                    {
                        // A position beyond the layout's pane count is rejected. Example:
                        // "SCREEN=4&POS5=CAM1" fails.
                        if (posNo <= screenCount)
                        {
                            // Example: "SCREEN=4&POS2=CAM7" stores the pair (2, 7). A camera
                            // number of 0 means the pane was set to "off".
                            PosInfo posInfo = new PosInfo(posNo, cameraNo);
                            screenDataModel.PosInfos.Add(posInfo);
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                            _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0010;
                            return null;
                        }
                    }
                    else
                    {
                        // Any parameter that is not a POS pair, such as "PAGE=2" left in the
                        // middle of the query or an empty piece, fails here with message 0011
                        // quoting the parameter.
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0011, queryDivided[i]);
                        return null;
                    }
                }
            }
            else
            {
                // Example: "SCREEN=2", and "SCREEN=25" without MultiPicture, both end here with
                // message 0012.
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0012, COMMAND_SCREEN);
                return null;
            }

            //クエリ内にposの指定重複があるかチェック
            for (int editTarget = 0; editTarget <= screenDataModel.PosInfos.Count; editTarget++)
            {
                // Each pair is compared with every later one. When editTarget reaches the last
                // index or Count, the inner loop has no iterations, so no index past the end is
                // read. Example: "SCREEN=4&POS1=CAM2&POS1=CAM3" fails with message 0013.
                for (int editSource = editTarget + 1; editSource < screenDataModel.PosInfos.Count; editSource++)
                {
                    if (screenDataModel.PosInfos[editTarget].position == screenDataModel.PosInfos[editSource].position)
                    {
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                        _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0013;
                        return null;
                    }
                }
            }

            //クエリ内にCAMの指定重複があるかチェック
            for (int editTarget = 0; editTarget <= screenDataModel.PosInfos.Count; editTarget++)
            {
                // Cameras are checked the same way after positions. "POS1=CAM5&POS2=CAM5" fails,
                // while "POS1=off&POS2=off" passes because both camera numbers are 0.
                for (int editSource = editTarget + 1; editSource < screenDataModel.PosInfos.Count; editSource++)
                {
                    if ((screenDataModel.PosInfos[editTarget].camereNo == screenDataModel.PosInfos[editSource].camereNo) &&
                        (!(screenDataModel.PosInfos[editTarget].camereNo == 0))) //CAMオフ時の重複は許容
                    {
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                        _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0013;
                        return null;
                    }
                }
            }

            // The model may hold no pairs at all. "SCREEN=9" alone sets only the layout.
            return screenDataModel;
        }

        /// <summary>
        /// PosCommand解析処理
        /// </summary>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private DisplayControlDataModel PosCommandAnalysis(string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "PosCommandAnalysis()");

            DisplayControlDataModel posDataModel = new DisplayControlDataModel();
            // POS sets pane contents without a layout, so no pane-count limit applies here, only
            // CheckPosNo's range.
            posDataModel.CommandType = HttpCommandType.Pos;

            // Unlike SCREEN, the loop starts at the command's own parameter, because the first
            // "POSn=..." is itself a pair to apply.
            for (int i = isMonCommand; i < queryDivided.Length; i++)
            {
                int posNo;
                int cameraNo;
                if (CheckPosQuery(queryDivided[i], out posNo, out cameraNo))
                {
                    PosInfo posInfo = new PosInfo(posNo, cameraNo);
                    // Example: "POS1=CAM3&POS2=off" adds (1, 3) and (2, 0) in that order.
                    posDataModel.PosInfos.Add(posInfo);
                }
                else
                {
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0011, queryDivided[i]);
                    return null;
                }
            }

            //クエリ内にposの指定重複があるかチェック
            for (int editTarget = 0; editTarget <= posDataModel.PosInfos.Count; editTarget++)
            {
                // The same duplicate rules as in ScreenCommandAnalysis apply, with message 0013,
                // and "off" pairs may share camera 0.
                for (int editSource = editTarget + 1; editSource < posDataModel.PosInfos.Count; editSource++)
                {
                    if (posDataModel.PosInfos[editTarget].position == posDataModel.PosInfos[editSource].position)
                    {
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                        _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0013;
                        return null;
                    }
                }
            }

            //クエリ内にCAMの指定重複があるかチェック
            for (int editTarget = 0; editTarget <= posDataModel.PosInfos.Count; editTarget++)
            {
                for (int editSource = editTarget + 1; editSource < posDataModel.PosInfos.Count; editSource++)
                {
                    if ((posDataModel.PosInfos[editTarget].camereNo == posDataModel.PosInfos[editSource].camereNo) &&
                        (!(posDataModel.PosInfos[editTarget].camereNo == 0))) //CAMオフ時の重複は許容
                    {
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                        _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0013;
                        return null;
                    }
                }
            }
            return posDataModel;
        }

        /// <summary>
        /// GroupCommand解析処理
        /// </summary>
        /// <param name="queryHead"></param>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private DisplayControlDataModel GroupCommandAnalysis(string[] queryHead, string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "GroupCommandAnalysis()");

            DisplayControlDataModel groupDataModel = new DisplayControlDataModel();
            // GROUP must be the only parameter after MON. The group number must be between 1 and
            // 99999 inclusive.
            if (queryDivided.Length - isMonCommand == 1)
            {
                // The type is set before the range check. A null return after a failed check
                // discards the model anyway.
                groupDataModel.CommandType = HttpCommandType.Group;
                // A missing or non-numeric value throws and is reported as UNEXPECTED_ERROR.
                int groupNo = int.Parse(queryHead[1]);
                // Example: "GROUP=0" or "GROUP=100000" gives PARAM_VALUE_ERROR with message 0014.
                // "GROUP=12" stores 12.
                if (RangeCheck(groupNo, 1, 99999))
                {
                    groupDataModel.GroupNo = groupNo;
                }
                else
                {
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0014, COMMAND_GROUP);
                    return null;
                }
            }
            else
            {
                // Example: "GROUP=3&POS1=CAM1" has two parameters and ends here with message 0016.
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0016, COMMAND_GROUP);
                return null;
            }
            return groupDataModel;
        }

        /// <summary>
        /// GroupSequenceCommand解析処理
        /// </summary>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private DisplayControlDataModel GroupSequenceCommandAnalysis(string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "GroupSequenceCommandAnalysis()");
            DisplayControlDataModel groupSeqDataModel = new DisplayControlDataModel();

            // GSEQ always produces a sequence start. "CMDSEQ=start" must accompany it.
            groupSeqDataModel.CommandType = HttpCommandType.SequenceStart;
            // The value is parsed before any count check. "GSEQ=abc&CMDSEQ=start" throws and
            // becomes UNEXPECTED_ERROR. "GSEQ=0" alone fails with message 0014 before the missing
            // CMDSEQ is noticed.
            int seqNo = int.Parse(queryDivided[isMonCommand].Split('=')[1]);
            if (RangeCheck(seqNo, 1, 99999))
            {
                groupSeqDataModel.SequenceNo = seqNo;
                // Two parameters means GSEQ plus "CMDSEQ=start". Three parameters add INTERVAL, in
                // either order after GSEQ.
                if (queryDivided.Length - isMonCommand == 2)
                {
                    // Example: "GSEQ=5&INTERVAL=10" fails with message 0017 because the second
                    // parameter is not "CMDSEQ=start".
                    if (!queryDivided[1 + isMonCommand].Equals(COMMAND_CMDSEQ_START, StringComparison.OrdinalIgnoreCase))
                    {
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                        _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0017;
                        return null;
                    }
                }
                else if (queryDivided.Length - isMonCommand == 3)
                {
                    if (queryDivided[1 + isMonCommand].Equals(COMMAND_CMDSEQ_START, StringComparison.OrdinalIgnoreCase) || 
                        queryDivided[2 + isMonCommand].Equals(COMMAND_CMDSEQ_START, StringComparison.OrdinalIgnoreCase))
                    {
                        // intervalSN is the offset of whichever of the two trailing parameters is
                        // not "CMDSEQ=start". Example: "GSEQ=5&CMDSEQ=start&INTERVAL=10" gives 2,
                        // so it points at INTERVAL.
                        int intervalSN = (queryDivided[1 + isMonCommand].Equals(COMMAND_CMDSEQ_START, StringComparison.OrdinalIgnoreCase)) ? 2 : 1;
                        // Example: "GSEQ=5&CMDSEQ=start&CMDSEQ=start" points intervalSN at the
                        // second CMDSEQ. Its key is not INTERVAL, so it fails with message 0018.
                        string[] tmpSplit = queryDivided[intervalSN + isMonCommand].Split('=');
                        if (tmpSplit[0].Equals(COMMAND_INTERVAL, StringComparison.OrdinalIgnoreCase))
                        {
                            int interval = int.Parse(tmpSplit[1]);
                            // The interval is limited to 3 to 60 inclusive. The same limit applies
                            // in the CMDSEQ and INTERVAL commands.
                            if (RangeCheck(interval, 3, 60))
                            {
                                groupSeqDataModel.Interval = interval;
                            }
                            else
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0015, COMMAND_GSEQ, COMMAND_INTERVAL);
                                return null;
                            }
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0018, COMMAND_GSEQ);
                            return null;
                        }
                    }
                    else
                    {
                        // Reached when neither trailing parameter is "CMDSEQ=start", as in
                        // "GSEQ=5&INTERVAL=10&CMDSEQ=stop".
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                        _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0017;
                        return null;
                    }
                }
                else
                {
                    // "GSEQ=5" alone, or four or more parameters, end here with message 0016.
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0016, COMMAND_GSEQ);
                    return null;
                }
            }
            else
            {
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0014, COMMAND_GSEQ);
                return null;
            }
            // Without INTERVAL, Interval is not assigned here.
            return groupSeqDataModel;
        }

        /// <summary>
        /// CmdSequenceCommand解析処理
        /// </summary>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private DisplayControlDataModel CommandSequenceCommandAnalysis(string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CommandSequenceCommandAnalysis()");
            DisplayControlDataModel commandSeqDataModel = new DisplayControlDataModel();

            // The whole parameter, not just its value, is compared with the constants below.
            // "CMDSEQ=go" therefore falls to the last else with message 0021.
            string commandSeq = queryDivided[isMonCommand];
            // pause, restart and stop must stand alone. start must be followed by GSEQ, and
            // optionally INTERVAL, in either order.
            if (commandSeq.Equals(COMMAND_CMDSEQ_PAUSE, StringComparison.OrdinalIgnoreCase) ||
                commandSeq.Equals(COMMAND_CMDSEQ_RESTART, StringComparison.OrdinalIgnoreCase) ||
                commandSeq.Equals(COMMAND_CMDSEQ_STOP, StringComparison.OrdinalIgnoreCase))
            {
                if (queryDivided.Length - isMonCommand == 1)
                {
                    if (commandSeq.Equals(COMMAND_CMDSEQ_PAUSE, StringComparison.OrdinalIgnoreCase))
                    {
                        commandSeqDataModel.CommandType = HttpCommandType.SequencePause;
                    }
                    else if (commandSeq.Equals(COMMAND_CMDSEQ_RESTART, StringComparison.OrdinalIgnoreCase))
                    {
                        commandSeqDataModel.CommandType = HttpCommandType.SequenceRestart;
                    }
                    else
                    {
                        commandSeqDataModel.CommandType = HttpCommandType.SequenceStop;
                    }
                }
                else
                {
                    // Example: "CMDSEQ=pause&GSEQ=1" ends here with message 0019.
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                    _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0019;
                    return null;
                }
            }
            else if (commandSeq.Equals(COMMAND_CMDSEQ_START, StringComparison.OrdinalIgnoreCase))
            {
                // Set before the companion parameters are checked. On any failure below, the model
                // is discarded with the null return.
                commandSeqDataModel.CommandType = HttpCommandType.SequenceStart;
                // Two parameters: "CMDSEQ=start&GSEQ=n".
                if (queryDivided.Length - isMonCommand == 2)
                {
                    string[] tmpSplit = queryDivided[1 + isMonCommand].Split('=');
                    if (tmpSplit[0].Equals(COMMAND_GSEQ, StringComparison.OrdinalIgnoreCase))
                    {
                        int seq = int.Parse(tmpSplit[1]);
                        if (RangeCheck(seq, 1, 99999))
                        {
                            commandSeqDataModel.SequenceNo = seq;
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0015, COMMAND_CMDSEQ, COMMAND_GSEQ);
                            return null;
                        }
                    }
                    else
                    {
                        // Example: "CMDSEQ=start&INTERVAL=10" with no GSEQ ends here with message
                        // 0020.
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0020, COMMAND_CMDSEQ);
                        return null;
                    }
                }
                else if (queryDivided.Length - isMonCommand == 3)
                {
                    // With three parameters the order after CMDSEQ may be GSEQ then INTERVAL, or
                    // INTERVAL then GSEQ. Each value is range-checked as soon as it is read.
                    string[] tmpSplit = queryDivided[1 + isMonCommand].Split('=');
                    if (tmpSplit[0].Equals(COMMAND_GSEQ, StringComparison.OrdinalIgnoreCase))
                    {
                        int seq = int.Parse(tmpSplit[1]);
                        if (RangeCheck(seq, 1, 99999))
                        {
                            commandSeqDataModel.SequenceNo = seq;
                            tmpSplit = queryDivided[2 + isMonCommand].Split('=');
                            if (tmpSplit[0].Equals(COMMAND_INTERVAL, StringComparison.OrdinalIgnoreCase))
                            {
                                int interval = int.Parse(tmpSplit[1]);
                                if (RangeCheck(interval, 3, 60))
                                {
                                    commandSeqDataModel.Interval = interval;
                                }
                                else
                                {
                                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0015, COMMAND_CMDSEQ, COMMAND_INTERVAL);
                                    return null;
                                }
                            }
                            else
                            {
                                // Example: "CMDSEQ=start&GSEQ=1&GSEQ=2" ends here, because the
                                // third key is not INTERVAL.
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0018, COMMAND_CMDSEQ);
                                return null;
                            }
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0015, COMMAND_CMDSEQ, COMMAND_GSEQ);
                            return null;
                        }
                    }
                    else if (tmpSplit[0].Equals(COMMAND_INTERVAL, StringComparison.OrdinalIgnoreCase))
                    {
                        // INTERVAL came first, so its value is checked against 3 to 60 before GSEQ
                        // is looked at.
                        int interval = int.Parse(tmpSplit[1]);
                        if (RangeCheck(interval, 3, 60))
                        {
                            commandSeqDataModel.Interval = interval;
                            tmpSplit = queryDivided[2 + isMonCommand].Split('=');
                            if (tmpSplit[0].Equals(COMMAND_GSEQ, StringComparison.OrdinalIgnoreCase))
                            {
                                int seq = int.Parse(tmpSplit[1]);
                                if (RangeCheck(seq, 1, 99999))
                                {
                                    commandSeqDataModel.SequenceNo = seq;
                                }
                                else
                                {
                                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0015, COMMAND_CMDSEQ, COMMAND_GSEQ);
                                    return null;
                                }
                            }
                            else
                            {
                                // Example: "CMDSEQ=start&INTERVAL=10&INTERVAL=5" ends here,
                                // because the third key is not GSEQ.
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0020, COMMAND_CMDSEQ);
                                return null;
                            }
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0015, COMMAND_CMDSEQ, COMMAND_INTERVAL);
                            return null;
                        }
                    }
                    else
                    {
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0020, COMMAND_CMDSEQ);
                        return null;
                    }
                }
                else
                {
                    // "CMDSEQ=start" alone, or with three or more companions, ends here with
                    // message 0016.
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0016, COMMAND_CMDSEQ);
                    return null;
                }
            }
            else
            {
                // Any CMDSEQ value other than the four known ones ends here.
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0021, COMMAND_CMDSEQ);
                return null;
            }
            return commandSeqDataModel;
        }

        /// <summary>
        /// IntervalCommand解析処理
        /// </summary>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private DisplayControlDataModel IntervalCommandAnalysis(string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "IntervalCommandAnalysis()");
            DisplayControlDataModel intervalDataModel = new DisplayControlDataModel();

            // An INTERVAL-led command is also a sequence start. It needs exactly "CMDSEQ=start"
            // and GSEQ after it, in either order.
            intervalDataModel.CommandType = HttpCommandType.SequenceStart;
            // The interval is parsed and range-checked before the parameter count.
            // "INTERVAL=2&CMDSEQ=start&GSEQ=1" fails with message 0014, because 2 is below 3.
            int intervalSec = int.Parse(queryDivided[isMonCommand].Split('=')[1]);
            if (RangeCheck(intervalSec, 3, 60))
            {
                intervalDataModel.Interval = intervalSec;
                // Exactly three parameters are required. Unlike the GSEQ-led form, neither
                // companion may be left out, so "INTERVAL=10&CMDSEQ=start" fails with message
                // 0016.
                if (queryDivided.Length - isMonCommand == 3)
                {
                    if (queryDivided[1 + isMonCommand].Equals(COMMAND_CMDSEQ_START, StringComparison.OrdinalIgnoreCase) ||
                        queryDivided[2 + isMonCommand].Equals(COMMAND_CMDSEQ_START, StringComparison.OrdinalIgnoreCase))
                    {
                        // gseqSN is the offset of the parameter that is not "CMDSEQ=start".
                        // Example: "INTERVAL=10&GSEQ=5&CMDSEQ=start" gives 1.
                        int gseqSN = (queryDivided[1 + isMonCommand].Equals(COMMAND_CMDSEQ_START, StringComparison.OrdinalIgnoreCase)) ? 2 : 1;
                        // When both trailing parameters are "CMDSEQ=start", gseqSN points at the
                        // second one. Its key is not GSEQ, so the segment fails with message 0020.
                        string[] tmpSplit = queryDivided[gseqSN + isMonCommand].Split('=');
                        if (tmpSplit[0].Equals(COMMAND_GSEQ, StringComparison.OrdinalIgnoreCase))
                        {
                            int seq = int.Parse(tmpSplit[1]);
                            if (RangeCheck(seq, 1, 99999))
                            {
                                intervalDataModel.SequenceNo = seq;
                            }
                            else
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0015, COMMAND_INTERVAL, COMMAND_GSEQ);
                                return null;
                            }
                        }
                        else
                        {
                            // Example: "INTERVAL=10&CMDSEQ=start&PLAY=last" ends here, because the
                            // remaining key is not GSEQ.
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0020, COMMAND_INTERVAL);
                            return null;
                        }
                    }
                    else
                    {
                        // Reached when neither trailing parameter is exactly "CMDSEQ=start".
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0020, COMMAND_INTERVAL);
                        return null;
                    }
                }
                else
                {
                    // Two parameters, or four or more, end here with message 0016.
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0016, COMMAND_INTERVAL);
                    return null;
                }
            }
            else
            {
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0014, COMMAND_INTERVAL);
                return null;
            }
            return intervalDataModel;
        }

        /// <summary>
        /// AlarmCommand解析処理
        /// </summary>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private DisplayControlDataModel AlarmCommandAnalysis(string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "AlarmCommandAnalysis()");

            DisplayControlDataModel alarmFrameDataModel = new DisplayControlDataModel();
            alarmFrameDataModel.CommandType = HttpCommandType.AlarmFrame;

            // Every parameter, the first included, must be an "ALARMn=..." pair. One bad pair
            // rejects the whole segment.
            for (int i = isMonCommand; i < queryDivided.Length; i++)
            {
                int alarmNo;
                uint alarmColor;
                bool alarmEffect;
                // Each parameter is checked for key, frame number and color or "off". A parameter
                // that fails any of these rejects the segment.
                if (CheckAlarmFrameQuery(queryDivided[i], out alarmNo, out alarmColor, out alarmEffect))
                {
                    AlarmFrameInfo alarmInfo = new AlarmFrameInfo(alarmNo, alarmColor, alarmEffect);
                    // Example: "ALARM1=%23FF0000FF&ALARM2=off" adds (1, 0xFF0000FF, true) and then
                    // (2, 0, false).
                    alarmFrameDataModel.AlarmFrameInfos.Add(alarmInfo);
                }
                else
                {
                    // The message 0011 quotes the failing parameter as the client sent it.
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0011, queryDivided[i]);
                    return null;
                }
            }
            return alarmFrameDataModel;
        }

        /// <summary>
        /// FishEyeDisplayModeCommand解析処理
        /// </summary>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private DisplayControlDataModel FishEyeDisplayModeCommandAnalysis(string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "FishEyeDisplayModeCommandAnalysis()");

            DisplayControlDataModel fishEyeDataModel = new DisplayControlDataModel();
            // The fisheye mode must be the only parameter. Its value must be one of the five exact
            // "KEY=value" strings.
            if (queryDivided.Length - isMonCommand == 1)
            {
                // The comparison ignores case, so "FISHEYEDISPLAYMODE=4ptz" selects
                // FisheyeDisplayMode4Ptz.
                if (queryDivided[isMonCommand].Equals(COMMAND_FISHEYEDISPLAYMODE_FISHEYE, StringComparison.OrdinalIgnoreCase))
                {
                    fishEyeDataModel.CommandType = HttpCommandType.FisheyeDisplayModeFisheye;
                }
                else if (queryDivided[isMonCommand].Equals(COMMAND_FISHEYEDISPLAYMODE_1PTZ, StringComparison.OrdinalIgnoreCase))
                {
                    fishEyeDataModel.CommandType = HttpCommandType.FisheyeDisplayMode1Ptz;
                }
                else if (queryDivided[isMonCommand].Equals(COMMAND_FISHEYEDISPLAYMODE_4PTZ, StringComparison.OrdinalIgnoreCase))
                {
                    fishEyeDataModel.CommandType = HttpCommandType.FisheyeDisplayMode4Ptz;
                }
                else if (queryDivided[isMonCommand].Equals(COMMAND_FISHEYEDISPLAYMODE_PANORAMA, StringComparison.OrdinalIgnoreCase))
                {
                    fishEyeDataModel.CommandType = HttpCommandType.FisheyeDisplayModePanorama;
                }
                else if (queryDivided[isMonCommand].Equals(COMMAND_FISHEYEDISPLAYMODE_DBLPANORAMA, StringComparison.OrdinalIgnoreCase))
                {
                    fishEyeDataModel.CommandType = HttpCommandType.FisheyeDisplayModeWPanorama;
                }
                else
                {
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0021, COMMAND_FISHEYEDISPLAYMODE);
                    return null;
                }
            }
            else
            {
                // Example: "FISHEYEDISPLAYMODE=fisheye&POS1=CAM1" has two parameters and ends here
                // with message 0016.
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0016, COMMAND_FISHEYEDISPLAYMODE);
                return null;
            }
            return fishEyeDataModel;
        }

        /// <summary>
        /// PlayCommand解析処理
        /// </summary>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private DisplayControlDataModel PlayCommandAnalysis(string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "PlayCommandAnalysis()");

            DisplayControlDataModel playDataModel = new DisplayControlDataModel();
            // last, stop and pause must stand alone. date needs a PLAYDATE parameter after it.
            if (queryDivided[isMonCommand].Equals(COMMAND_PLAY_LAST, StringComparison.OrdinalIgnoreCase) ||
                queryDivided[isMonCommand].Equals(COMMAND_PLAY_STOP, StringComparison.OrdinalIgnoreCase) ||
                queryDivided[isMonCommand].Equals(COMMAND_PLAY_PAUSE, StringComparison.OrdinalIgnoreCase))
            {
                // Example: "PLAY=stop&PLAYDATE=x" has a second parameter and ends here with
                // message 0016.
                if (queryDivided.Length - isMonCommand == 1)
                {
                    if (queryDivided[isMonCommand].Equals(COMMAND_PLAY_LAST, StringComparison.OrdinalIgnoreCase))
                    {
                        playDataModel.CommandType = HttpCommandType.PlayLast;
                    }
                    else if (queryDivided[isMonCommand].Equals(COMMAND_PLAY_STOP, StringComparison.OrdinalIgnoreCase))
                    {
                        playDataModel.CommandType = HttpCommandType.PlayStop;
                    }
                    else if (queryDivided[isMonCommand].Equals(COMMAND_PLAY_PAUSE, StringComparison.OrdinalIgnoreCase))
                    {
                        playDataModel.CommandType = HttpCommandType.PlayPause;
                    }
                    else
                    {
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0021, COMMAND_PLAY);
                        return null;
                    }
                }
                else
                {
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0016, COMMAND_PLAY);
                    return null;
                }
            }
            else if (queryDivided[isMonCommand].Equals(COMMAND_PLAY_DATE, StringComparison.OrdinalIgnoreCase))
            {
                playDataModel.CommandType = HttpCommandType.PlayDate;
                // "PLAY=date" needs exactly one companion. A bare "PLAY=date" ends in the 0016
                // branch below.
                if (queryDivided.Length - isMonCommand == 2)
                {
                    string[] tmpSplit = queryDivided[1 + isMonCommand].Split('=');
                    // A PLAYDATE key without '=' has no tmpSplit[1]. Reading it throws, and the
                    // segment ends as UNEXPECTED_ERROR.
                    if (tmpSplit[0].Equals(COMMAND_PLAYDATE, StringComparison.OrdinalIgnoreCase))
                    {
                        // An empty PLAYDATE value is accepted and leaves PlayDate unset.
                        if (!string.IsNullOrEmpty(tmpSplit[1]))
                        {
                            // The value is URL-decoded first and must then match "yyyy/MM/dd
                            // HH:mm" exactly. The null provider means the current culture. A
                            // mismatch throws and is reported as UNEXPECTED_ERROR.
                            DateTime playDate = DateTime.ParseExact(System.Web.HttpUtility.UrlDecode(tmpSplit[1]), "yyyy/MM/dd HH:mm", null);
                            // UrlDecode turns both '+' and "%20" into a space, so either may
                            // separate the date from the time in the query.
                            playDataModel.PlayDate = playDate;
                        }
                    }
                    else
                    {
                        // Example: "PLAY=date&MSG=x" ends here because the second key is not
                        // PLAYDATE.
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                        _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0020, COMMAND_PLAY);
                        return null;
                    }
                }
                else
                {
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0016, COMMAND_PLAY);
                    return null;
                }
            }
            else
            {
                // Any other PLAY value ends here with message 0021.
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0021, COMMAND_PLAY);
                return null;
            }
            return playDataModel;
        }

        /// <summary>
        /// AlarmControlCommand解析処理
        /// </summary>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private AlarmControlDataModel AlarmPopupCommandAnalysis(string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "AlarmPopupCommandAnalysis()");

            AlarmControlDataModel alarmPopupDataModel = new AlarmControlDataModel();
            alarmPopupDataModel.CommandType = HttpCommandType.DisplayAlarm;

            // At most one of each of the five popup keys is allowed.
            if (queryDivided.Length - isMonCommand <= 5)
            {
                // Each local stays null until its key is first seen. The null tests in the loop
                // rely on this to accept each key only once.
                string title = null;
                string msg = null;
                string dateTime = null;
                string bottom = null;
                string sound = null;

                // This iterates the whole array. That works because the caller only gets here when
                // there is no MON parameter.
                foreach (string q in queryDivided)
                {
                    // The split happens before decoding. An encoded '&' or '=' (%26, %3D) survives
                    // into the value, while a raw '=' cuts the value there: "TITLE=a=b" keeps only
                    // "a". A key written without '=' has no tmpStr[1], so decoding it throws and
                    // the segment ends as UNEXPECTED_ERROR.
                    string[] tmpStr = q.Split('=');
                    // A key counts only the first time it appears. A second TITLE, MSG and so on
                    // falls through to the unknown-parameter error.
                    if (tmpStr[0].Equals(COMMAND_TITLE, StringComparison.OrdinalIgnoreCase) && title == null)
                    {
                        title = System.Web.HttpUtility.UrlDecode(tmpStr[1]);
                        // 改行コードが存在する場合除去
                        title = title.RemoveNewLine();
                        // The title limit of 0 to 15 characters applies after URL decoding and
                        // newline removal. An empty title is allowed.
                        if (RangeCheck(title.Length, 0, 15))
                        {
                            alarmPopupDataModel.Title = title;
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0014, COMMAND_TITLE);
                            return null;
                        }
                    }
                    else if (tmpStr[0].Equals(COMMAND_MSG, StringComparison.OrdinalIgnoreCase) && msg == null)
                    {
                        // An empty MSG value still sets msg to a non-null string, which is enough
                        // for the required-key check after the loop.
                        msg = System.Web.HttpUtility.UrlDecode(tmpStr[1]);
                        // The message limit of 0 to 45 characters applies after URL decoding.
                        // Newlines are kept, unlike the title.
                        if (RangeCheck(msg.Length, 0, 45))
                        {
                            alarmPopupDataModel.Message = msg;
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0014, COMMAND_MSG);
                            return null;
                        }
                    }
                    else if (tmpStr[0].Equals(COMMAND_DATE, StringComparison.OrdinalIgnoreCase) && dateTime == null)
                    {
                        dateTime = System.Web.HttpUtility.UrlDecode(tmpStr[1]);
                        // DATE is stored as decoded text, with no format or length check.
                        alarmPopupDataModel.Date = dateTime;
                    }
                    else if (tmpStr[0].Equals(COMMAND_BOTTOM, StringComparison.OrdinalIgnoreCase) && bottom == null)
                    {
                        // BOTTOM uses the same 0 to 15 limit as TITLE, counted after decoding, but
                        // newlines are not removed.
                        bottom = System.Web.HttpUtility.UrlDecode(tmpStr[1]);
                        if (RangeCheck(bottom.Length, 0, 15))
                        {
                            alarmPopupDataModel.BottomMessage = bottom;
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0014, COMMAND_BOTTOM);
                            return null;
                        }
                    }
                    else if (tmpStr[0].Equals(COMMAND_SOUND, StringComparison.OrdinalIgnoreCase) && sound == null)
                    {
                        sound = System.Web.HttpUtility.UrlDecode(tmpStr[1]);
                        int soundInterval;
                        // "SOUND=" or "SOUND=yes" fails TryParse and gives message 0021. "SOUND=2"
                        // parses but fails the range and gives message 0014.
                        if (int.TryParse(sound, out soundInterval))
                        {
                            // SOUND accepts only 0 or 1. It becomes false or true.
                            if (RangeCheck(soundInterval, 0, 1))
                            {
                                alarmPopupDataModel.Sound = (soundInterval != 0);
                            }
                            else
                            {
                                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0014, COMMAND_SOUND);
                                return null;
                            }
                        }
                        else
                        {
                            _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                            _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0021, COMMAND_SOUND);
                            return null;
                        }
                    }
                    else
                    {
                        // Unknown keys, empty pieces and repeated popup keys all end here with
                        // message 0022.
                        _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                        _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0022;
                        return null;
                    }
                }

                // MSG is the one required popup key. Its value may be empty.
                if (msg == null)
                {
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                    _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0024;
                    return null;
                }
            }
            else
            {
                // Six or more parameters cannot all be distinct popup keys, so they are refused
                // before the loop with message 0023.
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                _externalCmdDataMng.ErrorMessage = Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0023;
                return null;
            }
            // Properties for keys that were not sent are not assigned here.
            return alarmPopupDataModel;
        }

        /// <summary>
        /// CMD制御解析処理
        /// </summary>
        /// <param name="queryDivided"></param>
        /// <param name="isMonCommand"></param>
        /// <returns></returns>
        private object CmdCommandAnalysis(string[] queryDivided, int isMonCommand)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CmdCommandAnalysis()");

            // The placeholder is replaced in each success branch, and every other path returns
            // null. A non-null result is therefore always an ApplicationControlDataModel or a
            // SystemControlDataModel.
            object cmdDataModel = new object();
            // CMD must be the only parameter. The CGI type limits the values: appctl accepts only
            // stop, and sysctl only restart or shutdown.
            if (queryDivided.Length - isMonCommand == 1)
            {
                if (_cgiType == HttpCgiType.ApplicationControl && queryDivided[isMonCommand].Equals(COMMAND_CMD_STOP, StringComparison.OrdinalIgnoreCase))
                {
                    cmdDataModel = new ApplicationControlDataModel();
                    ((ApplicationControlDataModel)cmdDataModel).CommandType = HttpCommandType.ApplicationStop;
                }
                else if (_cgiType == HttpCgiType.SystemControl && queryDivided[isMonCommand].Equals(COMMAND_CMD_RESTART, StringComparison.OrdinalIgnoreCase))
                {
                    cmdDataModel = new SystemControlDataModel();
                    ((SystemControlDataModel)cmdDataModel).CommandType = HttpCommandType.SystemRestart;
                }
                else if (_cgiType == HttpCgiType.SystemControl && queryDivided[isMonCommand].Equals(COMMAND_CMD_SHUTDOWN, StringComparison.OrdinalIgnoreCase))
                {
                    cmdDataModel = new SystemControlDataModel();
                    ((SystemControlDataModel)cmdDataModel).CommandType = HttpCommandType.SystemShutdown;
                }
                else
                {
                    // Example: "/cgi-bin/sysctl?CMD=stop" and "/cgi-bin/appctl?CMD=restart" both
                    // end here with message 0021.
                    _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_VALUE_ERROR;
                    _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0021, COMMAND_CMD);
                    return null;
                }
            }
            else
            {
                // Example: "CMD=stop&CMD=stop" has two parameters and ends here with message 0016.
                _externalCmdDataMng.AnalyzedResult = AnalyzedResult.PARAM_NUMBER_ERROR;
                _externalCmdDataMng.ErrorMessage = string.Format(Resources.EXTERNAL_RECEIVE_ERROR_MESSAGE_0016, COMMAND_CMD);
                return null;
            }
            return cmdDataModel;
        }

        /// <summary>
        /// 画面分割数取得処理
        /// </summary>
        /// <param name="screenNo"></param>
        /// <returns></returns>
        private string GetScreenCount(string screenNo, out int judgeScreenType)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "GetScreenCount()");

            // The switch below compares a lower-case copy, so "4C" matches like "4c". The default
            // branch works on the original text.
            string returnValue = screenNo;

            // Lettered codes select a layout variant. Digits give the pane count, and
            // judgeScreenType gives the variant id. Example: "4c" gives "4" and 403.
            switch (screenNo.ToLower())
            {
                // Each lettered code returns its digit as the pane count, with a three-digit id
                // for the variant.
                case "2a": judgeScreenType = 201; returnValue = "2"; break;     //2分割-1
                case "2b": judgeScreenType = 202; returnValue = "2"; break;     //2分割-2
                case "3a": judgeScreenType = 301; returnValue = "3"; break;     //3分割-1
                case "3b": judgeScreenType = 302; returnValue = "3"; break;     //3分割-2
                case "3c": judgeScreenType = 303; returnValue = "3"; break;     //3分割-3
                case "4a": judgeScreenType = 401; returnValue = "4"; break;     //4分割-1
                case "4b": judgeScreenType = 402; returnValue = "4"; break;     //4分割-2
                case "4c": judgeScreenType = 403; returnValue = "4"; break;     //4分割-3
                case "4d": judgeScreenType = 404; returnValue = "4"; break;     //4分割-4
                case "4e": judgeScreenType = 405; returnValue = "4"; break;     //4分割-5
                case "6a": judgeScreenType = 603; returnValue = "6"; break;     //6分割-1
                case "7a": judgeScreenType = 701; returnValue = "7"; break;     //7分割-1
                // Plain "2" and "3" are mapped to 0. CheckNumberOfScreens then rejects them, so
                // only the lettered variants are accepted.
                case "2":
                case "3":
                    judgeScreenType = 0; returnValue = "0";
                    break;
                default:
                    {
                        int screenNumber;
                        // The TryParse result is not checked; screenNumber stays 0 when parsing
                        // fails. Example: "abc" gives type 1 and returns "abc", "0" gives type 1
                        // and returns "0", and "16" gives 16 and returns "16".
                        int.TryParse(screenNo, out screenNumber);
                        // For a plain number the type equals the number, for example "9" gives 9.
                        // A value that is not a positive number gives 1, and the unchanged text is
                        // returned for the caller to parse.
                        judgeScreenType = (screenNumber > 0) ? screenNumber : 1;
                        break;
                    }
            }

            // Returned as text so the caller's int.Parse decides whether the value is numeric at
            // all.
            return returnValue;
        }

        /// <summary>
        /// ライセンス算出による画面分割数チェック処理
        /// </summary>
        private bool CheckNumberOfScreens(int numberOfScreens)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CheckNumberOfScreens()");
            // With the MultiPicture option, 25, 36, 49 and 64 panes are also allowed. Both
            // branches accept 1, 2, 3, 4, 5, 6, 7, 9, 10, 13 and 16.
            if (ConstantManager.OptionList.Contains(OptionFunction.MultiPicture))
            {
                // Example: 25 passes here but, without the option, reaches the default of the
                // second switch and fails. 0, 8 and 12 fail in both.
                switch (numberOfScreens)
                {
                    case 1:
                        break;
                    case 4:
                        break;
                    case 6:
                        break;
                    case 9:
                        break;
                    case 16:
                        break;
                    case 25:
                        break;
                    case 36:
                        break;
                    case 49:
                        break;
                    case 64:
                        break;
                    default:
                        // Counts accepted with or without the option sit in this default. Any
                        // other count returns false.
                        if ((numberOfScreens == 2) ||
                            (numberOfScreens == 3) ||
                            (numberOfScreens == 5) ||
                            (numberOfScreens == 7) ||
                            (numberOfScreens == 10) ||
                            (numberOfScreens == 13))
                        {
                            break;
                        }
                        else
                        {
                            return false;
                        }
                }
            }
            else
            {
                switch (numberOfScreens)
                {
                    case 1:
                        break;
                    case 4:
                        break;
                    case 6:
                        break;
                    case 9:
                        break;
                    case 16:
                        break;
                    default:
                        if ((numberOfScreens == 2) ||
                            (numberOfScreens == 3) ||
                            (numberOfScreens == 5) ||
                            (numberOfScreens == 7) ||
                            (numberOfScreens == 10) ||
                            (numberOfScreens == 13))
                        {
                            break;
                        }
                        else
                        {
                            return false;
                        }
                }
            }

            // Reached only through one of the breaks above.
            return true;
        }

        /// <summary>
        /// Posクエリ解析処理
        /// </summary>
        private bool CheckPosQuery(string posQuery, out int posNo, out int cameraNo)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CheckPosQuery()");

            // The out values are set before any return, so a caller sees 0 and 0 after a failure.
            posNo = 0;
            cameraNo = 0;
            string[] strPosQuery = new string[0];
            // Exactly one '=' is required, so "POS1=CAM1=x" gives three pieces and fails. The key
            // test below takes Substring(0, 3) and throws for a key shorter than three characters,
            // such as "P1". Nothing here catches that, so CheckQuery reports it as
            // UNEXPECTED_ERROR. The prefix comparison ignores case, so "pos2" passes.
            strPosQuery = posQuery.Split('=');
            //pos?CAM?ではないか
            if (strPosQuery.Length != 2)
            {
                return false;
            }

            //pos?はきちんとposかつ、範囲内の数字か
            if (String.Compare(strPosQuery[0].Substring(0, 3), COMMAND_POS, true) == 0)
            {
                // The number after "POS" must parse and be in range: 1 to 16, or 1 to 64 with
                // MultiPicture. A non-numeric suffix throws.
                if (CheckPosNo(int.Parse(strPosQuery[0].Remove(0, 3))))    //pos?の?の部分を数字に変換
                {
                    // The number is parsed a second time here after passing CheckPosNo. Example:
                    // "POS2=CAM15" gives posNo 2.
                    posNo = int.Parse(strPosQuery[0].Remove(0, 3));
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            //CAM??numberoff??/camof??numoff の値が有効か
            if (strPosQuery[1].StartsWith(COMMAND_CAM, StringComparison.OrdinalIgnoreCase))
            {
                // "CAM" must be followed by a number from 1 to 99999. "CAM0" fails the range, and
                // "CAM" alone or "CAMx" throws in int.Parse. Example: "POS2=CAM15" gives cameraNo
                // 15.
                if (RangeCheck(int.Parse(strPosQuery[1].Remove(0, 3)), 1, 99999))     //CAM3441の部分を数字に変換
                {
                    cameraNo = int.Parse(strPosQuery[1].Remove(0, 3));
                }
                else
                {
                    return false;
                }
            }
            else if (strPosQuery[1].Equals(COMMAND_CAMOFF, StringComparison.OrdinalIgnoreCase))
            {
                // 0 stands for an empty pane. The duplicate camera checks skip 0 for this reason.
                cameraNo = 0;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Alarmクエリ解析処理
        /// </summary>
        private bool CheckAlarmFrameQuery(string frameQuery, out int frameNo, out uint frameColor, out bool frameEffect)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CheckAlarmFrameQuery()");

            // The out values are set first, so a caller sees 0, 0 and false after a failure.
            frameNo = 0;
            frameColor = 0;
            frameEffect = false;
            string[] strFrameQuery = new string[0];
            // Substring(0, 5) below throws for a key shorter than five characters, such as "X=1".
            // Only the color parse has its own try, so that exception, and a non-numeric frame
            // number, reach CheckQuery's catch as UNEXPECTED_ERROR.
            strFrameQuery = frameQuery.Split('=');
            //Alarm?=は正しい値か
            if (strFrameQuery.Length != 2)
            {
                return false;
            }

            //Alarm?はきちんとalarmかつ、範囲内の数字か
            if (String.Compare(strFrameQuery[0].Substring(0, 5), COMMAND_ALARM, true) == 0)
            {
                // Alarm frame numbers share the position limits of CheckPosNo.
                if (CheckPosNo(int.Parse(strFrameQuery[0].Remove(0, 5))))    //Alarm?の?の部分を数字に変換
                {
                    // The frame number is parsed again after CheckPosNo accepted it. Example:
                    // "ALARM12=off" gives frameNo 12.
                    frameNo = int.Parse(strFrameQuery[0].Remove(0, 5));
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            //Color=off
            if (strFrameQuery[1].Equals(COMMAND_CAMOFF, StringComparison.OrdinalIgnoreCase))
            {
                // "off" leaves frameColor at 0 and the effect off.
                frameEffect = false;
            }
            else        //Color=#FFFFFFFF
            {
                // The color must start with "%23", the URL-encoded '#', followed by exactly eight
                // hex digits. Example: "%23FF0000FF" gives 0xFF0000FF with the effect on.
                int hexPound = strFrameQuery[1].IndexOf("%23");
                // "%23" must stand at index 0. A value where it appears later, or that does not
                // contain it, returns false.
                if (hexPound == 0)
                {
                    try
                    {
                        // Everything after "%23" is the hex part. Example: "%23FFFFFF" leaves six
                        // digits and fails the length check.
                        string getHexColor = strFrameQuery[1].Substring(hexPound + 3);
                        if (getHexColor.Length == 8)    //桁数が8文字制限
                        {
                            // Invalid hex digits throw. The local catch turns that into a plain
                            // false.
                            frameColor = Convert.ToUInt32(getHexColor, 16);
                            frameEffect = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only this local catch turns a bad hex digit into false, so such a color
                        // gives PARAM_VALUE_ERROR with message 0011 rather than UNEXPECTED_ERROR.
                        APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CheckAlarmFrameQuery() エラー発生：" + ex.ToString());
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ポジション番号チェック処理
        /// </summary>
        /// <param name="posNo"></param>
        /// <returns></returns>
        private bool CheckPosNo(int posNo)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "CheckPosNo()");
            // The upper limit is 16, or 64 when the MultiPicture option is licensed. The lower
            // limit is always 1.
            int maxPosNo = 1;
            if (ConstantManager.OptionList.Contains(OptionFunction.MultiPicture))
            {
                maxPosNo = 64;
            }
            else
            {
                maxPosNo = 16;
            }
            // Example: 20 passes with MultiPicture and fails without it. 0 and negative numbers
            // always fail.
            return RangeCheck(posNo, 1, maxPosNo);
        }

        /// <summary>
        /// レンジ範囲チェック処理
        /// </summary>
        /// <param name="checkValue">チェックする値</param>
        /// <param name="min">レンジ最小値</param>
        /// <param name="max">レンジ最大値</param>
        /// <returns></returns>
        private bool RangeCheck(int checkValue, int min, int max)
        {
            APLog.Print("ExternalCommandAnalyzer", APLog.LogLevel.Debug, "RangeCheck()");

            // Example: RangeCheck(3, 3, 60) is true and RangeCheck(61, 3, 60) is false. With min
            // above max, no value passes.
            bool returnValue = true;
            // Both bounds are inclusive.
            if ((checkValue >= min) && (checkValue <= max))
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }
    }
}
