/*
 * Validates one HttpListenerRequest and turns its URL into a single parsed command, all inside the
 * constructor. The path is checked first against the accepted CGI paths; only when it matches is
 * the query cleaned of a trailing page item, lowercased, split on '&' and dispatched on the key of
 * its first item. Each branch fills some of the shared fields (CGI type, command type, pos and
 * alarm-frame lists, screen count, group, sequence number, interval) through small range checkers.
 * Any failed rule or thrown parse exception ends the branch with false. StatusCode then records
 * the outcome as OK, BadRequest or NotFound, and the read-only properties expose what was parsed.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System;
using System.Collections.Generic;
using System.Net;

namespace Lorvolin.Bus.Asx.FW.HttpCommandLib
{
    /// <summary>
    /// 概正検査-HTTPコマンド解析ヘルパクラス
    /// </summary>
    internal class HttpCommandoAnalyzer
    {
        #region コマンド変数
        /// <summary>
        /// Three-character prefix that CheckPosQuery compares against each item key. It is not
        /// itself a switch label, so a query whose first key is a bare "pos" reaches the default
        /// case and is rejected.
        /// </summary>
        private const string HTTP_POS = "pos";
        /// <summary>
        /// The labels pos1 to pos16 start a pos command with no option needed; pos17 to pos64 start
        /// one only when the MultiPicture option is in ConstantManager.OptionList.
        /// </summary>
        private const string HTTP_POS1 = "pos1";
        private const string HTTP_POS2 = "pos2";
        private const string HTTP_POS3 = "pos3";
        private const string HTTP_POS4 = "pos4";
        private const string HTTP_POS5 = "pos5";
        private const string HTTP_POS6 = "pos6";
        private const string HTTP_POS7 = "pos7";
        private const string HTTP_POS8 = "pos8";
        private const string HTTP_POS9 = "pos9";
        private const string HTTP_POS10 = "pos10";
        private const string HTTP_POS11 = "pos11";
        private const string HTTP_POS12 = "pos12";
        private const string HTTP_POS13 = "pos13";
        private const string HTTP_POS14 = "pos14";
        private const string HTTP_POS15 = "pos15";
        private const string HTTP_POS16 = "pos16";
        private const string HTTP_POS17 = "pos17";
        private const string HTTP_POS18 = "pos18";
        private const string HTTP_POS19 = "pos19";
        private const string HTTP_POS20 = "pos20";
        private const string HTTP_POS21 = "pos21";
        private const string HTTP_POS22 = "pos22";
        private const string HTTP_POS23 = "pos23";
        private const string HTTP_POS24 = "pos24";
        private const string HTTP_POS25 = "pos25";
        private const string HTTP_POS26 = "pos26";
        private const string HTTP_POS27 = "pos27";
        private const string HTTP_POS28 = "pos28";
        private const string HTTP_POS29 = "pos29";
        private const string HTTP_POS30 = "pos30";
        private const string HTTP_POS31 = "pos31";
        private const string HTTP_POS32 = "pos32";
        private const string HTTP_POS33 = "pos33";
        private const string HTTP_POS34 = "pos34";
        private const string HTTP_POS35 = "pos35";
        private const string HTTP_POS36 = "pos36";
        private const string HTTP_POS37 = "pos37";
        private const string HTTP_POS38 = "pos38";
        private const string HTTP_POS39 = "pos39";
        private const string HTTP_POS40 = "pos40";
        private const string HTTP_POS41 = "pos41";
        private const string HTTP_POS42 = "pos42";
        private const string HTTP_POS43 = "pos43";
        private const string HTTP_POS44 = "pos44";
        private const string HTTP_POS45 = "pos45";
        private const string HTTP_POS46 = "pos46";
        private const string HTTP_POS47 = "pos47";
        private const string HTTP_POS48 = "pos48";
        private const string HTTP_POS49 = "pos49";
        private const string HTTP_POS50 = "pos50";
        private const string HTTP_POS51 = "pos51";
        private const string HTTP_POS52 = "pos52";
        private const string HTTP_POS53 = "pos53";
        private const string HTTP_POS54 = "pos54";
        private const string HTTP_POS55 = "pos55";
        private const string HTTP_POS56 = "pos56";
        private const string HTTP_POS57 = "pos57";
        private const string HTTP_POS58 = "pos58";
        private const string HTTP_POS59 = "pos59";
        private const string HTTP_POS60 = "pos60";
        private const string HTTP_POS61 = "pos61";
        private const string HTTP_POS62 = "pos62";
        private const string HTTP_POS63 = "pos63";
        private const string HTTP_POS64 = "pos64";
        /// <summary>
        /// Five-character prefix that CheckAlarmFrameQuery compares against each item key; like the
        /// pos prefix it is never a switch label, so a bare "alarm" first key falls to the default
        /// case.
        /// </summary>
        private const string HTTP_ALARM = "alarm";
        /// <summary>
        /// alarm1 to alarm16 start an alarm-frame command without any option, while alarm17 to
        /// alarm64 need MultiPicture in the option list.
        /// </summary>
        private const string HTTP_ALARM1 = "alarm1";
        private const string HTTP_ALARM2 = "alarm2";
        private const string HTTP_ALARM3 = "alarm3";
        private const string HTTP_ALARM4 = "alarm4";
        private const string HTTP_ALARM5 = "alarm5";
        private const string HTTP_ALARM6 = "alarm6";
        private const string HTTP_ALARM7 = "alarm7";
        private const string HTTP_ALARM8 = "alarm8";
        private const string HTTP_ALARM9 = "alarm9";
        private const string HTTP_ALARM10 = "alarm10";
        private const string HTTP_ALARM11 = "alarm11";
        private const string HTTP_ALARM12 = "alarm12";
        private const string HTTP_ALARM13 = "alarm13";
        private const string HTTP_ALARM14 = "alarm14";
        private const string HTTP_ALARM15 = "alarm15";
        private const string HTTP_ALARM16 = "alarm16";
        private const string HTTP_ALARM17 = "alarm17";
        private const string HTTP_ALARM18 = "alarm18";
        private const string HTTP_ALARM19 = "alarm19";
        private const string HTTP_ALARM20 = "alarm20";
        private const string HTTP_ALARM21 = "alarm21";
        private const string HTTP_ALARM22 = "alarm22";
        private const string HTTP_ALARM23 = "alarm23";
        private const string HTTP_ALARM24 = "alarm24";
        private const string HTTP_ALARM25 = "alarm25";
        private const string HTTP_ALARM26 = "alarm26";
        private const string HTTP_ALARM27 = "alarm27";
        private const string HTTP_ALARM28 = "alarm28";
        private const string HTTP_ALARM29 = "alarm29";
        private const string HTTP_ALARM30 = "alarm30";
        private const string HTTP_ALARM31 = "alarm31";
        private const string HTTP_ALARM32 = "alarm32";
        private const string HTTP_ALARM33 = "alarm33";
        private const string HTTP_ALARM34 = "alarm34";
        private const string HTTP_ALARM35 = "alarm35";
        private const string HTTP_ALARM36 = "alarm36";
        private const string HTTP_ALARM37 = "alarm37";
        private const string HTTP_ALARM38 = "alarm38";
        private const string HTTP_ALARM39 = "alarm39";
        private const string HTTP_ALARM40 = "alarm40";
        private const string HTTP_ALARM41 = "alarm41";
        private const string HTTP_ALARM42 = "alarm42";
        private const string HTTP_ALARM43 = "alarm43";
        private const string HTTP_ALARM44 = "alarm44";
        private const string HTTP_ALARM45 = "alarm45";
        private const string HTTP_ALARM46 = "alarm46";
        private const string HTTP_ALARM47 = "alarm47";
        private const string HTTP_ALARM48 = "alarm48";
        private const string HTTP_ALARM49 = "alarm49";
        private const string HTTP_ALARM50 = "alarm50";
        private const string HTTP_ALARM51 = "alarm51";
        private const string HTTP_ALARM52 = "alarm52";
        private const string HTTP_ALARM53 = "alarm53";
        private const string HTTP_ALARM54 = "alarm54";
        private const string HTTP_ALARM55 = "alarm55";
        private const string HTTP_ALARM56 = "alarm56";
        private const string HTTP_ALARM57 = "alarm57";
        private const string HTTP_ALARM58 = "alarm58";
        private const string HTTP_ALARM59 = "alarm59";
        private const string HTTP_ALARM60 = "alarm60";
        private const string HTTP_ALARM61 = "alarm61";
        private const string HTTP_ALARM62 = "alarm62";
        private const string HTTP_ALARM63 = "alarm63";
        private const string HTTP_ALARM64 = "alarm64";
        /// <summary>
        /// Prefix of a camera value such as "cam305"; the digits after the three letters become the
        /// camera number.
        /// </summary>
        private const string HTTP_CAM = "cam";
        /// <summary>
        /// Value meaning no camera for a pos item (camera number 0) or no frame for an alarm item.
        /// It is compared exactly, which still matches "OFF" in the request because the query is
        /// lowercased before parsing.
        /// </summary>
        private const string HTTP_CAMOFF = "off";
        private const string HTTP_SCREEN = "screen";
        private const string HTTP_GROUP = "group";
        private const string HTTP_GSEQ = "gseq";
        private const string HTTP_CMDSEQ = "cmdseq";
        /// <summary>
        /// The three cmdseq constants hold a whole item, key and value together, and are compared
        /// against an entire split item rather than only its key.
        /// </summary>
        private const string HTTP_CMDSEQ_START = "cmdseq=start";
        private const string HTTP_CMDSEQ_PAUSE = "cmdseq=pause";
        private const string HTTP_CMDSEQ_RESTART = "cmdseq=restart";
        private const string HTTP_INTERVAL = "interval";
        private const string HTTP_CMD = "cmd";
        /// <summary>
        /// Whole-item forms of the cmd command; each is accepted only when it is the single item in
        /// the query.
        /// </summary>
        private const string HTTP_CMD_STOP = "cmd=stop";
        private const string HTTP_CMD_RESTART = "cmd=restart";
        private const string HTTP_CMD_SHUTDOWN = "cmd=shutdown";
        /// <summary>
        /// Key of a trailing item that RemovesDummyParameter strips before the query is parsed; its
        /// value must still parse as a long.
        /// </summary>
        private const string HTTP_DUMMY = "page";

        /// <summary>
        /// Paths accepted by CheckAbsolutePath, each also accepted with a ".cgi" suffix. The path
        /// only admits the request; the CGI type reported later comes from the command parsed out
        /// of the query.
        /// </summary>
        private const string CGI_URI_DISPCTL = "/cgi-bin/dispctl";
        private const string CGI_URI_SYSCTL = "/cgi-bin/sysctl";
        private const string CGI_URI_APPCTL = "/cgi-bin/appctl";
        #endregion

        /// <summary>
        /// Request captured by the constructor; both checks read its Url, so it is assigned before
        /// CheckAbsolutePath runs.
        /// </summary>
        private HttpListenerRequest _request = null;

        /// <summary>
        /// Stays None unless a query branch assigns it, so a request rejected by the path check or
        /// by an unknown first key reports no CGI type.
        /// </summary>
        private HttpCgiType _httpCgiType = HttpCgiType.None;

        /// <summary>
        /// Starts as BadRequest and is overwritten exactly once by the constructor with the result
        /// of the two checks.
        /// </summary>
        private HttpStatusCode _statusCode = HttpStatusCode.BadRequest;
        /// <summary>HTTP応答の状態コード</summary>
        public HttpStatusCode StatusCode
        {
            // Meant to be read after construction; the other properties describe a complete
            // command only when this is OK.
            get { return _statusCode; }
        }

        /// <summary>要求したCGI名称</summary>
        public HttpCgiType CgiType
        {
            // Decided by the parsed command rather than the path, e.g. cmd=restart yields
            // SystemControl whichever accepted path carried it.
            get { return ( _httpCgiType ); }
        }

        /// <summary>
        /// Last path segment, e.g. "dispctl" or "sysctl.cgi", lowercased; it is set only when the
        /// path matches.
        /// </summary>
        private string _commando = null;
        /// <summary>コマンド</summary>
        public string Commando
        {
            get { return _commando; }
        }

        private HttpCommandType _commandType = HttpCommandType.None;
        /// <summary>コマンド種別</summary>
        public HttpCommandType CommandoTyep
        {
            get { return _commandType; }
        }

        /// <summary>
        /// Holds the query after the page item is removed and the text lowercased, without its
        /// leading '?'. It is assigned before any branch runs, so it keeps its value even when
        /// parsing later fails.
        /// </summary>
        private string _parameter = null;
        /// <summary>パラメータ</summary>
        public string CommandoParameter
        {
            get { return _parameter; }
        }

        /// <summary>
        /// Filled in query order by the pos and screen branches. Entries added before a later
        /// failing item stay in the list, so the list is a full command only when StatusCode is OK.
        /// </summary>
        private List<PosInfo> _posInfo = new List<PosInfo>();
        /// <summary>Pos情報</summary>
        public List<PosInfo> PosInfos
        {
            get { return _posInfo; }
        }

        /// <summary>
        /// Filled by the alarm branches, one entry per item in query order. No duplicate pass runs
        /// for frames, so alarm2=off&amp;alarm2=off yields two entries.
        /// </summary>
        private List<AlarmFrameInfo> _alarmFrameInfo = new List<AlarmFrameInfo>();
        /// <summary>アラーム枠情報</summary>
        public List<AlarmFrameInfo> AlarmFrameInfos
        {
            get { return _alarmFrameInfo; }
        }

        /// <summary>
        /// Set only after the screen branch has matched the count against the number of pos items
        /// and against the allowed layouts.
        /// </summary>
        private int _screenCount = 0;
        /// <summary>画面分割数</summary>
        public int ScreenCount
        {
            get { return _screenCount; }
        }

        private int _groupNo = 0;
        /// <summary>グループ番号</summary>
        public int GroupNo
        {
            get { return _groupNo; }
        }

        private int _sequenceNo = 0;
        /// <summary>シーケンス番号</summary>
        public int SequenceNo
        {
            get { return _sequenceNo; }
        }

        /// <summary>
        /// -1 means no interval item was given. CheckInterval also accepts -1 and 0 as explicit
        /// values, so the caller sees the same -1 for an absent item and for interval=-1.
        /// </summary>
        private int _interval = -1;
        /// <summary>シーケンス実行間隔</summary>
        public int Interval
        {
            get { return _interval; }
        }

        /// <summary>
        /// Remains -1 unless a screen command runs GetScreenCount, which stores a layout code such
        /// as 402 for "4b" or the plain count such as 9 for "9".
        /// </summary>
        private int _judgeScreenType = -1;
        /// <summary>判定画面表示種別</summary>
        public int JudgeScreenType
        {
            get { return _judgeScreenType; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="request">HttpListenerRequestクラスのインスタンス</param>
        public HttpCommandoAnalyzer(HttpListenerRequest request)
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.Debug, "HttpCommandoAnalyzer.HttpCommandoAnalyzer()");

            // メンバのセット
            _request = request;

            // The query is inspected only when the path matches, so a wrong path gives NotFound
            // even with a malformed query, while a correct path with a rejected query gives
            // BadRequest.
            if (this.CheckAbsolutePath())
            {
                if ( this.CheckQuery())
                {
                    _statusCode = HttpStatusCode.OK;
                }
                else
                {
                    _statusCode = HttpStatusCode.BadRequest;
                }
            }
            else
            {
                _statusCode = HttpStatusCode.NotFound;
            }

        }

        /// <summary>
        /// AbsolutePathのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckAbsolutePath()
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.Debug, "HttpCommandoAnalyzer.CheckAbsolutePath()");

            // A null Url or any other exception inside the try returns false, which the
            // constructor turns into NotFound.
            try
            {
                string absolutePath = _request.Url.AbsolutePath.ToLower();

                // Only these six exact paths pass; a trailing slash such as "/cgi-bin/dispctl/" or
                // an extra segment fails every compare and gives NotFound.
                if (( string.Compare(absolutePath, CGI_URI_DISPCTL, true) == 0 ) ||
                    ( string.Compare(absolutePath, "/cgi-bin/dispctl.cgi", true) == 0 ) ||
                    ( string.Compare(absolutePath, CGI_URI_SYSCTL, true) == 0 ) ||
                    ( string.Compare(absolutePath, "/cgi-bin/sysctl.cgi", true) == 0 ) ||
                    ( string.Compare(absolutePath, CGI_URI_APPCTL, true) == 0 ) ||
                    ( string.Compare(absolutePath, "/cgi-bin/appctl.cgi", true) == 0 ))
                {
                    string[] AbsolutePath;
                    AbsolutePath = new string[ 0 ];
                    // "/cgi-bin/appctl.cgi" splits into "", "cgi-bin" and "appctl.cgi"; every
                    // matched path has exactly three parts, so index 2 is always in range and
                    // holds the script name.
                    AbsolutePath = absolutePath.Split( new Char[] { '/' } );
                    _commando = AbsolutePath[2];
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
      
        /// <summary>
        /// 分割数表示文字列から画面分割数を取得する
        /// </summary>
        /// <param name="screenNo"></param>
        /// <returns></returns>
        private string GetScreenCount(string screenNo)
        {
            // Returns the plain count as text and records a layout code in _judgeScreenType as a
            // side effect, so it must run before CheckQuery parses the count. Each lettered form
            // maps to the count times 100 plus the letter's position, e.g. "3c" gives code 303 and
            // returns "3".
            string screenCount = screenNo;

            switch (screenNo)
            {
                case "2a"://1-2画面1カメラ
                    _judgeScreenType = 201;
                    screenCount      = "2";
                    break;
                case "2b"://2画面二分割
                    _judgeScreenType = 202;
                    screenCount      = "2";
                    break;
                case "3a"://1-3画面
                    _judgeScreenType = 301;
                    screenCount      = "3";
                    break;
                case "3b"://3画面二分割2/3
                    _judgeScreenType = 302;
                    screenCount      = "3";
                    break;
                case "3c"://3画面二分割1/3
                    _judgeScreenType = 303;
                    screenCount      = "3";
                    break;
                case "4a"://1-4画面全面
                    _judgeScreenType = 401;
                    screenCount      = "4";
                    break;
                case "4b"://1-4画面1/2
                    _judgeScreenType = 402;
                    screenCount      = "4";
                    break;
                case "4c"://1-4画面右1/3
                    _judgeScreenType = 403;
                    screenCount      = "4";
                    break;
                case "4d"://1-4画面2/3
                    _judgeScreenType = 404;
                    screenCount      = "4";
                    break;
                case "4e"://1-4画面3/8
                    _judgeScreenType = 405;
                    screenCount      = "4";
                    break;
                case "6a"://1-6画面2/3
                    _judgeScreenType = 601;
                    screenCount      = "6";
                    break;
                case "6b"://1-6画面2/3左側2画面2分割
                    _judgeScreenType = 602;
                    screenCount      = "6";
                    break;
                case "6c"://1-6画面2/3右側2画面2分割
                    _judgeScreenType = 603;
                    screenCount      = "6";
                    break;
                case "7a"://1-7画面3/4
                    _judgeScreenType = 701;
                    screenCount      = "7";
                    break;
                // Plain text passes through unchanged. "9" sets the code to 9 and returns "9".
                // Text that is not a positive integer, such as "0", "-4" or "x", sets the code to
                // 1 and is returned as is, so CheckQuery's later int.Parse throws on "x", and "0"
                // or "-4" fails the count checks.
                default:
                    int screencount = 0;
                    int.TryParse(screenNo, out screencount);
                    if (screencount > 0)
                    {
                        _judgeScreenType = screencount;
                    }
                    else
                    {
                        _judgeScreenType = 1;
                    }
                    break;
            }

            return screenCount;
        }

        /// <summary>
        /// クエリのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckQuery()
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.Debug, "HttpCommandoAnalyzer.CheckQuery()");

            // Shared out targets for CheckAlarmFrameQuery; each call resets all three first, so
            // values never carry from one item to the next.
            int alarmFrameNo = 0;
            uint alarmFrameColor = 0;
            bool alarmFrameEffect = false;

            
            // Each branch either returns false at its first failed rule or breaks to the final
            // return true. Exceptions from Substring, array indexing, int.Parse, long.Parse or
            // Convert, here or in the helpers called from here, land in the catch and also give
            // false.
            try
            {
                // The page item is removed before lowercasing, and its key compare ignores case,
                // so "PAGE=1" at the end is removed as well.
                _parameter = RemovesDummyParameter(_request.Url.Query);
                _parameter = _parameter.ToLower();
                

                string[] Query;
                Query = new string[ 0 ];
                // An empty query yields a single empty item; its key is "", which falls to the
                // default case and is rejected.
                Query = _parameter.TrimStart( '?' ).Split( new char[] { '&' } );

                string[] Command;
                Command = new string[ 0 ];
                // Only the first item's key selects the branch; the remaining items are validated
                // inside it. An item with no '=' leaves Command with one element, so any branch
                // reading Command[1] throws and returns false.
                Command = Query[ 0 ].Split( new char[] { '=' } );

                string commandName = Command[ 0 ];

                switch(commandName)
	            {
                    // Every item, including the first, must be a posN=camM or posN=off pair. Any
                    // position that CheckPosNo allows may follow, since only the first key decides
                    // the branch, e.g. pos2=cam1&pos9=off is accepted.
                    case HTTP_POS1:
                    case HTTP_POS2:
                    case HTTP_POS3:
                    case HTTP_POS4:
                    case HTTP_POS5:
                    case HTTP_POS6:
                    case HTTP_POS7:
                    case HTTP_POS8:
                    case HTTP_POS9:
                    case HTTP_POS10:
                    case HTTP_POS11:
                    case HTTP_POS12:
                    case HTTP_POS13:
                    case HTTP_POS14:
                    case HTTP_POS15:
                    case HTTP_POS16:
                        {
                            _httpCgiType = HttpCgiType.DisplayControl;
                            _commandType = HttpCommandType.Pos;

                            for (int QueryCount1 = 0; QueryCount1 < Query.Length; QueryCount1++)
                            {
                                int posNo = 0;
                                int cameraNo = 0;

                                // E.g. "pos12=cam305" gives posNo 12 and cameraNo 305, and
                                // "pos3=off" gives cameraNo 0; the first item that fails stops the
                                // whole command.
                                if (CheckPosQuery(Query[QueryCount1], out posNo, out cameraNo))
                                {
                                    _posInfo.Add(new PosInfo(posNo, cameraNo));
                                }
                                else
                                {
                                    return false;
                                }
                            }

                            // Rejects two items that name the same position, e.g.
                            // pos1=cam1&pos1=cam2. On the last outer pass, where i equals Count, j
                            // starts past the end, so no element is read.
                            for (int i = 0; i <= _posInfo.Count; i++)
                            {
                                for (int j = i + 1; j < _posInfo.Count; j++)
                                {
                                    if (_posInfo[i].position == _posInfo[j].position)
                                    {
                                        return false;
                                    }
                                }
                            }

                            //カメラ重複チェック
                            for (int a = 0; a <= _posInfo.Count; a++)
                            {
                                // Rejects one camera shown in two positions, e.g.
                                // pos1=cam3&pos2=cam3. Camera 0 may repeat, so pos1=off&pos2=off
                                // passes.
                                for (int b = a + 1; b < _posInfo.Count; b++)
                                {
                                    //CameraNo = 0は"off"とみなす。
                                    if (_posInfo[a].camereNo == _posInfo[b].camereNo &&
                                        _posInfo[a].camereNo != 0)
                                    {
                                        return false;
                                    }
                                }
                            }
                            break;
                        }

                    case HTTP_POS17:
                    case HTTP_POS18:
                    case HTTP_POS19:
                    case HTTP_POS20:
                    case HTTP_POS21:
                    case HTTP_POS22:
                    case HTTP_POS23:
                    case HTTP_POS24:
                    case HTTP_POS25:
                    case HTTP_POS26:
                    case HTTP_POS27:
                    case HTTP_POS28:
                    case HTTP_POS29:
                    case HTTP_POS30:
                    case HTTP_POS31:
                    case HTTP_POS32:
                    case HTTP_POS33:
                    case HTTP_POS34:
                    case HTTP_POS35:
                    case HTTP_POS36:
                    case HTTP_POS37:
                    case HTTP_POS38:
                    case HTTP_POS39:
                    case HTTP_POS40:
                    case HTTP_POS41:
                    case HTTP_POS42:
                    case HTTP_POS43:
                    case HTTP_POS44:
                    case HTTP_POS45:
                    case HTTP_POS46:
                    case HTTP_POS47:
                    case HTTP_POS48:
                    case HTTP_POS49:
                    case HTTP_POS50:
                    case HTTP_POS51:
                    case HTTP_POS52:
                    case HTTP_POS53:
                    case HTTP_POS54:
                    case HTTP_POS55:
                    case HTTP_POS56:
                    case HTTP_POS57:
                    case HTTP_POS58:
                    case HTTP_POS59:
                    case HTTP_POS60:
                    case HTTP_POS61:
                    case HTTP_POS62:
                    case HTTP_POS63:
                    case HTTP_POS64:
                        {
                            // Without the MultiPicture option the branch clears the command type
                            // and fails. With it, the same parsing and duplicate passes as the
                            // pos1 to pos16 branch run, and CheckPosNo allows positions up to 64.
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiPicture))
                            {
                                _httpCgiType = HttpCgiType.DisplayControl;
                                _commandType = HttpCommandType.Pos;

                                for (int QueryCount1 = 0; QueryCount1 < Query.Length; QueryCount1++)
                                {
                                    int posNo = 0;
                                    int cameraNo = 0;

                                    if (CheckPosQuery(Query[QueryCount1], out posNo, out cameraNo))
                                    {
                                        _posInfo.Add(new PosInfo(posNo, cameraNo));
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }

                                // Same position duplicate pass as in the lower-numbered branch;
                                // the final outer pass again reads no element.
                                for (int i = 0; i <= _posInfo.Count; i++)
                                {
                                    for (int j = i + 1; j < _posInfo.Count; j++)
                                    {
                                        if (_posInfo[i].position == _posInfo[j].position)
                                        {
                                            return false;
                                        }
                                    }
                                }
                                //カメラ重複チェック
                                for (int a = 0; a <= _posInfo.Count; a++)
                                {
                                    for (int b = a + 1; b < _posInfo.Count; b++)
                                    {
                                        //CameraNo = 0は"off"とみなす。
                                        if (_posInfo[a].camereNo == _posInfo[b].camereNo &&
                                            _posInfo[a].camereNo != 0)
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //オプション機能なし
                                _commandType = HttpCommandType.None;
                                return false;
                            }
                            break;
                        }

                    case HTTP_SCREEN:
                        {
                            _httpCgiType = HttpCgiType.DisplayControl;
                            _commandType = HttpCommandType.Screen;
                            // screen=N must be followed by exactly N pos items numbered 1 to N in
                            // order, e.g. screen=4b&pos1=cam1&pos2=cam2&pos3=off&pos4=cam7.
                            // GetScreenCount turns "4b" into "4", and 4 equals the five items
                            // minus the screen item.
                            Command[1] = GetScreenCount(Command[1]);

                            // int.Parse throws if the returned text is not an integer, and the
                            // Command[1] read above throws if the screen item has no '='; both
                            // reach the catch.
                            if (int.Parse(Command[1]) == Query.Length - 1)
                            {
                                // The count must also be a layout that CheckNumberOfScreens
                                // allows, so screen=8 with eight pos items still fails.
                                if (CheckNumberOfScreens(int.Parse(Command[1])))
                                {
                                    _screenCount = int.Parse(Command[1]);

                                    // Starts at 1 to skip the screen item, so the loop index is
                                    // the position each item must carry: Query[1] must be pos1,
                                    // Query[2] must be pos2, and so on.
                                    for (int QueryCount1 = 1; QueryCount1 < Query.Length; QueryCount1++)
                                    {
                                        int posNo = 0;
                                        int cameraNo = 0;

                                        if(CheckPosQuery(Query[QueryCount1], out posNo, out cameraNo ))
                                        {
                                            // Order is enforced: screen=2&pos2=cam1&pos1=cam2
                                            // fails here although both positions are present.
                                            if (posNo == QueryCount1)
                                            {
                                                PosInfo posInfo = new PosInfo(posNo, cameraNo);
                                                _posInfo.Add(posInfo);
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
                                    }

                                    // Positions are already unique because each equals its index,
                                    // so only cameras are compared. Camera 0 from "off" may
                                    // repeat, and the last outer pass reads no element.
                                    for (int i = 0; i < _posInfo.Count + 1; i++)
                                    {
                                        for (int j = i + 1; j < _posInfo.Count; j++)
                                        {
                                            //CameraNo = 0は"off"とみなす。
                                            if (_posInfo[i].camereNo == _posInfo[j].camereNo &&
                                                _posInfo[i].camereNo != 0)
                                            {
                                                return false;
                                            }
                                        }
                                    }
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
                            break;
                        }

                    case HTTP_GROUP:
                        {
                            // group=N must be the only item, with N in 1..99999; group=12 sets
                            // GroupNo 12, while group=12&pos1=cam1 is rejected.
                            if (Query.Length == 1)
                            {
                                _httpCgiType = HttpCgiType.DisplayControl;
                                _commandType = HttpCommandType.Group;

                                // int.Parse throws on a missing or non-numeric value, which the
                                // catch turns into false.
                                if(CheckGroupNo( int.Parse( Command[1])))
                                {
                                    _groupNo = int.Parse(Command[1]);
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
                            break;
                        }

                    case HTTP_GSEQ:
                    case HTTP_CMDSEQ:
                    case HTTP_INTERVAL:
                        {
                            // The CGI type is set before the inner switch, so it stays
                            // DisplayControl even when a sequence form is rejected.
                            _httpCgiType = HttpCgiType.DisplayControl;
                            string SequenceCommand = Command[0];
                            // Dispatches again on the same first key. The outer labels admit only
                            // these three keys, and each has its own case, so the inner default is
                            // not reached.
                            switch( SequenceCommand )
                            {
                                case HTTP_CMDSEQ:
                                    #region CMDSEQ指定
                                    // pause and restart must stand alone: cmdseq=pause sets
                                    // SequencePause, while cmdseq=pause&gseq=5 fails.
                                    if (string.Compare(Query[0], HTTP_CMDSEQ_PAUSE, true) == 0)
                                    {
                                        if (Query.Length == 1)
                                        {
                                            _commandType = HttpCommandType.SequencePause;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else if (string.Compare(Query[0], HTTP_CMDSEQ_RESTART, true) == 0)
                                    {
                                        if (Query.Length == 1)
                                        {
                                            _commandType = HttpCommandType.SequenceRestart;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else if (string.Compare(Query[0], HTTP_CMDSEQ_START, true) == 0)
                                    {
                                        // The type is set before the remaining items are checked,
                                        // so it stays set if they fail. cmdseq=start needs a gseq
                                        // item and allows one interval item in either order;
                                        // cmdseq=start by itself fails.
                                        _commandType = HttpCommandType.SequenceStart;

                                        // With two items the second must be gseq=N, N in 1..99999,
                                        // e.g. cmdseq=start&gseq=5 gives SequenceNo 5 and leaves
                                        // Interval at -1.
                                        if(Query.Length == 2)
                                        {
                                            string[] Interval;
                                            Interval = new string[ 0 ];
                                            Interval = Query[ 1 ].Split( new char[] { '=' } );

                                            if( Interval[0] == HTTP_GSEQ )
                                            {
                                                if ( CheckSequenceNo(int.Parse(Interval[ 1 ])))
                                                {
                                                    _sequenceNo = int.Parse(Interval[1]);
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
                                        }
                                        //3つ目のクエリがinterval={3-60},gseq={一意の番号}
                                        else if(Query.Length == 3)
                                        {
                                            // With three items, gseq and interval may come in
                                            // either order after cmdseq=start, e.g.
                                            // cmdseq=start&interval=10&gseq=5 takes the
                                            // interval-first path below and gives Interval 10 and
                                            // SequenceNo 5.
                                            string[] Interval;
                                            Interval = new string[0];
                                            Interval = Query[1].Split(new char[] { '=' });

                                            if(Interval[ 0 ] == HTTP_GSEQ )
                                            {
                                                if (CheckSequenceNo(int.Parse(Interval[1])))
                                                {
                                                    _sequenceNo = int.Parse(Interval[1]);

                                                    string[] SequenceNo;
                                                    SequenceNo = new string[ 0 ];
                                                    SequenceNo = Query[2].Split( new char[] { '=' } );

                                                    if( SequenceNo[0] == HTTP_INTERVAL )
                                                    {
                                                        // CheckInterval admits -1, 0 and 3..60, so
                                                        // interval=2 or interval=61 fails here.
                                                        if (CheckInterval(int.Parse(SequenceNo[1])))
                                                        {
                                                            _interval = int.Parse(SequenceNo[1]);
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
                                                }
                                                else
                                                {
                                                    return false;
                                                }
                                            }
                                            else if(Interval[ 0 ] == HTTP_INTERVAL )
                                            {
                                                if (CheckInterval(int.Parse(Interval[1])))
                                                {
                                                    _interval = int.Parse(Interval[1]);

                                                    string[] SequenceNo;
                                                    SequenceNo = new string[0];
                                                    SequenceNo = Query[2].Split(new char[] { '=' });

                                                    if (SequenceNo[ 0  ] == HTTP_GSEQ )
                                                    {
                                                        if (CheckSequenceNo(int.Parse(SequenceNo[1])))
                                                        {
                                                            _sequenceNo = int.Parse(SequenceNo[1]);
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
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        // Any other cmdseq value, such as cmdseq=stop, is
                                        // rejected.
                                        return false;
                                    }
                                    #endregion
                                    break;
                                case HTTP_GSEQ:
                                    #region GSEQ指定
                                    // gseq=N must be followed by cmdseq=start, optionally with one
                                    // interval item before or after it; gseq=7&cmdseq=start gives
                                    // SequenceNo 7 and leaves Interval at -1.
                                    _commandType = HttpCommandType.SequenceStart;

                                    //gseq={1-99999},cmdseq=start
                                    if (Query.Length == 2)
                                    {
                                        string[] Sequence;
                                        Sequence = new string[ 0 ];
                                        Sequence = Query[ 0 ].Split( new char[] { '=' } );

                                        if( CheckSequenceNo( int.Parse( Sequence[1] ) ) )
                                        {
                                            _sequenceNo = int.Parse(Sequence[1]);

                                            if( string.Compare( Query[ 1 ], HTTP_CMDSEQ_START, true ) == 0 )
                                            {
                                                //何もしない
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
                                    }
                                    //3つ目のクエリがinterval={3-60}
                                    else if(Query.Length == 3)
                                    {
                                        string[] Sequence;
                                        Sequence = new string[ 0 ];
                                        Sequence = Query[ 0 ].Split( new char[] { '=' } );

                                        if( CheckSequenceNo(int.Parse(Sequence[1])) )
                                        {
                                            _sequenceNo = int.Parse(Sequence[1]);

                                            // With three items, cmdseq=start is either second,
                                            // with interval third, or third, with interval second;
                                            // e.g. gseq=7&interval=30&cmdseq=start reaches the
                                            // second form and gives Interval 30.
                                            if ( string.Compare( Query[ 1 ], HTTP_CMDSEQ_START, true ) == 0 )
                                            {
                                                string[] IntervalTime;
                                                IntervalTime = new string[ 0 ];
                                                IntervalTime = Query[ 2 ].Split( new char[] { '=' } );

                                                if( IntervalTime[0] == HTTP_INTERVAL )
                                                {
                                                    if ( CheckInterval( int.Parse( IntervalTime[ 1 ] ) ) )
                                                    {
                                                        _interval = int.Parse(IntervalTime[1]);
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
                                            }
                                            else if ( string.Compare( Query[ 2 ], HTTP_CMDSEQ_START, true ) == 0 )
                                            {
                                                string[] IntervalTime;
                                                IntervalTime = new string[ 0 ];
                                                IntervalTime = Query[ 1 ].Split( new char[] { '=' } );

                                                if( IntervalTime[0] == HTTP_INTERVAL )
                                                {
                                                    if ( CheckInterval( int.Parse( IntervalTime[ 1 ] ) ) )
                                                    {
                                                        _interval = int.Parse(IntervalTime[1]);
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
                                            }
                                            else
                                            {
                                                // Neither the second nor the third item is
                                                // cmdseq=start, so the form is rejected although the
                                                // sequence number is already stored.
                                                return false;
                                            }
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
                                    #endregion
                                    break;
                                case HTTP_INTERVAL:
                                    #region interval指定
                                    // The interval-first form accepts only three items, the other
                                    // two being cmdseq=start and gseq=N in either order; e.g.
                                    // interval=5&cmdseq=start&gseq=9 gives Interval 5 and
                                    // SequenceNo 9.
                                    _commandType = HttpCommandType.SequenceStart;

                                    if(Query.Length == 3)
                                    {
                                        string[] Interval;
                                        Interval = new string[0];
                                        Interval = Query[0].Split( new char[]{'='});
                                        // The leading interval value is parsed and stored before
                                        // the other two items are examined; a non-numeric value
                                        // throws and ends in false.
                                        _interval = int.Parse( Interval[ 1 ] );

                                        if ( string.Compare( Query[ 1 ], HTTP_CMDSEQ_START, true ) == 0 )
                                        {
                                            string[] GSeq;
                                            GSeq = new string[ 0 ];
                                            GSeq = Query[ 2 ].Split(new char[] { '=' } );
                                            if( GSeq[0] == HTTP_GSEQ )
                                            {
                                                if( CheckSequenceNo( int.Parse( GSeq[ 1 ] ) ) )
                                                {
                                                    _sequenceNo = int.Parse(GSeq[1]);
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
                                        }
                                        else if( string.Compare(Query[2], HTTP_CMDSEQ_START, true) == 0 )
                                        {
                                            string[] GSeq;
                                            GSeq = new string[0];
                                            GSeq = Query[1].Split(new char[]{'='});

                                            if( GSeq[0] == HTTP_GSEQ )
                                            {
                                                if ( CheckSequenceNo( int.Parse( GSeq[ 1 ] ) ) )
                                                {
                                                    _sequenceNo = int.Parse(GSeq[1]);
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
                                    #endregion
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case HTTP_CMD:
                        #region cmd指定
                        // cmd must be the only item. stop maps to ApplicationControl, while
                        // restart and shutdown map to SystemControl, whichever accepted path
                        // carried the request.
                        if (Query.Length == 1)
                        {
                            if (string.Compare(Query[0], HTTP_CMD_STOP, true) == 0)
                            {
                                _httpCgiType = HttpCgiType.ApplicationControl;
                                _commandType = HttpCommandType.ApplicationStop;
                            }
                            else if (string.Compare(Query[0], HTTP_CMD_RESTART, true) == 0)
                            {
                                _httpCgiType = HttpCgiType.SystemControl;
                                _commandType = HttpCommandType.SystemRestart;
                            }
                            else if (string.Compare(Query[0], HTTP_CMD_SHUTDOWN, true) == 0)
                            {
                                _httpCgiType = HttpCgiType.SystemControl;
                                _commandType = HttpCommandType.SystemShutdown;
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
                        #endregion
                        break;
                    case HTTP_ALARM1:
                    case HTTP_ALARM2:
                    case HTTP_ALARM3:
                    case HTTP_ALARM4:
                    case HTTP_ALARM5:
                    case HTTP_ALARM6:
                    case HTTP_ALARM7:
                    case HTTP_ALARM8:
                    case HTTP_ALARM9:
                    case HTTP_ALARM10:
                    case HTTP_ALARM11:
                    case HTTP_ALARM12:
                    case HTTP_ALARM13:
                    case HTTP_ALARM14:
                    case HTTP_ALARM15:
                    case HTTP_ALARM16:
                        {
                            _httpCgiType = HttpCgiType.DisplayControl;
                            _commandType = HttpCommandType.AlarmFrame;

                            #region 1～16番に対するアラーム枠の指定
                            {
                                // Every item, including the first, must be an alarmN=off or
                                // alarmN=%23hex pair. Frame numbers accepted by CheckPosNo may
                                // follow whatever the first key was, e.g.
                                // alarm1=off&alarm7=%23ff0000.
                                for (int Query2Count = 0; Query2Count < Query.Length; Query2Count++)
                                {
                                    if (CheckAlarmFrameQuery(Query[Query2Count], out alarmFrameNo, out alarmFrameColor, out alarmFrameEffect))
                                    {
                                        _alarmFrameInfo.Add(new AlarmFrameInfo(alarmFrameNo, alarmFrameColor, alarmFrameEffect));
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }

                            #endregion
                        }
                        break;
                    case HTTP_ALARM17:
                    case HTTP_ALARM18:
                    case HTTP_ALARM19:
                    case HTTP_ALARM20:
                    case HTTP_ALARM21:
                    case HTTP_ALARM22:
                    case HTTP_ALARM23:
                    case HTTP_ALARM24:
                    case HTTP_ALARM25:
                    case HTTP_ALARM26:
                    case HTTP_ALARM27:
                    case HTTP_ALARM28:
                    case HTTP_ALARM29:
                    case HTTP_ALARM30:
                    case HTTP_ALARM31:
                    case HTTP_ALARM32:
                    case HTTP_ALARM33:
                    case HTTP_ALARM34:
                    case HTTP_ALARM35:
                    case HTTP_ALARM36:
                    case HTTP_ALARM37:
                    case HTTP_ALARM38:
                    case HTTP_ALARM39:
                    case HTTP_ALARM40:
                    case HTTP_ALARM41:
                    case HTTP_ALARM42:
                    case HTTP_ALARM43:
                    case HTTP_ALARM44:
                    case HTTP_ALARM45:
                    case HTTP_ALARM46:
                    case HTTP_ALARM47:
                    case HTTP_ALARM48:
                    case HTTP_ALARM49:
                    case HTTP_ALARM50:
                    case HTTP_ALARM51:
                    case HTTP_ALARM52:
                    case HTTP_ALARM53:
                    case HTTP_ALARM54:
                    case HTTP_ALARM55:
                    case HTTP_ALARM56:
                    case HTTP_ALARM57:
                    case HTTP_ALARM58:
                    case HTTP_ALARM59:
                    case HTTP_ALARM60:
                    case HTTP_ALARM61:
                    case HTTP_ALARM62:
                    case HTTP_ALARM63:
                    case HTTP_ALARM64:
                        {
                            // Without MultiPicture the branch clears the command type and fails;
                            // with it, items are parsed exactly as in the alarm1 to alarm16
                            // branch.
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiPicture))
                            {
                                _httpCgiType = HttpCgiType.DisplayControl;
                                _commandType = HttpCommandType.AlarmFrame;

                                #region 17～64番に対するアラーム枠の指定
                                {
                                    for (int Query2Count = 0; Query2Count < Query.Length;Query2Count++)
                                    {
                                        if(CheckAlarmFrameQuery(Query[ Query2Count ], out alarmFrameNo, out alarmFrameColor, out alarmFrameEffect))
                                        {
                                            _alarmFrameInfo.Add(new AlarmFrameInfo(alarmFrameNo, alarmFrameColor , alarmFrameEffect));
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                //オプション機能なし
                                _commandType = HttpCommandType.None;
                                return false;
                            }
                            break;
                        }

                    default:
                        // Any other first key, including an empty query, a bare pos or alarm, or a
                        // page item that was not last, resets the command type and fails.
                        _commandType = HttpCommandType.None;
                        return false;
                }
                // Reached only when a branch passed every check; the constructor then sets
                // StatusCode to OK.
                return true;
            }
            catch( Exception e )
            {
                // Typical exceptions here are IndexOutOfRangeException from an item with no value,
                // FormatException or OverflowException from int.Parse, and
                // ArgumentOutOfRangeException from Substring on a short key.
                APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.Debug, "HttpCommandoAnalyzer.CheckPosQuery() Err=" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Pos表示のチェック
        /// </summary>
        /// <param name="posQuery"></param>
        /// <param name="posNo"></param>
        /// <param name="cameraNo"></param>
        /// <returns></returns>
        private bool CheckPosQuery(string posQuery, out int posNo, out int cameraNo)
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.Debug, "HttpCommandoAnalyzer.CheckPosQuery()");
            posNo = 0;
            // Both outputs are zeroed first, so a false return always leaves 0 in each.
            cameraNo = 0;

            string[] Query;
            Query = new string[0];
            Query = posQuery.Split(new char[] { '=' });

            // Exactly one '=' is required, so "pos1" and "pos1=cam1=x" both fail.
            if (Query.Length != 2)
            {
                return false;
            }

            // The key must start with "pos" and the rest must parse as an integer in CheckPosNo's
            // range; int.Parse accepts leading zeros, so "pos01" gives 1. A key shorter than three
            // characters makes Substring throw, which CheckQuery's catch turns into false.
            if (string.Compare(Query[0].Substring(0, 3),HTTP_POS, true) == 0)
            {
                if (CheckPosNo(int.Parse(Query[0].Remove(0, 3))))
                {
                    posNo = int.Parse(Query[0].Remove(0, 3));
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

            // The value must start with "cam" followed by 1..99999, or be exactly "off". "off"
            // fails the "cam" compare first and then matches below, "cam0" fails CheckCamNo, and a
            // two-character value such as "of" throws in Substring.
            if (string.Compare(Query[1].Substring(0, 3), HTTP_CAM, true) == 0)
            {
                if (CheckCamNo(int.Parse(Query[1].Remove(0, 3))))
                {
                    cameraNo = int.Parse(Query[1].Remove(0, 3));
                }
                else
                {
                    return false;
                }
            }
            else if (Query[1] == HTTP_CAMOFF)
            {
                cameraNo = 0;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// アラーム枠表示のチェック
        /// </summary>
        /// <param name="frameQuery"></param>
        /// <param name="frameNo"></param>
        /// <param name="frameColor"></param>
        /// <param name="frameEffect"></param>
        /// <returns></returns>
        private bool CheckAlarmFrameQuery(string frameQuery, out int frameNo, out uint frameColor ,out bool frameEffect)
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.Debug, "HttpCommandoAnalyzer.CheckAlarmFrameQuery()");
            // Outputs start as frame 0, color 0 and effect false, which is also what an "off" item
            // leaves in color.
            frameNo = 0;
            frameColor = 0;
            frameEffect = false;

            string[] Query;
            Query = new string[ 0 ];
            Query = frameQuery.Split( new char[] { '=' } );

            // Exactly one '=' is required, so "alarm3" with no value is rejected.
            if( Query.Length != 2 )
            {
                return false;
            }

            // The key must be "alarm" plus a number that CheckPosNo accepts, so frame numbers
            // share the position range 1..16, or 1..64 with MultiPicture.
            if (string.Compare(Query[ 0 ].Substring( 0, 5 ), HTTP_ALARM, true) == 0)
            {
                if ( CheckPosNo( int.Parse( Query[ 0 ].Remove( 0, 5 ) ) ) )
                {
                    frameNo = int.Parse(Query[ 0 ].Remove(0, 5 ) );
                }
                else
                {
                    return false;
                }

                if( Query[ 1 ] == HTTP_CAMOFF )
                {
                    frameEffect = false;
                }
                else
                {
                    // Any value other than "off" must begin with the literal text "%23", the
                    // percent-escaped form of '#'; IndexOf returns 0 only in that case, so
                    // "ff%230000" fails. E.g. "%23ff0000" gives color 0xFF0000 (16711680) and
                    // effect true.
                    int PosfrStart = Query[ 1 ].IndexOf( "%23" );
                    if( PosfrStart == 0 )
                    {
                        try
                        {
                            string frcola = Query[ 1 ].Substring( PosfrStart + 3);
                            // Convert.ToUInt32 with base 16 throws on non-hex characters or on a
                            // value wider than 32 bits, such as nine significant digits; the catch
                            // logs the raw value and returns false.
                            frameColor = Convert.ToUInt32(frcola, 16);
                            frameEffect = true;
                        }
                        catch(Exception e)
                        {
                            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.Debug, "HttpCommandoAnalyzer.CheckAlarmFrameQuery() data="+Query[1].ToString() +" ★Exception = " + e.ToString());
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 画面番号のチェック
        /// </summary>
        /// <param name="posNo">画面番号</param>
        /// <returns>エラーなしーTrue</returns>
        private bool CheckPosNo(int posNo)
        {
            // The upper bound is read from the option list on every call: 64 with MultiPicture, 16
            // otherwise. The initial 1 is always replaced before use.
            int maxCount = 1;
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiPicture))
            {
                maxCount = 64;
            }
            else
            {
                maxCount = 16;
            }

            if (posNo >= 1 && posNo <= maxCount)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// カメラ番号のチェック
        /// </summary>
        /// <param name="camNo">カメラ番号</param>
        /// <returns>True→エーラなし False→エラー</returns>
        private bool CheckCamNo(int camNo)
        {
            // Camera numbers run from 1 to 99999. 0 never passes here; it only comes from an "off"
            // value, which CheckPosQuery sets without this check.
            if (camNo >= 1 && camNo <= 99999)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 画面分割数のチェック
        /// </summary>
        /// <param name="numberOfScreens">画面分割数</param>
        /// <returns>エラーなし－True</returns>
        private bool CheckNumberOfScreens(int numberOfScreens)
        {
            #region オプション機能のある場合
            // With MultiPicture the allowed counts are 1, 2, 3, 4, 5, 6, 7, 9, 10, 13, 16, 25, 36,
            // 49 and 64; without it the same list minus 25, 36, 49 and 64. The count arrives after
            // GetScreenCount, so "7a" is tested as 7.
            if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiPicture))
            {
                switch ( numberOfScreens )
                {
                    case 1:
                    case 4:
                    case 6:
                    case 9:
                    case 16:
                    case 25:
                    case 36:
                    case 49:
                    case 64:
                    case 2:
                    case 3:
                    case 5:
                    case 7:
                    case 10:
                    case 13:
                        {
                            return true;
                        }
                    default:
                        {
                            return false;
                        }
                }
            }
            #endregion
            #region オプション機能のない場合
            else
            {
                switch (numberOfScreens)
                {
                    case 1:
                    case 4:
                    case 6:
                    case 9:
                    case 16:
                    case 2:
                    case 5:
                    case 3:
                    case 7:
                    case 10:
                    case 13:
                        {
                            return true;
                        }
                    default:
                        {
                            return false;
                        }
                }
            }
            #endregion
        }

        /// <summary>
        /// グループ番号のチェック
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        private bool CheckGroupNo(int groupNo)
        {
            // Group numbers run from 1 to 99999; 0 and negatives fail.
            if (groupNo >= 1 && groupNo <= 99999)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// シーケンス負事番号のチェック
        /// </summary>
        /// <param name="sequenceNo"></param>
        /// <returns></returns>
        private bool CheckSequenceNo(int sequenceNo)
        {
            // Sequence numbers share the 1..99999 range used for groups and cameras.
            if (sequenceNo >= 1 && sequenceNo <= 99999)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 実行間隔のチェック
        /// </summary>
        /// <param name="interval"></param>
        /// <returns></returns>
        private bool CheckInterval(int interval)
        {
            // && binds tighter than ||, so the test reads as 3..60, or exactly -1, or exactly 0;
            // interval=1, interval=2 and interval=61 all fail.
            if (interval >= 3 && interval <= 60 || ( interval == -1 || interval == 0 ) )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ダミーパラメータの除外
        /// </summary>
        /// <param name="query">クエリ</param>
        /// <returns>除外後のクエリ</returns>
        private string RemovesDummyParameter(string query)
        {
            // Only the last item is tested, e.g. "?screen=1&pos1=cam2&page=123" becomes
            // "screen=1&pos1=cam2". A page item anywhere else stays in the query and is parsed
            // like any other item.
            string pureQuery = "";

            //先頭部の'?'文字の除外
            query = query.TrimStart('?');

            //'&'・'='にてクエリを構成文字列に分割
            string[] Query;
            Query = new string[0];
            // An empty query gives one empty item, which is not "page", so "" is returned and
            // later rejected by the default case.
            Query = query.Split(new char[] { '&' });

            string[] Command;
            Command = new string[0];
            // A last item without '=' has one part; if that part is "page", the Command[1] read
            // below throws into CheckQuery's catch.
            Command = Query[Query.Length - 1].Split(new char[] { '=' });

            // 最後のクエリがページクエリ
            if (string.Compare(Command[0], HTTP_DUMMY, true) == 0)
            {
                // The parsed value is discarded; the call makes a non-numeric or out-of-range page
                // value throw, e.g. page=abc, which CheckQuery's catch turns into false. With
                // repeated page items only the last is removed.
                long.Parse(Command[1]);

                //ページクエリ以外でクエリを再構成
                for (int i = 0; i < Query.Length - 1; i++)
                {
                    // Rejoins the remaining items with '&' and trims the trailing separator;
                    // "?page=1" alone leaves an empty string, which CheckQuery then rejects.
                    pureQuery = pureQuery + Query[i] + '&';
                }
                pureQuery = pureQuery.TrimEnd('&');
            }
            else
            {
                pureQuery = query;
            }

            return pureQuery;
        }
    }
}
