/*
 * Builds a user's account view from an account data set. The user columns come from the first row
 * of the T_MUSER default view. The same data set feeds the access-level, operate-level and
 * camera-partition objects, which are exposed as read-only properties. User fields are only read,
 * by column name, through the base Columns table.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Account
{
	/// <summary>ユーザー情報を格納するためのクラスです。
	/// </summary>
	public class UserInfo : AccountInfo
	{
		private const string COL_NAME_USER_SEQ = "USER_SEQ";
		private const string COL_NAME_USER_ID = "USER_ID";
		private const string COL_NAME_PASSWORD = "PASSWORD";

		private AccessLevelInfo _accessLevelInfo;
		private OperateLevelInfo _operateLevelInfo;
		private CameraPartitionInfo _cameraPartition;
		/// <summary>
		/// Names only the three user columns; the access-level object reports its own columns
		/// separately.
		/// </summary>
		private readonly string[] _columnNames = new string[] {COL_NAME_USER_SEQ, COL_NAME_USER_ID, COL_NAME_PASSWORD};

		/// <summary>ユーザー情報オブジェクトの新しいインスタンスを初期化します。
		/// </summary>
		[Obsolete("Use the argument.")]
		internal UserInfo()
		{
			this._accessLevelInfo = new AccessLevelInfo();
			this._operateLevelInfo = new OperateLevelInfo();
			this._cameraPartition = new CameraPartitionInfo();
		}

		/// <summary>指定されたアカウント用データを使用して、ユーザー情報オブジェクトの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="accountDataSet">アカウントデータ．
		/// </param>
		internal UserInfo(AccountDataSet accountDataSet)
			: base(accountDataSet.T_MUSER.DefaultView[0].Row)
		{
			// Like the base call, this takes row 0 of the view. An empty T_MUSER or
			// T_MEQUIP_ACC_LEVEL view therefore makes construction throw rather than produce a
			// partial user.
			this._accessLevelInfo = new AccessLevelInfo(accountDataSet.T_MEQUIP_ACC_LEVEL.DefaultView[0].Row);
			this._operateLevelInfo = new OperateLevelInfo(accountDataSet);
			this._cameraPartition = new CameraPartitionInfo(accountDataSet);
		}

		/// <summary>このデータが保持している項目名の一覧を取得します。
		/// </summary>
		/// <returns>項目名の一覧．
		/// </returns>
		public override string[] ColumnNames
		{
			get { return _columnNames; }
		}

		/// <summary>閲覧レベル情報を取得します。
		/// </summary>
		public AccessLevelInfo AccessLevelInfo
		{
			get { return _accessLevelInfo; }
		}

		/// <summary>装置操作レベル情報を取得します。
		/// </summary>
		public OperateLevelInfo OperateLevelInfo
		{
			get { return _operateLevelInfo; }
		}

		/// <summary>カメラパーテーション情報を取得します。
		/// </summary>
		public CameraPartitionInfo CameraPartition
		{
			get { return _cameraPartition; }
		}

		/// <summary>ユーザーシーケンス番号を取得します。
		/// </summary>
		public int UserSeq
		{
			// This is an unboxing cast, so a USER_SEQ value that is not a boxed int throws
			// InvalidCastException.
			get { return (int)Columns[COL_NAME_USER_SEQ]; }
		}

		/// <summary>ユーザーIDを取得します。
		/// </summary>
		public string UserId
		{
			get { return (string)Columns[COL_NAME_USER_ID]; }
		}

		/// <summary>ユーザーパスワードを取得します。
		/// </summary>
		public string Password
		{
			get { return (string)Columns[COL_NAME_PASSWORD]; }
		}

	}
}
