/*
 * Reads and writes application settings stored in SQLite, and prepares device network data for IP
 * address assignment. Each settings class owns one Sql helper object and uses it in a fixed order:
 * it puts input on the helper's properties, passes one of the helper's methods to
 * SQLiteDBConnection.ExecTransCommand, and then reads results back from the helper's properties.
 * Input must be set before the run, and output is only valid after it. The settings classes
 * dispose their helper, so callers should dispose them when finished. IPSetting selects the
 * equipment flagged for a default IP change, builds DeviceData copies with the gateway, subnet and
 * mode values filled in, and passes them to the EasyIpSetting SDK object.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using Lorvolin.Bus.AdminConsole.PSSSDK;
using System;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 外部入力装置（グループ、シーケンス、カメラ）情報の設定を処理する
    /// </summary>
    public class ExternalNumberSetting : IDisposable
    {
        #region フィールド

        /// <summary>
        /// One helper is shared by every Get and Update method of this instance, and results are
        /// read from its DataExternalNumberSettingModel. Dispose sets it to null, so no method may
        /// be called after Dispose because each one dereferences it.
        /// </summary>
        private SqlExternalNumberSetting _sqlExternalNumberSetting = null; //DBアクセスクラス

        #endregion フィールド

        #region コンストラクタ

        public ExternalNumberSetting()
        {
            _sqlExternalNumberSetting = new SqlExternalNumberSetting();
        }
        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// 外部入力装置情報（グループ）取得
        /// </summary>
        /// <param name="colExternalGroupSettingModel">外部入力装置（グループ）情報</param>
        /// <returns>0 : 成功</returns>
        ///<returns>1 : 失敗</returns>
        public RetValue GetExternalGroup(out Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "ExternalNumberSetting.GetExternalGroup()");

            // The helper's method is passed without data, so it takes its input from the helper
            // and leaves its result there. That is why the collection is read only after this call
            // returns.
            SQLiteDBConnection.ExecTransCommand(_sqlExternalNumberSetting.GetExternalGroupExecTrans, 0, 1000, false);
            colExternalGroupSettingModel = _sqlExternalNumberSetting.DataExternalNumberSettingModel.ColExternalGroupNumberSettingModel;

            // Zero rows gives NODATA, not an error, and the out collection is still handed back.
            // For example, 0 rows returns NODATA with an empty collection, and 3 rows returns
            // NOERR.
            if (colExternalGroupSettingModel.Count > 0)
            {
                return RetValue.NOERR;
            }
            else
            {
                return RetValue.NODATA;
            }
        }

        /// <summary>
        /// 外部入力装置情報（シーケンス）取得
        /// </summary>
        /// <param name="colExternalSequenceSettingModel">外部入力装置情報（シーケンス）</param>
        /// <returns>0 : 成功</returns>
        ///<returns>1 : 失敗</returns>
        public RetValue GetExternalSequence(out Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "ExternalNumberSetting.GetExternalSequence()");

            // Follows the same run-then-read order as GetExternalGroup, using the sequence
            // collection of the same data model.
            SQLiteDBConnection.ExecTransCommand(_sqlExternalNumberSetting.GetExternalSequenceExecTrans, 0, 1000, false);
            colExternalSequenceSettingModel = _sqlExternalNumberSetting.DataExternalNumberSettingModel.ColExternalSequenceNumberSettingModel;

            if (colExternalSequenceSettingModel.Count > 0)
            {
                return RetValue.NOERR;
            }
            else
            {
                return RetValue.NODATA;
            }
        }

        /// <summary>
        /// 外部入力装置情報（カメラ）取得
        /// </summary>
        /// <param name="colExternalCameraSettingModel">外部入力装置情報（カメラ）</param>
        /// <returns>0 : 成功</returns>
        ///<returns>1 : 失敗</returns>
        public RetValue GetExternalCamera(out Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "ExternalNumberSetting.GetExternalCamera()");

            // Follows the same run-then-read order as GetExternalGroup, using the camera
            // collection of the same data model.
            SQLiteDBConnection.ExecTransCommand(_sqlExternalNumberSetting.GetExternalCameraExecTrans, 0, 1000, false);
            colExternalCameraSettingModel = _sqlExternalNumberSetting.DataExternalNumberSettingModel.ColExternalCameraNumberSettingModel;

            if (colExternalCameraSettingModel.Count > 0)
            {
                return RetValue.NOERR;
            }
            else
            {
                return RetValue.NODATA;
            }
        }

        /// <summary>
        /// 外部入力装置情報（グループ）更新
        /// </summary>
        /// <param name="colExternalGroupSettingModel">外部入力装置情報（グループ）</param>
        /// <returns>0 : 正常</returns>
        ///<returns>-9999 : 異常</returns>
        public RetValue UpdateExternalGroup(Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "ExternalNumberSetting.UpdateExternalGroup()");

            // The caller's collection is placed on the shared data model before the run, because
            // that is where the update method reads its rows from.
            _sqlExternalNumberSetting.DataExternalNumberSettingModel.ColExternalGroupNumberSettingModel = colExternalGroupSettingModel;
            SQLiteDBConnection.ExecTransCommand(_sqlExternalNumberSetting.UpdateExternalGroupExecTrans, 0, 1000, false);

            // Any ReturnData other than NOERR becomes ERR, so the caller cannot see the helper's
            // specific code.
            if (_sqlExternalNumberSetting.ReturnData == RetValue.NOERR)
            {
                return RetValue.NOERR;
            }
            else
            {
                return RetValue.ERR;
            }
        }

        /// <summary>
        /// 外部入力装置情報（シーケンス）更新
        /// </summary>
        /// <param name="colExternalSequenceSettingModel">外部入力装置情報（シーケンス）</param>
        /// <returns>0 : 正常</returns>
        ///<returns>-9999 : 異常</returns>
        public RetValue UpdateExternalSequence(Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "ExternalNumberSetting.UpdateExternalSequence()");

            // Same order as UpdateExternalGroup: store the sequence rows first, then run, then
            // check ReturnData.
            _sqlExternalNumberSetting.DataExternalNumberSettingModel.ColExternalSequenceNumberSettingModel = colExternalSequenceSettingModel;
            SQLiteDBConnection.ExecTransCommand(_sqlExternalNumberSetting.UpdateExternalSequenceExecTrans, 0, 1000, false);

            if (_sqlExternalNumberSetting.ReturnData == RetValue.NOERR)
            {
                return RetValue.NOERR;
            }
            else
            {
                return RetValue.ERR;
            }
        }

        /// <summary>
        /// 外部入力装置情報（カメラ）更新
        /// </summary>
        /// <param name="colExternalCameraSettingModel">外部入力装置情報（カメラ）</param>
        /// <returns>0 : 正常</returns>
        ///<returns>-9999 : 異常</returns>
        public RetValue UpdateExternalCamera(Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "ExternalNumberSetting.UpdateExternalCamera()");

            // Same order as UpdateExternalGroup: store the camera rows first, then run, then check
            // ReturnData.
            _sqlExternalNumberSetting.DataExternalNumberSettingModel.ColExternalCameraNumberSettingModel = colExternalCameraSettingModel;
            SQLiteDBConnection.ExecTransCommand(_sqlExternalNumberSetting.UpdateExternalCameraExecTrans, 0, 1000, false);

            if (_sqlExternalNumberSetting.ReturnData == RetValue.NOERR)
            {
                return RetValue.NOERR;
            }
            else
            {
                return RetValue.ERR;
            }
        }
        #endregion 公開メソッド

        #region IDisposableメンバ

        public void Dispose()
        {
            Dispose(true);
            // This class declares no finalizer. The call only stops one from running if a derived
            // class adds one.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Setting the field to null after disposal makes a second Dispose call skip the
                // helper.
                if (_sqlExternalNumberSetting != null)
                {
                    _sqlExternalNumberSetting.Dispose();
                    _sqlExternalNumberSetting = null;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// HDD詳細設定処理クラス
    /// </summary>
    public class HDDAdvancedSetting : IDisposable
    {
        #region フィールド

        /// <summary>
        /// Holds the input list for Set and the result dictionary for Get. Both go through this one
        /// helper.
        /// </summary>
        private SqlHDDAdvancedSetting _sqlHDDAdvancedSetting = null; //DBアクセスクラス

        /// <summary>
        /// Set once Dispose(bool) has run, so later calls do nothing.
        /// </summary>
        private bool disposedValue;

        #endregion フィールド

        #region コンストラクタ

        public HDDAdvancedSetting()
        {
            _sqlHDDAdvancedSetting = new SqlHDDAdvancedSetting();
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// HDD閾値設定の設定
        /// </summary>
        /// <param name="hddAdvancedSettingModelList">HDDスケジュール拡張設定DataModelリスト</param>
        public void SetHDDAdvancedSetting(List<HDDAdvancedSettingModel> hddAdvancedSettingModelList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "HDDThresholdMessageSetting.SetHDDThresholdMessageSetting()");

            // The list must be assigned before the run, because the helper's method receives no
            // data from this class.
            _sqlHDDAdvancedSetting.HDDAdvancedSettingModelList = hddAdvancedSettingModelList;
            SQLiteDBConnection.ExecTransCommand(_sqlHDDAdvancedSetting.SetHDDAdvancedSetting, 0, 1000, false);
        }

        /// <summary>
        /// HDD閾値設定の取得
        /// </summary>
        /// <param name="hddAdvancedSettingModelList">HDDスケジュール拡張設定DataModel辞書(KEY:型番,VALUE:HDDスケジュール拡張設定DataModelリスト)</param>
        public void GetHDDAdvancedSetting(out Dictionary<string, List<HDDAdvancedSettingModel>> hddAdvancedSettingModelList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "HDDThresholdMessageSetting.GetHDDAdvancedSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlHDDAdvancedSetting.GetHDDAdvancedSetting, 0, 1000, false);
            // The dictionary is read only after the run has filled it. Each string key maps to a
            // list of models, as the parameter comment describes.
            hddAdvancedSettingModelList = _sqlHDDAdvancedSetting.HDDAdvancedSettingModelDic;
        }

        /// <summary>
        /// 機器定義ファイルに含まれないHDD詳細設定データを削除
        /// </summary>
        /// <param name="xmlHDDModelHasIDListDic">型番＋フォーマット＋ID組合せのリストの辞書(KEY:型番,VALUE:[フォーマット＋ID])</param>
        public void DeleteNotInXmlHDDAvdancedSetting(Dictionary<string, List<int>> xmlHDDModelHasIDListDic)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "HDDThresholdMessageSetting.DeleteHDDAvdancedSetting()");

            // The dictionary of string keys to integer lists must be on the helper before the
            // delete runs, for the same reason as in SetHDDAdvancedSetting.
            _sqlHDDAdvancedSetting.XMLHDDModelHasIDListDic = xmlHDDModelHasIDListDic;
            SQLiteDBConnection.ExecTransCommand(_sqlHDDAdvancedSetting.DeleteNotInXmlHDDAvdancedSetting, 0, 1000, false);
        }

        /// <summary>
        /// 使用するリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージドオブジェクトの場合 true、アンマネージ リソースの場合 false</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag is set even when disposing is false. After that, no call can dispose the
            // helper.
            if (!disposedValue)
            {
                if (disposing && _sqlHDDAdvancedSetting != null)
                {
                    _sqlHDDAdvancedSetting.Dispose();
                    _sqlHDDAdvancedSetting = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion 公開メソッド
    }

    /// <summary>
    /// HDD情報取得時の設定を処理するクラス
    /// </summary>
    public class HDDGetInfoSetting : IDisposable
    {
        #region フィールド

        /// <summary>
        /// Shared by Get and Update. Both use its HDDGetInfoSettingModel property, as output and as
        /// input.
        /// </summary>
        private SqlHDDGetInfoSetting _sqlHDDGetInfoSetting = null; //DBアクセスクラス
        private bool disposedValue;

        #endregion フィールド

        #region コンストラクタ

        public HDDGetInfoSetting()
        {
            _sqlHDDGetInfoSetting = new SqlHDDGetInfoSetting();
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// HDD情報取得時の設定の取得
        /// </summary>
        /// <param name="hddGetInfoSettingModel">HDD情報取得時の設定DataModel</param>
        public void GetHDDGetInfoSetting(out HDDGetInfoSettingModel hddGetInfoSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "HDDGetInfoSetting.GetHDDGetInfoSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlHDDGetInfoSetting.GetHDDGetInfoSetting, 0, 1000, false);
            // The model is valid only after the run. Whatever object the helper holds is handed
            // out directly.
            hddGetInfoSettingModel = _sqlHDDGetInfoSetting.HDDGetInfoSettingModel;
        }

        /// <summary>
        /// HDD情報取得時の設定の更新
        /// </summary>
        /// <param name="hddGetInfoSettingModel">HDD情報取得時の設定DataModel</param>
        public void UpdateHDDGetInfoSetting(HDDGetInfoSettingModel hddGetInfoSettingModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "HDDGetInfoSetting.UpdateHDDGetInfoSetting()");

            // The same property that Get reads is overwritten here as the update input before the
            // run.
            _sqlHDDGetInfoSetting.HDDGetInfoSettingModel = hddGetInfoSettingModel;
            SQLiteDBConnection.ExecTransCommand(_sqlHDDGetInfoSetting.UpdateHDDGetInfoSetting, 0, 1000, false);
        }

        /// <summary>
        /// 使用するリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージドオブジェクトの場合 true、アンマネージ リソースの場合 false</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing && _sqlHDDGetInfoSetting != null)
                {
                    _sqlHDDGetInfoSetting.Dispose();
                    _sqlHDDGetInfoSetting = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion 公開メソッド
    }

    /// <summary>
    /// HDD閾値通知メッセージ設定クラス
    /// </summary>
    public class HDDThresholdMessageSetting : IDisposable
    {
        #region フィールド

        /// <summary>
        /// Its HDDThresholdMsgSettingModelList property serves as the input of Set and the output
        /// of Get.
        /// </summary>
        private SqlHDDThresholdMessageSetting _sqlHDDThresholdMessageSetting = null; //DBアクセスクラス
        private bool disposedValue;

        #endregion フィールド

        #region コンストラクタ

        public HDDThresholdMessageSetting()
        {
            _sqlHDDThresholdMessageSetting = new SqlHDDThresholdMessageSetting();
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// HDD閾値設定の設定
        /// </summary>
        /// <param name="hddThresholdMsgSettingList">HDD閾値設定DataModelリスト</param>
        public void SetHDDThresholdMessageSetting(List<HDDThresholdMessageSettingModel> hddThresholdMsgSettingList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "HDDThresholdMessageSetting.SetHDDThresholdMessageSetting()");

            _sqlHDDThresholdMessageSetting.HDDThresholdMsgSettingModelList = hddThresholdMsgSettingList;
            // The list must be set before this call, because the helper's set method reads it from
            // that property.
            SQLiteDBConnection.ExecTransCommand(_sqlHDDThresholdMessageSetting.SetHDDThresholdMessageSetting, 0, 1000, false);
        }

        /// <summary>
        /// HDD閾値設定の取得
        /// </summary>
        /// <param name="hddThresholdMsgSettingList">HDD閾値設定DataModelリスト</param>
        public void GetHDDThresholdMessageSetting(out List<HDDThresholdMessageSettingModel> hddThresholdMsgSettingList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "HDDThresholdMessageSetting.GetHDDThresholdMessageSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlHDDThresholdMessageSetting.GetHDDThresholdMessageSetting, 0, 1000, false);
            // The result comes from the same list property that Set writes, filled by the get
            // method that just ran.
            hddThresholdMsgSettingList = _sqlHDDThresholdMessageSetting.HDDThresholdMsgSettingModelList;
        }

        /// <summary>
        /// 使用するリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージドオブジェクトの場合 true、アンマネージ リソースの場合 false</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing && _sqlHDDThresholdMessageSetting != null)
                {
                    _sqlHDDThresholdMessageSetting.Dispose();
                    _sqlHDDThresholdMessageSetting = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion 公開メソッド
    }

    /// <summary>
    /// 個人グループの設定を処理します。
    /// </summary>
    public class IndividualGroupSetting : IDisposable
    {
        #region フィールド

        /// <summary>
        /// Add, Update, UpdateOrder and Delete each replace this field with a new helper.
        /// GetIndividualGroupListForUserSeq uses whichever helper is current, which is the one from
        /// the constructor if none of those ran.
        /// </summary>
        private SqlIndividualGroupSetting _sqlIndividualGroupSetting = null; //DBアクセスクラス
        private bool disposedValue;

        #endregion フィールド

        #region コンストラクタ
        public IndividualGroupSetting()
        {
            _sqlIndividualGroupSetting = new SqlIndividualGroupSetting();
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary>
        /// 個人グループ設定情報（カメラグループ枠）を設定する
        /// </summary>
        /// <param name="groupData">更新する内容を格納したDataModel</param>
        /// <returns>0 : 正常 -9999 : 異常</returns>
        public int AddIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "IndividualGroupSetting.AddIndividualGroupSetting()");

            // Null is rejected before the helper is replaced, so a bad call leaves the current
            // helper untouched.
            if (groupData == null) { throw new ArgumentNullException("groupData"); }

            // A new helper is created so its collection holds only this call's group, not items
            // added by earlier calls.
            _sqlIndividualGroupSetting = new SqlIndividualGroupSetting();
            _sqlIndividualGroupSetting.IndividualGroupSettingCollection.Add(groupData);
            SQLiteDBConnection.ExecTransCommand(_sqlIndividualGroupSetting.AddIndividualGroupSettingInfo, 0, 1000, false);
            // The status comes from the helper after the run. The doc comment gives 0 as normal
            // and -9999 as abnormal.
            return _sqlIndividualGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// 個人グループ設定情報（カメラグループ枠）を更新する
        /// </summary>
        /// <param name="groupData">更新する内容を格納したDataModel</param>
        /// <returns>0 : 正常 -9999 : 異常</returns>
        public int UpdateIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "IndividualGroupSetting.UpdateIndividualGroupSetting()");

            if (groupData == null) { throw new ArgumentNullException("groupData"); }

            // Same steps as AddIndividualGroupSetting, but the helper runs its update method on
            // the single queued group.
            _sqlIndividualGroupSetting = new SqlIndividualGroupSetting();
            _sqlIndividualGroupSetting.IndividualGroupSettingCollection.Add(groupData);
            SQLiteDBConnection.ExecTransCommand(_sqlIndividualGroupSetting.UpdateIndividualGroupSettingInfo, 0, 1000, false);
            return _sqlIndividualGroupSetting.DataConfirmation;
        }


        /// <summary>
        /// 個人グループ設定情報（カメラグループ枠）表示位置を更新する
        /// </summary>
        /// <param name="groupsData">更新する表示位置が変更された個人グループのリスト</param>
        /// <returns>0 : 正常 -9999 : 異常</returns>
        public int UpdateIndividualGroupSettingOfListOfOrder(List<IndividualGroupSettingModel> groupsData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "IndividualGroupSetting.UpdateIndividualGroupSettingOfListOfOrder()");

            if (groupsData == null) { throw new ArgumentNullException("groupsData"); }

            // All groups go into one new helper so the order update runs once for the whole list.
            // An empty list is accepted and still runs.
            _sqlIndividualGroupSetting = new SqlIndividualGroupSetting();
            foreach (var groupData in groupsData)
            {
                _sqlIndividualGroupSetting.IndividualGroupSettingCollection.Add(groupData);
            }

            SQLiteDBConnection.ExecTransCommand(_sqlIndividualGroupSetting.UpdateIndividualGroupSettingOfListOfOrderInfo, 0, 1000, false);
            return _sqlIndividualGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// 個人グループ設定情報（カメラグループ枠）を削除します。
        /// </summary>
        /// <param name="IndividualGroupSeqCol">削除する個人グループSEQリスト</param>
        public void DeleteIndividualGroupSetting(Collection<int> IndividualGroupSeqCol)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "IndividualGroupSetting.DeleteIndividualGroupSetting()");

            // Both null and an empty collection throw before the helper is replaced, so an empty
            // delete never reaches the database call.
            if (IndividualGroupSeqCol == null) { throw new ArgumentNullException("IndividualGroupSeqCol"); }
            if (IndividualGroupSeqCol.Count == 0) { throw new ArgumentException("IndividualGroupSeqCollection"); }

            _sqlIndividualGroupSetting = new SqlIndividualGroupSetting();
            // The caller's collection itself is given to the helper as the list of sequence
            // numbers to delete.
            _sqlIndividualGroupSetting.IndividualGroupSeqCollection = IndividualGroupSeqCol;
            SQLiteDBConnection.ExecTransCommand(_sqlIndividualGroupSetting.DeleteIndividualGroupSettingInfo, 0, 1000, false);
        }

        /// <summary>
        /// 指定したユーザーSEQの個人グループのリストを返します。
        /// </summary>
        /// <param name="userSeq">ユーザSEQ</param>
        /// <param name="individualGroup">Modelクラスにつめられた、該当ユーザSEQの個人グループリスト</param>
        /// <returns>0 : 指定したユーザーSEQにに紐づく個人グループの情報を取得できました。
        /// 1 : 指定したユーザーSEQにに紐づく個人グループの情報を取得できませんでした。</returns>
        public int GetIndividualGroupListForUserSeq(int userSeq, out Collection<IndividualGroupModel> individualGroup)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "Camera.GetGroupList()");

            // The initial values are only defaults. Both branches below overwrite ret, and
            // individualGroup is always set before returning.
            int ret = 1;
            individualGroup = null;

            // ユーザーSEQの設定
            _sqlIndividualGroupSetting.TargetUserSeq = userSeq;

            SQLiteDBConnection.ExecTransCommand(_sqlIndividualGroupSetting.GetIndividualGroupListForUserSeq, 0, 1000, false);
            // The count decides the return code. For example, 0 groups returns 1 and 2 groups
            // returns 0.
            if (_sqlIndividualGroupSetting.IndividualGroupModels.Count == 0)
            {
                ret = 1;
            }
            else
            {
                ret = 0;
            }
            // The collection is returned even when empty, so callers get an empty collection
            // rather than null in the 1 case.
            individualGroup = _sqlIndividualGroupSetting.IndividualGroupModels;
            return ret;
        }

        /// <summary>
        /// 使用するリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージドオブジェクトの場合 true、アンマネージ リソースの場合 false</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing && _sqlIndividualGroupSetting != null)
                {
                    // Only the current helper is disposed here. That is the one left by the most
                    // recent Add, Update, Order or Delete call.
                    _sqlIndividualGroupSetting.Dispose();
                    _sqlIndividualGroupSetting = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion 公開メソッド
    }

    /// <summary>
    /// IP設定クラス
    /// </summary>
    public class IPSetting
    {
        #region フィールド

        #region 定数

        /// <summary>
        /// A MAC address is 6 bytes, which is 12 hexadecimal digits. This length is used to restore
        /// leading zeros lost when the address passes through a number.
        /// </summary>
        private const int MAC_ADDRESS_LENGTH = 12;

        #endregion

        /// <summary>
        /// The auto-assignment parameters. They are read by SearchNetWorkIPAutoSetting and
        /// SetNetWorkIPAutoSetting, so those methods need the constructor that takes parameters.
        /// </summary>
        private IPAddressAutoParameters _param;

        #endregion
        #region コンストラクタ

        public IPSetting()
        {
            // 何も行わない
        }

        /// <summary>
        /// Stores the parameters used by the two network methods that take no parameter argument.
        /// </summary>
        public IPSetting(IPAddressAutoParameters param)
        {
            this._param = param;
        }

        #endregion

        /// <summary>
        /// Builds device data for the flagged equipment, then asks the SDK to assign addresses
        /// automatically. It uses Order, StartIPAddress, HTTPPort, Gateway, SubnetMask and
        /// PingTargetCount from _param, which are logged below.
        /// </summary>
        public ErrorCode SearchNetWorkIPAutoSetting(ObservableCollection<EquipmentSettingDataModel> defaultEquipmentList, EasyIpSetting easyIpSettingInfo)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.Information, "Default device count = " + defaultEquipmentList.Count);

            // Only equipment with DefaultIPFlg set appears in the array, so the array can be
            // shorter than the list logged above.
            DeviceData[] defaultDeviceDatas = CreateDeviceDataByIPAuto(defaultEquipmentList, _param);

            // When nothing is flagged, the SDK is never called and NOERR is returned directly.
            if (defaultDeviceDatas.Length == 0)
            {
                return ErrorCode.NOERR;
            }
            APLog.PrintEx("Setting", APLog.LogLevel.Information,
                 "Default device count = " + defaultDeviceDatas.Length +
                  ", Param Order = " + _param.Order +
                  ", Param StartIPAddress = " + _param.StartIPAddress +
                  ", Param HTTPPort = " + _param.HTTPPort +
                  ", Param Gateway = " + _param.Gateway +
                  ", Param SubnetMask = " + _param.SubnetMask +
                  ", Param PingTargetCount = " + _param.PingTargetCount
             );

            // IP自動割当実行
            return easyIpSettingInfo.AssignIPAddressAuto(defaultDeviceDatas, _param);
        }

        /// <summary>
        /// Applies addresses already held in each DeviceData through SetupIPAddress. Unlike the
        /// search method, it adjusts two-port recorders first, and it calls the SDK even when the
        /// array is empty.
        /// </summary>
        public ErrorCode SetNetWorkIPAutoSetting(ObservableCollection<EquipmentSettingDataModel> defaultEquipmentList, EasyIpSetting easyIpSettingInfo)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.Information, "Default device count = " + defaultEquipmentList.Count);

            DeviceData[] defaultDeviceDatas = CreateDeviceDataByIPAuto(defaultEquipmentList, _param);

            for (int defaultDeviceDatasCnt = 0; defaultDeviceDatasCnt < defaultDeviceDatas.Length; defaultDeviceDatasCnt++)
            {
                // Entries are checked for null, and so is ModelName, before the model test. Only
                // models that NxSeriesCommon reports as two-port recorders are changed.
                if (defaultDeviceDatas[defaultDeviceDatasCnt] != null &&
                    defaultDeviceDatas[defaultDeviceDatasCnt].ModelName != null &&
                    NxSeriesCommon.IsTwoPortRecoder(defaultDeviceDatas[defaultDeviceDatasCnt].ModelName))
                {
                    // 二口機器はIP割り当て指定MACアドレス-1をする
                    string MacAddress =
                        Convert.ToString(Convert.ToInt64(defaultDeviceDatas[defaultDeviceDatasCnt].MACAddress.ToString(), 16) - 1, 16).ToUpper().PadLeft(MAC_ADDRESS_LENGTH, '0');
                    // The MAC text is read as a 64-bit hexadecimal number, reduced by one, written
                    // back in hex, made uppercase and left-padded to 12 digits. For example,
                    // 0080F0123457 becomes 80f0123456, then 0080F0123456. A borrow carries across
                    // bytes, so 0080F0123400 becomes 0080F01233FF.
                    defaultDeviceDatas[defaultDeviceDatasCnt].MACAddress = PhysicalAddress.Parse(MacAddress);
                }
            }

            // Logs the count actually sent to the SDK, which is the number of flagged devices.
            APLog.PrintEx("Setting", APLog.LogLevel.Information, "Default device count = " + defaultDeviceDatas.Length);

            // IP割当実行
            return easyIpSettingInfo.SetupIPAddress(defaultDeviceDatas);
        }

        /// <summary>
        /// The parameter object is passed in rather than read from _param, so this method also
        /// works on an instance built with the parameterless constructor.
        /// </summary>
        public DeviceData[] CreateDeviceDataByIPAuto(ObservableCollection<EquipmentSettingDataModel> defaultEquipmentList, IPAddressAutoParameters param)
        {
            // 一時リストの生成
            List<EquipmentSettingDataModel> defaultEquipmentListTemp= new List<EquipmentSettingDataModel>();

            // The first pass keeps only flagged equipment, preserving order. For example, flags
            // true, false, true give a two-element array holding the first and third items.
            for (int defCnt = 0; defCnt < defaultEquipmentList.Count; defCnt++)
            {
                // IP変更するかチェック機器のみリスト作成
                if (defaultEquipmentList[defCnt].DefaultIPFlg)
                {
                    defaultEquipmentListTemp.Add(defaultEquipmentList[defCnt]);
                }
            }

            // The array is sized from the filtered list, so every slot is filled in the loop
            // below.
            DeviceData[] deviceData = new DeviceData[defaultEquipmentListTemp.Count];

            for (int defCnt = 0; defCnt < defaultEquipmentListTemp.Count; defCnt++)
            {
                // IP変更機器取得
                deviceData[defCnt] = defaultEquipmentListTemp[defCnt].DeviceData.Clone();
                // Gateway and SubnetMask are set on the clone of each device's DeviceData. Every
                // selected device gets the same values from param.
                deviceData[defCnt].Gateway = param.Gateway;
                deviceData[defCnt].SubnetMask = param.SubnetMask;

                // NXシリーズの場合は固定でよい
                if (defaultEquipmentListTemp[defCnt] != null &&
                    defaultEquipmentListTemp[defCnt].ModelName != null &&
                    !NxSeriesCommon.IsNxSeries(defaultEquipmentListTemp[defCnt].ModelName))
                {
                    // NX以外の場合
                    deviceData[defCnt].ConnectMode = ConnectMode.Normal;
                    // Non-NX models are forced to ConnectMode.Normal and DnsMode.None. NX models,
                    // and entries with a null ModelName, keep the modes their cloned data already
                    // held.
                    deviceData[defCnt].DnsMode = DnsMode.None;
                }
            }
            // The returned array is in the same order as the flagged equipment in the input list.
            return deviceData;
        }
         
        /// <summary>
        /// Sends caller-supplied DeviceData to the SDK singleton, with progress and completion
        /// handlers attached. Unlike the other paths, the mode changes here are made directly on
        /// the caller's array elements.
        /// </summary>
        public ErrorCode SetupIPAddress(DeviceData[] targetDeviceDatas, IPAddressSetupProgressChangedEventHandler eventChangedIPAddress, IPAddressSetupCompletedEventHandler eventCompletedChangedIPAddress)
        {
            // BackgroundWorkerへイベント設定
            EquipmentDetection.CompEventIPAddrSet = eventCompletedChangedIPAddress;
            // Both handlers are stored on EquipmentDetection first, and those stored handlers are
            // what get subscribed below.
            EquipmentDetection.ChangeEventIPAddrSet = eventChangedIPAddress;

            // PSSSDK設定
            EasyIpSetting instance = EasyIpSetting.GetInstance();

            // BackgroundWorkerへイベント設定
            instance.IPAddressSetupCompleted += EquipmentDetection.CompEventIPAddrSet;
            // Subscriptions are made on the singleton before SetupIPAddress runs, so progress and
            // completion events raised by that call reach the handlers.
            instance.IPAddressSetupProgressChanged += EquipmentDetection.ChangeEventIPAddrSet;

            // 接続モード、DNS検出モードの設定
            foreach (DeviceData deviceData in targetDeviceDatas)
            {
                // NXシリーズの場合は固定でよい
                if (deviceData.ModelName != null &&
                    !NxSeriesCommon.IsNxSeries(deviceData.ModelName))
                {
                    //NX以外の場合
                    deviceData.ConnectMode = ConnectMode.Normal;
                    deviceData.DnsMode = DnsMode.None;
                }
            }
            // Gateway and subnet values are not touched here, only the modes. The SDK uses
            // whatever addresses the caller put in each DeviceData.
            return instance.SetupIPAddress(targetDeviceDatas);
        }
    }
}
