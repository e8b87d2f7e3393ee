/*
 * Reads one block of camera-side data over HTTP for this camera model and passes the setup-file
 * download on to the base class. DownloadSetupFile fills the shared static table
 * CAM_EXZOOM_316L_DAT through CamEvrAddrSizeSet before it starts the base download. GetCamEvr asks
 * CamEvrAddrSizeGet for the address and size text of the current read count, sends a cam_evr read
 * request and parses the address, size and data values out of the reply into the caller's byte
 * arrays. The table has a single row, so only read count 0 sends a request; any higher count
 * returns success at once. The other static tables pair upper-case setting keys with CGI parameter
 * names by position.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public class CamCtrlSW316L : CamCtrlSW316
    {
        /// <summary>
        /// Rows read by CamEvrAddrSizeGet: column 0 gives the address, column 1 the size, and
        /// column 2 is not read in this class. It is null until CamEvrAddrSizeSet assigns it, and
        /// because it is static every instance shares the one table.
        /// </summary>
        protected static int[,] CAM_EXZOOM_316L_DAT = null;
        /// <summary>
        /// Entries line up by position with IMAGE_ADJUST_PARAM_355_TBL and both hold 18, so
        /// changing the order or count of one without the other puts every later key beside the
        /// wrong CGI name.
        /// </summary>
        protected static string[] IMAGE_ADJUST_355_TBL =//CGIパラメータ(スペース無し･ｶﾝﾏ区切り) 355計算用
        {
                "WHITEBAL",
                "APERTURE",
                "SENSITIVITY",
                "BLC",
                "ALCELC",
                "MEGASD",
                "SHUTTER",
                "AGC",
                "DNR",
                "CHROMA",
                "PEDESTAL",
                "BW,",
                "BWLEVEL",
                "BWTIME",
                "DARKCOMP",
                "RVOL",
                "BVOL",
                "FACESD"
        };
        /// <summary>
        /// CGI names matched by index to IMAGE_ADJUST_355_TBL, so "whitebalance" stands beside
        /// "WHITEBAL" and "sd_face" beside "FACESD".
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL =//CGIパラメータ(スペース無し･ｶﾝﾏ区切り) 355計算用
        {
                "whitebalance",
                "sharpness",
                "slowshutter",
                "blc",
                "alc_elc",
                "sd",
                "shutter",
                "agc",
                "dnr",
                "chroma",
                "pedestal",
                "black_white",
                "black_white_level",
                "black_white_time",
                "dark_revise",
                "rvol",
                "bvol",
                "sd_face"
        };
        /// <summary>
        /// A one-entry pair with IMAGE_ADJUST_PARAM_355_TBL2, whose entry already carries its own
        /// "mask=set&amp;" prefix ahead of the parameter name.
        /// </summary>
        protected static string[] IMAGE_ADJUST_355_TBL2 =//CGIパラメータ(スペース無し･ｶﾝﾏ区切り)
        {
                "CGI_IMAGE_ADJUST_MASKAREA"
        };
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL2 =//CGIパラメータ(スペース無し･ｶﾝﾏ区切り)
        {
                "mask=set&maskarea"
        };

        /// <summary>
        /// Holds eight coordinate keys for two areas followed by two mode keys, 10 in all, matched
        /// by position with PRIVACYMODE_PARAM_355_TBL.
        /// </summary>
        protected static string[] PRIVACYMODE_355_TBL =//CGIパラメータ(スペース無し･ｶﾝﾏ区切り) 355計算用
        {
                "PRVULX1",
                "PRVULY1",
                "PRVBRX1",
                "PRVBRY1",
                "PRVULX2",
                "PRVULY2",
                "PRVBRX2",
                "PRVBRY2",
                "PRVMODE1",
                "PRVMODE2"
        };
        /// <summary>
        /// The area1 names pair with the first four keys, the area2 names with the next four, and
        /// the zone display names with PRVMODE1 and PRVMODE2.
        /// </summary>
        protected static string[] PRIVACYMODE_PARAM_355_TBL =//CGIパラメータ(スペース無し･ｶﾝﾏ区切り) 355計算用
        {
                "area1_ulx",
                "area1_uly",
                "area1_brx",
                "area1_bry",
                "area2_ulx",
                "area2_uly",
                "area2_brx",
                "area2_bry",
                "zone1_display",
                "zone2_display"
        };

        /// <summary>
        /// Holds 29 keys: four coordinate keys for each of areas 1 to 4, then four VMDAREA keys,
        /// four status keys, four sense keys and VMDLIGHTC last. The list is matched by position
        /// with VMDAREA_PARAM_355_TBL, which also holds 29.
        /// </summary>
        protected static string[] VMDAREA_355_TBL =//CGIパラメータ(スペース無し･ｶﾝﾏ区切り) 355計算用
        {
                "VMDULX1",
                "VMDULY1",
                "VMDBRX1",
                "VMDBRY1",
                "VMDULX2",
                "VMDULY2",
                "VMDBRX2",
                "VMDBRY2",
                "VMDULX3",
                "VMDULY3",
                "VMDBRX3",
                "VMDBRY3",
                "VMDULX4",
                "VMDULY4",
                "VMDBRX4",
                "VMDBRY4",
                "VMDAREA",
                "VMDAREA2",
                "VMDAREA3",
                "VMDAREA4",
                "VMDSTATUS1",
                "VMDSTATUS2",
                "VMDSTATUS3",
                "VMDSTATUS4",
                "VMDSENSE",
                "VMDSENSE2",
                "VMDSENSE3",
                "VMDSENSE4",
                "VMDLIGHTC"
        };
        /// <summary>
        /// For example, index 16 pairs "VMDAREA" with "area1_th", and the last index pairs
        /// "VMDLIGHTC" with "suspend_ld".
        /// </summary>
        protected static string[] VMDAREA_PARAM_355_TBL =//CGIパラメータ(スペース無し･ｶﾝﾏ区切り) 355計算用
        {
                "area1_ulx",
                "area1_uly",
                "area1_brx",
                "area1_bry",
                "area2_ulx",
                "area2_uly",
                "area2_brx",
                "area2_bry",
                "area3_ulx",
                "area3_uly",
                "area3_brx",
                "area3_bry",
                "area4_ulx",
                "area4_uly",
                "area4_brx",
                "area4_bry",
                "area1_th",
                "area2_th",
                "area3_th",
                "area4_th",
                "area1_state",
                "area2_state",
                "area3_state",
                "area4_state",
                "area_sens",
                "area_sens2",
                "area_sens3",
                "area_sens4",
                "suspend_ld"
        };

        public override int ModelNo
        {
            get { return 94; }
        }

        public CamCtrlSW316L()
            : base()
        {
        }

        #region カメラ遠隔設定

        /// <summary>
        /// ファイルダウンロード（カメラ遠隔設定）
        /// </summary>
        /// <param name="ipAddr">対象機器のIPアドレス</param>
        /// <param name="strWinSavePath">保存フォルダ名</param>
        /// <param name="strWinSaveFileName">保存ファイル名</param>
        /// <param name="bHttps">false=ﾌﾟﾛﾄｺﾙ切替処理なし true=https/httpプロトコル切り分け処理</param>
        /// <returns>正常終了時:DLL_RET_CODE=0</returns>
        public override int DownloadSetupFile(System.Net.IPAddress ipAddr, string strWinSavePath
            , string strWinSaveFileName
            , [MarshalAs(UnmanagedType.U1)]bool bHttps)
        {
            //最大取得回数
            CamEvrAddrSizeSet();

            // CamEvrAddrSizeSet runs first, so CAM_EXZOOM_316L_DAT is no longer null when
            // GetCamEvr looks up its row. False and 2 are fixed arguments to the base download,
            // and only the https choice comes from the caller.
            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, 2, bHttps);
        }

        /// <summary>
        /// カメラ部データ取得
        /// </summary>
        /// <param name="ipAddr">対象機器のIPアドレス</param>
        /// <param name="numData">アドレス数</param>
        /// <param name="addData">ｱﾄﾞﾚｽ</param>
        /// <param name="sizeData">増分サイズ</param>
        /// <param name="resData">レスポンスデータ</param>
        /// <param name="bHttps">false=ﾌﾟﾛﾄｺﾙ切替処理なし true=https/httpプロトコル切り分け処理</param>
        /// <returns>正常終了時:DLL_RET_CODE=0</returns>
        protected override int GetCamEvr(System.Net.IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData
            , [MarshalAs(UnmanagedType.U1)]bool bHttps)
        {
            int ret = 0;
            int i = 0;

            // Start time for the elapsed-time line that the finally block writes.
            DateTime start = DateTime.Now;
            try
            {
                WebResult webRet = null;

                string strPass = m_strAdminPassword; //パスワード
                string strUser = m_strAdminUserName; //ユーザ名
                int nPort = m_nHttpPortNo;
                // The user name, password and port come from this instance's admin settings.
                ProtocolHttp http = new ProtocolHttp(ipAddr, nPort, strUser, strPass);

                // httpsへの対応
                if (bHttps)
                {
                    // For https the host is given as the IP text from ConvertIp, and bHttps is
                    // also passed on to HttpGet.
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // Only read count 0 is served, because the table has one row. A count of 1 or more
                // skips the request and returns success with the ref arrays left unchanged.
                // m_GetCamEvrProcFlg records which branch ran: true here, false in the else
                // branch.
                int GetCamEvrProcCnt = m_GetCamEvrProcCnt;
                if (GetCamEvrProcCnt < 1)
                {
                    m_GetCamEvrProcFlg = true;

                    string readAddr = null;
                    string readSize = null;

                    // A negative count passes the test above but falls outside the table, so
                    // CamEvrAddrSizeGet throws and the generic handler returns (7004, 5002).
                    if (CamEvrAddrSizeGet(GetCamEvrProcCnt, ref readAddr, ref readSize) == false)
                    {
                        throw (new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, m_GetCamEvrProcCnt)));
                    }

                    // Read request (mode=re) carrying the address and size text taken from the
                    // table.
                    string strCGI = string.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", readAddr, readSize);

                    webRet = http.HttpGet(strCGI, ProtocolHttp.ResponseTypes.String, bHttps);
                    // A non-success HTTP status becomes error 7004, with the status code as its
                    // detail.
                    if (http.IsSuccess(webRet.StatusCode) == false)
                    {
                        throw (new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, webRet.StatusCode)));
                    }
                    //-------------------------------------------------------------
                    // 結果解析
                    //-------------------------------------------------------------
                    //ストリングからアドレス、サイズ、格納データを取得
                    string strRes = string.Copy(webRet.ResponseString);

                    int index = 0;
                    string resText = null;
                    Encoding utf8 = Encoding.UTF8;

                    //addr
                    index = strRes.IndexOf("var sAddress", 0);
                    // The code expects the address value to start 16 characters after the start of
                    // "var sAddress": the 12-character marker plus four more. The value ends at
                    // the next double quote.
                    index += 16;//長さを取得

                    int Length1 = strRes.IndexOf('"', index) - index;

                    // The hex text is parsed as a signed 16-bit value, then cast to ushort so the
                    // bit pattern is kept. For example, "FFFF" gives -1 and then 65535, and "1A2B"
                    // gives 0x1A2B. More than four hex digits overflows and ends in (7004, 5002).
                    ushort addrShort = (ushort)System.Int16.Parse(strRes.Substring(index, Length1)
                        , System.Globalization.NumberStyles.AllowHexSpecifier);

                    byte[] work32 = System.BitConverter.GetBytes(addrShort);
                    byte[] work33 = new byte[work32.Length];

                    // Reverses BitConverter's machine-order bytes. On a little-endian machine
                    // 0x1A2B comes out as {0x2B, 0x1A} and is stored as {0x1A, 0x2B}, high byte
                    // first.
                    for (i = 0; i < work33.Length; i++)
                    {
                        work33[i] = work32[work32.Length - i - 1];
                    }

                    addData = work33;

                    //size
                    index = strRes.IndexOf("var sSize", index + 1);
                    // The size value starts 13 characters into "var sSize": nine for the marker
                    // and four more.
                    index += 13;//長さを取得
                    int Length2 = strRes.IndexOf('"', index) - index;
                    ushort sizeShort = (ushort)System.Int16.Parse(strRes.Substring(index, Length2)
                        , System.Globalization.NumberStyles.AllowHexSpecifier);

                    // Unlike the address, the size bytes stay in BitConverter's machine order,
                    // which is low byte first on a little-endian machine.
                    byte[] work34 = System.BitConverter.GetBytes(sizeShort);

                    sizeData = work34;

                    //data
                    index = strRes.IndexOf("var sData", index + 1);
                    // The data value is found the same way, 13 characters after the start of "var
                    // sData".
                    index += 13;//長さを取得
                    int Length3 = strRes.IndexOf('"', index) - index;
                    resText = strRes.Substring(index, Length3);

                    // The data is kept as the UTF-8 bytes of its text, not parsed as hex. For
                    // example, "0A1B" becomes four bytes, not two.
                    byte[] resDAT = new byte[utf8.GetByteCount(resText)];
                    resDAT = utf8.GetBytes(resText);
                    resData = resDAT;

                    //num
                    ushort str = (ushort)System.Int16.Parse(string.Format("{0}", 1)
                        , System.Globalization.NumberStyles.AllowHexSpecifier);

                    // numData always holds the value 1 as two bytes in machine order, whatever the
                    // reply contained.
                    byte[] work36 = System.BitConverter.GetBytes(str);
                    numData = work36;

                    ret = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                }
                else
                {
                    m_GetCamEvrProcFlg = false;
                    ret = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                    // Returns early; the finally block still runs and logs OK.
                    return ret;
                }
            }
            catch (AdminConsoleException ce)
            {
                WriteAppLog(ce);

                // Errors thrown above, from the table lookup or the HTTP status check, already
                // carry their code, and that code becomes the result.
                ret = ce.ErrorCode;
            }
            catch (Exception ex)
            {
                //ErrorCode"取得に失敗しました"(7004,5002)
                WriteAppLog(ex);

                // Any other failure becomes (7004, 5002). This covers a missing closing quote,
                // where Substring gets a negative length, and bad or oversized hex.
                ret = DeviceCtrl.MakeDllRetCode(7004, 5002);
            }
            finally
            {
                string result = null;

                // Debug.WriteLine is compiled only when DEBUG is defined, so this timing line does
                // not appear in release builds.
                if (DeviceCtrl.IsSuccess(ret) == true)
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }

                TimeSpan ts = DateTime.Now - start;
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), result));
            }

            return ret;
        }

        /// <summary>
        /// 取得回数格納
        /// </summary>
        protected override void CamEvrAddrSizeSet()
        {
            // Each call builds a new one-row table and replaces the static shared by all
            // instances.
            CAM_EXZOOM_316L_DAT = new int[,]
            {
                {570, 0x01, 0x00}	/* 乖離補正処理 */
            };
        }

        /// <summary>
        /// アドレス・サイズ情報取得
        /// </summary>
        /// <param name="GetCamEvrProcCnt">取得回数</param>
        /// <param name="Addr">アドレス</param>
        /// <param name="Size">サイズ</param>
        /// <returns>true:成功 false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
            // Only row 0 exists, so a count of 1 or more returns false and leaves Addr and Size
            // untouched. A negative count throws IndexOutOfRangeException, and a table not yet set
            // throws NullReferenceException.
            if (GetCamEvrProcCnt < 1)
            {
                // The address is narrowed to short and the size to sbyte before conversion, so a
                // size must stay within 0 to 127 to keep its sign.
                Addr = SaCamStdafx2.__hex_box((short)CAM_EXZOOM_316L_DAT[GetCamEvrProcCnt, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_EXZOOM_316L_DAT[GetCamEvrProcCnt, 1]);

                return true;
            }

            return false;
        }
        #endregion
    }
}
