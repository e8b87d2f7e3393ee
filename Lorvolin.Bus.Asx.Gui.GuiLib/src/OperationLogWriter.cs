/*
 * Static helpers that add an operation log entry through ASDBRemoteObjectWrapper.AddOperationLog.
 * Both overloads emit a debug trace, then check the "IsOperationLogWrite" constant before writing.
 * One overload names the updater by the logged-on user's sequence number; the other takes a user
 * ID string from the caller.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    public sealed class OperationLogWriter
    {
        #region [Constractor]
        /// <summary>
        /// The private constructor blocks instantiation, so callers use only the static Write
        /// overloads.
        /// </summary>
        private OperationLogWriter()
        {
        }
        #endregion

        #region [Method]
        
        #region [Write]
        /// <summary>
        /// Log書込み(ログインユーザー情報で更新者を特定する従来の一般的な使用法)
        /// 他ユーザーに書き込み権限を与えているアブノーマルな画面以外でのみ、この書き込み手段を推奨
        /// </summary>
        public static void Write(string logContents, int logEquipmentId, int logCameraId, string screenId)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "OperationLogWriter.Write(string logContents, int logEquipmentId, int logCameraId, string screenId)");
            // Writing is skipped only when the key exists and its value is 0. A missing key or any
            // other value, such as 1, lets the entry be written. GetAsInt is consulted only after
            // CheckKey finds the key.
            if (ConstantManager.Instance.CheckKey("IsOperationLogWrite")
                && ConstantManager.Instance.GetAsInt("IsOperationLogWrite") == 0)
            {
                return;
            }

            // If no user is logged on, userSeq stays 0 and the entry is still written with 0
            // rather than skipped.
            int userSeq = 0;
            if (PermissionController.Instance.LogOnUserInfo != null)
            {
                userSeq = PermissionController.Instance.LogOnUserInfo.UserSeq;
            }

            ASDBRemoteObjectWrapper.AddOperationLog(logContents, logEquipmentId, logCameraId, userSeq, screenId);
        }

        /// <summary>
        /// Log書込み(ユーザーIDを指定する他ユーザーへの書き込み許可を与えている画面などのアブノーマルな場合に使用する)
        /// 他ユーザーに書き込み権限を与えているアブノーマルな画面では、こちらの書き込み手段を使用することを推奨
        /// ユーザーIDを指定して、運用ログを記録する(trim_user_seqではなく、user_idで指定する)
        /// 　※「削除ユーザー」などを運用ログに記録する際に使用する)
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        public static void Write(string logContents, int logEquipmentId, int logCameraId, string screenId, string userID)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "OperationLogWriter.Write(string logContents, int logEquipmentId, int logCameraId, string screenId, string userID)");
            if (ConstantManager.Instance.CheckKey("IsOperationLogWrite")
                && ConstantManager.Instance.GetAsInt("IsOperationLogWrite") == 0)
            {
                return;
            }

            // This overload does no logged-on user lookup; the entry goes under the supplied
            // userID, even when it is not the current user.
            ASDBRemoteObjectWrapper.AddOperationLog(logContents, logEquipmentId, logCameraId, userID, screenId);
        }
        #endregion

        #endregion

    }
}
