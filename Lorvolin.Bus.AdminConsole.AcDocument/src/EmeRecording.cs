namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 緊急録画設定
    /// </summary>
    public class EmeRecording
    {

        /// <summary>
        /// 緊急録画の記録レート
        /// </summary>
        protected ushort m_emecamRecRate;

        /// <summary>
        /// 緊急録画の記録レートを設定／取得します。
        /// </summary>
        public ushort RecRate
        {
            get { return m_emecamRecRate; }
            set { m_emecamRecRate = value; }
        }
    }

}
