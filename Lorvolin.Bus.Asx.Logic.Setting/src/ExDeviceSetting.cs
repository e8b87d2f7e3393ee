/*
 * Reads and writes external-device settings and linkage records by handing methods of an
 * SqlExDeviceSetting helper to SQLiteDBConnection.ExecTransCommand. Each operation follows the
 * same order: put inputs on the helper, run one of its methods inside that call, then read results
 * back from its properties (ExDeviceSettingInfo, ExDeviceLinkageList, DataConfirmation,
 * ExdLinkageID). The read methods use whichever helper is current, while the write and delete
 * methods first replace it with a new instance. Dispose releases the helper held at that moment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 外部装置連動関連の機能クラス
    /// </summary>
    public class ExDeviceSetting : IDisposable
    {
        /// <summary>
        /// One helper carries both the inputs and the outputs of a transaction, so its properties
        /// must be set before the ExecTransCommand call and read only after it returns.
        /// </summary>
        private SqlExDeviceSetting _sqlExDeviceSetting;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExDeviceSetting()
        {
            // Created here so that the read methods work even if no write or delete method has run
            // yet.
            _sqlExDeviceSetting = new SqlExDeviceSetting();
        }

        /// <summary>
        /// 外部装置連動情報を取得する
        /// </summary>
        /// <param name="ExDeviceInfo">外部装置連動情報のリスト</param>
        /// <returns>
        ///   0:正常
        ///  -1:異常
        /// </returns>
        public int GetExDeviceSetting(out ExDeviceSettingModel.ExDeviceSetting ExDeviceInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "ExDeviceLinkageSetting.GetExDeviceLinkageSetting()");

            // The helper method is passed as a delegate, and ExecTransCommand runs it with the
            // arguments 0, 1000 and false.
            SQLiteDBConnection.ExecTransCommand(_sqlExDeviceSetting.GetExDeviceSettingExecTrans, 0, 1000, false);

            // The out value is whatever the helper left in ExDeviceSettingInfo after the
            // transaction.
            ExDeviceInfo = _sqlExDeviceSetting.ExDeviceSettingInfo;

            // Every path through this method returns 0.
            return 0;
        }

        /// <summary>
        /// 外部装置情報を更新する
        /// </summary>
        /// <param name="ExDeviceInfo">更新する外部装置情報</param>
        /// <returns>
        ///   0:正常
        ///  -1:異常
        ///   1:データ重複
        /// </returns>
        public int SetExDeviceSetting(ExDeviceSettingModel.ExDeviceSetting ExDeviceInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "GroupSetting.SetExDeviceSetting()");

            // A fresh helper keeps lists, flags and DataConfirmation from earlier calls out of
            // this update.
            _sqlExDeviceSetting = new SqlExDeviceSetting();

            _sqlExDeviceSetting.ExDeviceSettingInfo = ExDeviceInfo;

            SQLiteDBConnection.ExecTransCommand(_sqlExDeviceSetting.UpdateExDeviceSettingInfo, 0, 1000, false);

            // The result code comes from the helper, and the documented values are 0, -1 and 1.
            return _sqlExDeviceSetting.DataConfirmation;
        }

        /// <summary>
        /// 外部装置連動情報の一覧を取得する
        /// </summary>
        /// <param name="exDeviceLinkageInfo">外部装置連動情報の一覧のリスト</param>
        /// <returns>
        ///   0:正常
        ///  -1:異常
        /// </returns>
        public int GetExDeviceLinkage(out List<ExDeviceLinkageModel> exDeviceLinkageInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "ExDeviceSetting.GetExDeviceLinkageSetting()");

            // This runs on the current helper, so after a write or delete call it is the instance
            // that call created.
            SQLiteDBConnection.ExecTransCommand(_sqlExDeviceSetting.GetExDeviceLinkage, 0, 1000, false);

            exDeviceLinkageInfo = _sqlExDeviceSetting.ExDeviceLinkageList;

            return 0;
        }

        /// <summary>
        /// 外部装置連動情報を保存する
        /// </summary>
        /// <param name="exDeviceLinkageInfo">保存する外部装置連動情報</param>
        /// <param name="updateFlg">保存がOKした場合、リストを更新する
        /// True :更新する
        /// False:更新しない
        /// </param>
        /// <param name="duplicationID">重複している外部装置ID</param>
        /// <returns>
        ///   0:正常
        ///  -1:異常
        ///   1:データ重複
        ///   2:上限数を超過
        /// </returns>
        public int SetExDeviceLinkage(ExDeviceLinkageModel exDeviceLinkageInfo, bool updateFlg, ref int duplicationID)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "ExDeviceSetting.SetExDeviceSetting()");

            _sqlExDeviceSetting = new SqlExDeviceSetting();

            // The helper takes a list, so the single model is wrapped in a list of one entry.
            List<ExDeviceLinkageModel> exDeviceLinkageList = new List<ExDeviceLinkageModel>();
            exDeviceLinkageList.Add(exDeviceLinkageInfo);
            _sqlExDeviceSetting.ExDeviceLinkageList = exDeviceLinkageList;
            _sqlExDeviceSetting.UpdateFlg = updateFlg;

            // 外部装置連動情報を保存
            SQLiteDBConnection.ExecTransCommand(_sqlExDeviceSetting.SetExDeviceLinkageInfo, 0, 1000, false);

            // 上限数超過
            if (_sqlExDeviceSetting.DataConfirmation == 2)
            {
                // A DataConfirmation of 2 means the upper limit would be exceeded, so the method
                // returns before any camera or mail rows are saved.
                return _sqlExDeviceSetting.DataConfirmation;
            }

            // カメラ情報を保存
            if (_sqlExDeviceSetting.ExdLinkageID != -1)
            {
                // An ExdLinkageID of -1 skips the child rows. Otherwise the camera IDs and mail
                // settings from the same model are saved in two separate transactions, cameras
                // first.
                _sqlExDeviceSetting.CamIDList = exDeviceLinkageInfo.CamIDList;
                _sqlExDeviceSetting.MailSettingList = exDeviceLinkageInfo.MailSettingList;
                SQLiteDBConnection.ExecTransCommand(_sqlExDeviceSetting.AddLinkageCamInfo, 0, 1000, false);
                SQLiteDBConnection.ExecTransCommand(_sqlExDeviceSetting.AddMailSettingInfo, 0, 1000, false);
            }

            // The code returned is DataConfirmation as it stands after the save and any child-row
            // calls.
            return _sqlExDeviceSetting.DataConfirmation;
        }

        /// <summary>
        /// 外部装置連動情報を削除する
        /// </summary>
        /// <param name="idList">削除する外部装置連動情報のIDリスト</param>
        public void DeleteExDeviceLinkage(Collection<int> idList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "ExDeviceSetting.DeleteExDeviceLinkage()");

            // A null list or an empty one is rejected before any database work starts. The
            // exception parameter names are used as they stand.
            if (idList == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }

            if (idList.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlExDeviceSetting = new SqlExDeviceSetting();

            // The helper reads the IDs to delete from DeleteIDList during the transaction.
            _sqlExDeviceSetting.DeleteIDList = idList;

            SQLiteDBConnection.ExecTransCommand(_sqlExDeviceSetting.DeleteExDeviceLinkageInfo, 0, 1000, false);
        }

        /// <summary>
        /// 設備管理画面の設備情報に存在しない外部装置連動情報を削除する
        /// </summary>
        public void DeleteExDeviceLinkageFromEquipment()
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "ExDeviceSetting.DeleteExDeviceLinkageFromEquipmenID()");

            // Loads the registered equipment first through EquipmentSetting, so the delete is
            // checked against the list as read at this moment.
            Collection<EquipmentModel> regEquipments;
            EquipmentSetting _equSetting = new EquipmentSetting();
            _equSetting.GetEquipmentInfoList(out regEquipments);

            _sqlExDeviceSetting = new SqlExDeviceSetting();

            // The helper receives that list as RegEquipments before its delete method runs.
            _sqlExDeviceSetting.RegEquipments = regEquipments;

            SQLiteDBConnection.ExecTransCommand(_sqlExDeviceSetting.DeleteExDeviceLinkageInfoFromEquipment, 0, 1000, false);
        }

        /// <summary>
        /// 指定のカテゴリIDで登録されているすべての外部装置連動情報を削除する
        /// </summary>
        /// <param name="idList">削除するカテゴリIDのリスト</param>
        public void DeleteExDeviceLinkageFromCategoryID(Collection<int> idList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "ExDeviceSetting.DeleteExDeviceLinkageFromCategoryID()");

            // Uses the same null and empty checks as DeleteExDeviceLinkage, but the IDs here are
            // category IDs.
            if (idList == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }

            if (idList.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlExDeviceSetting = new SqlExDeviceSetting();

            _sqlExDeviceSetting.DeleteIDList = idList;

            // Deletes linkage records by category through DeleteIDList, not by linkage ID.
            SQLiteDBConnection.ExecTransCommand(_sqlExDeviceSetting.DeleteExDeviceLinkageInfoFromCategoryID, 0, 1000, false);
        }

        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // With the helper already released, the finalizer has no work left, so finalization is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        /// <param name="disposing">破棄するか否かを指定する値</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the helper is released, and only when called from Dispose(). Setting the field
            // to null means a second Dispose call skips it.
            if (disposing)
            {
                if (_sqlExDeviceSetting != null)
                {
                    _sqlExDeviceSetting.Dispose();
                    _sqlExDeviceSetting = null;
                }
            }
        }
    }
}
