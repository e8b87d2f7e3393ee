using System;

namespace Lorvolin.Bus.Asx.FW.Account
{
	/// <summary>アカウント情報オブジェクトの機能を定義します。
	/// このインターフェースは、アカウント情報に共通する機能を任せます。
	/// </summary>
	public interface IAccountInfo : IComparable<IAccountInfo>
	{
		/// <summary>このデータが保持している項目名の一覧を取得します。
		/// </summary>
		/// <returns>項目名の一覧．
		/// </returns>
		string[] ColumnNames { get; }

		/// <summary>このデータが保持している項目の一覧を取得します。
		/// </summary>
		ReadOnlyDictionary<object> Columns { get; }
	}
}
