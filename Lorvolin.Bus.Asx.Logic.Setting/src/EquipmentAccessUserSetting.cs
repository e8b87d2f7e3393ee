/*
 * Maps the equipment access level table T_MEQUIP_ACC_LEVEL between the database and
 * AccessLevelInfo objects keyed by access level. Each public method creates its own
 * SqlEquipmentAccessUserSetting in a using block, runs one or two of its methods inside
 * SQLiteDBConnection.ExecTransCommand, and reads or fills that helper's typed data set. An update
 * is a read, merge and write sequence: current rows are loaded, SyncMEquipAccLevel marks rows as
 * modified, added or deleted against the caller's sorted list, and the helper writes rows
 * according to that state. EQUIPMENT_LOG_PASS values go through DBCommon conversions on the way in
 * and out.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.Data;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設備アクセスユーザ設定アクセスレベルクラス。<br />
    /// </summary>
    public class EquipmentAccessUserSetting
    {
        #region 定数

        private const string ARGUMENT_NAME_ACCESS_LEVEL = "accessLevel";
        private const string ARGUMENT_NAME_ACCESS_LEVELS = "accessLevels";

        /// <summary>
        /// Used when the helper reports -1 as the admin access level. The second message takes the
        /// level number through string.Format.
        /// </summary>
        private const string EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_NOT_REGIST_BY_DB = "Access level is not registered by Database(T_MEQUIP_ACC_LEVEL).";
        private const string EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_UNDELETABLE = "Access level({0}) is undeletable.";

        #endregion 定数

        #region パブリック メソッド

        /// <summary>
        /// 設備アクセスユーザアクセスレベル一覧を取得する。<br />
        /// DBに格納された設備アクセスユーザアクセスレベルを取得します。<br />
        /// </summary>
        /// <param name="accessLevels">出力用アクセスレベル一覧</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.Exceptions.IllegalDBDataException">
        ///     指定したDBのデータが不正。<br />
        ///     アクセスレベル最上位(管理者ユーザ)が登録されていない場合。<br />
        /// </exception>
        public void GetEquipmentAccessLevelInfoList(out SortedList<int,AccessLevelInfo> accessLevels)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "EquipmentAccessLevelSetting.GetEquipmentAccessLevelInfoList()");

            accessLevels = new SortedList<int, AccessLevelInfo>();
            
            using (SqlEquipmentAccessUserSetting equipmentAccessSetting = new SqlEquipmentAccessUserSetting())
            {
                SQLiteDBConnection.ExecTransCommand(equipmentAccessSetting.GetEquipmentAccessLevelInfoExecTrans, 0, 1000, false);

                // -1 is the value the helper treats as not yet set. It is checked before any row
                // is copied, so the caller gets either an exception or the complete list.
                if (equipmentAccessSetting.AdminUserAccessLevel == -1)
                {
                    throw new IllegalDBDataException(EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_NOT_REGIST_BY_DB);
                }

                foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow lvRow in
                          equipmentAccessSetting.EquipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL.Rows)
                {
                    AccessLevelInfo level = new AccessLevelInfo();
                    GetMEquipmentAccessLevelRowValues(lvRow, level);
                    // SortedList.Add throws ArgumentException if two rows share an ACCESS_LEVEL.
                    // The list keeps the levels in ascending order, which SyncMEquipAccLevel
                    // relies on when the list is sent back.
                    accessLevels.Add(level.AccessLevel, level);
                }
            }
        }

        /// <summary>
        /// 設備アクセスユーザアクセスレベル一覧を更新する。<br />
        /// 入力用アクセスレベル一覧をDBに反映します。<br />
        /// </summary>
        /// <param name="accessLevels">入力用アクセスレベル一覧</param>
        /// <returns>処理結果。</returns>
        /// <exception cref="Lorvolin.Bus.Asx.Logic.AsDB.DBCommon.DBExecuteException">
        ///     対象のアクセスレベル情報を保持するレコードが存在しない場合。<br />
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        ///     引数に渡されたデータが不正である場合。<br />
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        ///     削除不可なアクセスレベルを削除しようとした場合。<br />
        /// </exception>
        public RetValue UpdateEquipmentAccessLevelInfoList(SortedList<int, AccessLevelInfo> accessLevels)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "EquipmentAccessLevelSetting.UpdateEquipmentAccessLevelInfoList()");

            if (accessLevels == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_ACCESS_LEVELS);
            }

            using (SqlEquipmentAccessUserSetting equipmentAccessSetting = new SqlEquipmentAccessUserSetting())
            {
                // The current rows must be loaded first, because the sync below compares against
                // them and the update transaction acts only on the row states the sync leaves
                // (Added, Modified, Deleted).
                SQLiteDBConnection.ExecTransCommand(equipmentAccessSetting.GetEquipmentAccessLevelInfoExecTrans, 0, 1000, false);

                // If the sync throws, for example on an undeletable level, the update transaction
                // below never runs and nothing is written.
                SyncMEquipAccLevel(equipmentAccessSetting.EquipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL, accessLevels);

                SQLiteDBConnection.ExecTransCommand(equipmentAccessSetting.UpdateEquipmentAccessLevelInfoExecTrans, 0, 1000, false);
                

                // OK is the only value returned. Failures surface as exceptions from the sync or
                // the transactions.
                return RetValue.OK;
            }
        }

        /// <summary>
        /// 設備アクセスユーザアクセスレベルの使用状況を確認する。<br />
        /// 入力用アクセスレベル情報の使用状況を確認します。<br />
        /// </summary>
        /// <param name="accessLevel">入力用アクセスレベル情報</param>
        /// <returns>アクセスユーザアクセスレベルの使用状況。</returns>
        /// <exception cref="System.ArgumentNullException">
        ///     引数に渡されたデータが不正である場合。<br />
        /// </exception>
        public EquipmentAccessUserUsageStatus ConfirmEquipmentAccessLevelUsage(AccessLevelInfo accessLevel)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "EquipmentAccessLevelSetting.ConfirmEquipmentAccessLevelUsage()");

            if (accessLevel == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_ACCESS_LEVEL);
            }

            using (SqlEquipmentAccessUserSetting equipmentAccessSetting = new SqlEquipmentAccessUserSetting())
            {
                // The table is emptied and given exactly one row built from the argument, so the
                // usage check sees only this level. With one row, the helper's @pRECORD_NO
                // parameter becomes 1 + 1 = 2.
                EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELDataTable tblLevel = equipmentAccessSetting.EquipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL;

                tblLevel.Clear();

                EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow lvRow;
                lvRow = tblLevel.NewT_MEQUIP_ACC_LEVELRow();
                SetMEquipmentAccessLevelRowValues(lvRow, accessLevel);
                lvRow.INS_DATETIME = DateTime.Now;
                lvRow.UPD_DATETIME = DateTime.Now;

                tblLevel.AddT_MEQUIP_ACC_LEVELRow(lvRow);

                SQLiteDBConnection.ExecTransCommand(equipmentAccessSetting.GetEquipmentAccessLevelUsage, 0, 1000, false);

                // The helper checks the authority master, then the resource table, then other
                // access level records, and stops at the first match. NotUsed means none matched.
                return equipmentAccessSetting.EquipmentAccessLevelUsage;
            }
        }
        /// <summary>設備アクセスユーザ設定の管理者ユーザのアクセスレベルを取得</summary>
        /// <param name="accessLevel">アクセスレベル情報</param>
        /// <remarks>ASDBよりデータを取得します。</remarks>
        public void GetEquipmentAccessLevelInfoAdmin(out AccessLevelInfo accessLevel)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "EquipmentAccessLevelSetting.GetEquipmentAccessLevelInfoList()");
            accessLevel = new AccessLevelInfo();
            using (SqlEquipmentAccessUserSetting equipmentAccessSetting = new SqlEquipmentAccessUserSetting())
            {
                SQLiteDBConnection.ExecTransCommand(equipmentAccessSetting.GetAdminEquipmentAccessLevelInfoExecTrans, 0, 1000, false);
                if (equipmentAccessSetting.AdminUserAccessLevel == -1)
                {
                    throw new IllegalDBDataException(EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_NOT_REGIST_BY_DB);
                }

                // Every row is copied into the same object, so with several rows the last one's
                // values remain. With no rows, accessLevel stays a default AccessLevelInfo.
                foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow lvRow in
                          equipmentAccessSetting.EquipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL.Rows)
                {
                    GetMEquipmentAccessLevelRowValues(lvRow, accessLevel);
                }
            }
        }
        #endregion パブリック メソッド

        #region プライベート メソッド

        /// <summary>
        /// T_MEQUIP_ACC_LEVEL行要素値の取得。<br />
        /// T_MEQUIP_ACC_LEVEL行から必要情報を取得する。<br />
        /// </summary>
        /// <param name="lvRow">lvRow</param>
        /// <param name="level">level</param>
        private void GetMEquipmentAccessLevelRowValues(EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow lvRow,
                                                       AccessLevelInfo level)
        {
            string logPass = null;
            try {
                // The stored value is first passed through DBCommon.TDesToString. If that throws
                // for any reason, the raw column text is used as is, so values stored without
                // conversion still read back.
                DBCommon.TDesToString(lvRow.EQUIPMENT_LOG_PASS, out logPass);
            }
            catch {
                logPass = lvRow.EQUIPMENT_LOG_PASS;
            }
            level.AccessLevel = lvRow.ACCESS_LEVEL;
            level.EquipmentLogId = lvRow.EQUIPMENT_LOG_ID;
            level.EquipmentLogPass = logPass;
            level.DeleteEnableFlag = lvRow.DELETE_ENABLE_FLG;
        }

        /// <summary>
        /// T_MEQUIP_ACC_LEVEL行要素値の設定。<br />
        /// T_MEQUIP_ACC_LEVEL行を必要情報で設定する。<br />
        /// </summary>
        /// <param name="lvRow">lvRow</param>
        /// <param name="level">level</param>
        private void SetMEquipmentAccessLevelRowValues(EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow lvRow,
                                                       AccessLevelInfo level)
        {
            string logPass = null;
            // Null or empty values are stored unchanged, and only non-empty text goes through
            // DBCommon.StringToTDes. The read side's fallback covers both forms.
            if (!(string.IsNullOrEmpty(level.EquipmentLogPass)))
            {
                DBCommon.StringToTDes(level.EquipmentLogPass, out logPass);
            }
            else
            {
                logPass = level.EquipmentLogPass;
            }

            lvRow.ACCESS_LEVEL = level.AccessLevel;
            lvRow.EQUIPMENT_LOG_ID = level.EquipmentLogId;
            lvRow.EQUIPMENT_LOG_PASS = logPass;
            lvRow.DELETE_ENABLE_FLG = level.DeleteEnableFlag;
        }

        /// <summary>
        /// アクセスレベル情報を元にT_MEQUIP_ACC_LEVELを同期させる。<br />
        /// </summary>
        /// <param name="tmEquipmentAccLevel">tmEquipmentAccLevel</param>
        /// <param name="accessLevels">accessLevels</param>
        private void SyncMEquipAccLevel(EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELDataTable tmEquipmentAccLevel,
                                        SortedList<int,AccessLevelInfo> accessLevels)
        {

            // An empty filter with ACCESS_LEVEL as the sort returns all current rows in ascending
            // level order as a separate array, so rows added during the loop are not visited.
            DataRow[] dataRows = tmEquipmentAccLevel.Select("", tmEquipmentAccLevel.ACCESS_LEVELColumn.ColumnName);
            int curTMIndex = 0;
            int curAccessLevelsIndex = 0;

            // Merges two ascending sequences: the table rows and the caller's levels. Example with
            // rows 1,2,4 and levels 1,3,4: 1=1 updates row 1; 3>2 deletes row 2; 3<4 adds a row
            // for 3; 4=4 updates row 4.
            while (curTMIndex < dataRows.Length || curAccessLevelsIndex < accessLevels.Count)
            {
                EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow lvRow = null;
                AccessLevelInfo level = null;
                int compareAccessLevel = 0;

                if (curTMIndex < dataRows.Length)
                {
                    lvRow = (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow)dataRows[curTMIndex];
                }
                else
                {
                    // Rows are exhausted, so every remaining level is new and gets added.
                    compareAccessLevel = 1;
                }

                if (curAccessLevelsIndex < accessLevels.Count)
                {
                    level = accessLevels.Values[curAccessLevelsIndex];
                }
                else
                {
                    // Levels are exhausted, so every remaining row is absent from the caller's
                    // list and must be deleted.
                    compareAccessLevel = 2;
                }

                // When both sides exist, the comparison overrides the defaults above: 0 for equal
                // levels, 1 when the caller's level is lower, and 2 when it is higher.
                if ((lvRow != null) && (level != null))
                {
                    if (level.AccessLevel == lvRow.ACCESS_LEVEL)
                    {
                        compareAccessLevel = 0;
                    }
                    else if (level.AccessLevel < lvRow.ACCESS_LEVEL)
                    {
                        compareAccessLevel = 1;
                    }
                    else if (level.AccessLevel > lvRow.ACCESS_LEVEL)
                    {
                        compareAccessLevel = 2;
                    }
                }

                switch (compareAccessLevel)
                {
                    case 0: // DataRowとアクセスレベル指定値の内容が一致したので同じDataRow内のみのデータ同期
                        SetMEquipmentAccessLevelRowValues(lvRow, level);
                        curTMIndex++;
                        curAccessLevelsIndex++;
                        break;

                    case 1: // DataRow側のアクセスレベルよりアクセスレベル指定値データの方が小さい
                        EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow newLvRow = tmEquipmentAccLevel.NewT_MEQUIP_ACC_LEVELRow();
                        SetMEquipmentAccessLevelRowValues(newLvRow, level);
                        // New rows get DateTime.MinValue for both timestamps. The helper's insert
                        // command binds only the level, ID, pass and flag.
                        newLvRow.INS_DATETIME = DateTime.MinValue;
                        newLvRow.UPD_DATETIME = DateTime.MinValue;
                        tmEquipmentAccLevel.AddT_MEQUIP_ACC_LEVELRow(newLvRow);
                        // Only the level index advances, so the same table row is compared again
                        // with the next level.
                        curAccessLevelsIndex++;
                        break;

                    case 2: // DataRow側のアクセスレベルよりアクセスレベル指定値データの方が大きい
                        if (lvRow.DELETE_ENABLE_FLG)
                        {
                            // Delete only marks the row, which stays in the table as Deleted so
                            // the update transaction can read its original ACCESS_LEVEL.
                            lvRow.Delete();
                            curTMIndex++;
                        }
                        else
                        {
                            // A row that cannot be deleted stops the whole sync. Rows already
                            // changed in the data set are discarded with the helper's using block,
                            // so nothing reaches the database.
                            throw new InvalidOperationException(
                                               string.Format(EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_UNDELETABLE,
                                                             lvRow.ACCESS_LEVEL));
                        }
                        break;
                }
            }
        }

        #endregion プライベート メソッド
        
    }
}
