namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ユーザーアカウント認証の認証方式
    /// </summary>
    public enum UserAuthentication
    {
        /// <summary>
        /// 用途無し
        /// </summary>
        OFF = 0,

        /// <summary>
        /// NovaServerの認証機能を使用して認証をおこなう
        /// </summary>
        ON = 1,

        /// <summary>
        /// シングルサインオン認証
        /// </summary>
        SingleSignOn = 2
    }
}
