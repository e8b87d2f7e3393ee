using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのプライバジーマスク（ON/OFF）に関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraPrivacyMode : ICommand
	{
		#region カメラのプライバジーマスク（ON/OFF）
		/// <summary>
		///  カメラのプライバジーマスク（ON/OFF）
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="action">プライバシーマスクON/OFFを指定</param>
		void CameraPrivacyMode(Int32 chNo, String action);
		#endregion
	}
}
