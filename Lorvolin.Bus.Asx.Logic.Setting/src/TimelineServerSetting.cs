/*
 * Reads and writes the TimeLine server settings through a SqlTimelineServerSetting helper, running
 * each helper command inside FW.DBConnectionLib.SQLiteDBConnection.ExecTransCommand. The helper's
 * TimelineServerSettingModel property carries the data in both directions: an update sets it
 * before the command runs, and a read takes it after the command completes. Dispose releases the
 * helper.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ＴｉｍｅＬｉｎｅサーバー設定取得設定クラス
    /// </summary>
    public class TimelineServerSetting : IDisposable
    {
        /// <summary>ＴｉｍｅＬｉｎｅサーバー設定モデル</summary>
        private SqlTimelineServerSetting _sqlTimelineServerSetting = new SqlTimelineServerSetting();

        #region メソッド
        /// <summary>
        /// TimelineServerSetting情報取得
        /// </summary>
        /// <param name="TimelineServerSettingModel">タイムラインサーバ設定モデル</param>
        public void GetTimelineServerSetting(out TimelineServerSettingModel TimelineServerSettingModel)
        {
            APLog.Trace("TimelineServerSetting.GetTimelineServerSetting()");

            // The query must finish before the model is read, because the out value is taken from
            // the helper only after the command completes.
            FW.DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_sqlTimelineServerSetting.GetTimelineServerSettings);

            TimelineServerSettingModel = _sqlTimelineServerSetting.TimelineServerSettingModel;
        }

        /// <summary>
        /// TimelineServerSetting更新
        /// </summary>
        /// <param name="TimelineServerSettingModel">タイムラインサーバ設定モデル</param>
        public void UpdateTimelineServerSetting(TimelineServerSettingModel TimelineServerSettingModel)
        {
            APLog.Trace("TimelineServerSetting.GetTimelineServerSetting()");

            // The model is assigned before the command runs, so the update writes these values and
            // not any left over from an earlier read.
            _sqlTimelineServerSetting.TimelineServerSettingModel = TimelineServerSettingModel;
            FW.DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_sqlTimelineServerSetting.UpdateTimelineServerSettings);
        }
        #endregion

        #region IDisposableメンバー

        /// <summary>
        /// オブジェクトを破棄します。
        /// </summary>
        public void Dispose()
        {
            // Calls the virtual overload with true so derived classes can release their own
            // resources, then suppresses finalization.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion

        #region IDisposableの実装

        /// <summary>
        /// リソースの後始末をします。
        /// </summary>
        /// <param name="disposing">trueの場合はManagedとUnmanaged両方のリソースの後始末をします。falseはUnmanagedだけ</param>
        protected virtual void Dispose(bool disposing)
        {
            // リソース解放
            if (disposing)
            {
                // マネージュクラス解放
                if (this._sqlTimelineServerSetting != null)
                {
                    this._sqlTimelineServerSetting.Dispose();
                    // Nulling the field makes a second Dispose do nothing. Get and Update
                    // dereference the helper, so they fail with NullReferenceException after
                    // disposal.
                    this._sqlTimelineServerSetting = null;
                }
            }

        }

        #endregion

    }
}
