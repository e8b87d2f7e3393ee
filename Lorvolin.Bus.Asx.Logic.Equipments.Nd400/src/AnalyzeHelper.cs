using System;
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary> 本体から受付た情報を読み込みます </summary>
	public sealed class AnalyzeHelper
	{
		/// <summary> コンストラクタ</summary>
		private AnalyzeHelper()
		{
		}

		/// <summary>
		/// CgiReturnから指定されたキーの終了文字までを抽出します。
		/// </summary>
		/// <param name="cgiReturn">CGIの返却文字列</param>
		/// <param name="key">キー。値は大文字で受け取ること</param>
		/// <param name="endDelimiter">終了文字(指定したキーの終端)</param>
		/// <returns>返却値</returns>
		/// <exception cref="System.ArgumentNullException">
		/// key が null 参照です。
		/// </exception>
		public static string Find(string cgiReturn, string key, string endDelimiter)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}
			if (cgiReturn != null)
			{
				// Matches the first occurrence of "KEY=", so a key that is also the tail of a
				// longer key can match inside it; the key is compared case-sensitively.
				int keyIndex = cgiReturn.IndexOf(key + "=");
				if (0 <= keyIndex)
				{
					int delimiterIndex = cgiReturn.IndexOf(endDelimiter, keyIndex);
					// Requires the delimiter after the key; a missing delimiter (-1) gives null
					// rather than the rest of the string.
					if (keyIndex < delimiterIndex)
					{
						int keyLength = key.Length + 1;
						// For key "CH" in "CH=5&", the value starts 3 characters after the key
						// index and ends before "&", giving "5".
						int startIndex = keyIndex + keyLength;
						return cgiReturn.Substring(startIndex, delimiterIndex - startIndex);
					}
				}
			}
			// Null means no input, key not found, or no closing delimiter.
			return null;
		}
	}
}
