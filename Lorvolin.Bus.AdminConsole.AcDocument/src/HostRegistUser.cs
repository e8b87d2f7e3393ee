/*
 * Extends the registered-user record with a host address string, held in a protected field behind
 * a plain get/set property.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/**
	 * 登録ユーザ情報(ホスト接続用)
	 * 登録済みのユーザ情報より、ユーザ名、パスワードの制限を取り払ったもの
	 */
	public class HostRegistUser : RegistUser
	{
		/// <summary>
		/// 登録ユーザ 認証先ホストアドレス(IPアドレス)
		/// </summary>
		protected string m_regusrHostAddress;
		public string HostAddress {
			get { return m_regusrHostAddress; }
			set { m_regusrHostAddress = value; }
		}
	}
}
