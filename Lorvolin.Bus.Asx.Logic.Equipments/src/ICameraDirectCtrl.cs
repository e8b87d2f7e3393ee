using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのダイレクトコントロールに関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraDirectCtrl : ICommand
	{
		#region ダイレクトコントロール
		/// <summary>
		///  ダイレクトコントロールを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="pan">パンのダイレクト角度</param>
		/// <param name="tilt">チルトのダイレクト角度</param>
		/// <param name="zoom">ズームのダイレクト倍率</param>
		/// <param name="direct">パン・チルト・ズームの直接を指定</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void Start(Int32 chNo, Int32 pan, Int32 tilt, Int32 zoom, String direct, Int32 fourPtzNo);

		/// <summary>
		///  ダイレクトコントロールを終了します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void End(Int32 chNo);
		#endregion
	}
}
