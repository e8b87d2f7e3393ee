/*
 * Holds one camera's setting values in two dictionaries, current and before-change, and turns them
 * into a CGI list with matching HTTP methods for AcSettingCtrl.ExecCGIs to send. Each
 * CreateCgiText* method first replaces the send table, then appends entries, all sent by POST with
 * URL-encoded parameters. Each returns 0 when something was queued and 6 when the table is empty.
 * Values must be set before a Create method is called, because the table is built from whatever
 * the dictionaries hold at that moment. The remaining properties carry send state in both
 * directions: what to execute, authentication, responses, images and setdata differences.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// かんたん設定の送信対象カメラ：設定項目の値（変更前・変更後）と、送信する CGI の一覧
    /// </summary>
    /// <remarks>
    /// CamCtrl.UploadPropertySendCameraCGI などが、項目の値から CGI 一覧（CgiSendTable）を作らせ、
    /// AcSettingCtrl.ExecCGIs で送り、送信エラーや取得した画像・差分をここへ返す。
    /// </remarks>
    public class CameraBase
    {
        #region 定義
        /// <summary>設定項目</summary>
        public enum DeviceProperty
        {
            ADMIN_USER,
            ADMIN_PASSWORD,
            CGI_SEND_RESULT,
            DEVICE_INFO_ADMIN_USER,
            DEVICE_INFO_ADMIN_PASSWORD,
            DEVICE_INFO_USER_LEVEL,
            EXT_PROP_AUTH_USER,
            EXT_PROP_AUTH_PASS,
            SEND_CAMERA_CGI_NEW_ADMIN_USER,
            SEND_CAMERA_CGI_NEW_ADMIN_PASSWORD,
            SEND_CAMERA_CGI_NEW_ADMIN_USE_FLAG,
            SecurityAdminUserName,
            SecurityNewUserName,
            SecurityNewPassword,
        }

        /// <summary>送信の種類（ExecuteInfo）</summary>
        public enum ExecInfo
        {
            EXEC_NORMAL = 0,
            EXEC_USER_ADD,
            EXEC_HOST_IP,
            EXEC_LIMITING,
            EXEC_REAR_FOCUS,
            INFO_EX_RECORDER_ENABLE_WRITE,
        }

        /// <summary>項目の状態（SetItemValue の値）</summary>
        public enum eState
        {
            SEND_OK = 0,
            SEND_STOP,
            Inoperative,
        }

        /// <summary>ユーザー認証の状態（UserAuthState）</summary>
        public static class UserAuthenticationState
        {
            /// <summary>管理者の登録待ち</summary>
            public const int Expectation = 1;
            /// <summary>管理者の登録済み</summary>
            public const int Complete = 2;
        }
        #endregion

        #region 項目の値
        /// <summary>
        /// Current values by property. A property missing here counts as unset: GetString turns it
        /// into an empty string and IsChanged treats it as unchanged.
        /// </summary>
        private readonly Dictionary<DeviceProperty, object> m_Items = new Dictionary<DeviceProperty, object>();
        /// <summary>
        /// Values from before editing, compared with m_Items to decide whether an admin
        /// registration CGI is needed.
        /// </summary>
        private readonly Dictionary<DeviceProperty, object> m_ItemsBefore = new Dictionary<DeviceProperty, object>();
        /// <summary>
        /// Raw setdata values keyed by their number; GetSetDataParam returns null for a number that
        /// was never stored.
        /// </summary>
        private readonly Dictionary<int, string> m_SetDataParams = new Dictionary<int, string>();

        /// <summary>項目の値を設定する</summary>
        public void SetItemValue(DeviceProperty item, object value)
        {
            // Overwrites any earlier value for the same property, and storing null still counts as
            // set.
            m_Items[item] = value;
        }

        /// <summary>項目の変更前の値を設定する</summary>
        public void SetItemBeforeValue(DeviceProperty item, object value)
        {
            m_ItemsBefore[item] = value;
        }

        /// <summary>項目の値を取得する（未設定なら value は変えず false）</summary>
        public bool GetItemValue(DeviceProperty item, ref object value)
        {
            object stored;
            if (m_Items.TryGetValue(item, out stored))
            {
                // value is written only on a hit, so a default the caller placed in it survives a
                // miss.
                value = stored;
                return true;
            }
            return false;
        }

        /// <summary>setdata から読んだ値（番号ごと）を保存する</summary>
        public void SetSetDataParam(int index, string value)
        {
            m_SetDataParams[index] = value;
        }

        /// <summary>setdata から読んだ値</summary>
        public string GetSetDataParam(int index)
        {
            string value;
            return m_SetDataParams.TryGetValue(index, out value) ? value : null;
        }

        private string GetString(DeviceProperty item)
        {
            object value = null;
            // Converts whatever object was stored to text; an unset property gives an empty
            // string.
            return GetItemValue(item, ref value) ? Convert.ToString(value) : string.Empty;
        }

        private bool IsChanged(DeviceProperty item)
        {
            object now;
            object before;
            // A property with no current value is never treated as changed, even if a before value
            // exists.
            if (!m_Items.TryGetValue(item, out now))
            {
                return false;
            }
            // Counts as changed when there is no before value or the two differ by object.Equals.
            // For example, "admin" with no before entry is changed, while "admin" both before and
            // after is not.
            return !m_ItemsBefore.TryGetValue(item, out before) || !object.Equals(now, before);
        }
        #endregion

        #region 送信の状態
        /// <summary>
        /// Holds an ExecInfo value as an int; CreateCgiTexts2 and FindExecuteItem compare it with
        /// EXEC_REAR_FOCUS and EXEC_LIMITING.
        /// </summary>
        public int ExecuteInfo { get; set; }
        /// <summary>実行する項目（EXEC_LIMITING / EXEC_REAR_FOCUS。-1 は実行する項目なし）</summary>
        public int ExecuteItem { get; set; } = -1;
        public int UserAuthState { get; set; }
        public string UserAuth_User { get; set; } = string.Empty;
        public string UserAuth_Password { get; set; } = string.Empty;
        public int EncryptState { get; set; }
        public int JpegImageSize { get; set; } = 640;
        public int ChNoDesignation { get; set; } = -1;
        public Bitmap BitmapData { get; set; }
        public Bitmap BitmapBack { get; set; }
        public int CGISendResponseCode { get; set; }
        public int CGISendResponseCodeBack { get; set; }
        public string ResponseData { get; set; } = string.Empty;

        /// <summary>ユーザーの削除予定（ユーザー名→ユーザーレベル）</summary>
        public Dictionary<string, int> SecurityDelUserList { get; set; } = new Dictionary<string, int>();
        /// <summary>登録するユーザー（ユーザー名→パスワード）</summary>
        public Dictionary<string, string> SecurityUserList { get; set; } = new Dictionary<string, string>();

        public Dictionary<string, int> GetSecurityDelUserList()
        {
            // Returns a copy, so the caller can edit it without touching the pending delete list.
            return new Dictionary<string, int>(SecurityDelUserList);
        }
        #endregion

        #region 送信する CGI
        /// <summary>送信する CGI</summary>
        public List<CGIText> CgiSendTable { get; set; } = new List<CGIText>();
        /// <summary>録画機への書き込みで送る CGI（応答を ResponseData に返す）</summary>
        public List<CGIText> CGIList { get; set; } = new List<CGIText>();
        /// <summary>CGI ごとの HTTP メソッド（ProtocolHttp.HTTP_METHOD_CGIPOST / 0）</summary>
        public List<int> HttpMethodsType { get; set; } = new List<int>();
        /// <summary>送信に失敗した CGI の番号</summary>
        public List<int> CgiSendError { get; set; } = new List<int>();

        /// <summary>送信前後の setdata の差分（項目→値）</summary>
        public Dictionary<string, string> SetDataDiffTbl { get; set; } = new Dictionary<string, string>();
        public string SetDataDiffLanguage { get; set; } = string.Empty;
        public string SetDataDiffAlarm { get; set; } = string.Empty;
        public string[] SetDataDiffImageAdjust { get; set; }
        public string[,] SetDataDiffImageAdjustCh { get; set; }

        /// <summary>
        /// Assigns new lists instead of clearing the old ones, so lists handed out earlier keep
        /// their entries; the two tables start empty and equal in length.
        /// </summary>
        private void ClearSendTable()
        {
            CgiSendTable = new List<CGIText>();
            HttpMethodsType = new List<int>();
        }

        private void AddSend(string cgiName, string cgiParm)
        {
            // Every entry is paired with CGIPOST at the same position, keeping the two lists
            // aligned in the way ExecCGIs reads them.
            CgiSendTable.Add(new CGIText(0, cgiName, cgiParm));
            HttpMethodsType.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
        }

        private static string Encode(string value)
        {
            // Percent-encodes the value so that characters such as & or = in a name or password
            // cannot split the parameter string; null becomes an empty string.
            return Uri.EscapeDataString(value ?? string.Empty);
        }

        /// <summary>管理者の登録 CGI（変更後の管理者が変更されている場合）</summary>
        private void AddRegistAdmin()
        {
            // Queued only when the new admin name or password differs from its before value.
            // Changing just the password still sends both the name and the password.
            if (IsChanged(DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_USER) || IsChanged(DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_PASSWORD))
            {
                string pass = Encode(GetString(DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_PASSWORD));
                // The encoded password fills {1} twice, once for password and once for repassword.
                AddSend("/cgi-bin/reg_admin", string.Format(null, "name={0}&password={1}&repassword={1}",
                    Encode(GetString(DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_USER)), pass));
            }
        }

        /// <summary>
        /// 通常の送信の CGI 一覧を作る
        /// </summary>
        /// <param name="count">作った CGI の数</param>
        /// <returns>0:作成した 6:送る CGI なし</returns>
        public int CreateCgiTexts(ref int count)
        {
            // Only the admin registration is built here, so the table holds one CGI or none, and a
            // return of 6 means neither admin value changed.
            ClearSendTable();
            AddRegistAdmin();
            count = CgiSendTable.Count;
            return (0 == count) ? 6 : 0;
        }

        /// <summary>実行する項目（制限・バックフォーカス）の CGI 一覧を作る</summary>
        public int CreateCgiTexts2(ref int count)
        {
            ClearSendTable();
            // The default of -1 means nothing to execute; it leaves the table empty and returns 6.
            if (0 <= ExecuteItem)
            {
                // Rear focus goes to back_focus, and every other ExecuteInfo, including
                // EXEC_LIMITING, goes to set_camfunc. For example, EXEC_REAR_FOCUS with
                // ExecuteItem 2 queues back_focus with "item=2".
                string cgiName = (ExecuteInfo == (int)ExecInfo.EXEC_REAR_FOCUS) ? "/cgi-bin/back_focus" : "/cgi-bin/set_camfunc";
                AddSend(cgiName, string.Format(null, "item={0}", ExecuteItem));
            }
            count = CgiSendTable.Count;
            return (0 == count) ? 6 : 0;
        }

        /// <summary>ユーザー追加の CGI 一覧を作る</summary>
        public int CreateCgiTexts3(string version, ref int count)
        {
            ClearSendTable();
            // The admin registration, if changed, is queued ahead of the users, so it is sent
            // first.
            AddRegistAdmin();
            // One reg_user entry per name/password pair, in dictionary enumeration order.
            foreach (KeyValuePair<string, string> user in SecurityUserList)
            {
                AddSend("/cgi-bin/reg_user", string.Format(null, "name={0}&password={1}&repassword={1}", Encode(user.Key), Encode(user.Value)));
            }
            count = CgiSendTable.Count;
            return (0 == count) ? 6 : 0;
        }

        /// <summary>実行する項目を探す（見つからなければ false）</summary>
        public bool FindExecuteItem(ref int executeItem)
        {
            // Only the limiting and rear-focus kinds have an execute item; any other kind returns
            // false and leaves executeItem as passed in.
            if (ExecuteInfo != (int)ExecInfo.EXEC_LIMITING && ExecuteInfo != (int)ExecInfo.EXEC_REAR_FOCUS)
            {
                return false;
            }
            // Returns true even when ExecuteItem is still -1, so a caller must check the value
            // itself.
            executeItem = ExecuteItem;
            return true;
        }

        /// <summary>録画機への書き込み：送信する CGI を CGIList に移す</summary>
        public int CGISendListChange()
        {
            // Copies the current send table, so later Create calls, which replace CgiSendTable, do
            // not alter CGIList; HttpMethodsType is not copied.
            CGIList = new List<CGIText>(CgiSendTable);
            return (0 == CGIList.Count) ? 6 : 0;
        }

        /// <summary>ユーザー削除の CGI 一覧を作る</summary>
        public int CreateCgiTextDelUserName(Dictionary<string, int> delUserList)
        {
            ClearSendTable();
            if (null != delUserList)
            {
                // Only the names are used; the user levels stored as values are ignored.
                foreach (string name in delUserList.Keys)
                {
                    AddSend("/cgi-bin/reg_user", string.Format(null, "name={0}&delete=1", Encode(name)));
                }
            }
            return (0 == CgiSendTable.Count) ? 6 : 0;
        }

        /// <summary>
        /// 新しい管理者の登録 CGI 一覧を作る。今の管理者が削除予定のユーザーにあれば
        /// isUserDelAdmin を 1 にする。
        /// </summary>
        public int CreateCgiTextRegistAdminUser(ref int isUserDelAdmin)
        {
            ClearSendTable();
            string newUser = GetString(DeviceProperty.SecurityNewUserName);
            string pass = Encode(GetString(DeviceProperty.SecurityNewPassword));
            // An empty new user name returns 6 with the table already cleared and isUserDelAdmin
            // left as passed in.
            if (string.IsNullOrEmpty(newUser))
            {
                return 6;
            }
            AddSend("/cgi-bin/reg_admin", string.Format(null, "name={0}&password={1}&repassword={1}", Encode(newUser), pass));
            // Set to 1 when the current admin name is a key in SecurityDelUserList. For example,
            // admin "cam1" with "cam1" pending deletion gives 1.
            isUserDelAdmin = SecurityDelUserList.ContainsKey(GetString(DeviceProperty.SecurityAdminUserName)) ? 1 : 0;
            return 0;
        }

        /// <summary>登録するユーザー全員の CGI 一覧を作る</summary>
        public int CreateCgiTextRegistAllUser()
        {
            // Builds the same user entries as CreateCgiTexts3, without the admin step.
            ClearSendTable();
            foreach (KeyValuePair<string, string> user in SecurityUserList)
            {
                AddSend("/cgi-bin/reg_user", string.Format(null, "name={0}&password={1}&repassword={1}", Encode(user.Key), Encode(user.Value)));
            }
            return (0 == CgiSendTable.Count) ? 6 : 0;
        }
        #endregion

        #region パスワード文字種
        /// <summary>英字（A-Z, a-z）か</summary>
        public bool IsAlphaCheck(char ch)
        {
            // ASCII letters only; accented or full-width letters return false.
            return ('a' <= ch && 'z' >= ch) || ('A' <= ch && 'Z' >= ch);
        }

        /// <summary>数字（0-9）か</summary>
        public bool IsNumericCheck(char ch)
        {
            // ASCII digits only; other Unicode digits, such as full-width ones, return false.
            return '0' <= ch && '9' >= ch;
        }

        /// <summary>validSigns に挙がった記号か</summary>
        public bool IsSignCheck(char ch, string validSigns)
        {
            // A null or empty validSigns accepts no character; otherwise the character must appear
            // in the string.
            return !string.IsNullOrEmpty(validSigns) && 0 <= validSigns.IndexOf(ch);
        }
        #endregion
    }
}
