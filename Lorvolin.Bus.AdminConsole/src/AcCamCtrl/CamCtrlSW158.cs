/*
 * Supplies camera-specific behaviour for device code 121 on top of the inherited camera
 * controller. It reads camera data through the cam_evr CGI and converts a settings text into an
 * ordered list of CGI requests for upload. Reads are driven by a static table of address/size
 * rows: CamEvrAddrSizeSet rebuilds that table and CamEvrAddrSizeGet reads one row, chosen by the
 * inherited counter m_GetCamEvrProcCnt. GetCamEvr turns the response's JavaScript variables into
 * byte arrays. Setdata1ParamToUpload looks up tag names from paired lookup tables in the settings
 * text and fills three parallel arrays of method, CGI name and parameters. Both of these methods
 * return DLL-style result codes rather than throwing.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    ///  カメラ制御SW: 屋内モデル(Q/F/Mカメラ)
    ///  機器コード[121(0x79)]
    /// </summary>
    public class CamCtrlSW158 : CamCtrlSP508v13
    {
        /// <summary>
        /// 機器コード取得
        /// </summary>
        public override int ModelNo
        {
            // Fixed device code for this model; it identifies this class among the other camera
            // controllers that share the base class.
            get
            {
                return 121;
            }
        }

        #region メソッド
        /// <summary>
        /// 本体周辺情報ファイル取得
        /// </summary>
        /// <param name="ipAddr">本体IPアドレス</param>
        /// <param name="strWinSavePath">Windows側保存先ディレクトリフルパス</param>
        /// <param name="strWinSaveFileName">Windows側保存先ファイル名</param>
        /// <param name="bHttps">通信接続方式</param>
        /// <returns>AdminConsole戻り値</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // The address table is static and starts out null, so it has to be rebuilt before the
            // inherited download reaches GetCamEvr and CamEvrAddrSizeGet, which index into it.
            CamEvrAddrSizeSet();
            // The inherited multi-step download does the actual work; this override only adds the
            // table setup and passes the fixed arguments false and 2 together with the caller's
            // https choice.
            return (this.DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false, 2, bHttps));
        }

        /// <summary>
        /// カメラデータ取得(機種依存部)
        /// </summary>
        /// <param name="ipAddr">本体IPアドレス</param>
        /// <param name="numData">  .Length==2(1を格納します)</param>
        /// <param name="addData">  .Length==2(格納バイト数)</param>
        /// <param name="sizeData"> .Length==2(格納バイト数)</param>
        /// <param name="resData">  Bufferサイズは「addData」と「sizeData」より計算して、Max分のバイト配列を格納して返す</param>
        /// <param name="bHttps">通信接続(true=https、false=http)</param>
        protected override int GetCamEvr(IPAddress ipAddr,
                                      ref byte[] numData,
                                      ref byte[] addData,
                                      ref byte[] sizeData,
                                      ref byte[] resData,
                                      bool bHttps)
        {
            // Every path below overwrites this: success, the skip branch, or one of the two catch
            // blocks.
            int iRet = 0;
            DateTime dtStart;
            string strResult = null;

            // The start time is used only by the Debug timing line in the finally block.
            dtStart = DateTime.Now;
            try
            {
                WebResult response = null;
                string strAddwk = null;
                string strSizewk = null;
                
                // HTTPプロトコル生成(接続先はプロフィール側で設定されているものを使用)
                string strPassword = base.m_strAdminPassword;      // パスワード取得
                string strUserName = base.m_strAdminUserName;      // ユーザー名取得
                int port = base.m_nHttpPortNo;
                // Credentials and port come from the inherited admin fields, not from the
                // parameters, so the profile must be loaded before this is called.
                ProtocolHttp o_httpRequest = new ProtocolHttp(ipAddr, port, strUserName, strPassword);
                // For https the host is also given as the dotted text form of the same address.
                if (bHttps == true)
                {
                    o_httpRequest.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());                    
                }

                // The counter picks a row of the three-row address table: 0 is the normal read and
                // 1 and 2 are the retry rows. This method reads the counter but never changes it.
                if (this.m_GetCamEvrProcCnt < 3)
                {
                    // The flag is set to true when a request is made and to false on the skip
                    // branch, so the caller can tell the two outcomes apart even though both
                    // return success.
                    m_GetCamEvrProcFlg = true;

                    //----- 抜粋バッファアドレス
                    if (this.CamEvrAddrSizeGet(this.m_GetCamEvrProcCnt, ref strAddwk, ref strSizewk) == false)
                    {
                        // A failed lookup becomes error 7004, with the counter value as the detail
                        // code.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, this.m_GetCamEvrProcCnt));
                    }

                    // HTTPプロトコルヘッダ生成
                    string strCgiParam = "/cgi-bin/cam_evr?mode=re&add=" + strAddwk + "&size=" + strSizewk;
                    response = o_httpRequest.HttpGet(strCgiParam, AcProtocol.StdProtocolCommon.ResponseTypes.String, bHttps);
                    // Any status the protocol object does not treat as success becomes error 7004,
                    // with the HTTP status as the detail code.
                    if (o_httpRequest.IsSuccess(response.StatusCode) == false)
                    {
                        // Httpリクエスト失敗
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, response.StatusCode));
                    }

                    #region JavaScript部 抽出
                    //------------------------------------------------------------
                    //	Javascript部 サンプル
                    //------------------------------------------------------------
                    //	<!--
                    //		var sNUMBER="0000";     要求したリングバッファの開始番号
                    //		var sAddress="0401";    読み込んだリングバッファ配置番号
                    //		var sSize="04";         抜粋バイト数
                    //		var sData="･･････";     抜粋データ
                    //		var sProgVer="1.00";    ローダプログラムバージョン
                    //		var sVerPanel="1.00";   Panel Rom番号
                    //		var sVerState="1.00";   State Rom番号
                    //		var sVerImage="1.00";   画像バッファRom番号
                    //		var sVerImageCU="1.00"; 画像バッファRom番号
                    //	-->
                    //------------------------------------------------------------
                    string mResponse = string.Copy(response.ResponseString);

                    // UTF-8 is used only to turn the sData text into bytes further down.
                    Encoding enc = Encoding.UTF8;

                    // Javascript部に変更
                    int startStr;
                    startStr = 0;
                    // The search starts at 0 for sAddress. Later searches start just past the
                    // previous hit, so the response must list sAddress, sSize and sData in that
                    // order.
                    startStr = mResponse.IndexOf(@"var sAddress", startStr);

                    // cam/evr 部(抜粋バッファのアドレス)
                    int startAddr = startStr + 16;                          //var sAddress="まで

                    // The value is the text from the fixed offset computed just above up to the
                    // next double quote. A missing quote makes the length negative, Substring then
                    // throws, and the general catch handles it.
                    int numLength = mResponse.IndexOf('"', startAddr) - startAddr;
                    // Parsing through Int16 with the hex specifier accepts up to four hex digits
                    // as two's complement. For example, "FFFF" gives -1, and the cast back yields
                    // 0xFFFF.
                    UInt16 uintValue = (UInt16)Int16.Parse(mResponse.Substring(startAddr, numLength), NumberStyles.AllowHexSpecifier);
                    // GetBytes uses machine byte order. On a little-endian machine, 0x0401 gives
                    // {0x01, 0x04}.
                    byte[] uint16Ary = BitConverter.GetBytes(uintValue);
                    byte[] returData = new byte[uint16Ary.Length];
                    // The reversal puts the address into big-endian order, so 0x0401 ends up as
                    // {0x04, 0x01} in addData.
                    for (int i = 0; i < returData.Length; i++)
                    {
                        returData[i] = uint16Ary[uint16Ary.Length - i - 1];
                    }
                    addData = returData;
                   
                    // cam/evr 部(抜粋バッファのサイズ)
                    startStr = mResponse.IndexOf(@"var sSize", startStr + 1);
                    // sSize is read the same way, using the same fixed offset past the opening
                    // quote that the address uses.
                    int startSize = startStr + 13;                          //var sSize="まで
                    int sizeLength = mResponse.IndexOf('"', startSize) - startSize;
                    UInt16 sizeValue = (UInt16)Int16.Parse(mResponse.Substring(startSize, sizeLength), NumberStyles.AllowHexSpecifier);
                    // Unlike the address, the size bytes are not reversed. They stay in machine
                    // byte order, so 0x0004 becomes {0x04, 0x00} on a little-endian machine.
                    byte[] sizeAry = BitConverter.GetBytes(sizeValue);
                    sizeData = sizeAry;
                    
                    // cam/evr 部(抜粋データ)
                    startStr = mResponse.IndexOf(@"var sData", startStr + 1);
                    // sData uses the same fixed offset pattern. The data runs to the next double
                    // quote.
                    startStr = startStr + 13;                                   //var sData="まで
                    int dataLength = mResponse.IndexOf('"', startStr) - startStr;

                    // The data stays as text here; it is not decoded from hex.
                    string sData = mResponse.Substring(startStr, dataLength);

                    // This allocation is immediately replaced by the array that GetBytes returns.
                    // resData ends up holding the UTF-8 bytes of the characters themselves.
                    Byte[] Ary = new Byte[enc.GetByteCount(sData)];
                    Ary = enc.GetBytes(sData);

                    resData = Ary;

                    //----- 抜粋IDは、１固定
                    UInt16 uintOne = (UInt16)Int16.Parse("1", NumberStyles.AllowHexSpecifier);
                    // The excerpt number is always 1, returned in machine byte order: {0x01, 0x00}
                    // on a little-endian machine.
                    byte[] uintAry = BitConverter.GetBytes(uintOne);

                    numData = uintAry;
                    
                    //敢えて、強制的に成功とする
                    iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                    #endregion
                }
                else
                {
                    // Once the counter reaches 3, no request is sent and success is returned. The
                    // return happens inside the try, so the finally block still runs and logs
                    // "OK".
                    m_GetCamEvrProcFlg = false;
                    iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                    // カメラ情報取得回数が上限を超えていても、上位の処理を継続させるため成功を返す
                    return iRet;
                }
            }
            catch (AdminConsoleException e)
            {
                // Errors raised above with a specific code, such as a failed lookup or HTTP
                // failure, keep that code.
                WriteAppLog(e);
                iRet = e.ErrorCode;
            }
            catch (Exception e)
            {
                // 予期せぬ例外
                WriteAppLog(e);
                // Anything else, such as a format error from the hex parse or an out-of-range
                // Substring, is reported as 7004 with detail 5002.
                iRet = DeviceCtrl.MakeDllRetCode(7004, 5002);
            }
            finally
            {
                // Only the success check on iRet decides the label; the label is used only in the
                // Debug timing line.
                if (DeviceCtrl.IsSuccess(iRet) == true)
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                TimeSpan tsPass = DateTime.Now - dtStart;
                // Reports the elapsed seconds, the target address and the result to the debugger
                // output only.
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", tsPass.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }

            // On the skip branch this line is not reached, because that branch has already
            // returned.
            return iRet;
        }

        /// <summary>
        /// 付加情報設定 1Paramセットを設定
        /// <para> VB.Netの「SetDat1toUpdate」を模しています。</para>
        /// </summary>
        /// <param name="strSetData">設定データデータ</param>
        /// <param name="iCGIhttpMethod">送信用HTTPメソッド種別</param>
        /// <param name="strCGIName">送信用CGI名</param>
        /// <param name="strCGIParm">送信用CGIパラメータ</param>
        /// <returns></returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // A result code, not an exception, reports failure. The three ref arrays are replaced
            // only when at least one request was queued.
            int iRet = 0;
            DateTime dtStart = DateTime.Now;
            string strResult = null;
            string sWork = null, sCont = null;
            string str_Result = null;
            string strWork1 = null;
            string str_dist = null;
            int iPos1 = 0, iPos2 = 0, iLen = 0;
            // iChg_CGINum counts queued requests and always equals the length of each of the three
            // parallel lists.
            int iChg_CGINum = 0, i = 0, j = 0;
            int k = 0;
            int m = 0;

            try
            {

                // The first three lists stay index-aligned: entry n of each describes request n.
                // lstCGIParm collects name=value pairs for one section and is cleared after each
                // section is queued.
                List<string> strCGINameLst = new List<string>();
                List<int> iCGIhttpMethodLst = new List<int>();
                List<string> strCGIParameterLst = new List<string>();
                List<string> lstCGIParm = new List<string>();

                //------------------------------------------------------------
                //	基本補正部 CGI名=set_basic
                //------------------------------------------------------------
                for (j = 0; j < SET_BASIC_396_TBL.Length; j++)
                {
                    iPos1 = 0;
                    iPos2 = 0;
                    iLen = 0;

                    // Each tag is located by its first occurrence anywhere in the text, as a plain
                    // substring match.
                    iPos1 = strSetData.IndexOf(SET_BASIC_396_TBL[j]);
                    if (iPos1 >= 0)
                    {
                        // [Tag]= の次からカウント開始
                        iPos2 = iPos1 + SET_BASIC_396_TBL[j].Length + 2;        // +2は'='が付くから
                        // The value starts after the tag, '=' and an opening quote, and ends two
                        // characters before the line feed, which drops the closing quote and CR.
                        // For example, with UPSIDEDOWN="1"\r\n starting at 0, iPos2 is 12, the
                        // line feed is at 15, and iLen is 15-2-12=1, giving "1".
                        iLen = strSetData.IndexOf("\n", iPos2) - 2 - iPos2;      // 改行(CR+LF)を考慮
                        // With no line feed after the tag, as on a final line, the length becomes
                        // negative. The value then runs to the next double quote instead.
                        if (iLen < 0)
                        {
                            iLen = strSetData.IndexOf("\"", iPos2) - iPos2;
                        }
                        // A tag with no following quote still leaves a negative length. Substring
                        // then throws, and the general catch returns 5006/5002.
                        sCont = strSetData.Substring(iPos2, iLen);

                        if (SET_BASIC_396_TBL[j] == "OSDNAME")
                        {
                            string strOsdName = sCont.Trim();
                            if (string.IsNullOrEmpty(strOsdName))
                            {
                                sCont = "++++++++++++++++";
                            }
                        }

                        // The setting-name table at the same index gives the outgoing parameter
                        // name, so each pair of tables must stay the same length and order.
                        lstCGIParm.Add(SET_BASIC_PARAM_396_TBL[j] + "=" + sCont);
                    }
                }

                // A section becomes a request only if at least one of its tags was found. Sections
                // with no tags add nothing.
                if (lstCGIParm.Count > 0)
                {
                    iChg_CGINum++;
                    // Every request queued by this method uses method code 1.
                    iCGIhttpMethodLst.Add(1);
                    strCGINameLst.Add("/cgi-bin/set_basic");
                    strCGIParameterLst.Add(CombineCGIParms(lstCGIParm));

                    lstCGIParm.Clear();
                }

                //------------------------------------------------------------
                //	画質補正
                //------------------------------------------------------------
                for (i = 0; i < IMAGE_ADJUST_355_TBL.Length; i++)
                {
                    iPos1 = 0;
                    iPos2 = 0;
                    iLen = 0;

                    // The tag "BW," is handled separately because it only counts when it starts a
                    // line.
                    if (IMAGE_ADJUST_355_TBL[i] == "BW,")
                    {
                        int intLength = strSetData.Length;
                        do
                        {
                            // This guards the scan against running past the end of the text.
                            if (iPos1 > intLength)
                            {
                                break;
                            }

                            // Each search resumes from the last position, so occurrences in the
                            // middle of a line are skipped one at a time.
                            iPos1 = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], iPos1);
                            if (iPos1 < 0)
                            {
                                break;
                            }

                            // Accepts the hit only when the character before it is a line feed,
                            // which means the tag sits at the start of a line.
                            sWork = strSetData.Substring(iPos1 - 1, 1);
                            if (sWork == "\n")
                            {
                                // [Tag], の次からカウント開始
                                iPos2 = iPos1 + IMAGE_ADJUST_355_TBL[i].Length + 1;
                                // Here the value starts one character after the tag, not two. It
                                // ends two characters before the line feed, as with the other
                                // tags.
                                iLen = strSetData.IndexOf("\n", iPos2) - 2 - iPos2;      // 改行(CR+LF)を考慮
                                if (iLen < 0)
                                {
                                    iLen = strSetData.IndexOf("\"", iPos2) - iPos2;
                                }
                                str_Result = strSetData.Substring(iPos2, iLen);

                                lstCGIParm.Add(IMAGE_ADJUST_PARAM_355_TBL[i] + "=" + str_Result);

                                // Only the first occurrence at the start of a line is used.
                                break;
                            }
                            else
                            {
                                // A hit in the middle of a line moves the search start forward by
                                // one character, so IndexOf can find the next occurrence.
                                iPos1 = iPos1 + 1;
                            }
                        } while (true);
                    }
                    else
                    {
                        // Every other image tag uses the shared tag="value" extraction.
                        iPos1 = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i]);
                        if (iPos1 >= 0)
                        {
                            // [Tag]= の次からカウント開始
                            iPos2 = iPos1 + IMAGE_ADJUST_355_TBL[i].Length + 2;     // +2は'='が付くから
                            iLen = strSetData.IndexOf("\n", iPos2) - 2 - iPos2;      // 改行(CR+LF)を考慮
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iPos2) - iPos2;
                            }
                            sCont = strSetData.Substring(iPos2, iLen);

                            lstCGIParm.Add(IMAGE_ADJUST_PARAM_355_TBL[i] + "=" + sCont);
                        }
                    }
                }

                // Image settings queue three requests in this order: a get_camdetail read, then
                // the same image_adjust parameter string twice.
                if (lstCGIParm.Count > 0)
                {
                    iChg_CGINum++;
                    iCGIhttpMethodLst.Add(1);
                    strCGINameLst.Add("/cgi-bin/get_camdetail");
                    strCGIParameterLst.Add("picture=detail");

                    iChg_CGINum++;
                    iCGIhttpMethodLst.Add(1);
                    strCGINameLst.Add("/cgi-bin/image_adjust");
                    strCGIParameterLst.Add(CombineCGIParms(lstCGIParm));

                    iChg_CGINum++;
                    iCGIhttpMethodLst.Add(1);
                    // This second image_adjust entry is identical to the previous one and is sent
                    // as a separate request.
                    strCGINameLst.Add("/cgi-bin/image_adjust");
                    strCGIParameterLst.Add(CombineCGIParms(lstCGIParm));

                    lstCGIParm.Clear();
                }

                //------------------------------------------------------------
                //	画質補正(追加分)
                //------------------------------------------------------------
                for (i = 0; i < IMAGE_ADJUST_355_TBL2.Length; i++)
                {
                    iPos1 = 0;
                    iPos2 = 0;
                    iLen = 0;

                    // The mask area value is converted from a string of digit characters into hex
                    // bytes before it is sent.
                    if (IMAGE_ADJUST_355_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        iPos1 = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i]);
                        if (iPos1 >= 0)
                        {
                            // [Tag]= の次からカウント開始
                            iPos2 = iPos1 + IMAGE_ADJUST_355_TBL2[i].Length + 2;     // +2は'='が付くから
                            iLen = strSetData.IndexOf("\n", iPos2) - 2 - iPos2;      // 改行(CR+LF)を考慮
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iPos2) - iPos2;
                            }
                            sCont = strSetData.Substring(iPos2, iLen);

                            strWork1 = sCont;

                            sCont = "";
                            // A 48-character value is read as 6 groups of 8 digits. Each group
                            // becomes one byte, with the first character as the most significant
                            // bit.
                            if (strWork1.Length == 48)
                            {
                                m = 0;
                                while (m < strWork1.Length)
                                {
                                    UInt16 bitpos = 0;
                                    UInt16 bnum = 7;

                                    // bnum counts down from 7 to 0 across the 8 characters of the
                                    // current group.
                                    for (UInt16 jix = 0; jix < 8; jix++)
                                    {               // 1byte:8bit
                                        /* 1bit毎に取り出して値のbitで認識する */
                                        string BitPosCheck1 = strWork1.Substring(jix + m, 1);
                                        int digit;
                                        // Characters that are not digits add nothing, which leaves
                                        // that bit at 0.
                                        if (int.TryParse(BitPosCheck1,out digit))
                                        {
                                            // For example, the group "10000001" adds 1<<7 and
                                            // 1<<0, which gives 0x81.
                                            bitpos = (UInt16)((digit << bnum) + bitpos);
                                        }
                                        bnum = (UInt16)(bnum - 1);
                                    }
                                    // This step and the +7 below together advance m by 8, to the
                                    // start of the next group.
                                    m = m + 1;

                                    // Appends two lowercase hex digits per byte, so 6 bytes give
                                    // 12 characters.
                                    sCont = string.Format("{0}{1:x2}", sCont, bitpos);

                                    m = m + 7;
                                }
                            }
                            else
                            {
                                // Any other length sends 12 zeros, the same width as a converted
                                // 48-character value.
                                sCont += "000000000000";
                            }
                            // Uppercasing also turns the lowercase digits from "x2" into uppercase
                            // hex.
                            sCont = sCont.ToUpper();

                            // The parameter name already contains "mask=set&", so this produces
                            // "mask=set&maskarea=" followed by the hex string.
                            lstCGIParm.Add(IMAGE_ADJUST_PARAM_355_TBL2[i] + "=" + sCont);
                        }
                    }
                    else
                    {
                        iPos1 = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i]);
                        if (iPos1 >= 0)
                        {
                            // [Tag]= の次からカウント開始
                            iPos2 = iPos1 + IMAGE_ADJUST_355_TBL2[i].Length + 2;     // +2は'='が付くから
                            iLen = strSetData.IndexOf("\n", iPos2) - 2 - iPos2;      // 改行(CR+LF)を考慮
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iPos2) - iPos2;
                            }
                            sCont = strSetData.Substring(iPos2, iLen);
                            sCont = sCont.ToUpper();

                            lstCGIParm.Add(IMAGE_ADJUST_PARAM_355_TBL2[i] + "=" + sCont);
                        }
                    }
                }

                if (lstCGIParm.Count > 0)
                {
                    iChg_CGINum++;
                    iCGIhttpMethodLst.Add(1);
                    // The added image settings use the same three-request sequence as the main
                    // image section: get_camdetail, then image_adjust twice.
                    strCGINameLst.Add("/cgi-bin/get_camdetail");
                    strCGIParameterLst.Add("picture=detail");

                    iChg_CGINum++;
                    iCGIhttpMethodLst.Add(1);
                    strCGINameLst.Add("/cgi-bin/image_adjust");
                    strCGIParameterLst.Add(CombineCGIParms(lstCGIParm));

                    iChg_CGINum++;
                    iCGIhttpMethodLst.Add(1);
                    strCGINameLst.Add("/cgi-bin/image_adjust");
                    strCGIParameterLst.Add(CombineCGIParms(lstCGIParm));

                    lstCGIParm.Clear();
                }

                //------------------------------------------------------------
                //	プライバシー部
                //------------------------------------------------------------
                for (k = 0; k < PRIVACYMODE_355_TBL.Length; k++)
                {
                    iPos1 = 0;
                    iPos2 = 0;
                    iLen = 0;

                    // Privacy tags use the shared tag="value" extraction and are sent together as
                    // one privacymode request.
                    iPos1 = strSetData.IndexOf(PRIVACYMODE_355_TBL[k]);
                    if (iPos1 >= 0)
                    {
                        // [Tag]= の次からカウント開始
                        iPos2 = iPos1 + PRIVACYMODE_355_TBL[k].Length + 2;      // +2は'='が付くから
                        iLen = strSetData.IndexOf("\n", iPos2) - 2 - iPos2;      // 改行(CR+LF)を考慮
                        if (iLen < 0)
                        {
                            iLen = strSetData.IndexOf("\"", iPos2) - iPos2;
                        }
                        sCont = strSetData.Substring(iPos2, iLen);

                        lstCGIParm.Add(PRIVACYMODE_PARAM_355_TBL[k] + "=" + sCont);
                    }
                }

                if (lstCGIParm.Count > 0)
                {
                    iChg_CGINum++;
                    iCGIhttpMethodLst.Add(1);
                    // The privacy section adds a single request, with no get_camdetail read before
                    // it.
                    strCGINameLst.Add("/cgi-bin/privacymode");
                    strCGIParameterLst.Add(CombineCGIParms(lstCGIParm));

                    lstCGIParm.Clear();

                }

                //------------------------------------------------------------
                //	歪補正部
                //------------------------------------------------------------
                iPos1 = 0;
                iPos2 = 0;
                iLen = 0;

                // The distortion setting has one tag, so it is queued directly without using the
                // scratch list.
                iPos1 = strSetData.IndexOf("DISTCOMP");
                if (iPos1 >= 0)
                {
                    // [Tag]= の次からカウント開始
                    iPos2 = iPos1 + 10;                                     // 10は"DISTCOMP=\""が付くから
                    // The fixed offset of 10 skips DISTCOMP (8 characters) plus '=' and the
                    // opening quote. The end of the value is found the same way as for the other
                    // tags.
                    iLen = strSetData.IndexOf("\n", iPos2) - 2 - iPos2;      // 改行(CR+LF)を考慮
                    if (iLen < 0)
                    {
                        iLen = strSetData.IndexOf("\"", iPos2) - iPos2;
                    }
                    str_dist = strSetData.Substring(iPos2, iLen);

                    // The value is sent as the single parameter comp.
                    iChg_CGINum++;
                    iCGIhttpMethodLst.Add(1);
                    strCGINameLst.Add("/cgi-bin/dist_comp");
                    strCGIParameterLst.Add("comp=" + str_dist);
                }

                //------------------------------------------------------------
                //	動体検知部
                //------------------------------------------------------------
                for (m = 0; m < VMDAREA_355_TBL.Length; m++)
                {
                    iPos1 = 0;
                    iPos2 = 0;
                    iLen = 0;

                    // Motion-detection tags use the shared extraction, except for the zero-length
                    // rule just below.
                    iPos1 = strSetData.IndexOf(VMDAREA_355_TBL[m]);
                    if (iPos1 >= 0)
                    {
                        // [Tag]= の次からカウント開始
                        iPos2 = iPos1 + VMDAREA_355_TBL[m].Length + 2;          // +2は'='が付くから
                        iLen = strSetData.IndexOf("\n", iPos2) - 2 - iPos2;      // 改行(CR+LF)を考慮
                        // When the computed length is exactly zero, two characters are taken from
                        // the value start instead. This check comes before the negative-length
                        // fallback.
                        if (iLen == 0)
                        {
                            iLen = 2;
                        }
                        if (iLen < 0)
                        {
                            iLen = strSetData.IndexOf("\"", iPos2) - iPos2;
                        }
                        sCont = strSetData.Substring(iPos2, iLen);

                        lstCGIParm.Add(VMDAREA_PARAM_355_TBL[m] + "=" + sCont);
                    }
                }

                if (lstCGIParm.Count > 0)
                {
                    iChg_CGINum++;
                    iCGIhttpMethodLst.Add(1);
                    // All motion-detection pairs found are sent together as one set_vmdarea
                    // request.
                    strCGINameLst.Add("/cgi-bin/set_vmdarea");
                    strCGIParameterLst.Add(CombineCGIParms(lstCGIParm));

                    lstCGIParm.Clear();
                }

                // When nothing was queued, the caller's ref arrays are left as they were, but
                // success is still returned.
                if (iChg_CGINum > 0)
                {
                    iCGIhttpMethod = iCGIhttpMethodLst.ToArray();
                    strCGIName = strCGINameLst.ToArray();
                    strCGIParm = strCGIParameterLst.ToArray();
                }

                // Success is reported even when no tags matched at all.
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException e)
            {
                // The AdminConsoleException path keeps the exception's own code; other exceptions
                // map to 5006 with detail 5002.
                WriteAppLog(e);
                iRet = e.ErrorCode;
            }
            catch (Exception e)
            {
                // 予期せぬ例外
                WriteAppLog(e);
                // Except : 予期せぬ例外が発生しました
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                // The OK/NG label feeds only the Debug timing line below.
                if (DeviceCtrl.IsSuccess(iRet) == true)
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                TimeSpan tsPass = DateTime.Now - dtStart;
                // Logs the elapsed seconds and result to the debugger output only.
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", tsPass.TotalSeconds, strResult));                
            }

            return iRet;
        }

        #region カメラ部データ取得用の抜粋アドレス(ｴﾗｰ発生時、こちらを修正して下さい)
        /// <summary>
        /// 抜粋アドレス設定
        /// </summary>
        /// <returns></returns>
        protected override void CamEvrAddrSizeSet()
        {
            // The table is static, so each call replaces it for every instance of this class. Each
            // row holds a start address, a size and a spare column. Row 0 is the normal read and
            // rows 1 and 2 are the retry reads.
            CAM_EVR_158_DAT = new int[,] {
                              // 抜粋開始ADDR, サイズ, 予備
                                   {0x2FF,     0x0001, 0}     // 通常のADDR, サイズ
                                 , {0x228,     0x0002, 0}     // 取得できなかったときの再発行用ADDR, サイズ
                                 , {0x2FB,     0x0002, 0}     // 取得できなかったときの再発行用ADDR, サイズ
            };
        }

        /// <summary>
        /// 抜粋アドレス取得
        /// </summary>
        /// <param name="GetCamEvrProcCnt"></param>
        /// <param name="Addr"></param>
        /// <param name="Size"></param>
        /// <returns></returns>
        protected override Boolean CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
            // 3 is the number of rows built in CamEvrAddrSizeSet. Any larger index returns false,
            // which GetCamEvr reports as error 7004.
            if (GetCamEvrProcCnt < 3)
            {
                // The address is cast to short before formatting. That keeps every row value shown
                // here, from 0x228 to 0x2FF.
                Addr = AcDocument.SaCamStdafx2.__hex_box((short)CAM_EVR_158_DAT[GetCamEvrProcCnt, 0]);
                // The size is cast to sbyte, so only sizes up to 0x7F keep their value. The sizes
                // in the table are 1 and 2.
                Size = AcDocument.SaCamStdafx2.__hex_box((sbyte)CAM_EVR_158_DAT[GetCamEvrProcCnt, 1]);
                return (true);
            }
            // Both ref strings are left untouched when false is returned.
            return (false);
        }
        #endregion

        #endregion

        #region 定数・テーブル
        /// <summary>カメラデータ取得用抜粋アドレステーブル</summary>
        protected static int[,] CAM_EVR_158_DAT;

        //------------------------------------------------------------
        //	基本補正部 CGI名=set_basic
        //------------------------------------------------------------
        /// <summary>基本補正項目テーブル(0631 == DLLのCONF.INI書式)
        /// <para>タグ名(Xml):0.その他</para></summary>
        protected static string[] SET_BASIC_396_TBL = new string[] {
        "UPSIDEDOWN"                        //上下反転        "0"=OFF "1"=ON
    };
        /// <summary>基本補正項目テーブル(0631 == FCAのカメラ情報取得,フィールド設定時の内部DIS書式)
        /// <para>パラメータタグ名:0.その他</para></summary>
        protected static string[] SET_BASIC_PARAM_396_TBL = new string[] {
        "upsidedown"                        //上下反転        "0"=OFF "1"=ON
    };

        /// <summary>画像補正項目テーブル(0631 == DLLのCONF.INI書式)
        /// <para>タグ名(Xml):0.カメラ詳細設定</para></summary>
        protected static string[] IMAGE_ADJUST_355_TBL = new string[] {
        "WHITEBAL"                          // ホワイトバランス
        ,"APERTURE"                          // 輪郭強調
        ,"SENSITIVITY"                       // 感度UP
        ,"BLC"                               // バックライト補正
        ,"ALCELC"                            // 電子絞り
        ,"MEGASD"                            // メガＳＤ
        ,"SHUTTER"                           // 電子シャッタ速度
        ,"AGC"                               // ゲインアップ
        ,"DNR"                               // DNR
        ,"CHROMA"                            // 彩度強調
        ,"PEDESTAL"                          // ペデスタル
        ,"BW,"                               // 白黒変換モード
        ,"DARKCOMP"                          // 暗所補正
        ,"RVOL"                              // 輪郭成分比(R)      //055版~
        ,"BVOL"                              // 輪郭成分比(B)      //055版~
        ,"FACESD"                            // 顔検出SD           //055版~
    };
        /// <summary>画像補正項目テーブル(0631 == FCAのカメラ情報取得,フィールド設定時の内部DIS書式)
        /// <para>パラメータタグ名:0.カメラ詳細設定</para></summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL = new string[] {
        "whitebalance"                      //ホワイトバランス
        ,"sharpness"                         //輪郭強調
        ,"slowshutter"                       //感度UP
        ,"blc"                               //バックライト補正
        ,"alc_elc"                           //電子絞り
        ,"sd"                                //ＳＤ
        ,"shutter"                           //電子シャッタ速度
        ,"agc"                               //ゲインアップ
        ,"dnr"                               //ＤＮＲ
        ,"chroma"                            //彩度強調
        ,"pedestal"                          //ペデスタル
        ,"black_white"                       //白黒変換モード
        ,"dark_revise"                       //暗所補正
        ,"rvol"                              //輪郭成分比(R)        //055版~
        ,"bvol"                              //輪郭成分比(B)        //055版~
        ,"sd_face"                           //SD_FACE              //055版~
    };

        //------追加(112moduleの1.03のLATEST対応で)
        /// <summary>画像補正項目テーブル(0631 == DLLのCONF.INI書式)
        /// <para>タグ名(Xml):0.その他</para></summary>
        protected static string[] IMAGE_ADJUST_355_TBL2 = new string[] {
        "CGI_IMAGE_ADJUST_MASKAREA"
    };
        /// <summary>画像補正項目テーブル(0631 == FCAのカメラ情報取得,フィールド設定時の内部DIS書式)
        /// <para>パラメータタグ名:0.その他</para></summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL2 = new string[] {
        "mask=set&maskarea"
    };

        /// <summary>プライバシー画像項目テーブル(0631 == DLLのCONF.INI書式)
        /// <para>タグ名(Xml):0.カメラ詳細設定</para></summary>
        protected static string[] PRIVACYMODE_355_TBL = new string[] {
        "PRVULX1"                            // プライバシー画像範囲左上座標X1
        ,"PRVULY1"                           // プライバシー画像範囲左上座標Y1
        ,"PRVBRX1"                           // プライバシー画像範囲右下座標X1
        ,"PRVBRY1"                           // プライバシー画像範囲右下座標Y1
        ,"PRVULX2"                           // プライバシー画像範囲左上座標X2
        ,"PRVULY2"                           // プライバシー画像範囲左上座標Y2
        ,"PRVBRX2"                           // プライバシー画像範囲右下座標X2
        ,"PRVBRY2"                           // プライバシー画像範囲右下座標Y2
        ,"PRVMODE1"                          // プライバシーゾーン機能(1)可視23項007-027
        ,"PRVMODE2"                          // プライバシーゾーン機能(2)可視23項007-028
    };
        /// <summary>プライバシー画像項目テーブル(0631 == FCAのカメラ情報取得,フィールド設定時の内部DIS書式)
        /// <para>パラメータタグ名:0.カメラ詳細設定</para></summary>
        protected static string[] PRIVACYMODE_PARAM_355_TBL = new string[] {
        "area1_ulx"                         // プライバシー画像範囲左上座標X1
        ,"area1_uly"                         // プライバシー画像範囲左上座標Y1
        ,"area1_brx"                         // プライバシー画像範囲右下座標X1
        ,"area1_bry"                         // プライバシー画像範囲右下座標Y1
        ,"area2_ulx"                         // プライバシー画像範囲左上座標X2
        ,"area2_uly"                         // プライバシー画像範囲左上座標Y2
        ,"area2_brx"                         // プライバシー画像範囲右下座標X2
        ,"area2_bry"                         // プライバシー画像範囲右下座標Y2
        ,"zone1_display"                     // プライバシーゾーン機能(1)可視23項007-027
        ,"zone2_display"                     // プライバシーゾーン機能(2)可視23項007-028
    };

        /// <summary>動体検知関連項目テーブル(0631 == DLLのCONF.INI書式)
        /// <para>タグ名(Xml):0.その他</para></summary>
        protected static string[] VMDAREA_355_TBL = new string[] {
        "VMDULX1"                            // 動体検知関連範囲左上座標X1
        ,"VMDULY1"                           // 動体検知関連範囲左上座標Y1
        ,"VMDBRX1"                           // 動体検知関連範囲右下座標X1
        ,"VMDBRY1"                           // 動体検知関連範囲右下座標Y1
        ,"VMDULX2"                           // 動体検知関連範囲左上座標X2
        ,"VMDULY2"                           // 動体検知関連範囲左上座標Y2
        ,"VMDBRX2"                           // 動体検知関連範囲右下座標X2
        ,"VMDBRY2"                           // 動体検知関連範囲右下座標Y2
        ,"VMDULX3"                           // 動体検知関連範囲左上座標X3
        ,"VMDULY3"                           // 動体検知関連範囲左上座標Y3
        ,"VMDBRX3"                           // 動体検知関連範囲右下座標X3
        ,"VMDBRY3"                           // 動体検知関連範囲右下座標Y3
        ,"VMDULX4"                           // 動体検知関連範囲左上座標X4
        ,"VMDULY4"                           // 動体検知関連範囲左上座標Y4
        ,"VMDBRX4"                           // 動体検知関連範囲右下座標X4
        ,"VMDBRY4"                           // 動体検知関連範囲右下座標Y4
        ,"VMDAREA"                           // 動体検知関連VMD検知閾値1
        ,"VMDAREA2"                          // 動体検知関連VMD検知閾値2
        ,"VMDAREA3"                          // 動体検知関連VMD検知閾値3
        ,"VMDAREA4"                          // 動体検知関連VMD検知閾値4
        ,"VMDSTATUS1"                        // 動体検知関連VMDNの機能のオン/オフ
        ,"VMDSTATUS2"                        // 動体検知関連VMDNの機能のオン/オフ
        ,"VMDSTATUS3"                        // 動体検知関連VMDNの機能のオン/オフ
        ,"VMDSTATUS4"                        // 動体検知関連VMDNの機能のオン/オフ
        ,"VMDSENSE"                          // 動体検知関連VMD感度なし/あり(1)
        ,"VMDSENSE2"                         // 動体検知関連VMD感度なし/あり(2)
        ,"VMDSENSE3"                         // 動体検知関連VMD感度なし/あり(3)
        ,"VMDSENSE4"                         // 動体検知関連VMD感度なし/あり(4)
        ,"VMDLIGHTC"                         // 動体検知関連VMD光量変化感度
    };
        /// <summary>動体検知関連項目テーブル(0631 == FCAのカメラ情報取得,フィールド設定時の内部DIS書式)
        /// <para>パラメータタグ名:0.その他</para></summary>
        protected static string[] VMDAREA_PARAM_355_TBL = new string[] {
        "area1_ulx"                          // 動体検知関連範囲左上座標X1
        ,"area1_uly"                         // 動体検知関連範囲左上座標Y1
        ,"area1_brx"                         // 動体検知関連範囲右下座標X1
        ,"area1_bry"                         // 動体検知関連範囲右下座標Y1
        ,"area2_ulx"                         // 動体検知関連範囲左上座標X2
        ,"area2_uly"                         // 動体検知関連範囲左上座標Y2
        ,"area2_brx"                         // 動体検知関連範囲右下座標X2
        ,"area2_bry"                         // 動体検知関連範囲右下座標Y2
        ,"area3_ulx"                         // 動体検知関連範囲左上座標X3
        ,"area3_uly"                         // 動体検知関連範囲左上座標Y3
        ,"area3_brx"                         // 動体検知関連範囲右下座標X3
        ,"area3_bry"                         // 動体検知関連範囲右下座標Y3
        ,"area4_ulx"                         // 動体検知関連範囲左上座標X4
        ,"area4_uly"                         // 動体検知関連範囲左上座標Y4
        ,"area4_brx"                         // 動体検知関連範囲右下座標X4
        ,"area4_bry"                         // 動体検知関連範囲右下座標Y4
        ,"area1_th"                          // 動体検知関連VMD検知閾値1
        ,"area2_th"                          // 動体検知関連VMD検知閾値2
        ,"area3_th"                          // 動体検知関連VMD検知閾値3
        ,"area4_th"                          // 動体検知関連VMD検知閾値4
        ,"area1_state"                       // 動体検知関連VMDNの機能のオン/オフ
        ,"area2_state"                       // 動体検知関連VMDNの機能のオン/オフ
        ,"area3_state"                       // 動体検知関連VMDNの機能のオン/オフ
        ,"area4_state"                       // 動体検知関連VMDNの機能のオン/オフ
        ,"area_sens"                         // 動体検知関連VMD感度なし/あり(1)
        ,"area_sens2"                        // 動体検知関連VMD感度なし/あり(2)
        ,"area_sens3"                        // 動体検知関連VMD感度なし/あり(3)
        ,"area_sens4"                        // 動体検知関連VMD感度なし/あり(4)
        ,"suspend_ld"                        // 動体検知関連VMD光量変化感度
    };
        #endregion
    }
}
