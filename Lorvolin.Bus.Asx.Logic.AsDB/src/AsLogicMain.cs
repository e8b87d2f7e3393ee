/*
 * Sets up and drives the equipment layer for one process, whose kind is fixed at construction and
 * steers several of the methods. Initialize reads every equipment and its cameras from the remote
 * database and registers equipment keys, with time-zone data and camera keys, in EquipmentManager.
 * Of all the kinds, only Service then loads the manager from those keys. After log-on, AfterLogOn
 * gives each equipment a frame rate worked out from the system setting and this kind's share, and
 * prepares health check and fail-over for the equipments the user may see. The Start, Stop,
 * Restart and Update methods rebuild those lists from the current equipments and permissions, and
 * Uninitialize saves the registry to a file chosen by the process kind.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 論理コントローラー
    /// </summary>
    public sealed class AsLogicMain
    {
        #region 定数
        /// <summary>
        /// AsDBMainのプロセス種別
        /// </summary>
        public enum AppType
        {
            /// <summary>
            /// 通常の操作用
            /// </summary>
            Operation,

            /// <summary>
            /// 全モードの操作用
            /// </summary>
            FullOperation,

            /// <summary>
            /// LiveMonitor用(通常のLiveMoniorで利用するプロパティ―の格納、Upgrade処理、再生でのみ利用)
            /// </summary>
            LiveMonitor,

            /// <summary>
            /// LiveMonitor1用
            /// </summary>
            LiveMonitor1,

            /// <summary>
            /// LiveMonitor2用
            /// </summary>
            LiveMonitor2,

            /// <summary>
            /// LiveMonitor3用
            /// </summary>
            LiveMonitor3,

            /// <summary>
            /// LiveMonitorIP用(通常のLiveMoniorで利用するプロパティ―の格納、Upgrade処理、再生でのみ利用)
            /// </summary>
            LiveMonitorIP,

            /// <summary>
            /// 返却用
            /// </summary>
            Service,

            /// <summary>
            /// その他用
            /// </summary>
            Other,

            // Names the live monitors (008, 016) use for the same process types. Mono's ToString
            // gives the first-declared name (Uninitialize builds a key from it).
            Live = LiveMonitor, Live1 = LiveMonitor1, Live2 = LiveMonitor2, Live3 = LiveMonitor3, InitialValue = Other,
            // Names LiveMonitorIP (016) uses: its process type, and the main/numbered live monitors
            // (the LiveMonitor1..3 halftone keys are read under LIVE1..3).
            ASM200SeriesLiveIP = LiveMonitorIP, LIVEMAIN = LiveMonitor, LiveMain = LiveMonitor,
            /// <summary>
            /// Each alias has the same underlying value as its target, so it takes the same
            /// branches everywhere. InitialValue equals Other, so a process made with it skips the
            /// save in Uninitialize and keeps the undivided frame rate in AfterLogOn.
            /// </summary>
            LIVE1 = LiveMonitor1, LIVE2 = LiveMonitor2, LIVE3 = LiveMonitor3,
            /// <summary>
            /// Live_1..3 and LIVE1..3 equal LiveMonitor1..3, so AfterLogOn gives them the
            /// LiveMonitor1Max..3Max shares of the frame rate.
            /// </summary>
            Live_1 = LiveMonitor1, Live_2 = LiveMonitor2, Live_3 = LiveMonitor3,
            // Kinds of monitor 016 names that have no counterpart here: each a value of its own.
            LIVE4 = Other + 1, KANSI, NVR, PC, LiveMMI, AssistantMMI, AP3121, LEGACY_IO, LEGACY_NET, PB, SEARCH,
            /// <summary>
            /// From LIVE4 = Other + 1 = 9, each following name counts up by one. For example,
            /// SEARCH is 19, Main is 27, SeatingMonitor is 34, SLAVE is 37 and POS (SLAVE + 1) is
            /// 38, so none of these collide with the first nine values.
            /// </summary>
            AppTypeMobileIntegratedViewing, AppTypeMobileLiveMonitor, ParticularPerson, Play, Front,
            RecordEntryReference, DialogLiveMonitor, Main, Unknown,
            /// <summary>
            /// None of the kinds from LIVE4 on has a case in AfterLogOn, so they keep the full
            /// ReceptionFrameRate × 100, rounded down to tens. Since none of them equals Other,
            /// Uninitialize saves the registry for them.
            /// </summary>
            ASM300SeriesLiveNW, ASM300SeriesCamViewNW, ASM300SeriesBackUp, ASM200SeriesSetupNW,
            AllSeatMonitor, SeatingMonitor,
            // ImageAreaUC2 (016): the quick monitor and the slave monitors, each a kind of its own; LIVE and MAIN name kinds above.
            QUICK, MAIN_AND_SLAVE, SLAVE, LIVE = LiveMonitor, MAIN = Main,
            // The console (017) starts as the main operation application (009 passes Operation).
            MainApp = Operation,
            // The operation application under the names its report form uses; the POS list's image area, a kind of its own.
            Ope = Operation, AP = Operation, POS = SLAVE + 1,
        }
        #endregion
        #region プロパティ

        #endregion
        #region 外部メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appType">プロセス種別</param>
        public AsLogicMain(AppType appType)
        {
            // The kind is set once here and read by Initialize, AfterLogOn and Uninitialize to
            // choose their branches; nothing else in the class assigns it.
            _appType = appType;
        }


        /// <summary>
        /// 起動時処理
        /// </summary>
        public void Initialize()
        {
            // ログ出力開始
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AsLogicMain.Initialize()");

            // インスタンスの生成（ファイル読込みの排他チェック）を行うため、新たに記載
            if (_appType != AppType.Service)
            {
                // Reading Instance of both managers is what this branch is for, and it happens
                // before any equipment list is fetched; the Service kind skips it.
                ExceptionManager manager;

                // 例外通知オブジェクトの生成
                manager = ExceptionManager.Instance;

                // イベント通知オブジェクトの生成
                ErrorEventManager eventManager;
                eventManager = ErrorEventManager.Instance;
            }
            else
            {
                // The Service kind instead empties the equipment key list first, so the keys added
                // below replace those from any earlier run rather than adding to them, and Load at
                // the end builds from exactly this set.
                EquipmentManager.ClearEquipmentKeyList();
            }

            // 装置情報
            EquipmentInfo equipInfo = new EquipmentInfo();
            // Filled through ref by GetEquipmentList. On any result other than NormalEnd no key is
            // registered, yet the disposal below and the Service load still run.
            Collection<EquipmentModel> EquipList = new Collection<EquipmentModel>();
            // 現在定義されている装置情報一覧を取得
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref EquipList) == ResultCode.NormalEnd)
            {
                for (int i = 0; i < EquipList.Count; i++)
                {
                    // 装置情報
                    EquipmentModel equipModel = EquipList[i];
                    // The ten numbered summer on and off times go into ten-slot arrays by
                    // position, SummerOnDateTime1 to slot 0 through SummerOnDateTime10 to slot 9;
                    // null values stay null in their slot.
                    DateTime?[] lSummerOnDateTime = new DateTime?[10];
                    DateTime?[] lSummerOffDateTime = new DateTime?[10];
                    lSummerOnDateTime[0] = equipModel.SummerOnDateTime1;
                    lSummerOnDateTime[1] = equipModel.SummerOnDateTime2;
                    lSummerOnDateTime[2] = equipModel.SummerOnDateTime3;
                    lSummerOnDateTime[3] = equipModel.SummerOnDateTime4;
                    lSummerOnDateTime[4] = equipModel.SummerOnDateTime5;
                    lSummerOnDateTime[5] = equipModel.SummerOnDateTime6;
                    lSummerOnDateTime[6] = equipModel.SummerOnDateTime7;
                    lSummerOnDateTime[7] = equipModel.SummerOnDateTime8;
                    lSummerOnDateTime[8] = equipModel.SummerOnDateTime9;
                    lSummerOnDateTime[9] = equipModel.SummerOnDateTime10;
                    lSummerOffDateTime[0] = equipModel.SummerOffDateTime1;
                    lSummerOffDateTime[1] = equipModel.SummerOffDateTime2;
                    lSummerOffDateTime[2] = equipModel.SummerOffDateTime3;
                    lSummerOffDateTime[3] = equipModel.SummerOffDateTime4;
                    lSummerOffDateTime[4] = equipModel.SummerOffDateTime5;
                    lSummerOffDateTime[5] = equipModel.SummerOffDateTime6;
                    lSummerOffDateTime[6] = equipModel.SummerOffDateTime7;
                    lSummerOffDateTime[7] = equipModel.SummerOffDateTime8;
                    lSummerOffDateTime[8] = equipModel.SummerOffDateTime9;
                    lSummerOffDateTime[9] = equipModel.SummerOffDateTime10;

                    // Convert.ToByte throws OverflowException if TimeZoneType is outside 0 to 255,
                    // which ends Initialize before this equipment's key is added.
                    TimeInfo timeInfo = new TimeInfo(
                                                     equipModel.TimeZone,
                                                     Convert.ToByte(equipModel.TimeZoneType),
                                                     lSummerOnDateTime,
                                                     lSummerOffDateTime,
                                                     equipModel.TimeZoneArea);

                    // カメラ情報とキー情報
                    Camera cameraInfo = new Camera();
                    // Both lists are new for each equipment, and cameraKeyList ends up owned by
                    // this equipment's key, so cameras of one equipment never mix with another's.
                    Collection<CameraModel> cameraList = new Collection<CameraModel>();
                    Collection<CameraKey> cameraKeyList = new Collection<CameraKey>();

                    // 当該装置で現在定義されているカメラ情報一覧を取得
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipModel.EquipmentId, ref cameraList)
                                                                          == ResultCode.NormalEnd)
                    {
                        // When GetCameraList fails, the equipment still gets its key below, with
                        // an empty camera key list.
                        for (int j = 0; j < cameraList.Count; j++)
                        {
                            // With FourStreamMode 0 or 1 every camera is kept; with any other
                            // value only cameras whose EncChannelId is 1 are kept. For example,
                            // four cameras with EncChannelId 1, 2, 3 and 4 under FourStreamMode 2
                            // yield one camera key.
                            if ((equipModel.FourStreamMode == 0) ||
                                (equipModel.FourStreamMode == 1) ||
                                (cameraList[j].EncChannelId == 1))
                            {
                                int cameraId = cameraList[j].CameraId;
                                // Convert.ToInt16 throws OverflowException for a channel outside
                                // the short range.
                                short ch = Convert.ToInt16(cameraList[j].ChannelId);
                                // switched is true only for GetTarget 2; any other value leaves
                                // the camera as a plain camera key.
                                bool switched = (cameraList[j].GetTarget == 2);
                                int timezone = Convert.ToInt32(cameraList[j].TimeZone);

                                // Every kept camera gets a key in this equipment's list. The
                                // equipment's own key, carrying timeInfo and this list, is added
                                // only after the camera loop finishes.
                                cameraKeyList.Add(new CameraKey(cameraId, ch, switched, timezone));

                                // 切替対象の場合
                                if (switched)
                                {
                                    // A switched camera is also registered as an equipment key of
                                    // its own, under its camera id, with its catalog and version
                                    // but no time info or camera keys, so it sits in the same key
                                    // list as the equipments.
                                    string catalog = cameraList[j].CatalogName;
                                    string versionNo = cameraList[j].VersionNo;

                                    // 静止画情報をリストに格納
                                    EquipmentManager.AddEquipmentKey(new EquipmentKey(cameraId, catalog, versionNo, null, null));
                                }
                            }
                        }
                    }

                    cameraInfo.Dispose();
                    cameraInfo = null;

                    // 装置情報、キー情報を装置情報のリストに格納
                    EquipmentManager.AddEquipmentKey(new EquipmentKey(
                                                                      equipModel.EquipmentId,
                                                                      equipModel.CatalogName,
                                                                      equipModel.VersionNo,
                                                                      timeInfo,
                                                                      cameraKeyList));

                }
            }

            equipInfo.Dispose();
            equipInfo = null;

            if (_appType == AppType.Service)
            {
                // Only the Service kind loads the manager from the keys just registered; other
                // kinds do not call Load here.
                EquipmentManager.Instance.Load();
            }
        }

        /// <summary>
        /// LogOn成功後処理
        /// </summary>
        public void AfterLogOn()
        {
            // SystemSettingの取得
            SystemSettingModel systemSettingModel = null;
            // GetSystemSetting fills the model through ref, and the frame rate and the five
            // monitor maxima below all come from it.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel);

            // This starting value, ReceptionFrameRate × 100, is what kinds without a case in the
            // switch keep, Other and Main among them.
            int frameRateResult = systemSettingModel.ReceptionFrameRate * 100;

            int opeValue = systemSettingModel.OpeMonitorMax;
            int liveValue = systemSettingModel.LiveMonitorMax;
            int live1Value = systemSettingModel.LiveMonitor1Max;
            int live2Value = systemSettingModel.LiveMonitor2Max;
            int live3Value = systemSettingModel.LiveMonitor3Max;

            // Summing into a double makes each share below a fractional division, not an integer
            // one that would give 0 for any part smaller than the total.
            double totalValue = opeValue + liveValue + live1Value + live2Value + live3Value;
            double totalFrameRateValue = systemSettingModel.ReceptionFrameRate * 100;

            // Each kind takes its own maximum's share of the total. For example,
            // ReceptionFrameRate 30 gives 3000, and maxima ope 3, live 2, live1 2, live2 0 and
            // live3 0 give a total of 7. Operation then gets (int)(3000 × 3 / 7) = 1285 and
            // LiveMonitor gets (int)(3000 × 2 / 7) = 857.
            switch (_appType)
            {
                case AppType.FullOperation:
                // FullOperation and LiveMonitorIP take the same OpeMonitorMax share as Operation.
                case AppType.Operation:
                case AppType.LiveMonitorIP:
                    frameRateResult = (int)(totalFrameRateValue
                                            * ((double)opeValue / totalValue));
                    break;
                case AppType.LiveMonitor:
                    frameRateResult = (int)(totalFrameRateValue
                                            * ((double)liveValue / totalValue));
                    break;
                case AppType.LiveMonitor1:
                    frameRateResult = (int)(totalFrameRateValue
                                            * ((double)live1Value / totalValue));
                    break;
                case AppType.LiveMonitor2:
                    frameRateResult = (int)(totalFrameRateValue
                                            * ((double)live2Value / totalValue));
                    break;
                case AppType.LiveMonitor3:
                    frameRateResult = (int)(totalFrameRateValue
                                            * ((double)live3Value / totalValue));
                    break;
                case AppType.Service:
                    // Service passes 0 to every equipment.
                    frameRateResult = 0;
                    break;

            }
            // Integer division rounds down to a multiple of 10, so 1285 becomes 1280 and 857
            // becomes 850; Service stays 0.
            frameRateResult = (frameRateResult / 10) * 10;

            // Every equipment in the manager gets AfterLogOn with the same rate, whether or not
            // the user may see it; only the permission check below limits the health check and
            // fail-over lists.
            Dictionary<int, IEquipment>.Enumerator ienum = EquipmentManager.Instance.Equipments.GetEnumerator();
            Collection<IEquipment> healthCheckEquipmentList = new Collection<IEquipment>();
            // These lists go to the managers' prepare calls at the end. AfterLogOn starts neither
            // manager; StartHealthCheck and StartFailOver do that.
            Collection<IEquipment> failOverEquipmentList = new Collection<IEquipment>();
            while (ienum.MoveNext())
            {
                int equipmentId = ienum.Current.Key;
                IEquipment equipment = ienum.Current.Value;

                // 装置のAfterLogOn処理
                equipment.AfterLogOn(frameRateResult);

                // 自ユーザが参照可能な装置であれば
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                        CameraIdFilter.All, equipmentId))
                {
                    // HealthCheck対象の装置一覧作成
                    if (equipment.QueryCommand("HealthCheck", null).CommandStatus == CommandStatus.Normal)
                    {
                        // An equipment can land in both lists, depending only on what QueryCommand
                        // reports for each command name.
                        healthCheckEquipmentList.Add(equipment);
                    }

                    // FailOver対象の装置一覧作成
                    if (equipment.QueryCommand("FailOver", null).CommandStatus == CommandStatus.Normal)
                    {
                        failOverEquipmentList.Add(equipment);
                    }
                }
            }

            // HealthCheck準備
            HealthCheckManager.Instance.PrepareHealthCheck(healthCheckEquipmentList);

            // FailOver準備
            FailOverManager.Instance.Prepare(failOverEquipmentList);
        }

        /// <summary>
        /// LogOff実行前処理
        /// </summary>
        public void AfterLogOff()
        {
            // HealthCheck停止
            HealthCheckManager.Instance.StopHealthCheck();

            // FailOver停止
            FailOverManager.Instance.Stop();
        }

        /// <summary>
        /// 終了時処理
        /// </summary>
        public void Uninitialize()
        {
            // 装置登録情報をファイル情報で更新
            if (_appType != AppType.Other)
            {
                // 保存先ファイルの情報
                string key = _appType.ToString() + "_SaveRegistry";
                // The key is the kind's name plus "_SaveRegistry", such as
                // "Operation_SaveRegistry" for Operation, and the path read under it is passed
                // straight to SaveRegistry.
                string saveFilePath = ConstantManager.Instance.GetAsString(key);
                RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry(saveFilePath);
            }
        }


        /// <summary>
        /// ヘルスチェックを再起動する
        /// </summary>
        public void RestartHealthCheck()
        {
            // ログ出力開始
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AsLogicMain.RestartHealthCheck()");

            // HealthCheck停止
            this.StopHealthCheck();

            // HealthCheck起動
            this.StartHealthCheck();
        }


        /// <summary>
        /// ヘルスチェックを停止する
        /// </summary>
        public void StopHealthCheck()
        {
            // ログ出力開始
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AsLogicMain.StopHealthCheck()");

            // HealthCheck停止
            HealthCheckManager.Instance.StopHealthCheck();
        }


        /// <summary>
        /// ヘルスチェックを開始する
        /// </summary>
        public void StartHealthCheck()
        {
            // ログ出力開始
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AsLogicMain.StartHealthCheck()");

            // The list is rebuilt from the equipments and the logged-on user's permissions as they
            // are now, so RestartHealthCheck, which stops the manager and then calls this, picks
            // up changes to either. The list is prepared before the manager is started.
            Dictionary<int, IEquipment>.Enumerator ienum = EquipmentManager.Instance.Equipments.GetEnumerator();
            Collection<IEquipment> healthCheckEquipmentList = new Collection<IEquipment>();
            while (ienum.MoveNext())
            {
                int equipmentId = ienum.Current.Key;
                IEquipment equipment = ienum.Current.Value;

                // 自ユーザが参照可能な装置であれば
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                        CameraIdFilter.All, equipmentId))
                {
                    // HealthCheck対象の装置一覧作成
                    if (equipment.QueryCommand("HealthCheck", null).CommandStatus == CommandStatus.Normal)
                    {
                        healthCheckEquipmentList.Add(equipment);
                    }
                }
            }

            // HealthCheck準備
            HealthCheckManager.Instance.PrepareHealthCheck(healthCheckEquipmentList);

            // HealthCheck起動
            HealthCheckManager.Instance.StartHealthCheck();
        }


        /// <summary>
        /// フェイルオーバ―を停止する
        /// </summary>
        public void StopFailOver()
        {
            // ログ出力開始
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AsLogicMain.StopFailOver()");

            // FailOver停止
            FailOverManager.Instance.Stop();
        }


        /// <summary>
        /// フェイルオーバ―を開始する
        /// </summary>
        public void StartFailOver()
        {
            // ログ出力開始
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AsLogicMain.StartFailOver()");

            // Uses the same filter as the fail-over part of AfterLogOn, but here the prepared list
            // is also started, which AfterLogOn does not do.
            Dictionary<int, IEquipment>.Enumerator ienum = EquipmentManager.Instance.Equipments.GetEnumerator();
            Collection<IEquipment> failOverEquipmentList = new Collection<IEquipment>();
            while (ienum.MoveNext())
            {
                int equipmentId = ienum.Current.Key;
                IEquipment equipment = ienum.Current.Value;

                // 自ユーザが参照可能な装置であれば
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                        CameraIdFilter.All, equipmentId))
                {
                    // FailOver対象の装置一覧作成
                    if (equipment.QueryCommand("FailOver", null).CommandStatus == CommandStatus.Normal)
                    {
                        failOverEquipmentList.Add(equipment);
                    }
                }
            }

            // FailOver準備
            FailOverManager.Instance.Prepare(failOverEquipmentList);

            // フェイルオーバー起動
            FailOverManager.Instance.Start();
        }


        /// <summary>
        /// フェイルオーバ―情報を更新する
        /// </summary>
        public void UpdateFailOver()
        {
            // ログ出力開始
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AsLogicMain.UpdateFailOver()");

            // Builds the list as StartFailOver does but hands it to UpdateEquipments, calling
            // neither Prepare nor Start.
            Dictionary<int, IEquipment>.Enumerator ienum = EquipmentManager.Instance.Equipments.GetEnumerator();
            Collection<IEquipment> failOverEquipmentList = new Collection<IEquipment>();
            while (ienum.MoveNext())
            {
                int equipmentId = ienum.Current.Key;
                IEquipment equipment = ienum.Current.Value;

                // 自ユーザが参照可能な装置であれば
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                        CameraIdFilter.All, equipmentId))
                {
                    // FailOver対象の装置一覧作成
                    if (equipment.QueryCommand("FailOver", null).CommandStatus == CommandStatus.Normal)
                    {
                        failOverEquipmentList.Add(equipment);
                    }
                }
            }

            // FailOver準備
            FailOverManager.Instance.UpdateEquipments(failOverEquipmentList);
        }
        #endregion
        #region 内部メソッド


        #endregion
        #region イベントハンドラー


        #endregion
        #region メンバ変数

        /// <summary>
        /// The process kind passed to the constructor, read to pick branches in Initialize,
        /// AfterLogOn and Uninitialize.
        /// </summary>
        private AppType _appType;

        #endregion

    }
}
