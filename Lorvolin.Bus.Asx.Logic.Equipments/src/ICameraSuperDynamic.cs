using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのスーパーダイナミック（AUTO/OFF）に関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraSuperDynamic : ICommand
	{
		#region カメラのスーパーダイナミック
		/// <summary>
		///  カメラのスーパーダイナミック
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="action">スーパーダイナミックON/OFFを指定</param>
		void CameraSuperDynamic(Int32 chNo, Int32 action);
		#endregion
	}
}
