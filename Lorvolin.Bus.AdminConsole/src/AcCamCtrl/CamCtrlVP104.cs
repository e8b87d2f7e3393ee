/*
 * Extends the VP101 controller for the VP104 model by reading one block of camera data through the
 * cam_evr CGI. DownloadSetupFile first fills the static address and size table, which
 * CamEvrAddrSizeGet reads by row index. GetCamEvr uses that row for a single request while the
 * inherited counter m_GetCamEvrProcCnt is below one; after that it reports completion without
 * sending a request. The address, size and data script variables in the reply become the address
 * bytes, size bytes and response bytes that the caller receives.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using static Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public class CamCtrlVP104 : CamCtrlVP101
    {

        /// <summary>
        /// Holds one row: an address, a size and a third value. It stays null until
        /// CamEvrAddrSizeSet runs, so a read before then throws and GetCamEvr returns ERR_ETC.
        /// </summary>
        protected static int[,] CAM_EXZOOM_104_DAT;

        /// <summary>
        /// モデル番号
        /// </summary>
        public override int ModelNo
        {
            get
            {
                return (int)DefineDef.ModelNoDef.MODEL_VP104; // VP104
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlVP104()
        {
            return;
        }

        /// <summary>
        /// カメラ設置情報ファイルのダウンロード処理
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strWinSavePath">Win側保存パス</param>
        /// <param name="strWinSaveFileName">Win側保存ファイル名</param>
        /// <returns>エラーコード</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Fills CAM_EXZOOM_104_DAT before the download, because GetCamEvr reads it through
            // CamEvrAddrSizeGet.
            CamEvrAddrSizeSet();

            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, DefineDef.FTP_USE_ALL_FILES, bHttps);
        }

        /// <summary>
        /// 機器の設定値取得処理(Get CGI のカメラ部データ取得)
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="numData">件数データ</param>
        /// <param name="addData">要求アドレスデータ</param>
        /// <param name="sizeData">要求データ長データ</param>
        /// <param name="resData">応答データ(CGIデータ)※参照渡しで受け取る</param>
        /// <param name="bHttps">bool</param>
        /// <returns>エラーコード</returns>
        protected override int GetCamEvr(IPAddress ipAddr,
                                                ref Byte[] numData, ref Byte[] addData, ref Byte[] sizeData,
                                                ref Byte[] resData, bool bHttps)
        {
            int iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_OK);

            string strAddr = null;
            string strSize = null;
            DateTime start = DateTime.Now;
            try
            {
                string strUserName = this.m_strAdminUserName;
                string strPassword = this.m_strAdminPassword;
                int port = this.m_nHttpPortNo;
                ProtocolHttp httpServer = new ProtocolHttp(ipAddr, port, strUserName, strPassword);
                if (bHttps == true)
                {
                    httpServer.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());

                }

                WebResult webRet = null;

                // Only pass 0 sets m_GetCamEvrProcFlg and sends a request. From pass 1 on, the
                // flag is cleared and OK is returned with the outputs untouched.
                if (m_GetCamEvrProcCnt < 1)
                {
                    m_GetCamEvrProcFlg = true;

                    // アドレスとサイズの取得
                    if (CamEvrAddrSizeGet(m_GetCamEvrProcCnt, ref strAddr, ref strSize) == false)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                 m_GetCamEvrProcCnt));
                    }

                    string requestCGI = String.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", strAddr, strSize);
                    webRet = httpServer.HttpGet(requestCGI, StdProtocolCommon.ResponseTypes.String, bHttps);
                    if (!httpServer.IsSuccess(webRet.StatusCode))
                    {
                        //通信エラー
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                 webRet.StatusCode));
                    }

                    string camData = string.Copy(webRet.ResponseString);

                    int East_navAt = 0;
                    Encoding utf8_enc = Encoding.UTF8;

                    // The address value starts 16 characters after the start of "var sAddress", 4
                    // past its end, and runs to the next double quote. It is parsed as hex into 16
                    // bits, so more than four hex digits overflow and end as ERR_ETC.
                    East_navAt = camData.IndexOf("var sAddress", 0);
                    int start_ofs = East_navAt + 16;
                    int len = camData.IndexOf('"', start_ofs) - start_ofs;
                    UInt16 j = (UInt16)Int16.Parse(camData.Substring(start_ofs, len), System.Globalization.NumberStyles.AllowHexSpecifier);

                    // バイト順を反転
                    Byte[] bigAddData = System.BitConverter.GetBytes(j);
                    // GetBytes returns the bytes in host order, so reversing them gives the high
                    // byte first on a little-endian machine. Example: 023C gives the bytes 3C 02,
                    // which are reversed to 02 3C.
                    Byte[] ltlAddData = new Byte[bigAddData.Length];
                    for (int i = 0; i < ltlAddData.Length; i++)
                    {
                        ltlAddData[i] = bigAddData[bigAddData.Length - 1 - i];
                    }
                    addData = ltlAddData;

                    // Each marker is searched for after the previous one, so sAddress, sSize and
                    // sData must appear in that order. The sSize value starts 13 characters in, 4
                    // past the end of its 9-character marker.
                    East_navAt = camData.IndexOf("var sSize", East_navAt + 1);
                    start_ofs = East_navAt + 13;
                    len = camData.IndexOf('"', start_ofs) - start_ofs;
                    UInt16 l = (UInt16)Int16.Parse(camData.Substring(start_ofs, len), System.Globalization.NumberStyles.AllowHexSpecifier);
                    // Unlike the address bytes, the size bytes are kept in host order.
                    Byte[] bigSizeData = System.BitConverter.GetBytes(l);
                    sizeData = bigSizeData;

                    East_navAt = camData.IndexOf("var sData", East_navAt + 1);
                    East_navAt = East_navAt + 13;
                    int len2 = camData.IndexOf('"', East_navAt) - East_navAt;

                    // The data text is passed on as its UTF-8 bytes and replaces resData rather
                    // than being appended to it.
                    string tbl_sData = camData.Substring(East_navAt, len2);

                    Byte[] bytScCamEvr = new Byte[utf8_enc.GetByteCount(tbl_sData)];
                    bytScCamEvr = utf8_enc.GetBytes(tbl_sData);

                    resData = bytScCamEvr;

                    // numData is the 16-bit count 1 in host byte order, meaning one block was
                    // read.
                    UInt16 k = (UInt16)Int16.Parse(string.Format("1"), System.Globalization.NumberStyles.AllowHexSpecifier);
                    Byte[] one = System.BitConverter.GetBytes(k);
                    numData = one;

                    iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                    (int)DefineDef.AcRecCamCtrlErrorDef.ERR_OK);
                }
                else
                {
                    m_GetCamEvrProcFlg = false;

                    iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                    (int)DefineDef.AcRecCamCtrlErrorDef.ERR_OK);

                    // Returning from inside the try block still runs the finally block, so this
                    // pass is also logged as OK.
                    return iRet;
                }

            }
            catch (AdminConsoleException ace)
            {
                WriteAppLog(ace);
                iRet = ace.ErrorCode;
            }
            catch (Exception e)
            {
                WriteAppLog(e);
                iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_ETC);

            }

            finally
            {
                string strResult = "";
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                TimeSpan t = DateTime.Now - start;
                Debug.WriteLine(String.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                t.TotalSeconds,
                ConvertIp.ToString(ipAddr.GetAddressBytes()),
                strResult));

            }
            return iRet;
        }

        protected override void CamEvrAddrSizeSet()
        {
            CAM_EXZOOM_104_DAT = new int[,] { { 0x023C, 0x1, 0x0 } };
        }

        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
            if (GetCamEvrProcCnt < 1)
            {
                // Only row 0 exists. The address is narrowed to short and the size to sbyte before
                // each is formatted with __hex_box.
                Addr = __hex_box((short)CAM_EXZOOM_104_DAT[GetCamEvrProcCnt, 0]);
                Size = __hex_box((sbyte)CAM_EXZOOM_104_DAT[GetCamEvrProcCnt, 1]);
                return true;
            }
            else
            {
                // A later pass has no row to read. GetCamEvr turns this false into an error code
                // that carries the pass number.
                return false;
            }
        }
    }
}
