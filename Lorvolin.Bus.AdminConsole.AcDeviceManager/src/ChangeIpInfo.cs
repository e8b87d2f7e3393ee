/*
 * Carries one IP address change for a device: the address information before and after the change,
 * plus a success flag. The flag starts false and is exposed only through a getter in this class.
 */
namespace Lorvolin.Bus.AdminConsole.AcDeviceManager
{
    public class ChangeIpInfo
    {
        // 結果
        private bool m_bResult;                             // 結果　true:成功

        // IPアドレス情報
        private AcCommon.InfoIpAddr m_nOldIpAddr;            // IPアドレス情報 変更前
        private AcCommon.InfoIpAddr m_nNewIpAddr;            // IPアドレス情報 変更後

        public bool Result
        {
            get { return m_bResult; }
        }
        public AcCommon.InfoIpAddr OldIpAddr
        {
            get { return m_nOldIpAddr; }
            set { m_nOldIpAddr = value; }
        }
        public AcCommon.InfoIpAddr NewIpAddr
        {
            get { return m_nNewIpAddr; }
            set { m_nNewIpAddr = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChangeIpInfo()
        {
            m_bResult = false;
            // Both address slots start as new empty objects, so the getters return non-null until
            // a caller assigns null.
            m_nOldIpAddr = new AcCommon.InfoIpAddr();
            m_nNewIpAddr = new AcCommon.InfoIpAddr();
        }

    }
}
