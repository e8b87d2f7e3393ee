namespace Lorvolin.Bus.Asx.FW.Account
{
	/// <summary>アカウント情報コレクションオブジェクトの機能を定義します。
	/// このインターフェースは、アカウント情報コレクションに共通する機能を任せます。
	/// </summary>
	public interface IAccountInfoCollection
	{
		/// <summary>このデータが保持している項目名の一覧を取得します。
		/// </summary>
		/// <returns>項目名の一覧．
		/// </returns>
		string[] ColumnNames { get; }
	}
}
