using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラの補助端子に関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraAux : ICommand
	{
		#region カメラの補助端子OnOff
		/// <summary>
		///  カメラの補助端子OnOff
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="auxNo">補助端子Ｎｏ</param>
		void On(Int32 chNo, Int32 auxNo);

		/// <summary>
		///  カメラの補助端子Off
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="auxNo">補助端子Ｎｏ</param>
		void Off(Int32 chNo, Int32 auxNo);
		#endregion
	}
}
