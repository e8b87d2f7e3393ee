/*
 * Extends MailDestination, which holds an address and error and alarm mail bytes, with one more
 * byte setting. The value is stored as given, with no checks.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 送信先メールアドレス-拡張版
    /// </summary>
    public class MailDestinationExt : MailDestination
    {
        /// <summary>
        /// 警告メール配信
        /// </summary>
        protected byte m_dstWarningMail;

        /// <summary>
        /// 警告メール配信を設定／取得します。
        /// </summary>
        public byte WarningMail
        {
            get { return m_dstWarningMail; }
            set { m_dstWarningMail = value; }
        }

    }
}
