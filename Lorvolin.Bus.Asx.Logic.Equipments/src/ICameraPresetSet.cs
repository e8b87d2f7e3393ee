using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのプリセットの呼び出しに関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraPresetSet : ICommand
	{
		#region プリセットの呼び出し
		/// <summary>
		///  プリセットの呼び出し
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="presetNo">プリセット番号</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void PresetSet(Int32 chNo, Int32 presetNo, Int32 fourPtzNo);
		#endregion
	}
}
