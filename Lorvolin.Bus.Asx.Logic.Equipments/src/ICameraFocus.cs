using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのフォーカスに関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraFocus : ICommand
	{
		#region フォーカス
		/// <summary>
		///  フォーカスを自動に設定します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void Auto(Int32 chNo);

		/// <summary>
		///  フォーカスを無限遠方向に設定します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void Far(Int32 chNo);

		/// <summary>
		///  フォーカスを近に設定します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void Near(Int32 chNo);

		/// <summary>
		///  フォーカスを終了します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void End(Int32 chNo);

		/// <summary>
		///  フォーカス可能か確認を行います。
		/// </summary>
		Boolean ViFoucsOpenCheck();
		#endregion
	}
}
