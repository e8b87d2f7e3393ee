/*
 * Serves the user-related remote calls: authentication, password changes, auto log-on, user lists,
 * admin user data, operation levels and directory-server settings, plus the equipment rules tied
 * to cameras a user may view. Each method builds a fresh helper (User, UserSetting,
 * AdminUserSetting, LevelSetting, ADConnectInfo or ADSetting), forwards its arguments, and returns
 * the helper's code unchanged. No state is kept on this object between calls, so calls need no
 * particular order. Parameters declared ref here are handed on as out, so whatever the caller
 * passes in is never read and is always replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    public partial class ASDBRemoteObject
    {
        #region ユーザー

        /// <summary>ユーザーを認証する（0:認証 それ以外:失敗）</summary>
        public int UserAuthentication(string userId, string password, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq)
        {
            // The using block disposes the User when the return leaves it, including when the call
            // throws.
            using (User user = new User())
            {
                // All four flags are passed as out, so the helper must assign each one and the
                // caller's starting values play no part in authentication.
                return user.UserAuthentication(userId, password, out adminFlag, out startMonitorStatus, out startGroupSeq, out startSequenceSeq);
            }
        }

        /// <summary>パスワードを変更する</summary>
        public int UpdatePassword(string userId, string oldPassword, string newPassword)
        {
            using (User user = new User())
            {
                return user.UpdatePassword(userId, oldPassword, newPassword);
            }
        }

        /// <summary>自動ログオンのユーザーを取得する</summary>
        public int GetAutoLogOnUserInfo(ref string userId, out int adminFlag, out int startMonitorStatus, out int startGroupSeq, out int startSequenceSeq)
        {
            using (User user = new User())
            {
                // userId is ref for the remote caller but out for the helper, so an id sent in is
                // ignored and overwritten with the auto log-on user's id.
                return user.GetAutoLogOnUserInfo(out userId, out adminFlag, out startMonitorStatus, out startGroupSeq, out startSequenceSeq);
            }
        }

        /// <summary>パスワードの有効期限が切れているか確認する</summary>
        public bool CheckLimitDateTime(string userId)
        {
            using (User user = new User())
            {
                // The second argument is always true, so a remote caller cannot choose the other
                // mode of the check.
                return user.CheckLimitDateTime(userId, true);
            }
        }

        /// <summary>全ユーザーを取得する</summary>
        public int GetAllUserInfo(out List<UserDataModel> userList)
        {
            using (User user = new User())
            {
                return user.GetAllUserInfo(out userList);
            }
        }

        /// <summary>ユーザー情報を取得する</summary>
        public int GetUserInfo(int userSeq, ref UserDataModel userInfo)
        {
            using (User user = new User())
            {
                // Whatever model the caller sent is replaced, even when the returned code reports
                // no match.
                return user.GetUserInfo(userSeq, out userInfo);
            }
        }

        /// <summary>ユーザーIDのユーザー通番を取得する（登録が無い場合 0）</summary>
        public int GetUserCheckInfo(string userId)
        {
            using (User user = new User())
            {
                return user.GetUserCheckInfo(userId);
            }
        }

        /// <summary>ユーザー一覧（ID・パスワードを含む）を取得する</summary>
        public int GetUserList(ref Collection<UserSettingDataModel> users)
        {
            // User list reads go through UserSetting rather than User, the class used for
            // authentication above.
            using (UserSetting setting = new UserSetting())
            {
                // The setting call needs a second collection, so a new local one is supplied each
                // time; whatever it receives is not passed back to the caller.
                Collection<UserSettingDataModel> idList = new Collection<UserSettingDataModel>();
                return setting.GetUserList(ref users, ref idList);
            }
        }

        /// <summary>ユーザーを登録する</summary>
        public int AddUserInfo(UserSettingDataModel userData)
        {
            using (UserSetting setting = new UserSetting())
            {
                return setting.AddUserInfo(userData);
            }
        }

        /// <summary>ユーザーを更新する</summary>
        public int UpdateUserInfo(UserSettingDataModel userData)
        {
            using (UserSetting setting = new UserSetting())
            {
                return setting.UpdateUserInfo(userData);
            }
        }

        /// <summary>機器が参照可能カメラで使用されているか確認する（EquipmentUsageStatus の値）</summary>
        public int ConfirmEquipmentInfoUsageFromEnableCamera(EquipmentModel equipment)
        {
            using (UserSetting setting = new UserSetting())
            {
                // The status from the setting call is cast to int so the remote caller compares
                // plain numbers.
                return (int)setting.ConfirmEquipmentInfoUsageFromEnableCamera(equipment);
            }
        }

        /// <summary>魚眼カメラのチャンネルを参照可能カメラから削除する</summary>
        public void DeleteEnableFishEyeCameraFromTable(EquipmentModel equipment)
        {
            using (UserSetting setting = new UserSetting())
            {
                // No status is returned; the caller only learns that the call finished, or gets
                // the exception it throws.
                setting.DeleteEnableFishEyeCameraFromTable(equipment);
            }
        }

        /// <summary>魚眼カメラのチャンネル（1つ）を参照可能カメラに加える</summary>
        public void AddFishEyeCameraChannelOne(EquipmentModel equipment)
        {
            using (UserSetting setting = new UserSetting())
            {
                // Adds the single-channel form; AddFishEyeCameraChannelAll below adds every
                // channel of the same equipment.
                setting.AddFishEyeCameraChannelOne(equipment);
            }
        }

        /// <summary>魚眼カメラのチャンネル（全て）を参照可能カメラに加える</summary>
        public void AddFishEyeCameraChannelAll(EquipmentModel equipment)
        {
            using (UserSetting setting = new UserSetting())
            {
                setting.AddFishEyeCameraChannelAll(equipment);
            }
        }

        /// <summary>全カメラ参照可能のユーザーに機器を加える</summary>
        public void CheckAllEnable(EquipmentModel equipment)
        {
            using (UserSetting setting = new UserSetting())
            {
                // Returns nothing, so success can only be judged by reading the user settings
                // again afterwards.
                setting.CheckAllEnable(equipment);
            }
        }

        /// <summary>管理者ユーザー情報を取得する</summary>
        public void GetAdminUserInfo(ref AdminUserSettingModel adminUserInfo)
        {
            using (AdminUserSetting setting = new AdminUserSetting())
            {
                // The method itself returns nothing, so the filled model coming back through ref
                // is the only result the caller gets.
                setting.GetAdminUserInfo(out adminUserInfo);
            }
        }

        /// <summary>管理者ユーザー情報を更新する</summary>
        public int UpdateAdminUserInfo(AdminUserSettingModel adminUserInfo)
        {
            using (AdminUserSetting setting = new AdminUserSetting())
            {
                return setting.UpdateAdminUserInfo(adminUserInfo);
            }
        }

        /// <summary>操作レベルを取得する</summary>
        public int GetLevelSetting(out Dictionary<int, LevelSettingModel> levels)
        {
            // A new LevelSetting is created for each call, so nothing from an earlier read carries
            // over to this one.
            return new LevelSetting().GetLevelSetting(out levels);
        }

        /// <summary>操作レベルを更新する</summary>
        public void UpdateLevelSetting(Dictionary<int, LevelSettingModel> levels)
        {
            // The whole dictionary keyed by int is handed over as one unit; no per-entry status
            // comes back.
            new LevelSetting().UpdateLevelSetting(levels);
        }

        /// <summary>ディレクトリサーバー（LDAP）接続情報を取得する</summary>
        public int GetADConnectInfo(ref ADConnectModel adConnect)
        {
            using (ADConnectInfo info = new ADConnectInfo())
            {
                // Connection information comes from ADConnectInfo, while GetADSetting below reads
                // the same model type through ADSetting.
                return info.GetADConnectInfo(out adConnect);
            }
        }

        /// <summary>ディレクトリサーバー設定を取得する</summary>
        public int GetADSetting(ref ADConnectModel adConnect)
        {
            using (ADSetting setting = new ADSetting())
            {
                return setting.GetADSetting(out adConnect);
            }
        }

        /// <summary>ディレクトリサーバー設定を更新する</summary>
        public int SetADSetting(ADConnectModel adConnect)
        {
            using (ADSetting setting = new ADSetting())
            {
                // The code from the setting call is returned unchanged to the remote caller.
                return setting.SetADSetting(adConnect);
            }
        }

        #endregion
    }
}
