/*
 * Reads, saves and deletes the CAL server list shown on the settings screen through a
 * SqlCalSetting helper that each instance owns. For a save or delete the list is put on the
 * helper's CalList property before the callback runs inside SQLiteDBConnection.ExecTransCommand,
 * and a read takes CalList back afterwards. Only the save returns a value produced by the database
 * code, DataConfirmation. The read returns SUCCESS unconditionally, the delete returns nothing,
 * and only the delete checks its argument.
 */
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// CalSetting Class
    /// </summary>
    public class CalSetting : IDisposable
    {
        #region " private member "
        /// <summary>
        /// One helper shared by all three operations; its CalList holds the list from the most
        /// recent call.
        /// </summary>
        private SqlCalSetting _sqlCalSetting;
        #endregion "  private member  "

        #region " Constructor and Destructor "
        public CalSetting()
        {
            _sqlCalSetting = new SqlCalSetting();
        }
        #endregion " Constructor and Destructor "

        #region " Cal Setting and template method "

        /// <summary>
        /// CAL情報を取得する
        /// </summary>
        /// <param name="calList">画面用CAL情報リスト</param>
        /// <returns>処理結果(0:成功 !0:失敗)</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Literals should not be passed as localized parameters", MessageId = "Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(Lorvolin.Bus.Asx.FW.APLogLib.APLog.TraceLevel,Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel,System.String)")]
        public int GetCalSetting(out List<CalServerSettingModel> calList)
        {
            APLog.PrintEx(Const.APLog.TraceCategory.SETTING, APLog.LogLevel.INFO, "Start");
            
            // GetCalSettingExecTrans fills the helper's CalList; nothing is set on the helper
            // before it runs.
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlCalSetting.GetCalSettingExecTrans), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            // Taken after the transaction, so calList is whatever the callback left in CalList.
            calList = _sqlCalSetting.CalList;
            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// CAL情報を登録・更新する
        /// </summary>
        /// <param name="calList">画面用CAL情報リスト</param>
        /// <returns>処理結果(0:成功 !0:失敗)</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Literals should not be passed as localized parameters", MessageId = "Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(Lorvolin.Bus.Asx.FW.APLogLib.APLog.TraceLevel,Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel,System.String)")]
        public int SetCalSetting(List<CalServerSettingModel> calList)
        {
            APLog.PrintEx(Const.APLog.TraceCategory.SETTING, APLog.LogLevel.INFO, "Start");

            // There is no null or empty check here, unlike DeleteCalSetting, so whatever list is
            // passed, null included, reaches SetCalSettingInfo.
            _sqlCalSetting.CalList = calList;

            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlCalSetting.SetCalSettingInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            // SetCalSettingInfo sets this value, so the save is the only one of these methods
            // whose result can come back non-zero from the database side.
            return _sqlCalSetting.DataConfirmation;
        }

        /// <summary>
        /// CAL情報を削除する
        /// </summary>
        /// <param name="calList">画面用CAL情報リスト</param>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Literals should not be passed as localized parameters", MessageId = "Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(Lorvolin.Bus.Asx.FW.APLogLib.APLog.TraceLevel,Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel,System.String)")]
        public void DeleteCalSetting(List<CalServerSettingModel> calList)
        {
            APLog.PrintEx(Const.APLog.TraceCategory.SETTING, APLog.LogLevel.INFO, "Start");

            // Both checks run before CalList is overwritten, so a rejected call leaves the
            // helper's previous list in place. For example, an empty list throws ArgumentException
            // and no transaction starts.
            if (calList == null)
            {
                throw new ArgumentNullException("calList");
            }
            if (calList.Count == 0)
            {
                throw new ArgumentException("calList");
            }

            _sqlCalSetting.CalList = calList;

            // Nothing is read back afterwards, so the delete gives the caller no status.
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlCalSetting.DeleteCalSettingInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);
        }
        #endregion

        #region " Constructor and Destructor "
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // GCに、当該オブジェクトに対するデストラクタ処理を呼び出さないように要求
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // マネージオブジェクトの明示的解放処理
                if (_sqlCalSetting != null)
                {
                    // The null check makes a second Dispose a no-op.
                    _sqlCalSetting.Dispose();
                    _sqlCalSetting = null;
                }
            }
        }
        #endregion " Constructor and Destructor "
    }
}
