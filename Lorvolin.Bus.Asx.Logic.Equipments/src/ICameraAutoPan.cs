using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラの自動パンニングに関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraAutoPan : ICommand
	{
		#region カメラの自動パンニング（90°ズレ）
		/// <summary>
		///  カメラの自動パンニング（90°ズレ）
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void AutoPan(Int32 chNo, Int32 fourPtzNo);
		
		/// <summary>
		///  カメラの自動パンニング（90°ズレ無し）
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void AutoTrack(Int32 chNo);

		/// <summary>
		///  追尾対象追加
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="center_x">追尾対象追加のx座標</param>
		/// <param name="center_y">追尾対象追加のy座標</param>
		/// <param name="resolution">画面分解能</param>
		void ManualLockOn(Int32 chNo, Int32 center_x, Int32 center_y, Int32 resolution);

		/// <summary>
		///  PSSカメラ
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void PresetSequence(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  自動ソートパトロール
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void AutoSort(Int32 chNo);

		/// <summary>
		///  シャッフルパトロール
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void Patrol(Int32 chNo);

		/// <summary>
		///  パトロールエクステンド
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void PatrolExtend(Int32 chNo, Int32 patrolNo);

		/// <summary>
		///  End
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void End(Int32 chNo, Int32 fourPtzNo);

		#endregion
	}
}
