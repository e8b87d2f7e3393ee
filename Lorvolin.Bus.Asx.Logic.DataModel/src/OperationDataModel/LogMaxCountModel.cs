/*
 * Holds three log counts: the most records that may be registered, the most shown, and how many a
 * delete pass handles. The setters store each value without range checks.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>
	/// LogMaxCount設定クラス.
	/// </summary>
	public class LogMaxCountModel
	{
		/// <summary>最大登録数.</summary>
		private int _maxRegistCount;
		/// <summary>最大登録数.</summary>
		public int MaxRegisterCount
		{
			get { return _maxRegistCount; }
			set
			{
				_maxRegistCount = value;
			}
		}

		/// <summary>最大表示数.</summary>
		private int _maxDispCount;
		/// <summary> 最大表示数. </summary>
		public int MaxDispCount
		{
			get { return _maxDispCount; }
			set
			{
				_maxDispCount = value;
			}
		}

		/// <summary>削除処理件数.</summary>
		private int _deleteLogCount;
		/// <summary>削除処理件数.</summary>
		public int DeleteLogCount
		{
			get { return _deleteLogCount; }
			set { _deleteLogCount = value; }
		}
	}
}
