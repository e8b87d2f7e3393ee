/*
 * Brings the application's database files up to the current schema version and starts database
 * loads or syncs. LoadDBDataForUpdate first recreates any missing live files from their initial
 * copies. When the stored version differs from DB_VERSION, it stops the Windows services, moves
 * the four live files to temporary paths and puts fresh initial files in their place. It then has
 * ApplyOldDatabaseSetting carry the old data across, applies a series of value corrections and
 * restarts the services. LoadDBData and SyncDBData only record the paths and a load type in shared
 * fields, then hand the work to workProgressDialog_LoadDoWork through a dialog, a thread or a
 * BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Threading;
using System.ComponentModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using LineupKind = Lorvolin.Bus.Asx.FW.Common.ConstantManager.LineupValue;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// データベースメンテナンスクラス
    /// </summary>
    public partial class DatabaseMaintenance : IDisposable
    {
        /// <summary>
        /// データベースを更新する
        /// </summary>
        public void LoadDBDataForUpdate()
        {
            // Runs one update pass. Missing live files get their initial copies, and the main file
            // is copied to a backup path so its version can be read. The migration runs only when
            // that version differs from DB_VERSION. The outcome is left in Result: 0 after a
            // normal migration, the service or ApplyOldDatabase code on an early exit, a failed
            // restart's code, or 12 when unsupported equipment was removed.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.LoadDBDataForUpdate() start");

            // 現在のDBファイルのパスを設定する
            _sqlMaintenance.DataFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + ASDBPATH + DB_FILE_ASM300;

            _sqlMaintenance.DataFile2Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + ASDBPATH + DB_USER_FILE_ASM300;

            _sqlMaintenance.DataFile3Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + ASDBPATH + DB_LOGINFO_FILE_ASM300;

            _sqlMaintenance.DataFile4Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + ASDBPATH + DB_ALARMLOG_FILE_ASM300;

            // The temporary paths receive the live files just before they are replaced, and they
            // are the sources that ApplyOldDatabase reads the old data from.
            _sqlMaintenance.FilePath = GetTempDbPath();
            _sqlMaintenance.FilePath2 = GetTemp2DbPath();
            _sqlMaintenance.FilePath3 = GetTemp3DbPath();
            _sqlMaintenance.FilePath4 = GetTemp4DbPath();

            // 現在のDBファイルが見つからない場合
            if (!File.Exists(_sqlMaintenance.DataFilePath))
            {
                // The folder is created only on this path. When the main file already exists, its
                // folder, which all four live files share, already exists.
                string directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                    + ASDBPATH;
                if (!System.IO.Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }
                // 初期DBファイルをコピー
                File.Copy(GetInitializeDbPath(), _sqlMaintenance.DataFilePath);
                APLog.Print("TRACE", APLog.LogLevel.Debug
                    , "DataBaseMaintenance.LoadDBDataForUpdate() File.Copy:" + _sqlMaintenance.DataFilePath);
            }

            // 現在のDBファイルが見つからない場合
            if (!File.Exists(_sqlMaintenance.DataFile2Path))
            {
                // This is the same guard as for the main file. It matters when the main file
                // exists but the second file is missing.
                string directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                    + ASDBPATH;
                if (!System.IO.Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }
                // 初期DBファイルをコピー
                File.Copy(GetInitializeDb2Path(), _sqlMaintenance.DataFile2Path);
                APLog.Print("TRACE", APLog.LogLevel.Debug
                    , "DataBaseMaintenance.LoadDBDataForUpdate() File.Copy:" + _sqlMaintenance.DataFile2Path);
            }

            // 現在のDBファイルが見つからない場合
            if (!File.Exists(_sqlMaintenance.DataFile3Path))
            {
                // 初期DBファイルをコピー
                File.Copy(GetInitializeDb3Path(), _sqlMaintenance.DataFile3Path);
                // The copies for the third and fourth files need no folder check. By now the main
                // file is known to exist, so the shared folder it sits in exists too.
                APLog.Print("TRACE", APLog.LogLevel.Debug
                    , "DataBaseMaintenance.LoadDBDataForUpdate() File.Copy:" + _sqlMaintenance.DataFile3Path);
            }

            // 現在のDBファイルが見つからない場合
            if (!File.Exists(_sqlMaintenance.DataFile4Path))
            {
                // 初期DBファイルをコピー
                File.Copy(GetInitializeDb4Path(), _sqlMaintenance.DataFile4Path);
                APLog.Print("TRACE", APLog.LogLevel.Debug
                    , "DataBaseMaintenance.LoadDBDataForUpdate() File.Copy:" + _sqlMaintenance.DataFile4Path);
            }

            // カメラ能力情報が見つからない場合
            if (!File.Exists(CapabilityInfoManager.FileName))
            {
                // The folder is taken from the target file name, so the default capability file
                // can be copied in even on a fresh machine.
                string directory = Path.GetDirectoryName(CapabilityInfoManager.FileName);
                if (!System.IO.Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }
                // デフォルトのカメラ能力情報をコピー
                File.Copy(CapabilityInfoManager.FileNameBase, CapabilityInfoManager.FileName);
            }

			//================================================================
			// DB バックアップ
			//================================================================
            string tmpASDbPath = GetTempASDbPath();
            // This one instance both reads the backup's version and later performs the migration.
            // After ApplyOldDatabase, its equipment properties are copied into this class's
            // fields.
            var sql = new ApplyOldDatabaseSetting();
			// 旧DBを一時的にバックアップをとる
			bool bkupResult = true;
			// Any earlier backup is removed first because File.Copy below does not overwrite an
			// existing target.
			if(File.Exists(tmpASDbPath))
			{
				try
				{
					File.Delete(tmpASDbPath);
				}
				catch(Exception)
				{
					// When the old backup cannot be deleted, the copy is skipped, and the version
					// is read from whatever file is already at that path.
					bkupResult = false;
				}
			}
			if(bkupResult)
			{
				// The copy happens only after the old backup was removed or was never there, so
				// the copy never meets an existing target.
				File.Copy( _sqlMaintenance.DataFilePath, tmpASDbPath );
			}
			// 現バージョンがUpdate対象かを判断する
			_sqlMaintenance.BackupDBVersion = sql.GetDatabaseVersion(tmpASDbPath);

			// 現在のバージョンと同じ場合は転送しない
            if (!_sqlMaintenance.BackupDBVersion.Equals(DB_VERSION))
            {
				// This holds the result of each restart in the finally block. Its starting value
				// is never read, because the first start call replaces it whenever the restart
				// runs.
				int startRet = -9999;
				// 該当ファイル（テンポラリ・バックアップDb等）の削除
                if (File.Exists(_sqlMaintenance.FilePath))
                {
                    // These deletions run before the try block. Returning here therefore leaves
                    // the services running and skips the restart and equipment checks in finally.
                    try
                    {
                        File.Delete(_sqlMaintenance.FilePath);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
                if (File.Exists( _sqlMaintenance.FilePath2 ))
                {
                    try
                    {
                        File.Delete(_sqlMaintenance.FilePath2);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
                if(File.Exists(_sqlMaintenance.FilePath3))
                {
                    try
                    {
                        File.Delete(_sqlMaintenance.FilePath3);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
                if(File.Exists(_sqlMaintenance.FilePath4))
                {
                    try
                    {
                        File.Delete(_sqlMaintenance.FilePath4);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
                
                // Everything from the first service stop onward sits in this try block, so the
                // finally block runs on every exit from this point.
                try
                {

                    //==================
                    // サービスを停止する
                    //==================
                    this.Result = this.StopWindowsService(ASMServiceType.ASM_Setting_Service.ServiceName());
                    // Services are stopped one by one, and each stop runs only if the previous one
                    // returned 0. A stop result other than 0 ends the method, with that code left
                    // in Result.
                    if (this.Result == 0)
                    {
                        this.Result = this.StopWindowsService(ASMServiceType.ASM_VideoInfo_Service.ServiceName());
                    }

                    if (this.Result == 0)
                    {
                        // The SystemAlarm and PanacastDataTransfer services are handled only when
                        // the lineup is not ASM500. The restart in finally uses the same test.
                        if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup != LineupKind.ASM500)
                        {
                            this.Result = this.StopWindowsService(ASMServiceType.ASM_SystemAlarm_Service.ServiceName());
                            if (this.Result != 0)
                            {
                                // Returning here jumps to finally, which restarts the services
                                // unless Result equals UserCancel.
                                return;
                            }
                            // The Panacast service is stopped only under its licence option. The
                            // restart checks the same option, so stops and starts stay paired.
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PanacastService))
                            {
                                this.Result = this.StopWindowsService(ASMServiceType.ASM_PanacastDataTransfer_Service.ServiceName());
                                if (this.Result != 0)
                                {
                                    return;
                                }
                            }

                        }
                        // Communication and Cooperation are stopped for every lineup, after the
                        // lineup-specific services.
                        this.Result = this.StopWindowsService(ASMServiceType.ASM_Communication_Service.ServiceName());
                        if (this.Result != 0)
                        {
                            return;
                        }
                        this.Result = this.StopWindowsService(ASMServiceType.ASM_Cooperation_Service.ServiceName());
                        if (this.Result != 0)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Reached when the Setting or VideoInfo stop did not return 0. No file has
                        // been touched at this point.
                        return;
                    }

                    // Each live file is copied to its temporary path, deleted, and then replaced
                    // with a fresh initial file. The order matters: the temporary copy must exist
                    // before the delete, and the temporary paths were cleared earlier so that
                    // File.Copy does not fail.
                    File.Copy(_sqlMaintenance.DataFilePath, _sqlMaintenance.FilePath);
                    File.Delete(_sqlMaintenance.DataFilePath);
                    File.Copy(GetInitializeDbPath(), _sqlMaintenance.DataFilePath);

                    File.Copy(_sqlMaintenance.DataFile2Path, _sqlMaintenance.FilePath2);
                    File.Delete(_sqlMaintenance.DataFile2Path);
                    File.Copy(GetInitializeDb2Path(), _sqlMaintenance.DataFile2Path);

                    File.Copy(_sqlMaintenance.DataFile3Path, _sqlMaintenance.FilePath3);
                    File.Delete(_sqlMaintenance.DataFile3Path);
                    File.Copy(GetInitializeDb3Path(), _sqlMaintenance.DataFile3Path);

                    File.Copy(_sqlMaintenance.DataFile4Path, _sqlMaintenance.FilePath4);
                    File.Delete(_sqlMaintenance.DataFile4Path);
                    File.Copy(GetInitializeDb4Path(), _sqlMaintenance.DataFile4Path);

                    // The old data is merged from the four temporary files into the fresh
                    // databases. The return code decides what happens next.
                    this.Result = sql.ApplyOldDatabase(_sqlMaintenance.FilePath, _sqlMaintenance.FilePath2, _sqlMaintenance.FilePath3, _sqlMaintenance.FilePath4, GetDatabaseFilePath(), _sqlMaintenance.ExeDistinction, _sqlMaintenance.BackupDBVersion);
                    // With code 8 the migration continues, but the equipment login and list fields
                    // below are left unchanged.
                    if (this.Result.Equals(8))
                    {
                        // nop;
                    }
                    else if (this.Result.Equals(1) || this.Result.Equals(9) || this.Result.Equals(10))
                    {
                        // Codes 1, 9 and 10 end the update. The live files now hold the fresh
                        // initial databases, and finally still runs.
                        return;
                    }
                    else
                    {
                        // The equipment login ID, its disable flag and the target and
                        // other-equipment lists found during migration are cached in this class's
                        // fields.
                        _equipmentLoginId = sql.EquipmentLoginId;
                        _equipmentLoginIdDisableFlag = sql.EquipmentLoginIdDisableFlag;
                        _getTargetList = sql.GetTargetList;
                        _otherEquipmentList = sql.OtherEquipmentList;
                        _otherEquipmentGroupList = sql.OtherEquipmentGroupList;
                        _otherEquipmentMapList = sql.OtherEquipmentMapList;
                    }

                    // 旧バージョン情報、一部の新規設定情報更新処理
                    this.Result = sql.UpdateCapabilityToFishEye();
                    // A return of 1 from the fisheye capability update ends the update, just like
                    // the earlier failure codes.
                    if (this.Result.Equals(1))
                    {
                        return;
                    }
                        // クロッピング、広範囲ズームアウト(解像度変更)情報を初期化する
                        sql.DeleteCroppingInfoAndResolutionInfo();

                        // レベル設定情報パターンチェック処理

                        // レベル設定情報を取得する
                        var levelSetting = new LevelSetting();
                        // CheckLevelCombination may rewrite levelInfo through its ref parameter.
                        // The settings are written back only when it returns false.
                        Dictionary<int, LevelSettingModel> levelInfo;
                        levelSetting.GetLevelSetting(out levelInfo);

                        // レベル設定情報パターンチェック
                        if (!CheckLevelCombination(ref levelInfo))
                        {
                            // レベル設定情報を更新する
                            levelSetting.UpdateLevelSetting(levelInfo);
                        }
						// Result is reset here so that an earlier code such as 8 does not reach
						// the caller or the UserCancel test in finally.
						this.Result = 0;
                        // モニター最大数設定情報取得
                        var maxmonitor = new MaxMonitorSetting();
                        var maxMonitorInfo = new MaxMonitorSettingModel();
                        maxmonitor.GetMaxMonitorSetting(out maxMonitorInfo);
                        // The operation monitor count and the four live monitor counts are read
                        // once. The corrections below work on these local copies.
                        int ope = maxMonitorInfo.OpeMonitorMax;
                        int live = maxMonitorInfo.LiveMonitorMax;
                        int live1 = maxMonitorInfo.Live1MonitorMax;
                        int live2 = maxMonitorInfo.Live2MonitorMax;
                        int live3 = maxMonitorInfo.Live3MonitorMax;

                        // With the VideoWall option, the live monitor maximum is set to 1 when the
                        // five counts together exceed MAX_SCREEN.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VideoWall))
                        {
                            if (ope + live + live1 + live2 + live3 > MAX_SCREEN)
                            {
                                int cnt = 1;
                                sql.UpdateLiveMonitorMax(cnt);
                            }
                        }
                        else
                        {
                        	// The operation monitor count is capped at MAX_OPE_SCREEN, both in the
                        	// database and in the local ope value used by the next check.
                        	if(ope > MAX_OPE_SCREEN)
                        	{
                        		sql.UpdateOpeMonitorMax(MAX_OPE_SCREEN);
                        		ope = MAX_OPE_SCREEN;
                        	}
                            // When the operation and live counts together exceed MAX_SCREEN_MINI,
                            // the live maximum is reduced to the screens left over. That leftover
                            // is capped at MAX_OPE_SCREEN and then stepped down to 9, 4 or 1.
                            if (ope + live > MAX_SCREEN_MINI)
                            {
                                // 設定できるモニター最大数＝１６
                                int cnt = MAX_SCREEN_MINI - ope;
                                // Values between the steps drop to the next lower step, while
                                // exactly 9, 4, 1 or MAX_OPE_SCREEN stay as they are. For example,
                                // with MAX_SCREEN_MINI at 16 as noted above and ope at 10, cnt is
                                // 6, which lies between 4 and 9 and becomes 4.
                                if (cnt > MAX_OPE_SCREEN) cnt = MAX_OPE_SCREEN;
                                if (9 < cnt && cnt < MAX_OPE_SCREEN) cnt = 9;
                                if (4 < cnt && cnt < 9) cnt = 4;
                                if (1 < cnt && cnt < 4) cnt = 1;
                                sql.UpdateLiveMonitorMax(cnt);
                            }
                        }

                        // DropRegistryData is called here, after the database corrections and
                        // before the version-dependent fixes below.
                        DropRegistryData();

                        #region 2.0.0.0で確定

                        // ログオン認証回数の条件追加
                        // ライセンスキー拡張オプション機能：アクセスコントロールオプションの判定を行う
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AccessControl))
                        {
                            // システム設定情報を取得する
                            using (SettingSystemSetting setting = new SettingSystemSetting())
                            {
                                BasicSettingModel model = new BasicSettingModel();
                                setting.GetSystemInfo(out model);
                                // Under the AccessControl option, a logon authentication count
                                // above 9 is reset to 3. Counts of 9 or less are kept.
                                if (model.LogOnAuthenticationCount > 9)
                                {
                                    model.LogOnAuthenticationCount = 3;
                                    setting.UpdateSystemInfo(model);
                                }
                            }
                        }
                        #endregion

                        // BackupDBVersion must be an integer string here. If parsing fails, the
                        // exception passes through catch and finally.
                        if (int.Parse(_sqlMaintenance.BackupDBVersion) < 220)
                        {
                            using (var ctlSetting = new ControllerNumberSetting())
                            {
                                var cc = new Collection<ControllerCameraNumberSettingModel>();
                                var gc = new Collection<ControllerGroupNumberSettingModel>();
                                var sc = new Collection<ControllerSequenceNumberSettingModel>();

                                // The three checks use short-circuit evaluation. Once one list has
                                // an entry with a nonzero ID, the later Get calls are skipped.
                                if (((ctlSetting.GetControllerCamera(out cc) == RetValue.NORMAL) &&
                                    cc.Where(x => x.ControllerCameraId != 0).Count() > 0) ||
                                    ((ctlSetting.GetControllerGroup(out gc) == RetValue.NORMAL) &&
                                    gc.Where(x => x.ControllerGroupId != 0).Count() > 0) ||
                                    ((ctlSetting.GetControllerSequence(out sc) == RetValue.NORMAL) &&
                                    sc.Where(x => x.ControllerSequenceId != 0).Count() > 0))
                                {
                                    using (var databasicSetting = new CtlBasicSetting())
                                    {
                                        var m = new ControllerBasicSettingModel();
                                        databasicSetting.GetControllerBasicSetting(out m);
                                        // ConnectionMode is set to 1 only when some controller
                                        // camera, group or sequence number has been assigned.
                                        m.ConnectionMode = 1;
                                        databasicSetting.SetControllerBasicSetting(m);
                                    }
                                }
                            }
                        }
                        if (int.Parse(_sqlMaintenance.BackupDBVersion) < 220)
                        {
                            GetSettingRegValue();
                            // For databases older than version 220, the map name display value in
                            // the registry is copied from the camera name display value. The
                            // registry is saved only when the two differ.
                            if (_key.GetIntValue(CAMERA_NAME_DISPLAY_KEY_NAME) != _key.GetIntValue(MAP_NAME_DISPLAY_KEY_NAME))
                            {
                                _key.SetIntValue(MAP_NAME_DISPLAY_KEY_NAME, _key.GetIntValue(CAMERA_NAME_DISPLAY_KEY_NAME));
                                _key.Save();
                            }
                        }

                        var setting2 = new EquipmentSetting();
                        var equipmentInfos = new Collection<EquipmentModel>();

                        // 機器情報一覧を取得する
                        setting2.GetEquipmentInfoAllList(out equipmentInfos);

                        // Recorders are matched by substring, so any catalog name containing one
                        // of these codes anywhere is included.
                        var NXRecorderList = equipmentInfos.Where(data =>
                            data.DispCatalogName.Contains("ND4")
                            || data.DispCatalogName.Contains("NV25")
							|| data.DispCatalogName.Contains("NV3")
                            || data.DispCatalogName.Contains("NX4")
                            || data.DispCatalogName.Contains("NX2")
							|| data.DispCatalogName.Contains("NX3")
                            || data.DispCatalogName.Contains("NX1")
                        ).ToList();

                        // モデル情報をロード
                        RecorderSettingManager.Initialize();

                        // RecorderSettingManager must be initialised before this loop because
                        // IsSupportModel depends on the model data it loads.
                        for (var i = 0; i < NXRecorderList.Count; i++)
                        {
                            var model = NXRecorderList[i];
                            bool updated = false;
                            foreach (var camera in model.CameraList)
                            {
                                // サポートしているモデルかチェック
                                if (!RecorderSettingManager.Instance.IsSupportModel(model.DispCatalogName, model.VersionNo, DeviceSettingCommon.SplitCameraModelName(camera.Value.DispCatalogName)))
                                {
                                    // An unsupported recorder, firmware version and camera
                                    // combination is logged, and the camera's GetTarget is set to
                                    // 1.
                                    APLog.PrintEx("Setting", APLog.LogLevel.Warn, model.DispCatalogName + " : " + model.VersionNo + " : " + camera.Value.DispCatalogName + " is not support.");
                                    camera.Value.GetTarget = 1;
                                    updated = true;
                                }
                            }
                            if (updated)
                            {
                                // Each recorder is saved at most once, after all of its cameras
                                // have been checked, and only if at least one camera was changed.
                                setting2.UpdateEquipmentInfo(ref model);
                            }
                        }
            }
            catch
            {
                // The bare throw rethrows the exception unchanged. The finally block still runs
                // first, so the services are restarted before the exception reaches the caller.
                throw;
            }
            finally
            {
                // Every exit, including a failed stop, an early return inside the try or an
                // exception, restarts every service in this order.
                if (this.Result != (int)WindowsServiceResult.UserCancel)
                {
                    // Services are started in the order Cooperation, Setting, VideoInfo, then
                    // SystemAlarm and Panacast when applicable, then Communication. Each start
                    // runs only if the one before it returned 0.
                    startRet = this.StartWindowsService(ASMServiceType.ASM_Cooperation_Service.ServiceName());
                    if (startRet == 0)
                    {
                        startRet = this.StartWindowsService(ASMServiceType.ASM_Setting_Service.ServiceName());
                        if (startRet == 0)
                        {
                            startRet = this.StartWindowsService(ASMServiceType.ASM_VideoInfo_Service.ServiceName());
                            if (startRet == 0)
                            {
                                if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup != LineupKind.ASM500)
                                {
                                    startRet = this.StartWindowsService(ASMServiceType.ASM_SystemAlarm_Service.ServiceName());
                                    // When the SystemAlarm start fails, both Panacast and
                                    // Communication are skipped, because startRet is no longer 0.
                                    if (startRet == 0 && ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PanacastService))
                                    {
                                        startRet = this.StartWindowsService(ASMServiceType.ASM_PanacastDataTransfer_Service.ServiceName());
                                    }
                                }
                                // For ASM500, startRet still holds the VideoInfo result here, so
                                // Communication is started whenever VideoInfo started.
                                if (startRet == 0)
                                {
                                    startRet = this.StartWindowsService(ASMServiceType.ASM_Communication_Service.ServiceName());
                                }
                            }
                        }
                    }
                    // Only a failed start overwrites Result. A successful restart keeps the code
                    // set by the update path.
                    if (startRet != 0)
                    {
                        this.Result = startRet;
                    }
                }
                // First Type モデル同期確認
                bool illegalEquip = false;
                // This check runs whether or not the services were restarted. It applies only when
                // the registered licence category is 3.
                if (Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.Category == 3)
                {
                    var setting = new EquipmentSetting();

                    // 記録装置登録数取得
                    if (setting.GetEquipmentInfoAllList(out this._equipments) == RetValue.NORMAL)
                    {
                        foreach (var equipment in this._equipments)
                        {
                            // ファースト用はサポートしてないので
                            // その同期処理する
                            if(equipment.CatalogName != "ASR500" && equipment.CatalogName != "ASF900")
                            {
                                // All equipment other than ASR500 and ASF900 is deleted. The full
                                // list is kept in _equipments.
                                setting.DeleteEquipmentInfo(equipment);
                                illegalEquip = true;
                            }
                        }
                    }
                }
                if(illegalEquip)
                {
                    // Code 12 replaces any earlier Result, including a failed restart code,
                    // whenever at least one equipment entry was deleted.
                    this.Result = 12;
                }
            }
			}
        }

        /// <summary>
        /// データベース読込処理
        /// </summary>
        public void LoadDBData(string loadFilePath, WorkProgressDialog workProgressDialog = null)
        {
            // Prepares a manual load: it stores the file paths and load type in shared fields,
            // then starts workProgressDialog_LoadDoWork. An empty or null path throws before any
            // state changes.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.LoadDbData()");

            // 引数チェック
            if (String.IsNullOrEmpty(loadFilePath))
            {
                throw new ArgumentException("パラメータloadFilePathに設定された値が無効です。");
            }

            // 読込Dbファイルのパス名を取得
            _sqlMaintenance.DataFilePath = GetDataFilePath();
            // The temporary paths are the same ones LoadDBDataForUpdate uses, and the load handler
            // reads them from _sqlMaintenance.
            _sqlMaintenance.FilePath = GetTempDbPath();
            _sqlMaintenance.FilePath2 = GetTemp2DbPath();
            _sqlMaintenance.FilePath3 = GetTemp3DbPath();
            _sqlMaintenance.FilePath4 = GetTemp4DbPath();

            // 選択したパスを保持
            _saveFilePath = loadFilePath;

            // Load type 0 marks a manual load. SyncDBData sets 1, and the shared handler reads
            // this field.
            dbLoadType = 0;	// ローカルのマニュアル

            // 進捗画面の場合
            if (workProgressDialog != null)
            {
                // With a dialog, the handler is only attached here. The work starts when the
                // dialog runs its DoWork.
                workProgressDialog.DoWork += new DoWorkEventHandler(workProgressDialog_LoadDoWork);
                _workProgressDialog = workProgressDialog;
            }
            else
            {
                // Without a dialog, the remote status is updated first and the handler then runs
                // on a new thread with null event arguments. That thread cannot be cancelled
                // through SyncDBDataCancel.
                RemoteStatus.Instance.NoticeStatusChange(0, 0, null, false);

                //
                // 別スレッドで実行する
                //
                Thread t = new Thread(new ThreadStart(() => { workProgressDialog_LoadDoWork(this, null); }));
                // The method returns immediately, before the load finishes.
                t.Start();
            }
        }

        /// <summary>
        /// Prepares a sync. It works like LoadDBData but sets load type 1, and without a dialog it
        /// uses a cancellable BackgroundWorker instead of a plain thread.
        /// </summary>
        public void SyncDBData(string loadFilePath, WorkProgressDialog workProgressDialog = null)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.LoadDbData()");

            // 引数チェック
            if (String.IsNullOrEmpty(loadFilePath))
            {
                throw new ArgumentException("パラメータloadFilePathに設定された値が無効です。");
            }

            // 読込Dbファイルのパス名を取得
            _sqlMaintenance.DataFilePath = GetDataFilePath();
            _sqlMaintenance.FilePath = GetTempDbPath();
            _sqlMaintenance.FilePath2 = GetTemp2DbPath();
            _sqlMaintenance.FilePath3 = GetTemp3DbPath();
            _sqlMaintenance.FilePath4 = GetTemp4DbPath();

            // 選択したパスを保持
            _saveFilePath = loadFilePath;

            // Load type 1 marks a sync for the shared handler.
            dbLoadType = 1; // ローカルの同期

            // 進捗画面の場合
            if (workProgressDialog != null)
            {
                workProgressDialog.DoWork += new DoWorkEventHandler(workProgressDialog_LoadDoWork);
                _workProgressDialog = workProgressDialog;
            }
            else
            {
                RemoteStatus.Instance.NoticeStatusChange(0, 0, null, false);

                // A new BackgroundWorker is created for each call and stored in bgWorker, which
                // SyncDBDataCancel later uses.
                bgWorker = new BackgroundWorker();
                bgWorker.WorkerSupportsCancellation = true;
                bgWorker.DoWork += new DoWorkEventHandler(workProgressDialog_LoadDoWork);
                bgWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Requests that a running sync stop. It must follow SyncDBData, because bgWorker is only
        /// created there when no dialog was given.
        /// </summary>
        public void SyncDBDataCancel()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.LoadDbData()");
            // The load type is set back to 1 so the handler sees a sync while it handles the
            // cancel.
            dbLoadType = 1;

            // 進捗表示がある場合
            if (_workProgressDialog != null)
            {
                // When a dialog is stored, cancelling goes through that dialog.
                _workProgressDialog.cancel();
            }
            else
            {
                // CancelAsync only sets CancellationPending on the worker. The work stops only if
                // the handler checks that flag.
                bgWorker.CancelAsync();
            }
        }
    }
}
