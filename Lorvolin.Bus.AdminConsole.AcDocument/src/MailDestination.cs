namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 送信先メールアドレス
    /// </summary>
    public class MailDestination
    {
        /// <summary>
        /// メールアドレス
        /// </summary>
        protected string m_dstMailAddress;

        /// <summary>
        /// エラーメール配信
        /// </summary>
        protected byte m_dstErrorMail;

        /// <summary>
        /// 警報メール配信
        /// </summary>
        protected byte m_dstAlarmMail;

        /// <summary>
        /// メールアドレスを設定／取得します。
        /// </summary>
        public string MailAddress
        {
            // May be null or empty; no format check is done.
            get { return m_dstMailAddress; }
            set { m_dstMailAddress = value; }
        }

        /// <summary>
        /// エラーメール配信を設定／取得します。
        /// </summary>
        public byte ErrorMail
        {
            // Raw byte flags. The meaning of each value is decided by the device, not by this
            // class.
            get { return m_dstErrorMail; }
            set { m_dstErrorMail = value; }
        }

        /// <summary>
        /// 警報メール配信を設定／取得します。
        /// </summary>
        public byte AlarmMail
        {
            get { return m_dstAlarmMail; }
            set { m_dstAlarmMail = value; }
        }

    }
}
