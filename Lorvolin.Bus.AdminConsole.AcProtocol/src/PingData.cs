/*
 * Holds one ping request and its outcome: the target address and timeout are fixed at
 * construction, while Result, IcmpState and the untyped Param stay writable for later code to fill
 * in, starting at 2001, -1 and null.
 */
namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	public class PingData
	{
		private int m_nIpAddr;
		private int	m_nResult;
		private int m_nIcmpState;
		private int	m_nTimeout;
		object		m_parm;

		public int IpAddr{
			get{return m_nIpAddr;}
		}
		public int Result{
			get{return m_nResult;}
			set{m_nResult = value;}
		}
		public int IcmpState{
			get{return m_nIcmpState;}
			set{m_nIcmpState = value;}
		}
		public int Timeout{
			get { return m_nTimeout;}
		}
		public object Param
		{
			get { return m_parm;}
			set { m_parm = value;}
		}
		public PingData(int nIpAddr, int nTimeout)
		{
			m_nResult = 2001;
			m_nIcmpState = -1;
		    m_nIpAddr = nIpAddr;
			m_nTimeout = nTimeout;
			m_parm = null;
		}
		/// <summary>
		/// Same starting state as the two-argument constructor, but Timeout is always 15000.
		/// </summary>
		public PingData(int nIpAddr)
		{
			m_nResult = 2001;
			m_nIcmpState = -1;
	        m_nIpAddr = nIpAddr;
			m_nTimeout = 15000;
			m_parm = null;
		}
	}
}
