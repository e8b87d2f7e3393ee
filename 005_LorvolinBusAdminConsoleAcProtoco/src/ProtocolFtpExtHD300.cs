using System;
using System.Text;
using System.Net.Sockets;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	public class ProtocolFtpExtHD300 : ProtocolFtpExt
	{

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

			// When Module1.es is zero, no receive is attempted and an empty reply is returned.
			if (0 == (int)Module1.es)
				return string.Empty;

			try
			{
				if (true == bClearMes)
					m_sMes = "";

				strTemp = String.Empty;

				while (true)
				{
					//	Byte[]の掃除
					Array.Clear(m_aBuffer, 0, 512);

					int nRecvByte;
					nRecvByte = m_objClientSocket.Receive(m_aBuffer, m_aBuffer.Length, SocketFlags.None);
					this.m_iBytes = nRecvByte;

					strTemp = ASCII.GetString(m_aBuffer, 0, nRecvByte);

					m_sMes += strTemp;

					//	残バイトがBuffer未満になったら受信メソッドは終了
					if (m_iBytes < m_aBuffer.Length)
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


						// Only the first CR-separated line is kept, so with a multi-line reply the
						// lines after the first are dropped.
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
