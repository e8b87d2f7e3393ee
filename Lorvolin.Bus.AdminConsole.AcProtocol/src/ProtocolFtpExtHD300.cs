using System;
using System.Text;
using System.Net.Sockets;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	public class ProtocolFtpExtHD300 : ProtocolFtpExt
	{
		// 前回の受信で読み残した行
		private string m_strRest = string.Empty;

		/// <summary>
		/// HD300系向け拡張コンストラクタ（long）
		/// </summary>
		public ProtocolFtpExtHD300(long nIPAddr, int nFtpPortNo, string strUser, string strPass)
			: base(nIPAddr, nFtpPortNo, strUser, strPass)
		{
		}

		/// <summary>
		/// HD300系向け拡張コンストラクタ（long、21固定）
		/// </summary>
		public ProtocolFtpExtHD300(long nIPAddr, string strUser, string strPass)
			: base(nIPAddr, strUser, strPass)
		{
		}		
		
		/// <summary>
		/// HD300系向け拡張コンストラクタ（int、65535有り）
		/// </summary>
		public ProtocolFtpExtHD300(int nIPAddr, int nFtpPortNo, string strUser, string strPass)
			: base(nIPAddr, nFtpPortNo, strUser, strPass)
		{
		}

		/// <summary>
		/// HD300系向け拡張コンストラクタ（int、21固定）
		/// </summary>
		public ProtocolFtpExtHD300(int nIPAddr, string strUser, string strPass)
			: base(nIPAddr, strUser, strPass)
		{
		}
		
		
		/// <summary>
		/// HD300系向け拡張コンストラクタ（処理なし）
		/// </summary>
		public ProtocolFtpExtHD300()
			: base()
		{
		}

		/// <summary>
		/// FTP専用の受信メソッド
		/// </summary>
		protected override string ReadLine(bool bClearMes)
		{
			string[] aTemp = null;
			int nLoop;
			string strTemp = null;

			Exception ex = null;
			SocketException sockEx = null;

			m_strLastOsErr = string.Empty;

			// When ModuleCommon.ReceiveSwitch is zero, no receive is attempted and an empty reply is returned.
			if (0 == ModuleCommon.ReceiveSwitch)
				return string.Empty;

			try
			{
				if (true == bClearMes)
					m_sMes = "";

				strTemp = String.Empty;

				bool bPending = (m_strRest.IndexOf('\r') >= 0);
				m_sMes += m_strRest;
				m_strRest = string.Empty;

				while (true)
				{
					//	Byte[]の掃除
					Array.Clear(m_aBuffer, 0, 512);

					int nRecvByte = 0;
					if (!bPending)
					{
						nRecvByte = m_objClientSocket.Receive(m_aBuffer, m_aBuffer.Length, SocketFlags.None);
						this.m_iBytes = nRecvByte;
					}

					strTemp = ASCII.GetString(m_aBuffer, 0, nRecvByte);

					m_sMes += strTemp;

					//	残バイトがBuffer未満になったら受信メソッドは終了
					if (nRecvByte < m_aBuffer.Length)
					{
						//  GETメソッドのファイルの終端コード対応
						if (!IsConnected)
						{
							string strTmp;
							strTmp = m_sMes.Replace("\r", "");
							m_sMes = strTmp;

							strTmp = strTmp.Replace("\n", "");
							m_sMes = strTmp;
						}


						// Only the first CR-separated line is returned; the lines after the
						// reply are kept for the next call. A multi-line reply ("220-" up to
						// "220 ") is returned as its first line and its other lines are dropped.
						int nCr = m_sMes.IndexOf('\r');
						if (nCr >= 4 && '-' == m_sMes[3])
						{
							int nEnd = m_sMes.IndexOf("\n" + m_sMes.Substring(0, 3) + " ");
							nCr = (nEnd >= 0) ? m_sMes.IndexOf('\r', nEnd) : -1;
						}
						if (nCr >= 0)
						{
							m_strRest = m_sMes.Substring(nCr + 1);
							if (m_strRest.StartsWith("\n"))
								m_strRest = m_strRest.Substring(1);
						}

						aTemp = m_sMes.Split(new Char[] { '\r' });
						int nLen = aTemp.Length;

						for (nLoop = 0; nLoop < nLen; nLoop++)
						{
							aTemp[nLoop] = aTemp[nLoop].Replace("\n", "");
						}

						if (aTemp.Length >= 1)
							m_sMes = aTemp[0];

						//  受信メソッドを抜ける
						break;
					}
				}
			}
			catch (SocketException e)
			{
				sockEx = e;
				this.m_strLastOsErr = sockEx.Message;

				return string.Empty;
			}
			catch (Exception e)
			{
				ex = e;
				this.m_strLastOsErr = ex.Message;

				return string.Empty;
			}

			return m_sMes;
		}


	}
}
