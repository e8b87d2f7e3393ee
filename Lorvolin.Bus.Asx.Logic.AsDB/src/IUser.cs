using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    ///     AsDBとやり取りするインターフェース
    /// </summary>
    public interface IUser
    {
        /// <summary>
        ///     ユーザー認証処理
        /// </summary>
        /// <param name="userId">ユーザーID</param>
        /// <param name="password">パスワード</param>
        /// <param name="adminFlag">管理者権限フラグ</param>
        /// <param name="startMonitorStatus">起動時モニター状態</param>
        /// <param name="startGroupSeq">起動時グループ番号</param>
        /// <param name="startSequenceSeq">起動時シーケンス番号</param>
        /// <returns>RetOK: 認証成功、RetNG: 認証失敗</returns>
        int UserAuthentication(
            string userId,
            string password,
            out int adminFlag,
            out int startMonitorStatus,
            out int startGroupSeq,
            out int startSequenceSeq);

        /// <summary>
        ///     ユーザー情報を更新する
        /// </summary>
        /// <param name="userId">ユーザーID</param>
        /// <param name="oldPassword">旧パスワード</param>
        /// <param name="newPassword">新パスワード</param>
        /// <returns>処理結果</returns>
        int UpdatePassword(string userId, string oldPassword, string newPassword);

        /// <summary>
        ///     自動ログオンユーザー情報を取得する
        /// </summary>
        /// <param name="userId">ユーザーID</param>
        /// <param name="adminFlag">管理者権限フラグ</param>
        /// <param name="startMonitorStatus">起動時モニター状態</param>
        /// <param name="startGroupSeq">起動時グループ番号</param>
        /// <param name="startSequenceSeq">起動時シーケンス番号</param>
        /// <returns>処理結果</returns>
        int GetAutoLogOnUserInfo(
            out string userId,
            out int adminFlag,
            out int startMonitorStatus,
            out int startGroupSeq,
            out int startSequenceSeq);

        /// <summary>
        /// ユーザーのログイン利用可能時間チェック処理
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="lineup">回線確立結果</param>
        /// <returns>処理結果</returns>
        bool CheckLimitDateTime(string userId, bool lineup);
        /// <summary>
        /// ユーザー一覧を取得する
        /// </summary>
        /// <param name="userList">取得したユーザー一覧</param>
        /// <returns>処理区分</returns>
        int GetAllUserInfo(out List<UserDataModel> userList);

        /// <summary>
        /// ユーザーのライセンスチェック処理
        /// </summary>
        /// <param name="userId">ユーザID</param>
        int GetUserCheckInfo(string userId);
    }
}
