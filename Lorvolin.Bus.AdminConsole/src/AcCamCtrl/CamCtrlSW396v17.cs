/*
 * Reads a camera's settings block by block over HTTP. Fixed tables of address and size pairs drive
 * the reads: CamEvrAddrSizeSet fills the tables, CamEvrAddrSizeGet maps a counter value to one
 * row, and GetCamEvr fetches that row from the camera's cam_evr CGI and unpacks the reply into
 * byte arrays for the caller. The counter m_GetCamEvrProcCnt is only read in these methods, never
 * advanced. Once it reaches 737, m_GetCamEvrProcFlg is cleared to show every row has been read.
 * Failures become result codes rather than thrown exceptions.
 */
using System;
using System.Text;
using System.Net;
using System.Globalization;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SW396 v17用カメラ制御クラス
    /// </summary>
    public class CamCtrlSW396v17 : CamCtrlSW396
    {
        #region field
        /// <summary>FOG対象テーブル、AddrとSize</summary>
        protected static int[,] CAM_FOG_396_DAT;
        #endregion

        #region client-server

        /// <summary>カメラ設定を取得する</summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="numData">ポインタ</param>
        /// <param name="addData">アドレスデータ</param>
        /// <param name="sizeData">サイズデータ</param>
        /// <param name="resData">フォーマットデータ</param>
        /// <param name="bHttps">httpsフラグ</param>
        /// <returns>処理結果コード</returns>
        protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData,
            ref byte[] sizeData, ref byte[] resData, bool bHttps)
        {
            // Every path overwrites this before the finally block reads it.
            int returnValue = 0;
            // Start time for the elapsed-time line logged in the finally block.
            DateTime startTime = DateTime.Now;
            string strResult = null;

            string strSize = null;
            string strAddr = null;

            try
            {
                WebResult result = null;

                Encoding encData;

                int nLen;
                int nIndex;

                // The admin credentials and HTTP port come from instance fields and are handed to
                // ProtocolHttp.
                string strPass = m_strAdminPassword;
                string strUser = m_strAdminUserName;
                int nPort = m_nHttpPortNo;

                //Httpリクエスト発行用クラス
                ProtocolHttp http = new ProtocolHttp(ipAddr, nPort, strUser, strPass);

                // For HTTPS the host is also given as the text form of ipAddr.
                if (bHttps == true)
                {
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                int count;//レコーダカメラ聞き出し設定値カウンタ
                count = m_GetCamEvrProcCnt;

                // 737 is the total table row count: 256 camera + 256 VMD + 1 preset + 2 auto pan +
                // 206 patrol + 4 auto tracking + 10 privacy + 1 direction + 1 fog.
                if (count < 737)
                {
                    // Stays true while rows remain to be read.
                    m_GetCamEvrProcFlg = true;

                    // A false return needs a count of 737 or more, which the check above excludes.
                    // A negative count instead throws IndexOutOfRangeException in the lookup and
                    // reaches the general catch.
                    if (false == CamEvrAddrSizeGet(count, ref strAddr, ref strSize))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(ResultCode.DEC_CMN_PARAMERR_CGI_CODE, m_GetCamEvrProcCnt));
                    }

                    // Example: counter 300 selects VMD row 44, so address 20992 + 48 × 44 = 23104
                    // and size 48, each passed through __hex_box before being put in the query.
                    string path = string.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", strAddr, strSize);
                    result = http.HttpGet(path, StdProtocolCommon.ResponseTypes.String, bHttps);
                    // A non-success HTTP status is packed into the result code in place of a
                    // detail value.
                    if (http.IsSuccess(result.StatusCode) == false)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(ResultCode.DEC_CMN_PARAMERR_CGI_CODE, result.StatusCode));
                    }
                    //型変換
                    strResult = string.Copy(result.ResponseString);

                    int index = 0;

                    string strHead;
                    byte[] nResult;
                    ushort _no;
                    byte[] _nResult;
                    ushort _size;
                    byte[] _sResult;
                    string _doc;
                    object[] _noO;

                    encData = Encoding.UTF8;

                    // Var Address
                    index = strResult.IndexOf("var sAddress", 0);
                    // The offset 16 is the 12 characters of "var sAddress" plus 4 more before the
                    // value. sSize and sData use the same +4.
                    nIndex = index + 16;
                    // The value runs up to the next double quote.
                    nLen = strResult.IndexOf('\"', nIndex) - nIndex;
                    // The text is parsed as hex into a ushort. Non-hex text, or a value over FFFF,
                    // throws and ends in the general catch as an invalid-parameter code.
                    _no = ushort.Parse(strResult.Substring(nIndex, nLen), NumberStyles.AllowHexSpecifier);
                    nResult = BitConverter.GetBytes(_no);

                    byte[] aResult = new byte[nResult.Length];
                    // BitConverter order follows the machine, so reversing puts the high byte
                    // first on a little-endian machine. Example: 0x5A40 (23104) becomes {0x5A,
                    // 0x40}.
                    for (int i = 0; i < aResult.Length; i++)
                    {
                        aResult[i] = nResult[nResult.Length - i - 1];
                    }
                    addData = aResult;

                    // Var Size
                    index = strResult.IndexOf("var sSize", index + 1);
                    // The search starts after the sAddress match, so the reply must list sAddress,
                    // sSize and sData in that order.
                    nIndex = index + "var sSize".Length + 4;
                    nLen = strResult.IndexOf('\"', nIndex) - nIndex;


                    _size = ushort.Parse(strResult.Substring(nIndex, nLen), NumberStyles.AllowHexSpecifier);


                    // Unlike the address, the size bytes are kept in BitConverter order, not
                    // reversed.
                    _sResult = BitConverter.GetBytes(_size);
                    sizeData = _sResult;

                    // Var Data
                    index = strResult.IndexOf("var sData", index + 1);
                    index += "var sData".Length + 4;

                    nLen = strResult.IndexOf('\"', index) - index;



                    // The data text is taken as it stands between the quotes and is not
                    // hex-decoded here.
                    strHead = strResult.Substring(index, nLen);


                    _doc = string.Copy(strHead);

                    byte[] dResult = new byte[encData.GetByteCount(_doc)];
                    // resData receives the UTF-8 bytes of that text, one byte per ASCII character.
                    dResult = encData.GetBytes(_doc);

                    byte[] rResult = dResult;

                    resData = rResult;



                    _noO = new object[] { };
                    // Formatting "1" with no arguments gives "1", so the item count is always 1.
                    _no = ushort.Parse(string.Format("1", _noO));//項目数
                    _nResult = BitConverter.GetBytes(_no);

                    numData = _nResult;
                    returnValue = DeviceCtrl.MakeDllRetCode(ResultCode.SUCCESS, ResultCode.RC_SUCCESS);
                }
                else
                {
                    // With the counter at 737 or beyond, no request is sent. The ref outputs are
                    // left as they are and success is returned.
                    m_GetCamEvrProcFlg = false;
                    returnValue = DeviceCtrl.MakeDllRetCode(ResultCode.SUCCESS, ResultCode.RC_SUCCESS);
                    return returnValue;
                }
            }
            catch (AdminConsoleException e)
            {
                // Application exceptions already carry a packed result code, which is returned as
                // it is.
                WriteAppLog(e);

                returnValue = e.ErrorCode;
            }
            catch (Exception e)
            {
                WriteAppLog(e);

                // Any other failure, such as a parse error or a table not yet filled, is reported
                // as an invalid parameter.
                returnValue = DeviceCtrl.MakeDllRetCode(ResultCode.DEC_CMN_PARAMERR_CGI_CODE, ResultCode.RC_NG_INVALID_PARAM);
            }
            finally
            {
                string str;
                // This tests whether returnValue is a success code.
                // The timing line is logged on every path.
                if (DeviceCtrl.IsSuccess(returnValue))
                {
                    str = "OK";
                }
                else
                {
                    str = "NG";
                }
                // Measured from startTime, so it includes the HTTP round trip.
                TimeSpan ts = DateTime.Now - startTime;
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), str));
            }
            return returnValue;
        }
        #endregion

        #region private method

        /// <summary>カメラ設定取得対象のアドレスとサイズのテーブルを設定する</summary>
        protected override void CamEvrAddrSizeSet()
        {
            // カメラ部設定（8704(x2200)から48byte単位で256個）
            int[,] evrTable = new int[256, 3];
            // Rows run from 8704 (row 0) to 8704 + 48 × 255 = 20944 (row 255). The third column is
            // 0 in every table and CamEvrAddrSizeGet never reads it.
            for (int i = 0; i < 256; i++)
            {
                evrTable[i, 0] = 8704 + (48 * i);
                evrTable[i, 1] = 48;
                evrTable[i, 2] = 0;
            }
            // CamEvrAddrSizeGet reads these tables, so this method must run before any lookup.
            CAM_EVR_396_DAT = evrTable;

            // VMD（20992(x5200)から48byte単位で256個）
            int[,] vmdTable = new int[256, 3];
            for (int i = 0; i < 256; i++)
            {
                // VMD rows run from 20992 up to 20992 + 48 × 255 = 33232.
                vmdTable[i, 0] = 20992 + (48 * i);
                vmdTable[i, 1] = 48;
                vmdTable[i, 2] = 0;
            }
            CAM_VMD_396_DAT = vmdTable;

            // プリセット
            CAM_PRISET_396_DAT = new int[,] {
                { 608, 32, 0 }
            };

            // オートパン
            CAM_AUTOPAN_396_DAT = new int[,] {
                { 571, 1, 0 },
                { 592, 14, 0 }
            };

            // パトロール（先頭以降は33280(x8200)から80byte単位で205個）
            int[,] patrolTable = new int[206, 3];
            // Patrol row 0 is a single byte at 606. Rows 1 to 205 start at 33280, so row 205 is at
            // 33280 + 80 × 204 = 49600.
            patrolTable[0, 0] = 606;
            patrolTable[0, 1] = 1;
            patrolTable[0, 2] = 0;
            for (int i = 1; i < 206; i++)
            {
                patrolTable[i, 0] = 33280 + (80 * (i - 1));
                patrolTable[i, 1] = 80;
                patrolTable[i, 2] = 0;
            }
            CAM_PATROL_396_DAT = patrolTable;

            // オートトラッキング
            CAM_AUTOTRAKING_396_DAT = new int[,] {
                { 643, 7, 0 },
                { 761, 6, 0 },
                { 8448, 80, 0 },
                { 8528, 72, 0 }
            };

            // プライバシーゾーン
            CAM_PRIVACY_396_DAT = new int[,] {
                { 576, 2, 0 },
                { 7680, 8, 0 },
                { 7688, 18, 0 },
                { 7706, 18, 0 },
                { 7724, 18, 0 },
                { 7742, 18, 0 },
                { 7760, 18, 0 },
                { 7778, 18, 0 },
                { 7796, 18, 0 },
                { 7814, 18, 0 }
            };

            // 方位
            CAM_DIRECTION_396_DAT = new int[,] {
                { 8432, 10, 0 }
            };

            // FOG
            CAM_FOG_396_DAT = new int[,] {
                { 555, 2, 0 }
            };
        }

        /// <summary>カメラ設定情報を取得する</summary>
        /// <param name="GetCamEvrProcCnt">カウンタ</param>
        /// <param name="Addr">アドレス</param>
        /// <param name="Size">サイズ</param>
        /// <returns>処理結果</returns>
        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
            // Counter ranges map to tables in order, and each branch subtracts its range start to
            // get the row. Example: 517 lies in 515–720, so it is patrol row 2, address 33360,
            // size 80.
            if (GetCamEvrProcCnt < 256)
            {
                // The address is cast to short and the size to sbyte before formatting. Every size
                // in these tables is at most 80.
                Addr = SaCamStdafx2.__hex_box((short)CAM_EVR_396_DAT[GetCamEvrProcCnt, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_EVR_396_DAT[GetCamEvrProcCnt, 1]);
                return true;
            }
            else
            {
                if (GetCamEvrProcCnt < 512)
                {
                    // 256–511 map to VMD rows 0–255.
                    int vmd_cnt = GetCamEvrProcCnt - 256;
                    Addr = SaCamStdafx2.__hex_box((short)CAM_VMD_396_DAT[vmd_cnt, 0]);
                    Size = SaCamStdafx2.__hex_box((sbyte)CAM_VMD_396_DAT[vmd_cnt, 1]);
                    return true;
                }
                else if (GetCamEvrProcCnt < 513)
                {
                    // Only 512 reaches the single preset row.
                    int presetRow = GetCamEvrProcCnt - 512;
                    Addr = SaCamStdafx2.__hex_box((short)CAM_PRISET_396_DAT[presetRow, 0]);
                    Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRISET_396_DAT[presetRow, 1]);
                    return true;
                }
                else if (GetCamEvrProcCnt < 515)
                {
                    // 513 and 514 select the two auto pan rows.
                    int autoPanRow = GetCamEvrProcCnt - 513;
                    Addr = SaCamStdafx2.__hex_box((short)CAM_AUTOPAN_396_DAT[autoPanRow, 0]);
                    Size = SaCamStdafx2.__hex_box((sbyte)CAM_AUTOPAN_396_DAT[autoPanRow, 1]);
                    return true;
                }
                else if (GetCamEvrProcCnt < 721)
                {
                    // 515–720 cover all 206 patrol rows, including the one-byte row 0.
                    int patrolRow = GetCamEvrProcCnt - 515;
                    Addr = SaCamStdafx2.__hex_box((short)CAM_PATROL_396_DAT[patrolRow, 0]);
                    Size = SaCamStdafx2.__hex_box((sbyte)CAM_PATROL_396_DAT[patrolRow, 1]);
                    return true;
                }
                else if (GetCamEvrProcCnt < 725)
                {
                    // 721–724 cover the four auto tracking rows.
                    int autoTrackingRow = GetCamEvrProcCnt - 721;
                    Addr = SaCamStdafx2.__hex_box((short)CAM_AUTOTRAKING_396_DAT[autoTrackingRow, 0]);
                    Size = SaCamStdafx2.__hex_box((sbyte)CAM_AUTOTRAKING_396_DAT[autoTrackingRow, 1]);
                    return true;
                }
                else if (GetCamEvrProcCnt < 735)
                {
                    // 725–734 cover the ten privacy zone rows.
                    int privacyRow = GetCamEvrProcCnt - 725;
                    Addr = SaCamStdafx2.__hex_box((short)CAM_PRIVACY_396_DAT[privacyRow, 0]);
                    Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRIVACY_396_DAT[privacyRow, 1]);
                    return true;
                }
                else if (GetCamEvrProcCnt < 736)
                {
                    // Only 735 reaches the direction row.
                    int directionRow = GetCamEvrProcCnt - 735;
                    Addr = SaCamStdafx2.__hex_box((short)CAM_DIRECTION_396_DAT[directionRow, 0]);
                    Size = SaCamStdafx2.__hex_box((sbyte)CAM_DIRECTION_396_DAT[directionRow, 1]);
                    return true;
                }
                else if (GetCamEvrProcCnt < 737)
                {
                    // Only 736 reaches the fog row, read from the table this class declares and
                    // fills.
                    int fogRow = GetCamEvrProcCnt - 736;
                    Addr = SaCamStdafx2.__hex_box((short)CAM_FOG_396_DAT[fogRow, 0]);
                    Size = SaCamStdafx2.__hex_box((sbyte)CAM_FOG_396_DAT[fogRow, 1]);
                    return true;
                }
                else
                {
                    // Counts of 737 or more have no row. GetCamEvr turns this into a CGI parameter
                    // error carrying the counter.
                    return false;
                }
            }
        }
        #endregion
    }
}
