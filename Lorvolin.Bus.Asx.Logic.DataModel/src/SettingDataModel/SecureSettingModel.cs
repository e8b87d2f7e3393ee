using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// セキュア通信設定（システム設定の証明書確認の各項目）
    /// </summary>
    [Serializable]
    public class SecureSettingModel
    {
        /// <summary>管理番号</summary>
        public int ManagementSeq { get; set; }

        /// <summary>証明書確認</summary>
        public int CertificateConfirmation { get; set; }

        /// <summary>有効期限確認</summary>
        public int ExpirationDateConfirmation { get; set; }

        /// <summary>FQDN確認</summary>
        public int FqdnConfirmation { get; set; }

        /// <summary>IPアドレス除外確認</summary>
        public int IpExclusionConfirmation { get; set; }
    }
}
