/*
 * Reads and updates three collections of controller number settings (group, sequence and camera)
 * through one shared SqlControllerNumberSetting helper. Each method passes one of the helper's
 * methods to SQLiteDBConnection.ExecTransCommand as a callback, and no data is passed as an
 * argument. Instead, the helper's DataControllerNumberSettingModel and ReturnData carry the data
 * both ways. Update methods place the caller's collection on that model before the callback runs,
 * and get methods read the model after it. Dispose releases the helper and sets it to null, so any
 * later get or update call fails with a null reference.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class ControllerNumberSetting : IDisposable
    {
        #region メンバ
        /// <summary>
        /// The single helper is created in the constructor and used by every method. It carries
        /// both the inputs and the results of each callback, and this class owns it and disposes
        /// it.
        /// </summary>
        private SqlControllerNumberSetting _sqlControllerNumberSetting;
        #endregion

        #region コンストラクタ
        public ControllerNumberSetting()
        {
            _sqlControllerNumberSetting = new SqlControllerNumberSetting();
        }
        #endregion

        #region 色制御番号設定グループ情報取得
        /// <summary>
        /// 色制御番号設定グループ情報取得
        /// </summary>
        /// <param name="colControllerGroupSettingModel"></param>
        /// <returns></returns>
        public RetValue GetControllerGroup(out Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel)
        {
            // ログ出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "ControllerNumberSetting.GetControllerGroup()");
            // The callback fills the helper's model, so this call must come before the collection
            // is read below. Without it, the out value would hold whatever an earlier call left
            // there.
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlControllerNumberSetting.GetControllerGroupExecTrans));

            // The out value is taken from the helper's model after the read. It is assigned before
            // the count check, so the caller receives it even when the result is NG.
            colControllerGroupSettingModel = _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerGroupNumberSettingModel;

            // An empty result counts as failure. For example, zero group rows gives a Count of 0
            // and returns NG, while one or more rows returns OK.
            if (colControllerGroupSettingModel.Count > 0)
            {
                return RetValue.OK;
            }

            return RetValue.NG;
        }
        #endregion

        #region 色制御番号設定シーケンス情報取得
        /// <summary>
        /// 色制御番号設定シーケンス情報取得
        /// </summary>
        /// <param name="colControllerSequenceSettingModel"></param>
        /// <returns></returns>
        public RetValue GetControllerSequence(out Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel)
        {
            // ログ出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "ControllerNumberSetting.GetControllerSequence()");
            // This follows the same order as the group read: run the sequence callback first, then
            // read the sequence collection from the helper's model.
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlControllerNumberSetting.GetControllerSequenceExecTrans));

            colControllerSequenceSettingModel = _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerSequenceNumberSettingModel;

            // A sequence result with no rows returns NG rather than OK.
            if (colControllerSequenceSettingModel.Count > 0)
            {
                return RetValue.OK;
            }

            return RetValue.NG;
        }
        #endregion

        #region 色制御番号設定カメラ情報取得
        /// <summary>
        /// 色制御番号設定カメラ情報取得
        /// </summary>
        /// <param name="colControllerCameraSettingModel"></param>
        /// <returns></returns>
        public RetValue GetControllerCamera(out Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel)
        {
            // ログ出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "ControllerNumberSetting.GetControllerCamera()");
            // This follows the same order as the other reads: the camera callback fills the model
            // before the camera collection is read.
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlControllerNumberSetting.GetControllerCameraExecTrans));

            colControllerCameraSettingModel = _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerCameraNumberSettingModel;

            // An empty camera result returns NG.
            if (colControllerCameraSettingModel.Count > 0)
            {
                return RetValue.OK;
            }

            return RetValue.NG;
        }
        #endregion

        #region 色制御番号設定グループ情報データ更新
        /// <summary>
        /// 色制御番号設定グループ情報データ更新
        /// </summary>
        /// <param name="colControllerGroupSettingModel"></param>
        /// <returns></returns>
        public RetValue UpdateControllerGroup(Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel)
        {
            // ログ出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "ControllerNumberSetting.UpdateControllerGroup()");
            // The update callback takes no parameters, so putting the collection on the helper's
            // model is how it reaches the callback. This assignment must happen before
            // ExecTransCommand.
            _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerGroupNumberSettingModel = colControllerGroupSettingModel;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlControllerNumberSetting.UpdateControllerGroupExecTrans));
            // The outcome comes from the helper's ReturnData, which the callback sets, not from
            // ExecTransCommand. Any value other than OK is reported as ErrSqlUpdateDBFail, so the
            // helper's specific code is lost.
            if (_sqlControllerNumberSetting.ReturnData == RetValue.OK)
            {
                return RetValue.OK;
            }

            return RetValue.ErrSqlUpdateDBFail;
        }
        #endregion

        #region 色制御番号設定シーケンス情報データ更新
        /// <summary>
        /// 色制御番号設定シーケンス情報データ更新
        /// </summary>
        /// <param name="colControllerSequenceSettingModel"></param>
        /// <returns></returns>
        public RetValue UpdateControllerSequence(Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel)
        {
            // ログ出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "ControllerNumberSetting.UpdateControllerSequence()");
            // The sequence collection must be set on the shared model before the update callback
            // runs.
            _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerSequenceNumberSettingModel = colControllerSequenceSettingModel;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlControllerNumberSetting.UpdateControllerSequenceExecTrans));
            // Any ReturnData other than OK becomes ErrSqlUpdateDBFail.
            if (_sqlControllerNumberSetting.ReturnData == RetValue.OK)
            {
                return RetValue.OK;
            }

            return RetValue.ErrSqlUpdateDBFail;
        }
        #endregion

        #region 色制御番号設定カメラ情報データ更新
        /// <summary>
        /// 色制御番号設定カメラ情報データ更新
        /// </summary>
        /// <param name="colControllerCameraSettingModel"></param>
        /// <returns></returns>
        public RetValue UpdateControllerCamera(Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel)
        {
            // ログ出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "ControllerNumberSetting.UpdateControllerCamera()");
            // The camera collection must be set on the shared model before the update callback
            // runs.
            _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerCameraNumberSettingModel = colControllerCameraSettingModel;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlControllerNumberSetting.UpdateControllerCameraExecTrans));
            // Any ReturnData other than OK becomes ErrSqlUpdateDBFail.
            if (_sqlControllerNumberSetting.ReturnData == RetValue.OK)
            {
                return RetValue.OK;
            }

            return RetValue.ErrSqlUpdateDBFail;
        }
        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// 解放処理
        /// </summary>
        public void Dispose()
        {
            // This is the standard dispose pattern: managed cleanup runs only when disposing is
            // true.
            Dispose(true);
            // The managed cleanup is already done at this point, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The helper is a managed object, so it is released only on an explicit Dispose and
            // never from a finalizer path.
            if (disposing == true)
            {
                if (_sqlControllerNumberSetting != null)
                {
                    _sqlControllerNumberSetting.Dispose();
                    // Clearing the field makes a second Dispose skip the helper because of the
                    // null check above.
                    _sqlControllerNumberSetting = null;
                }
            }
        }
        #endregion
    }
}
