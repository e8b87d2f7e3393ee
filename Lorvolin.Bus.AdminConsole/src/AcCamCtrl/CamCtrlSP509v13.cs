/*
 * Reads two camera log areas from an SP509-family camera over HTTP or HTTPS and hands the parsed
 * address, size, data and a record count back to the caller as byte arrays. DownloadSetupFile
 * first fills two static one-row tables, and CamEvrAddrSizeGet later turns the zoom or fog row
 * into the address and size strings for the cam_evr CGI request. GetCamEvr picks the row from
 * m_GetCamEvrProcCnt, where 0 means zoom, 1 means fog and 2 or more means no request. Errors
 * become result codes rather than exceptions. CamCtrlSP307 reuses all of this behaviour and only
 * reports a different model number.
 */
using System;
using System.Text;

using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;


namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SP509用カメラ制御機能クラス
    /// </summary>
    public class CamCtrlSP509v13 : CamCtrlSP509
    {
        //最大ゴロクログデータ（SP509用）
        protected static int[,] CAM_EXZOOM_509_DAT;
        //最大ゴロクログデータ（SP509用）
        protected static int[,] CAM_FOG_509_DAT;

        /// <summary>
        /// 環境保存ファイルダウンロード
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strWinSavePath">保存フォルダパス</param>
        /// <param name="strWinSaveFileName">保存ファイル名</param>
        /// <returns>以下の戻り値情報を引数として、CamCtrlMessageRetItemのgetErrorMessageメソッドを呼び出して、エラー情報を含むエラーメッセージテキストを取得する。</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Fills CAM_EXZOOM_509_DAT and CAM_FOG_509_DAT. CamEvrAddrSizeGet indexes both arrays,
            // and this is the only code here that assigns them, so they stay null until it runs.
            CamEvrAddrSizeSet();

            // The result code of the shared multi-step download is returned unchanged.
            return (DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false, 2, bHttps));
        }

        /// <summary>
        /// カメラ部データ取得
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="numData">最大ゴロク件数</param>
        /// <param name="addData">ログ領域アドレス</param>
        /// <param name="sizeData">ログ領域サイズ</param>
        /// <param name="resData">ログ領域データ</param>
        /// <returns>以下の戻り値情報を引数として、CamCtrlMessageRetItemのgetErrorMessageメソッドを呼び出して、エラー情報を含むエラーメッセージテキストを取得する。</returns>
        protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
        {
            // Starts as success. Every error path below overwrites it, and the finally block reads
            // it to log OK or NG.
            int iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.RET_KIND_NORMAL, DeviceCtrl.SUCCESS_RET_CODE);
            //ログ領域アドレス
            string strBOXK1 = null;
            //ログ領域アドレスサイズ
            string strBOXK2 = null;

            // Start time for the elapsed-seconds figure written in the finally block.
            DateTime dt = DateTime.Now;
            string strResult = null;
        
            try
            {
                //レスポンス文字列
                string strHttpData = null;

                //おなじみのものです
                WebResult HttpResultData = null;

                string _admin = m_strAdminPassword;
        		string _name = m_strAdminUserName;
		
		        int _port = m_nHttpPortNo;
                //プロトコルクラス生成
                ProtocolHttp Prot = new ProtocolHttp(ipAddr, _port, _name, _admin);

                if (bHttps)
                {
                    // Over HTTPS the host is set from the dotted text form of the same address.
                    Prot.HostAddressHttps = AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // Counts 0 and 1 each fetch one log area. From 2 upward no request is sent and
                // success is returned.
                if (m_GetCamEvrProcCnt < 2)
                {
                    m_GetCamEvrProcFlg = true;
                    //ログ領域アドレス設定
                    if (CamEvrAddrSizeGet(m_GetCamEvrProcCnt, ref strBOXK1, ref strBOXK2) == false)
                    {
                        // CamEvrAddrSizeGet returns false only for counts above 1. The count is
                        // packed into the error code as its detail.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.RET_KIND_ERR_GETCAMEVR, m_GetCamEvrProcCnt));
                    }
                    //ログ領域データ取得CGI
                    string strCGI = string.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", strBOXK1, strBOXK2);
                    //ログ領域データ取得コマンドのリクエスト送信
                    HttpResultData = Prot.HttpGet(strCGI, ProtocolHttp.ResponseTypes.String, bHttps);

                    // A non-success HTTP status is packed into the error code, and the parsing
                    // below is skipped.
                    if (Prot.IsSuccess(HttpResultData.StatusCode) == false)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.RET_KIND_ERR_GETCAMEVR, HttpResultData.StatusCode));
                    }

                    //コマンドのリクエスト結果
                    strHttpData = string.Copy(HttpResultData.ResponseString);

                    int index = 0;
                    int len;

                    //下記の部分のパースです
                    //var sAddress = "01E2",
                    Encoding utf8 = Encoding.UTF8;
                    index = strHttpData.IndexOf("var sAddress");
                    // The 4 skips the text between the name and the opening quote. For `var
                    // sAddress = "01E2",` those four characters are space, '=', space and '"', so
                    // start lands on '0' and len covers "01E2". If the name is missing, IndexOf
                    // gives -1 and the resulting parse exception falls to the general catch.
                    int start = index + "var sAddress".Length + 4;
                    len = strHttpData.IndexOf('"', start) - start;
                    // The value is read as hex, so "01E2" gives 0x01E2.
                    ushort US = ushort.Parse(strHttpData.Substring(start, len), System.Globalization.NumberStyles.AllowHexSpecifier);
                    //バイトオーダー変換
                    byte[] addr_byte_a = BitConverter.GetBytes(US);
                    byte[] addr_byte_b = new byte[addr_byte_a.Length];
                    // Reverses the bytes from BitConverter, which come in machine order. On a
                    // little-endian machine, [E2,01] becomes [01,E2], which is big-endian.
                    for (int i = 0; i < addr_byte_b.Length; i++)
                    {
                        addr_byte_b[i] = addr_byte_a[addr_byte_a.Length - 1 - i];
                    }
                    addData = addr_byte_b;

                    //下記の部分のパースです
                    //var sSize = "0A",
                    index = strHttpData.IndexOf("var sSize", index + 1);
                    start = index + "var sSize".Length + 4;
                    len = strHttpData.IndexOf('"', start) - start;
                    ushort US2 = ushort.Parse(strHttpData.Substring(start, len), System.Globalization.NumberStyles.AllowHexSpecifier);
                    // Unlike the address, the size bytes are kept in machine order, so "0A" gives
                    // [0A,00] on a little-endian machine.
                    byte[] addr_byte2 = BitConverter.GetBytes(US2);
                    sizeData = addr_byte2;

                    //下記の部分のパースです
                    //var sData = "",
                    index = strHttpData.IndexOf("var sData", index + 1);
                    start = index + "var sData".Length + 4;
                    len = strHttpData.IndexOf('"', start) - start;
                    string str_data = strHttpData.Substring(start, len);
                    // The sized array is discarded at once, because GetBytes returns a new array
                    // holding the UTF-8 bytes of the text between the quotes.
                    byte[] data_byte = new byte[utf8.GetByteCount(str_data)];
                    data_byte = utf8.GetBytes(str_data);
                    resData = data_byte;

                    //件数取得
                    US = ushort.Parse(string.Format("{0}", 1), System.Globalization.NumberStyles.AllowHexSpecifier);
                    byte[] data_byte2 = BitConverter.GetBytes(US);
                    numData = data_byte2;

                    iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.RET_KIND_NORMAL, DeviceCtrl.SUCCESS_RET_CODE);
                }
                else
                {
                    // No ref output is assigned here, so the caller's arrays keep whatever they
                    // held before. The finally block still runs for this return and logs OK.
                    m_GetCamEvrProcFlg = false;
                    iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.RET_KIND_NORMAL, DeviceCtrl.SUCCESS_RET_CODE);
                    return (iRet);
                }

            }
            catch (AdminConsoleException e)
            {
                // Logs the error and returns its packed code.
                WriteAppLog(e);
                iRet = e.ErrorCode;
            }
            catch (Exception e)
            {
                // Any other exception, such as a parse failure on a malformed response, is
                // reported with the unknown-exception detail code.
                WriteAppLog(e);
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.RET_KIND_ERR_GETCAMEVR, DeviceCtrl.UNKNOWN_EXCEPTION_ERR_CODE);

            }
            finally
            {
                // 2013.09追加 処理結果OKの場合は"OK"、エラーの場合は"NG"を設定
                if (DeviceCtrl.IsSuccess(iRet))
                {
                    // Only the debug trace below uses this text; the returned code does not depend
                    // on it.
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                // 2013.09追加 ここまで
                TimeSpan ts = DateTime.Now - dt;
                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }
            return (iRet);
        }
    
        /// <summary>
        /// 最大ゴロクログデータ設定
        /// </summary>
        protected override void CamEvrAddrSizeSet()
        {
            //最大ゴロクログデータ（SP509用）
            CAM_EXZOOM_509_DAT = new int[1, 3] { {0x0228, 0x02, 0x00} };
            //最大ゴロクログデータ（SP509用）
            CAM_FOG_509_DAT = new int[1, 3] { {0x02FB, 0x02, 0x00} };
    
        }


        /// <summary>
        /// 最大ゴロクログデータ取得
        /// </summary>
        /// <param name="GetCamEvrProcCnt">最大ゴロク取得回数</param>
        /// <param name="Addr">ログ領域アドレス</param>
        /// <param name="Size">ログ領域アドレスサイズ</param>
        /// <returns></returns>
        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
    
            // Count 0 reads row 0 of the zoom table. The address goes to the formatter as a short
            // and the size as an sbyte, so 0x0228 and 0x02 are passed for zoom.
            if (GetCamEvrProcCnt < 1) // 最大倍率ログ領域アドレス取得
            {
                Addr = AcDocument.SaCamStdafx2.__hex_box((short)CAM_EXZOOM_509_DAT[GetCamEvrProcCnt, 0]);
                Size = AcDocument.SaCamStdafx2.__hex_box((sbyte)CAM_EXZOOM_509_DAT[GetCamEvrProcCnt, 1]);
            }
            else if (GetCamEvrProcCnt == 1) // 最大FOG時間ログ領域アドレス取得
            {
                // The fog table has a single row, so count 1 maps to row 0.
                int index = GetCamEvrProcCnt - 1;
                Addr = AcDocument.SaCamStdafx2.__hex_box((short)CAM_FOG_509_DAT[index, 0]);
                Size = AcDocument.SaCamStdafx2.__hex_box((sbyte)CAM_FOG_509_DAT[index, 1]);
            }
            else
            {
                // 取得回数が最大ゴロク取得回数を超えた場合
                return (false);
            }		
            return (true);

        }
    }

    /// <summary>
    /// SP307用カメラ制御機能クラス
    /// </summary>
    public class CamCtrlSP307 : CamCtrlSP509v13
    {
        /// <summary>
        /// 機種No.取得
        /// </summary>
        public override int ModelNo
        {
            get
            {
                // A fixed model number for this subclass; every other member is inherited
                // unchanged from the SP509v13 class.
                return (123);
            }
        }
    }
}
