using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのプリセットの登録に関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraPresetEntry : ICommand
	{
		#region プリセットの登録
		/// <summary>
		///  プリセットの登録
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="presetNo">プリセット番号</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		/// <param name="presetName">プリセット名に設定された文字列</param>
		/// <returns>Webサーバ応答結果のボディ情報。</returns>
		object PresetEntry(Int32 chNo, Int32 presetNo, Int32 fourPtzNo, String presetName);
		#endregion
	}
}
