using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのアイリスの設定を行うオペレーションを表します。
	/// </summary>
	public interface ICameraIris : ICommand
	{
		#region アイリス
		/// <summary>
		///  アイリスを開きます。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void Open(Int32 chNo);

		/// <summary>
		///  アイリスを閉じます。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void Close(Int32 chNo);

		/// <summary>
		///  アイリスOPEN/CLOSEストップを行います。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void Reset(Int32 chNo);

		/// <summary>
		///  アイリスを終了します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void End(Int32 chNo);
		#endregion
	}
}
