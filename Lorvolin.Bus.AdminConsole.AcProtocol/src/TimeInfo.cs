/*
 * Carries a read-only pair of time-kind values set once by the constructor, alongside two nested
 * enums that give named values for them.
 */
namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	// モニタリング情報内の時刻情報
	public class TimeInfo
	{
		// 時刻種類情報
		protected int nLI;		// 警告表示
		protected int nVN;		// ユニバーサル時刻バージョン

		public int LI
		{
			get{return nLI;}
		}
		public int VN
		{
			get{return nVN;}
		}

		// コンストラクタ
		public TimeInfo(int li, int vn)
		{
			nLI = li;
			nVN = vn;
		}
		// 警告表示（2bit）
		public enum eLIs{
			NoWarning	= 0,
			Last61sec	= 1,
			Last59sec	= 2,
			AlarmCondion= 3
		}
		// ユニバーサル時刻のバージョン（5bit）
		public enum eVNs{
			Dummy	= 0,
			V3		= 3,
			V4		= 4
		}
	}
}
