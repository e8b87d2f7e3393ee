namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 管理権限
    /// </summary>
    public enum AdminType
    {
        /// <summary>一般ユーザ</summary>
        General         = 0x00,
        /// <summary>管理者（権限レベル：強）、既定の管理者で既に使用している用途に使用する</summary>
        Admin           = 0x01,
        /// <summary>管理者（権限レベル：弱）、ユーザグループでユーザ作成する管理者に使用する</summary>
        SecondAdmin     = 0x02,

        // Names the console (017) uses for a user who is no administrator.
        NOT_ADMIN = General, USER = General,
        // The console's default where no administrator right is asked (DisplayControl).
        Free = General,
    }
}
