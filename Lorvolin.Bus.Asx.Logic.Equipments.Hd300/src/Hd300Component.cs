/*
 * Represents one HD300 recorder. It loads the recorder's connection settings from the database,
 * logs on over CGI to obtain a UID, starts and stops status polling through a StatusComponent, and
 * releases the UID on logoff. Load has to run first: it fills in host, ports, credentials and
 * proxy settings and creates the StatusComponent, and the logon, status and logoff methods all use
 * these. Video controls created here are wired to hdVideo_Err, which turns GOP decoder errors into
 * network error events. Logoff comes in two strengths chosen by the stop reason:
 * RecorderLogOffNotReleaseUId only stops polling, while RecorderLogOff also releases the UID.
 */
using System;
using System.Net;
using System.Threading;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// Hd300Component
    /// Hd300型のコンポーネントクラス
    /// </summary>
    public class Hd300Component : ExistingRecorder, IDisposable
    {
        /// <summary>
        /// ゴップエラー
        /// </summary>
        static private readonly int ID_ERR_GOP_DECODER_EXP = 1014;

        #region フィールド
        /// <summary>
        /// カメラ台数
        /// </summary>
        private int _maxCameraCount;
        /// <summary>
        /// 接続
        /// </summary>
        private string _connection = "";
        /// <summary>
        /// ステータス機構
        /// </summary>
        private StatusComponent _status;
        /// <summary>
        /// ライブ監視同時アクセス数
        /// </summary>
        private bool _monitorUseFlag;

        /// <summary>
        /// SDビデオフレーム取得レート
        /// </summary>
        private int _hd300FrameRate;

        /// <summary>
        /// ライブ最適化カスタムフラグ
        /// </summary>
        private int _customMode;   // 2012/09/12 ページ機能変更要求の対応
        #endregion

        #region プロパティ
        /// <summary>
        /// 機器最大カメラ台数
        /// </summary>
        public int MaxCameraCount
        {
            // Parsed from the equipment type in Load; stays 0 when Load received no equipment
            // type.
            get { return this._maxCameraCount; }
        }

        /// <summary>
        /// 機器タイプ
        /// </summary>
        public EquipmentType EquipmentType
        {
            get { return this._equipmentType; }
        }

        /// <summary>
        /// ステータス管理
        /// </summary>
        public StatusComponent Status
        {
            get { return this._status; }
        }

        // 2007/11/27
        /// <summary>
        /// ライブ監視同時アクセスを許可するかどうかのフラグ
        /// </summary>
        internal bool MonitorUseFlag
        {
            // True when the system setting LiveMonitorMax is above 0; set in SetRecorderInfo.
            get { return _monitorUseFlag; }
        }

        /// <summary>
        /// SDビデオフレーム取得レート
        /// </summary>
        internal int Hd300FrameRate
        {
            // Read from the registry value HD300RefreshRate during SetRecorderInfo.
            get { return _hd300FrameRate; }
        }

        // ページ機能変更要求の対応 2012/09/12 customModeを取得 ->>>>>>>>>>
        /// <summary>
        /// ライブ最適化カスタムフラグ
        /// </summary>
        internal int LiveRefreshRateCustomMode
        {
            // Comes from the constant HD300LiveRefreshRateByXML, which SetRecorderInfo reads.
            get { return _customMode; }
        }
        // <<<<<<<<< customModeを取得

        /// <summary>
        /// UIDを取得 / 設定する
        /// </summary>
        public int UID
        {
            get
            {
                // An empty UID string means the recorder is not logged on, and the getter reports
                // it as 0. Any other string is parsed as a decimal integer.
                if (this._uid.Length == 0)
                {
                    return 0;
                }

                return int.Parse(this._uid);
            }
            set
            {
                // Setting 0 clears the UID string, so 0 and the empty string map to each other in
                // both directions. Any other value is stored as its decimal text.
                if (value == 0)
                {
                    this._uid = "";
                }
                else
                {
                    this._uid = value.ToString();
                }
            }
        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// 機器を管理するコンポーネントをロードする
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機種</param>
        /// <param name="version">バージョン</param>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // Order matters here. base.Load runs first. Then SetRecorderInfo reads the database,
            // using _connection if a connection string was given. Only after that is the
            // StatusComponent created, with this instance as its owner.
            base.Load(id, equipmentType, version);

            SetRecorderInfo(id);

            this._status = new StatusComponent(this);

            if (equipmentType != null)
            {
                // The MaxCameraConnection entry has to be an integer string, because int.Parse
                // throws otherwise.
                this._maxCameraCount = int.Parse(equipmentType.GetInfo("MaxCameraConnection"));
            }
        }

        /// <summary>
        /// 機器を管理するコンポーネントをロードする
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機種</param>
        /// <param name="version">バージョン</param>
        /// <param name="connection">接続文字列</param>
        public override void Load(int id, EquipmentType equipmentType, string version, string connection)
        {
            // The connection string is stored before the call to the other Load, because
            // SetRecorderInfo, called inside it, uses the string to choose the database
            // connection.
            this._connection = connection;
            this.Load(id, equipmentType, version);
        }

        /// <summary>
        /// ActiveXコントロールを新規生成します。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">操作区分</param>
        /// <returns>ActiveXコントロール</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
            // Each new control receives the debug stream display setting, this recorder's ID, the
            // camera ID and the auto tracking value, which SetRecorderInfo resets to 0.
            HDVideo hdVideo = (HDVideo)this._equipmentType.NewControl(type);
            hdVideo.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
            hdVideo.EquipmentId = base.EquipmentId;
            hdVideo.CameraId = cameraId;
            hdVideo.AutoTrackSetting = this._autoTracking;

            // 機器エラー設定
            hdVideo.Err += new AxHDVIDEOLib._DHDVideoEvents_ErrEventHandler(this.hdVideo_Err);

            // The returned control already has hdVideo_Err attached; DeleteActiveXEvent detaches
            // it again.
            return hdVideo;
        }

        /// <summary>
        /// ActiveXコントロールのイベントを削除する
        /// </summary>
        /// <param name="activeX">ActiveXコントロール</param>
        /// <param name="cameraId">カメラID</param>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            HDVideo hdVideo = (HDVideo)activeX;
            // Removing a newly created delegate works because delegates compare equal by target
            // and method. So this detaches the handler that NewVideoActiveX or AddActiveXEvent
            // attached.
            hdVideo.Err -= new AxHDVIDEOLib._DHDVideoEvents_ErrEventHandler(this.hdVideo_Err);
        }

        /// <summary>
        /// ActiveXコントロールのイベントを登録する
        /// </summary>
        /// <param name="activeX">ActiveXコントロール</param>
        /// <param name="cameraId">カメラID</param>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            HDVideo hdVideo = (HDVideo)activeX;
            // Each call adds another subscription, so two calls without a removal in between make
            // every error reach hdVideo_Err twice.
            hdVideo.Err += new AxHDVIDEOLib._DHDVideoEvents_ErrEventHandler(this.hdVideo_Err);
        }

        /// <summary>
        /// hdVideo_Errイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hdVideo_Err(object sender, AxHDVIDEOLib._DHDVideoEvents_ErrEvent e)
        {
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR,
                "Hd300Component.hdVideo_Err() Start ip=" + this._hostName + ", err=" + e.number.ToString());

            HDVideo hdVideo = (HDVideo)sender;

            // Only error 1014 raises an event: a StreamError network error for this recorder and
            // the sender's camera, with an empty message. Every other error number is only logged.
            if (e.number == ID_ERR_GOP_DECODER_EXP)
            {
                APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR,
                    "Hd300Component.hdVideo_Err() ★1014エラー発生！！ CameraId=" + hdVideo.CameraId.ToString());

                NetworkErrorEventArgs args = new NetworkErrorEventArgs(base.EquipmentId, hdVideo.CameraId, "", NetworkErrorStatus.StreamError, AsDateTime.FromNow(), false);
                ErrorEventManager.Instance.FireNetworkErrorEvent(args);
            }

            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR,
                "Hd300Component.hdVideo_Err() End ip=" + this._hostName + ", err=" + e.number.ToString());
        }

        /// <summary>
        /// ログオン成功後の処理
        /// </summary>
        /// <param name="allFrameRate">全体フレームレート</param>
        public override void AfterLogOn(int allFrameRate)
        {
            // After the base class handles the logon, the FTP user name and password are copied
            // from the logon credentials.
            base.AfterLogOn(allFrameRate);
            this._ftpUserName = this._userName;
            this._ftpPassword = this._password;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 機器異常系イベント（ネットワーク障害）を発行する
        /// </summary>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            // Success and CgiError map to an empty message. An empty message skips the database
            // log row, but the event below is still fired.
            string message = SetMessageId(result);

            // 障害発生時間取得
            AsDateTime dt = AsDateTime.FromNow();

            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR,
                "HD300 ネットワーク障害ログ出力" + message);

            if (message != "")
            {
                //ネットワーク障害 DBの登録依頼 2011-08-19 ------>>>>>>
                LogInfo log = new LogInfo();
                // The log row records the GMT time, summer time flag and time zone of the moment
                // captured above, with camera 0.
                log.AddNetworkErrorLog(dt.Gmt, message, base.EquipmentId, 0, dt.Summertime, dt.TimeZone);
                log.Dispose();
                log = null;
                //ネットワーク障害 DBの登録依頼 2011-08-19 <<<<<<------
            }

            // Camera ID 0 is passed here, whereas hdVideo_Err passes the sender's camera.
            NetworkErrorEventArgs args = new NetworkErrorEventArgs(
                base.EquipmentId, 0, message, networkErrorInfo, dt, false);
            ErrorEventManager.Instance.FireNetworkErrorEvent(args);
        }
        /// <summary>
        /// 資産管理用メッセージ
        /// </summary>
        /// <returns>Message</returns>
        static private string SetMessageId(LogOnResult result)
        {
            string message;
            // Maps a logon result to a message ID for the network error log. For example,
            // ExcessError gives NW_LOG_EXCESS_ERR and HostError gives NW_LOG_HOST_ERR.
            switch (result)
            {
                // ログオン成功
                case LogOnResult.Success:
                    message = "";
                    break;

                // Cgi通信規定量オーバ
                case LogOnResult.ExcessError:
                    message = "NW_LOG_EXCESS_ERR";
                    break;

                // ID認証エラー
                case LogOnResult.UserError:
                    message = "NW_LOG_USER_ERR";
                    break;

                // HTTPポート番号エラー
                case LogOnResult.HostError:
                    message = "NW_LOG_HOST_ERR";
                    break;

                // ネットワーク無応答
                case LogOnResult.Impossible:
                    message = "NW_LOG_NWIMPOSSIBLE_ERR";
                    break;

                // UID上限に達した
                case LogOnResult.UidNg:
                    message = "NW_LOG_UID_NG";
                    break;

                // CGI内部エラー
                case LogOnResult.CgiError:
                    // CgiError, like Success, produces no message, so FireNetworkErrorEvent writes
                    // no log row for it.
                    message = "";
                    break;

                // その他の理由
                default:
                    // Any result without its own case, such as AlreadyLogOn, is logged with the
                    // same ID as UidNg.
                    message = "NW_LOG_UID_NG";
                    break;
            }

            return message;
        }


        /// <summary>
        /// ログオンを行う
        /// </summary>
        /// <param name="condition">ログオン条件</param>
        /// <returns>ログオン結果</returns>
        public override LogOnResult RecorderLogOn(LogOnCondition condition)
        {
            // Logon goes ahead only if the health check is not Inactive, or in any case for
            // AdminEquipment. It then also needs an empty UID and a status component that is not
            // alive; otherwise AlreadyLogOn is returned and no request is sent.
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "Hd300Component.RecorderLogOn()");

            // 死活状況、ログオンコンディションの確認
            if (this.HealthCheckResult != HealthCheckStatus.Inactive || condition == LogOnCondition.AdminEquipment)
            {
                // UIDに0x0000が格納されていて、機器の状態がログオン済みでない場合
                if (string.IsNullOrEmpty(this._uid) && (!this._status.IsAlive))
                {
                    // ここからhttp通信開始
                    // UID採番BUの返却値
                    string outputUID = string.Empty;
                    LogOnResult logOnRet;

                    // リペア対応 ------>>>>>
                    if (this.ConvertHostNameToIpAddress().Equals(true))
                    {
                        // ログオンシーケンス(ＨＴＴＰ通信処理)
                        logOnRet = RecorderLogOnCgiSender.AcquireRecorderUId(
                            this.HostName, this.HttpPort, this.UserName, this.Password,
                            this.ProxySetting, this.ProxyName, this.ProxyPort, this.MaxCameraCount,
                            ref outputUID);
                    }
                    else
                    {
                        // ホスト名変換が出来ない場合                        
                        APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR,
                            "Hd300Component.RecorderLogOn() ★ホスト名変換失敗");
                        // When the host name cannot be converted, no CGI request is sent and
                        // outputUID stays empty.
                        logOnRet = LogOnResult.CgiError;
                    }
                    // リペア対応 <<<<<<------

                    // インスタンス変数に保存しておく
                    this._uid = outputUID;

                    // The UID was stored from outputUID just before this return, whatever the
                    // result. So a failed host conversion clears the UID, and after a CGI attempt
                    // the UID holds whatever came back.
                    return logOnRet;
                }
                else
                {
                    return LogOnResult.AlreadyLogOn;
                }
            }
            else
            {
                // An Inactive health check without AdminEquipment fails with CgiError and causes
                // no network traffic.
                return LogOnResult.CgiError;
            }
        }

        /// <summary>
        /// ログオンを行う
        /// </summary>
        /// <returns>ログオン結果</returns>
        public LogOnResult RetryContinueRecorderLogOn()
        {
            // Same sequence as RecorderLogOn but without the AdminEquipment exception. It also
            // answers differently when the UID is empty but status is alive: it returns UidNg
            // instead of AlreadyLogOn.
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "Hd300Component.RetryContinueRecorderLogOn()");

            // 死活状況の確認
            if (this.HealthCheckResult != HealthCheckStatus.Inactive)
            {
                // UIDに0x0000が格納されていて、機器の状態がログオン済みでない場合
                if (string.IsNullOrEmpty(this._uid))
                {
                    if (!this._status.IsAlive)
                    {
                        string outputUID = string.Empty;
                        LogOnResult logOnRet;

                        if (this.ConvertHostNameToIpAddress().Equals(true))
                        {
                            // ログオンシーケンス(ＨＴＴＰ通信処理)
                            logOnRet = RecorderLogOnCgiSender.AcquireRecorderUId(
                                this.HostName, this.HttpPort, this.UserName, this.Password,
                                this.ProxySetting, this.ProxyName, this.ProxyPort, this.MaxCameraCount,
                                ref outputUID);
                        }
                        else
                        {
                            // ホスト名変換が出来ない場合                        
                            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR,
                                "Hd300Component.RetryContinueRecorderLogOn() ★ホスト名変換失敗");
                            logOnRet = LogOnResult.CgiError;
                        }

                        // As in RecorderLogOn, the UID is overwritten with the CGI output even
                        // when the logon failed.
                        this._uid = outputUID;
                        return logOnRet;
                    }
                    else
                    {
                        return LogOnResult.UidNg;
                    }
                }
                else
                {
                    return LogOnResult.AlreadyLogOn;
                }
            }
            else
            {
                return LogOnResult.CgiError;
            }
        }

        /// <summary>
        /// ステータスの取得を開始する
        /// </summary>
        /// <remarks>
        /// ログオンと一緒に行った方がいいと考えたので、ログオンの中でコールしています。
        /// </remarks>
        /// <param name="result">ログオン結果</param>
        /// <param name="shareMemPtr">共有メモリのbyte型アドレス</param>
        /// <param name="areaNo">areaNo</param>
        /// <param name="memMutex">共有メモリ排他Mutex</param>
        public void StartStatus(LogOnResult result, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "Hd300Component.StartStatus()");

            // Passes the logon result and the shared-memory area, with its mutex, on to the status
            // component, which starts polling. _status exists only after Load and is null again
            // after Dispose.
            this._status.StartStatusCgi(result, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// ステータスの取得を開始する
        /// </summary>
        /// <remarks>
        /// ログオンと一緒に行った方がいいと考えたので、ログオンの中でコールしています。
        /// </remarks>
        /// <param name="result">ログオン結果</param>
        public void StartStatus(LogOnResult result)
        {
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "Hd300Component.StartStatus()");

            // Variant without shared-memory arguments, for callers that do not track areas.
            this._status.StartStatusCgi(result);
        }

        /// <summary>
        /// 機器情報のロードと、強制停止処理関連
        /// </summary>
        /// <param name="EquipmentId">機器ID</param>
        private void SetRecorderInfo(int EquipmentId)
        {
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "Hd300Component.SetRecorderInfo");
            //機器情報（Version、IPアドレス等）を取得
            EquipmentModel model = null;

            EquipmentInfo info = null;
            // A non-empty connection string, set by the four-argument Load, selects the database
            // connection; otherwise the default connection is used.
            if (_connection.Length > 0)
            {
                info = new EquipmentInfo(_connection);
            }
            else
            {
                info = new EquipmentInfo();
            }
            // model is filled through the out parameter and read below after the EquipmentInfo has
            // been disposed.
            info.GetEquipmentInfo(EquipmentId, out model);
            info.Dispose();
            info = null;

            // The host name starts as the stored IP address, and the converted host name is seeded
            // with the same value.
            _hostName = model.IPAddress;
            _convertedHostName = model.IPAddress;

            _httpPort = model.HttpPortNo;
            _ftpPort = model.FtpPortNo;
            _userName = model.EquipmentLoginId;
            // The logon password is kept in the form SecureStringConverter.Encode returns.
            _password = SecureStringConverter.Encode(model.EquipmentLoginPass);

            SystemSetting setting = new SystemSetting();
            SystemSettingModel SysSettingModel;
            setting.GetSystemSetting(out SysSettingModel);
            setting.Dispose();
            setting = null;

            // FTPプロトコル
            _ftpActionMode = SysSettingModel.FtpMode;

            // 2007/10/11
            // プロキシ
            _proxySetting = model.UseHttpFlag;
            // Proxy name and port are loaded only when the recorder's UseHttpFlag is set;
            // otherwise these fields are not touched.
            if (_proxySetting)
            {
                _proxyName = SysSettingModel.HttpProxyAddress;           // hostname＆IPアドレスのみキャッシュ：ホスト変換はHttp send直前にやる仕様にする
                _convertedProxyName = SysSettingModel.HttpProxyAddress;  // hostname＆IPアドレスのみキャッシュ：ホスト変換はHttp send直前にやる仕様にする
                // DBから読んだ時にnullの可能性があるので
                if (_proxyName == null)
                {
                    // A null proxy address read from the database becomes an empty string in both
                    // fields.
                    _proxyName = string.Empty;          // hostname＆IPアドレスのみキャッシュ：ホスト変換はHttp send直前にやる仕様にする
                    _convertedProxyName = string.Empty; // hostname＆IPアドレスのみキャッシュ：ホスト変換はHttp send直前にやる仕様にする
                }
                _proxyPort = SysSettingModel.HttpProxyPortNo;
            }

            // SDビデオ取得レート
            _hd300FrameRate = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("HD300RefreshRate");
            // ライブ監視同時アクセスを許可するかどうかのフラグ
            int value = SysSettingModel.LiveMonitorMax;
            // Any LiveMonitorMax above 0 allows simultaneous live monitoring; 0 or a negative
            // value leaves it off.
            _monitorUseFlag = false;
            // 2007/11/27
            if (value > 0)
            {
                _monitorUseFlag = true;
            }

            // ページ機能変更要求の対応 2012/09/10 設定値取得 >>>>>>>>>
            _customMode = ConstantManager.Instance.GetAsInt("HD300LiveRefreshRateByXML");
            // <<<<<<<<<< 設定値取得

            _autoTracking = 0;
            _mikami = MikamiType.Lower;
        }

        /// <summary>
        /// 強制停止処理でログオフ処理
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク障害要因</param>
        public void RecorderLogOffNotReleaseUId(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "Hd300Component.RecorderLogOffNotReleaseUId()");
            // Stops status polling for nearly every reason, including reasons not listed. Only
            // ReceiveNotReturn, CabinetLockError, CgiLogOffError and StreamRelivedError leave
            // polling running. The UID is never released here, so another area can keep using it.
            switch (networkErrorStatus)
            {
                // 冗長機器ログオフ許可通知 2011-09-18
                case NetworkErrorStatus.FtpError:
                case NetworkErrorStatus.CgiError:
                case NetworkErrorStatus.NetworkAlive:
                case NetworkErrorStatus.StreamStop:
                case NetworkErrorStatus.CgiResultTimeOut:
                case NetworkErrorStatus.CabinetErease:
                case NetworkErrorStatus.CabinetCreate:
                case NetworkErrorStatus.StreamRelived:
                case NetworkErrorStatus.FtpRelived:
                case NetworkErrorStatus.CabinetMemoryError:
                    _status.StopStatusCgi();
                    break;
                case NetworkErrorStatus.ReceiveNotReturn:
                case NetworkErrorStatus.CabinetLockError:
                case NetworkErrorStatus.CgiLogOffError:
                case NetworkErrorStatus.StreamRelivedError:     // ストリーム復旧通知ログオフ 2011-09-18
                    break;
                default:
                    _status.StopStatusCgi();
                    break;
            }

        }

        /// <summary>
        /// ログオフ処理
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク障害要因</param>
        public override void RecorderLogOff(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "Hd300Component.RecorderLogOff()");
            // Calls RecorderLogOffCompleted for every reason except CabinetLockError,
            // CgiLogOffError and StreamRelivedError, which do nothing. Unlike
            // RecorderLogOffNotReleaseUId, ReceiveNotReturn leads to a full logoff here, and that
            // is what ForcedStop without shared memory passes.
            switch (networkErrorStatus)
            {
                // 解放機器ログオフ許可通知 2011-09-18
                case NetworkErrorStatus.FtpError:
                case NetworkErrorStatus.CgiError:
                case NetworkErrorStatus.NetworkAlive:
                case NetworkErrorStatus.ReceiveNotReturn:
                case NetworkErrorStatus.StreamStop:
                case NetworkErrorStatus.CgiResultTimeOut:
                case NetworkErrorStatus.CabinetErease:
                case NetworkErrorStatus.CabinetCreate:
                case NetworkErrorStatus.StreamRelived:
                case NetworkErrorStatus.FtpRelived:
                case NetworkErrorStatus.NonDisplay:
                case NetworkErrorStatus.CabinetMemoryError:
                    RecorderLogOffCompleted(networkErrorStatus);
                    break;
                case NetworkErrorStatus.CabinetLockError:
                case NetworkErrorStatus.CgiLogOffError:
                case NetworkErrorStatus.StreamRelivedError:     // ストリーム復旧通知ログオフ 2011-09-18
                    break;
                default:
                    RecorderLogOffCompleted(networkErrorStatus);
                    break;
            }

        }

        /// <summary>
        /// ログオフ処理（ネットワーク障害発生時のログオフ用）
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク障害要因</param>
        private void RecorderLogOffCompleted(NetworkErrorStatus networkErrorStatus)
        {
            // Polling stops first. The UID is released on the recorder only when one is held and
            // the health check is not Inactive. In either case the local UID is cleared, so
            // RecorderLogOn's empty-UID condition holds again.
            _status.StopStatusCgi();
            if ((!String.IsNullOrEmpty(base.Uid)) && (this.HealthCheckResult != HealthCheckStatus.Inactive))
            {
                RecorderLogOnCgiSender.ReleaseRecorderUId(
                    this.HostName, this.HttpPort, this.ProxySetting,
                    this.ProxyName, this.ProxyPort, base.Uid);
            }
            this._uid = String.Empty;
        }
        #endregion

        #region インタフェースメンバ
        #region IDisposable メンバ

        /// <summary>
        /// IDisposableの実装
        /// </summary>
        public void Dispose()
        {
            // Releases the status component and removes this object from finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">解放したかどうか</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check makes a second Dispose call skip this step. After disposal,
                // StartStatus and the logoff methods dereference a null _status.
                if (this._status != null)
                {
                    this._status.Dispose();
                    this._status = null;
                }
            }
        }
        #endregion
        #endregion
    }
}
