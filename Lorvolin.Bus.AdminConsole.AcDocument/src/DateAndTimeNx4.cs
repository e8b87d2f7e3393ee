///////////////////////////////////////////////////////////
// DateAndTimeNx4 の概要の説明です。
// 日時の情報のクラス
///////////////////////////////////////////////////////////

namespace Lorvolin.Bus.AdminConsole.AcDocument
{ 
	/// <summary>
	/// DateAndTimeNx4 の概要の説明です。
	/// 		Nx4系日時情報クラス
	/// </summary>
	public class DateAndTimeNx4 : DateAndTime
	{
		#region メンバ変数
		/// <summary>
		/// Neither property checks its range, so any ushort is kept.
		/// </summary>
		protected ushort	m_timeWeek;					// 週
		protected ushort	m_timeWeekDay;				// 曜日

		#endregion
		/// <summary>
		/// TimeWeek
		///		週プロパティ
		/// </summary>
		public ushort TimeWeek
		{
			get { return m_timeWeek; }
			set { m_timeWeek = value; }
		}
		/// <summary>
		/// TimeWeekDay
		///		曜日プロパティ
		/// </summary>
		public ushort TimeWeekDay
		{
			get { return m_timeWeekDay; }
			set { m_timeWeekDay = value; }
		}
	}
}
