using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのガンマ/シャッタースピード/AGCに関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraCompensation : ICommand
	{
		#region カメラのガンマ/シャッタースピード/AGC
		/// <summary>
		/// カメラのガンマ/シャッタースピード/AGC
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="action">ガンマ/シャッタースピード/AGCを指定</param>
		/// <param name="compensationValue">設定する具体的な値</param>
		void CameraCompensation(Int32 chNo, Int32 action, String compensationValue);
		#endregion
	}
}
