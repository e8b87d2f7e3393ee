/*
 * Starts background jobs that fetch or check equipment information for a list of devices. Each
 * entry method stores its inputs in fields, hooks a DoWork handler on the caller's
 * BackgroundWorker and then calls RunWorkerAsync. The catalog and expiration entry methods share
 * the same fields: the search list, the proxy host and port from the system setting, the retry
 * count and wait, and the completion delegate. Their handlers read these fields on the worker
 * thread. The connection check instead passes the device list as the worker argument and starts
 * one thread per device, with a semaphore letting at most eight run at once. Each device thread
 * queries its device over HTTP, updates the model's type and status in place, and adds its share
 * to a progress total reported through the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器情報一覧保存ロジック
    /// </summary>
    public partial class EquipmentCatalogListSetting
    {
        /// <summary>
        /// デバイス情報保存メインスレッドで動作可能な同時存在　スレッド数 （1処理/1スレッド）
        /// </summary>
        private const Int32 MaxActivateCheckDeviceConnectionThreadCount = 8;

        /// <summary>
        /// プロパティ 機器組み込みタブ 保存用機器情報リスト(読み込み専用)
        /// </summary>
        public List<EquipmentSettingDataInfo> EqSettingInfoList
        {
            // The lock only guards reading the field reference; the caller gets the live list
            // itself, so changes to its contents after the getter returns are not covered by this
            // lock.
            get
            {
                lock ( _syncRoot )
                {
                    return this._eqSettingInfoList;
                }
            }
        }

        /// <summary>
        ///　進捗ダイアログ「キャンセル」を押下されたかどうかを設定する
        /// </summary>
        public bool IsProgressCanceled
        {
            set
            {
                // Write-only: there is no getter, and the value is kept in a plain field without
                // any lock.
                this._isProgressCanceled = value;
            }
        }

        /// <summary>
        /// プロパティ 結果
        /// </summary>
        public EquipmentCatalogSetting.ResultType Result
        {
            get
            {
                return _result;
            }
        }

        /// <summary>
        /// 機器情報取得先(レコーダーorカメラ)を取得する
        /// </summary>
        /// <returns>取得先</returns>
        public int GetDefaultGetTarget()
        {
            // Maps the destination to a GetTarget value as an int: Recorder gives
            // GetTarget.Recorder and Camera gives GetTarget.Camera. Any other destination throws
            // InvalidOperationException, the same rule the catalog entry methods apply to
            // _defaultGetTarget.
            if ( ConstantManager.Destination == ConstantManager.DestinationType.Recorder )
            {
                return (int)EquipmentCatalogSetting.GetTarget.Recorder;
            }
            if ( ConstantManager.Destination == ConstantManager.DestinationType.Camera )
            {
                return (int)EquipmentCatalogSetting.GetTarget.Camera;
            }
            throw new InvalidOperationException( "★仕向け値異常" );
        }
        /// <summary>
        /// プロパティ システム番号に対応した、レコード登録時のデバイス情報格納クラス　のディクショナリ
        /// </summary>
        public Dictionary<string, RecorderBinModel> RecorderPropertieDic
        {
            // Getter and setter swap the whole dictionary reference without locking, unlike
            // EqSettingInfoList.
            get
            {
                return _recorderPropertieDic;
            }
            set
            {
                _recorderPropertieDic = value;
            }
        }

        /// <summary>
        /// Search list for the catalog and expiration jobs, replaced by each of those entry methods
        /// before its worker starts.
        /// </summary>
        private List<EquipmentSettingDataModel> _eqCtSearchParamList;
        private List<EquipmentSettingDataInfo> _eqSettingInfoList;
        private EquipmentCatalogSetting.ResultType _result;
        /// <summary>
        /// Proxy use comes from the caller or is forced to false; host and port are always copied
        /// from the system setting.
        /// </summary>
        private bool _useProxy;
        private string _proxyHostName;
        private int _proxyPort;
        private EquipmentCatalogSetting.EditType _editType;
        private EquipmentCatalogSetting.GetTarget _defaultGetTarget;
        /// <summary>
        /// Retry count and wait time are read from configuration on every entry call and held here
        /// for the worker.
        /// </summary>
        private int _retryCount;
        private int _retryWaitTime;
        /// <summary>
        /// The worker last passed in; device threads also lock on this object when they add
        /// progress.
        /// </summary>
        private BackgroundWorker _bw;
        private bool _setBinFileInput;
        private bool _targetOffline;
        private bool _isConnectionCheckOnly;

        /// <summary>
        /// Running progress total shared by all device-check threads and changed only inside
        /// lock(_bw).
        /// </summary>
        private int _totalDeviceDetectionPercentage;


        /// <summary>
        /// Set only through IsProgressCanceled.
        /// </summary>
        private bool _isProgressCanceled;
        /// <summary>
        /// Completion delegate stored by the catalog and expiration entry methods.
        /// </summary>
        private DelegateConnectionCompleted _connCompleted;

        //20110924 品質改善 No.77 START
        private bool _isSave;
        //20110924 品質改善 No.77 END
        //20120717 RD-015 Start
        private bool _isCheckRecoder;
        /// <summary>
        /// Reset to 0 by the setup and expiration entry methods so each run starts from zero.
        /// </summary>
        private Int32 _checkRecoderPersentage;
        //20120717 RD-015 End

        //20150911 QE-001 START
        private CalServerSettingModel _cal;
        private DelegateConnectionCompletedForCAL _connCompletedForCAL;
        //20150911 QE-001 END

        /// <summary>
        /// 機器情報一覧を取得する 通信セットアップ
        /// </summary>
        /// <param name="bw">backgroundWorker</param>
        /// <param name="useProxy">プロキシ利用</param>
        /// <param name="setBinFile">binファイルから機器情報設定</param>
        /// <param name="connCompleted">通信完了のDelegate</param>
        /// <param name="targetOffline">Offline設定</param>
        public void GetEquipmentCatalogListSetting(BackgroundWorker bw,
            List<EquipmentSettingDataModel> eqCtSearchParamList,
            bool useProxy, EquipmentCatalogSetting.EditType edit, bool setBinFile, DelegateConnectionCompleted connCompleted,
            bool targetOffline = false )
        {
            // The system setting is read only for the HTTP proxy address and port, which are
            // copied into fields below.
            SystemSettingModel dat = new SystemSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting( ref dat );
            // The destination decides the default fetch target. An unsupported destination throws
            // before any field is assigned, so a failed call leaves earlier state as it was.
            if ( ConstantManager.Destination == ConstantManager.DestinationType.Recorder )
            {
                this._defaultGetTarget = EquipmentCatalogSetting.GetTarget.Recorder;
            }
            else if ( ConstantManager.Destination == ConstantManager.DestinationType.Camera )
            {
                this._defaultGetTarget = EquipmentCatalogSetting.GetTarget.Camera;
            }
            else
            {
                throw new InvalidOperationException( "★仕向け値異常" );
            }
            this._eqCtSearchParamList = eqCtSearchParamList;
            this._useProxy = useProxy;
            this._editType = edit;
            this._setBinFileInput = setBinFile;
            this._targetOffline = targetOffline;

            this._proxyHostName = dat.HttpProxyAddress;
            this._proxyPort = dat.HttpProxyPortNo;
            this._connCompleted = connCompleted;

            // Both values are looked up by their configuration keys exactly as spelled here.
            this._retryCount = ConstantManager.Instance.GetAsInt( "EquipmentCatalogRetryFrequency" );
            this._retryWaitTime = ConstantManager.Instance.GetAsInt( "EquipmentCatalogRetryWaitintTime" );

            this._bw = bw;
            // The handler is added with +=, so if the worker already carries other DoWork
            // handlers, RunWorkerAsync runs all of them.
            this._bw.DoWork += new DoWorkEventHandler( bw_DoWork );
            this._bw.WorkerReportsProgress = true;
            this._bw.WorkerSupportsCancellation = true;

            // All fields must be set before this call because the handler reads them on a
            // thread-pool thread. RunWorkerAsync throws InvalidOperationException if the worker is
            // already busy.
            this._bw.RunWorkerAsync();
        }

        /// <summary>
        /// 機器情報一覧を取得する セットアップシート用
        /// </summary>
        /// <param name="bw">BackgroundWorker</param>
        /// <param name="edit">編集種別(新規の場合は、追加ではなく、入替え)</param>
        /// <param name="connCompleted">通信完了のDelegate</param>
        /// <param name="isSave">保存するかどうか</param>
        /// <param name="isCheckRecoder">レコーダーを確認するかどうか</param>
        public void GetEquipmentCatalogListSettingForSetup( BackgroundWorker bw,
            List<EquipmentSettingDataModel> eqCtSearchParamList,
            EquipmentCatalogSetting.EditType edit, DelegateConnectionCompleted connCompleted, bool isSave, bool isCheckRecoder )
        {
            SystemSettingModel dat = new SystemSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting( ref dat );
            if ( ConstantManager.Destination == ConstantManager.DestinationType.Recorder )
            {
                this._defaultGetTarget = EquipmentCatalogSetting.GetTarget.Recorder;
            }
            else if ( ConstantManager.Destination == ConstantManager.DestinationType.Camera )
            {
                this._defaultGetTarget = EquipmentCatalogSetting.GetTarget.Camera;
            }
            else
            {
                throw new InvalidOperationException( "★仕向け値異常" );
            }
            this._eqCtSearchParamList = eqCtSearchParamList;
            // The setup path fixes proxy use, bin-file input and offline mode to false whatever
            // the caller's settings are.
            this._useProxy = false;
            this._editType = edit;
            this._setBinFileInput = false;
            this._targetOffline = false;

            this._proxyHostName = dat.HttpProxyAddress;
            this._proxyPort = dat.HttpProxyPortNo;
            this._connCompleted = connCompleted;

            this._retryCount = ConstantManager.Instance.GetAsInt( "EquipmentCatalogRetryFrequency" );
            this._retryWaitTime = ConstantManager.Instance.GetAsInt( "EquipmentCatalogRetryWaitintTime" );
            //20110924 品質改善　No.77 START
            this._isSave = isSave;
            //20110924 品質改善 No.77 END

            //20120717 RD-015 Start
            this._isCheckRecoder = isCheckRecoder;
            // The recorder-check progress counter restarts at 0 for each setup run.
            this._checkRecoderPersentage = 0;
            //20120717 RD-015 End

            this._bw = bw;
            // Same wiring as the general catalog method, but the worker runs bw_DoWorkForSetup
            // instead of bw_DoWork.
            this._bw.DoWork += new DoWorkEventHandler( bw_DoWorkForSetup );
            this._bw.WorkerReportsProgress = true;
            this._bw.WorkerSupportsCancellation = true;

            this._bw.RunWorkerAsync();
        }

        /// <summary>
        /// 機器情報一覧の有効期限を取得する セットアップシート用
        /// (はじめに呼ばなければならない)
        /// </summary>
        /// <param name="bw">BackgroundWorker</param>
        /// <param name="connCompleted">通信完了のDelegate</param>
        public void GetExpirationDateForSetup( BackgroundWorker bw, List<EquipmentSettingDataModel> eqCtSearchParamList, DelegateConnectionCompleted connCompleted )
        {
            APLog.PrintEx( "Setting", APLog.LogLevel.INFO, "" );
            // Any null argument makes the call a no-op: nothing is stored, no handler is hooked
            // and no worker starts.
            if ( bw == null || eqCtSearchParamList == null || connCompleted == null )
            {
                APLog.PrintEx( "Setting", APLog.LogLevel.INFO, "nullの為、処理しない" );
                return;
            }

            SystemSettingModel dat = new SystemSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting( ref dat );

            // Unlike the other two catalog entry methods, this one checks no destination. It
            // leaves _defaultGetTarget, _editType and the offline and bin-file flags as earlier
            // calls set them.
            this._eqCtSearchParamList = eqCtSearchParamList;
            this._useProxy = false;

            this._proxyHostName = dat.HttpProxyAddress;
            this._proxyPort = dat.HttpProxyPortNo;
            this._connCompleted = connCompleted;

            this._retryCount = ConstantManager.Instance.GetAsInt( "EquipmentCatalogRetryFrequency" );
            this._retryWaitTime = ConstantManager.Instance.GetAsInt( "EquipmentCatalogRetryWaitintTime" );

            this._checkRecoderPersentage = 0;

            this._bw = bw;
            this._bw.DoWork += new DoWorkEventHandler( bw_DoWorkExpirationDate );
            this._bw.WorkerReportsProgress = true;
            this._bw.WorkerSupportsCancellation = true;

            this._bw.RunWorkerAsync();
        }

        /// <summary>
        /// 　機器と通信が取れるかどうか確認する
        /// </summary>
        /// <param name="bw">BackgroundWorker</param>
        /// <param name="eqCtSearchParamList">機器情報リスト</param>　
        public void CheckDeviceConnection( BackgroundWorker bw, List<EquipmentSettingDataModel> eqCtSearchParamList )
        {
            // A null or empty list returns before the worker is touched, which also keeps the
            // per-device share in the handler from dividing by a zero count.
            if ( eqCtSearchParamList == null || eqCtSearchParamList.Count <= 0 )
            {
                return;
            }
            this._bw = bw;
            this._bw.DoWork += new DoWorkEventHandler( bw_DoWorkMainCheckDeviceConnection );
            this._bw.WorkerReportsProgress = true;
            this._bw.WorkerSupportsCancellation = true;
            // The list travels as the worker argument rather than through _eqCtSearchParamList,
            // and the handler reads proxy and retry settings itself instead of from fields.
            this._bw.RunWorkerAsync( eqCtSearchParamList );
        }

        /// <summary>
        /// 検索「mainThread」から呼び出される　機器と通信が取れるかどうか確認する
        /// </summary>
        /// <param name="sender">バックグラウンドワーカ</param>
        /// <param name="e">バックグラウンドワーカ</param>
        private void bw_DoWorkMainCheckDeviceConnection( object sender, DoWorkEventArgs e )
        {
            //引数が無いとおかしい
            if ( e.Argument == null )
            {
                return;
            }

            //機器情報取得
            List<EquipmentSettingDataModel> lstEqCtSearchParam = e.Argument as List<EquipmentSettingDataModel>;
            //システム設定取得
            SystemSettingModel dat = new SystemSettingModel();
            // Proxy and retry settings are read fresh here and handed to every device thread
            // through its parameter object.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting( ref dat );

            string proxyHostName = dat.HttpProxyAddress;
            int proxyPort = dat.HttpProxyPortNo;


            int retryCount = ConstantManager.Instance.GetAsInt( "EquipmentCatalogRetryFrequency" );
            int retryWaitTime = ConstantManager.Instance.GetAsInt( "EquipmentCatalogRetryWaitintTime" );

            // Product type data is loaded once before any device thread starts.
            ProductType.Instance.Load();
            // The semaphore starts at zero, so every device thread blocks in WaitOne until the
            // Release below. Its maximum of 8 must stay at least
            // MaxActivateCheckDeviceConnectionThreadCount, or Release throws
            // SemaphoreFullException.
            Semaphore s = new Semaphore( 0, 8 );
            // Each device is worth an equal share, truncated to an int. With 3 devices the share
            // is (int)33.33 = 33, so the threads raise the total to 99 and the final report below
            // moves it to 100. With 7 devices the share is 14 and the total reaches 98 before that
            // report. With more than 100 devices the share is 0.
            int averagePercentage = (int)( 100.0f / (float)lstEqCtSearchParam.Count );
            // Reset before any thread starts, since every thread adds to it.
            this._totalDeviceDetectionPercentage = 0;

            List<Thread> threadList = new List<Thread>( );

            foreach ( EquipmentSettingDataModel dataModel in lstEqCtSearchParam )
            {
                // Every device gets its own thread up front. Each thread blocks at the semaphore
                // until the Release below, so the thread count equals the list size while active
                // work stays capped.
                Thread threadCheckDeviceConnection = new Thread( new ParameterizedThreadStart( ThreadWorkerCheckDeviceConnection ) );
                threadCheckDeviceConnection.Name = string.Format( "Thread check device connection:IPAddress:{0}", dataModel.IpAddress );
                threadList.Add( threadCheckDeviceConnection );
                // Each thread gets its own parameter bundle holding the shared semaphore, its
                // device model, the proxy and retry settings, and the per-device share.
                threadCheckDeviceConnection.Start( new ThreadParameterCheckDeviceConnectionInformation( s, dataModel, proxyHostName, proxyPort, retryCount, retryWaitTime, averagePercentage ) );
            }


            // Opens eight slots at once. As each device thread finishes, it frees its slot and
            // lets another waiting thread in; the order in which waiting threads enter is not
            // fixed.
            s.Release( MaxActivateCheckDeviceConnectionThreadCount );
            foreach ( Thread thread in threadList )
            {
                // Joining every thread makes the handler wait until all devices are checked, so
                // the result list is complete when the worker finishes.
                thread.Join();
            }

            // The result holds the same model objects the threads updated in place.
            e.Result = lstEqCtSearchParam;

            // Reports 100 regardless of the truncated per-device total, then pauses 100 ms before
            // returning.
            this._bw.ReportProgress( 100, null );
            System.Threading.Thread.Sleep( 100 );
        }

        //検索「mainThread」内のスレッド 機器と通信が取れるかどうか確認する
        private void ThreadWorkerCheckDeviceConnection( object threadParam )
        {
            // A null parameter returns before taking a semaphore slot or adding progress, so that
            // thread contributes nothing to the total.
            if ( threadParam == null )
            {
                return;
            }

            //スレッドに渡す情報を取得
            ThreadParameterCheckDeviceConnectionInformation checkDeviceInfo = threadParam as ThreadParameterCheckDeviceConnectionInformation;
            Trace.WriteLine( $"Time:{DateTime.Now} Waiting for Start thread: IPAddress:{checkDeviceInfo._dataModel.IpAddress} " );
            //スレッド数制限
            checkDeviceInfo._semaphoreCheckDeviceConnection.WaitOne();
            Trace.WriteLine( $"Time:{DateTime.Now} Start thread: IPAddress:{checkDeviceInfo._dataModel.IpAddress} " );

            //http、Cgiで、機器情報を取得(タイムアウト設定反映済)
            Lorvolin.Bus.Asx.Logic.Equipments.GetInfoData getInfoData = null;
            // This default survives only when GetInfo fails, because GetInfo writes the type only
            // on a Normal result.
            Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel.EquipmentSettingType geqType = EquipmentSettingType.Recoder;
            DeviceStatus status = GetInfo( checkDeviceInfo, ref getInfoData, ref geqType );

            // Any non-Normal status has already been stored on the model by GetInfo, so only the
            // Normal path needs work here.
            if ( status == DeviceStatus.Normal )
            {
                //機種ファイルの設定方式種類と、Cgiの結果が不一致の場合
                if ( checkDeviceInfo._dataModel.EquipmentType != geqType )
                {
                    //Offline機器でない場合は、未サポートとする
                    if ( !checkDeviceInfo._dataModel.OffLineFlag )
                    {
                        // Example: a model saved as a camera whose reported catalog name analyzes
                        // to a recorder type is marked NoSupport unless it is an offline entry.
                        checkDeviceInfo._dataModel.DeviceStatus = DeviceStatus.NoSupport;
                    }
                        //Offline機器である場合は、ソフトの機器情報をCgiとして取得した機器情報に書き換える
                    else
                    {
                        // An offline entry instead adopts the type the device reported, and the
                        // branch below then checks it as that type.
                        checkDeviceInfo._dataModel.EquipmentType = geqType;
                    }
                }

                // This reads the model's stored status. On this path it was set here only to
                // NoSupport just above, so a matching or adopted type goes on to the detailed
                // check.
                if ( checkDeviceInfo._dataModel.DeviceStatus != DeviceStatus.NoSupport )
                {
                    //機器情報を参照して、わかりやすい、Device情報に書き換え
                    if ( checkDeviceInfo._dataModel.EquipmentType == EquipmentSettingType.Recoder )
                    {
                        //レコーダーの場合(レコーダー固有情報のCgi問い合わせなどを行い、機器情報を設定)
                        CheckDeviceConnectionRecorder( checkDeviceInfo, getInfoData );
                    }
                    else
                    {
                        //カメラの場合(カメラ固有情報のCgi問い合わせなどを行い、機器情報を設定)
                        CheckDeviceConnectionCamera( checkDeviceInfo, getInfoData );
                    }

                    //正常応答したOfflineの場合はソフトのOfflineを解除する
                    if ( checkDeviceInfo._dataModel.OffLineFlag )
                    {
                        // The offline flag is cleared only when the detailed check ended in
                        // Normal; a device that answered GetInfo but failed a later check stays
                        // offline.
                        if ( checkDeviceInfo._dataModel.DeviceStatus == DeviceStatus.Normal )
                        {
                            //Offlineを解除するのでシステム番号も外す
                            checkDeviceInfo._dataModel.OffLineFlag = false;
                            // EquipmentId on RecorderInfo is set to 0 along with clearing the
                            // flag, for cameras as well as recorders.
                            checkDeviceInfo._dataModel.RecorderInfo.EquipmentId = 0;
                        }
                    }
                }
            }
            
            // The slot is freed before progress is reported, so the next waiting device can start
            // while this thread waits for the progress lock. A device that failed in GetInfo still
            // reaches here and still adds its share.
            checkDeviceInfo._semaphoreCheckDeviceConnection.Release();
            Trace.WriteLine( $"Time:{DateTime.Now} Releae semaphore: IPAddress:{checkDeviceInfo._dataModel.IpAddress} " );
            //進捗を通知する
            lock ( this._bw )
            {
                // Locking on the worker serializes the read-modify-write of the shared total, so
                // each report carries every share added before it.
                _totalDeviceDetectionPercentage += checkDeviceInfo._averagePercentage;
                Trace.WriteLine( $"Time:{DateTime.Now} IPAddress:{checkDeviceInfo._dataModel.IpAddress} Model name:{checkDeviceInfo._dataModel.ModelName} current percent:{_totalDeviceDetectionPercentage}" );
                this._bw.ReportProgress( _totalDeviceDetectionPercentage, null );
            }
        }

        //検索「mainThread」内のスレッド レコーダーが通信が取れるかどうか確認する
        private void CheckDeviceConnectionRecorder( ThreadParameterCheckDeviceConnectionInformation checkDeviceInfo, GetInfoData getInfoData )
        {
            // Returns without touching any status when the parameter or its model is null.
            if ( checkDeviceInfo == null || checkDeviceInfo._dataModel == null )
            {
                return;
            }

            DeviceStatus deviceStatus = DeviceStatus.UnnecessaryLogin;

            EquipmentSettingDataModel dataModel = checkDeviceInfo._dataModel;
            APLog.PrintEx( "Setting", APLog.LogLevel.INFO, dataModel.IpAddress + ":" + dataModel.HttpPort );

            // The connection uses the device's own address, port, credentials, SSL and
            // authentication settings, together with the shared proxy host and port and the
            // model's ProxyFlag.
            HttpConnection http = new HttpConnection( dataModel.IpAddress, dataModel.HttpPort,
                checkDeviceInfo._httpProxyHostName, checkDeviceInfo._httpProxyPort, dataModel.ProxyFlag,
                dataModel.UserName, SecureStringConverter.Encode( dataModel.Password ), dataModel.SslFlag, (HttpConnection.AuthenticationType)dataModel.Authentication );

            // Model checks run first on the info GetInfo already fetched; any non-Normal result is
            // stored on the model and ends the check.
            deviceStatus = CheckModelRecorder( getInfoData );
            if ( deviceStatus != DeviceStatus.Normal )
            {
                dataModel.DeviceStatus = deviceStatus;
                return;
            }

            //ここからはログインが必要か調べる(VIは調べない)
            if ( getInfoData.Item.CatalogName != "VI" )
            {
                // Catalog name VI skips both the authorization check and the serial query and goes
                // straight to Normal with MAC address and version.
                deviceStatus = CheckAuthorizationRecorder( http, dataModel );
                if ( deviceStatus != DeviceStatus.Normal )
                {
                    dataModel.DeviceStatus = deviceStatus;
                    return;
                }
            }

            if ( getInfoData.Item.CatalogName != "VI" )
            {
                // PinkyNote機器固有情報取得処理
                try
                {
                    // The serial CGI result is cast with as, so a non-string result leaves
                    // SerialNo null without raising an error.
                    dataModel.SerialNo = CgiSender.Instance.CallCgi( http, "Recorder_Serial_Cgi", CgiSender.GetRandomValue ) as string;
                }
                catch ( Exception ex )
                {
                    // The exception is logged under a different log category than the entry log
                    // above.
                    APLog.PrintEx( "ASM300", APLog.LogLevel.INFO, "Error:" + ex );

                    // The code is read from the exception's Data under errcode and unboxed as an
                    // int. Known codes map to the status of the same name; for example,
                    // PasswordNotSet gives DeviceStatus.PasswordNotSet. Any other code, or an
                    // exception without the key, counts as TimeOut.
                    if ( ex != null && ex.Data.Contains( "errcode" ) )
                    {
                        int errorcode = (int)ex.Data[ "errcode" ];
                        if ( errorcode == (int)HttpConnection.CgiErrorCode.NeedAuthorization )
                        {
                            dataModel.DeviceStatus = DeviceStatus.NeedAuthorization;
                        }
                        else if ( errorcode == (int)HttpConnection.CgiErrorCode.PasswordNotSet )
                        {
                            dataModel.DeviceStatus = DeviceStatus.PasswordNotSet;
                        }
                        else if ( errorcode == (int)HttpConnection.CgiErrorCode.TargetCameraNotFound )
                        {
                            dataModel.DeviceStatus = DeviceStatus.TargetCameraNotFound;
                        }
                        else if ( errorcode == (int)HttpConnection.CgiErrorCode.SslNotSupported )
                        {
                            dataModel.DeviceStatus = DeviceStatus.SslNotSupported;
                        }
                        else
                        {
                            dataModel.DeviceStatus = DeviceStatus.TimeOut;
                        }
                    }
                    else
                    {
                        dataModel.DeviceStatus = DeviceStatus.TimeOut;
                    }

                    // Returning here keeps the error status and leaves MacAddress and Version
                    // unchanged.
                    return;
                }
            }

            // Reached only when every applicable check passed. MAC address and version come from
            // the info fetched in GetInfo, not from a new query.
            dataModel.DeviceStatus = DeviceStatus.Normal;
            dataModel.MacAddress = getInfoData.Item.MacAddress;
            dataModel.Version = getInfoData.Item.Version;
        }

        /// <summary>
        /// 機器情報をCgiで取得し(レコーダーはCheckNetworkRecorder、それ以外はCheckNetworkCamera)、
        /// 取得したカタログ名から設定方式種類を求める。Normal以外は機器の状態としてデータモデルに残す。
        /// </summary>
        private DeviceStatus GetInfo( ThreadParameterCheckDeviceConnectionInformation checkDeviceInfo, ref GetInfoData getInfoData,
            ref EquipmentSettingType equipmentType )
        {
            EquipmentSettingDataModel dataModel = checkDeviceInfo._dataModel;
            // A separate connection is built from the same device and proxy settings used in the
            // recorder check.
            HttpConnection http = new HttpConnection( dataModel.IpAddress, dataModel.HttpPort,
                checkDeviceInfo._httpProxyHostName, checkDeviceInfo._httpProxyPort, dataModel.ProxyFlag,
                dataModel.UserName, SecureStringConverter.Encode( dataModel.Password ), dataModel.SslFlag, (HttpConnection.AuthenticationType)dataModel.Authentication );

            DeviceStatus status;
            // The choice of network check depends on the type stored in the model before any
            // reclassification; both checks fill getInfoData through ref.
            if ( dataModel.EquipmentType == EquipmentSettingType.Recorder )
            {
                status = CheckNetworkRecorder( http, checkDeviceInfo._httpRetryCount, checkDeviceInfo._httpRetryWaitTime, dataModel, ref getInfoData );
            }
            else
            {
                status = CheckNetworkCamera( http, checkDeviceInfo._httpRetryCount, checkDeviceInfo._httpRetryWaitTime, dataModel, ref getInfoData );
            }

            if ( status == DeviceStatus.Normal )
            {
                // equipmentType is written only on success, so on failure the caller keeps its
                // default and skips its type comparison because the status is not Normal.
                equipmentType = EquipmentSettingDataModel.AnalyzeEquipmentTypeFromCatalogName( getInfoData.Item.CatalogName );
            }
            else
            {
                // On failure the status goes onto the model directly, which is why the calling
                // thread acts only on a Normal result.
                dataModel.DeviceStatus = status;
            }
            return status;
        }
    }
}
