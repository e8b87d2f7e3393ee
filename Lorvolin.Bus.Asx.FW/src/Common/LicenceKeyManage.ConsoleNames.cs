namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// LicenceKeyManageクラス（コンソール 017 の登録キー画面の名称）
    /// </summary>
    /// <remarks>
    /// The console's key dialog (ReleaseKeyDialog) passes these to AddRegistKeyInfo after
    /// CheckRegistKeyIntegrity: the existence of a registered key, and the type by what the
    /// integrity check reported (main product or option, retail category 1 or not).
    /// </remarks>
    public partial class LicenceKeyManage
    {
        /// <summary>登録済み（AddRegistKeyInfo の registrationExistence）</summary>
        public const int NORMAL = (int)RegistrationExistence.Registed;
        /// <summary>本体・製品版（AddRegistKeyInfo の type）</summary>
        public const int NOT_INVALID = (int)RegistSetting.MainRetail;
        /// <summary>本体・体験版</summary>
        public const int INVALID = (int)RegistSetting.MainDemo;
        /// <summary>オプション・製品版</summary>
        public const int NOT_INVALID_SERIES = (int)RegistSetting.OptionRetail;
        /// <summary>オプション・体験版</summary>
        public const int INVALID_SERIES = (int)RegistSetting.OptionDemo;
    }
}
