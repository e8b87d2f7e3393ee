/*
 * Gathers a network device's catalog data for the device registration screens, reporting progress
 * and the outcome through a WorkProgressDialog. The caller first calls
 * BeginGetEquipmentCatalogSetting, which stores the connection and login details and attaches
 * workProgressDialog_DoWork to the dialog's DoWork event. When the dialog raises that event, the
 * handler queries the device in stages: identity (getinfo or a direct API client), per-channel
 * header info, summer-time info, terminal info, server node info and network mic info. Each stage
 * is retried and checked for cancellation between attempts, and each failure is folded into the
 * ResultType held in _result through CheckResult. On full success the combined data is stored
 * under a static lock and read back through the EquipmentCatalogInfo property.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Security;
using System.Net;
using System.ComponentModel;
using Microsoft.Win32;
using System.Threading;
using CALRIVEX.Lib.EvApi;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using System.Net.NetworkInformation;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// EquipmentCatalogSettingクラス
    /// 機器の情報を取得し、機器リスト画面にセットする無名PSを管理している<br/>
    /// </summary>
    ///     <br/>
    ///     設計書番号: IPS-300-ASX300-DD-009<br/>
    ///     <br/>
    public class EquipmentCatalogSetting
    {

        //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- start -------------
        //RS485カメラのカタログ名
        private const string RS485CamCatalogName = "SPN6";
        /// <summary>
        /// Suffix that workProgressDialog_DoWork appends to a camera's DispCatalogName when
        /// checkRS485Camera matches the name and the camera's live capability text contains
        /// RS485CapabilityCondition. The suffixed name then becomes the key under which the
        /// temporary capability data is added with AddTemp, and it is the name the later
        /// classification sees.
        /// </summary>
        private const string RS485CamCatalogNameSub = "(RS485)";
        //RS485カメラかを判定するカメラの内部情報
        private const string RS485CapabilityCondition = "video_server.cam_ctrl.ptz.supported=yes";
        //スレッド間の排他用オブジェクト
        private static object _syncRoot = new object();


        /// <summary>
        /// Returns the constant catalog name for code outside the class. workProgressDialog_DoWork
        /// itself does not read this constant; it takes its RS485 names from the RS485Camera list
        /// through checkRS485Camera.
        /// </summary>
        public string GetRS485CamCatalogName
        {
            get
            {
                return RS485CamCatalogName;
            }
        }
        /// <summary>
        /// Returns the same suffix that workProgressDialog_DoWork appends to RS485 camera display
        /// names, so code outside the class can work with the suffixed names.
        /// </summary>
        public string GetRS485CamCatalogNameSub
        {
            get
            {
                return RS485CamCatalogNameSub;
            }
        }
        /// <summary>
        /// Returns the text that workProgressDialog_DoWork looks for in a camera's raw capability
        /// data. The search is a plain substring match on the whole text, not a parsed key and
        /// value.
        /// </summary>
        public string GetRS485CapabilityCondition
        {
            get
            {
                return RS485CapabilityCondition;
            }
        }
        //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- end ---------------




        /// <summary>
        /// 変更区分を表わす列挙型です。
        /// </summary>
        public enum EditType
        {
            /// <summary>
            /// 機器新規登録
            /// </summary>
            AddType,

            /// <summary>
            /// 機器編集
            /// </summary>
            UpdateType,
            // The console's (017) registration dialogs' names.
            New = AddType, Add = AddType, Edit = UpdateType, Update = UpdateType,
            // The registration converter's (EquipmentSettingDataConvert) name for a new entry.
            EntryType = AddType,
            // The device management views' (017) names; the camera registration view's own kind
            // (each device it loads then takes AddType or UpdateType).
            NEW = AddType, EDIT = UpdateType, CAMERA_REGIST = 2,
        }

        /// <summary>
        /// 古いグレードのレコーダ覚書機器情報取得対象を表わす列挙型です。
        /// </summary>
        public enum GetTarget
        {
            /// <summary>
            /// レコーダ
            /// </summary>
            Recorder,

            /// <summary>
            /// カメラ
            /// </summary>
            Camera,
        }


        /// <summary>
        /// 機器情報取得結果を表わす列挙型です。
        /// </summary>
        public enum ResultType
        {
            /// <summary>
            /// 取得成功
            /// </summary>
            Ok,
            /// <summary>
            /// ファーム古い
            /// </summary>
            BadVersion,
            /// <summary>
            /// サポート外
            /// </summary>
            NotSupport,
            /// <summary>
            /// 取得失敗
            /// </summary>
            NG,
            /// <summary>
            /// 認証失敗
            /// </summary>
            Unauthorized,
            /// <summary>
            /// 端子アラーム情報取得失敗
            /// </summary>
            TerminalError,
            /// <summary>
            /// サーバ設定情報取得失敗
            /// </summary>
            ServerSettingError,
            /// <summary>
            /// POS端末情報取得失敗
            /// </summary>
            POSTerminalMatchError,
            /// <summary>
            /// POS端末設定情報取得失敗
            /// </summary>
            POSTerminalUnregisteredError,
            /// <summary>
            /// POS端末情報取得失敗
            /// </summary>
            POSTerminalInvalidError,
            /// <summary>
            /// レコーダーのsetbin失敗。（再起動後に使うsetbinの失敗）
            /// </summary>
            RecorderSetbinFaild,
            /// <summary>
            /// 追加画面で情報取得を途中で見送る
            /// </summary>
            Cancel,
            /// <summary>
            /// These members take the next implicit values after Cancel (11), so ConnectionError is
            /// 12 and CertificateCheckExpiredDateError is 23. All of them sit above NG (3), which
            /// matters because CheckResult and CheckCatalogName compare values with &gt;= and
            /// overwrite anything at or above NG with NG.
            /// </summary>
            ConnectionError,
            DeviceChangeError,
            ResistMaxError,
            EquipmentTypeError,
            AuthenticationErr,
            MACAddressError,
            CertificateError,
            CertificateErrorExpiredDate,
            CertificateErrorNameMismatch,
            CertificateErrorHttpsConnectionRefused,
            CertificateCheckExpiredDate,
            CertificateCheckExpiredDateError,
            // The console's (017) names for the same results.
            Success = Ok, ConnectFaild = ConnectionError, GetFaild_Auth = Unauthorized,
            GetFaild_TerminalInfo = TerminalError, ConnectionSettingsAreDifferent = DeviceChangeError,
            // Results the console names that nothing here reports: values of their own, after NG.
            None = 100, CategoryExistSuccess, NothingCategory, AccessibleThroughTheTime, ConnectTimeout,
            /// <summary>
            /// WithoutSecondCharacter follows ConnectTimeout implicitly and is therefore 105. The
            /// aliases declared after it reuse existing values and do not advance the implicit
            /// count.
            /// </summary>
            WithoutSecondCharacter,
            // The console's (017) decoder, face-server and POS registration dialogs' names (as 011's
            // forms read the same results); TimeOut is the console's ConnectTimeout, the POS results
            // nothing here reports take values of their own, after NG.
            VersionMismatch = BadVersion, AddressMismatch = NotSupport, Failure = NG, AuthenticError = Unauthorized,
            FMServerVersionError = BadVersion, FMServerAddressError = NotSupport, Error = NG, TerminalInfoError = TerminalError,
            ConnectEquipmentError = ConnectionError, IllegalAccess = Unauthorized, TimeOut = ConnectTimeout,
            /// <summary>
            /// Recording opens a second block at 200, so IllegalPort is 201 and EasyPortCheckError
            /// is 202. The code in this class never assigns any of these three values.
            /// </summary>
            Recording = 200, IllegalPort, EasyPortCheckError,
        }

        /// <summary>
        /// Reset to null under _syncRoot at the start of each run and replaced with the gathered
        /// data only when every stage succeeds. It therefore stays null after a failed, cancelled
        /// or throwing run.
        /// </summary>
        private EquipmentCatalogInfo _equipmentCatalogInfo;
        /// <summary>
        /// Set to NG at the start of each run, then narrowed by CheckResult, CheckCatalogName and
        /// the version checks. It becomes Ok only on the last step, after the data has been stored.
        /// </summary>
        private ResultType _result;
        /// <summary>
        /// The dialog that raises DoWork, receives progress percentages and is polled for
        /// CancellationPending. It must be set before the dialog runs the work, which
        /// BeginGetEquipmentCatalogSetting does.
        /// </summary>
        private WorkProgressDialog _workProgressDialog;
        /// <summary>
        /// Host and port are used for every request to the device itself, both through
        /// HttpConnection and through the direct API clients. Cameras found behind a recorder are
        /// reached through their own addresses from the HdrInfo items instead.
        /// </summary>
        private string _hostName;
        private int _port;
        private bool _useProxy;
        /// <summary>
        /// Filled from the stored system settings only when a proxy is requested. Otherwise they
        /// keep their previous values (null and 0 on a fresh instance) and are passed to
        /// HttpConnection together with useProxy set to false.
        /// </summary>
        private string _proxyHostName;
        private int _proxyPort;
        private EquipmentHardwareType _equipmentType;
        /// <summary>
        /// Text form of _equipmentType. It selects the candidate equipment types from
        /// EquipmentManager before the CatalogInfo component is created, so it must match the names
        /// EquipmentManager registers.
        /// </summary>
        private string _equipmentTypeString;
        /// <summary>
        /// AddType or UpdateType. For a recorder it decides whether cameras under it are classified
        /// from scratch, or checked against the stored registration in _datEquipmentInfo.
        /// </summary>
        private EditType _editType;
        /// <summary>
        /// When this is Camera, cameras under a recorder that are not already registered with the
        /// same channel, address and name get their own capability lookup. With Recorder they are
        /// only renamed to CAPABILITY_CAMERA.
        /// </summary>
        private GetTarget _defaultGetTarget;
        /// <summary>
        /// The stored registration being edited. It is read only for recorders in UpdateType, where
        /// it must be non-null because its DispCatalogName is compared directly with the fetched
        /// one.
        /// </summary>
        private EquipmentModel _datEquipmentInfo;

        private String _equipmentLoginId;
        /// <summary>
        /// Password kept as a SecureString. It is decoded back to plain text only where an API
        /// client needs it (UserEvAPI, LibVIAPILight); HttpConnection receives the SecureString
        /// itself.
        /// </summary>
        private SecureString _equipmentLoginPass;
        private bool _ssl;
        /// <summary>
        /// Authentication scheme handed to every HttpConnection built for the device. It defaults
        /// to Digest through the optional parameter of BeginGetEquipmentCatalogSetting.
        /// </summary>
        private HttpConnection.AuthenticationType _authentication;

        /// <summary>
        /// 機器情報を取得し指定したダイアログのプログレスなどにセットする。
        /// 呼び出し元で、ダイアログの操作等(中断不可呼び出し中の操作や、呼び出し終了時のループ脱出など）と取得完了を排他(ロック)するようにしてください。
        /// </summary>
        /// <param name="type">機器のハードタイプ</param>
        /// <param name="workProgressDialog">ダイアログ</param>
        /// <param name="hostName">ホスト名かIPアドレス</param>
        /// <param name="port">ポート番号</param>
        /// <param name="useProxy">プロキシ越しかどうか</param>
        /// <param name="equipmentInfo">追加更新対象の機器情報</param>
        /// <param name="editType">編集の区分</param>
        public void BeginGetEquipmentCatalogSetting(EquipmentHardwareType type, WorkProgressDialog workProgressDialog, string hostName, int port, bool useProxy, EquipmentModel equipmentInfo, GetTarget defaultGetTarget, EditType edit, string userName, string password, bool ssl = false, HttpConnection.AuthenticationType authenticationType = HttpConnection.AuthenticationType.Digest)
        {

            // Only stores state and subscribes to the dialog. No request goes to the device until
            // the dialog raises DoWork, so every field set here must be in place before that
            // happens.
            _hostName = hostName;
            _port = port;
            _useProxy = useProxy;
            _equipmentType = type;
            _datEquipmentInfo = equipmentInfo;
            _defaultGetTarget = defaultGetTarget;
            _editType = edit;

            _equipmentLoginId = userName;
            // The plain password is converted into a SecureString at once, and only the
            // SecureString is kept in a field.
            _equipmentLoginPass = SecureStringConverter.Encode(password);
            _authentication = authenticationType;
            _ssl = ssl;

            // Maps the hardware type to the string that
            // EquipmentManager.FindEquipmentTypeCollection receives later in the run. Any other
            // type throws ArgumentException before the handler is attached, although the fields
            // above have already been overwritten by then.
            switch (type)
            {
                case EquipmentHardwareType.Recorder:
                    _equipmentTypeString = "Recorder";
                    break;
                case EquipmentHardwareType.Encoder:
                    _equipmentTypeString = "Encoder";
                    break;
                case EquipmentHardwareType.Camera:
                    _equipmentTypeString = "Camera";
                    break;
                case EquipmentHardwareType.Decoder:
                    _equipmentTypeString = "Decoder";
                    break;
                case EquipmentHardwareType.FMServer:
                    _equipmentTypeString = "FMServer";
                    break;
                case EquipmentHardwareType.NetworkMic:
                    _equipmentTypeString = "NetworkMic";
                    break;
                case EquipmentHardwareType.POS:
                    _equipmentTypeString = "POS";
                    break;
                default:
                    throw new ArgumentException("EquipmentHardwareType Error type=" + type);
            }

            if (useProxy)
            {

                SystemSettingModel systemSettingModel = null;
                // With a proxy, the address and port come from the stored system settings. A
                // non-zero return from GetSystemSetting counts as failure and throws
                // IllegalDBDataException, again before the DoWork handler is attached.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel) != 0)
                {
                    APLog.Print("EquipmentCatalogSetting.GetEquipmentCatalogSetting()", APLog.LogLevel.LOG_INFORMATIONAL, "設定取得失敗");
                    throw new IllegalDBDataException("Cannot get data from system setting. at EquipmentCatalogSetting.BeginGetEquipmentCatalogSetting()");
                }
                _proxyHostName = systemSettingModel.HttpProxyAddress;
                _proxyPort = systemSettingModel.HttpProxyPortNo;
            }

            // Call this once per dialog. Each call adds another subscription, and every
            // subscription runs the whole fetch when DoWork fires.
            workProgressDialog.DoWork += new DoWorkEventHandler(workProgressDialog_DoWork);
            _workProgressDialog = workProgressDialog;
        }

        /// <summary>
        /// インストール言語を取得
        /// </summary>
        /// <returns></returns>
        public string getInstallLanguage()
        {
            // Returns the registry value LanguageDefault, or an empty string when the key or value
            // is missing or empty or reading fails. workProgressDialog_DoWork uses only whether
            // the result is non-empty, as a gate for the direct API lookups.
            string result = "";
            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                // The path passed to OpenSubKey is whatever RegistryMove.FileMoveInstallPass
                // returns for these two candidates. If no key opens, regKey is null and the method
                // returns the empty string.
                regKey = Registry.LocalMachine.OpenSubKey(RegistryMove.FileMoveInstallPass(@"SOFTWARE\Lorvolin\ASM300", @"SOFTWARE\garsaVik\ASM300"));
                if (regKey != null)
                {
                    // GetValue returns null when the value is absent, and ToString on that null
                    // throws. The catch below logs the exception and leaves the empty result.
                    String rvalue = regKey.GetValue("LanguageDefault").ToString();
                    if ((!String.IsNullOrEmpty(rvalue)))
                    {
                        result = rvalue;
                        APLog.Print("TRACE", APLog.LogLevel.LOG_DEBUG, "ReadRegistryKey() 成功(通常)");
                    }
                    else
                    {
                        APLog.Print("TRACE", APLog.LogLevel.LOG_DEBUG, "ReadRegistryKey() 値なし(通常)");
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.LOG_DEBUG, "ReadRegistryKey() 失敗 ex=" + ex.ToString());
            }
            finally
            {
                // The key is closed in finally, so it is released on both the success path and the
                // exception path.
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// RS485カメラかチェックする
        /// </summary>
        /// <returns></returns>
        public bool checkRS485Camera(string dispCatalogName)
        {
            //リロードしてRS485の情報を最新にしておく
            RS485Camera.Instance.Load();

            // Reloads the RS485 list on every call, then returns true as soon as any listed name
            // occurs anywhere inside dispCatalogName. The match is an ordinal, case-sensitive
            // substring test, so a display name with an extra suffix still matches its base entry.
            // An empty list gives false.
            bool flg = false;
            foreach (string rs485CameraName in RS485Camera.Instance.RS485CameraCollection())
            {
                if (dispCatalogName.Contains(rs485CameraName))
                {
                    flg = true;
                    break;
                }
            }
            return flg;
        }

        /// <summary>
        /// workProgressDialogのDoWorkイベント
        ///          カタログ取得、結果検査
        ///          VIサーバーの場合は、MADアアドレスを生成
        ///          HdrInfoよりCameraの情報を抜けるようにする処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            // ProductType is reloaded at the start of each run because its prefix list is
            // consulted later, when deciding whether a camera with an unfamiliar display name may
            // continue.
            ProductType.Instance.Load();
            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork");
            // The run starts from NG. That value remains the outcome of every path that returns
            // without setting anything else, including cancellation and several early returns
            // below.
            _result = ResultType.NG;
            // retryFrequency counts retries, so each stage below makes retryFrequency + 1 attempts
            // and sleeps retryWaitTime milliseconds after each attempt that does not end the loop.
            int retryFrequency = ConstantManager.Instance.GetAsInt("EquipmentCatalogRetryFrequency");
            int retryWaitTime = ConstantManager.Instance.GetAsInt("EquipmentCatalogRetryWaitintTime");

            // A single HttpConnection serves every stage that talks to the device itself. It
            // carries the proxy fields even when useProxy is false.
            HttpConnection httpConn = new HttpConnection(_hostName, _port, _proxyHostName, _proxyPort, _useProxy, _equipmentLoginId, _equipmentLoginPass, _ssl, _authentication);
            //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- start -------------
            //スレッド間の排他
            lock (_syncRoot)
            {
            // _syncRoot is static, so this reset and the EquipmentCatalogInfo getter are
            // serialised across all instances of the class, not just this one.
            _equipmentCatalogInfo = null;
            }
            //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- end ---------------

            GetInfoData getInfoData = null;
            /////////////////////////////////////////////////////
            // getinfo情報取得&結果検査
            /////////////////////////////////////////////////////
            
            //APL500のデバイスリストを検索していたので、別手段で対応

            RegistKeyInfoMain registKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
            // The device's identity is obtained in one of two ways. With licence category 3 and
            // without the OEM option, identity comes only from the UserEvAPI client. Otherwise the
            // getinfo CGI is sent over HTTP, and recorders get direct API fallbacks.
            if (registKeyInfoMain.Category == 3
               && ! ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OEM_SONY))
            {
                #region ASR500追加画面で使用する分岐処理
                ReportProgress(20);
                //取得を失敗にしておいて、ASR500の場合のみサーバー情報を取得した利して成功させておく
                getInfoData = new GetInfoData(CatalogInfoCallCgiResult.NG, null);

                // The placeholder NG result is what CheckResult sees if no attempt succeeds. For
                // example, when the install language is empty or the device is not a recorder,
                // every iteration only sleeps and the run ends as NG.
                for (int i = 0; i <= retryFrequency; i++)
                {
                    // Progress uses integer division. With retryFrequency 3 the step is 20 / 5 =
                    // 4, giving 4, 8, 12 and 16. From retryFrequency 19 upward the step is 0, so
                    // every report is 0.
                    ReportProgress(20 / (retryFrequency + 2) * (i + 1));
                    if (CheckCancel(ref e))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork[ASR500] ★キャンセルの為終了");
                        return;
                    }

                    // The registry language value acts as a switch: when it is empty, this branch
                    // tries no identity lookup at all.
                    if (getInstallLanguage() != "")
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork[ASR500]");
                        if (_equipmentType == EquipmentHardwareType.Recorder)
                        {
                            // The identity is built from the API server info. Its serial is the
                            // first constructor argument, while the catalog name and both versions
                            // are fixed literals, so every device reached this way presents the
                            // same catalog name to the later checks.
                            UserEvAPI userEvAPI = new UserEvAPI();
                            userEvAPI.IPAddr = _hostName;
                            userEvAPI.Port = (ushort)_port;
                            userEvAPI.UserName = _equipmentLoginId;
                            userEvAPI.Password = SecureStringConverter.Decode(_equipmentLoginPass);
                            // Open returning 0 counts as success. The client is closed right after
                            // a single GetServerInfo call, and a null server info leaves the NG
                            // placeholder in place.
                            if (userEvAPI.Open() == 0)
                            {
                                CALRIVEX.Lib.VIApi.ServerInfo serverInfo = userEvAPI.GetServerInfo();
                                userEvAPI.Close();
                                if (serverInfo != null)
                                {
                                    GetInfoItem item =
                                        new GetInfoItem(serverInfo.ServerSerial
                                                          , "WV-ASR500"
                                                          , "1.00"
                                                          , "1.00");
                                    getInfoData = new GetInfoData(CatalogInfoCallCgiResult.Ok, item);
                                }
                            }
                            // On success the retry loop ends at once, without sleeping. On failure
                            // the loop checks for cancellation, sleeps and tries again.
                            if (getInfoData.Result == CatalogInfoCallCgiResult.Ok)
                            {
                                break;
                            }
                            else
                            {
                                if (CheckCancel(ref e))
                                {
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork[ASR500] ★キャンセルの為終了");
                                    return;
                                }
                            }
                        }
                    }
                    Thread.Sleep(retryWaitTime);
                }
                #endregion
            }
            else  //レコーダー判定をしない分岐対応
            {
                #region 通常ASR500以外の機器追加画面で使用する分岐処理
                // Each attempt sends the getinfo CGI. Ok ends the loop, and so does a listed hard
                // failure (device change, wrong equipment type, authentication or certificate
                // errors), without further retries. Any other result is retried.
                for (int i = 0; i <= retryFrequency; i++)
                {
                    ReportProgress(20 / (retryFrequency + 2) * (i + 1));
                    if (CheckCancel(ref e))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                        return;
                    }

                    getInfoData = GetInfoCgiSender.SendGetInfoCgi(httpConn, _equipmentType);
                    if (getInfoData.Result == CatalogInfoCallCgiResult.Ok)
                    {
                        // With licence category 3 and the OEM option, a device whose catalog name
                        // is not the single name accepted in that configuration is marked
                        // DeviceChangeError and the handler returns at once. _result is not
                        // updated, so the run reports NG.
                        if (registKeyInfoMain.Category == 3
                            && ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OEM_SONY)
                            && getInfoData.Item.CatalogName != "ASF900")
                        {
                            getInfoData.Result = CatalogInfoCallCgiResult.DeviceChangeError;
                            return;
                        }
                        break;
                    }
                    else if (
                        (getInfoData.Result == CatalogInfoCallCgiResult.DeviceChangeError) ||
                        (getInfoData.Result == CatalogInfoCallCgiResult.EquipmentTypeError) ||
                        (getInfoData.Result == CatalogInfoCallCgiResult.Unauthorized_Auth) ||
                        (getInfoData.Result == CatalogInfoCallCgiResult.AuthenticationTypeError) ||
                        (getInfoData.Result == CatalogInfoCallCgiResult.CertificateError) ||
                        (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate)||
                        (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch)  ||
                        (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                        )
                    {
                        break;
                    }
                    else
                    {
                        if (CheckCancel(ref e))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                            return;
                        }
                    }

                    // Recorders get a second getinfo attempt within the same iteration, before any
                    // fallback, and it uses the same list of results that end the loop.
                    if (_equipmentType == EquipmentHardwareType.Recorder)
                    {
                        getInfoData = GetInfoCgiSender.SendGetInfoCgi(httpConn, _equipmentType);
                        if (getInfoData.Result == CatalogInfoCallCgiResult.Ok
                            || (getInfoData.Result == CatalogInfoCallCgiResult.DeviceChangeError) ||
                            (getInfoData.Result == CatalogInfoCallCgiResult.EquipmentTypeError) ||
                            (getInfoData.Result == CatalogInfoCallCgiResult.Unauthorized_Auth) ||
                            (getInfoData.Result == CatalogInfoCallCgiResult.AuthenticationTypeError) ||
                            (getInfoData.Result == CatalogInfoCallCgiResult.CertificateError) ||
                            (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate)||
                            (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch)||
                            (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                            )
                        {
                            break;
                        }
                        else
                        {
                            if (CheckCancel(ref e))
                            {
                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                                return;
                            }
                        }
                    }

                    // Reached only when getinfo returned a retryable failure. A recorder on a
                    // system whose registry language is set is then tried through the direct API
                    // clients: LibVIAPILight first when the USE_VIAPI option is present, then
                    // UserEvAPI.
                    if (getInstallLanguage() != "" && getInfoData.Result != CatalogInfoCallCgiResult.Ok)
                    {
                        if (_equipmentType == EquipmentHardwareType.Recorder)  // レコーダーのみ
                        {
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.USE_VIAPI))
                            {
                                #region VIAPIで情報取得

                                #region 動作バージョンチェック

                                // The light client is disposed right after GetServerInfo. Its
                                // server info supplies both the firmware version checked below and
                                // the serial that is formatted as a MAC address.
                                CALRIVEX.Lib.VIApi.LibVIAPILight libVIAPILight = new CALRIVEX.Lib.VIApi.LibVIAPILight();
                                libVIAPILight.IPAddr = _hostName;
                                libVIAPILight.Port = (ushort)_port;
                                libVIAPILight.UserName = _equipmentLoginId;
                                libVIAPILight.Password = SecureStringConverter.Decode(_equipmentLoginPass);
                                if (libVIAPILight.Open() == 0)
                                {
                                    CALRIVEX.Lib.VIApi.ServerInfo serverInfo = libVIAPILight.GetServerInfo();
                                    libVIAPILight.Close();
                                    libVIAPILight.Dispose();
                                    libVIAPILight = null;
                                    if (serverInfo != null)
                                    {
                                        string checkVersion = serverInfo.Version;
                                        // 全角数字 や '.'以外のものを含むかもしれないので
                                        // 単純に .NET標準の変換処理は使わない
                                        string[] splitArr = checkVersion.Split('.');
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ：VI Version = " + checkVersion);
                                        int[] checkArr = new int[] { 
                                            6,2,18,1
                                        };
                                        int digitIndex = 0;
                                        if (splitArr.Length != checkArr.Length)
                                        {
                                            //エラー
                                            _result = ResultType.BadVersion;
                                            return;
                                        }
                                        for (digitIndex = 0; digitIndex < checkArr.Length; digitIndex++)
                                        {
                                            int tmpSrcKeyDigit;
                                            bool parsedDigit = int.TryParse(splitArr[digitIndex], out tmpSrcKeyDigit);
                                            // If the leading parts are equal and the last part
                                            // does not parse, as in "6.2.18.x", the loop runs out
                                            // without a break and the version counts as too old.
                                            if (parsedDigit && (tmpSrcKeyDigit > checkArr[digitIndex] || (tmpSrcKeyDigit == checkArr[digitIndex] && digitIndex == checkArr.Length - 1)))
                                            {
                                                //チェック終了
                                                break;
                                            }
                                            if (parsedDigit && tmpSrcKeyDigit < checkArr[digitIndex])
                                            {
                                                digitIndex = checkArr.Length;
                                                break;
                                            }
                                        }
                                        // digitIndex reaches the array length when the version is
                                        // below the threshold. A part that does not parse is skipped.
                                        if (digitIndex >= checkArr.Length)
                                        {
                                            //エラー
                                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★VIサーバーのバージョン不正の為終了");
                                            // Version failures set _result directly rather than
                                            // through CheckResult, and they end the run without
                                            // further retries.
                                            _result = ResultType.BadVersion;
                                            return;
                                        }

                                        #endregion

                                        #region MACアドレス変換処理

                                        string mac = null;
                                        try
                                        {
                                            //ipv4対応
                                            System.Net.NetworkInformation.PhysicalAddress.Parse(serverInfo.ServerSerial);
                                            // The text is built from six two-character slices, so
                                            // serial "0011AABBCCDD" becomes "00-11-AA-BB-CC-DD".
                                            // The X2 format has no effect on string arguments. A
                                            // serial shorter than twelve characters makes
                                            // Substring throw, which is caught below.
                                            mac = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                                                                serverInfo.ServerSerial.Substring(0, 2),
                                                                serverInfo.ServerSerial.Substring(2, 2),
                                                                serverInfo.ServerSerial.Substring(4, 2),
                                                                serverInfo.ServerSerial.Substring(6, 2),
                                                                serverInfo.ServerSerial.Substring(8, 2),
                                                                serverInfo.ServerSerial.Substring(10, 2));
                                        }
                                        catch (Exception)
                                        {
                                            //VIサーバーからアドレスが取れないので、失敗にしておく
                                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★VIサーバーのMACアドレス不正の為終了 mac=" + serverInfo.ServerSerial);

                                            // Any exception from validation or slicing ends the
                                            // run as BadVersion, the same code that an old
                                            // firmware version produces.
                                            _result = ResultType.BadVersion; //結局失敗だけど理由が分かりやすいように理由ごとに分ける
                                            return;
                                        }
                                        #endregion

                                        // Identity from this path uses the formatted MAC as the
                                        // serial argument, together with a fixed catalog name and
                                        // fixed versions, in the same form as the UserEvAPI path.
                                        GetInfoItem item = new GetInfoItem(mac
                                                                            , "VideoInsight IP Server"
                                                                            , "1.00"
                                                                            , "1.00");
                                        getInfoData = new GetInfoData(CatalogInfoCallCgiResult.Ok, item);
                                    }
                                }
                                // If the light client produced no identity, getInfoData still
                                // holds the retryable getinfo failure. Control then continues into
                                // the UserEvAPI attempt below instead of breaking.
                                if (getInfoData.Result == CatalogInfoCallCgiResult.Ok
                                        || (getInfoData.Result == CatalogInfoCallCgiResult.DeviceChangeError) ||
                                        (getInfoData.Result == CatalogInfoCallCgiResult.EquipmentTypeError) ||
                                        (getInfoData.Result == CatalogInfoCallCgiResult.Unauthorized_Auth) ||
                                        (getInfoData.Result == CatalogInfoCallCgiResult.AuthenticationTypeError) ||
                                        (getInfoData.Result == CatalogInfoCallCgiResult.CertificateError) ||
                                        (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate)||
                                        (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch) ||
                                        (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                                        )
                                {
                                    break;
                                }
                                else
                                {
                                    if (CheckCancel(ref e))
                                    {
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                                        return;
                                    }
                                }
                                #endregion
                            }

                            #region VISのみを使って情報を取得する（VIAPIオプションが無いとき）
                            // This UserEvAPI attempt runs for every recorder that reaches this
                            // point, whether or not the USE_VIAPI option is present. It builds the
                            // same fixed identity as the licence-category-3 branch.
                            CALRIVEX.Lib.VIApi.ServerInfo serverInfo2;
                            //ASM-400
                            UserEvAPI userEvAPI = new UserEvAPI();
                            userEvAPI.IPAddr = _hostName;
                            userEvAPI.Port = (ushort)_port;
                            userEvAPI.UserName = _equipmentLoginId;
                            userEvAPI.Password = SecureStringConverter.Decode(_equipmentLoginPass);
                            if (userEvAPI.Open() == 0)
                            {
                                serverInfo2 = userEvAPI.GetServerInfo();
                                userEvAPI.Close();
                                if (serverInfo2 != null)
                                {
                                    GetInfoItem item = new GetInfoItem(
                                        serverInfo2.ServerSerial,
                                        "WV-ASR500",
                                        "1.00",
                                        "1.00");
                                    getInfoData = new GetInfoData(CatalogInfoCallCgiResult.Ok, item); //「機種に対応したバージョン未満」判定にかかる誤表示対応
                                }
                            }
                            // Success or a listed hard failure ends the retry loop. Anything else
                            // checks for cancellation and falls through to the wait.
                            if (getInfoData.Result == CatalogInfoCallCgiResult.Ok
                                || (getInfoData.Result == CatalogInfoCallCgiResult.DeviceChangeError) ||
                                (getInfoData.Result == CatalogInfoCallCgiResult.EquipmentTypeError) ||
                                (getInfoData.Result == CatalogInfoCallCgiResult.Unauthorized_Auth) ||
                                (getInfoData.Result == CatalogInfoCallCgiResult.AuthenticationTypeError) ||
                                (getInfoData.Result == CatalogInfoCallCgiResult.CertificateError) ||
                                (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate)||
                                (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch) ||
                                (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                                )
                            {
                                break;
                            }
                            else
                            {
                                if (CheckCancel(ref e))
                                {
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                                    return;
                                }
                            }
                            #endregion
                        }
                    }

                    // Only iterations that did not break reach this wait, so a successful attempt
                    // never incurs the delay.
                    Thread.Sleep(retryWaitTime);
                }
                #endregion
            }

            // getInfoData can be null only if the loop body never ran, which happens when
            // retryFrequency is negative. In that case this throws instead of reporting a result.
            if (getInfoData == null)
            {
                throw new ArgumentNullException("getInfoData");
            }
            // CheckResult maps the getinfo outcome onto _result. Any result other than Ok ends the
            // run here.
            if (!CheckResult(getInfoData.Result, ref e))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★GetInfo取得失敗の為終了");
                return;
            }

            //未取得の場合は、公開Capability情報取得
            if (!CheckCatalogName(getInfoData.Item))
            {
                #region GetInfoの取得した情報からはカタログ名を検索できなかった場合の公開Capability情報取得処理
                //独立カメラのみ公開Capability情報を取得する
                if (_equipmentType == EquipmentHardwareType.Camera)
                {
                    //Add by 2011/08/09 DG,WV品番以外の人が入らないようにする ------------- start -------------
                    if (!getInfoData.Item.DispCatalogName.StartsWith("DG-") && !getInfoData.Item.DispCatalogName.StartsWith("WV-") && !getInfoData.Item.DispCatalogName.StartsWith("BB-"))
                    {
                        // Reached only when the getinfo catalog name is missing or unknown to
                        // EquipmentManager, so CheckCatalogName has already set _result to
                        // NotSupport or BadVersion, and every early return in this region keeps
                        // that value. A standalone camera whose display name lacks the three
                        // hard-coded prefixes may still continue if it starts with a ProductType
                        // entry followed by a hyphen; for example, entry "XY" admits "XY-100".
                        bool hasProductTypePrefix = false;
                        foreach(string productType in ProductType.Instance.ProductTypeCollection())
                        {
                            if (getInfoData.Item.DispCatalogName.StartsWith(productType + "-"))
                            {
                                hasProductTypePrefix = true;
                                break;
                            }
                        }
                        if (!hasProductTypePrefix)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★DG,WV品番でない為Capability情報を取得せず終了");
                            return;
                        }
                    }
                    //Add by 2011/08/09 DG,WV品番以外の人が入らないようにする ------------- end ---------------
                    //埋め込みファイルに情報がある場合は、capabilityを取得しない
                    if (CapabilityInfoCommon.ExistCapabilityInfo(getInfoData.Item.DispCatalogName, getInfoData.Item.Version)
                        && !checkRS485Camera(getInfoData.Item.DispCatalogName)
                        && !CapabilityInfoManager.Instance.CheckSpecialDispCatalogName(getInfoData.Item.DispCatalogName)
                        )
                    {

                        //取得したCapability情報がカメラかのチェック。
                        if (!CapabilityInfoCommon.CheckCamera(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                        {
                            // This branch runs when embedded capability data exists for the name
                            // and version and the camera is neither RS485 nor special-cased. No
                            // request is sent; instead the embedded data must pass the camera,
                            // pan-tilt and compression checks, and a failure ends the run with the
                            // _result that CheckCatalogName left.
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                            return;
                        }
                        //取得したCapability情報のフォーマットチェック。
                        else if (!CapabilityInfoCommon.CheckDefaultPanTiltType(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報フォーマット異常(パンチルトタイプ)の為終了");
                            return;
                        }
                        else if (!CapabilityInfoCommon.CheckDefaultCompressType(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報フォーマット異常(圧縮方式)の為終了");
                            return;
                        }
                    }
                    else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(getInfoData.Item.DispCatalogName))
                    {
                        // A camera that FishEyeCameraManager reports as a 5M fisheye skips both
                        // the embedded checks and the live capability request, and goes straight
                        // to the catalog-name classification below.
                        APLog.PrintEx("※※※",APLog.LogLevel.LOG_DEBUG, "5M全方位カメラ用暫定処理" );
                    }
                    else
                    {
                        // Otherwise the capability CGI is sent over the device's own connection.
                        // The returned data must pass the same three checks before it is accepted.
                        CapabilityInfoItem capabilityInfo = CapabilityCgiSender.Send(httpConn);

                        //取得結果のチェック
                        if (capabilityInfo.Result != CapabilityCgiResult.Ok)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報取得失敗の為終了");
                            return;
                        }
                        //取得したCapability情報がカメラかのチェック。
                        else if (!CapabilityInfoCommon.CheckCamera(capabilityInfo.ConvertedData))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                            return;
                        }
                        //取得したCapability情報のフォーマットチェック。
                        else if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfo.ConvertedData))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報フォーマット異常(パンチルトタイプ)の為終了");
                            return;
                        }
                        else if (!CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfo.ConvertedData))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報フォーマット異常(圧縮方式)の為終了");
                            return;
                        }
                    //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- start -------------
                        //RS485カメラの場合はカタログ名を変更して、筐体情報取得
                        if (checkRS485Camera(getInfoData.Item.DispCatalogName) && capabilityInfo.Data.Contains(RS485CapabilityCondition))
                        {
                            // The suffix changes DispCatalogName before AddTemp, so the temporary
                            // capability entry and the classification below both use the suffixed
                            // name.
                            getInfoData.Item.DispCatalogName += RS485CamCatalogNameSub;
                        }
                    //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- end ---------------

                        //公開Capability情報をメモリに追加（保存はしない）
                        CapabilityInfoManager.Instance.AddTemp(getInfoData.Item.DispCatalogName, getInfoData.Item.Version, capabilityInfo.Data, "");


                    }
                    //全方位カメラかのチェック
                    if (CapabilityInfoCommon.CheckFishEyeFunction(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        // Precedence runs fisheye, then multi-sensor, then 4K2K, then H.265, with
                        // a generic capability camera otherwise. The new CatalogName is what the
                        // EquipmentType lookup below matches against.
                        getInfoData.Item.CatalogName = "IND_FISHEYE_CAMERA";
                    }
                    //マルチセンサーカメラかのチェック
                    else if (MultiSensorCameraCommon.IsMultiSensorCamera(getInfoData.Item.DispCatalogName))
                    {
                        getInfoData.Item.CatalogName = "IND_MULTISENSOR_CAMERA";
                    }
                    //4K2Kかのチェック
                    else if (CapabilityInfoCommon.Check4K2KCameraFunction(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        getInfoData.Item.CatalogName = "IND_CAMERA_4K2K";
                    }
                    //H.265かのチェック
                    else if (CapabilityInfoCommon.CheckH265Function(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        getInfoData.Item.CatalogName = "IND_H265_CAMERA";
                    }
                    else
                    {
                        getInfoData.Item.CatalogName = "IND_CAPABILITY_CAMERA";
                    }
                }
                else
                {
                    // Devices other than standalone cameras have no capability fallback. An
                    // unknown catalog name therefore ends the run here with the NotSupport or
                    // BadVersion that CheckCatalogName set.
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★独立カメラ登録以外の為Capability情報を取得せず終了");
                    return;
                }
                #endregion
            }

            // Identity is settled at this point; the equipment-type lookup and the stages that
            // follow report progress from 20 upward.
            ReportProgress(20);
            /////////////////////////////////////////////////////
            // 機種情報の抽出
            /////////////////////////////////////////////////////
            Collection<EquipmentType> types = EquipmentManager.Instance.FindEquipmentTypeCollection(_equipmentTypeString);
            ICatalogInfo catalogInfoComponent = null;
            for (int loop = 0; loop < types.Count; loop++)
            {
                if (types[loop].CatalogName == getInfoData.Item.CatalogName && types[loop].ContainsTypeCommandName("CatalogInfo"))
                {
                    catalogInfoComponent = (ICatalogInfo)types[loop].NewTypeCommand("CatalogInfo");
                    break;
                }
            }
            if (catalogInfoComponent == null)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★CatalogInfoComponent生成できない為終了");
                // With no matching type or no CatalogInfo command, the run ends as NotSupport and
                // no further stage is attempted.
                _result = ResultType.NotSupport;
                return;
            }

            /////////////////////////////////////////////////////
            // hdrinfo情報抽出
            /////////////////////////////////////////////////////
            HdrInfoData hdrInfoData = null;
            // HdrInfo is tried up to retryFrequency + 1 times. Besides Ok, the POS errors and
            // certificate errors also stop the retries so that CheckResult can report them; every
            // other failure is retried.
            for (int i = 0; i < 1 + retryFrequency; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "HdrInfo ループ:" + i.ToString());
                // Progress runs from 20: with retryFrequency 3 the step is 20 / 5 = 4, so the
                // attempts report 24, 28, 32 and 36.
                ReportProgress(20 + (20 / (retryFrequency + 2)) * (i + 1));
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                // The display, base and catalog names from getinfo are passed on, so the component
                // receives any CatalogName rewritten in the capability step. The trailing optional
                // arguments are passed as null or false.
                hdrInfoData = catalogInfoComponent.GetHdrInfo(httpConn, getInfoData.Item.DispCatalogName, getInfoData.Item.BaseCatalogName, getInfoData.Item.CatalogName, null, null,false,null);

                if (hdrInfoData.Result == CatalogInfoCallCgiResult.Ok
                    || hdrInfoData.Result == CatalogInfoCallCgiResult.POSTerminalUnregisteredError
                    || hdrInfoData.Result == CatalogInfoCallCgiResult.POSTerminalMatchError
                        || (hdrInfoData.Result == CatalogInfoCallCgiResult.POSTerminalInvalidError) ||
                        (hdrInfoData.Result == CatalogInfoCallCgiResult.CertificateError) ||
                        (hdrInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate)||
                        (hdrInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch) ||
                        (hdrInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                        )
                {
                    break;
                }
                else
                {
                    if (CheckCancel(ref e))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                        return;
                    }
                }
                Thread.Sleep(retryWaitTime);
            }
            // hdrInfoData is null only when the loop never ran, which happens with a negative
            // retryFrequency. The SummerInfo, TerminalInfo, SvrInfo and NetworkMicInfo stages
            // below apply the same null guard.
            if (hdrInfoData == null)
            {
                throw new ArgumentNullException("hdrInfo");
            }
            // An HdrInfo failure after all retries ends the run with the status CheckResult sets,
            // for example POSTerminalMatchError for a POS device or NG for a plain failure.
            if (!CheckResult(hdrInfoData.Result, ref e))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★HdrInfo取得失敗の為終了");
                return;
            }
            ReportProgress(40);
            //↑ここまで20％



            /////////////////////////////////////////////////////
            // SummerInfo情報の抽出
            /////////////////////////////////////////////////////
            SummerInfoData summerInfoData = null;
            // SummerInfo and TerminalInfo follow the same pattern, but only Ok stops their
            // retries. Their errors are therefore reported only after every attempt has failed.
            for (int i = 0; i < 1 + retryFrequency; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "SummerInfo ループ:" + i.ToString());
                // With retryFrequency 3, 10 / 5 = 2, so the attempts report 42, 44, 46 and 48.
                // TerminalInfo uses the same step starting from 50.
                ReportProgress(40 + ((10 / (retryFrequency + 2)) * (i + 1)));
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                summerInfoData = catalogInfoComponent.GetSummerInfo(httpConn);

                if (summerInfoData.Result == CatalogInfoCallCgiResult.Ok)
                {
                    break;
                }
                else
                {
                    if (CheckCancel(ref e))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                        return;
                    }
                }
                Thread.Sleep(retryWaitTime);
            }
            if (summerInfoData == null)
            {
                throw new ArgumentNullException("summerInfo");
            }
            if (!CheckResult(summerInfoData.Result, ref e))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★サマータイム情報取得失敗の為終了");
                return;
            }
            ReportProgress(50);
            //↑ここまで40%



            /////////////////////////////////////////////////////
            // TerminalInfo情報の抽出
            /////////////////////////////////////////////////////
            TerminalInfoData terminalInfoData = null;
            for (int i = 0; i < 1 + retryFrequency; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "terminalInfo ループ:" + i.ToString());
                ReportProgress(50 + ((10 / (retryFrequency + 2)) * (i + 1)));
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                terminalInfoData = catalogInfoComponent.GetTerminalInfo(httpConn);

                if (terminalInfoData.Result == CatalogInfoCallCgiResult.Ok)
                {
                    break;
                }
                else
                {
                    if (CheckCancel(ref e))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                        return;
                    }
                }
                Thread.Sleep(retryWaitTime);
            }
            if (terminalInfoData == null)
            {
                throw new ArgumentNullException("terminalInfo");
            }
            // A terminal failure becomes TerminalError only when the component returns that code;
            // a plain NG from the component becomes NG.
            if (!CheckResult(terminalInfoData.Result, ref e))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★端子アラーム情報取得失敗の為終了");
                return;
            }
            //↑ここまで50%


            /////////////////////////////////////////////////////
            // SvrInfo情報の抽出
            /////////////////////////////////////////////////////
            ServerNodeInfoData getSvrInfoData = null;
            // Server node info is retried like the other stages but reports no progress and is not
            // passed to CheckResult. After the last attempt the data is kept whatever its Result
            // is, and only a null object stops the run.
            for (int i = 0; i < 1 + retryFrequency; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "svrInfo ループ:" + i.ToString());

                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                getSvrInfoData = catalogInfoComponent.GetNodeInfo(httpConn);

                if (getSvrInfoData.Result == CatalogInfoCallCgiResult.Ok)
                {
                    break;
                }
                else
                {
                    if (CheckCancel(ref e))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                        return;
                    }
                }
                Thread.Sleep(retryWaitTime);
            }
            if (getSvrInfoData == null)
            {
                throw new ArgumentNullException("svrInfo");
            }

            /////////////////////////////////////////////////////
            // NetworkMicInfo情報の抽出
            /////////////////////////////////////////////////////
            NetworkMicInfoData networkMicInfoData = null;
            // Network mic info is handled the same way as the server node info: it is retried,
            // then kept even when its Result is not Ok.
            for (int i = 0; i < 1 + retryFrequency; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "networkMicInfo ループ:" + i.ToString());
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                networkMicInfoData = catalogInfoComponent.GetNetworkMicInfo(httpConn, null, false, null);

                if (networkMicInfoData.Result == CatalogInfoCallCgiResult.Ok)
                {
                    break;
                }
                else
                {
                    if (CheckCancel(ref e))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                        return;
                    }
                }
                Thread.Sleep(retryWaitTime);
            }
            if (networkMicInfoData == null)
            {
                throw new ArgumentNullException("networkMicInfo");
            }

            ReportProgress(60);


            /////////////////////////////////////////////////////
            // カタログ名の変更(レコーダのカメラを省く為)
            /////////////////////////////////////////////////////
            if (_equipmentType == EquipmentHardwareType.Recorder)
            {
                if (_editType == EditType.AddType)
                {
                    for (int i = 0; i < hdrInfoData.Items.Count; i++)
                    {
                        if (CheckCancel(ref e))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                            return;
                        }

                        // Progress runs from 60: with 4 cameras the step is 30 / 6 = 5, giving 65,
                        // 70, 75 and 80. Any camera count above 28 makes the step 0.
                        ReportProgress(60 + ((30 / (hdrInfoData.Items.Count + 2)) * (i + 1)));

                        HdrInfoItem item = hdrInfoData.Items[i];
                        //カタログ名を取得し、指定された固有の文字列が入っているかどうかをチェックする。 item.CatalogNameが"other"の場合は、接続筐体のカメラである。
                        if (item.CatalogName.Equals("other"))
                        {
                            //取扱品番の先頭が"DG-"、"WV-"、"BB-"、"**-"、"garsaVik"、"*"かどうかをチェックする。
                            if (item.DispCatalogName.StartsWith("DG-") || item.DispCatalogName.StartsWith("WV-") || item.DispCatalogName.StartsWith("BB-") || item.DispCatalogName.StartsWith("**-") || item.DispCatalogName.StartsWith("garsaVik") || item.DispCatalogName.StartsWith("*"))
                            {
                                // レコーダに直接接続したカメラだと思われるが、判別できないので新機種カメラのカタログ名をセットし、下の処理でCapabilityを取得させる。
                                item.CatalogName = "CAPABILITY_CAMERA";

                                //カメラを取得する場合にレコーダ下のカメラも取得するようにしたときの処理
                                if (_defaultGetTarget == GetTarget.Camera)
                                {
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");
                                    // Each camera is queried through its own connection, built
                                    // from the HdrInfo item's address, port, credentials and TLS
                                    // settings, without the proxy. CheckSpecialDispCatalogName is
                                    // evaluated last, so it is reached only when embedded data
                                    // exists and the camera is not RS485. When it returns true,
                                    // the camera is queried live instead.
                                    HttpConnection connection = new HttpConnection(item.IPAddress, item.Port, null, 0, false, item.UserId, item.Password, item.Ssl, item.Authentication);
                                    //埋め込み情報あり、かつ、デバイスに情報を取得しに行かずに済む環境か
                                    if (CapabilityInfoCommon.ExistCapabilityInfo(item.DispCatalogName)
                                         && !checkRS485Camera(item.DispCatalogName) //埋め込み情報は取得しない
                                         && !CheckSpecialDispCatalogName(item, connection)
                                        )
                                    {


                                        //取得したCapability情報がカメラかのチェック。
                                        if (!CapabilityInfoCommon.CheckCamera(item.DispCatalogName, item.Version))
                                        {
                                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                            // A camera whose embedded data does not describe a
                                            // camera goes back to "other", undoing the rename.
                                            // Unlike the standalone path, the pan-tilt and
                                            // compression checks are not applied to embedded data
                                            // here.
                                            item.CatalogName = "other";
                                        }
                                    }
                                    else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(item.DispCatalogName))
                                    {
                                        APLog.PrintEx("※※※",APLog.LogLevel.LOG_DEBUG, "5M全方位カメラ用暫定処理" );
                                    }
                                    else
                                    {
                                        // A failed capability request leaves the camera as
                                        // CAPABILITY_CAMERA with no temporary data. A pan-tilt or
                                        // compression mismatch also keeps that name but skips
                                        // AddTemp, so only fully valid data is added.
                                        CapabilityInfoItem capabilityInfo = CapabilityCgiSender.Send(connection);
                                        //情報が取れれば更に精査する。
                                        if (capabilityInfo.Result == CapabilityCgiResult.Ok)
                                        {
                                            //取得したCapability情報がカメラかつフォーマットのチェック。          
                                            if (!CapabilityInfoCommon.CheckCamera(capabilityInfo.ConvertedData))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                item.CatalogName = "other";
                                            }
                                            else if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfo.ConvertedData) || !CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfo.ConvertedData))
                                            {
                                                //正しく情報が取れないので。
                            //情報取得の出来る状態のカメラとみなして進める
                                            }
                                            else
                                            {
                                            //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- start -------------
                                                //RS485カメラの場合はカタログ名を変更して、筐体情報取得
                                                if (checkRS485Camera(item.DispCatalogName) && capabilityInfo.Data.Contains(RS485CapabilityCondition))
                                                {
                                                    // As in the standalone path, the suffix is applied
                                                    // before AddTemp, so the temporary entry is keyed by
                                                    // the suffixed display name.
                                                    item.DispCatalogName += RS485CamCatalogNameSub;
                                                }
                                            //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- end ---------------
                                                //公開Capability情報をメモリに追加（保存はしない）
                                                CapabilityInfoManager.Instance.AddTemp(item.DispCatalogName, item.Version, capabilityInfo.Data, "");
                                            }
                                        }
                                    }
                                }
                                //getInfoData.Item.CatalogNameにND400やNV200が入っていて、全方位カメラ、マルチセンサーカメラ、4K-2Kカメラかを判定
                                //Add by 2011/07/26
                                if (getInfoData.Item.CatalogName == "ND400" || getInfoData.Item.CatalogName == "NV200" || NxSeriesCommon.IsNxSeries(getInfoData.Item.CatalogName))
                                {
                                    // For recorders whose own catalog name is one of the two
                                    // literals or an Nx series name, the camera's CatalogName is
                                    // refined by DecideCatalogName, first from its display name
                                    // and then from its base name. If neither decides, the name
                                    // stays as it was.
                                    string catalogName = item.CatalogName;
                                    if (DecideCatalogName(item.DispCatalogName, item.Version, ref catalogName))
                                    {
                                        item.CatalogName = catalogName;
                                        APLog.PrintEx("Setting", APLog.LogLevel.LOG_DEBUG, "★DispCatalogNameで決定");
                                    }
                                    else if (DecideCatalogName(item.BaseCatalogName, item.Version, ref catalogName))
                                    {
                                        item.CatalogName = catalogName;
                                        APLog.PrintEx("Setting", APLog.LogLevel.LOG_DEBUG, "★BaseCatalogNameで決定");
                                    }
                                }

                            }
                        }
                    }
                }
                else if (_datEquipmentInfo.DispCatalogName.Equals(getInfoData.Item.DispCatalogName))
                {
                    for (int i = 0; i < hdrInfoData.Items.Count; i++)
                    {
                        if (CheckCancel(ref e))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                            return;
                        }
                        ReportProgress(60 + ((30 / (hdrInfoData.Items.Count + 2)) * (i + 1)));

                        HdrInfoItem item = hdrInfoData.Items[i];
                        if (item.CatalogName.Equals("other"))
                        {
                            if (item.DispCatalogName.StartsWith("DG-") || item.DispCatalogName.StartsWith("WV-") || item.DispCatalogName.StartsWith("BB-") || item.DispCatalogName.StartsWith("**-") || item.DispCatalogName.StartsWith("garsaVik") || item.DispCatalogName.StartsWith("*"))
                            {
                                // A camera already registered on the same channel, with the same
                                // IP address and display name, uses its stored GetTarget to decide
                                // whether capability is queried. Any other camera falls back to
                                // _defaultGetTarget, as in AddType.
                                item.CatalogName = "CAPABILITY_CAMERA";

                                //判別したカメラのキーチャンネルが機器に存在するかどうか
                                if (_datEquipmentInfo.CameraList.ContainsKey(item.Channel) && _datEquipmentInfo.CameraList[item.Channel].IPAddress.Equals(item.IPAddress) && _datEquipmentInfo.CameraList[item.Channel].DispCatalogName.Equals(item.DispCatalogName))
                                {
                                    //カメラがレコーダ下カメラの場合
                                    if (_datEquipmentInfo.CameraList[item.Channel].GetTarget == (int)GetTarget.Camera)
                                    {
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");
                                        // Capability handling matches AddType: embedded data is
                                        // used when possible, and a result that is not a camera
                                        // reverts the name to "other".
                                        HttpConnection connection = new HttpConnection(item.IPAddress, item.Port, null, 0, false, item.UserId, item.Password, item.Ssl, item.Authentication);

                                        //埋め込み情報あり、かつ、デバイスに情報を取得しに行かずに済む環境か
                                        //取りに行かずに済む環境なら情報の取得をしないことにする
                                        if (CapabilityInfoCommon.ExistCapabilityInfo(item.DispCatalogName)
                                                && !checkRS485Camera(item.DispCatalogName)  //埋め込み情報の取得はしない
                                                && !CheckSpecialDispCatalogName(item, connection)
                                            )
                                        {
                                            //取得したCapability情報がカメラかのチェック。
                                            if (!CapabilityInfoCommon.CheckCamera(item.DispCatalogName, item.Version))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                item.CatalogName = "other";
                                            }
                                        }
                                        else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(item.DispCatalogName))
                                        {
                                            // Debug用
                                            APLog.PrintEx("※※※",APLog.LogLevel.LOG_DEBUG, "5M全方位カメラ用暫定処理" );
                                        }
                                        else
                                        {
                                            CapabilityInfoItem capabilityInfo = CapabilityCgiSender.Send(connection);
                                            //情報が取れれば更に精査する。
                                            if (capabilityInfo.Result == CapabilityCgiResult.Ok)
                                            {
                                                //取得したCapability情報がカメラかのチェック。
                                                if (!CapabilityInfoCommon.CheckCamera(capabilityInfo.ConvertedData))
                                                {
                                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                    item.CatalogName = "other";
                                                }
                                                else if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfo.ConvertedData) || !CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfo.ConvertedData))
                                                //Capability情報に不整合があっても一旦先に進める
                                                {
                                                    //正しく情報が取れないので。
                                                    //情報取得の出来る状態のカメラとみなして進める
                                                }
                                                else
                                                {
                                                //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- start -------------
                                                    //RS485カメラの場合はカタログ名を変更して、筐体情報取得
                                                    if (checkRS485Camera(item.DispCatalogName) && capabilityInfo.Data.Contains(RS485CapabilityCondition))
                                                    {
                                                        item.DispCatalogName += RS485CamCatalogNameSub;
                                                    }
                                                //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- end ---------------
                                                    //公開Capability情報をメモリに追加（保存はしない）
                                                    CapabilityInfoManager.Instance.AddTemp(item.DispCatalogName, item.Version, capabilityInfo.Data, "");
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //公開Capability情報を取得
                                    //カメラを取得する場合にレコーダ下のカメラも取得するようにしたときの処理
                                    if (_defaultGetTarget == GetTarget.Camera)
                                    {
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");
                                        // This is the path for cameras new to the stored
                                        // registration, or changed in channel, address or name. It
                                        // behaves exactly like the AddType path.
                                        HttpConnection connection = new HttpConnection(item.IPAddress, item.Port, null, 0, false, item.UserId, item.Password, item.Ssl, item.Authentication);
                                        //Capability情報があって、デバイスに情報を取りに行かずに済む環境か
                                        if (CapabilityInfoCommon.ExistCapabilityInfo(item.DispCatalogName)
                                            && !checkRS485Camera(item.DispCatalogName) //デバイスから情報を取得に行かなくて済む環境なら埋め込み情報を取得しないように変更
                                        && !CheckSpecialDispCatalogName(item, connection)
                                            )
                                        {
                                            //取得したCapability情報がカメラかのチェック。
                                            if (!CapabilityInfoCommon.CheckCamera(item.DispCatalogName, item.Version))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                item.CatalogName = "other";
                                            }
                                        }
                                        else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(item.DispCatalogName))
                                        {
                                            APLog.PrintEx("※※※",APLog.LogLevel.LOG_DEBUG, "5M全方位カメラ用暫定処理" );
                                        }
                                        else
                                        {
                                            CapabilityInfoItem capabilityInfo = CapabilityCgiSender.Send(connection);
                                            //情報が取れれば更に精査する。
                                            if (capabilityInfo.Result == CapabilityCgiResult.Ok)
                                            {
                                                //取得したCapability情報がカメラかつフォーマットのチェック。
                                                if (!CapabilityInfoCommon.CheckCamera(capabilityInfo.ConvertedData))
                                                {
                                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                    item.CatalogName = "other";
                                                }
                                                else if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfo.ConvertedData) || !CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfo.ConvertedData))
                                                {
                                                    //正しく情報が取れないので。
                                                    //情報取得の出来る状態のカメラとみなして進める
                                                }
                                                else
                                                {
                                                    //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- start -------------
                                                    //RS485カメラの場合はカタログ名を変更して、筐体情報取得
                                                    if (checkRS485Camera(item.DispCatalogName) && capabilityInfo.Data.Contains(RS485CapabilityCondition))
                                                    {
                                                        item.DispCatalogName += RS485CamCatalogNameSub;
                                                    }
                                                    //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- end ---------------
                                                    //公開Capability情報をメモリに追加（保存はしない）
                                                    CapabilityInfoManager.Instance.AddTemp(item.DispCatalogName, item.Version, capabilityInfo.Data, "");
                                                }
                                            }
                                        }
                                    }
                                }
                                //getInfoData.Item.CatalogNameにND400やNV200が入っていて、全方位カメラ、マルチセンサーカメラ、4K-2Kカメラかを判定
                                //Add by 2011/07/26
                                if (getInfoData.Item.CatalogName == "ND400" || getInfoData.Item.CatalogName == "NV200" || NxSeriesCommon.IsNxSeries(getInfoData.Item.CatalogName))
                                {
                                    string catalogName = item.CatalogName;
                                    if (DecideCatalogName(item.DispCatalogName, item.Version, ref catalogName))
                                    {
                                        item.CatalogName = catalogName;
                                        APLog.PrintEx("Setting", APLog.LogLevel.LOG_DEBUG, "★DispCatalogNameで決定");
                                    }
                                    else if (DecideCatalogName(item.BaseCatalogName, item.Version, ref catalogName))
                                    {
                                        item.CatalogName = catalogName;
                                        APLog.PrintEx("Setting", APLog.LogLevel.LOG_DEBUG, "★BaseCatalogNameで決定");
                                    }

                                }
                            }

                        }
                    }
                }
            }

            // A last cancellation check before storing, so a cancel raised during the final camera
            // still leaves no data stored.
            if (CheckCancel(ref e))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.LOG_DEBUG, "workProgressDialog_DoWork ★キャンセルの為終了");
                return;
            }


            ReportProgress(90);
            //最終結果を記憶
            //failOverInfoDataはnullを入れるが、使用する場合はここにセットすること(Terminalには個別対応）
            _equipmentCatalogInfo = new EquipmentCatalogInfo(getInfoData.Item, hdrInfoData.Items, summerInfoData.Item, terminalInfoData.Items, terminalInfoData.ItemsOver64, getSvrInfoData, networkMicInfoData, null);
            ReportProgress(100);
            _result = ResultType.Ok;
            return;
        }

        /// <summary>
        /// getInfoData.Item.CatalogNameにND400やNV200が入っていて、全方位カメラ、マルチセンサーカメラ、4K-2Kカメラかを判定
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <param name="catalogName"></param>
        /// <returns></returns>
        //Add by 2011/07/26
        private bool DecideCatalogName(string dispCatalogName, string version, ref string catalogName)
        {
            // Returns true and sets catalogName when the name can be classified; otherwise
            // catalogName is left as it was passed in. Embedded capability data is consulted
            // first, with precedence fisheye, multi-sensor, 4K2K, then H.265. The names produced
            // here lack the IND_ prefix used for standalone cameras.
            bool result = false;
            if (CapabilityInfoCommon.ExistCapabilityInfo(dispCatalogName)) //capability情報があり取得しなくて済む場合は取得しない
            {
                //取得したCapability情報がカメラかどうか
                if (CapabilityInfoCommon.CheckCamera(dispCatalogName, version))
                {
                    //取得したCapability情報が全方位カメラかどうか？　全方位カメラならば, result=trueにして、抜ける
                    if (CapabilityInfoCommon.CheckFishEyeFunction(dispCatalogName, version))
                    {
                        APLog.PrintEx("Setting", APLog.LogLevel.LOG_DEBUG, "★Capability情報(全方位カメラ) name=" + dispCatalogName);
                        catalogName = "FISHEYE_CAMERA";
                        result = true;
                    }
                    //取得したCapability情報がマルチセンサーカメラかどうか？
                    else if (MultiSensorCameraCommon.IsMultiSensorCamera(dispCatalogName))
                    {
                        APLog.PrintEx("Setting", APLog.LogLevel.LOG_DEBUG, "★Capability情報(マルチセンサーカメラ) name=" + dispCatalogName);
                        catalogName = "MULTISENSOR_CAMERA";
                        result = true;
                    }
                    //取得したCapability情報が4K2Kカメラかどうか？
                    else if (CapabilityInfoCommon.Check4K2KCameraFunction(dispCatalogName, version))
                    {
                        APLog.PrintEx("Setting", APLog.LogLevel.LOG_DEBUG, "★Capability情報(4K2Kカメラ) name=" + dispCatalogName);
                        catalogName = "CAMERA_4K2K";
                        result = true;
                    }
                    //取得したCapability情報がH.265カメラかどうか？
                    else if (CapabilityInfoCommon.CheckH265Function(dispCatalogName, version))
                    {
                        APLog.PrintEx("Setting", APLog.LogLevel.LOG_DEBUG, "★Capability情報(H.265カメラ) name=" + dispCatalogName);
                        catalogName = "H265_CAMERA";
                        result = true;
                    }
                }
            }

            //カメラ基本情報でH.265の情報を持っているかどうかを判定する(展開情報ファイルのH.265は今まで入っていない)
            //capabilityを取得していなかった装置のHDR/WDR情報に違いがあると存在したので、
            //capabilityを取得しない場合でも、判定するようにした
            if (CameraSettingManager.Instance.ContainsCamera(dispCatalogName))
            {
                // CameraSettingManager is a second source that is checked even when no embedded
                // capability data exists, but only for H.265. An earlier result such as
                // FISHEYE_CAMERA is therefore never overwritten.
                if (!result && CameraSettingManager.Instance.CheckH265Function(dispCatalogName, null)) //resultが確定するならH265の再判定はしない
                {
                    APLog.PrintEx("Setting", APLog.LogLevel.LOG_DEBUG, "★CameraSetting情報(H.265カメラ) name=" + dispCatalogName);
                    catalogName = "H265_CAMERA";
                    result = true;
                }
            }
            return result;
        }


        /// <summary>
        /// 機器情報を取得
        /// </summary>
        public EquipmentCatalogInfo EquipmentCatalogInfo
        {
            get
            {
                //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- start -------------
                lock (_syncRoot)
                {
                // Reads under the static _syncRoot. It returns null until a run succeeds, and null
                // again from the start of each new run.
                return _equipmentCatalogInfo;
                }
                //Add by 2011/08/31 座標入力機能廃止対応（WV-ASC300装置登録対応）------------- end ---------------
            }
        }

        /// <summary>
        /// 取得結果
        /// </summary>
        public ResultType Result
        {
            get
            {
                // Meaningful once the dialog's work has finished. During a run it may hold NG or
                // an intermediate value, such as BadVersion set by CheckCatalogName.
                return _result;
            }
        }

        /// <summary>
        /// キャンセルされていたらtrueを返し、索引情報取得結果をキャンセルに変更する
        /// </summary>
        /// <param name="e">索引情報取得イベント引数</param>
        /// <returns>キャンセルされていたらtrue を返す</returns>
        private bool CheckCancel(ref DoWorkEventArgs e)
        {
            // Polled before and after each attempt. On cancel it sets e.Cancel and the caller
            // returns at once, leaving _result at NG or whatever was set earlier;
            // ResultType.Cancel is not used.
            if (_workProgressDialog.CancellationPending)
            {
                e.Cancel = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 取得したものの結果を調べて、カメラかどうかをチェックします
        /// </summary>
        /// <param name="result">取得結果</param>
        /// <param name="e">索引情報取得イベント引数</param>
        /// <returns></returns>
        private bool CheckResult(CatalogInfoCallCgiResult result, ref DoWorkEventArgs e)
        {
            // Returns true only for Ok. NG, DeviceChangeError and unknown results set NG only when
            // _result is at or above NG (3). BadVersion, NotSupport and EquipmentTypeError set
            // NotSupport only when _result is at or above NotSupport (2). Authentication,
            // certificate, terminal, server-setting and POS errors overwrite _result
            // unconditionally.
            switch (result)
            {
                case CatalogInfoCallCgiResult.Ok:
                    return true;
                case CatalogInfoCallCgiResult.NG:
                    // Because of the >= test, a lower and more specific value is kept. For
                    // example, BadVersion (1) from CheckCatalogName survives a later NG, while a
                    // starting value of NG (3) simply stays NG.
                    if (_result >= ResultType.NG)
                    {
                        _result = ResultType.NG;
                    }
                    return false;
                case CatalogInfoCallCgiResult.DeviceChangeError:
                    if (_result >= ResultType.NG)
                    {
                        _result = ResultType.NG;
                    }
                    return false;
                // A firmware-version error reported by the device becomes NotSupport here, not
                // BadVersion.
                case CatalogInfoCallCgiResult.BadVersion:
                    if (_result >= ResultType.NotSupport)
                    {
                        _result = ResultType.NotSupport;
                    }
                    return false;
                case CatalogInfoCallCgiResult.NotSupport:
                    if (_result >= ResultType.NotSupport)
                    {
                        _result = ResultType.NotSupport;
                    }
                    return false;
                case CatalogInfoCallCgiResult.EquipmentTypeError:
                    if (_result >= ResultType.NotSupport)
                    {
                        _result = ResultType.NotSupport;
                    }
                    return false;
                // A network authentication failure maps to Unauthorized, while an
                // authentication-type mismatch maps to AuthenticationErr.
                case CatalogInfoCallCgiResult.Unauthorized_Auth: //認証エラー（ネットワークの）
                    _result = ResultType.Unauthorized;
                    return false;
                case CatalogInfoCallCgiResult.AuthenticationTypeError: //認証エラー
                    _result = ResultType.AuthenticationErr;
                    return false;
                case CatalogInfoCallCgiResult.CertificateError: //SSL証明書併合エラー
                    _result = ResultType.CertificateError;
                    return false;
                case CatalogInfoCallCgiResult.CertificateErrorExpiredDate: //SSL証明書期限切れエラー
                    _result = ResultType.CertificateErrorExpiredDate;
                    return false;
                case CatalogInfoCallCgiResult.CertificateErrorNameMismatch: //SSL証明書ホスト名不一致エラー
                    _result = ResultType.CertificateErrorNameMismatch;
                    return false;
                case CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused: //Httpsは拒否されました
                    _result = ResultType.CertificateErrorHttpsConnectionRefused;
                    return false;
                case CatalogInfoCallCgiResult.TerminalError:
                    _result = ResultType.TerminalError;
                    return false;
                case CatalogInfoCallCgiResult.ServerSettingError:
                    _result = ResultType.ServerSettingError;
                    return false;
                case CatalogInfoCallCgiResult.POSTerminalMatchError:
                    _result = ResultType.POSTerminalMatchError;
                    return false;
                case CatalogInfoCallCgiResult.POSTerminalUnregisteredError:
                    _result = ResultType.POSTerminalUnregisteredError;
                    return false;
                case CatalogInfoCallCgiResult.POSTerminalInvalidError:
                    _result = ResultType.POSTerminalInvalidError;
                    return false;
                default:
                    if (_result >= ResultType.NG)
                    {
                        _result = ResultType.NG;
                    }
                    return false;
            }
        }

        /// <summary>
        /// カタログ名が、あり得るカタログ名かどうかチェックします
        /// </summary>
        /// <param name="item">機種情報</param>
        /// <returns></returns>
        public bool CheckCatalogName(GetInfoItem item)
        {
            // A null catalog name gives NotSupport. A name or version that
            // EquipmentManager.GetEquipmentType rejects with ArgumentException gives BadVersion.
            // Each update only lowers _result, for example NG (3) to NotSupport (2) or BadVersion
            // (1), never the reverse. Other exception types propagate to the caller.
            if (item.CatalogName == null)
            {
                if (_result >= ResultType.NotSupport)
                {
                    _result = ResultType.NotSupport;
                }
                return false;
            }
            try
            {
                EquipmentManager.Instance.GetEquipmentType(item.CatalogName, item.Version);
                return true;
            }
            catch (ArgumentException)
            {
                if (_result >= ResultType.BadVersion)
                {
                    _result = ResultType.BadVersion;
                }
                return false;
            }
        }

        /// <summary>
        /// Applies the same checks as the other overload, but the outcome goes into the caller's
        /// resultType and _result is left untouched. resultType is lowered in the same way and is
        /// never raised.
        /// </summary>
        public bool CheckCatalogName(GetInfoItem item, ref ResultType resultType)
        {
            if (item.CatalogName == null)
            {
                if (resultType >= ResultType.NotSupport)
                {
                    resultType = ResultType.NotSupport;
                }
                return false;
            }
            try
            {
                EquipmentManager.Instance.GetEquipmentType(item.CatalogName, item.Version);
                return true;
            }
            catch (ArgumentException)
            {
                if (resultType >= ResultType.BadVersion)
                {
                    resultType = ResultType.BadVersion;
                }
                return false;
            }
        }

        /// <summary>
        /// WorkProgressDialogに進捗を報告する
        /// </summary>
        /// <param name="percent">進捗</param>
        private void ReportProgress(int percent)
        {

            // Every value is logged and then forwarded unchanged, with null user state. The
            // percentages come from the integer formulas in workProgressDialog_DoWork.
            APLog.Print("EquipmentCatalogSetting.ReportProgress()", APLog.LogLevel.LOG_DEBUG, "進捗:" + percent);
            _workProgressDialog.ReportProgress(percent, null);
        }

        /// <summary>
        /// 特殊処理が必要なDispCatalogNameかのチェック
        /// カメラもしくは、デバイスリストから特殊品番の設定を更新
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="httpConn"></param>
        /// <returns></returns>
        public bool CheckSpecialDispCatalogName(HdrInfoItem camera, HttpConnection httpConn)
        {
            // Only display names containing either of the two model strings below get special
            // handling. For them, a getinfo request goes to the camera, and the method returns
            // true when the camera's version is newer than the embedded XML version. Any other
            // name, a failed request, or an equal or older version returns false.
            APLog.Print("EquipmentCatalogSetting.CheckSpecialDispCatalogName()", APLog.LogLevel.LOG_DEBUG, camera.DispCatalogName);
            #region SFN480 SFV481
            if (camera.DispCatalogName.Contains("SFN480") || camera.DispCatalogName.Contains("SFV481"))
            {
                GetInfoData getInfoData = GetInfoCgiSender.SendGetInfoCgiForCapability(httpConn);
                if (getInfoData != null && getInfoData.Result == CatalogInfoCallCgiResult.Ok)
                {
                    //埋め込み設定を強制的に呼ぶ
                    float xVer = CapabilityInfoManager.Instance.GetXmlVersion(camera.DispCatalogName);
                    // TryParse leaves getVer at 0 when the version text does not parse, so such a
                    // version never counts as newer than a non-negative embedded version. For
                    // example, embedded 1.2 against camera "1.5" returns true.
                    float getVer; float.TryParse(getInfoData.Item.Version, out getVer);
                    //新しい場合は、情報取得を行う
                    if (xVer < getVer)
                    {
                        // Overwriting the item's Version means the live capability request and the
                        // AddTemp call that follow use the camera's newer version.
                        camera.Version = getInfoData.Item.Version; //最新版は情報取得処理で使う
                        return true;
                    }

                }
            }
            #endregion
            return false;
        }
    }
}
