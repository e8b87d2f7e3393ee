/*
 * Pairs an operation level number, starting at 0, with its display name; both are stored without
 * checks.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>操作レベルのモデルを表すクラス。</summary>
	[Serializable()]
    public class OperateLevelDataModel
    {
        /// <summary>操作レベル</summary>
        private int _operateLevel = 0;
        /// <summary>操作レベル名称</summary>
        private string _operateLevelName;

		/// <summary>操作レベル</summary>
		public int OperateLevel
		{
			set { _operateLevel = value; }
			get { return _operateLevel; }
		}

		/// <summary>操作レベル名称</summary>
		public string OperateLevelName
		{
			set { _operateLevelName = value; }
			// The name is not tied to the level number; setting one leaves the other unchanged.
			get { return _operateLevelName; }
		}
    }
}
