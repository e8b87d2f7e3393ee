using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>
	/// 使用可能コマンド情報データモデル
	/// </summary>
	[Serializable]
	public class EnableCommandInfoModel
	{
		private int _commandSeq;					/// < 使用可能コマンド通し番号
		private int _operateLevel;					/// < 操作レベル
		private string _commandCategoryName;		/// < コマンドカテゴリ名称

		/// <summary>
		/// 使用可能コマンド通し番号
		/// </summary>
		public int CommandSeq
		{
			get { return _commandSeq; }
			// The sequence number and OperateLevel have protected internal setters, so only code
			// in the same assembly or in derived classes can change them. CommandCategoryName is
			// publicly writable, and none of the setters validates its value.
			protected internal set { _commandSeq = value; }
		}

		/// <summary>
		/// 操作レベル
		/// </summary>
		public int OperateLevel
		{
			get { return _operateLevel; }
			protected internal set { _operateLevel = value; }
		}

		/// <summary>
		/// コマンドカテゴリ名称
		/// </summary>
		public string CommandCategoryName
		{
			get { return _commandCategoryName; }
			set { _commandCategoryName = value; }
		}
	}
}
