/*
 * Background-worker handlers that contact the devices in _eqCtSearchParamList, build an
 * EquipmentSettingDataInfo for each one that answers, and collect those in _eqSettingInfoList
 * under _syncRoot. bw_DoWork walks the list one device at a time on the worker thread. Along the
 * way it reads serial numbers and channel limits and, for qualifying recorders, the recorder's
 * setting bin file, which it stores in _recorderPropertieDic. bw_DoWorkForSetup instead queues the
 * devices and drains the queue with several thread-pool tasks, checking only connection and device
 * identity, then blocks until every device has been counted. Both report progress through _bw, map
 * failures to a ResultType and announce finished devices through the optional _connCompleted
 * callback.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    using System.Collections.Generic;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Linq;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
    using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using SecureInfoData = global::DataModel.DeviceEditorDataModel.SecureInfoData;
    using CipherInfoData = global::DataModel.DeviceEditorDataModel.CipherInfoData;

    public partial class EquipmentCatalogListSetting
    {
        /// <summary>
        /// Runs on the BackgroundWorker thread and visits devices strictly in list order. The
        /// outcome is left in _eqSettingInfoList, in _recorderPropertieDic and in the shared
        /// _result field, so callers read those fields rather than DoWorkEventArgs.Result, which is
        /// never set here.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Clearing the list under the same lock used for Add lets a reader on another thread
            // see either no list or the list being filled, never a stale one from an earlier run.
            lock (_syncRoot)
            {
                this._eqSettingInfoList = null;
            }
            // The count includes offline devices even when they are skipped below, so the progress
            // step is based on the whole list.
            int allDeviceCount = this._eqCtSearchParamList.Count;
            if (allDeviceCount > 0)
            {
                // Integer division gives each device an equal whole-percent step, for example 100
                // / 3 = 33, so three devices report 33, 66 and 99. With more than 100 devices the
                // step is 0. The count > 0 check above keeps this from dividing by zero.
                int averagePercentage = 100 / allDeviceCount;
                int percentage = 0;
                this._eqSettingInfoList = new List<EquipmentSettingDataInfo>();
                Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
                // Loads every registered equipment once, before the loop, so each device can be
                // matched against it by id without another database round trip.
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentList);
                foreach (EquipmentSettingDataModel eqCtSearchParam in this._eqCtSearchParamList)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Check device connection: " + eqCtSearchParam.MacAddress + ":" + eqCtSearchParam.IpAddress + ":" + eqCtSearchParam.HttpPort);
                    // Offline devices are processed only when _targetOffline is set. Skipped
                    // devices get no progress step and no _connCompleted call.
                    if (!eqCtSearchParam.OffLineFlag || this._targetOffline)
                    {
                        // キャンセル状態ならすぐ抜ける。
                        if (CheckCancel()) return;

                        // The finally below advances progress even when the catch hits `continue`.
                        // A cancel detected just above returns before this try, so no progress is
                        // reported for that device.
                        try
                        {
                            // _editType is a field, so it is reset for every device. It stays
                            // AddType unless a registered equipment has the same
                            // OnLineEquipmentId, and it is later passed into the conversion.
                            this._editType = EquipmentCatalogSetting.EditType.AddType;
                            // With no match, a blank EquipmentModel is passed on in place of null.
                            EquipmentModel equipmentModel = new EquipmentModel();
                            foreach (EquipmentModel eq in equipmentList)
                            {
                                if (eqCtSearchParam.OnLineEquipmentId == eq.EquipmentId)
                                {
                                    this._editType = EquipmentCatalogSetting.EditType.UpdateType;
                                    equipmentModel = eq;
                                    break;
                                }
                            }
                            GetSecureInfoData getSecureInfoData = null;
                            // The default language is read fresh from the registry for every
                            // device.
                            string deviceCulture = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageDefault");
                            // Secure (HTTPS/licence) information is fetched only when all three
                            // conditions hold: the model is NX series, the default language is not
                            // "zh-CN", and the RecCommMode constant is 0. Otherwise
                            // getSecureInfoData stays null, and every later NX-specific step below
                            // is skipped.
                            if (((NxSeriesCommon.IsNxSeries(eqCtSearchParam.ModelName) && !deviceCulture.Equals("zh-CN")) && (ConstantManager.Instance.GetAsInt("RecCommMode") == 0)))
                            {
                                this.GetSecureSetting(eqCtSearchParam, ref getSecureInfoData);
                            }
                            // A null result means the device could not be read; the else branch
                            // then turns eqCtSearchParam.DeviceStatus into a ResultType.
                            EquipmentCatalogInfo eqCatalog = this.GetEquipmentCatalogSetting(eqCtSearchParam, equipmentModel, getSecureInfoData);
                            if (eqCatalog != null)
                            {
                                // The conversion gets 1 by default and 2 when the default target
                                // is Camera.
                                int targetEqType = 1;
                                if (this._defaultGetTarget == EquipmentCatalogSetting.GetTarget.Camera)
                                {
                                    targetEqType = 2;
                                }
                                EquipmentSettingDataInfo info = new EquipmentSettingDataInfo();
                                // The freshly built EquipmentSettingDataInfo on the line above is
                                // replaced by the converter's result.
                                info = this._eqDataConvert.eqModelToEqCatalogInfo(eqCtSearchParam, eqCatalog, this._editType, targetEqType, equipmentModel, (this._isConnectionCheckOnly));

                                // NXシリーズ対応変更 Start
                                if ((NxSeriesCommon.IsNxSeries(info.RecorderInfo.CatalogName) && ((getSecureInfoData != null))))
                                {
                                    // Copies the secure item's connection, HTTPS port, licence
                                    // counts and per-channel status lists into the info, so
                                    // callers do not need the raw response.
                                    SecureInfoData secureInfoData = new SecureInfoData(getSecureInfoData.Item.SecConnection, getSecureInfoData.Item.SecHttpsPort, getSecureInfoData.Item.TotalLicenses, getSecureInfoData.Item.SettedLicenses, getSecureInfoData.Item.HttpsStatusList, getSecureInfoData.Item.EncStatusList);
                                    info.SecureInfoData = secureInfoData;
                                    foreach (int key in info.RecorderInfo.CameraList.Keys)
                                    {
                                        // Camera keys are treated as 1-based channel numbers and
                                        // EncStatusList as 0-based, so channel 1 reads index 0 and
                                        // channel 4 reads index 3.
                                        info.RecorderInfo.CameraList[key].Cipher = getSecureInfoData.Item.EncStatusList[key - 1];
                                    }
                                }

                                // NXシリーズ対応変更 End

                                var httpConn = new HttpConnection(
                                    info.RecorderInfo.IPAddress,
                                    info.RecorderInfo.HttpPortNo,
                                    _proxyHostName,
                                    _proxyPort,
                                    info.RecorderInfo.UseHttpFlag,
                                    eqCtSearchParam.UserName,
                                    SecureStringConverter.Encode(eqCtSearchParam.Password),
                                    eqCtSearchParam.SslFlag,
                                    (HttpConnection.AuthenticationType)eqCtSearchParam.Authentication);

                                // Each device type queries its own serial CGI through the same
                                // connection. Any other EquipmentSettingType leaves SerialNo
                                // unchanged.
                                switch (info.EquipmentType)
                                {
                                    case EquipmentSettingType.Recorder:

                                        // VIアプリからの接続の場合、シリアル番号取得とMAXチャンネル数の取得を行わない。
                                        if (info.RecorderInfo.CatalogName != "VI")
                                        {
                                            // The result is cast with `as`, so a non-string reply
                                            // leaves SerialNo null instead of throwing.
                                            eqCtSearchParam.SerialNo = CgiSender.Instance.CallCgi(httpConn, "Recorder_Serial_Cgi", new string[]
                                            {
                                                CgiSender.GetRandomValue
                                            }) as string;

                                            // Get max camera count and set to model property.
                                            eqCtSearchParam.MaxCh = (int)CgiSender.Instance.CallCgi(httpConn, "Recorder_License_Cgi", new string[]
                                            {
                                                CgiSender.GetRandomValue
                                            });
                                            // -1 from the licence CGI means no channel count was
                                            // obtained. The value then comes from the equipment
                                            // type table entry "MaxCameraConnection" for this
                                            // catalog name and version; int.Parse throws if that
                                            // entry is not numeric, and the catch below would then
                                            // record NG for the device.
                                            if (eqCtSearchParam.MaxCh == -1)
                                            {
                                                APLog.PrintEx("ASM300", APLog.LogLevel.Warn, "Recorder do not get max camera channel.");
                                                eqCtSearchParam.MaxCh = int.Parse(EquipmentManager.Instance.GetEquipmentType(info.RecorderInfo.CatalogName, info.RecorderInfo.VersionNo).GetInfo("MaxCameraConnection"));
                                            }
                                        }

                                        break;

                                    case EquipmentSettingType.Camera:
                                        eqCtSearchParam.SerialNo = CgiSender.Instance.CallCgi(
                                            httpConn,
                                            "Camera_Serial_Cgi",
                                            new string[] { CgiSender.GetRandomValue }) as string;
                                        break;

                                    case EquipmentSettingType.Encoder:
                                        eqCtSearchParam.SerialNo = CgiSender.Instance.CallCgi(
                                            httpConn,
                                            "Encoder_Serial_Cgi",
                                            new string[] { CgiSender.GetRandomValue }) as string;
                                        break;
                                }
                                // Receives the session id from GetRecorderUid. The cipher CGI,
                                // GetRecBinFile and the release call all reuse this same session
                                // id.
                                string eqSessionId = string.Empty;
                                // A new component is created per device, so no session state
                                // carries over between devices.
                                RecorderBinFileComponent recorderBinFileComponent = new RecorderBinFileComponent();

                                // Only recorder models accepted by IsTargetRecorder log on for a
                                // UID. That UID is released after the bin work, whether or not the
                                // bin file was fetched.
                                if ((recorderBinFileComponent.IsTargetRecorder(eqCtSearchParam.ModelName)))
                                {
                                    // レコーダのUIDを取得する。(Read the UID of the recorder)
                                    LogOnResult recorderUidLogonResult = recorderBinFileComponent.GetRecorderUid(httpConn, info.RecorderInfo.EquipmentLoginId, SecureStringConverter.Encode(info.RecorderInfo.EquipmentLoginPass), out eqSessionId);
                                    // The bin file is fetched only for a full (not
                                    // connection-check-only) run, only for recorders, and only
                                    // when _setBinFileInput is set.
                                    if ((!this._isConnectionCheckOnly && (info.EquipmentType == EquipmentSettingType.Recorder)) && this._setBinFileInput)
                                    {
                                        bool succeeded;

                                        // NXシリーズ対応変更 Start
                                        if (((NxSeriesCommon.IsNxSeries(info.RecorderInfo.CatalogName)) && ((getSecureInfoData != null))) && (getSecureInfoData.Item.TotalLicenses > 0))
                                        {
                                            // For NX recorders with at least one licence, the
                                            // cipher settings are requested on the secure HTTPS
                                            // port with the UID session. The returned key is then
                                            // copied onto every camera of the recorder.
                                            SendCgiForEquipmentSetting sendCgiForEquipmentSetting = new SendCgiForEquipmentSetting();
                                            CipherInfoData cipherInfoData = sendCgiForEquipmentSetting.SendCgiSetCipherRecorder(info.RecorderInfo.IPAddress, getSecureInfoData.Item.SecHttpsPort, _proxyHostName, _proxyPort, info.RecorderInfo.UseHttpFlag, eqSessionId, true, info.RecorderInfo.Authentication);
                                            info.CipherInfoData = cipherInfoData;
                                            foreach (CameraModel camera in info.RecorderInfo.CameraList.Values)
                                            {
                                                camera.CipherKey = cipherInfoData.CipherKey;
                                            }
                                        }
                                        // NXシリーズ対応変更 End

                                        string recBinFileFilePath = "";

                                        // Recorders in secure mode serve the bin over HTTP(S). The
                                        // other branch uses the UID logon result, session and FTP
                                        // port instead. Either way, IsRecorderSecMode on the info
                                        // records which path was taken.
                                        if ((eqCatalog.IsRecorderSecMode))
                                        {
                                            // 2本目のBIN取得
                                            // nxはhttps用にポート番号の取得先を変えて対応

                                            int target_port;
                                            bool secure;
                                            // With secure info available, the NX HTTPS port is
                                            // used with secure = true. Otherwise the recorder's
                                            // plain HTTP port is used with secure = false.
                                            if (getSecureInfoData != null)
                                            {
                                                target_port = getSecureInfoData.Item.SecHttpsPort;
                                                secure = true;
                                            }
                                            else
                                            {
                                                target_port = info.RecorderInfo.HttpPortNo;
                                                secure = false;
                                            }

                                            recBinFileFilePath = recorderBinFileComponent.GetRecBinFileHttp(info.RecorderInfo.IPAddress, target_port, info.RecorderInfo.EquipmentLoginId, SecureStringConverter.Encode(info.RecorderInfo.EquipmentLoginPass), eqCtSearchParam.ModelName, secure, info.RecorderInfo.UseHttpFlag, this._proxyHostName, this._proxyPort, out succeeded);
                                            info.IsRecorderSecMode = true;
                                        }
                                        else
                                        {
                                            recBinFileFilePath = recorderBinFileComponent.GetRecBinFile(info.RecorderInfo.IPAddress, info.RecorderInfo.EquipmentLoginId, SecureStringConverter.Encode(info.RecorderInfo.EquipmentLoginPass), eqCtSearchParam.ModelName, recorderUidLogonResult, httpConn, eqSessionId, out succeeded, info.RecorderInfo.FtpPortNo);
                                            info.IsRecorderSecMode = false;
                                        }

                                        // `succeeded` comes from whichever fetch branch ran, and
                                        // is then reused for the read result.
                                        if (succeeded)
                                        {
                                            // IsRecorderSecMode is set on the returned model right
                                            // after this call, without checking `succeeded` first.
                                            RecorderBinModel recorderBinModel = recorderBinFileComponent.ReadBinFile(info.RecorderInfo.DispCatalogName, info.RecorderInfo.VersionNo, recBinFileFilePath, out succeeded);
                                            recorderBinModel.IsRecorderSecMode = info.IsRecorderSecMode;
                                            if (succeeded)
                                            {
                                                // The dictionary is keyed by recorder MAC address,
                                                // so a second fetch for the same recorder replaces
                                                // the earlier model.
                                                if (!this._recorderPropertieDic.ContainsKey(info.RecorderInfo.MacAddress))
                                                {
                                                    this._recorderPropertieDic.Add(info.RecorderInfo.MacAddress, recorderBinModel);
                                                }
                                                else
                                                {
                                                    this._recorderPropertieDic[info.RecorderInfo.MacAddress] = recorderBinModel;
                                                }

                                                // The saved language, then the date/time format,
                                                // then the time zone are written into the same
                                                // stored model. All three use the entry just added
                                                // under this MAC.
                                                string language = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageSetting");
                                                recorderBinFileComponent.SetLanguage(language, eqCtSearchParam.ModelName, this._recorderPropertieDic[info.RecorderInfo.MacAddress]);

                                                // The date format registry value is cast directly to
                                                // AsDateFormat. The time format stays a plain int.
                                                AsDateFormat asDateFormat = (AsDateFormat)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DateFormatSetting");
                                                int timeFormat = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "TimeFormatSetting");
                                                recorderBinFileComponent.setDateFormat(asDateFormat, timeFormat, eqCtSearchParam.ModelName, this._recorderPropertieDic[info.RecorderInfo.MacAddress]);

                                                // BaseUtcOffset ignores daylight saving, so the
                                                // hours passed are the standard offset, for example
                                                // 9.0 for +09:00 or 5.5 for +05:30.
                                                TimeSpan baseUtcOffset = TimeZoneInfo.Local.BaseUtcOffset;
                                                recorderBinFileComponent.setTimezoneInfo(baseUtcOffset.TotalHours, eqCtSearchParam.ModelName, this._recorderPropertieDic[info.RecorderInfo.MacAddress]);
                                            }
                                            else
                                            {
                                                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Check device connection: [ERROR]" + eqCtSearchParam.MacAddress + ":" + eqCtSearchParam.IpAddress + ":" + eqCtSearchParam.HttpPort + " this recorder do not read setbin.");
                                                // A bin read failure is recorded only in _result.
                                                // The info is still added to the list below.
                                                this._result = EquipmentCatalogSetting.ResultType.RecorderSetbinFaild;
                                            }
                                        }
                                        else
                                        {
                                            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Check device connection: [ERROR]" + eqCtSearchParam.MacAddress + ":" + eqCtSearchParam.IpAddress + ":" + eqCtSearchParam.HttpPort + " this recorder do not get setbin.");
                                            // The same result type is used when the bin file could
                                            // not be fetched at all.
                                            this._result = EquipmentCatalogSetting.ResultType.RecorderSetbinFaild;
                                        }
                                    }

                                    // Release UID file on the recorder.
                                    recorderBinFileComponent.ReleaseRecorderUId(httpConn, eqSessionId);
                                }

                                // Adds under _syncRoot because other threads may read the list
                                // while this worker fills it.
                                if (info != null)
                                {
                                    lock (_syncRoot)
                                    {
                                        this._eqSettingInfoList.Add(info);
                                    }
                                }
                            }
                            else
                            {
                                // Unregistered online devices that could not be read have their
                                // RecorderInfo cleared.
                                if (!eqCtSearchParam.IsRegistered && !eqCtSearchParam.OffLineFlag)
                                {
                                    eqCtSearchParam.RecorderInfo = null;
                                }
                                // エラー種別に応じてresultを設定
                                if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.Unauthorized))
                                {
                                    // Each specific DeviceStatus maps to its own ResultType. Only
                                    // the first matching status is used.
                                    this._result = EquipmentCatalogSetting.ResultType.Unauthorized;
                                }
                                else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.AuthenticationFailure))
                                {
                                    this._result = EquipmentCatalogSetting.ResultType.AuthenticationErr;
                                }
                                else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.CertificateValidationError))
                                {
                                    this._result = EquipmentCatalogSetting.ResultType.CertificateError;
                                }
                                else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.CertificateValidationErrorExpiredDate))
                                {
                                    this._result = EquipmentCatalogSetting.ResultType.CertificateErrorExpiredDate;
                                }
                                else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.CertificateValidationErrorNameMismatch))
                                {
                                    this._result = EquipmentCatalogSetting.ResultType.CertificateErrorNameMismatch;
                                }
                                else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.CertificateValidationErrorRefusal))
                                {
                                    this._result = EquipmentCatalogSetting.ResultType.CertificateErrorHttpsConnectionRefused;
                                }
                                else
                                {
                                    // Any status not listed above, Normal included, is reported as
                                    // NG.
                                    this._result = EquipmentCatalogSetting.ResultType.NG;
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // Any exception for one device, including one from a CGI call or bin
                            // handling, is logged and turned into NG, and the loop goes on with
                            // the next device.
                            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Check device connection: [ERROR]" + eqCtSearchParam.MacAddress + ":" + eqCtSearchParam.IpAddress + ":" + eqCtSearchParam.HttpPort + ", Error = " + exception);
                            this._result = EquipmentCatalogSetting.ResultType.NG;
                            // `continue` skips the _connCompleted call at the end of the
                            // iteration, but the finally block still runs, so progress advances
                            // even for a failed device.
                            continue;
                        }
                        finally
                        {
                            // Runs on success, on failure and on exception alike, so the progress
                            // total grows by one step per attempted device.
                            percentage += averagePercentage;

                            // 進捗状況をレポートする
                            this._bw.ReportProgress(percentage, null);
                        }

                        // 接続完了を通知する
                        this._connCompleted?.Invoke(eqCtSearchParam, this._result);
                    }
                }
            }
            else
            {
                // An empty list reports 100 at once, so listeners still see completion.
                this._bw.ReportProgress(100, null);
            }
        }

        /// <summary>
        /// Connection check for the setup flow. It fans devices out to parallel tasks and waits by
        /// polling a shared counter instead of awaiting the tasks. Every exit from a task iteration
        /// must raise deviceCount, or the wait loop at the end never finishes.
        /// </summary>
        private void bw_DoWorkForSetup(object sender, DoWorkEventArgs e)
        {
            // Guards both deviceCount and percentage, which every worker task updates.
            Object deviceCountLock = new Object();
            int deviceCount = 0;
            int taskCount = 0;

            var queue = new Queue<EquipmentSettingDataModel>();

            // Forces connection-check-only mode for this run. The flag stays set on the instance
            // afterwards and is passed to the converter below.
            _isConnectionCheckOnly = true;

            lock (_syncRoot)
            {
                _eqSettingInfoList = null;
            }
            int allDeviceCount = this._eqCtSearchParamList.Count;
            if (allDeviceCount > 0)
            {
                // Same whole-percent step as in bw_DoWork, for example 100 / 3 = 33.
                int averagePercentage = 100 / allDeviceCount;
                int percentage = 0;
                // A new list is assigned before any task starts, so the Add calls below always
                // find a list.
                this._eqSettingInfoList = new List<EquipmentSettingDataInfo>();
                Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentList);

                try
                {
                    // The number of worker tasks comes from a constant. If the lookup throws or
                    // gives 0 or less, 8 workers are used.
                    taskCount = ConstantManager.Instance.GetAsInt("ASM300SetupGetDeviceInfo");
                    if (taskCount <= 0)
                    {
                        taskCount = 8;
                    }

                }
                catch
                {
                    taskCount = 8;
                }

                // キューを作成する
                foreach (EquipmentSettingDataModel eqCtSearchParam in this._eqCtSearchParamList)
                {
                    // All devices are queued before any task starts, so an empty queue in a task
                    // means there is no work left.
                    queue.Enqueue(eqCtSearchParam);
                }

                //タスクにしてスレッドプールに登録する
                for (int i = 0; i < taskCount; i++)
                {
                    // The tasks are started and not awaited. Completion is detected only through
                    // deviceCount in the polling loop below.
                    Task.Run(() =>
                    {
                        while (true)
                        {
                            EquipmentSettingDataModel eqCtSearchParam = null;

                            // The lock covers only the Count check and the Dequeue, so other
                            // workers are not held up while a device is contacted.
                            lock ((queue as System.Collections.ICollection).SyncRoot)
                            {
                                // キューから取得する時間を短くするためにlock
                                if (queue.Count > 0)
                                {
                                    eqCtSearchParam = queue.Dequeue();
                                }
                                else
                                {
                                    // キューからの取得に失敗した場合がスレッド終了時
                                    break;
                                }
                            }

                            // eqCtSearchParam is never null here, because the empty-queue case
                            // breaks out of the loop above.
                            if (eqCtSearchParam != null)
                            {
                                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Check device connection: " + eqCtSearchParam.MacAddress + ":" + eqCtSearchParam.IpAddress + ":" + eqCtSearchParam.HttpPort);

                                // 結果を初期化
                                EquipmentCatalogSetting.ResultType result = EquipmentCatalogSetting.ResultType.NG;

                                // When offline devices are not targeted, an offline device is only
                                // counted. It gets no notification and no progress step.
                                if (eqCtSearchParam.OffLineFlag)
                                {
                                    if (!_targetOffline)
                                    {
                                        lock (deviceCountLock)
                                        {
                                            deviceCount++;
                                        }
                                        continue;
                                    }
                                }

                                // キャンセルされた場合はキャンセル扱いにして接続完了を通知する
                                if (this._isProgressCanceled)
                                {
                                    // After cancellation, the remaining devices are drained
                                    // quickly: each is counted and reported as Cancel without
                                    // being contacted.
                                    lock (deviceCountLock)
                                    {
                                        deviceCount++;
                                    }

                                    this._connCompleted?.Invoke(eqCtSearchParam, EquipmentCatalogSetting.ResultType.Cancel);
                                }
                                else
                                {
                                    //接続する
                                    try
                                    {
                                        // _checkRecoderPersentage is one field shared by all
                                        // workers, so with several tasks it shows whichever device
                                        // most recently reset it or set it to 20.
                                        _checkRecoderPersentage = 0;

                                        // The network recorder pre-check runs only when
                                        // _isCheckRecoder is set, and only for recorder entries.
                                        if ((_isCheckRecoder && eqCtSearchParam.EquipmentType == EquipmentSettingType.Recorder))
                                        {
                                            GetInfoData geData = null;
                                            DeviceStatus deviceType = DeviceStatus.Undefined;
                                            bool end = false;

                                            // Fills geData and returns a status. Normal stores the
                                            // device's display model name in SecureModelName,
                                            // which drives the NX check below. Any status other
                                            // than type error or cancel lets processing go on.
                                            deviceType = CheckNetworkRecorderForSetup(eqCtSearchParam, ref geData);

                                            if (deviceType == DeviceStatus.Normal)
                                            {
                                                eqCtSearchParam.SecureModelName = geData.Item.DispCatalogName;
                                            }
                                            else if (deviceType == DeviceStatus.EquipmentTypeError)
                                            {
                                                result = EquipmentCatalogSetting.ResultType.EquipmentTypeError;
                                                end = true;
                                            }
                                            else if (deviceType == DeviceStatus.Canceled)
                                            {
                                                result = EquipmentCatalogSetting.ResultType.Cancel;
                                                end = true;
                                            }

                                            _checkRecoderPersentage = 20;

                                            // Ends this device early. The `continue` is inside the
                                            // try, so the finally still counts the device and
                                            // advances progress, while the final notification is
                                            // skipped because one was just sent.
                                            if (end)
                                            {
                                                this._connCompleted?.Invoke(eqCtSearchParam, result);

                                                continue;
                                            }

                                        }

                                        // Local edit type per device, so parallel tasks do not
                                        // overwrite each other's value.
                                        EquipmentCatalogSetting.EditType editType = EquipmentCatalogSetting.EditType.AddType;
                                        EquipmentModel equipmentModel = new EquipmentModel();
                                        foreach (EquipmentModel eq in equipmentList)
                                        {
                                            if (eqCtSearchParam.OnLineEquipmentId == eq.EquipmentId)
                                            {
                                                editType = EquipmentCatalogSetting.EditType.UpdateType;
                                                equipmentModel = eq;
                                                break;
                                            }
                                        }

                                        GetSecureInfoData getSecureInfoData = null;

                                        // Unlike bw_DoWork, the NX test below uses SecureModelName
                                        // from the pre-check, not ModelName.
                                        string deviceCulture = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageDefault");
                                        // NXシリーズ対応変更 Start
                                        if ((NxSeriesCommon.IsNxSeries(eqCtSearchParam.SecureModelName)) && (!deviceCulture.Equals("zh-CN")) && (ConstantManager.Instance.GetAsInt("RecCommMode") == 0))
                                        {
                                            GetSecureSettingForSetup(eqCtSearchParam, ref getSecureInfoData);
                                        }
                                        // NXシリーズ対応変更 End

                                        EquipmentCatalogInfo eqCatalog = GetEquipmentCatalogSettingForSetup(eqCtSearchParam, equipmentModel, getSecureInfoData, editType, ref result);
                                        // The setup catalog call can set result by reference. On a
                                        // null return, the DeviceStatus mapping in the else branch
                                        // overwrites it.
                                        if (eqCatalog != null)
                                        {
                                            int targetEqType = 1;
                                            if (this._defaultGetTarget == EquipmentCatalogSetting.GetTarget.Camera)
                                            {
                                                targetEqType = 2;
                                            }

                                            EquipmentSettingDataInfo info = new EquipmentSettingDataInfo();

                                            // The converter gets editType, targetEqType and the
                                            // equipment model as in bw_DoWork, with
                                            // connection-check-only forced on.
                                            info = this._eqDataConvert.eqModelToEqCatalogInfo(eqCtSearchParam, eqCatalog, editType, targetEqType, equipmentModel, (this._isConnectionCheckOnly));

                                            // NXシリーズ対応変更 Start
                                            if ((NxSeriesCommon.IsNxSeries(info.RecorderInfo.CatalogName)) && ((getSecureInfoData != null)))
                                            {
                                                SecureInfoData secureInfodata = new SecureInfoData(getSecureInfoData.Item.SecConnection, getSecureInfoData.Item.SecHttpsPort, getSecureInfoData.Item.TotalLicenses, getSecureInfoData.Item.SettedLicenses, getSecureInfoData.Item.HttpsStatusList, getSecureInfoData.Item.EncStatusList);
                                                info.SecureInfoData = secureInfodata;
                                                foreach (int Channel in info.RecorderInfo.CameraList.Keys)
                                                {
                                                    // As in bw_DoWork, camera keys are 1-based channels
                                                    // into the 0-based EncStatusList: channel 2 reads
                                                    // index 1.
                                                    info.RecorderInfo.CameraList[Channel].Cipher = getSecureInfoData.Item.EncStatusList[Channel - 1 ];
                                                }
                                            }

                                            // NXシリーズ対応変更 End

                                            if ((NxSeriesCommon.IsNxSeries(info.RecorderInfo.CatalogName)) && (getSecureInfoData != null) && (getSecureInfoData.Item.TotalLicenses > 0))
                                            {
                                                // Only NX recorders with secure info and at least
                                                // one licence open a UID session here. No serial or
                                                // bin file queries are made in the setup flow.
                                                var httpConn = new HttpConnection(
                                                  info.RecorderInfo.IPAddress,
                                                  info.RecorderInfo.HttpPortNo,
                                                  _proxyHostName,
                                                  _proxyPort,
                                                  info.RecorderInfo.UseHttpFlag,
                                                  eqCtSearchParam.UserName,
                                                  SecureStringConverter.Encode(eqCtSearchParam.Password),
                                                  eqCtSearchParam.SslFlag,
                                                  (HttpConnection.AuthenticationType)eqCtSearchParam.Authentication);

                                                string eqSessionId = string.Empty;
                                                RecorderBinFileComponent recorderBinFileComponent = new RecorderBinFileComponent();
                                                // The logon result is not kept. Only the session id
                                                // is used, for the cipher CGI and the release below.
                                                recorderBinFileComponent.GetRecorderUid(httpConn, info.RecorderInfo.EquipmentLoginId, SecureStringConverter.Encode(info.RecorderInfo.EquipmentLoginPass), out eqSessionId);

                                                SendCgiForEquipmentSetting SendCgiForEquipmentSetting = new SendCgiForEquipmentSetting();
                                                CipherInfoData cipherInfoData = SendCgiForEquipmentSetting.SendCgiSetCipherRecorder(info.RecorderInfo.IPAddress, getSecureInfoData.Item.SecHttpsPort, _proxyHostName, _proxyPort, info.RecorderInfo.UseHttpFlag, eqSessionId, true, info.RecorderInfo.Authentication);
                                                info.CipherInfoData = cipherInfoData;
                                                foreach (CameraModel camera in info.RecorderInfo.CameraList.Values)
                                                {
                                                    camera.CipherKey = cipherInfoData.CipherKey;
                                                }

                                                // Release UID file on the recorder.
                                                recorderBinFileComponent.ReleaseRecorderUId(httpConn, eqSessionId);
                                            }

                                            // Copies the search entry's id onto the info, so
                                            // callers can map the result back to the entry.
                                            info.OnLineEquipmentId = eqCtSearchParam.OnLineEquipmentId;
                                            // An unregistered device takes its MAC address and
                                            // version from what it reported and is always added.
                                            if (!eqCtSearchParam.IsRegistered)
                                            {
                                                eqCtSearchParam.MacAddress = eqCatalog.MacAddress;
                                                eqCtSearchParam.Version = eqCatalog.Version;
                                                if (info != null)
                                                {
                                                    lock (_syncRoot)
                                                    {
                                                        this._eqSettingInfoList.Add(info);
                                                    }
                                                }
                                            }
                                            else
                                            {

                                                // A registered device must report the stored
                                                // equipment type. It is added and later notified
                                                // with the current result only when its MAC also
                                                // matches.
                                                if (info.RecorderInfo.EquipmentType == (int)eqCtSearchParam.EquipmentType)
                                                {
                                                    if (info.RecorderInfo.MacAddress == eqCtSearchParam.MacAddress)
                                                    {
                                                        if (info != null)
                                                        {
                                                            lock (_syncRoot)
                                                            {
                                                                this._eqSettingInfoList.Add(info);
                                                            }
                                                        }
                                                    }
                                                    else if (!this._isSave && info.RecorderInfo.IPAddress == eqCtSearchParam.Source.IpAddress && info.RecorderInfo.DispCatalogName == eqCtSearchParam.Source.ModelName)
                                                    {//続行を選んだ且つIPAddressが一致
                                                        // Reached only when not saving and the device's IP
                                                        // and display model equal the stored source values.
                                                        // The info is added, but the `continue` skips the
                                                        // final notification; the finally still counts the
                                                        // device.
                                                        if (info != null)
                                                        {
                                                            lock (_syncRoot)
                                                            {
                                                                this._eqSettingInfoList.Add(info);
                                                            }
                                                        }
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        // A different MAC address at a registered address is
                                                        // reported as DeviceChangeError and is not added.
                                                        // The finally still counts the device.
                                                        this._connCompleted?.Invoke(eqCtSearchParam, EquipmentCatalogSetting.ResultType.DeviceChangeError);
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    // A type mismatch is reported as EquipmentTypeError
                                                    // and the device is not added.
                                                    this._connCompleted?.Invoke(eqCtSearchParam, EquipmentCatalogSetting.ResultType.EquipmentTypeError);
                                                    continue;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // エラー種別に応じてresultを設定
                                            if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.Unauthorized))
                                            {
                                                // Same DeviceStatus-to-ResultType mapping as in
                                                // bw_DoWork, but kept in the local result so
                                                // parallel tasks do not overwrite each other.
                                                result = EquipmentCatalogSetting.ResultType.Unauthorized;
                                            }
                                            else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.AuthenticationFailure))
                                            {
                                                result = EquipmentCatalogSetting.ResultType.AuthenticationErr;
                                            }
                                            else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.CertificateValidationError))
                                            {
                                                result = EquipmentCatalogSetting.ResultType.CertificateError;
                                            }
                                            else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.CertificateValidationErrorExpiredDate))
                                            {
                                                result = EquipmentCatalogSetting.ResultType.CertificateErrorExpiredDate;
                                            }
                                            else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.CertificateValidationErrorNameMismatch))
                                            {
                                                result = EquipmentCatalogSetting.ResultType.CertificateErrorNameMismatch;
                                            }
                                            else if (eqCtSearchParam.DeviceStatus.Equals(DeviceStatus.CertificateValidationErrorRefusal))
                                            {
                                                result = EquipmentCatalogSetting.ResultType.CertificateErrorHttpsConnectionRefused;
                                            }
                                            else
                                            {
                                                // Statuses not listed, Normal included, fall back to
                                                // NG.
                                                result = EquipmentCatalogSetting.ResultType.NG;
                                            }
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        APLog.PrintEx("ASM300", APLog.LogLevel.Debug,
                                            "Check device connection: [ERROR]" + eqCtSearchParam.MacAddress + ":" + eqCtSearchParam.IpAddress + ":" + eqCtSearchParam.HttpPort + ", Error = " + exception);

                                        // Any exception while contacting a device becomes NG for
                                        // that device only. The worker carries on with the next
                                        // queued entry.
                                        result = EquipmentCatalogSetting.ResultType.NG;
                                    }
                                    finally
                                    {
                                        // Runs for every device that reaches the try, including
                                        // the early `continue` paths, so each one adds exactly one
                                        // to deviceCount.
                                        lock (deviceCountLock)
                                        {
                                            percentage += averagePercentage;
                                            deviceCount++;
                                            // Progress is reported only in save mode. The last
                                            // device reports exactly 100 to absorb the rounding,
                                            // for example 33, 66, then 100 for three devices.
                                            if (_isSave)
                                            {
                                                if (this._eqCtSearchParamList.Count == deviceCount)
                                                {
                                                    this._bw.ReportProgress(100, null);
                                                }
                                                else
                                                {
                                                    this._bw.ReportProgress(percentage, null);
                                                }
                                            }
                                        }
                                    }
                                    // 接続完了を通知する
                                    this._connCompleted?.Invoke(eqCtSearchParam, result);
                                }
                            }
                        }
                        // Unreachable after the while loop: a worker leaves only through the
                        // break, when the queue is empty.
                        return;
                    });

                }

                //全てのデバイスを処理したかを確認する
                while (true)
                {
                    // Blocks the BackgroundWorker thread, polling every 50 ms, until deviceCount
                    // reaches the list size. deviceCount is read here without taking
                    // deviceCountLock.
                    if (this._eqCtSearchParamList.Count <= deviceCount)
                    {
                        Thread.Sleep(50);
                        break;
                    }
                    Thread.Sleep(50);
                }
                // Clears the cancel flag only after every device has been counted, so workers
                // still running see it until their last item.
                _isProgressCanceled = false;
                return;
            }
            else
            {
                // An empty list reports 100 at once and starts no tasks.
                this._bw.ReportProgress(100, null);
            }
        }
    }
}
