/*
 * Handles group-setting reads, inserts, updates, usage checks and deletes through a
 * SqlGroupSetting worker whose methods run inside SQLiteDBConnection.ExecTransCommand. Each call
 * that takes input puts a new SqlGroupSetting in the _sqlGroupSetting field, loads the input into
 * it, runs one of its methods as the transaction body and returns that worker's DataConfirmation.
 * GetGroupSetting instead reads through whichever worker the field holds at that moment. Dispose
 * releases the current worker and clears the field.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Class for performing AsDB Group Setting Processing
    /// </summary>
    public class GroupSetting : IDisposable
    {
        #region private メンバ

        /// <summary>
        /// Holds the worker created by the constructor until the first input-taking call replaces
        /// it; Dispose releases whichever one is current.
        /// </summary>
        private SqlGroupSetting _sqlGroupSetting;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GroupSetting()
        {
            _sqlGroupSetting = new SqlGroupSetting();
        }

        #endregion

        #region 機能群メソッド

        /// <summary>
        /// グループ設定情報取得メソッド
        /// </summary>
        /// <param name="groupData">グループ設定情報格納用変数</param>
        public int GetGroupSetting(out Collection<GroupSettingModel> groupData)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.GetGroupSetting()");

            // Every call in this class passes the same 0, 1000 and false to ExecTransCommand;
            // GetGroupSettingExecTrans fills GroupSettingCollection during the transaction.
            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.GetGroupSettingExecTrans, 0, 1000, false);
            groupData = _sqlGroupSetting.GroupSettingCollection;

            // Returns 0 when at least one group was read and 1 when none was; groupData is set
            // either way.
            if(_sqlGroupSetting.GroupSettingCollection.Count != 0)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// グループ設定情報追加メソッド
        /// </summary>
        /// <param name="groupData">追加対象のグループ設定情報</param>
        /// <returns>確認データ</returns>
        public int AddGroupSetting(GroupSettingModel groupData)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.AddGroupSetting()");

            // A null argument throws before the worker is replaced, so the previous worker stays
            // in the field.
            if (groupData == null) throw new ArgumentNullException("groupData");

            // A fresh worker keeps this call's collection free of groups read or added by earlier
            // calls.
            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.GroupSettingCollection.Add(groupData);

            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.AddGroupSettingInfo, 0, 1000, false);

            // The returned code comes straight from the worker, and this class does not interpret
            // it.
            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// グループ設定通番使用数確認メソッド
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループID情報格納用変数</param>
        /// <returns>確認データ</returns>
        public int ConfirmSequenceUsage(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.ConfirmSequenceUsage()");

            // A null list raises ArgumentNullException; an empty one raises ArgumentException
            // named CameraGroupSeqCollection. The usage checks and DeleteGroupSetting below repeat
            // this guard.
            if (cameraGroupSeq == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlGroupSetting = new SqlGroupSetting();
            // The caller's collection is handed to the worker as is.
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            // The usage-check methods differ only in which worker method runs here as the
            // transaction body.
            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.ConfirmSequenceInfo, 0, 1000, false);

            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// グループ設定情報更新メソッド
        /// </summary>
        /// <param name="groupData">更新対象のグループ設定情報</param>
        /// <returns>確認データ</returns>
        public int UpdateGroupSetting(GroupSettingModel groupData)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.UpdateGroupSetting()");

            if (groupData == null) throw new ArgumentNullException("groupData");

            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.GroupSettingCollection.Add(groupData);

            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.UpdateGroupSettingInfo, 0, 1000, false);

            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// システム／オペレーション設定の使用数確認メソッド 
        /// </summary>
        /// <param name="cameraGroupSeq">カメラ通番情報格納用変数</param>
        /// <returns>確認データ</returns>
        public int ConfirmSystemSettingAndUserUsage(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.ConfirmSystemSettingAndUserUsage()");

            if (cameraGroupSeq == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            // Checks system-setting and user usage together in one transaction.
            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.ConfirmSystemSettingAndUserInfo, 0, 1000, false);

            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// オペレーション設定の使用数確認メソッド 
        /// </summary>
        /// <param name="cameraGroupSeq">カメラ通番情報格納用変数</param>
        /// <returns>確認データ</returns>
        public int ConfirmUserUsage(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.ConfirmUserUsage()");

            if (cameraGroupSeq == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.ConfirmUserInfo, 0, 1000, false);

            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// システム設定の使用数確認メソッド 
        /// </summary>
        /// <param name="cameraGroupSeq">カメラ通番情報格納用変数</param>
        /// <returns>確認データ</returns>
        public int ConfirmSystemSettingUsage(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.ConfirmSystemSettingUsage()");

            if (cameraGroupSeq == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            // Checks system-setting usage alone, while ConfirmSystemSettingASE202Usage below
            // checks the ASE202 system setting through its own worker method.
            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.ConfirmSystemSettingInfo, 0, 1000, false);

            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// アラーム連動設定の使用数確認メソッド 
        /// </summary>
        /// <param name="cameraGroupSeq">カメラ通番情報格納用変数</param>
        /// <returns>確認データ</returns>
        public int ConfirmAlarmLinkageUsage(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.ConfirmAlarmLinkageUsage()");

            if (cameraGroupSeq == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.ConfirmAlarmLinkageInfo, 0, 1000, false);

            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// システム設定(ASE202)の使用数確認メソッド
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループ通番情報格納用変数</param>
        /// <returns>確認データ</returns>
        public int ConfirmSystemSettingASE202Usage(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.ConfirmSystemSettingASE202Usage()");

            if (cameraGroupSeq == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.ConfirmSystemSettingASE202Info, 0, 1000, false);

            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// グループ設定情報削除メソッド
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループ通番情報格納用変数</param>
        public void DeleteGroupSetting(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.DeleteGroupSetting()");

            if (cameraGroupSeq == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            // No DataConfirmation is read back after the delete, so the method returns nothing.
            SQLiteDBConnection.ExecTransCommand(_sqlGroupSetting.DeleteGroupSettingInfo, 0, 1000, false);
        }

        #endregion

        #region デストラクタ

        /// <summary>
        /// インスタンス解放処理
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) releases the worker, and SuppressFinalize then keeps the runtime from
            // finalizing this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// インスタンス解放処理(オーバーライド用)
        /// </summary>
        /// <param name="disposing">マネージ／アンマネージ判定フラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // Because the field is cleared, a second Dispose call does nothing. After disposal,
            // GetGroupSetting would dereference the cleared field, while the other methods create
            // a new worker first.
            if (disposing && _sqlGroupSetting != null)
            {
                _sqlGroupSetting.Dispose();
                _sqlGroupSetting = null;
            }
        }

        #endregion
    }
}
