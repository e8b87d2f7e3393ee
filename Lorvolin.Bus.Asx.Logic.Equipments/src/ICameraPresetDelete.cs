using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのプリセットの削除に関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraPresetDelete : ICommand
	{
		#region プリセットの削除
		/// <summary>
		///  プリセットの削除
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="presetNo">プリセット番号</param>
		/// <returns>Webサーバ応答結果のボディ情報。</returns>
		object PresetDelete(Int32 chNo, Int32 presetNo);
		#endregion
	}
}
