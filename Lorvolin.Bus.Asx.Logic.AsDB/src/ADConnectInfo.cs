/*
 * Reads the single ADConnect settings record by passing SqADConnectInfo.GetADConnectSettingInfo to
 * SQLiteDBConnection.ExecTransCommand and then handing back the model that the component filled
 * in. The SqADConnectInfo component is kept in a field so that Dispose can release it.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// Stream情報取得(AsDB)
    /// </summary>
    public class ADConnectInfo : IADConnectInfo
    {
        /// <summary>
        /// Streaming情報取得用
        /// </summary>
        private SqADConnectInfo _sqADConnectInfo;

        /// <summary>
        /// This only writes a debug trace. The SQL component is not created until GetADConnectInfo
        /// runs.
        /// </summary>
        public ADConnectInfo()
        {
            APLog.Print(
            "AsDB",
            APLogIniDefine.LOG_LEVEL_DEBUG,
            "ADConnectInfo.ADConnectInfo()");
        }

        #region Stream情報取得

        /// <summary>
        /// Stream情報取得
        /// </summary>
        /// <param name="adConnectSetting">Stream情報(ADConnect設定情報)</param>
        /// <returns>
        /// 処理に成功した時は0。<br />
        /// 失敗した時は1。<br />
        /// 重大なエラーが発生したとき-9999。<br />
        /// 接続エラーが発生したとき-4007。<br />
        /// </returns>
        public int GetADConnectInfo(out ADConnectModel adConnectSetting)
        {
            APLog.Print(
            "AsDB",
            APLogIniDefine.LOG_LEVEL_DEBUG,
            "ADConnectInfo.GetADConnectInfo()");

            // A new component is built on every call and stored in the field, which is what
            // Dispose later releases.
            this._sqADConnectInfo = new SqADConnectInfo();

            // DB接続無限リトライ
            SQLiteDBConnection.ExecTransCommand(
                this._sqADConnectInfo.GetADConnectSettingInfo,
                0,
                1000,
                false);

            // This is read after ExecTransCommand returns, because GetADConnectSettingInfo stores
            // its result in the component instead of returning it. An empty table gives a default
            // model, not null.
            adConnectSetting = this._sqADConnectInfo.ADConnectSetting;

            // Returns 0 whatever the query found, so callers can tell an empty table only from the
            // model's contents.
            return 0;
        }
        #endregion Stream情報取得

        #region 開放
        /// <summary>
        /// オブジェクトを開放する
        /// </summary>
        public void Dispose()
        {
            // オブジェクトの開放
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion 開放

        #region 破棄
        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">
        /// 破棄フラグ<br />
        /// true:破棄する<br />
        /// false:破棄しない
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // リソースの破棄チェック
            if (disposing)
            {
                if (this._sqADConnectInfo != null)
                {
                    // Disposing the component also disposes its connection and command. The field
                    // is cleared so that a second Dispose call does nothing.
                    this._sqADConnectInfo.Dispose();
                    _sqADConnectInfo = null;
                }
            }
        }
        #endregion 破棄
    }
}
