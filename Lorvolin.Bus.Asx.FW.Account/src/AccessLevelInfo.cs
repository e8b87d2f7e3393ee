/*
 * Wraps one account data row as equipment access-level information. The access level, equipment
 * login ID and password are read and written by column name through the base class's Columns
 * table. ColumnNames reports which three columns this type covers.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Account
{
	/// <summary>装置アクセスレベル情報を定義します。
	/// </summary>
	public class AccessLevelInfo : AccountInfo
	{
		/// <summary>規定のアクセスレベルを表します。
		/// </summary>
		public const short DefaultAccessLevel = 1;

		private const string COL_NAME_ACCESS_LEVEL = "ACCESS_LEVEL";
		private const string COL_NAME_EQUIPMENT_LOG_ID = "EQUIPMENT_LOG_ID";
		private const string COL_NAME_EQUIPMENT_LOG_PASS = "EQUIPMENT_LOG_PASS";

		/// <summary>
		/// Listed in the same order as the constants above. ColumnNames returns this same array
		/// instance on every call, so all callers share it.
		/// </summary>
		private readonly string[] _columnNames = new string[] {COL_NAME_ACCESS_LEVEL, COL_NAME_EQUIPMENT_LOG_ID, COL_NAME_EQUIPMENT_LOG_PASS};

		/// <summary>閲覧レベル情報オブジェクトの新しいインスタンスを初期化します。
		/// </summary>
		[Obsolete("Use the argument.")]
		internal AccessLevelInfo()
		{
		}

		/// <summary>指定されたアカウント用データ行を使用して、閲覧レベル情報オブジェクトの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="accountDataRow">アカウントデータ．
		/// </param>
		internal AccessLevelInfo(System.Data.DataRow accountDataRow) : base(accountDataRow)
		{
		}

		/// <summary>このデータが保持している項目名の一覧を取得します。
		/// </summary>
		/// <returns>項目名の一覧．
		/// </returns>
		public override string[] ColumnNames
		{
			get {return _columnNames;}
		}

		/// <summary>アクセスレベルを取得または設定します。
		/// </summary>
		public int AccessLevel
		{
			// This is an unboxing cast, so a stored value that is not a boxed int (for example
			// DBNull) throws InvalidCastException.
			get {return (int)Columns[COL_NAME_ACCESS_LEVEL];}
			set {Columns[COL_NAME_ACCESS_LEVEL] = value;}
		}

		/// <summary>装置ログインIDを取得または設定します。
		/// </summary>
		public string EquipmentLogId
		{
			get {return (string)Columns[COL_NAME_EQUIPMENT_LOG_ID];}
			set {Columns[COL_NAME_EQUIPMENT_LOG_ID] = value;}
		}

		/// <summary>装置ログインパスワードを取得または設定します。
		/// </summary>
		public string EquipmentLogPass
		{
			get {return (string)Columns[COL_NAME_EQUIPMENT_LOG_PASS];}
			set {Columns[COL_NAME_EQUIPMENT_LOG_PASS] = value;}
		}
	}
}
