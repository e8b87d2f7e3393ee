using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのワイパーの設定を行うオペレーションを表します。
	/// </summary>
	public interface ICameraWiper : ICommand
	{
		#region ワイパー
		/// <summary>
		///  ワイパーを連続（High）を開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void StartContinuousHigh(Int32 chNo);

		/// <summary>
		///  ワイパーを連続（Low）を開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void StartContinuousLow(Int32 chNo);

		/// <summary>
		///  ワイパー１払いを実行します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void OneShot(Int32 chNo);

		/// <summary>
		///  ワイパー・ウォッシャー動作を行います。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void WithWasher(Int32 chNo);

		/// <summary>
		///  ワイパーを終了します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void End(Int32 chNo);
		#endregion
	}
}
