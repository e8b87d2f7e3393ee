namespace Lorvolin.Bus.Asx.FW.Exceptions
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// DBの不正データ例外。
	/// </summary>
	/// <remarks>
	/// このクラスの機能は以下の通りです。
	/// ・DB からの取得データが不正だった場合にスローする例外
	/// </remarks>
	[Serializable]
	public class IllegalDBDataException : Exception
	{
		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		public IllegalDBDataException()
		{
		}

		/// <summary>
		/// DB のデータが不正だったことを表します。
		/// </summary>
		/// <param name="message">データが不正だった旨</param>
		/// <exception cref="ArgumentNullException">引数がnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
		public IllegalDBDataException(string message) : base(message)
		{
		}

		/// <summary>
		/// DB のデータが不正だったことを表します。
		/// </summary>
		/// <param name="message">データが不正だった旨</param>
		/// <param name="innerException">発生した内部例外</param>
		/// <exception cref="ArgumentNullException">引数がnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
		public IllegalDBDataException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// 分散処理に使用するコンストラクタです。
		/// </summary>
		/// <param name="info">SerializationInfoクラスのインスタンスを指定します</param>
		/// <param name="context">StreamingContextクラスのインスタンスを指定します</param>
		/// <exception cref="ArgumentNullException">引数がnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">引数の値が有効でない場合</exception>
		protected IllegalDBDataException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
