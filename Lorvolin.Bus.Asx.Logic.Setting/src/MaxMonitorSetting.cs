/*
 * Reads and writes the maximum monitor counts through one SqlMaxMonitorSetting helper, passing its
 * methods as callbacks to SQLiteDBConnection.ExecTransCommand. Updates store the model on the
 * helper before the callback runs. LiveMonitorMaxCompensation reads the stored counts, caps the
 * operation monitor count at 16, then trims the live monitor count so that the two fit within 20,
 * writing each change back.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 最大モニター数情報クラス
    /// </summary>
    public class MaxMonitorSetting : IDisposable
    {
        /// <summary>最大スクリーン数</summary>
        private const int MAX_SCREEN_MINI = 20;

        /// <summary>操作スクリーン数</summary>
        private const int MAX_OPE_SCREEN = 16;

        /// <summary>
        /// Created with the object and reused by every method until Dispose clears it.
        /// </summary>
        private SqlMaxMonitorSetting _sqlMaxMonitorSetting = new SqlMaxMonitorSetting();

        /// <summary>
        /// 最大モニター数情報取得
        /// </summary>
        /// <param name="maxMonitorSettingModel">最大モニタ数情報</param>
        public void GetMaxMonitorSetting(out MaxMonitorSettingModel maxMonitorSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MaxMonitorSetting.GetMaxMonitorSetting()");

            //DB情報取得
            SQLiteDBConnection.ExecTransCommand(_sqlMaxMonitorSetting.GetMaxMonitor);

            maxMonitorSettingModel = _sqlMaxMonitorSetting.MaxMonitorSettingModel;
        }

        /// <summary>
        /// 最大モニター数情報更新
        /// </summary>
        /// <param name="maxMonitorSettingModel">最大モニタ数情報</param>
        public void UpdateMaxMonitorSetting(MaxMonitorSettingModel maxMonitorSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MaxMonitorSetting.GetMaxMonitorSetting()");

            // Set on the helper before the callback is executed, so UpdateMaxMonitor acts on this
            // model.
            _sqlMaxMonitorSetting.MaxMonitorSettingModel = maxMonitorSettingModel;

            //DB更新
            SQLiteDBConnection.ExecTransCommand(_sqlMaxMonitorSetting.UpdateMaxMonitor);
        }

        /// <summary>
        /// モニターの使用フラグを登録
        /// </summary>
        public void UpdateMonitorUseFlg()
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MaxMonitorSetting.UpdateMonitorUseFlg()");

            SQLiteDBConnection.ExecTransCommand(_sqlMaxMonitorSetting.UpdateMonitorUseFlg);
        }

        /// <summary>
        /// ライブモニターの最大値の確認・修正をする
        /// </summary>
        public void LiveMonitorMaxCompensation()
        {
            APLog.Print("MainForm", APLog.LogLevel.Detail, "LiveMonitorMaxCompensation()");

            var maxMonitorSetting = new MaxMonitorSettingModel();
            
            this.GetMaxMonitorSetting(out maxMonitorSetting);

            // Both counts come from the stored settings. opeScreanNum is kept in step with any cap
            // below, so the sum check uses the capped value.
            int opeScreanNum = maxMonitorSetting.OpeMonitorMax;
            int liveScreanNum = maxMonitorSetting.LiveMonitorMax;

            // 操作スクリーンの数が操作スクリーン数の上限を超えていたら(16より大きい)
            if (opeScreanNum > MAX_OPE_SCREEN)
            {
                // Example: a stored operation count of 20 becomes 16 and is written back at once,
                // before the live count is examined.
                maxMonitorSetting.OpeMonitorMax = MAX_OPE_SCREEN;
                opeScreanNum = MAX_OPE_SCREEN;

                // Sqlite更新
                this.UpdateMaxMonitorSetting(maxMonitorSetting);
            }

            // 操作スクリーンとライブスクリーンの合計が最大スクリーンを超えていたら(20より大きい)
            if (opeScreanNum + liveScreanNum > MAX_SCREEN_MINI)
            {
                // The live count is cut to the room left under 20, then snapped down to 16, 9 or
                // 4. The operation count is at most 16 here, so the room is at least 4 and one of
                // those three values always results. Example: operation 12 and live 10 sum to 22;
                // the room is 8, which becomes 4. Operation 8 and live 15 give a room of 12, which
                // becomes 9.
                int checkScreanNum = MAX_SCREEN_MINI - opeScreanNum;

                if (checkScreanNum > MAX_OPE_SCREEN)
                {
                    checkScreanNum = MAX_OPE_SCREEN;
                }

                if (9 < checkScreanNum && checkScreanNum < MAX_OPE_SCREEN)
                {
                    checkScreanNum = 9;
                }

                if (4 < checkScreanNum && checkScreanNum < 9)
                {
                    checkScreanNum = 4;
                }

                if (1 < checkScreanNum && checkScreanNum < 4)
                {
                    checkScreanNum = 1;
                }

                // The model written here also carries any capped operation count from the step
                // above.
                maxMonitorSetting.LiveMonitorMax = checkScreanNum;
                this.UpdateMaxMonitorSetting(maxMonitorSetting);
            }
        }

        #region IDisposableメンバ

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sqlMaxMonitorSetting != null)
                {
                    _sqlMaxMonitorSetting.Dispose();
                    _sqlMaxMonitorSetting = null;
                }
            }
        }
        #endregion
    }
}
