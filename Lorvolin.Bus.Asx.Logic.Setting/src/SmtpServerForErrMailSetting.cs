/*
 * Reads and edits the SMTP settings for error mail and the list of mail send subjects, by running
 * methods of one shared SqlSmtpServerForErrMailSetting helper inside
 * SQLiteDBConnection.ExecTransCommand. Data moves through helper properties. Getters read
 * DataMailSendSubject or DataServerConfigForErrMail after the transaction, and the add, update and
 * delete methods first reduce DataMailSendSubject to the single item to process. Reads return OK
 * for a non-null result and writes return OK when the helper's ReturnData is OK; anything else
 * gives NG. Every transaction here passes SQLiteDBConnection.INFINITE_TIMEOUT where the other
 * settings classes pass 1000.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// SMTPサーバ(エラー情報送信用)設定情報取得を行います。
    /// </summary>
    public class SmtpServerForErrMailSetting
    {
        /// <summary>
        /// Created in the constructor and shared by all calls. Its DataMailSendSubject list is
        /// cleared and refilled by each write, so its contents change between calls.
        /// </summary>
        SqlSmtpServerForErrMailSetting _sqlSmtpServerForErrMailSetting;

        /// <summary>コンストラクタです</summary>
        public SmtpServerForErrMailSetting()
        {
            _sqlSmtpServerForErrMailSetting = new SqlSmtpServerForErrMailSetting();
        }

        #region パブリック関数

        /// <summary>SMTPサーバ(エラー情報送信用)設定一覧を取得する</summary>
        /// <param name="dataMailSendSubject">SMTPサーバ(エラー情報送信用)設定モデル</param>
        /// <returns>リターン値</returns>
        public RetValue GetSmtpServerForErrMailSubjectSetting(out List<DataMailSendSubject> dataMailSendSubject)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "SmtpServerForErrMailSetting.GetSmtpServerForErrMailSubjectSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlSmtpServerForErrMailSetting.GetSmtpServerForErrMailSubjectSettingExecTrans, 0, SQLiteDBConnection.INFINITE_TIMEOUT, false);

            // The caller gets a new List with the same items, so a later Add, Update or Delete,
            // which clears the helper's list, does not empty the list already returned. A null
            // helper list gives null and NG.
            dataMailSendSubject = _sqlSmtpServerForErrMailSetting.DataMailSendSubject == null ? null : new List<DataMailSendSubject>(_sqlSmtpServerForErrMailSetting.DataMailSendSubject);

            if (dataMailSendSubject != null)
            {
                return RetValue.OK;
            }
            // 異常
            else
            {
                return RetValue.NG;
            }
        }

        /// <summary>SMTPサーバ(エラー情報送信用)設定を取得する</summary>
        /// <param name="dataServerConfigForErrMail">SMTPサーバ(エラー情報送信用)設定モデル</param>
        /// <returns>リターン値</returns>
        public RetValue GetSmtpServerForErrMailSetting(out DataServerConfigForErrMail dataServerConfigForErrMail)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "SmtpServerForErrMailSetting.GetSmtpServerForErrMailSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlSmtpServerForErrMailSetting.GetSmtpServerForErrMailSettingExecTrans, 0, SQLiteDBConnection.INFINITE_TIMEOUT, false);

            // Unlike the subject list, this model is handed back as the helper's own reference.
            dataServerConfigForErrMail = _sqlSmtpServerForErrMailSetting.DataServerConfigForErrMail;

            if (dataServerConfigForErrMail != null)
            {
                return RetValue.OK;
            }
            // 異常
            else
            {
                return RetValue.NG;
            }
        }

        /// <summary>設備以上情報SMTPサーバ設定一覧を登録する</summary>
        /// <param name="dataMailSendSubject">SMTPサーバ(エラー情報送信用)設定モデル</param>
        /// <returns>リターン値</returns>
        public RetValue AddSmtpServerForErrMailSubjectSetting(DataMailSendSubject dataMailSendSubject)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "SmtpServerForErrMailSetting.AddSmtpServerForErrMailSubjectSetting()");
            
            // Clearing first leaves exactly one item in the helper's list. ExecTransCommand passes
            // the method only a connection, so this list is the only input it can be given here.
            _sqlSmtpServerForErrMailSetting.DataMailSendSubject.Clear();
            _sqlSmtpServerForErrMailSetting.DataMailSendSubject.Add(dataMailSendSubject);

            SQLiteDBConnection.ExecTransCommand(_sqlSmtpServerForErrMailSetting.AddSmtpServerForErrMailSubjectSettingExecTrans, 0, SQLiteDBConnection.INFINITE_TIMEOUT, false);

            // Success is read from ReturnData after the call, and any value other than OK maps to
            // NG.
            if (_sqlSmtpServerForErrMailSetting.ReturnData == RetValue.OK)
            {
                return RetValue.OK;
            }
            // 異常
            else
            {
                return RetValue.NG;
            }
        }

        /// <summary>設備以上情報SMTPサーバ設定一覧を更新する</summary>
        /// <param name="dataMailSendSubject">SMTPサーバ(エラー情報送信用)設定モデル</param>
        /// <returns>リターン値</returns>
        public RetValue UpdateSmtpServerForErrMailSubjectSetting(DataMailSendSubject dataMailSendSubject)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "SmtpServerForErrMailSetting.UpdateSmtpServerForErrMailSubjectSetting()");

            _sqlSmtpServerForErrMailSetting.DataMailSendSubject.Clear();
            _sqlSmtpServerForErrMailSetting.DataMailSendSubject.Add(dataMailSendSubject);

            // Uses the same clear-and-add preparation as AddSmtpServerForErrMailSubjectSetting,
            // with the update method run instead.
            SQLiteDBConnection.ExecTransCommand(_sqlSmtpServerForErrMailSetting.UpdateSmtpServerForErrMailSubjectSettingExecTrans, 0, SQLiteDBConnection.INFINITE_TIMEOUT, false);
            
            if (_sqlSmtpServerForErrMailSetting.ReturnData == RetValue.OK)
            {
                return RetValue.OK;
            }
            // 異常
            else
            {
                return RetValue.NG;
            }
        }

        /// <summary>設備以上情報SMTPサーバ設定一覧を削除する</summary>
        /// <param name="dataMailSendSubject">SMTPサーバ(エラー情報送信用)設定モデル</param>
        /// <returns>リターン値</returns>
        public RetValue DeleteSmtpServerForErrMailSubjectSetting(DataMailSendSubject dataMailSendSubject)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "SmtpServerForErrMailSetting.DeleteSmtpServerForErrMailSubjectSetting()");

            _sqlSmtpServerForErrMailSetting.DataMailSendSubject.Clear();
            _sqlSmtpServerForErrMailSetting.DataMailSendSubject.Add(dataMailSendSubject);

            // The item to delete is passed the same way, as the only element of the helper's list.
            SQLiteDBConnection.ExecTransCommand(_sqlSmtpServerForErrMailSetting.DeleteSmtpServerForErrMailSubjectSettingExecTrans, 0, SQLiteDBConnection.INFINITE_TIMEOUT, false);
            
            if (_sqlSmtpServerForErrMailSetting.ReturnData == RetValue.OK)
            {
                return RetValue.OK;
            }
            // 異常
            else
            {
                return RetValue.NG;
            }
        }

        /// <summary>リソース概要：オブジェクト の使用中に確保された全てのリソースを解放します。</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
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
                if (_sqlSmtpServerForErrMailSetting != null)
                {
                    _sqlSmtpServerForErrMailSetting.Dispose();
                    // After disposal the helper field is null, so no other method of this instance
                    // can be used, and a second Dispose does nothing.
                    _sqlSmtpServerForErrMailSetting = null;
                }
            }
        }
        #endregion プロテクト関数
    }
}
