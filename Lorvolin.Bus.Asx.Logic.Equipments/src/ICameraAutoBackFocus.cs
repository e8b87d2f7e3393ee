using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラの自動後ピントに関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraAutoBackFocus : ICommand
	{
		#region カメラの自動後ピント
		/// <summary>
		///  カメラの自動後ピント
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void CameraAutoBackFocus(Int32 chNo);
		#endregion
	}
}
