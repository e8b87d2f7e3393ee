/*
 * Uploads saved camera settings and language files to a camera. UploadProperty takes a .pcs file,
 * or a folder holding one plus optional .conf files, checks the "CS" header and model code, and
 * extracts three data sections. It then reads the camera's current set_data, makes sure FTP is
 * reachable, and pushes everything in a fixed sequence of HTTP(S) and FTP steps. A .dat file is
 * passed to UploadPropertyS2 instead. UploadPropertyLanguage checks a .dat language file against
 * the camera's model type and firmware before sending it over FTP. Both store credentials and
 * ports in inherited fields before the first camera call, and both turn every failure into a code
 * from MakeDllRetCode instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Linq;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ制御クラス
    /// 
    /// </summary>
    public partial class CamCtrl : DeviceCtrl
    {
        /// <summary>
        /// 中断フラグ
        /// </summary>
        public static bool m_IsAbort = false;

        /// <summary>
        /// Summary for set H.264 multi address storage data table
        /// </summary>
        protected static string[] SET_H264_MULTI_ADDR_ST1_TBL =
        {
            /*ConsSt_SendBufTbl(0)*/ "add_h264_mc_frm1=",
            /*ConsSt_SendBufTbl(1)*/ "add_h264_mc_udp_fps1=",
            /*ConsSt_SendBufTbl(2)*/ "add_send_h264_mc_udp_qos_dscp1="     
        };

        /// <summary>
        /// Each entry ends in "=", so a value can be appended directly to make a name=value pair.
        /// </summary>
        protected static string[] SET_H264_MULTI_ADDR_ST2_TBL =
        {
            /*ConsSt_SendBufTbl(0)*/ "fps=",
            /*ConsSt_SendBufTbl(1)*/ "dscp="
        };

        /// <summary>
        /// These tables have no initializer, so each one is null until it is assigned. Any code
        /// that indexes one must run after that assignment.
        /// </summary>
        protected static string[] CGI_MULTI_ADDR_TBL;
        protected static string[] SET_FOG_TBL;
        protected static string[] SET_FOG_PARAM_TBL;
        protected static string[] SET_FOG_316L_TBL;
        protected static string[] SET_FOG_PARAM_316L_TBL;
        protected static string[] SET_FOCUSDISTANCE_TBL;
        protected static string[] SET_PARAM_FOCUSDISTANCE_TBL;
        protected static string[] SET_HLC_TBL;
        protected static string[] SET_HLC_PARAM_TBL;

        /// <summary>
        /// CGI パラメータ設定
        /// </summary>
        private static string m_strCgiParmFormStr = "<adm>IPADDRESS</adm><id>1</id><adm_user>ADMINUSER</adm_user><adm_pwd>ADMINPASS</adm_pwd>";
        /// <summary>
        /// CGI パラメータ設定（共通部分）
        /// </summary>
        private static string m_strCgiStdForm = m_strCgiParmFormStr;
        /// <summary>
        /// CGI パラメータ設定（追加）
        /// </summary>
        private static string m_strCgiAddParmForm = m_strCgiParmFormStr;

        //開始言語CGIフォーマット定義
        //BB-4751
        private static string SETBASIC_LANGUAGE = "<adm>IPADDRESS</adm><id>1</id><adm_user>ADMINUSER</adm_user><adm_pwd>ADMINPASS</adm_pwd>&wait_arg=0&reg_addr=0x2013&r_size=32&bit_mask=0xFF0000&register=0x3F0000";
        /// <summary>
        /// Paired with SETBASIC_LANGUAGE: the same reg_addr, r_size and credential placeholders,
        /// differing only in bit_mask and register. The two strings are sent as separate requests.
        /// </summary>
        private static string SETBASIC_LANGUAGE_2 = "<adm>IPADDRESS</adm><id>1</id><adm_user>ADMINUSER</adm_user><adm_pwd>ADMINPASS</adm_pwd>&wait_arg=0&reg_addr=0x2013&r_size=32&bit_mask=0x0000FF&register=0x000031";

        //SS2
        private static string SETBASIC_LANGUAGE_S2 = "<adm>IPADDRESS</adm><id>1</id><adm_user>ADMINUSER</adm_user><adm_pwd>ADMINPASS</adm_pwd>&wait_arg=0&reg_addr=0x20c7104&r_size=32&bit_mask=0xFF000000&register=0x3A000000";
        /// <summary>
        /// The S2 pair follows the same pattern as the pair above, with its own reg_addr.
        /// </summary>
        private static string SETBASIC_LANGUAGE_S2_2 = "<adm>IPADDRESS</adm><id>1</id><adm_user>ADMINUSER</adm_user><adm_pwd>ADMINPASS</adm_pwd>&wait_arg=0&reg_addr=0x20c7104&r_size=32&bit_mask=0x000000FF&register=0x00000031";

        //アラーム設定CGIフォーマット定義
        private static string REGADDR_ALARM = "&bit_mask=0x00FF00&register=0x000F00";
        /// <summary>
        /// Alarm strings start with "&amp;" and carry no adm/credential header, so they are only
        /// suffixes. They must be appended to a prefix that already holds the address and
        /// credentials.
        /// </summary>
        private static string REGADDR_ALARM_2 = "&bit_mask=0xFF000000&register=0xE2000000";

        //画質設定CGIフォーマット定義
        private static string IMAGEADJUST_GAIN = "&bit_mask=0x0f&register=0x0";
        /// <summary>
        /// Like the alarm strings, these are suffixes beginning with "&amp;" and need a prefix in
        /// front of them.
        /// </summary>
        private static string IMAGEADJUST_DNR = "&bit_mask=0x30&register=0x0";

        //BB-7466 FTP認証設定追加
        private static string AUTH_TYPE = "<adm>IPADDRESS</adm><id>1</id><adm_user>ADMINUSER</adm_user><adm_pwd>ADMINPASS</adm_pwd><ftp_auth_type>";
        /// <summary>
        /// AUTH_TYPE opens the ftp_auth_type element and this string closes it, so the value must
        /// be placed between the two.
        /// </summary>
        private static string AUTH_METHOD = "</ftp_auth_type>";

        /// <summary>
        /// ModelNoを取得する．
        /// </summary>
        public override int ModelNo
        {
            get
            {
                // The base class reports -1 ("undefined"). Derived classes override ModelNo to
                // return a real model number.
                const int eUndefined = -1;
                return eUndefined;
            }
        }

        /// <summary>
        ///  CGI共通部分を取得する
        /// </summary>
        public static string CgiStdForm
        {
            // Static initializers run in textual order, so m_strCgiParmFormStr is already set when
            // it is copied into this field. Both properties return the same text unless one
            // backing field is reassigned.
            get { return m_strCgiStdForm; }
        }

        /// <summary>
        ///  CGI追加部分を取得する
        /// </summary>
        public static string CgiAddParmForm
        {
            get { return m_strCgiAddParmForm; }
        }

        /// <summary>
        /// UploadCGIのFTPアクセスリトライフラグ
        /// </summary>
        protected virtual bool IsExistFtpLog
        {
            // The base class always answers true. Derived classes can override this to turn off
            // the FTP retry behaviour for the upload CGI.
            get { return true; }
        }

        /// <summary>
        /// セットアップ保存フォルダ名
        /// </summary>
        protected string SetupFolerName
        {
            // There is no validation, and the value is null until something assigns it.
            get { return m_SetupFolerName; }
            set { m_SetupFolerName = value; }
        }

        /// <summary>
        /// 新セットアップファイル名
        /// </summary>
        protected string NewSetupFileName
        {
            get { return m_NewSetupFileName; }
            set { m_NewSetupFileName = value; }
        }
        
        #region メンバ変数
        private bool m_IsExecOpenFtpPort;

        //SELECTCAM_MULTI_CGI
        protected static Dictionary<int, CGIEncoderCommon> m_EncoderCommonCGIs;

        /// <summary>
        /// Each instance gets its own empty table. The values are typed object, so entries for
        /// different parameter kinds may hold different types.
        /// </summary>
        protected Dictionary<CamCtrl.eCamParamKinds, object> m_UploadCgiParmNameTable = new Dictionary<CamCtrl.eCamParamKinds, object>();
        
        /// <summary>
        /// Per-instance table keyed by int, starting empty.
        /// </summary>
        protected Dictionary<int, object> m_PropCam2DevValOnOffTbl = new Dictionary<int, object>();

        /// <summary>
        /// カメラ言語データアップロード、CAM_EVRデータアップ、スロットル取得（EVR)続行回数
        /// カメラがまだ正常に終了していないのに、設定を開始する場合にカメラ側の反映が遅いため、再開する可能性があるため、その待機回数
        /// </summary>
        protected int m_GetCamEvrProcCnt;

        /// <summary>
        /// カメラ言語データアップロード、CAM_EVRデータアップ、スロットル取得（EVR)続行フラグ
        /// S2の複数マルチキャストの設定ボタン連打時に表示言語が崩れることがあったので、言語データ等の読み込みが正常に終了するまで、設定ボタンを押下できないように制御する
        /// trueで続行、falseで未完了
        /// </summary>
        protected bool m_GetCamEvrProcFlg;

        /// <summary>
        /// セットアップで保存したファイル名
        /// </summary>
        protected string m_CurSetupFileName = null;

        /// <summary>
        /// Starts null; SetupFolerName reads and writes it directly.
        /// </summary>
        protected string m_SetupFolerName = null;

        /// <summary>
        /// Starts null; NewSetupFileName reads and writes it directly.
        /// </summary>
        protected string m_NewSetupFileName = null;

        /// <summary>
        /// Captured once, when the type is initialized, and shared by every CamCtrl instance.
        /// </summary>
        private static BootpCamera s_bootpCamera = BootpCamera.Instance;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrl()
        {
            // Each new instance starts with a zero wait count and the flag false, which the flag's
            // description calls the unfinished state.
            this.m_GetCamEvrProcCnt = 0;
            this.m_GetCamEvrProcFlg = false;
        }

        #region  publicメンバ関数

        #region  機器判定系

        /// <summary>
        /// ファームウェアの互換モデルがどうか調べる
        /// </summary>
        /// <param name="nModelNo1"></param>
        /// <param name="nModelNo2"></param>
        public static bool IsFriendFirmwareType(int nModelNo1, int nModelNo2)
        {
            // Forwards to the base check with the device kind fixed to Camera.
            return DeviceCtrl.IsFriendFirmwareType(
                SystemAdmin.eSaDeviceKinds.Camera, nModelNo1, nModelNo2);
        }

        /// <summary>
        /// ユニファイドであるかどうかを判定する
        /// </summary>
        /// <param name="modelNo"></param>
        /// <returns></returns>
        public static bool IsModelCameraBB(SystemAdmin.ModelCamera modelNo)
        {
            // A pure pass-through to DeviceInfoBasic; there is no camera-specific logic here.
            return DeviceInfoBasic.IsModelCameraBB(modelNo);
        }

        #endregion

        #region  アップロード系
        /// <summary>
        /// アップロードメイン（SD保存も含め）
        /// </summary>
        /// <param name="ipAddr">機器 ＩＰアドレス</param>
        /// <param name="ftpPortNo">ＦＴＰポート番号</param>
        /// <returns>関数実行結果</returns>
        public override int UploadProperty(IPAddress ipAddr, int httpPortNo, int ftpPortNo,
            string userName, string password,
            string uploadFileName, string modelName,
            ref StGetInfo getInfo, bool bHttps)
        {
            // nRet is set on every path before it is returned: each catch assigns it, the success
            // path assigns it at the end, and the early returns pass on a helper's code.
            int nRet;
            // Filled by CheckedFTPpermission. It stays null until that call, and later steps read
            // CanAccessFtp from it, so that call must come first.
            CamNetworkInfo camNetInfo = null;

            #region CAMERA
            // These buffers start empty. The GetXxxFromPCSFile calls fill them by ref, and the
            // upload calls consume them.
            int nEncode = 0;
            string[] airdev = null;
            string[] akeepalive = null;
            string[] auserfile = null;
            byte[] asys_settings = null;
            string[] userDefineFileName = null;
            string strSetupData = string.Empty;
            string camera_version = getInfo.ver;//カメラのバージョン

            try
            {
                // ArgumentNullException is not an AdminConsoleException, so the generic catch
                // turns it into RET_CODE_THROW_EXCEPTION.
                if (null == ipAddr)
                {
                    throw new System.ArgumentNullException("ipAddr");
                }
                // The later helpers receive only the address and the HTTPS flag, not the
                // credentials or ports, so these fields are set before any camera call.
                m_strAdminUserName = userName;
                m_strAdminPassword = password;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;

                //アップロードファイルの拡張子が「pcs」でない場合は、フォテールダーからpcsとconfを取得する。
                string extention = Path.GetExtension(uploadFileName);
                // A setup data file (.dat, from DownloadSetupFile of the S2 models) goes to UploadPropertyS2.
                if (0 == string.Compare(extention, ".dat", true, CultureInfo.CurrentCulture))
                {
                    // A .dat file skips the folder search, the "CS" header check and the whole
                    // sequence below. The S2 result is returned unchanged.
                    return UploadPropertyS2(ipAddr, httpPortNo, userName, password, uploadFileName, modelName, bHttps);
                }
                // Any path not ending in .pcs is treated as a folder. Directory.GetFiles throws if
                // it is not one, and the generic catch maps that to THROW_EXCEPTION.
                if (0 != string.Compare(extention, ".pcs", true, CultureInfo.CurrentCulture))
                {
                    string[] tmp_files;
                    List<string> userDefineFile = new List<string>();
                    bool isExistPcsFile = false;

                    //フォルダ内のファイルを取得し、拡張子が「pcs」と「conf」のものをリストへ格納する。
                    tmp_files = Directory.GetFiles(uploadFileName, "*", System.IO.SearchOption.AllDirectories);
                    // The search is recursive. Each .pcs match overwrites uploadFileName, so with
                    // several .pcs files the last one listed is used. Every .conf file is kept.
                    for (int i = 0; i < tmp_files.Length; i++)
                    {
                        string extTmp = Path.GetExtension(tmp_files[i]);

                        if (0 == string.Compare(extTmp, ".pcs", true, CultureInfo.CurrentCulture))
                        {
                            isExistPcsFile = true;
                            uploadFileName = tmp_files[i];
                        }
                        else if (0 == string.Compare(extTmp, ".conf", true, CultureInfo.CurrentCulture))
                        {
                            userDefineFile.Add(tmp_files[i]);
                        }
                    }

                    //pcsファイルが存在しない場合はエラーを返す
                    if (!isExistPcsFile)
                    {
                        // A folder with no .pcs file fails here, even if it holds .conf files.
                        nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_FILE_DATA_ERROR);
                        throw new AdminConsoleException(nRet);
                    }

                    //confファイルを保管する
                    if (userDefineFile.Count != 0)
                    {
                        // userDefineFileName stays null when the folder has no .conf files, and
                        // also when a .pcs path was given directly.
                        userDefineFileName = userDefineFile.ToArray();
                    }
                }

                // For a .pcs path given directly, this is the first existence check. A missing
                // file ends in RET_CODE_FILE_NOT_FOUND.
                if (File.Exists(uploadFileName))
                {
                    //アップロードデータをファイルから取得する
                    byte[] ac_data = File.ReadAllBytes(uploadFileName);

                    //ファイルからのデータ取得に失敗した場合、エラー
                    if (null == ac_data)
                    {
                        nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_FILE_DATA_ERROR);
                        throw new AdminConsoleException(nRet);
                    }

                    //先頭2バイトのデータを文字列に変換
                    string sData = new UTF8Encoding().GetString(ac_data, 0, 2);

                    //変換された文字列がNULLまたはSTRING.EMPTYの場合
                    //バイナリファイル情報取得エラー
                    if (string.IsNullOrEmpty(sData))
                    {
                        // A file shorter than two bytes never reaches this check: GetString with
                        // count 2 throws first, and the generic catch reports THROW_EXCEPTION.
                        nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_FILE_FORMAT_ERROR, (int)RetCode.RET_CODE_FILE_DATA_ERROR);
                        throw new AdminConsoleException(nRet);
                    }

                    //変換された文字列が"CS"以外の場合
                    //バイナリファイル情報取得エラー
                    if (sData != "CS")
                    {
                        // The comparison is ordinal and case-sensitive, so "cs" or "Cs" is
                        // rejected.
                        nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_FILE_FORMAT_ERROR, (int)RetCode.RET_CODE_FILE_DATA_ERROR);
                        throw new AdminConsoleException(nRet);
                    }

                    // Bytes at indices 2 and 3 hold the model code. A file of only 2 or 3 bytes
                    // throws IndexOutOfRangeException on reading them, which ends in
                    // THROW_EXCEPTION.
                    int data0 = 0;
                    int data1 = 0;

                    //3ﾊﾞｲﾄ目を2進数から10進数に変換
                    if (int.TryParse(ac_data[2].ToString(), out data0) == false)
                    {
                        nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_FILE_FORMAT_ERROR, (int)RetCode.RET_CODE_FILE_DATA_ERROR);
                        throw new AdminConsoleException(nRet);
                    }

                    //4ﾊﾞｲﾄ目を2進数から10進数に変換
                    if (int.TryParse(ac_data[3].ToString(), out data1) == false)
                    {
                        nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_FILE_FORMAT_ERROR, (int)RetCode.RET_CODE_FILE_DATA_ERROR);
                        throw new AdminConsoleException(nRet);
                    }

                    //基本=(3ﾊﾞｲﾄ目,10進数)*16+(4ﾊﾞｲﾄ目,10進数)
                    int nResult = data0 * 0x10 + data1;

                    #region  CAM1=1、CAM2120=2、CAM2=3

                    // nResult is byte[2]*16 + byte[3]. For example, bytes 0 and 3 give 3, and
                    // bytes 1 and 0 give 16. Only codes from CAM1 to CAM2 inclusive continue; any
                    // other code drops to the else branch as FILE_FORMAT_ERROR.
                    if (nResult >= (int)PcsCameraKinds.CAM1 && nResult <= (int)PcsCameraKinds.CAM2)
                    {
                        //GetSystemcfgFromPCSFile
                        nRet = GetSystemcfgFromPCSFile(ref ac_data, ref asys_settings, nResult);
                        // The three extraction steps all read from the same ac_data and each
                        // receives the model code nResult. Each fills one set of ref outputs used
                        // later by the upload steps.
                        if (!IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        //GetSetdataFromPCSFile
                        nRet = GetSetdataFromPCSFile(ref ac_data, ref strSetupData, nResult);
                        if (!IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        //GetCamEvrFromPCSFile
                        nRet = GetCamEvrFromPCSFile(ref ac_data, ref nEncode, ref airdev, ref akeepalive, ref auserfile, nResult);
                        if (!IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        //set_data.cgiから設定値を取得する
                        byte[] setdataCGIBuf = null;
                        // The camera's current set_data is read before anything is changed on it.
                        // A failure here returns its code directly instead of throwing, with the
                        // same result for the caller.
                        nRet = GetSetdata(ipAddr, ref setdataCGIBuf, bHttps);
                        if (IsSuccess(nRet) == false)
                        {
                            return nRet;
                        }

                        //CheckedFTPpermission
                        nRet = CheckedFTPpermission(ipAddr, ref camNetInfo, bHttps);
                        if (!IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        // When the camera reports that FTP cannot be reached, it is switched into
                        // FTP mode with COMMON_FTP_START before any FTP transfer below.
                        if (camNetInfo.CanAccessFtp == false)
                        {
                            nRet = SetFTPserver(ipAddr, (int)ProcessKinds.COMMON_FTP_START, bHttps);
                            if (!IsSuccess(nRet))
                            {
                                throw new AdminConsoleException(nRet);
                            }
                        }

                        //UploadCamEvr2
                        nRet = UploadCamEvr2(ipAddr, ref nEncode, ref airdev, ref akeepalive, ref auserfile, bHttps);
                        // The upload order is fixed: UploadCamEvr2, UploadSetdata1, UploadCamEvr,
                        // FTP info, the FTPS port, then UploadSetdata3. Any failure stops the
                        // remaining steps, and steps already done stay applied on the camera.
                        if (!IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        //UploadSetdata1
                        nRet = UploadSetdata1(ipAddr, strSetupData, bHttps);
                        if (!IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        //UploadCamEvr
                        nRet = UploadCamEvr(ipAddr, ref nEncode, ref airdev, ref akeepalive, ref auserfile, bHttps);
                        if (!IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        //システム設定の保持しているポート番号を対象カメラがアクセスするFTPポート番号として保存する
                        SetFTPInfo();

                        //UploadFTPInfo
                        nRet = UploadFTPInfo(ipAddr, asys_settings, userDefineFileName, camNetInfo, bHttps);
                        // Sends the system settings from the .pcs file along with any .conf files
                        // from the folder. userDefineFileName may be null here.
                        if (!IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        int IPOS = 0;

                        //セットアップデータからFTPSポート番号を取得する
                        IPOS = strSetupData.IndexOf("FTPS,", 0);
                        // If the setup data has no "FTPS," entry, the FTPS port step is skipped.
                        if (IPOS >= 0)
                        {
                            IPOS = IPOS + 6;
                            // The value starts 6 characters after the match, one past the
                            // 5-character "FTPS,". The length stops 2 characters short of the next
                            // "\n". Example: if "FTPS," is found at index 10, IPOS becomes 16;
                            // with "\n" at index 22 the length is 22 - 16 - 2 = 4. If no "\n"
                            // follows (the last line), the value ends at its closing quote.
                            int nLength = strSetupData.IndexOf("\n", IPOS) - IPOS - 2;
                            if (nLength < 0)
                            {
                                nLength = strSetupData.IndexOf("\"", IPOS) - IPOS;
                            }

                            // If neither a newline nor a quote follows IPOS, both IndexOf calls
                            // return -1 and nLength is negative. Substring then throws, and the
                            // generic catch reports THROW_EXCEPTION.
                            string FTPsPortNo = strSetupData.Substring(IPOS, nLength);
                            // A value that does not parse as an int silently skips the port update
                            // instead of failing the upload.
                            int portsize = -1;

                            //ポート番号確認
                            if (int.TryParse(FTPsPortNo, out portsize) == true)
                            {
                                //SetFTPserver
                                nRet = SetFTPserver(ipAddr, portsize, bHttps);
                                // This is the same SetFTPserver call used elsewhere with
                                // ProcessKinds values, but here its second argument is the parsed
                                // port number.
                                if (!IsSuccess(nRet))
                                {
                                    throw new AdminConsoleException(nRet);
                                }
                            }
                        }

                        string strSetting = string.Empty;
                        // The fixed value 1 is passed straight to UploadSetdata3.
                        long processKind = 1;
                        // The set_data read from the camera at the start is decoded as UTF-8 and
                        // sent back in the final step, together with camNetInfo.
                        strSetting = Encoding.UTF8.GetString(setdataCGIBuf);

                        //UploadSetdata3
                        nRet = UploadSetdata3(ipAddr, strSetting, camNetInfo, processKind, bHttps);
                        if (!IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        //正常終了
                        nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_SUCCESS, (int)RetCode.RET_CODE_SUCCESS);
                    }
                    else
                    {
                        //機種コードが違う場合
                        nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_FILE_FORMAT_ERROR, (int)RetCode.RET_CODE_FILE_DATA_ERROR);
                        // The header says "CS", but the model code is outside the CAM1 to CAM2
                        // range.
                        throw new AdminConsoleException(nRet);
                    }

                    #endregion
                }
                else
                {
                    //ファイルが存在しない場合はエラーを返す
                    nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_FILE_NOT_FOUND);
                    throw new AdminConsoleException(nRet);
                }

            }
            catch (AdminConsoleException ex)
            {
                // An AdminConsoleException already carries a ready-made return code, so it is
                // passed on as-is.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                nRet = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                // Any other exception, such as a file-system or parsing error, is reported as
                // ARGUMENT_ERROR with THROW_EXCEPTION.
                nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_THROW_EXCEPTION);
            }
            return nRet;
            #endregion
        }

        /// <summary>
        /// 言語アップロード
        /// </summary>
        /// <param name="ipAddr">機器 ＩＰアドレス</param>
        /// <param name="ftpPortNo">ＦＴＰポート番号</param>
        /// <returns>関数実行結果</returns>
        public override int UploadPropertyLanguage(IPAddress ipAddr, int httpPortNo, int ftpPortNo,
            string userName, string password,
            string uploadFileName, string modelName,
            ref StGetInfo getInfo, bool bHttps)
        {
            // Like UploadProperty, this reports failures only through its return value and never
            // throws to the caller.
            int nRet;
            CamNetworkInfo camNetInfo = null;

            try
            {
                if (null == ipAddr)
                {
                    throw new System.ArgumentNullException("ipAddr");
                }
                // Set before any camera call, because the FTP helpers below receive only the
                // address, camNetInfo and the HTTPS flag.
                m_strAdminUserName = userName;
                m_strAdminPassword = password;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;

                //ユーザー定義ファイルの拡張子が要件に満足しない場合、エラーを返す                
                string camera_version = getInfo.ver;//カメラのバージョン
                string extention = Path.GetExtension(uploadFileName);
                // The extension is checked before the file's existence, so a missing file without
                // .dat reports FILE_DATA_ERROR rather than FILE_NOT_FOUND.
                if (0 != string.Compare(extention, ".dat", true, CultureInfo.CurrentCulture))
                {
                    nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_FILE_DATA_ERROR);
                    throw new AdminConsoleException(nRet);
                }

                //ファイルが存在する場合
                if (File.Exists(uploadFileName))
                {
                    // The reader is opened outside the inner try, so an open failure goes to the
                    // outer generic catch. Once it is open, the finally below closes it on every
                    // path.
                    StreamReader sr = new System.IO.StreamReader(uploadFileName, System.Text.Encoding.UTF8);
                    try
                    {
                        //ファイルが空で無い事をチェックする。
                        if (null == sr)
                        {
                            nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_FILE_DATA_ERROR);
                            throw new AdminConsoleException(nRet);
                        }

                        //モデル番号を取得する
                        int modelNo = -1;
                        // The model number comes from the camera name in getInfo, not from the
                        // file, and decides which language format is accepted.
                        modelNo = DeviceInfoBasic.ChangeModelNo(SystemAdmin.eSaDeviceKinds.Camera, getInfo.name);

                        //ユニファイドの判断。 
                        int flgUniphierS = 0;
                        // The checks below accept only types 1 and 2. Any other value ends in
                        // VERSION_ERROR.
                        flgUniphierS = DeviceInfoBasic.IsModelUniphierS((SystemAdmin.ModelCamera)modelNo);

                        //モデルがユニファイド、且つファームウェアが1.61より前の場合は、言語ファイルをアップロードしようとしたら、エラーで終了する
                        if ((camera_version.CompareTo("1.61") < 0 && flgUniphierS == 1) || (camera_version.CompareTo("1.30") < 0 && flgUniphierS == 2))
                        {
                            // The minimum firmware depends on the type: type 1 needs at least
                            // "1.61" and type 2 at least "1.30". The versions are compared as
                            // strings with CompareTo.
                            nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_UPDATE_FIMEWARE);
                            throw new AdminConsoleException(nRet);
                        }

                        // nFlg stays 0 if no line matches. Otherwise it is set by the first line
                        // that contains lang_format or layout_format together with 0x31 (giving 1)
                        // or 0x32 (giving 2).
                        int nFlg = 0;
                        //ファイルに"lang_format"文字列があるかどうかをチェックする。
                        while (sr.Peek() >= 0)
                        {
                            string line = sr.ReadLine();
                            // A line with the key but neither value is passed over, and the scan
                            // goes on. A line holding both values gives 1, because 0x31 is tested
                            // first.
                            if (line.Contains("lang_format") || line.Contains("layout_format"))
                            {
                                if (line.Contains("0x31"))
                                {
                                    nFlg = 1;
                                    break;
                                }
                                else if (line.Contains("0x32"))
                                {
                                    nFlg = 2;
                                    break;
                                }
                            }
                        }

                        //ユニファイドが言語フォーマットチェックする。
                        if ((nFlg == 1 && flgUniphierS == 1) || (nFlg == 2 && flgUniphierS == 2))
                        {
                            //checkedFTPpermission
                            nRet = CheckedFTPpermission(ipAddr, ref camNetInfo, bHttps);
                            // The file format must match the model type: 1 with 1 and 2 with 2.
                            // For example, a 0x32 file on a type-1 model ends in VERSION_ERROR.
                            if (!IsSuccess(nRet))
                            {
                                throw new AdminConsoleException(nRet);
                            }

                            if (camNetInfo.CanAccessFtp == false)
                            {
                                // FTP mode is turned on only when the camera reported it
                                // unreachable, and it is turned off again after the upload below.
                                nRet = SetFTPserver(ipAddr, (int)ProcessKinds.COMMON_FTP_START, bHttps);
                                if (!IsSuccess(nRet))
                                {
                                    throw new AdminConsoleException(nRet);
                                }
                            }

                            //UploadFTPInfoLanguage
                            nRet = UploadFTPInfoLanguage(ipAddr, uploadFileName, camNetInfo, bHttps);
                            // Sends the .dat file itself over FTP, using the access details in
                            // camNetInfo.
                            if (!IsSuccess(nRet))
                            {
                                throw new AdminConsoleException(nRet);
                            }

                            // This runs only after a successful upload. If the upload throws,
                            // COMMON_HTTP_START is never sent.
                            if (camNetInfo.CanAccessFtp == false)
                            {
                                nRet = SetFTPserver(ipAddr, (int)ProcessKinds.COMMON_HTTP_START, bHttps);
                                if (!IsSuccess(nRet))
                                {
                                    throw new AdminConsoleException(nRet);
                                }
                            }

                            //正常終了
                            nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_SUCCESS, (int)RetCode.RET_CODE_SUCCESS);
                        }
                        else
                        {
                            //機種コードが違う場合
                            nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_VERSION_ERROR);
                            throw new AdminConsoleException(nRet);
                        }
                    }
                    catch (AdminConsoleException ex)
                    {
                        // The inner catches handle everything raised while the reader is open, so
                        // the outer catches see only earlier failures and the missing-file case.
                        System.Diagnostics.Debug.WriteLine(ex.ToString());
                        nRet = ex.ErrorCode;
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.ToString());
                        nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_THROW_EXCEPTION);
                    }
                    finally
                    {
                        //StreamReaderのクローズ
                        sr.Close();
                    }
                }
                else
                {
                    //ファイルが存在しない場合はエラーを返す
                    nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_FILE_NOT_FOUND);
                    // This throw is outside the inner try, so the outer catch turns it into the
                    // return value.
                    throw new AdminConsoleException(nRet);
                }

            }
            catch (AdminConsoleException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                nRet = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                nRet = MakeDllRetCode((int)RetCodeKinds.RET_CODE_ARGUMENT_ERROR, (int)RetCode.RET_CODE_THROW_EXCEPTION);
            }
            // Every path reaches this single return, with nRet assigned by the success path or a
            // catch.
            return nRet;
        }

        #endregion

        #endregion


    }
}
