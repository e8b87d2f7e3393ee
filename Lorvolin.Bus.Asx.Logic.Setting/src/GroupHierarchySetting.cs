/*
 * Reads and writes group hierarchy data for the group hierarchy settings screen through one
 * SqlGroupHierarchySetting object. That object serves as both the input and the output of each
 * database command. Each method sets input properties on it, runs one of its command methods
 * through SQLiteDBConnection.ExecTransCommand, then reads the results back from its properties.
 * Because the object is shared, HierarchyGroup holds whatever the latest call left in it, and no
 * method may be called after Dispose has cleared the object.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// グループ階層設定画面 用管理，制御クラス
    /// </summary>
    public class GroupHierarchySetting : IDisposable
    {   
        #region メンバ定義

        /// <summary>
        /// グループ階層 Sqlite DB アクセス用オブジェクト
        /// </summary>
        private SqlGroupHierarchySetting _sqlGroupHierarchySetting;

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// グループ階層情報設定画面用コンストラクタ
        /// </summary>
        public GroupHierarchySetting()
        {
            // The object is created once per instance and reused by every call until Dispose.
            _sqlGroupHierarchySetting = new SqlGroupHierarchySetting();
        }

        /// <summary>
        /// グループ階層情報設定画面に表示するデータを取得する。
        /// </summary>
        /// <param name="targetID">機器or機器管理ユーザーID</param>
        /// <param name="hierarchySetting">機器or機器管理ユーザーが登録されているグループ情報（取得情報）</param>
        /// <param name="hierarchyGroup">グループ情報（取得情報）</param>
        /// <returns>取得結果</returns>
        public Int32 GetGroupHierarchyInfo(Int32 targetID, out List<HierarchySettingModel> hierarchySetting, out List<HierarchyGroupModel> hierarchyGroup)
        {
            APLog.Print("Setting", APLog.LogLevel.TRACE, "GroupHierarchySetting.GetGroupHierarchyInfo()");

            // TargetID is set before the command so that it is in place when GetGroupHierarchy
            // runs against the same object.
            this._sqlGroupHierarchySetting.TargetID = targetID;
            SQLiteDBConnection.ExecTransCommand(this._sqlGroupHierarchySetting.GetGroupHierarchy, 0, 1000, false);

            // The out lists are the object's own properties as the command left them. The method
            // returns 0 whatever the command did.
            hierarchySetting = this._sqlGroupHierarchySetting.HierarchySetting;
            hierarchyGroup = this._sqlGroupHierarchySetting.HierarchyGroup;

            return 0;
        }

        /// <summary>
        /// グループ階層情報設定画面に表示するデータを取得する。
        /// </summary>
        /// <param name="hierarchyGroup">グループ情報（取得情報）</param>
        /// <returns>取得結果</returns>
        public Int32 GetAllGroupHierarchyInfo(out List<HierarchyGroupModel> hierarchyGroup)
        {
            APLog.Print("Setting", APLog.LogLevel.TRACE, "GroupHierarchySetting.GetAllGroupHierarchyInfo()");

            SQLiteDBConnection.ExecTransCommand(this._sqlGroupHierarchySetting.GetAllGroupHierarchy, 0, 1000, false);

            // The returned list is the HierarchyGroup that the command left on the shared object,
            // and the method returns 0 in every case.
            hierarchyGroup = this._sqlGroupHierarchySetting.HierarchyGroup;

            return 0;
        }

        /// <summary>
        /// グループ階層情報設定画面で設定した情報を設定する。
        /// </summary>
        /// <param name="hierarchySetting">機器or機器管理ユーザーに設定するグループ情報（設定情報）</param>
        /// <param name="hierarchyGroup">グループ情報（編集中情報）</param>
        /// <returns>設定結果</returns>
        public Int32 SetGroupHierarchyInfo(List<HierarchySettingModel> hierarchySetting, List<HierarchyGroupModel> hierarchyGroup)
        {
            APLog.Print("Setting", APLog.LogLevel.TRACE, "HierarchySetting.SetHierarchyInfo()");

            this._sqlGroupHierarchySetting.HierarchySetting = hierarchySetting;
            this._sqlGroupHierarchySetting.HierarchyGroup = hierarchyGroup;

            // Both lists are placed on the object before AddGroupHierarchy runs. The result then
            // comes from DataConfirmation rather than from the transaction call.
            SQLiteDBConnection.ExecTransCommand(this._sqlGroupHierarchySetting.AddGroupHierarchy, 0, 1000, false);

            return this._sqlGroupHierarchySetting.DataConfirmation;
        }

        #endregion

        #region Dispose Pattern
        /// <summary>
        ///		リソースの後始末
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///		リソースの後始末
        /// </summary>
        /// <param name="disposing">マネージ オブジェクトの後始末の有無</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check and the null assignment make repeated Dispose calls harmless. Any
                // later get or set on this instance, however, fails on the null field.
                if (this._sqlGroupHierarchySetting != null)
                {
                    this._sqlGroupHierarchySetting.Dispose();
                    this._sqlGroupHierarchySetting = null;
                }
            }
        }
        #endregion
    }
}
