/*
 * Drives an SC-364 camera over HTTP CGI and FTP. It extends the SC-384 v4.2 controller with two
 * extra camera memory sections: pan-tilt range and distortion compensation. DownloadSetupFile
 * builds the static address tables and then hands off to the shared multi-camera download.
 * UploadProperty checks a local PCS file and splits it into model configuration, setup text and
 * camera memory blocks, then writes them to the device in a fixed order around enabling FTP.
 * Memory reads go one block per call: a shared counter selects a table row through
 * CamEvrAddrSizeGet, and GetCamEvr fetches it with credentials held in instance fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;


namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    ///     機能：カメラ操作SC-364クラス
    ///     詳細：カメラ操作SC-364クラスメソッド（パブリック、プロテクト、プライベート）を提供する。
    /// </summary>
    public class CamCtrlSC364 : CamCtrlSC384v42
    {
        #region public定義

        /// <summary>
        /// パン・チルト範囲のアドレスとデータサイズ
        /// </summary>
        protected static int[,] CAM_PTRANGE_364_DAT;

        /// <summary>
        /// 歪補正のアドレスとデータサイズ
        /// </summary>
        protected static int[,] CAM_DISTCOMP_364_DAT;

        /// <summary>
        ///     機能：カメラのモデル№取得
        ///     詳細：カメラのモデル№を取得する。
        /// </summary>
        public override int ModelNo
        {
            get
            {
                // Overrides the SC-384 v4.2 value, so code that branches on ModelNo treats this
                // controller as an SC-364.
                return (int) TypeCamera.ModelNo.SC364;
            }
        } // ModelNo

        // <summary>
        //     	コンストラクタ
        // </summary>
        // <remarks>
        //     引数無し（既定のコンストラクタ）
        // </remarks>
        public CamCtrlSC364()
        {
        }

        /// <summary>
        ///     	機能：SC-364のファイルをダウンロードする
        ///     	詳細：指定したパスにSC-364のファイルをダウンロードする
        /// </summary>
        /// <remarks>
        ///     ・SC-364のファイル(PCS)をダウンロードする。（ファイル名：8台分）
        ///     ※モデル情報（０ｘ０１）は除外する。
        /// </remarks>
        /// <param name="ipAddr">			録画機IPｱﾄﾞﾚｽ</param>
        /// <param name="strWinSavePath">	カメラのPCSファイルのWin保存先パス</param>
        /// <param name="strWinSaveFileName">カメラのPCSファイル名</param>
        /// <param name="bHttps">HTTP=false,HTTPS=true</param>
        /// <returns>処理結果</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // The address tables must be built before any download. The pan-tilt range and
            // distortion compensation rows read by CamEvrAddrSizeGet stay null until this call,
            // which also rebuilds the base tables.
            CamEvrAddrSizeSet();
            return DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false,bHttps);
        }

        /// <summary>
        ///     	機能：SC-364にプロパティファイルを書き込む。
        ///     	詳細：SC-364にプロパティファイルを書き込む。
        /// </summary>
        /// <remarks>
        ///     ・ローカルフォルダにあるPCSファイルをSC-364に書き込む。
        /// </remarks>
        /// <param name="ipAddr">		アドレスへのポインタ</param>
        /// <param name="httpPortNo">		HTTP ポート番号</param>
        /// <param name="ftpPortNo">	FTP ポート番号</param>
        /// <param name="userName">		管理者のユーザーネーム</param>
        /// <param name="password">		管理者のパスワード</param>
        /// <param name="uploadFileName">	フルパスで記入するファイル名</param>
        /// <param name="modelName">	DSCModelNameType</param>
        /// <param name="getInfo">		プロパティから取り込む情報</param>
        /// <param name="bHttps">HTTP=false,HTTPS=true</param>
        /// <returns>処理結果</returns>
        public override int UploadProperty(IPAddress ipAddr, int httpPortNo, int ftpPortNo, String userName, String password, string uploadFileName, string modelName, ref Bus.AdminConsole.AcRecCamCtrl.DeviceCtrl.StGetInfo getInfo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {

            int nRet; // 処理結果
            byte[] pcsBuf = null;
            string strSetdata = null;

            CamNetworkInfo network = null; // 情報を保持構造体

            AdminConsoleException aeEx = null;
            Exception ex = null;
            Encoding enc = Encoding.UTF8;
            strSetdata = String.Empty;
            string strExt = null;
            string strCamSystemVer;
            int nRet2;
            int nSize = 0;
            byte[] CamEvrNum = null;
            string[] CamEvrAdd = null;
            string[] CamEvrSize = null;
            string[] CamEvrRes = null;

            List<string> vlEvrNo = new List<string>();
            string[] VmdDataOG = null;
            network = null;

            try
            {
                if (null == ipAddr)
                {
                    throw new ArgumentNullException("ipAddr");
                }
                // Kept in instance fields so the later HTTP and FTP helpers, GetCamEvr among them,
                // connect with these credentials and ports. The values stay set after this method
                // returns, even after a failure.
                m_strAdminUserName = userName;
                m_strAdminPassword = password;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;

                strCamSystemVer = getInfo.ver;

                // PCSファイルが存在しない場合はエラー
                strExt = Path.GetExtension(uploadFileName);
                // The extension test ignores case, so ".PCS" and ".pcs" both pass. Any other
                // extension, or none, is rejected as a parameter error before the file is opened.
                if (0 != string.Compare(strExt, ".pcs", true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.FILE, (int) DeviceCtrl.RetCodeDtl.fl_ng_parameter_001);
                    throw new AdminConsoleException(nRet);
                }

                // A file that does not exist is reported as a disk-read error in the else branch,
                // not as a parameter error.
                if (File.Exists(uploadFileName))
                {
                    pcsBuf = File.ReadAllBytes(uploadFileName);
                    if (null == pcsBuf)
                    {
                        nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.FILE, (int) DeviceCtrl.RetCodeDtl.fl_ng_parameter_001);
                        throw new AdminConsoleException(nRet);
                    }

                    // ファイルの識別子をチェック
                    string strMark = enc.GetString(pcsBuf, 0, 2);
                    // The first two bytes must decode as UTF-8 to exactly "CS". A file shorter
                    // than four bytes throws when these bytes or header bytes 2 and 3 are read,
                    // and the general catch turns that into an upload-file error.
                    if (string.IsNullOrEmpty(strMark))
                    {
                        nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.CAMFILE, (int) DeviceCtrl.RetCodeDtl.fl_ng_invalidfile);
                        throw new AdminConsoleException(nRet);
                    }

                    if (strMark != "CS")
                    {
                        nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.CAMFILE, (int) DeviceCtrl.RetCodeDtl.fl_ng_invalidfile);
                        throw new AdminConsoleException(nRet);
                    }

                    int fileModelType = 0;
                    int nVersion = 0;
                    byte bVersion ;
                    byte bSytemType;
                    bVersion = pcsBuf[2];
                    if (!Int32.TryParse(bVersion.ToString(), out fileModelType))
                    {
                        nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RetCodeGrp.CAMFILE, (int)DeviceCtrl.RetCodeDtl.fl_ng_invalidfile);
                        throw new AdminConsoleException(nRet);
                    }
                    bSytemType = pcsBuf[3];
                    if (!Int32.TryParse(bSytemType.ToString(), out nVersion))
                    {
                        nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RetCodeGrp.CAMFILE, (int)DeviceCtrl.RetCodeDtl.fl_ng_invalidfile);
                        throw new AdminConsoleException(nRet);
                    }
                    // The file type is byte 2 times 16 plus byte 3. Bytes 0x00, 0x02 give 2 and
                    // are accepted; bytes 0x01, 0x00 give 16 and are rejected as an invalid camera
                    // file. Only types 1, 2 and 3 pass, and the type is passed to each PCS parsing
                    // helper below.
                    int nFileType = (fileModelType * 16) + nVersion;
                    if ((nFileType == 0x01) || (nFileType == 0x02) || (nFileType == 0x03))
                    {
                        // クラス内に機種別の設定情報を取り込む
                        nRet = GetSystemcfgFromPCSFile(ref pcsBuf, ref CamEvrNum, nFileType);
                        if (!DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        // 設定データをクラス内に取り込む（セットアップメニュー1データ部）
                        nRet = GetSetdataFromPCSFile(ref pcsBuf, ref strSetdata, nFileType);
                        if (!DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        // PCSからｶﾒﾗEVRの分割した情報を取得する
                        nRet = GetCamEvrFromPCSFile(ref pcsBuf, ref nSize, ref CamEvrAdd, ref CamEvrSize, ref CamEvrRes, nFileType);
                        // Each parsing step fills a local that a later upload uses. CamEvrNum goes
                        // to UploadFTPInfo, strSetdata goes to UploadSetdata1 and the FTPS
                        // parsing, and nSize with the address, size and response arrays goes to
                        // both camera memory uploads.
                        if (!DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        // 現在のシステム通常動作モード取得
                        byte[] tmpCamSys = null;
                        // Reads the device's current setup data before anything is written;
                        // UploadSetdata3 sends this copy back at the end. A failure here returns
                        // its code directly, bypassing both catch blocks and their debug output.
                        nRet2 = GetSetdata(ipAddr, ref tmpCamSys, bHttps);
                        if (!DeviceCtrl.IsSuccess(nRet2))
                        {
                            return nRet2;
                        }

                        //ＦＴＰ書込みが禁止されているかどうか確認する
                        nRet = CheckedFTPpermission(ipAddr, ref network,bHttps);
                        if (!DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        // When FTP access is off, the server is enabled with mode 1 so the uploads
                        // that follow can run. The FTP mode stored in the file is applied only
                        // after all uploads succeed.
                        if (network.CanAccessFtp == false)
                        {
                            //FTPサーバー機能を有効にする
                            nRet = SetFTPserver(ipAddr, 1, bHttps);
                            if (!DeviceCtrl.IsSuccess(nRet))
                            {
                                throw new AdminConsoleException(nRet);
                            }
                        }
                        // The upload order is fixed: UploadCamEvr2, then the setup menu 1 text,
                        // then UploadCamEvr, then the FTP info. Any failure throws, and every
                        // later step is skipped.
                        nRet = UploadCamEvr2(ipAddr, ref nSize, ref CamEvrAdd, ref CamEvrSize, ref CamEvrRes, bHttps);

                        if (!DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        // Sends the setup text taken from the file, calling UploadSetdata1 through
                        // a cast to CamCtrlSC384.
                        nRet = ((CamCtrlSC384)this).UploadSetdata1(ipAddr, strSetdata,bHttps);
                        if (!DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        nRet = UploadCamEvr(ipAddr, ref nSize, ref CamEvrAdd, ref CamEvrSize, ref CamEvrRes, bHttps);
                        if (!DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        // SetFTPInfo runs just before UploadFTPInfo. UploadFTPInfo receives the
                        // model configuration bytes from the file, a null VMD array and the
                        // network info obtained earlier.
                        SetFTPInfo();
                        nRet = ((CamCtrlNP502)this).UploadFTPInfo(ipAddr, CamEvrNum, VmdDataOG, network,bHttps);
                        if (!DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        // setdata1のFTP更新
                        int nFtpMode = 0;
                        // Finds the first "FTPS," entry in the setup text. The value starts one
                        // character past the comma and ends two characters before the next
                        // newline. For "FTPS,\"0\"\r\n" at position 0, the value starts at 6, the
                        // newline is at 9, and the length is 9 - 2 - 6 = 1, giving "0".
                        int nFtpPos = strSetdata.IndexOf("FTPS,", 0);
                        if (nFtpPos >= 0)
                        {
                            int nNewPos = nFtpPos + 6;
                            int nLength = strSetdata.IndexOf("\n", nNewPos) - 2 - nNewPos;
                            // With no later newline, IndexOf returns -1 and the length goes
                            // negative, so the value ends at the next double quote instead.
                            if (nLength < 0)
                            {
                                nLength = strSetdata.IndexOf("\"", nNewPos) - nNewPos;
                            }
                            string strFTPMode = strSetdata.Substring(nNewPos, nLength);

                            // A non-numeric value, or a missing "FTPS," entry, skips this call and
                            // leaves FTP as it was set earlier in this method.
                            if (Int32.TryParse(strFTPMode, out nFtpMode))
                            {
                                nRet = SetFTPserver(ipAddr, nFtpMode, bHttps);
                                if (!DeviceCtrl.IsSuccess(nRet))
                                {
                                    throw new AdminConsoleException(nRet);
                                }
                            }
                        }

                        //パネルデータへ送る
                        string strDummy = string.Empty;
                        long lDummy = 1;
                        // The setup data read from the device at the start is decoded as UTF-8 and
                        // sent back with a fixed count of 1.
                        strDummy = System.Text.Encoding.UTF8.GetString(tmpCamSys);

                        nRet = ((CamCtrlNP502)this).UploadSetdata3(ipAddr, strDummy, network, lDummy, bHttps);
                        if (!DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        // Reached only after every step above has succeeded.
                        nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.Normal, (int) DeviceCtrl.RetCodeDtl.Normal);
                    } 
                    else
                    {
                        nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RetCodeGrp.CAMFILE, (int)DeviceCtrl.RetCodeDtl.fl_ng_invalidfile);
                        throw new AdminConsoleException(nRet);
                    }
                }
                else
                {
                    nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.FILE, (int) DeviceCtrl.RetCodeDtl.fl_ng_diskread);
                    throw new AdminConsoleException(nRet);
                }
            }
            catch (AdminConsoleException in_aeEx)
            {
                // Errors raised inside this method already carry their own code, which is returned
                // unchanged.
                aeEx = in_aeEx;
                Debug.WriteLine(aeEx.ToString());
                nRet = aeEx.ErrorCode;
            }
            catch (Exception in_ex)
            {
                ex = in_ex;
                Debug.WriteLine(ex.ToString());
                // Any other exception, such as an I/O error or an index error while parsing the
                // file, is reported as an upload-file error.
                nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.FILE, (int) DeviceCtrl.RetCodeDtl.fl_ng_uploadfile);
            }
            return nRet;
        } // UploadProperty()

        /// <summary>
        /// カメラＥＶＲのアドレスとデータサイズの作成
        /// </summary>
        protected override void CamEvrAddrSizeSet()
        {
            // The base tables are built first, so the SC-364 rows add to the SC-384 sections
            // rather than replace them.
            base.CamEvrAddrSizeSet();

            // Each table holds one row {address, size, 0}, and CamEvrAddrSizeGet reads only the
            // first two columns. Both tables are static, so all instances share them and each call
            // replaces them.
            CAM_PTRANGE_364_DAT = new int[,]
                                      {
                                          {0x2070, 0x11, 0x00},
                                      };
            CAM_DISTCOMP_364_DAT = new int[,]
                                       {
                                           {0x022D, 0x01, 0x00}
                                       };
        }

        /// <summary>
        /// カメラ情報取得用のメソッド
        /// </summary>
        /// <param name  = GetCamEvrProcCnt          >処理カウンター</param>
        /// <param name  = Addr                      >取得するメモリのアドレス</param>
        /// <param name  = Size                      >取得するサイズ</param>
        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
            // The counter walks sections in this order: setup menu, VMD, privacy, preset, auto
            // pan, pan-tilt range, distortion compensation. Each branch accepts counters below its
            // section total plus one. It finds its row by subtracting the previous section's
            // bound, so the first counter of a section selects row 0.
            if (GetCamEvrProcCnt < (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_MENU1 + 1))
            {
                // The address is narrowed to short and the size to sbyte before hex formatting.
                // The SC-364 rows (0x2070/0x11 and 0x022D/0x01) fit in those types.
                Addr = SaCamStdafx2.__hex_box((short) CAM_EVR_384_DAT[GetCamEvrProcCnt, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte) CAM_EVR_384_DAT[GetCamEvrProcCnt, 1]);
            }
            else if (GetCamEvrProcCnt < (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_MENU_TOTAL + 1))
            {
                int i = GetCamEvrProcCnt - (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_MENU1 + 1);
                Addr = SaCamStdafx2.__hex_box((short) CAM_VMD_384_DAT[i, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte) CAM_VMD_384_DAT[i, 1]);
            }
            else if (GetCamEvrProcCnt < (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_PRIVACY_TOTAL + 1))
            {
                int i = GetCamEvrProcCnt - (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_MENU_TOTAL + 1);
                Addr = SaCamStdafx2.__hex_box((short) CAM_PRIVACY_384_DAT[i, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte) CAM_PRIVACY_384_DAT[i, 1]);
            }
            else if (GetCamEvrProcCnt < (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_PRESET_TOTAL + 1))
            {
                int i = GetCamEvrProcCnt - (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_PRIVACY_TOTAL + 1);
                Addr = SaCamStdafx2.__hex_box((short) CAM_PRISET_384_DAT[i, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte) CAM_PRISET_384_DAT[i, 1]);
            }
            else if (GetCamEvrProcCnt < (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_AUTOPAN_TOTAL + 1))
            {
                int i = GetCamEvrProcCnt - (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_PRESET_TOTAL + 1);
                Addr = SaCamStdafx2.__hex_box((short) CAM_AUTOPAN_384_DAT[i, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte) CAM_AUTOPAN_384_DAT[i, 1]);
            }
            else if(GetCamEvrProcCnt < (int)(TypeCamera.GetCamEvr.Cnt.DEF_EVR_PTRANGE_TOTAL + 1))
            {
                // For a counter equal to the auto pan total plus one, i is 0 and the block is 0x11
                // bytes at 0x2070. This table and the next have a single row each, so their enum
                // totals must advance by exactly one; otherwise i passes row 0 and the array
                // access throws.
                int i = GetCamEvrProcCnt - (int)(TypeCamera.GetCamEvr.Cnt.DEF_EVR_AUTOPAN_TOTAL + 1);
                Addr = SaCamStdafx2.__hex_box((short)CAM_PTRANGE_364_DAT[i, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_PTRANGE_364_DAT[i, 1]);
            }
            else if (GetCamEvrProcCnt < (int)(TypeCamera.GetCamEvr.Cnt.DEF_EVR_DISTCOMP_TOTAL + 1))
            {
                int i = GetCamEvrProcCnt - (int)(TypeCamera.GetCamEvr.Cnt.DEF_EVR_PTRANGE_TOTAL + 1);
                Addr = SaCamStdafx2.__hex_box((short)CAM_DISTCOMP_364_DAT[i, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_DISTCOMP_364_DAT[i, 1]);
            }
            else
            {
                // Counters beyond the distortion compensation section have no table. GetCamEvr
                // turns this false into a CAMCTRL error whose detail is the counter.
                return false;
            }
            return true;
        }

        /// <summary>
        /// カメラ EVRデータ取得
        /// </summary>
        /// <param name  = ipAddr                    >IPアドレス</param>
        /// <param name  = numData                   >カメラ数</param>
        /// <param name  = addData                   >カメラアドレス</param>
        /// <param name  = sizeData                  >カメラデータサイズ</param>
        /// <param name  = resData                   >カメラリスポンスデータ</param>
        /// <param name  = bHttps                    >HTTP=false,HTTPS=true</param>
        protected override int GetCamEvr(IPAddress ipAddr, ref Byte[] numData, ref Byte[] addData, ref Byte[] sizeData, ref Byte[] resData, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {

            int nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.Normal, (int) DeviceCtrl.RetCodeDtl.Normal);
            ProtocolHttp HTTPClass;
            WebResult wr;

            String CgiAddr;
            Byte[] AddDataSwap;
            Byte[] sizeDataSwap;
            Byte[] numDataNum;

            String resStr;

            String Addr = null;
            String datasizeStr = null;
            DateTime dtStart = DateTime.Now;

            try
            {
                String pass, user;

                // The credentials and HTTP port come from instance fields, such as those
                // UploadProperty sets, not from parameters.
                user = m_strAdminUserName;
                pass = m_strAdminPassword;
                int port;
                port = m_nHttpPortNo;

                // 初期化
                wr = null;
                HTTPClass = new ProtocolHttp(ipAddr, port, user, pass);

                if (bHttps)
                {
                    // For HTTPS, the host is also given as the address string built from the IP
                    // bytes.
                    HTTPClass.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // The shared counter selects which memory block to read. This method reads the
                // counter but never advances it.
                int dwCnt = m_GetCamEvrProcCnt;

                // Inside the range, the flag is set true and one block is fetched. Beyond it, the
                // flag is cleared and a normal result is returned with the output arrays
                // untouched, so the flag shows whether a block was read.
                if (dwCnt < (int) (TypeCamera.GetCamEvr.Cnt.DEF_EVR_DISTCOMP_TOTAL + 1))
                {
                    m_GetCamEvrProcFlg = true;

                    // メモリ情報の取得
                    if (CamEvrAddrSizeGet(dwCnt, ref Addr, ref datasizeStr) == false)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.CAMCTRL, m_GetCamEvrProcCnt));
                    }

                    CgiAddr = String.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", Addr, datasizeStr);
                    wr = HTTPClass.HttpGet(CgiAddr, StdProtocolCommon.ResponseTypes.String, bHttps);
                    // Any non-success HTTP status becomes a CAMCTRL error whose detail is the
                    // status code itself.
                    if (HTTPClass.IsSuccess(wr.StatusCode) == false)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.CAMCTRL, wr.StatusCode));
                    }

                    resStr = wr.ResponseString;

                    // カメラ数
                    int start;
                    int len;
                    int lastpos;
                    string Temp;

                    start = 0;
                    Encoding Enc;
                    Enc = Encoding.UTF8;

                    // ｶｳﾝﾀｱﾄﾞﾚｽ
                    start = resStr.IndexOf("var sAddress", 0);
                    lastpos = start + 16;
                    len = resStr.IndexOf('"', lastpos) - lastpos;
                    // The hex text is parsed as Int16, which takes up to four hex digits and turns
                    // high-bit values negative, then is reinterpreted as UInt16. More digits
                    // throw, which ends in the cm_ng_sys error.
                    UInt16 counterAddress = (UInt16) Int16.Parse(resStr.Substring(lastpos, len), NumberStyles.AllowHexSpecifier);
                    AddDataSwap = BitConverter.GetBytes(counterAddress);
                    Byte[] addressByteData;
                    addressByteData = new Byte[AddDataSwap.Length];
                    // Reverses BitConverter's machine-order bytes. On a little-endian machine,
                    // "2070" becomes 0x2070, then bytes 70 20, then 20 70, so the high byte comes
                    // first.
                    for (int i = 0; i < addressByteData.Length; i++)
                    {
                        addressByteData[i] = AddDataSwap[AddDataSwap.Length - i - 1];
                    }
                    addData = addressByteData;

                    // データサイズ
                    start = resStr.IndexOf("var sSize", start + 1);
                    lastpos = start + 13;
                    len = resStr.IndexOf('"', lastpos) - lastpos;
                    UInt16 sizenum = (UInt16) Int16.Parse(resStr.Substring(lastpos, len), NumberStyles.AllowHexSpecifier);
                    // Unlike the address, the size bytes stay in machine order: "11" becomes 11 00
                    // on a little-endian machine.
                    sizeDataSwap = BitConverter.GetBytes(sizenum);
                    sizeData = sizeDataSwap;

                    // ﾚｽﾎﾟﾝｽ
                    start = resStr.IndexOf("var sData", start + 1);
                    start = start + 13; //'"'の分も移動させる
                    len = resStr.IndexOf('"', start) - start;
                    // The data value is kept as its UTF-8 text bytes; it is not decoded from hex.
                    Temp = (resStr.Substring(start, len));
                    Byte[] strByte;
                    strByte = new Byte[Enc.GetByteCount(Temp)];
                    strByte = Enc.GetBytes(Temp);
                    resData = strByte;

                    numDataNum = null;
                    // The count is always one block, stored as two machine-order bytes (01 00 on
                    // little-endian).
                    numDataNum = BitConverter.GetBytes((UInt16) Int16.Parse(string.Format("{0}", 1), NumberStyles.AllowHexSpecifier));
                    numData = numDataNum;

                    nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.Normal, (int) DeviceCtrl.RetCodeDtl.Normal);
                }
                else
                {
                    m_GetCamEvrProcFlg = false;

                    nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.Normal, (int) DeviceCtrl.RetCodeDtl.Normal);
                    return nRet;
                }
            }
            catch (AdminConsoleException aeEx)
            {
                WriteAppLog(aeEx);
                nRet = aeEx.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Other exceptions, such as a value that fails to parse or a substring outside the
                // response, map to cm_ng_sys.
                nRet = DeviceCtrl.MakeDllRetCode((int) DeviceCtrl.RetCodeGrp.CAMCTRL, (int) DeviceCtrl.RetCodeDtl.cm_ng_sys);
            }
            finally
            {
                String strLog;

                // The finally block logs elapsed seconds and OK or NG through debug output, on the
                // out-of-range return path as well.
                if (DeviceCtrl.IsSuccess(nRet))
                {
                    strLog = "OK";
                }
                else
                {
                    strLog = "NG";
                }
                TimeSpan ts = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strLog));
            }

            return nRet;
        } // GetCamEvr()

        #endregion

        #region SC-364 定義

        /// <summary>
        /// Keys, CGI parameter names and CGI paths for three SC-364 settings, grouped by matching
        /// suffix: focus distance, upside-down and distortion compensation.
        /// </summary>
        protected static String FUNCTION_FOCUSDISTANCE = "FOCUSDISTANCE";
        protected static String FUNCTION_UPSIDEDOWN = "UPSIDEDOWN";
        protected static String IMAGE_POSITION_DISTCOMP = "DISTCOMP";

        protected static String CGI_PARAM_FUNCTION_FOCUSDISTANCE = "focus_distance";
        protected static String CGI_PARAM_FUNCTION_UPSIDEDOWN = "upsidedown";
        protected static String CGI_PARAM_IMAGE_POSITION_DISTCOMP = "comp";

        protected static String CGI_FUNCTION_FOCUSDISTANCE = "/cgi-bin/set_camfunc";
        protected static String CGI_FUNCTION_UPSIDEDOWN = "/cgi-bin/set_basic";
        protected static String CGI_IMAGE_POSITION_DISTCOMP = "/cgi-bin/dist_comp";

        #endregion
    } // CamCtrlSC364
}
