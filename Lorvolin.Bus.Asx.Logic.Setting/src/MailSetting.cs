/*
 * Lists, adds, updates and deletes mail entries, each made of a display name and an address,
 * through a SqlMailSetting helper held in one field. Every method sets its inputs on the helper,
 * hands one of the helper's transaction methods to SQLiteDBConnection.ExecTransCommand, and then
 * reads results back from helper properties. The add, update and delete methods each start from a
 * fresh helper and leave it in the field, so a later GetMailSetting runs on that newest helper.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// メール設定
    /// </summary>
    public class MailSetting : IDisposable
    {
        #region MailSettingメソッド
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailSetting()
        {
            _sqlMailSetting = new SqlMailSetting();
        }

        /// <summary>
        /// メール情報を取得
        /// </summary>
        /// <param name="mailList">メール情報リスト</param>
        public int GetMailSetting(out Collection<MailSettingData> mailList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "MailSetting.GetMailSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlMailSetting.GetMailSettingExecTrans);

            // Read after the transaction, so it holds the list the helper loaded on this call.
            mailList = _sqlMailSetting.MailList;

            return 0;
        }

        /// <summary>
        /// メール情報を追加
        /// </summary>
        /// <param name="name">表示名</param>
        /// <param name="mailAddr">メールアドレス</param>
        public int AddMailSetting(string name, string mailAddr)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "MailSetting.AddMailSetting()");

            // Starting from a new helper means no value set on the old helper, such as a MailID
            // from an earlier update, reaches this insert.
            _sqlMailSetting = new SqlMailSetting();

            _sqlMailSetting.Name = name;
            _sqlMailSetting.MailAddr = mailAddr;

            SQLiteDBConnection.ExecTransCommand(_sqlMailSetting.AddMailSettingInfo);

            // Returns the helper's DataConfirmation as left by AddMailSettingInfo, not a fixed 0
            // as GetMailSetting does.
            return _sqlMailSetting.DataConfirmation;
        }

        /// <summary>
        /// メール情報を更新
        /// </summary>
        /// <param name="id">メールID</param>
        /// <param name="name">表示名</param>
        /// <param name="mailAddr">メールアドレス</param>
        public int UpdateMailSetting(int id, string name, string mailAddr)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "MailSetting.UpdateMailSetting()");

            _sqlMailSetting = new SqlMailSetting();

            // The id, name and address are all set on the new helper before the transaction reads
            // them.
            _sqlMailSetting.MailID = id;
            _sqlMailSetting.Name = name;
            _sqlMailSetting.MailAddr = mailAddr;

            SQLiteDBConnection.ExecTransCommand(_sqlMailSetting.UpdateMailSettingInfo);

            return _sqlMailSetting.DataConfirmation;
        }

        /// <summary>
        /// メール情報を削除
        /// </summary>
        /// <param name="idList">削除ID情報</param>
        public void DeleteMailSetting(Collection<int> idList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "MailSetting.DeleteMailSetting()");

            // Both checks run before a new helper is made, so a null or empty list throws and
            // leaves the current helper and the database untouched.
            if (idList == null) throw new ArgumentNullException("MailID is Invalid");

            if (idList.Count == 0) throw new ArgumentException("MailID is NoSelection");

            _sqlMailSetting = new SqlMailSetting();

            // The whole list goes to DeleteMailSettingInfo in one ExecTransCommand call; for
            // example, IDs 3 and 7 are handed over together rather than in two calls.
            _sqlMailSetting.DeleteIDList = idList;
            SQLiteDBConnection.ExecTransCommand(_sqlMailSetting.DeleteMailSettingInfo);
        }

        #region IDisposableメソッド
        /// <summary>
        /// リソースを解放します
        /// （IDisposableインターフェースの実装のためのパブリック メソッド）
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放します
        /// （IDisposableインターフェースの実装のためのボーチャル メソッド）
        /// </summary>
        /// <param name="disposing">disposeメソッドから呼ばれたときはTrue</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sqlMailSetting != null)
                {
                    _sqlMailSetting.Dispose();
                    _sqlMailSetting = null;
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region メンバ変数
        /// <summary>
        /// Declared after the methods but set by the constructor, replaced by each add, update and
        /// delete, and set to null by Dispose.
        /// </summary>
        private SqlMailSetting _sqlMailSetting;
        #endregion
    }
}
