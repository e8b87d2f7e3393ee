namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// SummerTimeNx4 の概要の説明です。
	///		Nx4系サマータイムクラス
	/// </summary>
	public class SummerTimeNx4
	{
		#region メンバ変数

		protected DateAndTimeNx4 m_summerIn;			// サマータイム開始
		protected DateAndTimeNx4 m_summerOut;			// サマータイム終了
		#endregion
		/// <summary>
		/// SummerIn
		///		サマータイム開始プロパティ
		/// </summary>
		public DateAndTimeNx4 SummerIn
		{
			get { return m_summerIn; }
			set { m_summerIn = value; }
		}
		/// <summary>
		/// SummerOut
		///		サマータイム終了プロパティ
		/// </summary>
		public DateAndTimeNx4 SummerOut
		{
			get { return m_summerOut; }
			set { m_summerOut = value; }
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SummerTimeNx4()
		{
			// Both bounds start as fresh objects, so the properties are never null unless set to
			// null.
			m_summerIn	= new DateAndTimeNx4();
			m_summerOut	= new DateAndTimeNx4();

		}
	}
}
