/*
 * Command interface for an emergency stop across an array of video controls, given a network error
 * status and returning a Boolean.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;


namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  緊急停止に関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface IForcedStop : ICommand
	{
		#region 緊急停止
		/// <summary>
		///  緊急停止
		/// </summary>
		bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, NetworkErrorStatus networkErrorStatus);
        /// <summary>
        /// The same stop, without the shared memory name, process number and mutex arguments.
        /// </summary>
        bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus);

		#endregion
	}
}
