namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    ///     ユーザの種類
    /// </summary>
    public enum UserClassification
    {
        /// <summary>
        ///     LOCALユーザ
        /// </summary>
        LOCAL_USER,
        /// <summary>
        ///     LDAPユーザ
        /// </summary>
        LDAP_USER,
        /// <summary>
        ///     LDAPグループ
        /// </summary>
        LDAP_GROUP
    }
}
