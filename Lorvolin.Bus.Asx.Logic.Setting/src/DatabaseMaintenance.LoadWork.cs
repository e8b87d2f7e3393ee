/*
 * Restores a saved database backup inside a BackgroundWorker DoWork handler, reporting progress
 * through RemoteStatus notices and leaving its outcome in the Result field. It clears leftover
 * working files, copies the backup to FilePath, splits it into further working files and checks
 * the backup version. It then stops the Windows services in a fixed order, and
 * ApplyOldDatabaseSetting writes the backup's data into the current database. Later steps adjust
 * FishEye data, level settings, the log and alarm databases for load type 1, registry values,
 * monitor limits, the controller connection mode and fisheye display for older backups, and set
 * GetTarget to 1 on unsupported cameras. The finally block restarts the services unless Result is
 * UserCancel, deletes working files, applies the category 3 equipment deletion and sends the final
 * 100 notice.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// VTS雛型機能 データベース保守機能
    /// </summary>
    public partial class DatabaseMaintenance : IDisposable
    {
        /// <summary>
        /// Static, so every instance of the class shares this one lock. System log entries added by
        /// concurrent load runs in the same process are serialized; the only use here is around the
        /// FishEye log entry.
        /// </summary>
        private static readonly object SyncObjectForAddLog = new object();

        #region privateメソッド
        /// <summary>
        /// 最適化処理
        /// </summary>
        private void workProgressDialog_LoadDoWork(object sender, DoWorkEventArgs e)
        {
            // BackgroundWorkerオブジェクトを取得する
            BackgroundWorker bw = null;
            // As the DoWork handler, the sender is a BackgroundWorker. For any other sender bw
            // stays null and both cancellation checks are skipped.
            Type senderType = sender.GetType();
            // The match is on the simple type name rather than the type itself, so a class derived
            // from BackgroundWorker under another name also leaves bw null.
            if (sender != null && senderType.Name == "BackgroundWorker")
            {
                bw = (BackgroundWorker)sender;
            }

            // ret only collects StartWindowsService results. Every place that reads it assigns it
            // first, so this starting value never reaches Result.
            int ret = -9999;

            //表示文字列変更IDリストを初期化
            List<string> changeIdList = new List<string>();
            //Fisheye表示方法の設定変更確認用
            bool fisheyeChangeFlag = false;

            // Working files left by an earlier run are removed first. If one cannot be deleted,
            // the load reports 100 with Result 1 and returns before the try, so no service is
            // stopped and the finally block does not run.
            if (File.Exists(_sqlMaintenance.FilePath))
            {
                try
                {
                    File.Delete(_sqlMaintenance.FilePath);
                }
                catch (Exception)
                {
                    // 処理失敗
                    Result = 1;
                    // At this point the id list is still empty and the fisheye flag is false, so
                    // this notice carries only the failure code.
                    RemoteStatus.Instance.NoticeStatusChange(100, Result, changeIdList, fisheyeChangeFlag);
                    return;
                        
                }
            }
            // The second, third and fourth working paths are cleared with the same existence check
            // and the same failure handling as FilePath.
            if (File.Exists(_sqlMaintenance.FilePath2))
            {
                try
                {
                    File.Delete(_sqlMaintenance.FilePath2);
                }
                catch (Exception)
                {
                    // 処理失敗
                    Result = 1;
                    RemoteStatus.Instance.NoticeStatusChange(100, Result, changeIdList, fisheyeChangeFlag);
                    return;

                }
            }
            if (File.Exists(_sqlMaintenance.FilePath3))
            {
                try
                {
                    File.Delete(_sqlMaintenance.FilePath3);
                }
                catch (Exception)
                {
                    // 処理失敗
                    Result = 1;
                    RemoteStatus.Instance.NoticeStatusChange(100, Result, changeIdList, fisheyeChangeFlag);
                    return;

                }
            }
            if (File.Exists(_sqlMaintenance.FilePath4))
            {
                try
                {
                    File.Delete(_sqlMaintenance.FilePath4);
                }
                catch (Exception)
                {
                    // 処理失敗
                    Result = 1;
                    RemoteStatus.Instance.NoticeStatusChange(100, Result, changeIdList, fisheyeChangeFlag);
                    return;

                }
            }

            // Declared before the try so the finally block can dispose the output stream and
            // delete the split capability file. fileSplitFullPath stays null if the copy fails
            // before SplitFile runs.
            string fileSplitFullPath = null;
            FileStream inputFileStream = null;
            FileStream outputFileStream = null;
            try
            {
                try
                {
                    // Progress starts at 0 with result 0 and no id list. Later notices raise the
                    // percentage in steps until the finally block reports 100.
                    RemoteStatus.Instance.NoticeStatusChange(0, 0, null, false);
                    // Fileをコピー
                    inputFileStream = new FileStream(_saveFilePath
                                                        , FileMode.Open
                                                        , FileAccess.Read
                                                        , FileShare.Read);
                    // FileMode.Create truncates any existing file. The streams stay referenced, so
                    // a failure part-way through the copy leaves the output for the finally block
                    // to dispose and delete.
                    outputFileStream = new FileStream(_sqlMaintenance.FilePath, FileMode.Create, FileAccess.ReadWrite);
                    int value;
                    // ReadByte returns -1 only at end of stream, so the loop writes a full
                    // byte-for-byte copy of the saved backup into FilePath.
                    while ((value = inputFileStream.ReadByte()) != -1)
                    {
                        outputFileStream.WriteByte((byte)value);
                    }
                    // Both streams are closed before SplitFile reads FilePath. Closing leaves
                    // outputFileStream non-null, so on every later exit the finally block disposes
                    // it again and deletes FilePath.
                    inputFileStream.Close();
                    outputFileStream.Close();

                    // DB分割で（.DBから、.DB1,.DB2に分けるため、
                    fileSplitFullPath = CapabilityInfoManager.Instance.SplitFile(_sqlMaintenance.FilePath, _sqlMaintenance.FilePath2, _sqlMaintenance.FilePath3, _sqlMaintenance.FilePath4);

                    // When the split gives no second file, the initial DB2 file is used instead. A
                    // failed copy is only logged and the load goes on.
                    if (!File.Exists(_sqlMaintenance.FilePath2))
                    {
                        try
                        {
                            File.Copy(GetInitializeDb2Path(), _sqlMaintenance.FilePath2);
                        }
                        catch (Exception ex)
                        {
                            // The failure is logged at INFO only. ApplyOldDatabase later receives
                            // FilePath2 whether or not the copy produced it.
                            APLog.Print("workProgressDialog_LoadDoWork", APLog.LogLevel.INFO, "TEMPフォルダへtemp2.bakコピー失敗 ex=" + ex.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while opening, copying or splitting lands here. The return goes
                    // through the outer finally, which runs the start sequence for services that
                    // were never stopped and deletes FilePath if its stream was created.
                    APLog.Print("FileCopyError", APLog.LogLevel.ERROR, ex.ToString());
                    // 処理失敗
                    Result = 1;
                    // No notice is sent here. The finally block reports 100 with Result 1.
                    return;
                }

                try
                {
                    // The backup version is checked before any service is stopped. A non-zero code
                    // ends the load with that code.
                    Result = CheckVersionAgreement();
                    // The code from CheckVersionAgreement is kept unchanged in Result, so the
                    // final notice reports it. The finally block still runs the start sequence
                    // unless that code equals the UserCancel value.
                    if (Result != 0)
                    {
                        return;
                    }
                }
                catch(Exception)
                {
                    // An exception from the version check is turned into result 1 instead of being
                    // rethrown to the worker.
                    Result = 1;
                    return;
                }

                // A cancel seen at this point needs no restart because nothing has been stopped
                // yet.
                if (bw != null && bw.CancellationPending)
                {
                    // This notice reports 100 with result 0. The finally block then sends its own
                    // 100 notice with Result, which is still 0 here unless the category 3 deletion
                    // sets 12.
                    RemoteStatus.Instance.NoticeStatusChange(100, 0, null, false);
                    e.Cancel = true;
                    APLog.Print("workProgressDialog_LoadDoWork", APLog.LogLevel.WARN, "LoadCancel(10)");
                    return;
                }

                // Progress 10 is reported just before the first service is stopped.
                RemoteStatus.Instance.NoticeStatusChange(10, 0, null, false);

                // サービスの停止
                Result = StopWindowsService(ASMServiceType.DataManager.ServiceName());
                // Services are stopped one at a time, and the first non-zero code ends the load
                // with that code. Every exit then reaches the finally block, which requests a
                // start for the full set, including services not yet stopped.
                if (Result == 0)
                {
                    Result = StopWindowsService(ASMServiceType.RecEquipmentControl.ServiceName());
                    if (Result == 0)
                    {
                        //UPSサービスが存在しない機種の判定
                        if (ConstantManager.Lineup != ConstantManager.LineupValue.VM50SE)
                        {
                            // MonitoringControl, and AnalogInputControl under F16Option, are
                            // skipped for the VM50SE lineup. Both start sequences test the same
                            // two conditions, so the stopped and started sets match.
                            Result = StopWindowsService(ASMServiceType.MonitoringControl.ServiceName());
                            if (Result != 0)
                            {
                                return;
                            }
                            if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.F16Option))
                            {
                                Result = StopWindowsService(ASMServiceType.AnalogInputControl.ServiceName());
                                if (Result != 0)
                                {
                                    return;
                                }
                            }
                        }

                        // AlarmControl and AlarmReceiveControl are stopped last, on every lineup.
                        Result = StopWindowsService(ASMServiceType.AlarmControl.ServiceName());
                        if (Result != 0)
                        {
                            return;
                        }
                        Result = StopWindowsService(ASMServiceType.AlarmReceiveControl.ServiceName());
                        if (Result != 0)
                        {
                            return;
                        }
                        // A cancel seen after every service is stopped restarts them here in the
                        // same order as the finally block. e.Cancel marks the run as cancelled for
                        // the worker's completion handler.
                        if (bw != null && bw.CancellationPending)
                        {
                            // The start order is not the reverse of the stop order:
                            // AlarmReceiveControl comes first, then DataManager and
                            // RecEquipmentControl, then the conditional services, and AlarmControl
                            // last. The first failing start leaves the later services unstarted.
                            ret = StartWindowsService(ASMServiceType.AlarmReceiveControl.ServiceName());
                            if (ret == 0)
                            {
                                ret = StartWindowsService(ASMServiceType.DataManager.ServiceName());
                                if (ret == 0)
                                {
                                    ret = StartWindowsService(ASMServiceType.RecEquipmentControl.ServiceName());
                                    if (ret == 0)
                                    {
                                        //UPSサービスが存在しない機種の判定
                                        if (ConstantManager.Lineup != ConstantManager.LineupValue.VM50SE)
                                        {
                                            ret = StartWindowsService(ASMServiceType.MonitoringControl.ServiceName());
                                            if (ret == 0)
                                            {
                                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.F16Option))
                                                {
                                                    ret = StartWindowsService(ASMServiceType.AnalogInputControl.ServiceName());
                                                }
                                            }
                                        }
                                        // ret holds the code of whichever start ran last.
                                        // AlarmControl starts only if every conditional start
                                        // returned 0; when no conditional start ran, ret is still
                                        // the 0 from RecEquipmentControl.
                                        if (ret == 0)
                                        {
                                            ret = StartWindowsService(ASMServiceType.AlarmControl.ServiceName());
                                        }
                                    }
                                }
                            }
                            // ret is not copied into Result, so this notice reports 0 even when a
                            // restart failed. Result is still 0 from the last stop call.
                            RemoteStatus.Instance.NoticeStatusChange(100, 0, null, false);
                            e.Cancel = true;
                            APLog.Print("workProgressDialog_LoadDoWork", APLog.LogLevel.WARN, "LoadCancel(20)");
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                RemoteStatus.Instance.NoticeStatusChange(MAX_SCREEN_MINI, 0, null, false);

                _sqlMaintenance.Result = 0;

                if (_sqlMaintenance.Result != 0)
                {
                    Result = 1;
                }
                // Three notices run back to back here, moving the reported progress from 30 to 50
                // before any further work.
                RemoteStatus.Instance.NoticeStatusChange(30, 0, null, false);

                RemoteStatus.Instance.NoticeStatusChange(40, 0, null, false);

                RemoteStatus.Instance.NoticeStatusChange(50, 0, null, false);

                if (this.dbLoadType == 1)
                {
                    // For load type 1 the log and alarm databases are copied aside under a "_"
                    // suffix before the apply step. They are copied back and the copies removed
                    // after it, so the restore leaves them as they were. A failure here ends the
                    // load with 1.
                    try
                    {
                        // Each path is the common application data folder plus the relative path
                        // that RegistryMove.FileMoveInstallPass picks from its two candidates. The
                        // restore block below rebuilds the same expressions, so the two blocks
                        // must stay in step.
                        String aslogDb = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                            + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asloginfo.db", "\\garsaVik\\ASM300\\db\\asloginfo.db");
                        String asalarmDb = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                            + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asalarmlog.db", "\\garsaVik\\ASM300\\db\\asalarmlog.db");

                        // The overwrite flag lets an older "_" copy, left by an earlier run, be
                        // replaced.
                        System.IO.File.Copy(aslogDb, aslogDb + "_", true);
                        System.IO.File.Copy(asalarmDb, asalarmDb + "_", true);
                    }
                    catch (Exception ex1)
                    {
                        APLog.Print("ASDBUpdate", APLog.LogLevel.ERROR, "DBaccess:" + ex1.ToString() + ":ret=1");
                        // 処理失敗
                        Result = 1;
                        return;
                    }

                }

                // 機器一覧マスタ関連のSQLはここに入ってくる　===========================================
                ApplyOldDatabaseSetting applyClass = new ApplyOldDatabaseSetting();
                // Merges the split backup files into the current database. A result of 8 leads to
                // a full import. Results 1, 10 and 9 end the load. Any other value keeps the login
                // and equipment lists gathered by the apply step.
                Result = applyClass.ApplyOldDatabase(_sqlMaintenance.FilePath
                                                , _sqlMaintenance.FilePath2
                                                , _sqlMaintenance.FilePath3
                                                , _sqlMaintenance.FilePath4
                                                , GetDatabaseFilePath()
                                                , _sqlMaintenance.ExeDistinction
                                                , _sqlMaintenance.BackupDBVersion);
                //DBデータ取り込み処理実行判定用
                changeIdList = applyClass.ErrorDataList;
                // changeIdList is taken from ErrorDataList before the code is examined, so the
                // final notice carries that list even when codes 1, 9 or 10 end the load.
                if (Result.Equals(8))
                {
                    //使用中のSQLiteからの接続プールをクリアし、再接続を有効にする
                    System.Data.SQLite.SQLiteConnection.ClearAllPools();
                    // ClearAllPools closes the pooled SQLite connections in the process first, so
                    // no cached connection is reused across the import. ImportDBData reports its
                    // outcome through _sqlMaintenance.Result.
                    _sqlMaintenance.ImportDBData();
                    // A non-zero import result replaces Result and ends the load. On success
                    // Result stays 8 until the FishEye step overwrites it.
                    if (_sqlMaintenance.Result != 0)
                    {
                        Result = _sqlMaintenance.Result;
                        return;
                    }
                }
                else if (Result.Equals(1) 
                        || Result.Equals(10) //バージョン違い
                        || Result.Equals(9) //バックアップ時SQLiteバージョン違い
                    )
                {
                    // These codes reach the final notice unchanged, unless a failed restart or the
                    // category 3 deletion replaces them.
                    return;
                }
                else
                {
                    // 現ログイン窓口情報を保持
                    _equipmentLoginId = applyClass.EquipmentLoginId;
                    // These fields are filled only on this branch. After a full import (code 8)
                    // they keep whatever values they held before this run.
                    _equipmentLoginIdDisableFlag = applyClass.EquipmentLoginIdDisableFlag;

                    _getTargetList = applyClass.GetTargetList;
                    _otherEquipmentList = applyClass.OtherEquipmentList;
                    _otherEquipmentGroupList = applyClass.OtherEquipmentGroupList;
                    _otherEquipmentMapList = applyClass.OtherEquipmentMapList;
                }

                // FishEye等を更新する処理を追加
                Result = applyClass.UpdateCapabilityToFishEye();

                // Only 1 ends the load. Any other value returned by UpdateCapabilityToFishEye is
                // discarded when Result is reset to 0 below.
                if (Result.Equals(1))
                {
                    return;
                }

                // 画像切り出し情報と解像度情報を削除処理を実行
                applyClass.DeleteCroppingInfoAndResolutionInfo();

                //Level設定
                var levelSettingModel = new LevelSetting();
                Dictionary<int, LevelSettingModel> levelData;
                levelSettingModel.GetLevelSetting(out levelData);
                // When the combination check returns false, the level data it was given by ref is
                // written back.
                if (!this.CheckLevelCombination(ref levelData))
                {
                    levelSettingModel.UpdateLevelSetting(levelData);
                }
                // Forced to 0 so that the registry and monitor steps run whatever non-1 value the
                // apply and FishEye steps left behind.
                Result = 0;

                // Uses the same load type test as the save block. If the save block did not run,
                // no "_" copies exist, so the two conditions must stay identical.
                if (this.dbLoadType == 1)
                {
                    try
                    {
                        String aslogDb = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                            + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asloginfo.db", "\\garsaVik\\ASM300\\db\\asloginfo.db");
                        String asalarmDb = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                            + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asalarmlog.db", "\\garsaVik\\ASM300\\db\\asalarmlog.db");

                        // The saved copies overwrite whatever the apply step left in these two
                        // files.
                        System.IO.File.Copy(aslogDb + "_", aslogDb, true);
                        System.IO.File.Copy(asalarmDb + "_", asalarmDb, true);

                        // The "_" copies are removed only after both copy-backs succeed. If either
                        // copy-back fails, the copies remain on disk, and the next type 1 load
                        // overwrites them when it saves.
                        System.IO.File.Delete(aslogDb + "_");
                        System.IO.File.Delete(asalarmDb + "_");
                    }
                    catch (Exception ex1)
                    {
                        APLog.Print("ASDBUpdate", APLog.LogLevel.ERROR, "DBaccess2:" + ex1.ToString() + ":ret=12");
                        // 処理失敗
                        Result = 1;
                        return;
                    }

                }

                RemoteStatus.Instance.NoticeStatusChange(60, 0, null, false);

                RemoteStatus.Instance.NoticeStatusChange(70, 0, null, false);

                if (Result == 0)
                {
                    // レジストリのバックアップ退避
                    Result = GetRegistryData();
                    // A non-zero code from GetRegistryData ends the load before ReloadRegValue
                    // runs. DropRegistryData further down runs only when this succeeds.
                    if (Result == 0)
                    {
                        // レジストリのデータを再読込
                        ReloadRegValue();

                        // システム設定を取得
                        SystemSetting sys = new SystemSetting();
                        SystemSettingModel sysModel = null;
                        sys.GetSystemSetting(out sysModel);
                        Boolean SysMonitorUseFlag = sysModel.MonitorUseFlag;

                        MaxMonitorSetting maxMon = new MaxMonitorSetting();
                        MaxMonitorSettingModel maxMonModel = new MaxMonitorSettingModel();
                        // The five maxima are read once into these locals. The branches below
                        // compare and write these snapshots, not fresh reads.
                        maxMon.GetMaxMonitorSetting(out maxMonModel);
                        int OpeMonitorMIx = maxMonModel.OpeMonitorMax;
                        int LiveMonitorMIx = maxMonModel.LiveMonitorMax;
                        int Live1MonitorMIx = maxMonModel.Live1MonitorMax;
                        int Live2MonitorMIx = maxMonModel.Live2MonitorMax;
                        int Live3MonitorMIx = maxMonModel.Live3MonitorMax;
                        MaxMonitorSetting maxMonUpdate = new MaxMonitorSetting();
                        // maxMonModelUpdate starts as a new model. Fields not assigned below keep
                        // the values a new MaxMonitorSettingModel starts with.
                        MaxMonitorSettingModel maxMonModelUpdate = new MaxMonitorSettingModel();
                        // With the monitor-use flag off, the operation maximum is set to
                        // MAX_OPE_SCREEN and the live maximum to 0 before the flag is updated.
                        if (!SysMonitorUseFlag)
                        {
                            // ミニ専用機限定OFF時の初期値保存対策
                            maxMonModelUpdate.OpeMonitorMax = MAX_OPE_SCREEN;
                            maxMonModelUpdate.LiveMonitorMax = 0;
                            // The same update object is reused by the limit branch below, so these
                            // two values stay in it unless that branch overwrites them.
                            maxMonUpdate.UpdateMaxMonitorSetting(maxMonModelUpdate);
                            maxMonUpdate.UpdateMonitorUseFlg();
                        }
                        // Limits are rewritten only when both the operation and live maxima in the
                        // system setting are non-zero. Otherwise nothing is written here.
                        if (!sysModel.OpeMonitorMax.Equals(0))
                        {
                            // ミニ専用機限定OFF時
                            if (!sysModel.LiveMonitorMax.Equals(0))
                            {
                                // Both values are first copied from the snapshot. The lineup
                                // checks below then adjust them.
                                maxMonModelUpdate.OpeMonitorMax = OpeMonitorMIx;
                                maxMonModelUpdate.LiveMonitorMax = LiveMonitorMIx;

                                // With the EightyFiveOver option on BX970, the operation count
                                // plus the four live counts must not exceed MAX_SCREEN. If they
                                // do, the operation count is kept and every live count becomes 1.
                                if (ConstantManager.Lineup.Equals(ConstantManager.LineupValue.BX970))
                                {
                                    // BXの場合
                                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EightyFiveOver))
                                    {
                                        // 8.5インチ以上は操作とライブ1～3が登録操作可能
                                        if (OpeMonitorMIx + LiveMonitorMIx + Live1MonitorMIx + Live2MonitorMIx + Live3MonitorMIx > MAX_SCREEN)
                                        {
                                            // 限度を超えたら、ライブ画面を1にしておく
                                            maxMonModelUpdate.LiveMonitorMax = 1;
                                            // For example, with an operation count of 4 and four
                                            // live counts of 4, the sum is 20. If MAX_SCREEN is
                                            // below 20, the live maximum and the three numbered
                                            // live counts become 1, while OpeMonitorMax stays 4.
                                            maxMonModelUpdate.Live1MonitorMax = 1;
                                            maxMonModelUpdate.Live2MonitorMax = 1;
                                            maxMonModelUpdate.Live3MonitorMax = 1;
                                        }
                                        else
                                        {
                                            //限度を超えなければ、保存
                                            maxMonModelUpdate.Live1MonitorMax = Live1MonitorMIx;
                                            // Within the limit, the three numbered live counts are
                                            // copied unchanged. LiveMonitorMax already holds its
                                            // snapshot value from above.
                                            maxMonModelUpdate.Live2MonitorMax = Live2MonitorMIx;
                                            maxMonModelUpdate.Live3MonitorMax = Live3MonitorMIx;
                                        }
                                    }
                                    else
                                    {
                                        // 8.5未満は操作を16、操作+ライブを20までに制限する
                                        if (OpeMonitorMIx > MAX_OPE_SCREEN)
                                        {
                                            // The local is clamped as well, so the sum tested next
                                            // uses the reduced operation count.
                                            maxMonModelUpdate.OpeMonitorMax = MAX_OPE_SCREEN;
                                            OpeMonitorMIx = MAX_OPE_SCREEN;
                                        }
                                        if (OpeMonitorMIx + LiveMonitorMIx > MAX_SCREEN_MINI)
                                        {
                                            // tmpLive is the room left under MAX_SCREEN_MINI after
                                            // the operation count. If that room is 3, the live
                                            // maximum becomes 1. If it is 12 and MAX_OPE_SCREEN is
                                            // above 12, it becomes 9.
                                            int tmpLive = MAX_SCREEN_MINI - OpeMonitorMIx;
                                            if (tmpLive > MAX_OPE_SCREEN)
                                            {
                                                tmpLive = MAX_OPE_SCREEN;
                                            }
                                            if (9 < tmpLive && tmpLive < MAX_OPE_SCREEN)
                                            {
                                                tmpLive = 9;
                                            }
                                            // After the two rules, only values of 1 or below, 4
                                            // through 9, and the MAX_OPE_SCREEN cap itself pass
                                            // through unchanged.
                                            if (1 < tmpLive && tmpLive < 4)
                                            {
                                                tmpLive = 1;
                                            }
                                            maxMonModelUpdate.LiveMonitorMax = tmpLive;
                                        }
                                    }
                                }
                                else
                                {
                                    // Lineups other than BX970 get no live monitors.
                                    maxMonModelUpdate.LiveMonitorMax = 0;
                                }
                                // A single write covers every lineup branch above. It is reached
                                // only when both system maxima are non-zero.
                                maxMon.UpdateMaxMonitorSetting(maxMonModelUpdate);
                            }
                        }

                        // This result is not checked before the remaining steps run.
                        Result = SetSettingRegValue();
                     
                    }
                    else
                    {
                        // A failed registry save ends the load with its code. ReloadRegValue and
                        // all monitor limit steps are then skipped.
                        return;
                    }
                    // Reached whatever SetSettingRegValue returned, so progress 75 is reported
                    // even when it failed.
                    RemoteStatus.Instance.NoticeStatusChange(75, 0, null, false);
                }
                else
                {
                    return;
                }

                RemoteStatus.Instance.NoticeStatusChange(80, 0, null, false);

                // バックアップ退避レジストリのドロップ
                DropRegistryData();

                RemoteStatus.Instance.NoticeStatusChange(90, 0, null, false);

                // Uses the path returned by SplitFile earlier. The finally block removes that same
                // file with DeleteFile afterwards.
                CapabilityInfoManager.Instance.ChangeCapabilityFile(fileSplitFullPath);

                //5款ハードウェアキー認証時の各処理（ログイン制御）
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.HardwareKeyFiverHand))
                {
                    using (SettingSystemSetting ss = new SettingSystemSetting())
                    {
                        BasicSettingModel sysinfo = new BasicSettingModel();
                        // The out parameter replaces the new model created above, so that model is
                        // never read.
                        ss.GetSystemInfo(out sysinfo);

                        // With the HardwareKeyFiverHand option, a logon authentication count above
                        // 9 is reset to 3.
                        if (sysinfo.LogOnAuthenticationCount > 9)
                        {
                            // For example, a stored count of 12 becomes 3 and is written back. A
                            // count of 9 or below is left as it is and not written.
                            sysinfo.LogOnAuthenticationCount = 3;
                            ss.UpdateSystemInfo(sysinfo);
                        }
                    }
                }

                // 1711までのデータベースの場合、コントローラ番号が設定されていれば接続モードを変更しておく
                if (Int32.Parse(this._sqlMaintenance.BackupDBVersion) < 220)
                {
                    // BackupDBVersion is parsed here and again below. A value that does not parse
                    // throws, and the outer catch then logs it, sets Result to 1 and rethrows.
                    using (ControllerNumberSetting controllerNumberSetting = new ControllerNumberSetting())
                    {
                        // These empty collections are only initial values, since each Get call
                        // replaces its list through out. The || chain stops at the first query
                        // that finds a non-zero id, so later queries may not run.
                        Collection<ControllerCameraNumberSettingModel> ctrCameraSettingList = new Collection<ControllerCameraNumberSettingModel>();
                        Collection<ControllerGroupNumberSettingModel> ctrGroupSettingList = new Collection<ControllerGroupNumberSettingModel>();
                        Collection<ControllerSequenceNumberSettingModel> ctrSequenceSettingList = new Collection<ControllerSequenceNumberSettingModel>();

                        // コントローラ番号が設定されている場合
                        if ((controllerNumberSetting.GetControllerCamera(out ctrCameraSettingList)   == RetValue.NORMAL && ctrCameraSettingList.Where(x => x.ControllerCameraId != 0).Count() > 0) ||
                            (controllerNumberSetting.GetControllerGroup(out ctrGroupSettingList)     == RetValue.NORMAL && ctrGroupSettingList.Where(x => x.ControllerGroupId != 0).Count() > 0) ||
                            (controllerNumberSetting.GetControllerSequence(out ctrSequenceSettingList) == RetValue.NORMAL && ctrSequenceSettingList.Where(x => x.ControllerSequenceId != 0).Count() > 0))
                        {
                            // Only the connection mode is changed. The rest of the model read by
                            // GetControllerBasicSetting is written back as it was read.
                            using (CtlBasicSetting ctrlBasicSetting = new Lorvolin.Bus.Asx.Logic.AsDB.CtlBasicSetting())
                            {
                                ControllerBasicSettingModel ctrlBasicSettingModel = new ControllerBasicSettingModel();

                                ctrlBasicSetting.GetControllerBasicSetting(out ctrlBasicSettingModel);

                                // 変更しておく
                                ctrlBasicSettingModel.ConnectionMode = 1;
                                ctrlBasicSetting.SetControllerBasicSetting(ctrlBasicSettingModel);
                            }
                        }
                    }
                }

                //スマートM移行の場合、レジストリにカメラ名とマップ名の表示フラグを統合させる
                if (Int32.Parse(this._sqlMaintenance.BackupDBVersion) < 220)
                {
                    // GetSettingRegValue loads _key before it is read. The camera-name flag is
                    // copied to the map-name flag only when the two differ; otherwise Save is not
                    // called.
                    GetSettingRegValue();

                    if (_key.GetIntValue(CAMERA_NAME_DISPLAY_KEY_NAME) != _key.GetIntValue(MAP_NAME_DISPLAY_KEY_NAME))
                    {
                        _key.SetIntValue(MAP_NAME_DISPLAY_KEY_NAME, _key.GetIntValue(CAMERA_NAME_DISPLAY_KEY_NAME));
                        _key.Save();
                    }
                }

                //レジストリ確認
                GetSettingRegValue();
                //取込先のレジストリ値とバージョンアップ先のOSバージョンが設定変更条件と一致している場合
                if ((_key.GetIntValue(FISHEYE_DISPLAY_METHOD_KEY_NAME) == 1)
                    && (ConstantManager.Instance.CheckOSVersion(ConstantManager.Instance.GetAsString("3DControlEnableVersion")) <= 1))
                {
                    //CameraStation301のライトプロファイルの場合、表示設定変更対象外
                    if (!ConstantManager.Lineup.Equals(ConstantManager.LineupValue.VM50SE))
                    {
                        // fisheyeChangeFlag travels with the final notice. It is set only outside
                        // VM50SE and the two standard tablet editions, but the registry change and
                        // the log entry below happen for every lineup and edition that meets the
                        // outer condition.
                        if (ConstantManager.Edition != ConstantManager.EditionType.StandardTabletTraining
                            && ConstantManager.Edition != ConstantManager.EditionType.StandardTabletNoTraining
                            ) // 一般版タブレットを除いた処理
                        {
                            fisheyeChangeFlag = true;
                        }
                    }
                    //レジストリのFishEye表示設定を変更し保存
                    _key.SetIntValue(FISHEYE_DISPLAY_METHOD_KEY_NAME, 0);
                    _key.Save();
                    // FishEye表示方法変更のシステムログを登録
                    using (LogInfo CameraFishEyeLog = new LogInfo())
                    {
                        // The alarm receiver's lock object is in asm300sv, which uses this library;
                        // log entries of this class are added under a lock of its own.
                        lock (SyncObjectForAddLog)
                        {
                            CameraFishEyeLog.AddSystemErrorLog("SYS_LOG_CHANGE_FISHEYE_DISPLAY_METHOD"
                                                                , 0
                                                                , 0
                                                                , 0);
                        }
                    }

                }

                // データベクトルのないカメラを使用の取込機器対応
                EquipmentSetting eqSetting = new EquipmentSetting();
                // The full equipment list is read and then narrowed to entries whose display
                // catalog name contains any of the listed fragments. string.Contains is
                // case-sensitive and matches anywhere in the name.
                Collection<EquipmentModel> equipments = new Collection<EquipmentModel>();
                eqSetting.GetEquipmentInfoAllList(out equipments);

                // 最新のRecorderSetting.xmlで解析できないカメラが紐づいてたら、非表示化
                var checkList = equipments.Where(data => data.DispCatalogName.Contains("ND4") ||
                    data.DispCatalogName.Contains("NV25") ||
                    data.DispCatalogName.Contains("NV3") ||
                    data.DispCatalogName.Contains("NX4") ||
                    data.DispCatalogName.Contains("NX2") ||
                    data.DispCatalogName.Contains("NX3") ||
                    data.DispCatalogName.Contains("NX1")).ToList();

                // Initialize must run before IsSupportModel is called.
                RecorderSettingManager.Initialize();
                // checkList was built with ToList before this loop, so the loop walks a fixed
                // list.
                for (int i = 0; i < checkList.Count; i++)
                {
                    var equipment = checkList[i];
                    var equipmentUpdateFlg = false;
                    foreach (var camera in equipment.CameraList)
                    {
                        // Each camera the recorder settings cannot handle gets GetTarget set to 1.
                        // Its equipment is saved once, after all its cameras are checked.
                        if (!RecorderSettingManager.Instance.IsSupportModel(equipment.DispCatalogName, equipment.VersionNo, DeviceSettingCommon.SplitCameraModelName(camera.Value.DispCatalogName)))
                        {
                            APLog.PrintEx("Setting", APLog.LogLevel.WARN, equipment.DispCatalogName + " : " + equipment.VersionNo + " : " + camera.Value.DispCatalogName + " is not support.");
                            camera.Value.GetTarget = 1;
                            equipmentUpdateFlg = true;
                        }
                    }
                    if (equipmentUpdateFlg)
                    {
                        // equipment is a local copy of the list element reference, so if the ref
                        // call replaces that reference, checkList is not affected.
                        eqSetting.UpdateEquipmentInfo(ref equipment);
                    }
                }
                // Returning from here still runs the finally block, so the service restarts and
                // the final notice happen on success as well.
                return;
            }
            catch (Exception ex)
            {
                APLog.Print("Setting", APLog.LogLevel.FATAL, "workProgressDialog_LoadDoWork() : " + ex);
                // 処理失敗
                Result = 1;
                // The error is logged and rethrown. The finally block still restarts the services
                // and sends the final notice before the worker sees the exception.
                throw;
            }
            finally
            {
                // サービスの再開
                if (Result != (int)WindowsServiceResult.UserCancel)
                {
                    // Uses the same start order as the cancel path. It runs on every exit from the
                    // outer try unless Result equals UserCancel, including after a failed or
                    // skipped stop.
                    ret = StartWindowsService(ASMServiceType.AlarmReceiveControl.ServiceName());
                    if (ret == 0)
                    {
                        ret = StartWindowsService(ASMServiceType.DataManager.ServiceName());
                        if (ret == 0)
                        {
                            ret = StartWindowsService(ASMServiceType.RecEquipmentControl.ServiceName());
                            if (ret == 0)
                            {
                                // UPSサービスが存在しない機種の判定
                                if (ConstantManager.Lineup != ConstantManager.LineupValue.VM50SE)
                                {
                                    ret = StartWindowsService(ASMServiceType.MonitoringControl.ServiceName());
                                    if (ret == 0)
                                    {
                                        if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.F16Option))
                                        {
                                            ret = StartWindowsService(ASMServiceType.AnalogInputControl.ServiceName());
                                        }
                                    }
                                }
                                if (ret == 0)
                                {
                                    ret = StartWindowsService(ASMServiceType.AlarmControl.ServiceName());
                                }
                            }
                        }
                    }
                    // Only a failed start replaces Result. After a successful restart the load
                    // keeps its own code, for example 10 from a version mismatch.
                    if (ret != 0)
                    {
                        Result = ret;
                    }
                }

                // コピーしたファイルの削除
                if (outputFileStream != null)
                {
                    // Releases a handle left open by a failed copy, so the delete below can
                    // succeed. A failed delete is ignored.
                    outputFileStream.Dispose();
                    try
                    {
                        File.Delete(_sqlMaintenance.FilePath);
                    }
                    catch (Exception)
                    {
                    }
                }
                // Removes the split capability file made by SplitFile.
                CapabilityInfoManager.Instance.DeleteFile(fileSplitFullPath);

                // 対象外機器の削除
                bool equipmentDeleteFlag = false;
                // Under a category 3 licence, every equipment except ASR500 and ASF900 is deleted.
                // The final Result then becomes 12, replacing any earlier code.
                if (LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.Category == 3)
                {
                    // The list is stored in the _equipments field rather than a local, so the
                    // field keeps this list after the method returns.
                    EquipmentSetting deleteSetting = new EquipmentSetting();
                    if (deleteSetting.GetEquipmentInfoAllList(out _equipments) == RetValue.NORMAL)
                    {
                        foreach (EquipmentModel deleteEquipment in _equipments)
                        {
                            // The comparison is exact and case-sensitive on CatalogName. Only the
                            // two names listed are kept.
                            if (deleteEquipment.CatalogName != "ASR500" && deleteEquipment.CatalogName != "ASF900")
                            {
                                deleteSetting.DeleteEquipmentInfo(deleteEquipment);
                                equipmentDeleteFlag = true;
                            }
                        }
                    }
                }
                if (equipmentDeleteFlag)
                {
                    // 12 is set only when at least one equipment was deleted. With nothing to
                    // delete, Result keeps its earlier value.
                    Result = 12;
                }

                // This is the single completion notice for every path inside the try, so the early
                // returns there send no notice of their own. It carries the final Result, the id
                // list from the apply step and the fisheye flag.
                RemoteStatus.Instance.NoticeStatusChange(100, Result, changeIdList, fisheyeChangeFlag);
                // The handler waits one second after the final notice before returning, so the
                // worker finishes that long after reporting 100.
                Thread.Sleep(1000);
            }
        }
        #endregion
    }
}
