/*
 * Turns one settings text into camera CGI requests for several camera models, and checks the reply
 * of a syslog CGI. Each Setdata1ParamToUpload method takes three parallel arrays by reference:
 * HTTP method, CGI path and CGI parameter string. It copies the entries already there into lists,
 * scans the text for the tags in its model's tables, and appends one group of GET requests for
 * each tag family that matched. The lists are written back as new arrays as the last step of the
 * try block. The enums define merge kinds, port open and close values, the upload group bits
 * (Basic, 23, is the sum of the 1, 2, 4 and 16 bits) and the CGI kinds.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public partial class CamCtrl : DeviceCtrl
    {
        #region "変数宣言"

        /// <summary>
        /// パラメータのマージ種別
        /// </summary>
        public enum MergeFlags : long
        {
            /// <summary>
            /// ダミー
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// マルチキャストアドレスのマージ
            /// </summary>
            MultiCastAddr = 1
        }

        /// <summary>
        /// ポートオープン／クローズの定義値
        /// </summary>
        protected enum PortControl
        {
            /// <summary>
            /// ポートクローズ
            /// </summary>
            Close = 0,
            /// <summary>
            /// ポートオープン
            /// </summary>
            Open = 1
        }

        /// <summary>
        /// アップロード処理のグループ種別
        /// </summary>
        public enum UploadGroupType : long
        {
            /// <summary>
            /// ダミー
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// 回線速度
            /// </summary>
            LineSpeed = 1,
            /// <summary>
            /// SDメモリ
            /// </summary>
            SdMemory = 2,
            /// <summary>
            /// タイトル
            /// </summary>
            Title = 4,
            /// <summary>
            /// 撮像モード
            /// </summary>
            ImageCaptureMode = 16,
            /// <summary>
            /// 基本
            /// </summary>
            Basic = 23,
            /// <summary>
            /// アラーム動体検知
            /// </summary>
            AlarmVmd = 16,
            /// <summary>
            /// アラーム
            /// </summary>
            Alarm = 16,
            /// <summary>
            /// 画像共通
            /// </summary>
            ImageCommon = 256,
            /// <summary>
            /// JPEG
            /// </summary>
            Jpeg = 4096,
            /// <summary>
            /// MPEG
            /// </summary>
            Mpeg = 65536,
            /// <summary>
            /// Audio
            /// </summary>
            Audio = 1048576,
            /// <summary>
            /// 日時
            /// </summary>
            DateTime = 16777216,
            /// <summary>
            /// ユーザ
            /// </summary>
            User = 268435456,
            /// <summary>
            /// 全項目
            /// </summary>
            All = -1
        }

        /// <summary>
        /// CGIの種類
        /// </summary>
        public enum eCGIKinds
        {
            /// <summary>
            /// 回線速度CGI
            /// </summary>
            CamCgiLineSpeed = 0,
            /// <summary>
            /// アラーム基本項目CGI
            /// </summary>
            CamCgiAlm = 1,
            /// <summary>
            /// アラーム動体検知詳細項目CGI
            /// </summary>
            CamCgiAlmNotice = 2,
            /// <summary>
            /// タイトルCGI
            /// </summary>
            CamCgiTitle = 3,
            /// <summary>
            /// 画像共通項目CGI
            /// </summary>
            CamCgiImgCommon = 4,
            /// <summary>
            /// 静止画項目CGI
            /// </summary>
            CamCgiJpeg = 5,
            /// <summary>
            /// 動画（MPEG-4）項目CGI(v1.72改编)
            /// </summary>
            CamCgiMpegRtsp = 6,

            /// <summary>
            /// 静止画映像フォーマット	v1.72新增
            /// </summary>
            CamCgiMpegVideoEncodingFormat = 7,

            /// <summary>
            /// 動画（MPEG-4）項目CGI
            /// </summary>
            CamCgiMpeg = 8,
            /// <summary>
            /// 動画（MPEG-4）項目CGI(2段目)
            /// </summary>
            CamCgiMpeg2 = 9,
            /// <summary>
            /// 音声項目CGI
            /// </summary>
            CamCgiAudio = 10,
            /// <summary>
            /// 動体検知設定項目CGI
            /// </summary>
            CamCgiVmdAlarm = 11,
            /// <summary>
            /// 動体検知エリア詳細設定項目CGI
            /// </summary>
            CamCgiVmdArea = 12,
            /// <summary>
            /// 動体検知付加情報設定項目項目CGI
            /// </summary>
            CamCgiVmdAddInfo = 13,
            /// <summary>
            /// SD項目CGI
            /// </summary>
            CamCgiSD = 14,
            /// <summary>
            /// 時刻設定(ntp)CGI
            /// </summary>
            CamCgiNTP = 15,
            /// <summary>
            /// 時刻設定(時刻の手動/自動)CGI
            /// </summary>
            CamCgiDate = 16,
            /// <summary>
            /// ユーザ設定CGI
            /// </summary>
            CamCgiUser = 17,
            /// <summary>
            /// 認証グループ設定CGI
            /// </summary>
            CamCgiIpEasyValidTime = 18,
            /// <summary>
            /// 撮像モードCGI
            /// </summary>
            CamCgiImageCaptureMode = 19,
            /// <summary>
            /// FTPのオープン／クローズ設定
            /// </summary>
            CamCgiOpenClosePortFtp = 20,
            /// <summary>
            /// TELNETのオープン／クローズ設定
            /// </summary>
            CamCgiOpenClosePortTelnet = 21,
        }
        #endregion

        #region "装置固有処理"

        #region "付加情報設定のCGI化"

        /// <summary>
        /// SW396v18		高画质IP Camera SW39
        /// 高画质IP Camera HD20
        /// 高画质IP Camera ND20
        /// 高画质IP Camera NW21
        /// 高画质IP Camera SW10
        /// 高画质IP Camera SW20
        /// 高画质IP Camera SW31
        /// 高画质IP Camera NW31
        /// </summary>
        /// <param name="strSetData">設定ファイルの１行文字列</param>
        /// <param name="iCGIhttpMethod">HTTP要求メソッド</param>
        /// <param name="strCGIName">CGI名</param>
        /// <param name="strCGIParm">CGIの引数</param>
        /// <returns>処理結果</returns>
        protected int Setdata1ParamToUploadSW396v18(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // Returns the code from DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK) when the lines are
            // built. An AdminConsoleException returns its own ErrorCode. Any other exception
            // returns MakeDllRetCode(5006, 5002). The caller's arrays change only on the success
            // path, and only when a group was added.
            int iRet = 0;
            // Counts the request groups appended in this call, and decides at the end whether the
            // ref arrays are replaced. A group counts once even when it adds several requests, as
            // the fog group adds three.
            int iLookCount = 0;
            int iPreIndex = 0;
            int iStart = 0;
            int iLen = 0;
            // strParam holds an extracted focus-distance value. strVarTagAtr holds the one
            // character before a "FOG," match. strVarTagTgtr and strVarTagMby hold extracted fog
            // values.
            string strParam = null;
            string strVarTagAtr = null;
            string strVarTagTgtr = null;
            string strVarTagMby = null;

            // Keep the caught exception so the catch blocks can log it.
            AdminConsoleException oAcEx = null;
            System.Exception oEx = null;

            string strResult = null;

            // Start time for the elapsed-seconds line written in the finally block.
            DateTime tmStart = DateTime.Now;

            // Collects the name=value pieces of the group being built. It is cleared after each
            // group so the pieces of one tag family never reach the next family's request.
            List<string> lstCgiTgtrs = new List<string>();
            // These three lists stay parallel: index n of each describes the same request, and
            // every append below adds to all three together.
            List<int> lstHttpMethods = new List<int>();
            List<string> lstCgiNames = new List<string>();
            List<string> lstCgiParms = new List<string>();

            try
            {
                #region "既存のCGIを退避 this.CombineCGIParms()で結合するため退避"
                // Copies the caller's requests first so the new groups come after them. The loop
                // is bounded by the method array, so a shorter name or parameter array throws
                // IndexOutOfRangeException, and a null array throws NullReferenceException; both
                // end in the general catch.
                for (int i = 0; i < iCGIhttpMethod.Length; i++)
                {

                    lstHttpMethods.Add(iCGIhttpMethod[i]);
                    lstCgiNames.Add(strCGIName[i]);
                    lstCgiParms.Add(strCGIParm[i]);

                }
                #endregion

                #region "フォーカスディスタンス格納処理"
                // Each focus-distance tag is looked up once. Its value is paired with the
                // parameter name at the same index of SET_PARAM_FOCUSDISTANCE_TBL, so both tables
                // must have the same order and length.
                for (int i = 0; i < SET_FOCUSDISTANCE_TBL.Length; i++)
                {
                    iPreIndex = 0;
                    iStart = 0;
                    iLen = 0;

                    // Only the first occurrence of the tag anywhere in the text is used; later
                    // lines with the same tag are ignored.
                    iPreIndex = strSetData.IndexOf(SET_FOCUSDISTANCE_TBL[i], 0);
                    if (iPreIndex >= 0)
                    {
                        // Skips the tag and the two characters after it. With the tag found at 10
                        // and 4 characters long, iStart is 10 + 4 + 2 = 16.
                        iStart = iPreIndex + SET_FOCUSDISTANCE_TBL[i].Length + 2;
                        // The value ends two characters before the next newline. With the start at
                        // 16 and the newline at 22, the length is 22 - (2 + 16) = 4, so characters
                        // 16 to 19 are taken. If there is no newline (the last line), the value
                        // runs up to the next double quote instead.
                        iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                        // A negative length means either no newline follows (IndexOf gave -1) or
                        // the newline is less than two characters past the start.
                        if (iLen < 0)
                        {
                            // If no double quote follows either, the length is negative again and
                            // Substring throws ArgumentOutOfRangeException, which the general
                            // catch turns into the 5006/5002 code.
                            iLen = strSetData.IndexOf("\"", iStart) - iStart;
                        }
                        strParam = strSetData.Substring(iStart, iLen);


                        // A parameter name N and an extracted value 12 give the piece N=12.
                        lstCgiTgtrs.Add(string.Format("{0}={1}", SET_PARAM_FOCUSDISTANCE_TBL[i], strParam));
                    }
                }

                // The set_camfunc request is added only if at least one focus-distance tag was
                // found, so a text without those tags adds nothing here.
                if (lstCgiTgtrs.Count > 0)
                {
                    // アップロード開始、終了コマンドを保持(使用)する
                    iLookCount++;
                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/set_camfunc"));
                    // CombineCGIParms builds the single parameter string of this request from all
                    // collected pieces.
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));
                    // Emptied before the fog scan reuses the same list.
                    lstCgiTgtrs.Clear();
                }
                #endregion

                #region "フォグ補正格納処理"
                // The fog tags are scanned in table order, and SET_FOG_PARAM_TBL gives the
                // parameter name at the same index.
                for (int i = 0; i < SET_FOG_TBL.Length; i++)
                {
                    iPreIndex = 0;
                    iStart = 0;
                    iLen = 0;

                    // The "FOG," tag is accepted only where it begins a line, so the same
                    // characters inside another line's text are passed over. The other fog tags
                    // take their first occurrence anywhere.
                    if ("FOG," == SET_FOG_TBL[i])
                    {
                        while (true)
                        {
                            // Stops once the search position has moved past the end of the text
                            // after a rejected match.
                            if (iPreIndex > strSetData.Length) { break; }

                            // Searches from just after the last rejected match, or from 0 on the
                            // first pass.
                            iPreIndex = strSetData.IndexOf(SET_FOG_TBL[i], iPreIndex);
                            if (iPreIndex < 0) { break; }

                            // A match at index 0 counts as the start of a line, which also keeps
                            // Substring from reading at index -1; otherwise the character before
                            // the match is checked.
                            strVarTagAtr = (0 == iPreIndex) ? "\n" : strSetData.Substring(iPreIndex - 1, 1);
                            if ("\n" == strVarTagAtr)
                            {
                                // Unlike the other tags, only one character after "FOG," is
                                // skipped. With the tag at 20, iStart is 20 + 4 + 1 = 25.
                                iStart = iPreIndex + SET_FOG_TBL[i].Length + 1;
                                // With iStart 25 and the next newline at 30, the length is 30 - (2
                                // + 25) = 3, so characters 25 to 27 form the value.
                                iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                                if (iLen < 0)
                                {
                                    iLen = strSetData.IndexOf("\"", iStart) - iStart;
                                }
                                strVarTagTgtr = strSetData.Substring(iStart, iLen);

                                // Only the first "FOG," that starts a line is used; the break
                                // leaves the search loop right after it.
                                lstCgiTgtrs.Add(string.Format("{0}={1}", SET_FOG_PARAM_TBL[i], strVarTagTgtr));
                                break;
                            }
                            else
                            {
                                // Moves one past the rejected match. Without this step IndexOf
                                // would find the same position again and the loop would never end.
                                iPreIndex++;
                            }
                        }
                    }
                    else
                    {
                        // Other fog tags: the first occurrence anywhere, with two characters
                        // skipped after the tag, as for the focus-distance tags.
                        iPreIndex = strSetData.IndexOf(SET_FOG_TBL[i], 0);
                        if (iPreIndex >= 0)
                        {
                            iStart = iPreIndex + SET_FOG_TBL[i].Length + 2;
                            iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iStart) - iStart;
                            }
                            strVarTagMby = strSetData.Substring(iStart, iLen);

                            lstCgiTgtrs.Add(string.Format("{0}={1}", SET_FOG_PARAM_TBL[i], strVarTagMby));
                        }
                    }
                }

                // The fog group is three requests: a get_camdetail read with picture=detail, then
                // image_adjust twice with the same combined parameter string. Together they count
                // as one group.
                if (lstCgiTgtrs.Count > 0)
                {
                    // アップロード開始、終了コマンドを保持(使用)する
                    iLookCount++;
                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/get_camdetail"));
                    lstCgiParms.Add(string.Format("picture=detail"));


                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));

                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/image_adjust"));
                    // The second image_adjust gets the same string as the first because the piece
                    // list is cleared only after both are built.
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));




                    // Cleared only now, so both image_adjust requests received the full set of
                    // pieces.
                    lstCgiTgtrs.Clear();
                }
                #endregion

                if (iLookCount > 0)
                {
                    iCGIhttpMethod = lstHttpMethods.ToArray();
                    strCGIName = lstCgiNames.ToArray();
                    strCGIParm = lstCgiParms.ToArray();
                }
                // DLL_OK is used for both parts of the return code.
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException oEx1)
            {
                // Logged through WriteAppLog before its error code is kept as the result.
                oAcEx = oEx1;
                this.WriteAppLog(oAcEx);
                iRet = oAcEx.ErrorCode;
            }
            catch (System.Exception oEx2)
            {
                // Any other exception, such as a Substring range error from a malformed line, is
                // logged and mapped to one fixed code.
                oEx = oEx2;
                this.WriteAppLog(oEx);
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                // Runs on every path, including after a catch, and reports whether iRet is a
                // success code.
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                TimeSpan stSpan = DateTime.Now - tmStart;
                // Debug.WriteLine is compiled only into builds with DEBUG defined, so release
                // builds skip this timing line.
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", stSpan.TotalSeconds, strResult));
            }
            // On success this is the combined DLL_OK code; on failure it is one of the two codes
            // set in the catch blocks.
            return iRet;
        }
        /// <summary>
        /// SP305V18		高画质IP Camera SP05
        /// </summary>
        /// <param name="strSetData">設定ファイルの１行文字列</param>
        /// <param name="iCGIhttpMethod">HTTP要求メソッド</param>
        /// <param name="strCGIName">CGI名</param>
        /// <param name="strCGIParm">CGIの引数</param>
        /// <returns>処理結果</returns>
        protected int Setdata1ParamToUploadSP305v18(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // This model builds only the fog group, with no focus-distance step, so at most three
            // requests are appended.
            int iRet = 0;
            // Stays 0 when no fog tag is found, and the caller's arrays are then left as the same
            // objects.
            int iLookCount = 0;
            int iPreIndex = 0;
            int iStart = 0;
            int iLen = 0;
            // strVarTagAtr tells a line-start "FOG," match from one inside other text.
            string strVarTagAtr = null;
            string strVarTagTgtr = null;
            string strVarTagMby = null;

            AdminConsoleException oAcEx = null;
            System.Exception oEx = null;

            string strResult = null;

            DateTime tmStart = DateTime.Now;

            // Pieces for the fog group; the three lists after it mirror the caller's arrays entry
            // by entry.
            List<string> lstCgiTgtrs = new List<string>();
            List<int> lstHttpMethods = new List<int>();
            List<string> lstCgiNames = new List<string>();
            List<string> lstCgiParms = new List<string>();

            try
            {
                #region "既存のCGIを退避 this.CombineCGIParms()で結合するため退避"
                // Existing requests go first so the fog requests follow them. The name and
                // parameter arrays must be at least as long as the method array.
                for (int i = 0; i < iCGIhttpMethod.Length; i++)
                {

                    lstHttpMethods.Add(iCGIhttpMethod[i]);
                    lstCgiNames.Add(strCGIName[i]);
                    lstCgiParms.Add(strCGIParm[i]);

                }
                #endregion



                #region "フォグ補正格納処理"
                // Uses the same SET_FOG_TBL and SET_FOG_PARAM_TBL pair, matched by index, as the
                // first model's fog step.
                for (int i = 0; i < SET_FOG_TBL.Length; i++)
                {
                    iPreIndex = 0;
                    iStart = 0;
                    iLen = 0;

                    // The "FOG," entry needs a line-start match; every other entry takes its first
                    // match anywhere.
                    if ("FOG," == SET_FOG_TBL[i])
                    {
                        while (true)
                        {
                            // Guard for a search position pushed past the end by the increment
                            // below.
                            if (iPreIndex > strSetData.Length) { break; }

                            iPreIndex = strSetData.IndexOf(SET_FOG_TBL[i], iPreIndex);
                            if (iPreIndex < 0) { break; }

                            // Index 0 counts as a line start; any other match is checked against
                            // the character just before it.
                            strVarTagAtr = (0 == iPreIndex) ? "\n" : strSetData.Substring(iPreIndex - 1, 1);
                            if ("\n" == strVarTagAtr)
                            {
                                // One character is skipped after "FOG,"; a match at index 0 puts
                                // the value start at 5.
                                iStart = iPreIndex + SET_FOG_TBL[i].Length + 1;
                                // With the value starting at 5 and the next newline at 9, the
                                // length is 9 - (2 + 5) = 2.
                                iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                                if (iLen < 0)
                                {
                                    // No newline after the value, as on the last line: the value
                                    // runs up to the next double quote.
                                    iLen = strSetData.IndexOf("\"", iStart) - iStart;
                                }
                                strVarTagTgtr = strSetData.Substring(iStart, iLen);

                                lstCgiTgtrs.Add(string.Format("{0}={1}", SET_FOG_PARAM_TBL[i], strVarTagTgtr));
                                // Stops at the first accepted "FOG," line; later ones are not
                                // read.
                                break;
                            }
                            else
                            {
                                // Advances past a match that does not start a line, so the next
                                // search finds a later one.
                                iPreIndex++;
                            }
                        }
                    }
                    else
                    {
                        iPreIndex = strSetData.IndexOf(SET_FOG_TBL[i], 0);
                        if (iPreIndex >= 0)
                        {
                            // Other fog tags skip two characters after the tag instead of one.
                            iStart = iPreIndex + SET_FOG_TBL[i].Length + 2;
                            iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iStart) - iStart;
                            }
                            strVarTagMby = strSetData.Substring(iStart, iLen);

                            // Paired with the name at the same index of SET_FOG_PARAM_TBL.
                            lstCgiTgtrs.Add(string.Format("{0}={1}", SET_FOG_PARAM_TBL[i], strVarTagMby));
                        }
                    }
                }

                // Requests are appended only when at least one fog piece exists.
                if (lstCgiTgtrs.Count > 0)
                {
                    // アップロード開始、終了コマンドを保持(使用)する
                    iLookCount++;
                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/get_camdetail"));
                    // The detail read goes into the list before the two image_adjust requests,
                    // keeping that order in the returned arrays.
                    lstCgiParms.Add(string.Format("picture=detail"));


                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));

                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));




                    lstCgiTgtrs.Clear();
                }
                #endregion

                // Writes the lists back as new arrays only when the fog group was added.
                if (iLookCount > 0)
                {
                    iCGIhttpMethod = lstHttpMethods.ToArray();
                    strCGIName = lstCgiNames.ToArray();
                    strCGIParm = lstCgiParms.ToArray();
                }
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException oEx1)
            {
                oAcEx = oEx1;
                this.WriteAppLog(oAcEx);
                iRet = oAcEx.ErrorCode;
            }
            catch (System.Exception oEx2)
            {
                oEx = oEx2;
                this.WriteAppLog(oEx);
                // Non-AdminConsoleException failures all map to this one code, so the log written
                // just above is the only record of the cause.
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                TimeSpan stSpan = DateTime.Now - tmStart;
                // Logs the elapsed seconds and OK or NG as judged by DeviceCtrl.IsSuccess.
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", stSpan.TotalSeconds, strResult));
            }
            return iRet;
        }
        /// <summary>
        /// SC384V18		高画质IP Camera SC04
        /// </summary>
        /// <param name="strSetData">設定ファイルの１行文字列</param>
        /// <param name="iCGIhttpMethod">HTTP要求メソッド</param>
        /// <param name="strCGIName">CGI名</param>
        /// <param name="strCGIParm">CGIの引数</param>
        /// <returns>処理結果</returns>
        protected int Setdata1ParamToUploadSC384v18(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int iRet = 0;
            // This model builds only the focus-distance group, with no fog step, so at most one
            // set_camfunc request is appended.
            int iLookCount = 0;
            int iPreIndex = 0;
            int iStart = 0;
            int iLen = 0;


            AdminConsoleException oAcEx = null;
            System.Exception oEx = null;

            string strResult = null;

            string strVarTagTgtr = null;
            DateTime tmStart = DateTime.Now;
            // Holds the focus-distance pieces until they are combined into the one request.
            List<string> lstCgiTgtrs = new List<string>();

            List<int> lstHttpMethods = new List<int>();
            List<string> lstCgiNames = new List<string>();
            List<string> lstCgiParms = new List<string>();

            try
            {
                #region "既存のCGIを退避 this.CombineCGIParms()で結合するため退避"
                // Copies the caller's requests so the set_camfunc request is appended after them.
                for (int i = 0; i < iCGIhttpMethod.Length; i++)
                {

                    lstHttpMethods.Add(iCGIhttpMethod[i]);
                    lstCgiNames.Add(strCGIName[i]);
                    lstCgiParms.Add(strCGIParm[i]);

                }
                #endregion

                #region "フォーカスディスタンス格納処理"
                // Tags and parameter names are matched by index across SET_FOCUSDISTANCE_TBL and
                // SET_PARAM_FOCUSDISTANCE_TBL.
                for (int i = 0; i < SET_FOCUSDISTANCE_TBL.Length; i++)
                {
                    iPreIndex = 0;
                    iStart = 0;
                    iLen = 0;

                    // First match anywhere in the text; these tags get no line-start check.
                    iPreIndex = strSetData.IndexOf(SET_FOCUSDISTANCE_TBL[i], 0);
                    if (iPreIndex >= 0)
                    {
                        // The value skips two characters after the tag and ends two characters
                        // before the next newline. If there is no newline (the last line), it
                        // ends at the next double quote.
                        iStart = iPreIndex + SET_FOCUSDISTANCE_TBL[i].Length + 2;
                        iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                        if (iLen < 0)
                        {
                            iLen = strSetData.IndexOf("\"", iStart) - iStart;
                        }
                        // If the length is still negative here, Substring throws and the general
                        // catch returns the 5006/5002 code.
                        strVarTagTgtr = strSetData.Substring(iStart, iLen);

                        lstCgiTgtrs.Add(string.Format("{0}={1}", SET_PARAM_FOCUSDISTANCE_TBL[i], strVarTagTgtr));
                    }
                }

                // One set_camfunc request carries all found focus-distance values together, and
                // only if at least one was found.
                if (lstCgiTgtrs.Count > 0)
                {
                    // アップロード開始、終了コマンドを保持(使用)する
                    iLookCount++;
                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/set_camfunc"));
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));
                    lstCgiTgtrs.Clear();
                }
                #endregion

                // With no focus-distance tag found, the caller's arrays are not touched.
                if (iLookCount > 0)
                {
                    iCGIhttpMethod = lstHttpMethods.ToArray();
                    strCGIName = lstCgiNames.ToArray();
                    strCGIParm = lstCgiParms.ToArray();
                }
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException oEx1)
            {
                oAcEx = oEx1;
                this.WriteAppLog(oAcEx);
                iRet = oAcEx.ErrorCode;
            }
            catch (System.Exception oEx2)
            {
                oEx = oEx2;
                this.WriteAppLog(oEx);
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                TimeSpan stSpan = DateTime.Now - tmStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", stSpan.TotalSeconds, strResult));
            }
            return iRet;
        }

        /// <summary>
        /// 高画质IP CAMERA HD373L
        /// </summary>
        /// <param name="strSetData">設定ファイルの１行文字列</param>
        /// <param name="iCGIhttpMethod">HTTP要求メソッド</param>
        /// <param name="strCGIName">CGI名</param>
        /// <param name="strCGIParm">CGIの引数</param>
        /// <returns>処理結果</returns>
        protected int Setdata1ParamToUploadSW316Lv18(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // This model builds only a fog group, read through the 316L tables instead of
            // SET_FOG_TBL and SET_FOG_PARAM_TBL.
            int iRet = 0;
            int iLookCount = 0;
            int iPreIndex = 0;
            int iStart = 0;
            int iLen = 0;
            string strVarTagAtr = null;
            string strVarTagTgtr = null;
            string strVarTagMby = null;

            AdminConsoleException oAcEx = null;
            System.Exception oEx = null;

            string strResult = null;

            DateTime tmStart = DateTime.Now;

            List<string> lstCgiTgtrs = new List<string>();
            List<int> lstHttpMethods = new List<int>();
            List<string> lstCgiNames = new List<string>();
            List<string> lstCgiParms = new List<string>();

            try
            {
                #region "既存のCGIを退避 this.CombineCGIParms()で結合するため退避"
                // Existing requests are kept in front so the appended ones follow them.
                for (int i = 0; i < iCGIhttpMethod.Length; i++)
                {

                    lstHttpMethods.Add(iCGIhttpMethod[i]);
                    lstCgiNames.Add(strCGIName[i]);
                    lstCgiParms.Add(strCGIParm[i]);

                }
                #endregion



                #region "フォグ補正格納処理"
                // SET_FOG_316L_TBL and SET_FOG_PARAM_316L_TBL are parallel: a tag found at index i
                // yields the parameter name at index i.
                for (int i = 0; i < SET_FOG_316L_TBL.Length; i++)
                {
                    iPreIndex = 0;
                    iStart = 0;
                    iLen = 0;

                    // "FOG," must begin a line here too; other entries of the 316L table take
                    // their first match anywhere.
                    if ("FOG," == SET_FOG_316L_TBL[i])
                    {
                        while (true)
                        {
                            if (iPreIndex > strSetData.Length) { break; }

                            // Each pass searches from the position after the last rejected match.
                            iPreIndex = strSetData.IndexOf(SET_FOG_316L_TBL[i], iPreIndex);
                            if (iPreIndex < 0) { break; }

                            // A match at the very start of the text counts as a line start.
                            strVarTagAtr = (0 == iPreIndex) ? "\n" : strSetData.Substring(iPreIndex - 1, 1);
                            if ("\n" == strVarTagAtr)
                            {
                                // One character is skipped after the 4-character "FOG," tag,
                                // against two for the other tags.
                                iStart = iPreIndex + SET_FOG_316L_TBL[i].Length + 1;
                                iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                                if (iLen < 0)
                                {
                                    iLen = strSetData.IndexOf("\"", iStart) - iStart;
                                }
                                strVarTagTgtr = strSetData.Substring(iStart, iLen);

                                // The accepted value is stored under the 316L parameter name with
                                // the same index.
                                lstCgiTgtrs.Add(string.Format("{0}={1}", SET_FOG_PARAM_316L_TBL[i], strVarTagTgtr));
                                break;
                            }
                            else
                            {
                                // Without this increment the same rejected match would be found
                                // forever.
                                iPreIndex++;
                            }
                        }
                    }
                    else
                    {
                        iPreIndex = strSetData.IndexOf(SET_FOG_316L_TBL[i], 0);
                        if (iPreIndex >= 0)
                        {
                            // Two characters are skipped after the non-"FOG," tags.
                            iStart = iPreIndex + SET_FOG_316L_TBL[i].Length + 2;
                            iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iStart) - iStart;
                            }
                            strVarTagMby = strSetData.Substring(iStart, iLen);

                            lstCgiTgtrs.Add(string.Format("{0}={1}", SET_FOG_PARAM_316L_TBL[i], strVarTagMby));
                        }
                    }
                }

                // Appended only if a fog piece was found; it then counts as one group.
                if (lstCgiTgtrs.Count > 0)
                {
                    // アップロード開始、終了コマンドを保持(使用)する
                    iLookCount++;
                    // Same three-request order as the other fog groups: a detail read, then
                    // image_adjust twice with one combined string.
                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/get_camdetail"));
                    lstCgiParms.Add(string.Format("picture=detail"));


                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));

                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));




                    lstCgiTgtrs.Clear();
                }
                #endregion

                // The ref arrays are replaced only when the fog group was appended.
                if (iLookCount > 0)
                {
                    iCGIhttpMethod = lstHttpMethods.ToArray();
                    strCGIName = lstCgiNames.ToArray();
                    strCGIParm = lstCgiParms.ToArray();
                }
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException oEx1)
            {
                oAcEx = oEx1;
                this.WriteAppLog(oAcEx);
                iRet = oAcEx.ErrorCode;
            }
            catch (System.Exception oEx2)
            {
                oEx = oEx2;
                this.WriteAppLog(oEx);
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                TimeSpan stSpan = DateTime.Now - tmStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", stSpan.TotalSeconds, strResult));
            }
            return iRet;
        }

        /// <summary>
        /// 高画质IP Camera HLC
        /// </summary>
        /// <param name="strSetData">設定ファイルの１行文字列</param>
        /// <param name="iCGIhttpMethod">HTTP要求メソッド</param>
        /// <param name="strCGIName">CGI名</param>
        /// <param name="strCGIParm">CGIの引数</param>
        /// <returns>処理結果</returns>

        protected int Setdata1ParamToUploadHlc(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int iRet = 0;
            // Builds one group from the HLC tables, shaped like the fog groups: the "HLC," entry
            // needs a line start, the others do not.
            int iLookCount = 0;
            int iPreIndex = 0;
            int iStart = 0;
            int iLen = 0;
            string strVarTagAtr = null;
            string strVarTagTgtr = null;
            string strVarTagMby = null;

            AdminConsoleException oAcEx = null;
            System.Exception oEx = null;

            string strResult = null;

            DateTime tmStart = DateTime.Now;

            List<string> lstCgiTgtrs = new List<string>();
            List<int> lstHttpMethods = new List<int>();
            List<string> lstCgiNames = new List<string>();
            List<string> lstCgiParms = new List<string>();

            try
            {
                #region "既存のCGIを退避 this.CombineCGIParms()で結合するため退避"
                // Keeps the caller's requests in front of the HLC requests.
                for (int i = 0; i < iCGIhttpMethod.Length; i++)
                {

                    lstHttpMethods.Add(iCGIhttpMethod[i]);
                    lstCgiNames.Add(strCGIName[i]);
                    lstCgiParms.Add(strCGIParm[i]);

                }
                #endregion

                #region "高画质IP Camera HLC補正格納処理"
                // SET_HLC_TBL and SET_HLC_PARAM_TBL are matched by index, so both must have the
                // same length and order.
                for (int i = 0; i < SET_HLC_TBL.Length; i++)
                {
                    iPreIndex = 0;
                    iStart = 0;
                    iLen = 0;

                    // "HLC," is accepted only at index 0 or right after a newline, so the same
                    // characters inside another line are skipped.
                    if ("HLC," == SET_HLC_TBL[i])
                    {
                        while (true)
                        {
                            // Guard for a search position moved past the end by the increment
                            // below.
                            if (iPreIndex > strSetData.Length) { break; }

                            iPreIndex = strSetData.IndexOf(SET_HLC_TBL[i], iPreIndex);
                            if (iPreIndex < 0) { break; }

                            // Reads the one character before the match; index 0 is treated as if a
                            // newline preceded it.
                            strVarTagAtr = (0 == iPreIndex) ? "\n" : strSetData.Substring(iPreIndex - 1, 1);
                            if ("\n" == strVarTagAtr)
                            {
                                // With "HLC," found at 30, iStart is 30 + 4 + 1 = 35.
                                iStart = iPreIndex + SET_HLC_TBL[i].Length + 1;
                                iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                                if (iLen < 0)
                                {
                                    iLen = strSetData.IndexOf("\"", iStart) - iStart;
                                }
                                strVarTagTgtr = strSetData.Substring(iStart, iLen);

                                lstCgiTgtrs.Add(string.Format("{0}={1}", SET_HLC_PARAM_TBL[i], strVarTagTgtr));
                                // Only the first line-start "HLC," is used.
                                break;
                            }
                            else
                            {
                                // Moves past a match that is not at a line start.
                                iPreIndex++;
                            }
                        }
                    }
                    else
                    {
                        iPreIndex = strSetData.IndexOf(SET_HLC_TBL[i], 0);
                        if (iPreIndex >= 0)
                        {
                            // Other HLC tags skip two characters after the tag.
                            iStart = iPreIndex + SET_HLC_TBL[i].Length + 2;
                            iLen = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iStart) - iStart;
                            }
                            strVarTagMby = strSetData.Substring(iStart, iLen);

                            lstCgiTgtrs.Add(string.Format("{0}={1}", SET_HLC_PARAM_TBL[i], strVarTagMby));
                        }
                    }
                }

                // The HLC pieces go out through the same sequence used for fog: get_camdetail with
                // picture=detail, then image_adjust twice.
                if (lstCgiTgtrs.Count > 0)
                {
                    // アップロード開始、終了コマンドを保持(使用)する
                    iLookCount++;
                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/get_camdetail"));
                    lstCgiParms.Add(string.Format("picture=detail"));


                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));

                    lstHttpMethods.Add((int)HttpMethod.GET);
                    lstCgiNames.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCgiParms.Add(CombineCGIParms(lstCgiTgtrs));




                    lstCgiTgtrs.Clear();
                }
                #endregion

                // The ref arrays are replaced only when this group was appended.
                if (iLookCount > 0)
                {
                    iCGIhttpMethod = lstHttpMethods.ToArray();
                    strCGIName = lstCgiNames.ToArray();
                    strCGIParm = lstCgiParms.ToArray();
                }
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException oEx1)
            {
                oAcEx = oEx1;
                this.WriteAppLog(oAcEx);
                iRet = oAcEx.ErrorCode;
            }
            catch (System.Exception oEx2)
            {
                oEx = oEx2;
                this.WriteAppLog(oEx);
                // Any unexpected exception, including a Substring range error from a malformed
                // line, is logged and mapped to the fixed 5006/5002 code.
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                TimeSpan stSpan = DateTime.Now - tmStart;
                // The log line uses the same label as the other per-model methods, so its text
                // alone does not tell which model ran.
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", stSpan.TotalSeconds, strResult));
            }
            return iRet;
        }

        #endregion

        #region "FTPのプロキシ機能使わなくした"

        /// <summary>
        /// The base version does nothing; because it is virtual, a derived class can override it.
        /// </summary>
        protected virtual void SetFTPInfo()
        {

        }

        #endregion

        #endregion

        #region "医療用追加"
        #region "SYSLOG 処理追加"

        /// <summary>
        /// Maps an HTTP reply to a CGIResults value by counting the comma-separated items of the
        /// sSysLog value in the response.
        /// </summary>
        private LogInfoHttp.CGIResults CheckCGIResultSystemLog(ProtocolHttp http, AcProtocol.WebResult webRes)
        {

            // A status that the ProtocolHttp object does not count as success gives Error without
            // the body being read.
            if (true == http.IsSuccess(webRes.StatusCode))
            {

                // Reads the sSysLog item from the response text with SaCamStdafx2.get_Item_ss2 and
                // the "var sSysLog = " key.
                string Targets = SaCamStdafx2.get_Item_ss2(webRes.ResponseString, "var sSysLog = ");
                // A null or empty item gives EmptyContents.
                if (true == String.IsNullOrEmpty(Targets))
                    return LogInfoHttp.CGIResults.EmptyContents;

                // The item is split on commas and the pieces are counted.
                string[] szSplit = Targets.Split(',');
                // One piece means no comma, so a value such as "a" gives EmptyContents. One
                // hundred or more pieces, that is 99 or more commas, give NumberOverflow.
                if (1 >= szSplit.Length)
                    return LogInfoHttp.CGIResults.EmptyContents;
                else if (100 <= szSplit.Length)
                    return LogInfoHttp.CGIResults.NumberOverflow;

                // Only 2 to 99 pieces reach this line; "a,b" gives 2 pieces and Success.
                return LogInfoHttp.CGIResults.Success;
            }
            else
            {
                // Every non-success status maps to Error.
                return LogInfoHttp.CGIResults.Error;
            }


        }

        #endregion

        #endregion
    }

}
