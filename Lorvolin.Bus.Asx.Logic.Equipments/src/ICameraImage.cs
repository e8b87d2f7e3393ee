using System;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.CgiLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラの画像取得に関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraImage : ICommand
	{
		#region メソッド
		/// <summary>
		/// カメラの画像取得
		/// </summary>
		/// <param name="conn">接続先情報</param>
		/// <param name="ch">チャンネルNo</param>
		/// <returns>静止画像</returns>
		/// <param name="privacyGuard">プライバシーガードを掛けるか</param>
		/// <param name="recCh">録画チャンネル</param>
		Bitmap GetCameraImage(HttpConnection conn, Int32 ch, bool privacyGuard = false, int recCh = 0);
		#endregion
	}
}
