#region File Info
//******************************************************************************
//
//    AcForms : class DeviceInform
//
//    UpdateDate   
//=========================================
// 2013/06/17
//******************************************************************************
#endregion


namespace Lorvolin.Bus.AdminConsole.AcForms
{
    using AcCommon;
    using AcDocument;
    using AcProtocol;
    
    /// <summary>
    /// Carries one device's address, credentials and type into PingControl.PingDevices and brings
    /// the packed ping result back out through Result; the class itself does no validation or
    /// conversion.
    /// </summary>
    public class DeviceInform
    {
        private int m_nDeviceType;
        /// <summary>
        /// Starts as a fresh InfoIpAddr so IpAddrInfo is not null by default; PingControl replaces
        /// it with one built from the device's address string.
        /// </summary>
        private InfoIpAddr m_InfoIpAddr = new InfoIpAddr();
        private string m_strUserName;
        private string m_strPassword;
        /// <summary>
        /// Stays -1 until a ping run writes a packed code; IsSuccess(-1) reads class 0xFFFF, so an
        /// unset result counts as failure.
        /// </summary>
        private int m_nResult = -1;
        /// <summary>
        /// May stay null; PingDevices writes DeviceStatus into it only when it is set.
        /// </summary>
        private SADeviceProperty m_UserSetupProperty;
        
		/// <summary>
        /// 機器種別
        /// </summary>
        public int DeviceType
        {
            get { return m_nDeviceType; }
            set { m_nDeviceType = value; }
        }

        /// <summary>
        /// IPv4,IPv6情報
        /// </summary>
        public InfoIpAddr IpAddrInfo
        {
            get { return m_InfoIpAddr; }
            set { m_InfoIpAddr = value; }
        }

		/// <summary>
        /// パラメータ設定を受ける通信機器のユーザ名
        /// </summary>
        public string UserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

		/// <summary>
        /// パラメータ設定を受ける通信機器のパスワードです
        /// </summary>
        public string Password
        {
            get { return m_strPassword; }
            set { m_strPassword = value; }
        }

		/// <summary>
        /// 結果を取得する
        /// </summary>
        public int Result
        {
            get { return m_nResult; }
            set { m_nResult = value; }
        }

		/// <summary>
		/// このデバイスのプロパティを格納しているオブジェクトがあれば、以下のプロパティにそのインスタンスを入れてください。
		/// </summary>
		public SADeviceProperty UserSetupProperty
		{
			get { return m_UserSetupProperty; }
			set { m_UserSetupProperty = value; }
		}
    }
}
