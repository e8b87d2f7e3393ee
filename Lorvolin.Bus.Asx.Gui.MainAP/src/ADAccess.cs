/*
 * Logs a user on through the directory server and maps the result to a registered user record. It
 * reads the connection settings, then binds with the given credentials while it searches for the
 * account. It collects the account name and the common names of the account's groups. It then
 * scans all registered users, first for a directory-user match on the account name and then for
 * directory-group matches. Whenever null is returned, the out status tells a rejected logon (0)
 * apart from an unreachable server (1).
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Runtime.InteropServices;
using System.Text;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ディレクトリ (LDAP) 連携ログオン
    /// </summary>
    public static class ADAccess
    {
        /// <summary>
        /// ディレクトリにユーザID・パスワードで認証し、登録済みのディレクトリユーザ
        /// (ユーザ区分 LDAP_USER、同じID) か、そのユーザが属するディレクトリグループ
        /// (LDAP_GROUP、同じグループ名) のユーザ情報を返す。
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <param name="isFQDN">true: ID に BaseDN のドメイン名を付けて (user@domain) 認証する</param>
        /// <param name="status">null を返したとき 0: 認証拒否 / 1: ディレクトリに接続できない</param>
        /// <returns>該当ユーザ。無ければ null</returns>
        public static UserDataModel GetLDAPUser(string userId, string password, bool isFQDN, out int status)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "ADAccess.GetLDAPUser()");
            // Starting at 0 makes every null return report a rejected logon, except the
            // connection-failure path, which sets 1.
            status = 0;

            ADConnectModel ad;
            using (IADConnectInfo adInfo = new ADConnectInfo())
            {
                adInfo.GetADConnectInfo(out ad);
            }
            // Missing settings or a disabled directory service return null with status 0, the same
            // result as a rejected password.
            if (ad == null || !ad.DirectroryServiceFlag)
            {
                return null;
            }

            string bindName = isFQDN ? userId + "@" + DomainOf(ad.BaseDN) : userId;
            string path = "LDAP://" + ad.IPAddress + (string.IsNullOrEmpty(ad.Port) ? "" : ":" + ad.Port) + "/" + ad.BaseDN;

            // The account name is added first and the group names after it; the user match below
            // relies on that order.
            List<string> names = new List<string>();
            try
            {
                using (DirectoryEntry entry = new DirectoryEntry(path, bindName, password))
                using (DirectorySearcher searcher = new DirectorySearcher(entry))
                {
                    // The filter uses the plain userId, not the user@domain bind name, and escapes
                    // it first.
                    searcher.Filter = "(sAMAccountName=" + EscapeFilter(userId) + ")";
                    searcher.PropertiesToLoad.Add("sAMAccountName");
                    searcher.PropertiesToLoad.Add("memberOf");
                    // 検索でバインドする (パスワード誤りはここで例外)
                    SearchResult result = searcher.FindOne();
                    if (result == null)
                    {
                        return null;
                    }
                    foreach (object account in result.Properties["sAMAccountName"])
                    {
                        names.Add(account.ToString());
                    }
                    foreach (object group in result.Properties["memberOf"])
                    {
                        // CN=グループ名,OU=...
                        string dn = group.ToString();
                        // Example: CN=Operators,OU=Groups,DC=example,DC=local is cut at the first
                        // comma to CN=Operators, then loses the CN= prefix to give Operators; a
                        // value without CN= is kept as cut.
                        int end = dn.IndexOf(',');
                        string cn = end < 0 ? dn : dn.Substring(0, end);
                        names.Add(cn.StartsWith("CN=", StringComparison.OrdinalIgnoreCase) ? cn.Substring(3) : cn);
                    }
                }
            }
            catch (DirectoryServicesCOMException e)
            {
                // 認証拒否
                APLog.Print("AsDB", APLog.LogLevel.Warning, "ADAccess.GetLDAPUser() " + e.Message);
                // DirectoryServicesCOMException derives from COMException, so this catch must stay
                // before the next one, or rejected logons would be reported as status 1.
                return null;
            }
            catch (COMException e)
            {
                // サーバに接続できない
                APLog.Print("AsDB", APLog.LogLevel.Warning, "ADAccess.GetLDAPUser() " + e.Message);
                status = 1;
                return null;
            }

            List<UserDataModel> users;
            IUser user = new User();
            user.GetAllUserInfo(out users);

            // ユーザ登録を優先し、無ければグループ登録
            foreach (UserClassification kind in new[] { UserClassification.LDAP_USER, UserClassification.LDAP_GROUP })
            {
                foreach (UserDataModel model in users)
                {
                    if (model.UserClassification != (int)kind)
                    {
                        continue;
                    }
                    // The user pass compares at most the first name, which is the account name
                    // (nothing if the list is empty); the group pass compares every name, the
                    // account name included.
                    foreach (string name in (kind == UserClassification.LDAP_USER ? names.GetRange(0, Math.Min(1, names.Count)) : names))
                    {
                        // IDs are compared ignoring case, so USER1 matches user1.
                        if (string.Equals(model.UserId, name, StringComparison.OrdinalIgnoreCase))
                        {
                            return model;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// DC=example,DC=local → example.local
        /// </summary>
        private static string DomainOf(string baseDN)
        {
            List<string> parts = new List<string>();
            // A null BaseDN is treated as empty, which yields no DC parts and an empty domain, so
            // the bind name then ends in a bare @.
            foreach (string rdn in (baseDN ?? "").Split(','))
            {
                string r = rdn.Trim();
                if (r.StartsWith("DC=", StringComparison.OrdinalIgnoreCase))
                {
                    parts.Add(r.Substring(3));
                }
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// LDAP 検索フィルタの特殊文字をエスケープする (RFC 4515)
        /// </summary>
        private static string EscapeFilter(string value)
        {
            // Example: a*(b) becomes a\2a\28b\29, so these characters are matched literally rather
            // than read as filter syntax.
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
