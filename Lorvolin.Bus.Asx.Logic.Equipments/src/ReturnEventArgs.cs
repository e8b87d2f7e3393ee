using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// ReturnEventArgsクラス
	/// </summary>
	public class ReturnEventArgs : EventArgs
	{
		private ReturnInfo _val;

		/// <summary>
		/// ReturnEventArgsクラスの初期化を行います。
		/// </summary>
		/// <param name="val">ReturnInfoクラスのインスタンス</param>
		public ReturnEventArgs(ReturnInfo val)
		{
			// Holds the result object as given; null is allowed.
			_val = val;
		}

		/// <summary>
		/// ReturnInfoクラスを取得します。
		/// </summary>
		public ReturnInfo ReturnInfo
		{
			get { return _val; }
		}
	}
}
