/*
 * Camera controller for model number 178, built on CamCtrlSC384v42. UploadProperty checks a .pcs
 * setup file, pulls its system data, settings text and CAM_EVR blocks out, then sends them to the
 * camera in a fixed order, first switching FTP through SetFTPserver if the camera reports no FTP
 * access. CamEvrAddrSizeSet and CamEvrAddrSizeGet extend the inherited address/size tables with
 * one extra pan/tilt range row at index 140, so the set method must run before that index is
 * looked up, as DownloadSetupFile does. GetCamEvr reads one CAM_EVR block over HTTP for the index
 * held in the shared counter m_GetCamEvrProcCnt, which it never advances. It clears
 * m_GetCamEvrProcFlg once the counter is past the last table entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Diagnostics;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    using static DeviceCtrl;
    public class CamCtrlSC382 : CamCtrlSC384v42
    {
        /// <summary>
        /// Single-row address/size table served at flat index 140 by CamEvrAddrSizeGet. It is
        /// static, so it is shared by every instance, and it stays null until CamEvrAddrSizeSet has
        /// run.
        /// </summary>
        protected static int[,] CAM_PTRANGE_382_DAT;

        public override int ModelNo => 178;

        /// <summary>
        ///   コンストラクタ。
        /// </summary>
        public CamCtrlSC382()
        {
        }

        /// <summary>
        /// Function names paired with the CGI parameter name and the CGI path used to set each
        /// function on the camera.
        /// </summary>
        protected static string FUNCTION_FOCUSDISTANCE = "FOCUSDISTANCE";
        protected static string FUNCTION_UPSIDEDOWN = "UPSIDEDOWN";
        protected static string CGI_PARAM_FUNCTION_FOCUSDISTANCE = "focus_distance";
        protected static string CGI_PARAM_FUNCTION_UPSIDEDOWN = "upsidedown";
        protected static string CGI_FUNCTION_FOCUSDISTANCE = "/cgi-bin/set_camfunc";
        protected static string CGI_FUNCTION_UPSIDEDOWN = "/cgi-bin/set_basic";


        /// <summary>
        /// カメラのセットアップファイルをダウンロードする。
        /// </summary>
        /// <param name="ipAddr">ダウンロードするカメラのIPアドレス（IPv4形式）</param>
        /// <param name="strWinSavePath">PC側の保存パス</param>
        /// <param name="strWinSaveFileName">保存時のファイル名</param>
        /// <param name="bHttps">通信経路の可否</param>
        /// <returns>成功 : DEVICE_RET_CODE_OK、失敗 : 他の戻り値</returns>
        /// <remarks>
        /// <para>カメラのセットアップファイルをダウンロードし、指定したパス・ファイル名でPC上に保存します。</para>
        /// </remarks>
        public override int DownloadSetupFile(System.Net.IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Refills the address/size tables, including CAM_PTRANGE_382_DAT, before the download,
            // so that the lookup for index 140 finds a table.
            CamEvrAddrSizeSet();
            return DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
        }

        /// <summary>
        /// カメラにセットアップファイルをアップロードする。
        /// </summary>
        /// <param name="ipAddr">アップロードするカメラのIPアドレス（IPv4形式）</param>
        /// <param name="httpPortNo">HTTP通信する際に使用されるポート番号</param>
        /// <param name="ftpPortNo">FTP通信する際に使用されるポート番号</param>
        /// <param name="userName">認証するユーザー名</param>
        /// <param name="password">認証するユーザーのパスワード</param>
        /// <param name="uploadFileName">アップロードするファイルのフルパス</param>
        /// <param name="modelName">モデル名</param>
        /// <param name="bHttps">通信経路の可否</param>
        /// <returns>成功 : DEVICE_RET_CODE_OK、失敗 : 他の戻り値</returns>
        /// <remarks>
        /// <para>カメラにセットアップファイルをアップロードし、カメラに反映させます。</para>
        /// </remarks>
        public override int UploadProperty(System.Net.IPAddress ipAddr, int httpPortNo, int ftpPortNo,
                                  String userName, String password, String uploadFileName, String modelName, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            int nRetVal;

            byte[] pbSysData = null;
            String strSetData = null;

            int ClassType;
            CamNetworkInfo camNetInfo = null;

            String[] ini_add = null;
            String[] ini_size = null;
            String[] ini_filename = null;

            String ver;
            String strExt;
            byte[] fileData = null;
            String strSysCheck = null;
            byte[] userBootData = null;
            String[] ty_name = null;
            String val = null;

            AdminConsoleException oAdminCnslExcept = null;
            Exception oExcept = null;
            var encoding = Encoding.UTF8;
            strSetData = string.Empty;

          // Number of CAM_EVR blocks found in the file by GetCamEvrFromPCSFile. The same count and
          // lists go to both UploadCamEvr2 and UploadCamEvr.
          int GetCamEvrSCNt = 0;
                List<string> filepara = new List<string>();


                camNetInfo = null;

                try
            {
                // The ArgumentNullException is not an AdminConsoleException, so the general catch
                // turns it into the code MakeDllRetCode(5006, 5002).
                if (null == ipAddr)
                {
                    throw new ArgumentNullException("ipAddr");
                }

                // GetCamEvr and the other request methods later read these instance fields, so
                // they must be set before any camera request is made.
                m_strAdminUserName = userName;
                m_strAdminPassword = password;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;

                ver = getInfo.ver;

                strExt = Path.GetExtension(uploadFileName);

                // The comparison ignores case, so ".PCS" is accepted too. Any other extension
                // yields MakeDllRetCode(5006, 5052).
                if (0 != string.Compare(strExt, ".pcs", true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    nRetVal = MakeDllRetCode(5006, 5052);
                    throw new AdminConsoleException(nRetVal);
                }

                // A missing file skips the whole block and ends at the (5006, 5028) code below.
                if (File.Exists(uploadFileName) == true)
                {
                    fileData = File.ReadAllBytes(uploadFileName);
                    if (null == fileData)
                    {
                        nRetVal = MakeDllRetCode(5006, 5052);
                        throw new AdminConsoleException(nRetVal);
                    }

                    // The file must start with the two characters "CS". A file shorter than two
                    // bytes makes GetString throw, and one of exactly two bytes fails on
                    // fileData[2]. Both cases end in the general catch as (5006, 5002).
                    strSysCheck = encoding.GetString(fileData, 0, 2);

                    if (true == string.IsNullOrEmpty(strSysCheck))
                    {
                        nRetVal = MakeDllRetCode(7065, 5052);
                        throw new AdminConsoleException(nRetVal);
                    }

                    if (strSysCheck != "CS")
                    {
                        nRetVal = MakeDllRetCode(7065, 5052);
                        throw new AdminConsoleException(nRetVal);
                    }

                    var value = 0;
                    var value2 = 0;

                    // Bytes 2 and 3 form the class type as value * 16 + value2. Each byte is
                    // turned into its decimal text and parsed back, so raw bytes 0x00 and 0x02
                    // give 0 * 16 + 2 = 2.
                    var ch1 = fileData[2];
                    if (false == int.TryParse(ch1.ToString(), out value))
                    {
                        nRetVal = MakeDllRetCode(7065, 5052);
                        throw new AdminConsoleException(nRetVal);
                    }
                    var ch2 = fileData[3];
                    if (false == int.TryParse(ch2.ToString(), out value2))
                    {
                        nRetVal = MakeDllRetCode(7065, 5052);
                        throw new AdminConsoleException(nRetVal);
                    }
                    ClassType = value * 16 + value2;

                    // Only class types 1 to 3 are accepted, and the type is handed to all three
                    // extractors to pick the file layout. Any other value ends in the (7065, 5052)
                    // code below.
                    if (ClassType >= 1 && ClassType <= 3)
                    {

                        // System data, settings text and CAM_EVR blocks are taken from the same
                        // file buffer in this order, and each is checked before the next step
                        // runs.
                        nRetVal = GetSystemcfgFromPCSFile(ref fileData, ref userBootData, ClassType);
                        if (!IsSuccess(nRetVal))
                        {
                            throw new AdminConsoleException(nRetVal);
                        }

                        nRetVal = GetSetdataFromPCSFile(ref fileData, ref strSetData, ClassType);
                        if (!IsSuccess(nRetVal))
                        {
                            throw new AdminConsoleException(nRetVal);
                        }

                        nRetVal = GetCamEvrFromPCSFile(ref fileData, ref GetCamEvrSCNt, ref ty_name, ref ini_add, ref ini_size, ClassType);
                        if (!IsSuccess(nRetVal))
                        {
                            throw new AdminConsoleException(nRetVal);
                        }

                        //IPアドレス取得
                        nRetVal = GetSetdata(ipAddr, ref pbSysData, bHttps);
                        if (false == IsSuccess(nRetVal))
                        {
                            return nRetVal;
                        }

                        //SC382-S1-42-44 FTPのアクセス権
                        nRetVal = CheckedFTPpermission(ipAddr, ref camNetInfo, bHttps);
                        if (!IsSuccess(nRetVal))
                        {
                            throw new AdminConsoleException(nRetVal);
                        }

                        // Without FTP access, SetFTPserver is called with 1 before the uploads.
                        // The FTPS value found in the settings text is applied further down.
                        if (camNetInfo.CanAccessFtp == false)
                        {
                            nRetVal = SetFTPserver(ipAddr, 1, bHttps);
                            if (!IsSuccess(nRetVal))
                            {
                                throw new AdminConsoleException(nRetVal);
                            }
                        }
                        // The order of the steps is fixed: UploadCamEvr2, then the settings text,
                        // then UploadCamEvr, then the FTP information. The first failure stops the
                        // sequence.
                        nRetVal = UploadCamEvr2(ipAddr, ref GetCamEvrSCNt, ref ty_name, ref ini_add, ref ini_size, bHttps);
                        if (!IsSuccess(nRetVal))
                        {
                            throw new AdminConsoleException(nRetVal);
                        }

                        // Casting this to an ancestor class picks that class's member for a
                        // non-virtual method. For a virtual method the most derived override still
                        // runs.
                        nRetVal = ((CamCtrlSC384)this).UploadSetdata1(ipAddr, strSetData, bHttps);
                        if (!IsSuccess(nRetVal))
                        {
                            throw new AdminConsoleException(nRetVal);
                        }


                        nRetVal = UploadCamEvr(ipAddr, ref GetCamEvrSCNt, ref ty_name, ref ini_add, ref ini_size, bHttps);
                        if (!IsSuccess(nRetVal))
                        {
                            throw new AdminConsoleException(nRetVal);
                        }

                        SetFTPInfo();

                        nRetVal = ((CamCtrlNP502)this).UploadFTPInfo(ipAddr, userBootData, ini_filename, camNetInfo, bHttps);
                        if (!IsSuccess(nRetVal))
                        {
                            throw new AdminConsoleException(nRetVal);
                        }

                        // 設定データ FTPS、の色々、取り出す

                        var offset = 0;
                        var offset1 = 0;
                        var offset2 = 0;
                        // Takes the value after "FTPS,". The +6 skips those five characters plus
                        // one more, and the - 2 drops the two characters before the newline. For
                        // `FTPS,"1"` followed by CR LF at index 0, offset1 is 6, the newline is at
                        // 9, the length is 9 - 2 - 6 = 1 and val is "1".
                        offset = strSetData.IndexOf("FTPS,", 0);
                        if (offset >= 0)
                        {
                            offset1 = offset + 6;
                            offset2 = strSetData.IndexOf("\n", offset1) - 2 - offset1;
                            // With no newline left in the text, IndexOf returns -1 and the length
                            // turns negative, so the end is taken at the next double quote
                            // instead.
                            if (offset2 < 0)
                            {
                                offset2 = strSetData.IndexOf("\"", offset1) - offset1;
                            }
                            val = strSetData.Substring(offset1, offset2);

                            int SC382_u_val = -1;
                            // A value that is not an integer leaves the FTP server setting as it
                            // is, and no error is raised.
                            if (true == int.TryParse(val, out SC382_u_val))
                            {
                                nRetVal = SetFTPserver(ipAddr, SC382_u_val, bHttps);
                                if (!IsSuccess(nRetVal))
                                {
                                    throw new AdminConsoleException(nRetVal);
                                }
                            }

                        }
                        string aa = string.Empty;
                        long rebootFlag = 1;

                        // The camera data read earlier is sent back as UTF-8 text, together with
                        // camNetInfo and the flag value 1.
                        aa = Encoding.UTF8.GetString(pbSysData);
                        nRetVal = ((CamCtrlNP502)this).UploadSetdata3(ipAddr, aa, camNetInfo, rebootFlag, bHttps);
                        if (!IsSuccess(nRetVal))
                        {
                            throw new AdminConsoleException(nRetVal);
                        }

                        nRetVal = MakeDllRetCode(DLL_OK, DLL_OK);
                        return nRetVal;
                    }
                    // The class type was outside 1 to 3.
                    nRetVal = MakeDllRetCode(7065, 5052);
                    throw new AdminConsoleException(nRetVal);
                }

                // The upload file does not exist.
                nRetVal = MakeDllRetCode(5006, 5028);
                throw new AdminConsoleException(nRetVal);
            }
            catch (AdminConsoleException error)
            {
                oAdminCnslExcept = error;
                Debug.WriteLine(oAdminCnslExcept.ToString());
                nRetVal = oAdminCnslExcept.ErrorCode;
            }
            catch (Exception e)
            {
                oExcept = e;
                Debug.WriteLine(oExcept.ToString());
                nRetVal = MakeDllRetCode(5006, 5002);
            }

            return nRetVal;
        }

        /// <summary>
        /// SC382 CAM_EVR用アドレスサイズ数値の設定
        /// </summary>
        protected override void CamEvrAddrSizeSet()
        {

            // The base tables are filled first, then this class's single extra row. The row's
            // first two columns are the address and size that CamEvrAddrSizeGet formats.
            base.CamEvrAddrSizeSet();
            CAM_PTRANGE_382_DAT = new int[,] { { 0x2058, 17, 0x0 } };

        }

        /// <summary>
        /// SC382 セットアップファイルからカメラ部パラメータの取得
        /// </summary>
        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref String Addr, ref String Size)
        {
            // The flat index is split across consecutive tables: 0–63 EVR, 64–127 VMD, 128–137
            // PRIVACY, 138 PRISET, 139 AUTOPAN and 140 PTRANGE_382. For example, 130 reads row 130
            // - 128 = 2 of the privacy table. The address is narrowed to short and the size to
            // sbyte before formatting.
            if (GetCamEvrProcCnt < 64)
            {
                Addr = SaCamStdafx2.__hex_box((short)CAM_EVR_384_DAT[GetCamEvrProcCnt, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_EVR_384_DAT[GetCamEvrProcCnt, 1]);
            }
            else if (GetCamEvrProcCnt < 128)
            {
                int nIndex = (GetCamEvrProcCnt - 64);
                Addr = SaCamStdafx2.__hex_box((short)CAM_VMD_384_DAT[nIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_VMD_384_DAT[nIndex, 1]);
            }
            else if (GetCamEvrProcCnt < 138)
            {
                int nIndex = (GetCamEvrProcCnt - 128);
                Addr = SaCamStdafx2.__hex_box((short)CAM_PRIVACY_384_DAT[nIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRIVACY_384_DAT[nIndex, 1]);
            }
            else if (GetCamEvrProcCnt < 139)
            {
                int nIndex = (GetCamEvrProcCnt - 138);
                Addr = SaCamStdafx2.__hex_box((short)CAM_PRISET_384_DAT[nIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRISET_384_DAT[nIndex, 1]);
            }
            else if (GetCamEvrProcCnt < 140)
            {
                int nIndex = (GetCamEvrProcCnt - 139);
                Addr = SaCamStdafx2.__hex_box((short)CAM_AUTOPAN_384_DAT[nIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_AUTOPAN_384_DAT[nIndex, 1]);
            }
            else if (GetCamEvrProcCnt < 141)
            {
                // Needs CamEvrAddrSizeSet to have run first, because the table is null until then.
                int nIndex = (GetCamEvrProcCnt - 140);
                Addr = SaCamStdafx2.__hex_box((short)CAM_PTRANGE_382_DAT[nIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_PTRANGE_382_DAT[nIndex, 1]);
            }
            else
            {
                // Index 141 and above is past every table, which GetCamEvr treats as a failed
                // lookup.
                return false;
            }

            return true;
        }

        /// <summary>
        /// カメラのCam_Evrメモリ内容を、物理取得する
        /// </summary>
        /// <param name="ipAddr">アップロードするカメラのIPアドレス（IPv4形式）</param>
        /// <param name="numData">指定アドレスから必要なサイズ</param>
        /// <param name="addData">指定アドレス</param>
        /// <param name="sizeData">レスポンスの物理・LOGICALサイズ（2バイト）</param>
        /// <param name="resData">Cam_Evrの内容</param>
        /// <param name="bHttps">通信経路の可否</param>
        /// <returns>成功 : DEVICE_RET_CODE_OK、失敗 : 他の戻り値</returns>
        /// <remarks>
        /// <para>カメラのCam_Evrメモリ内容を、物理取得する。</para>
        /// <para>本関数では、結果をパラメータで返す。</para>
        /// </remarks>
        protected override int  GetCamEvr(System.Net.IPAddress ipAddr, ref byte[] numData,
                            ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
        {
            int nRetVal = default;

            AdminConsoleException oAdminCnslExcept = null;
            Exception oExcept = null;
            ProtocolHttp oProtocol = null;
            WebResult oWebResult = null;

            string strCGIAddress;

            //アドレスサイズ取得用
            String strTempAddr = null;
            String strTempSize = null;

            //レスポンス解析用
            String strRes;

            //レスポンスアドレス取得用
            int nStartOffsetAddr;
            int nEndOffsetAddr;
            int nLengthAddr;

            //レスポンスデータ取得開始位置
            int currentLocation;

            //レスポンスサイズ取得用
            int nStartOffsetSize;
            int nEndOffsetSize;
            int nLengthSize;

            //レスポンスデータ取得用
            int nStartOffsetData;
            int nEndOffsetData;
            int nLengthData;
            String strTempData;

            //設定値
            byte[] UploadNum_Byte;
            byte[] UploadCamAddr_Byte;
            byte[] UploadCamSize_Byte;

            byte[] GetCamData;

            //デバッグ用
            DateTime startTime = DateTime.Now;
            String strResult = null;

            Encoding Unincode_obj;

            // Outputs are cleared at entry, so the caller sees null for any output the method
            // never reaches.
            numData = null;
            addData = null;
            sizeData = null;
            resData = null;

            strRes = null;

            try
            {
                oWebResult = null;

                //デバッグ開始時間
                startTime = DateTime.Now;
                // Uses the credentials and HTTP port stored earlier in the instance fields, for
                // example by UploadProperty.
                string pass = m_strAdminPassword;
                string uid = m_strAdminUserName;
                int port = m_nHttpPortNo;
                oProtocol = new ProtocolHttp(ipAddr, port, uid, pass);
                // For HTTPS, the host is also given as the dotted text form of the address bytes.
                if (bHttps == true)
                {
                    oProtocol.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());;
                }

                // The limit 141 equals the number of indices that CamEvrAddrSizeGet serves
                // (0–140). At or past it, the method clears m_GetCamEvrProcFlg and returns OK with
                // all outputs null, which marks the end of the walk.
                int cnt = m_GetCamEvrProcCnt;
                if (cnt < 141)
                {
                    //アドレスとサイズを渡して、カメラメモリの内容を物理取得
                    m_GetCamEvrProcFlg = true;

                    bool ret = CamEvrAddrSizeGet(cnt, ref strTempAddr, ref strTempSize);
                    if (false == ret)
                    {
                        // A failed table lookup is reported with error 7004 and the index as the
                        // detail code.
                        throw new AdminConsoleException(MakeDllRetCode(7004, cnt));
                    }

                    //CGIアドレスの相対アドレスを生成
                    strCGIAddress = string.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", strTempAddr, strTempSize);

                    //カメラに、対して、HTTP通信実施、カメラメモリの内容を物理取得
                    //レスポンスの受信情報を取得
                    oWebResult = oProtocol.HttpGet(strCGIAddress, ProtocolHttp.ResponseTypes.String, bHttps);

                    if
                    (
                        oProtocol.IsSuccess(oWebResult.StatusCode)
                    )
                    {
                        strRes = (String)oWebResult.ResponseString.Clone();

                        // ******************** レスポンスからアドレスを抽出 ********************

                        currentLocation = 0;
                        Unincode_obj = Encoding.UTF8;

                        //・スクリプト内のアドレスを抽出
                        currentLocation = strRes.IndexOf("var sAddress", 0);
                        nStartOffsetAddr = currentLocation + 16;
                        nEndOffsetAddr = strRes.IndexOf('"', nStartOffsetAddr);
                        nLengthAddr = nEndOffsetAddr - nStartOffsetAddr;
                        Int16 iTemp = Int16.Parse(strRes.Substring(nStartOffsetAddr, nLengthAddr), System.Globalization.NumberStyles.AllowHexSpecifier);

                        // On a little-endian machine BitConverter gives 58 20 for 0x2058, and the
                        // loop reverses this to 20 58.
                        UploadCamAddr_Byte = BitConverter.GetBytes(iTemp);

                        var camaddress2 = new byte[UploadCamAddr_Byte.Length];
                        for (int i = 0; i < camaddress2.Length; i++)
                        {
                            camaddress2[i] = UploadCamAddr_Byte[UploadCamAddr_Byte.Length - i - 1];
                        }

                        addData = camaddress2;

                        //・スクリプト内のサイズを抽出
                        currentLocation = strRes.IndexOf("var sSize", (currentLocation + 1));
                        // The +13 skips `var sSize = "`, which has the same layout as the address
                        // line.
                        nStartOffsetSize = currentLocation + 13;
                        nEndOffsetSize = strRes.IndexOf('"', nStartOffsetSize);
                        nLengthSize = nEndOffsetSize - nStartOffsetSize;
                        iTemp = Int16.Parse(strRes.Substring(nStartOffsetSize, nLengthSize), System.Globalization.NumberStyles.AllowHexSpecifier);
                        UploadCamSize_Byte = BitConverter.GetBytes(iTemp);
                        sizeData = UploadCamSize_Byte;

                        // ******************** レスポンスからデータを抽出 ********************

                        currentLocation = strRes.IndexOf("var sData", (currentLocation + 1));
                        // The +13 skips `var sData = "`. The value is kept as text and encoded to
                        // UTF-8 bytes, so "0A1B" gives four bytes, not two decoded ones.
                        nStartOffsetData = currentLocation + 13;
                        nEndOffsetData = strRes.IndexOf('"', nStartOffsetData);
                        nLengthData = nEndOffsetData - nStartOffsetData;

                        //・スクリプト内のデータを抽出
                        strTempData = strRes.Substring(nStartOffsetData, nLengthData);

                        GetCamData = new Byte[Unincode_obj.GetByteCount(strTempData)];

                        GetCamData = Unincode_obj.GetBytes(strTempData);

                        resData = GetCamData;

                        //copy numData
                        UploadNum_Byte = BitConverter.GetBytes(Int16.Parse(String.Format("{0}", 1), System.Globalization.NumberStyles.AllowHexSpecifier));
                        numData = UploadNum_Byte;

                        nRetVal = MakeDllRetCode(DLL_OK, DLL_OK);
                    }
                    else
                    {
                        // A non-success HTTP status is reported with error 7004 and the status
                        // code as the detail.
                        throw new AdminConsoleException(MakeDllRetCode(7004, oWebResult.StatusCode));
                    }
                }
                else
                {
                    m_GetCamEvrProcFlg = false;

                    return MakeDllRetCode(DLL_OK, DLL_OK);
                }
            }
            catch (AdminConsoleException error)
            {
                oAdminCnslExcept = error;
                WriteAppLog(oAdminCnslExcept);
                nRetVal = oAdminCnslExcept.ErrorCode;
            }
            catch (Exception e)
            {
                // Parse errors, such as a missing marker or non-hex text, arrive here and become
                // (7004, 5002).
                oExcept = e;
                WriteAppLog(oExcept);
                nRetVal = MakeDllRetCode(7004, 5002);
            }

            finally
            {
                // The finally block also runs on the early return at the end of the table, and it
                // writes the elapsed time and an OK or NG result to debug output.
                if (true == IsSuccess(nRetVal))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                TimeSpan elapsedTime = DateTime.Now - startTime;
                Debug.WriteLine("【所要時間】カメラ部データ取得: " + elapsedTime.TotalSeconds + "秒" + " IPv4Address:" + ConvertIp.ToString(ipAddr.GetAddressBytes()) + " 結果:" + strResult);
            }

            return nRetVal;
        }
    }
}
