/*
 * Declares the playback operations for recorded video. Each operation takes the array of video
 * controls, and every operation returns bool except SkipBlackImage. Most operations come in two
 * forms: one acting alone, and one that also takes a SharedMemoryName, an area or process number,
 * and a Mutex. StepUp and StepDown take no arguments, so the fast-play step they change must be
 * held by the implementing object.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  録画映像の再生操作を表します（機器の "Play" コマンド）。各操作はセッションを共用しない形と、
	///  共有メモリでプロセス間にセッションを共用する形があります。
	/// </summary>
	public interface IPlay : ICommand
	{
		bool StartPlay(IVideoActiveX[] activeX, int screenNumber);
		/// <summary>
		/// Optional defaults such as st2 = false are taken from the type the call is made through.
		/// A call through this interface uses false even if an implementation declares another
		/// default.
		/// </summary>
		bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false);

		/// <summary>
		/// Recovery playback has only the shared form.
		/// </summary>
		bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool st2 = false);

		bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber);
		/// <summary>
		/// The shared stop form takes procNo where the other shared forms take areaNo.
		/// </summary>
		bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, int screenNumber);

		bool Pause(IVideoActiveX[] activeX, int screenNumber);
		bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);

		/// <summary>
		/// Both forms of FastPlay take sdStream and sdDstType, but BackFastPlay takes neither.
		/// </summary>
		bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType);
		bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType);

		bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber);
		bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);

		/// <summary>
		/// The directStep value comes before screenNumber in both DirectFastPlay forms.
		/// </summary>
		bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType);
		bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType);

		bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber);
		bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);

		bool BackPlay(IVideoActiveX[] activeX, int screenNumber);
		/// <summary>
		/// In the shared forms of BackPlay, FramePlay and BackFramePlay, screenNumber comes last,
		/// while Pause and Skip put it second. Positional callers must follow each signature.
		/// </summary>
		bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber);

		bool FramePlay(IVideoActiveX[] activeX, int screenNumber);
		bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber);

		bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber);
		bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber);

		bool Skip(IVideoActiveX[] activeX, int screenNumber);
		bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);

		bool BackSkip(IVideoActiveX[] activeX, int screenNumber);
		bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);

		bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType);
		/// <summary>
		/// Jump and BackJump take a TimeSpan interval and an SdSearchStatus. In their shared forms,
		/// screenNumber comes after the mutex.
		/// </summary>
		bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false);

		bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType);
		bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false);

		bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType);
		/// <summary>
		/// Unlike the shared Jump, the shared GoToDate puts screenNumber before shareMemName.
		/// </summary>
		bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false);

		bool GoToLast(IVideoActiveX[] activeX, int screenNumber);
		/// <summary>
		/// GoToLast takes no stream parameters in either form.
		/// </summary>
		bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);

		/// <summary>記録のない区間を飛ばして再生を続けます。</summary>
		void SkipBlackImage(IVideoActiveX[] activeX);

		/// <summary>早送りの段階を上げます。</summary>
		bool StepUp();

		/// <summary>早送りの段階を下げます。</summary>
		bool StepDown();
	}
}
