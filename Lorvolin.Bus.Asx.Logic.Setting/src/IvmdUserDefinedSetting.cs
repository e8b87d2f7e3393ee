/*
 * Splits user-defined item rows into inserts and updates and reads them back through one owned
 * SqlIvmdUserDefinedSetting instance. Each operation first loads its input onto that object, as
 * the IvmdUserDefined array or GetCount, then hands one of its command methods to
 * SQLiteDBConnection.ExecTransCommand. The select result is then read from the same object's
 * IvmdUserDefineList. Because every call shares this one object, each command must run before its
 * input property is overwritten for the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class IvmdUserDefinedSetting : IDisposable
    {
        /// <summary>
        /// Created in the constructor and released and nulled in Dispose(bool); it carries the
        /// input and output of every command this class runs.
        /// </summary>
        private SqlIvmdUserDefinedSetting _sqlIvmdUserDefinedSetting;

        //------
        // MEMBER METHODS
        //------

        #region Dispose
        /// <summary>
        /// リソースの破棄
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool disposing) は仮想メソッドをコールするため、
            // 派生クラスごとにDispose処理が呼び出される
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nulling the field after disposal makes a second Dispose call skip this block.
                if (_sqlIvmdUserDefinedSetting != null)
                {
                    _sqlIvmdUserDefinedSetting.Dispose();
                    _sqlIvmdUserDefinedSetting = null;
                }
            
            }
        }
        #endregion

        public IvmdUserDefinedSetting()
        {
            _sqlIvmdUserDefinedSetting = new SqlIvmdUserDefinedSetting();
        }

        /// <summary>
        /// ユーザー定義項目の情報更新
        /// </summary>
        /// <param name="iudModel">ユーザー定義項目データ（内容、並び順変更したデータ）</param>
        /// <returns>0：正常</returns>
        public int UpdateIvmdUserDefinedSetting(IvmdUserDefinedModel[] iudModel)
        {
            List<IvmdUserDefinedModel> insertDataList = new List<IvmdUserDefinedModel>();
            List<IvmdUserDefinedModel> updateDataList = new List<IvmdUserDefinedModel>();
            foreach (IvmdUserDefinedModel model in iudModel)
            {
                // A blank or whitespace Id is rewritten to "-1" on the caller's own model object,
                // so the change is visible to the caller after the call.
                if (string.IsNullOrWhiteSpace(model.Id))
                {
                    model.Id = "-1";
                }

                // NewRow alone picks the list, so each model ends up in exactly one of the two
                // batches, and an empty input array yields two empty batches.
                if (model.NewRow)
                {
                    insertDataList.Add(model);
                }
                else
                {
                    updateDataList.Add(model);
                }
            }

            //データ登録
            _sqlIvmdUserDefinedSetting.IvmdUserDefined = insertDataList.ToArray();
            // The shared IvmdUserDefined property holds the insert rows only until the next
            // assignment, so the insert command has to run here, before the update rows replace
            // them.
            SQLiteDBConnection.ExecTransCommand(_sqlIvmdUserDefinedSetting.IvmdUserDefinedSettingInsert, 0, 1000, false);
            
            //データ更新
            _sqlIvmdUserDefinedSetting.IvmdUserDefined = updateDataList.ToArray();
            SQLiteDBConnection.ExecTransCommand(_sqlIvmdUserDefinedSetting.IvmdUserDefinedSettingUpdate, 0, 1000, false);

            // Returns 0 on every path that reaches this point.
            return 0;
        }
        
        /// <summary>
        /// ユーザー定義項目の情報取得
        /// </summary>
        /// <param name="ivmdUserDefinedList">ユーザー定義項目データ</param>
        /// <param name="count">ユーザー定義項目の登録数</param>
        /// <returns>0：正常</returns>
        public int SelectIvmdUserDefinedSetting(out List<IvmdUserDefinedModel> ivmdUserDefinedList, int count)
        {
            // The accepted range is 0 to 32 inclusive. For example, -1 or 33 is logged and
            // replaced with 0, and the log message says only the fixed items are then fetched.
            if (count < 0 || 32 < count)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("IvmdUserDefinedSetting", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO,
                    "ユーザー定義項目数が範囲外の為、固定項目のみ取得");
                count = 0;
            }

            //データ取得
            _sqlIvmdUserDefinedSetting.GetCount = count;
            SQLiteDBConnection.ExecTransCommand(_sqlIvmdUserDefinedSetting.IvmdUserDefinedSettingSelect, 0, 1000, false);

            //データ返却
            ivmdUserDefinedList = _sqlIvmdUserDefinedSetting.IvmdUserDefineList;

            return 0;
        }  
    }
}
