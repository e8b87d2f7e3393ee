using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのSD記録開始/停止に関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICameraSDRecording : ICommand
	{
        #region カメラのSD記録開始/停止
        /// <summary>
        /// カメラのSD記録開始/停止
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="action">recordstart:記録開始/recordstop:記録停止</param>
        void CameraSDRecording(Int32 chNo, String action);

        #endregion
    }
}
