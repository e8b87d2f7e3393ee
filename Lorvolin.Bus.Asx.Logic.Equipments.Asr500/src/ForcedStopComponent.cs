/*
 * Forcibly stops the video shown for one Asr500Component and logs off from it. Both ForcedStop
 * overloads first clear the live mask and force-stop playback through the equipment's Live and
 * Play commands. They then walk the video controls: a control whose camera has DisplayImage 2 is
 * passed to that camera's own ForcedStop command, and every other control is stopped, cleared and
 * set to Idle directly. The overload that takes shared memory logs off per control through
 * RecorderLogOffWithInfoShare, which updates the area's entry under the mutex and chooses which
 * log-off to call; the other overload logs off once at the end.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Windows.Forms;

using CALRIVEX.Lib.EvApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
	/// <summary>
	/// 強制停止を行うクラスです。
	/// </summary>
    public class ForcedStopComponent : IForcedStop, ICommand
    {
		#region プライベート変数

		/// <summary>
		/// 装置です。
		/// </summary>
		private Asr500Component _equipment;

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 強制停止クラスのコンストラクタです。
		/// </summary>
		/// <param name="equipment">機器管理クラス</param>
		public ForcedStopComponent(IEquipment equipment)
		{
			_equipment = (Asr500Component)equipment;
		}
		/// <summary>Ｌｏｇ　ＯＦＦ処理・装置情報共有設定</summary>
		/// <param name="networkErrorStatus">ネットワークエラーステータス</param>
		/// <param name="shareMemName">共有メモリ名</param>
		/// <param name="areaNo">エリアＮｏ</param>
		/// <param name="memMutex">メモリアクセスを制御するセマフォ</param>
		private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName,
			int areaNo, Mutex memMutex)
		{
			// Every shared-memory update below passes this 0 as the recording number for the area.
			long recordingNo = 0;

		    try
		    {
				// Every status except the four link errors below falls into this first group. The
				// labels before default only list statuses expected there.
				switch (networkErrorStatus)
				{
					//Ver1.1.3.2
					case NetworkErrorStatus.LogOutOri:

					//Ver1.1.2 対策
					case NetworkErrorStatus.DisableEvents:

					case NetworkErrorStatus.FaultyServer:
					case NetworkErrorStatus.ReceiveDataError:
					case NetworkErrorStatus.VersionError:
					case NetworkErrorStatus.InvalidUser:
					case NetworkErrorStatus.ExclusiveError:
					default:
					{
						// 上記以外のエラーのとき
						// 装置情報共有を行い、他の処理で他区画に再生を行っていない場合は
						// ＵＩ解放処理を行わない。
						WaitMutex(memMutex);
						long count;
						try
						{
							// 共有情報更新
							Common.SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, recordingNo);

							// 同じ装置で再生が行われているかを確認
							count = Common.SharedMemoryComponent.EquipmentIDSearch(shareMemName,
										_equipment.EquipmentId);
						}
						finally
						{
							ReleaseMutex(memMutex);
						}

						// count is taken after this area's entry is updated. Zero or less leads to
						// RecorderLogOff; any other entry for the equipment leads to
						// RecorderLogOffNotReleaseUId.
						if (count <= 0)
						{
							_equipment.RecorderLogOff(networkErrorStatus);	// ここでＵＩを解放する
						}
						else
						{
							_equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
						}
						break;
					}
					case NetworkErrorStatus.FatalException:
					case NetworkErrorStatus.DeviceChange:
					case NetworkErrorStatus.DeviceAccess:
					case NetworkErrorStatus.NetworkError:
						// Linkが張れないエラーのとき
						// 装置情報共有を行い、同じ装置で再生が行われているかを確認
						WaitMutex(memMutex);
						try
						{
							// For link errors the entry is updated only when more than one entry
							// for the equipment exists, and no log-off is called.
							if (Common.SharedMemoryComponent.EquipmentIDSearchCount(shareMemName,
								_equipment.EquipmentId) > 1)
							{
								Common.SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, recordingNo);
							}
						}
						finally
						{
							ReleaseMutex(memMutex);
						}
						// 装置情報共有を行わない
						//		・同じ装置で再生を行っていない場合は装置情報共有を更新する処理があるため不要
						//		・同じ装置で再生を行っている場合は、どちらかの再生が先に終了した場合、
						//        残った再生は、強制停止時にすでに装置情報共有クリアのフローが取られているため 
						break;
				}
		    }
		    catch (Exception ex)
		    {
				APLog.Print("Asr500",
                    APLog.LogLevel.Debug,
				      "LiveComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex);
                // After logging, the exception is handed to ExceptionManager.
                ExceptionManager.Instance.ThrowException(ex);
		    }
		}

		/// <summary>ミューテックスを待機し取得します。</summary>
		/// <param name="mutex">制御されるミューテックス</param>
		/// <returns>要求が成功したかどうか</returns>
		private static bool WaitMutex(Mutex mutex)
		{
			try
			{
				if (mutex != null)
				{
					// WaitOne blocks without a timeout. If the previous owner ended without
					// releasing, AbandonedMutexException is thrown but ownership is still granted,
					// so the caller's later ReleaseMutex stays paired. In that case this method
					// returns false.
					return mutex.WaitOne();
				}
			}
			catch (AbandonedMutexException e)
			{
				APLog.Print("Program.WaitMutex", APLog.LogLevel.Debug, e.ToString());
			}

			return false;
		}

		/// <summary>ミューテックスを解放します。</summary>
        /// <param name="mutex">制御されるミューテックス</param>
		private static void ReleaseMutex(Mutex mutex)
		{
			try
			{
				if (mutex != null)
				{
					mutex.ReleaseMutex();
				}
			}
			catch (AbandonedMutexException e)
			{
				APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Debug, e.ToString());
			}
		}




		/// <summary>
		/// サーバへ通知し、強制的に通信を遮断します。
		/// </summary>
		/// <param name="activeX">機器群</param>
		/// <param name="shareMemName">装置情報共有用名トークン</param>
		/// <param name="procNo">プロセス番号</param>
		/// <param name="memMutex">同期オブジェクト</param>
		/// <param name="networkErrorStatus"></param>
		/// <returns>成功失敗を表します。</returns>
		public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, 			// PIP対応
								int procNo, Mutex memMutex, NetworkErrorStatus networkErrorStatus)
		{
			int areaNo = 0;

			APLog.Print("Asr500",
						APLog.LogLevel.Debug,
						"ForcedStopComponent.ForcedStop() Start");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}

			// Each command is used only when its query reports NoError; a missing Live or Play
			// command is skipped.
			CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, "Live", null);
			if (commandInfo.CommandStatus == CommandStatus.NoError)
			{
				((LiveComponent)commandInfo.Command).ClearMask();
			}

			CommandInfo playCommandInfo = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, "Play", null);
			if (playCommandInfo.CommandStatus == CommandStatus.NoError)
			{
				((PlayComponent)playCommandInfo.Command).ForcedPlayStop();
			}

			for (int i = 0; i < activeX.Length; i++)
			{
				// A mismatch throws after earlier controls in the array have already been stopped.
				if (_equipment.EquipmentId != activeX[i].EquipmentId)
				{
					throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
				}
				// 連動カメラの場合
				if ((activeX[i].AxHost != null) && (_equipment.DisplayImage[activeX[i].CameraId] == 2))
				{
					CommandInfo commandInfo2 = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId,
								"ForcedStop", null);
					if (commandInfo2.CommandStatus == CommandStatus.NoError)
					{
						((IForcedStop)commandInfo2.Command).ForcedStop(new IVideoActiveX[] { activeX[i] }, shareMemName, procNo, memMutex, networkErrorStatus);
					}
					// Tag must hold an int area number; e.g. procNo 1 with Tag 2 gives
					// shared-memory area 6.
					areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);	// PIP対応
					// Logoff & 装置情報共有
					RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);
					continue;
				}

				// Any other control must wrap an EvVideo; the cast throws otherwise.
				EvVideo memberClass = (EvVideo)activeX[i].UserControl;

				// レコーダの場合、再生画面に割り当てられたカメラの場合は再生停止

				// <情報共有対応 2011-08-17> Stop前にStateを保持する。save start ==>
				if (memberClass.PlayStatus == 0)		//le_Stop
				{
					// マルチ－ライブがあれば、先に再生（映像表示）を止める方がよい。
					IVideoActiveX equ;
					equ = _equipment.getMultiLiveUC();		
					if (equ != null)
					{
						// The current monitor is set to this control's handle before the
						// multi-live control is cleared. Afterwards this handle's monitor info is
						// removed.
						_equipment.SetCurrentMonitor(memberClass.Handle);

						((EvVideo)equ).ClearImage();
					}
					_equipment.DelMonitorInfo(memberClass.Handle);
				}
				else
					// <情報共有対応 2011-08-19> 
				{
					// 再生中、停止する。 in case PLAY, PAUSE
					memberClass.StopPlay();
				}
				// <情報共有対応 2011-08-17> Stop前にStateを保持する <== save end

				// Logoff & 装置情報共有
				areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);	// PIP対応
				// Runs once per control, so shared memory is updated area by area.
				RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);

				// 画面を更新する
                try
                {
                    // Clearing failures are only logged, so the control is still set to Idle.
                    memberClass.ClearImage();
                }
                catch (Exception ex)
                {
                    APLog.Print("Asr500",
                        APLog.LogLevel.Debug,
                        "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex);
                }
				activeX[i].Status = VideoActiveXStatus.Idle;
			}

			APLog.Print("Asr500",
						APLog.LogLevel.Debug,
						"ForcedStopComponent.ForcedStop() End");
			return true;
		}

		/// <summary>
		/// サーバへ通知し、強制的に通信を遮断します。
		/// </summary>
		/// <param name="activeX">機器群</param>
		/// <returns>成功失敗を表します。</returns>
		public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
		{
			APLog.Print("Asr500",
						APLog.LogLevel.Debug,
						"ForcedStopComponent.ForcedStop() Start");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}

			CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, "Live", null);
			if (commandInfo.CommandStatus == CommandStatus.NoError)
			{
				((LiveComponent)commandInfo.Command).ClearMask();
			}

			CommandInfo playCommandInfo = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, "Play", null);
			if (playCommandInfo.CommandStatus == CommandStatus.NoError)
			{
				((PlayComponent)playCommandInfo.Command).ForcedPlayStop();
			}

			for (int i = 0; i < activeX.Length; i++)
			{
				if (_equipment.EquipmentId != activeX[i].EquipmentId)
				{
					throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
				}
				// Unlike the shared-memory overload, this check does not require AxHost, and
				// linked cameras get no log-off here.
				if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
				{
					CommandInfo commandInfo2 = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId,
								"ForcedStop", null);
					if (commandInfo2.CommandStatus == CommandStatus.NoError)
					{
						((IForcedStop)commandInfo2.Command).ForcedStop(new IVideoActiveX[] { activeX[i] }, networkErrorStatus);
					}
					continue;
				}

				EvVideo memberClass = (EvVideo)activeX[i].UserControl;

				// レコーダの場合、ライブ画面に割り当てられたカメラの場合はライブ停止
				memberClass.StopLive();
                try
                {
                    memberClass.ClearImage();
                }
                catch (Exception ex)
                {
                    APLog.Print("Asr500",
                        APLog.LogLevel.Debug,
                        "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex);
                }
				activeX[i].Status = VideoActiveXStatus.Idle;
			}

			// One log-off for all controls, always with LogOutOri. The status that was passed in
			// reaches only linked cameras.
			_equipment.RecorderLogOff(NetworkErrorStatus.LogOutOri);

			APLog.Print("Asr500",
						APLog.LogLevel.Debug,
						"ForcedStopComponent.ForcedStop() End");
			return true;
		}

		#endregion

		// PIP制御 No.1
		/// <summary>
		/// 共有メモリ用のエリア番号に変換
		/// </summary>
		/// <param name="procNo">プロセス番号</param>
		/// <param name="areaNo">エリア番号</param>
		/// <returns>共有メモリ用のエリア番号</returns>
		public int areaNoToShareMemAreaNo(int procNo, int areaNo)
		{
			int val = 0;
			// procNo 0 to 3 add 0, 4, 32 and 36; e.g. procNo 3 with area 1 gives 37. Any other
			// procNo returns 0 whatever the area.
			switch (procNo)
			{
			case 0:
				val = areaNo;
				break;
			case 1:
				val = areaNo + 4;
				break;
			case 2:
				val = areaNo + 32;
				break;
			case 3:
				val = areaNo + 36;
				break;
			}
			return val;
		}
    }
}
