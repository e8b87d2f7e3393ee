using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのズームの設定を行うオペレーションを表します。
	/// </summary>
	public interface ICameraZoom : ICommand
	{
		#region ズーム
		/// <summary>
		///  ズームワイドを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void Wide(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  ズームテレを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void Tele(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  ズームを終了します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void End(Int32 chNo);

		/// <summary>
		///  ズームをリセットします。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void Reset(Int32 chNo, Int32 fourPtzNo);
		#endregion
	}
}
