/*
 * Loads and saves the download settings by running SqlDownLoadSetting's GetDownLoad and
 * UpdateDownLoad inside SQLiteDBConnection.ExecTransCommand. The DownLoadSettingModel passes
 * through the helper's DownLoadSettingModel property in both directions. Dispose releases the
 * helper component, after which the other methods of the instance cannot be used.
 */
using System;
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ダウンロード設定クラスです。
    /// </summary>
    public class DownLoadSetting : System.IDisposable
    {
        private SqlDownLoadSetting _sqlDownLoadSetting = new SqlDownLoadSetting();

        #region パブリック関数
        /// <summary>ダウンロード設定情報設定</summary>
        /// <param name="downLoadSettingModel">ダウンロード設定情報を格納するモデル</param>
        /// <remarks>ASDBよりデータを取得します。</remarks>
        public void GetDownLoadSetting(out DownLoadSettingModel downLoadSettingModel)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "DownLoadSetting.GetSystemMainSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlDownLoadSetting.GetDownLoad, 0, 1000, false);
            // The caller receives the helper's own model object, not a copy. GetDownLoad fills its
            // four fields in place and leaves them unchanged when the query returns no rows.
            downLoadSettingModel = _sqlDownLoadSetting.DownLoadSettingModel;
        }

        /// <summary>ダウンロード設定情報更新</summary>
        /// <param name="downLoadSettingModel">ダウンロード設定情報</param>
        /// <remarks>共通関数の更新メソッド用関数利用</remarks>
        /// <exception cref="Exception">発生するException</exception>
        public void UpdateDownLoadSetting(DownLoadSettingModel downLoadSettingModel)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "DownLoadSetting.UpadateSystemMainSetting()");

            // After this assignment the helper holds the caller's object, so a later
            // GetDownLoadSetting on this instance writes into that same object.
            _sqlDownLoadSetting.DownLoadSettingModel = downLoadSettingModel;

            SQLiteDBConnection.ExecTransCommand(_sqlDownLoadSetting.UpdateDownLoad, 0, 1000, false);

        }

        /// <summary>リソース概要：オブジェクト の使用中に確保された全てのリソースを解放します。</summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion パブリック関数

        #region プロテクト関数

        /// <summary>リソース概要：使用されているアンマネージ リソースを解放し、オプションでマネージ リソースも解放します。
        /// <para>
        /// 引数概要：disposing：マネージ リソースを解放する場合には true、解放しない場合には false。
        /// </para>
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sqlDownLoadSetting != null)
                {
                    _sqlDownLoadSetting.Dispose();
                    // Setting the field to null keeps a second Dispose call from disposing the
                    // helper again.
                    _sqlDownLoadSetting = null;
                }
            }
        }
        #endregion プロテクト関数
    }
}
