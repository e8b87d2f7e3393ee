/*
 * Gathers CGI text entries for one camera, described by model number, IP address and admin
 * credentials, into one list, dropping any entry whose CGIParm was already added. AddCGITexts can
 * be called many times, and the duplicate table lasts across those calls, so the first entry for a
 * parameter wins and later ones are skipped.
 */
using System.Collections;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	/// <summary>
	/// 送信用共通クラス
	/// </summary>
	public class CGIEncoderCommon
	{
		/// <summary>
		/// ipアドレス
		/// </summary>
		protected InfoIpAddr m_InfoIPAddr;
		/// <summary>
		/// カメラのモデル番号
		/// </summary>
		protected int m_nModelNo;
		protected string m_strAdminUsername;
		protected string m_strAdminPassword;

		protected List<CGIText> m_IntegratedCgiTextList = new List<CGIText>();

		// 重複チェック用
		protected Hashtable m_CheckCgiDuplicateHash;

		public InfoIpAddr IPAddr
		{
			get { return m_InfoIPAddr; }
		}

		public int ModelNo
		{
			get { return m_nModelNo; }
		}

		public string AdminUsername
		{
			get { return m_strAdminUsername; }
		}

		public string AdminPassword
		{
			get { return m_strAdminPassword; }
		}

		/// <summary>
		/// Returns the list object itself, so callers see entries added later.
		/// </summary>
		public List<CGIText> CGITexts
		{
			get { return m_IntegratedCgiTextList; }
		}

		#region 初期化

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="nModelNo">カメラのモデル番号</param>
		/// <param name="ipAddr">ip アドレス</param>
		public CGIEncoderCommon(int nModelNo, InfoIpAddr ipAddr, string strUser, string strPass)
		{
			m_nModelNo = nModelNo;
			m_InfoIPAddr = ipAddr;
			m_strAdminUsername = strUser;
			m_strAdminPassword = strPass;

			m_IntegratedCgiTextList = new List<CGIText>();

			m_CheckCgiDuplicateHash = new Hashtable();
		}

		#endregion

		/// <summary>
		/// CGI文字列を追加する
		/// </summary>
		/// <param name="kind"></param>
		/// <param name="strCGIs"></param>
		public void AddCGITexts(CamCtrl.eCGIKinds kind, List<CGIText> strCGIs)
		{

			for (int i = 0; strCGIs.Count > i; i++)
			{
				// 重複チェック
				if (!m_CheckCgiDuplicateHash.ContainsKey(strCGIs[i].CGIParm))
				{
					// First occurrences keep their arrival order: adding [a, b] and then [b, c]
					// gives [a, b, c].
					m_IntegratedCgiTextList.Add(strCGIs[i]);
					if (!m_CheckCgiDuplicateHash.ContainsKey(strCGIs[i].CGIParm))
					{
						// Only the key's presence is checked; the stored 0 is never read.
						m_CheckCgiDuplicateHash.Add(strCGIs[i].CGIParm, 0);
					}
				}
			}
		}
	}
}
