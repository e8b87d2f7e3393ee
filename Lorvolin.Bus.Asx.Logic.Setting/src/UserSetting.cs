/*
 * User management and enabled-camera bookkeeping are carried out through one long-lived
 * SqlUserSetting helper held in sqlUserSetting. Each method loads inputs into helper properties
 * such as UserDataModels, CollectionUserDataModel, MaxUser, EquipmentId or CameraId, runs a helper
 * method through SQLiteDBConnection.ExecTransCommand, then reads results such as
 * CollectionUserDataModel, CollectionAllUserDataModel, RepetitionCount or EquipmentUsage. The
 * helper is shared, so values set by one call remain in place for later calls and for the public
 * pass-through properties. Adding or updating a user first runs the user-ID duplicate check, and
 * stops with result 2 when RepetitionCount is above zero. The merged user list is built by reading
 * two lists one after the other and copying fields between entries with matching UserSeq.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ユーザー設定クラスです。
    /// </summary>
    public class UserSetting : IDisposable
    {
        /// <summary>
        /// ユーザー設定のSQLクラス
        /// </summary>
        private SqlUserSetting sqlUserSetting;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public UserSetting()
        {
            this.sqlUserSetting = new SqlUserSetting();
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 各オブジェクトの開放
        /// </summary>
        /// <param name="disposing">ネイティブリソースとマネージリソースを開放もしくはマネージリソースのみ開放のフラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // When disposing is false nothing is released. Clearing the field makes a repeated
            // Dispose skip the release.
            if (disposing)
            {
                if (this.sqlUserSetting != null)
                {
                    this.sqlUserSetting.Dispose();
                    this.sqlUserSetting = null;
                }
            }
        }

        /// <summary>
        /// ユーザー情報の取得
        /// </summary>
        public Collection<UserSettingDataModel> CollectionUserDataModels
        {
            // These properties read and write the shared helper directly, so setting one changes
            // the input seen by the next helper callback.
            get { return sqlUserSetting.CollectionUserDataModel; }
            set { sqlUserSetting.CollectionUserDataModel = value; }
        }

        /// <summary>
        /// ユーザー情報の取得(管理者含む所属全て)
        /// </summary>
        public Collection<UserDataModel> CollectionAllUserDataModels
        {
            get { return sqlUserSetting.CollectionAllUserDataModel; }
            set { sqlUserSetting.CollectionAllUserDataModel = value; }
        }

        /// <summary>
        /// ユーザー情報の取得
        /// </summary>
        public UserSettingDataModel UserDataModels
        {
            get { return sqlUserSetting.UserDataModels; }
            set { sqlUserSetting.UserDataModels = value; }
        }

        /// <summary>
        /// ユーザー情報のユーザー名の一覧を取得
        /// </summary>
        /// <param name="colUserDataModel">「ユーザー情報」オブジェクト</param>
        /// <param name="colUserData2Model">AsUserDBの「ユーザー情報」オブジェクト</param>
        /// <returns>常に0</returns>
        public int GetUserList(ref Collection<UserSettingDataModel> colUserDataModel,
                               ref Collection<UserSettingDataModel> colUserData2Model)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.GetUserList()");

            // Each output is read from the helper's CollectionUserDataModel right after its own
            // callback, so these two calls must stay in this order.
            GetUserList2(out colUserDataModel);
            GetUserList2ForAsUserDB(out colUserData2Model);
            // For each entry of the first list, the first entry of the second list with the same
            // UserSeq supplies UserId, both passwords and AdminFlag. Entries without a match keep
            // their own values. For example, first-list seqs 1 and 2 against a second list holding
            // only seq 2 update only the entry for seq 2.
            foreach (UserSettingDataModel data1 in colUserDataModel)
            {
                foreach (UserSettingDataModel data2 in colUserData2Model)
                {
                    if (data1.UserSeq == data2.UserSeq)
                    {
                        data1.UserId = data2.UserId;
                        data1.NewPassword = data2.NewPassword;
                        data1.OldPassword = data2.OldPassword;
                        data1.AdminFlag = data2.AdminFlag;
                        break;
                    }
                }
            }

            // 0 is returned whatever the two list reads reported, including when both lists are
            // empty.
            return 0;
        }

        /// <summary>
        /// ユーザー情報のユーザー名の一覧を取得 AsUserDB
        /// </summary>
        /// <param name="colUserDataModel">「ユーザー情報」オブジェクト</param>
        /// <returns>0：成功、1：失敗</returns>
        public int GetUserList2ForAsUserDB(out Collection<UserSettingDataModel> colUserDataModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.GetUserList()");

            int returnValue = 1;

            // ユーザー情報を取得する
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(sqlUserSetting.User2ListForAsUserDBExecTrans), 0, 1000, true);

            // The new collection is replaced at once by the helper's collection, so the caller
            // receives the helper's property value.
            colUserDataModel = new Collection<UserSettingDataModel>();

            colUserDataModel = sqlUserSetting.CollectionUserDataModel;

            // Empty means 1 and non-empty means 0, so an empty user table is reported the same way
            // as a failure.
            if (colUserDataModel.Count == 0)
            {
                returnValue = 1;
            }
            else
            {
                returnValue = 0;
            }

            return returnValue;
        }

        /// <summary>
        /// ユーザー情報のユーザー名の一覧を取得
        /// </summary>
        /// <param name="colUserDataModel">「ユーザー情報」オブジェクト</param>
        /// <param name="maxUser">最大ユーザー数</param>
        /// <returns>0：成功、1：失敗</returns>
        public int GetUserList(out Collection<UserSettingDataModel> colUserDataModel, int maxUser)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.GetUserList()");

            int returnValue = 1;

            // MaxUser stays set on the shared helper after this call and is seen by later
            // callbacks.
            this.sqlUserSetting.MaxUser = maxUser;
            
            // ユーザー情報を取得する
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.UserListExecTrans), 0, 1000, true);

            colUserDataModel = new Collection<UserSettingDataModel>();

            colUserDataModel = this.sqlUserSetting.CollectionUserDataModel;

            if (colUserDataModel.Count == 0)
            {
                returnValue = 1;
            }
            else
            {
                returnValue = 0;
            }

            return returnValue;
        }

        /// <summary>
        /// ユーザー情報のユーザー名の一覧を取得
        /// </summary>
        /// <param name="colUserDataModel">「ユーザー情報」オブジェクト</param>
        /// <returns>0：成功、1：失敗</returns>
        public int GetUserList2(out Collection<UserSettingDataModel> colUserDataModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.GetUserList()");

            int returnValue = 1;

            // ユーザー情報を取得する
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.User2ListExecTrans), 0, 1000, true);

            colUserDataModel = new Collection<UserSettingDataModel>();

            colUserDataModel = this.sqlUserSetting.CollectionUserDataModel;

            if (colUserDataModel.Count == 0)
            {
                returnValue = 1;
            }
            else
            {
                returnValue = 0;
            }

            return returnValue;
        }

        /// <summary>
        /// ユーザー情報のユーザー名の一覧を取得(管理者含む所属全て)
        /// </summary>
        /// <param name="colAllUserDataModel">「ユーザー情報」オブジェクト</param>
        /// <param name="maxUser">最大ユーザー数</param>
        /// <returns>0：成功、1：失敗</returns>
        public int GetUserList(out Collection<UserDataModel> colAllUserDataModel, int maxUser)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.GetUserList()");

            int returnValue = 1;

            // Same as the other overload: MaxUser stays on the shared helper afterwards, and the
            // result is read from CollectionAllUserDataModel instead.
            this.sqlUserSetting.MaxUser = maxUser;

            // ユーザー情報を取得する
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.AllUserListExecTrans), 0, 1000, true);

            colAllUserDataModel = new Collection<UserDataModel>();

            colAllUserDataModel = this.sqlUserSetting.CollectionAllUserDataModel;

            if (colAllUserDataModel.Count == 0)
            {
                returnValue = 1;
            }
            else
            {
                returnValue = 0;
            }

            return returnValue;
        }

        /// <summary>
        /// ユーザー情報の追加
        /// </summary>
        /// <param name="userData">「ユーザー情報」オブジェクト</param>
        /// <returns>0：成功、2：重複</returns>
        public int AddUserInfo(UserSettingDataModel userData)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.AddUserInfo()");

            // Starting at 2 means the early return below reports a duplicate without any further
            // assignment.
            int result = 2;

            if (userData == null)
            {
                throw new ArgumentNullException("userData");
            }

            // ユーザーIDのシングルクォート（'）をダブルクォート（''）に変換
            userData.UserId = DBCommon.ConvertSingleQuote(userData.UserId);

            // ユーザーID重複チェック
            this.RepetitionUserIdCheck(userData);

            // 重複項目がある場合
            if (this.sqlUserSetting.RepetitionCount > 0)
            {
                // The caller's model has already had its UserId rewritten by the quote conversion,
                // even though nothing is added.
                return result;
            }

            // RepetitionUserIdCheck has already assigned this model, and assigning it again here
            // makes sure both add callbacks read it.
            this.UserDataModels = userData;

            try
            {
                // Two separate ExecTransCommand calls are made. The second runs only after the
                // first returns without throwing.
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.AddUserDataExecTrans), 0, 1000, true);
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.AddUserDataExecTrans2), 0, 1000, true);

                // result becomes 0 only after both calls succeed. An exception from either call
                // propagates unchanged.
                result = 0;
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// ユーザー情報の更新
        /// </summary>
        /// <param name="userData">「ユーザー情報」オブジェクト</param>
        /// <returns>0：成功、2：重複</returns>
        public int UpdateUserInfo(UserSettingDataModel userData)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.UpdateUserInfo()");

            int result = 2;

            if (userData == null)
            {
                throw new ArgumentNullException("userData");
            }

            // ユーザーIDのシングルクォート（'）をダブルクォート（''）に変換
            userData.UserId = DBCommon.ConvertSingleQuote(userData.UserId);

            // ユーザーID重複チェック
            this.RepetitionUserIdCheck(userData);

            // 重複項目がある場合
            if (this.sqlUserSetting.RepetitionCount > 0)
            {
                return result;
            }

            // 新パスワードと旧パスワードが異なっていた場合
            if (userData.NewPassword != userData.OldPassword)
            {
                userData.UpdatePassDateTime = DateTime.Now;
            }
            this.UserDataModels = userData;

            try
            {
                // An exception propagates unchanged and result is not set to 0.
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.UpdateUserDataExecTrans), 0, 1000, true);
                result = 0;
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// ユーザー情報の削除
        /// </summary>
        /// <param name="userData">「ユーザー情報」オブジェクトのコレクションクラス</param>
        public void DeleteUserInfo(Collection<UserSettingDataModel> userData)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.DeleteUserInfo()");

            if (userData == null)
            {
                throw new ArgumentNullException("userData");
            }

            // The caller's collection becomes the helper's CollectionUserDataModel, so
            // CollectionUserDataModels returns it afterwards. An empty collection is not rejected
            // here.
            this.sqlUserSetting.CollectionUserDataModel = userData;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.DeleteUserDataExecTrans), 0, 1000, true);
        }

        /// <summary>
        /// ユーザー情報の使用状況を確認する
        /// </summary>
        /// <param name="deleteUsers">削除されるユーザー情報</param>
        /// <returns>1：使用中、0：未使用</returns>
        public int ConfirmUserInfoUsage(Collection<UserSettingDataModel> deleteUsers)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.ConfirmUserInfoUsage()");

            if (deleteUsers == null)
            {
                throw new ArgumentNullException("userData");
            }

            // The initial 2 is always overwritten below, so the method only ever returns 0 or 1.
            int result = 2;
            this.sqlUserSetting.CollectionUserDataModel = deleteUsers;

            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.ConfirmAutoLogOnCheckExecTrans), 0, 1000, false);

            // Usage is read through RepetitionCount, the same counter the user-ID duplicate check
            // reports through.
            if (this.sqlUserSetting.RepetitionCount > 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// 有効カメラテーブルのカメラ使用状況を確認する
        /// </summary>
        /// <param name="equipment">カメラ情報</param>
        /// <returns>カメラ使用状況</returns>
        public EquipmentUsageStatus ConfirmEquipmentInfoUsageFromEnableCamera(EquipmentModel equipment)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlUserSetting.ConfirmEquipmentInfoUsageFromEnableCamera()");

            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            using (SqlEquipmentSetting sqlEquipment = new SqlEquipmentSetting())
            {
                // EquipmentId is the only input set for this check and stays on the shared helper
                // afterwards.
                this.sqlUserSetting.EquipmentId = equipment.EquipmentId;
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.GetCameraUsageFromEnableCamera), 0, 1000, false);

                // Both branches end up returning the helper's EquipmentUsage value.
                if (this.sqlUserSetting.EquipmentUsage != EquipmentUsageStatus.NotUse)
                {
                    return this.sqlUserSetting.EquipmentUsage;
                }
            }

            return EquipmentUsageStatus.NotUse;
        }

        /// <summary>
        /// 指定カメラIDで有効カメラテーブルからカメラ情報を1件削除
        /// </summary>
        /// <param name="equipment">カメラ情報</param>
        public void DeleteEnableFishEyeCameraFromTable(EquipmentModel equipment)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlUserSetting.DeleteEnableFishEyeCamera()");

            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // Each camera gets its own new SqlUserSetting carrying only its CameraId, so the
            // shared helper is left untouched. An empty CameraList runs no deletes.
            foreach (CameraModel camera in equipment.CameraList.Values)
            {
                SqlUserSetting userSetting = new SqlUserSetting { CameraId = camera.CameraId };
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(userSetting.DeleteEnableFishEyeCamera), 0, 1000, false);
            }
        }

        /// <summary>
        /// カメラID1で有効カメラテーブルへ登録
        /// </summary>
        /// <param name="equipment">カメラ情報</param>
        public void AddFishEyeCameraChannelOne(EquipmentModel equipment)
        {
            this.sqlUserSetting.EquipmentId = equipment.EquipmentId;
            // The camera registered is the CameraList entry looked up with the index value 1.
            this.sqlUserSetting.CameraId = equipment.CameraList[1].CameraId;

            using (SqlEquipmentSetting sqlEquipment = new SqlEquipmentSetting())
            {
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.AddEnableFishEyeCamera), 0, 1000, false);
            }
        }

        /// <summary>
        /// 全カメラIDで有効カメラテーブルへ登録
        /// </summary>
        /// <param name="equipment">カメラ情報</param>
        public void AddFishEyeCameraChannelAll(EquipmentModel equipment)
        {
            this.sqlUserSetting.EquipmentId = equipment.EquipmentId;

            using (SqlEquipmentSetting sqlEquipment = new SqlEquipmentSetting())
            {
                // CameraId is overwritten before each callback, with one ExecTransCommand per
                // camera. Afterwards the shared helper holds the last camera's id.
                foreach (CameraModel camera in equipment.CameraList.Values)
                {
                    this.sqlUserSetting.CameraId = camera.CameraId;
                    SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.AddEnableFishEyeCamera), 0, 1000, false);
                }
            }
        }

        /// <summary>
        /// カメラAll有効のチェック
        /// （カメラ情報とは別にDBで管理）
        /// </summary>
        /// <param name="equipment">カメラ情報</param>
        public void CheckAllEnable(EquipmentModel equipment)
        {
            // Only EquipmentId is set for this comparison. CameraId keeps whatever an earlier call
            // left on the shared helper.
            this.sqlUserSetting.EquipmentId = equipment.EquipmentId;

            using (SqlEquipmentSetting sqlEquipment = new SqlEquipmentSetting())
            {
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.CompareEnableCameraAndRegiCamera), 0, 1000, false);
            }
        }


        #region "プライベートメソッド"

        /// <summary>
        /// ユーザーIDの重複チェック
        /// </summary>
        /// <param name="userData">「ユーザー情報」オブジェクト</param>
        private void RepetitionUserIdCheck(UserSettingDataModel userData)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserSetting.RepetitionUserIdCheck()");

            if (userData == null)
            {
                throw new ArgumentNullException("userData");
            }

            // The model is placed on the shared helper so the check callback can read it. Callers
            // then read the outcome from RepetitionCount.
            this.UserDataModels = userData;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this.sqlUserSetting.RepetitionUserIdCheckExecTrans), 0, 1000, true);
        }

        #endregion
    }
}
