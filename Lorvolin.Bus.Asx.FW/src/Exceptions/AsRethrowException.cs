namespace Lorvolin.Bus.Asx.FW.Exceptions
{
	using System;

	/// <summary>
	/// 再送出のExceptionです。
	/// </summary>
	/// <remarks>
	/// このクラスの機能は以下の通りです。
	/// ・再送出処理を表すExceptionのラッパー
	/// </remarks>
	[Serializable]
	public class AsRethrowException : Exception
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="innerException">内部例外</param>
		/// <exception cref="ArgumentNullException">引数がnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
		public AsRethrowException(Exception innerException) : base(innerException == null ? "" : innerException.Message, innerException)
		{
		}
	}
}
