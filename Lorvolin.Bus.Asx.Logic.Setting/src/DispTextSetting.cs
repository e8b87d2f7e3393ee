/*
 * Reads and writes the text display settings, plus a second PcMor set, by running methods of one
 * shared SqlDispTextSetting helper inside SQLiteDBConnection.ExecTransCommand. Data passes through
 * the helper's DataDispTextSetting property in both directions. Updates put the model there before
 * the transaction runs, and reads take it from there afterwards. A read succeeds only when that
 * property is non-null, and a write succeeds only when the helper's ReturnData is OK.
 */
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// テキスト表示設定クラス。
    /// </summary>
    public class DispTextSetting
    {
        #region プライベート

        /// <summary>
        /// Created once in the constructor and reused by every call, so DataDispTextSetting and
        /// ReturnData hold whatever the last transaction left in them.
        /// </summary>
        SqlDispTextSetting _sqlDispTextSetting = null;

        #endregion プライベート

        #region パブリック関数

        /// <summary>コンストラクタ</summary>
        public DispTextSetting()
        {
            _sqlDispTextSetting = new SqlDispTextSetting();
        }

        /// <summary>テキスト表示設定を取得する</summary>
        /// <param name="dispTextSettingModel">テキスト表示設定モデル</param>
        /// <returns>リターン値</returns>
        public RetValue GetDispTextSetting(out DispTextSettingModel dispTextSettingModel)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "DispTextSetting.GetDispTextSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlDispTextSetting.GetDispTextSettingExecTrans, 0, 1000, false);

            // The model is taken from the helper rather than returned by the transaction call, so
            // this line must come after ExecTransCommand.
            dispTextSettingModel = _sqlDispTextSetting.DataDispTextSetting;

            if (dispTextSettingModel != null)
            {
                return RetValue.OK;
            }
            // 異常
            else
            {
                return RetValue.NG;
            }
        }
        /// <summary>テキスト表示設定を取得する</summary>
        /// <param name="dispTextSettingModel">テキスト表示設定モデル</param>
        /// <returns>リターン値</returns>
        public RetValue GetPcMorDispTextSetting(out DispTextSettingModel dispTextSettingModel)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "DispTextSetting.GetPcMorDispTextSetting()");

            // Same as GetDispTextSetting but runs GetPcMorDispTextSettingExecTrans. Its result
            // lands in the same helper property, so the two getters share one result slot.
            SQLiteDBConnection.ExecTransCommand(_sqlDispTextSetting.GetPcMorDispTextSettingExecTrans, 0, 1000, false);

            dispTextSettingModel = _sqlDispTextSetting.DataDispTextSetting;
            if (dispTextSettingModel != null)
            {
                return RetValue.OK;
            }
            // 異常
            else
            {
                return RetValue.NG;
            }
        }

        /// <summary>テキスト表示設定を変更する</summary>
        /// <param name="dispTextSettingModel">テキスト表示設定モデル</param>
        /// <returns>リターン値</returns>
        public RetValue UpdateDispTextSetting(DispTextSettingModel dispTextSettingModel)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "DispTextSetting.UpdateDispTextSetting()");

            // The model must be on the helper before the transaction runs, because
            // ExecTransCommand hands the method only a connection, so this property is the only
            // route by which the model reaches it.
            _sqlDispTextSetting.DataDispTextSetting = dispTextSettingModel;

            SQLiteDBConnection.ExecTransCommand(_sqlDispTextSetting.UpdateDispTextSettingExecTrans, 0, 1000, false);

            if (_sqlDispTextSetting.ReturnData == RetValue.OK)
            {
                return RetValue.OK;
            }
            // 異常
            else
            {
                // Any ReturnData other than OK is reported as NG_DBSEQOVER, not the plain NG the
                // getters use.
                return RetValue.NG_DBSEQOVER;
            }
        }

        /// <summary>テキスト表示設定を変更する</summary>
        /// <param name="dispTextSettingModel">テキスト表示設定モデル</param>
        /// <returns>リターン値</returns>
        public RetValue UpdatePcMorDispTextSetting(DispTextSettingModel dispTextSettingModel)
        {
            APLog.Print(APDef.Module.TRACE, APLog.LogLevel.Trace, "DispTextSetting.UpdatePcMorDispTextSetting()");

            _sqlDispTextSetting.DataDispTextSetting = dispTextSettingModel;

            // Same flow as UpdateDispTextSetting, with the PcMor update method run instead.
            SQLiteDBConnection.ExecTransCommand(_sqlDispTextSetting.UpdatePcMorDispTextSettingExecTrans, 0, 1000, false);

            if (_sqlDispTextSetting.ReturnData == RetValue.OK)
            {
                return RetValue.OK;
            }
            // 異常
            else
            {
                return RetValue.NG_DBSEQOVER;
            }
        }

        #endregion パブリック関数
    }
}
