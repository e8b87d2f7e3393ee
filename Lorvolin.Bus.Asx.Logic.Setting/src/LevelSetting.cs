/*
 * Reads and writes level (group) settings by running SqlLevelSetting methods inside
 * SQLiteDBConnection.ExecTransCommand. Unlike GroupSetting it keeps no state: each call creates a
 * SqlLevelSetting and disposes it at the end.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
        {
    /// <summary>
    /// Class for performing AsDB Level Setting Processing
    /// </summary>
    public class LevelSetting
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LevelSetting() { }

        #endregion

        #region セカンダリ操作画面操作ロジック機能群メソッド

        /// <summary>
        /// レベル（グループ）取得メソッド
        /// </summary>
        /// <param name="levelDateDictionary">レベル（グループ）情報を格納するディクショナリ</param>
        public int GetLevelSetting(out Dictionary<int, LevelSettingModel> levelDateDictionary)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LevelSetting.GetLevelSetting()");

            using (SqlLevelSetting sqlLevelSetting = new SqlLevelSetting())
            {
                SQLiteDBConnection.ExecTransCommand(sqlLevelSetting.GetLevelSettingExecTrans, 0, 1000, false);
                levelDateDictionary = sqlLevelSetting.LevelSettingDictionary;

                // Returns 1 when no level was read and 0 otherwise, the same convention as
                // GroupSetting.GetGroupSetting. The out dictionary is assigned before the worker
                // is disposed when the using block ends.
                if (sqlLevelSetting.LevelSettingDictionary.Count == 0)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// レベル（グループ）情報更新メソッド
        /// </summary>
        /// <param name="levelDateDictionary">レベル（グループ）情報を格納するディクショナリ</param>
        public void UpdateLevelSetting(Dictionary<int, LevelSettingModel> levelDateDictionary)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LevelSetting.UpdateLevelSetting()");

            // A null dictionary throws before any worker is created. An empty one is passed
            // through to UpdateLevelSettingExecTrans, and no result code is returned.
            if (levelDateDictionary == null) throw new ArgumentNullException("levelDateDictionary");

            using (SqlLevelSetting sqlLevelSetting = new SqlLevelSetting())
            {
                sqlLevelSetting.LevelSettingDictionary = levelDateDictionary;

                SQLiteDBConnection.ExecTransCommand(sqlLevelSetting.UpdateLevelSettingExecTrans, 0, 1000, false);
            }
        }

        #endregion
    }
}
