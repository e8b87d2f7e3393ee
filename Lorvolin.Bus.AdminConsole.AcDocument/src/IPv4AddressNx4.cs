namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// IPv4AddressNx4 の概要の説明です。
	/// 	Nx4系IPアドレスクラス
	/// </summary>
	public class IPv4AddressNx4 : IPv4Address
	{
		/// <summary>
		/// Accepts any byte, and the setter does not check it against the 0 to 4 codes listed
		/// below.
		/// </summary>
		protected byte m_bLineSpeed;     // 通信速度（本体のみ）
		/// <summary>
		/// LineSpeed
		/// 	回線速度プロパティ
		/// （0=全二重1000Mbps
		///		1=全二重100Mbps
		///		2=全二重10Mbps
		///		3=半二重100Mbps
		///		4=半二重10Mbps）
		/// </summary>
		public byte LineSpeed
		{
			get { return m_bLineSpeed; }
			set { m_bLineSpeed = value; }
		}
	}
}
