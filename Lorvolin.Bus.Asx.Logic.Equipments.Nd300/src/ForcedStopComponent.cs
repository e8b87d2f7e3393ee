/*
 * Forcibly stops the video players bound to one Nd300 recorder and settles its recorder session.
 * Each player is first checked to belong to this equipment. Players showing a secondary-display
 * camera are handed to that camera's own ForcedStop command. Main-camera players are stopped here,
 * by StopLive and StopPlay when the health check is Normal and a Uid is held, or by StopLiveCompel
 * otherwise, and then cleared. The shared-memory overload also updates a mutex-guarded
 * shared-memory table per player, and both overloads finish by posting the SD-clear CGI.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
	public class ForcedStopComponent : IForcedStop, ICommand
	{
		/// <summary>
		/// The equipment this component acts for. The constructor casts the given IEquipment, so
		/// passing any other equipment type throws InvalidCastException there.
		/// </summary>
		private Nd300Component _equipment;

		public ForcedStopComponent(IEquipment equipment)
		{
			this._equipment = (Nd300Component)equipment;
		}
		
		
		/// <summary>
        /// 録画タイミングのINF書き換え処理
        /// </summary>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            int value = 0;

            try
            {
                // The four Illegal* statuses only touch shared memory: when the equipment ID
                // appears in more than one entry, this process's area slot is reset to 0, and with
                // one entry or none nothing is done. Every other status triggers a recorder logoff
                // whose kind depends on the entry count.
                switch (networkErrorStatus)
                {
                    case NetworkErrorStatus.IllegalLogOff:     // ログオフ
                    case NetworkErrorStatus.IllegalStop:       // 強制ストップ
                    case NetworkErrorStatus.IllegalRestart:    // リスタート
                    case NetworkErrorStatus.IllegalReboot:     // 再起動
                        // The finally below releases the mutex even if the count lookup or the
                        // reset throws, so a failure here does not leave the table locked.
                        WaitMutex(memMutex);
                        try
                        {
                        if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId) > 1)
                        {
                            value = 0;
                            SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, value);
                        }
                        }
                        finally
                        {
                            ReleaseMutex(memMutex);
                        }
                        break;
                    default:
                        WaitMutex(memMutex);
                        // The count is read under the mutex, but the logoff below runs after the
                        // mutex is released, so the lock is not held during the recorder call.
                        long count;
                        try
                        {
                            count = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);
                        }
                        finally
                        {
                            ReleaseMutex(memMutex);
                        }
                        // With no matching entry (count 0 or less) the full RecorderLogOff runs;
                        // with one or more, RecorderLogOffNotReleaseUId is used instead.
                        if (count <= 0) 
                        {
                            this._equipment.RecorderLogOff(networkErrorStatus);
                        }
                        else
                        {
                            this._equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                        }
                        
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the shared-memory calls or the logoff, is logged
                // and then handed to ExceptionManager.Instance.ThrowException.
                APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }
		
		
		/// <summary>
        /// WaitMutexです。
        /// </summary>
        private static bool WaitMutex(System.Threading.Mutex mutex)
        {
            // A null mutex means no locking, and false is returned without waiting. WaitOne blocks
            // with no timeout. If the previous owner ended without releasing,
            // AbandonedMutexException is logged and false is returned. In .NET the calling thread
            // still owns the mutex in that case, and the callers' unconditional ReleaseMutex
            // balances it.
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne();
                }
            }
            catch (System.Threading.AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Info, ex.ToString());
            }
            return false;
        }
		
		
		/// <summary>
        /// ReleaseMutexです。
        /// </summary>
        private static void ReleaseMutex(System.Threading.Mutex mutex)
        {
            // A null mutex is ignored. Only AbandonedMutexException is caught; other exceptions
            // from ReleaseMutex, such as releasing a mutex the thread does not own, reach the
            // caller.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                    return;
                }
            }
            catch (System.Threading.AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Info, ex.ToString());
            }
        }
		

		/// <summary>
		/// Shared-memory overload. It returns true on completion, and argument problems throw
		/// instead. A player whose EquipmentId differs throws ArgumentException partway through the
		/// loop, after earlier players were already stopped and logged off, and in that case the
		/// SD-clear CGI is not sent.
		/// </summary>
		public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, NetworkErrorStatus networkErrorStatus)
		{
			#region 引数チェック
			APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() Start");
			// Environment.TickCount is in milliseconds, and the difference of two readings gives
			// the elapsed time logged at the end. The difference stays correct across the
			// counter's wraparound because int arithmetic is unchecked by default.
			int examstart = System.Environment.TickCount;
			int areano = 0;
			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}
			#endregion

			// ポートの接続が正常の場合
			if ((_equipment.HealthCheckResult == HealthCheckStatus.Normal) &&
				(!string.IsNullOrEmpty(_equipment.Uid)))
			{
				for (int i = 0; i < activeX.Length; i++)
				{
					// ○所属機器チェック
					if (this._equipment.EquipmentId != activeX[i].EquipmentId)
					{
						throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
					}

					// DisplayImage is indexed by the player's CameraId. When the entry equals
					// Secondary, the stop is delegated to the ForcedStop command registered for
					// that camera, but only if that command can be acquired; the shared-memory
					// update below runs either way.
					if(_equipment.DisplayImage[activeX[i].CameraId] == (int)DisplayImageCondition.Secondary){			//副表示カメラの場合
						CommandInfo command = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, CommandName.ForcedStop);
						if (command.CommandStatus == CommandStatus.Aquired)
						{
							IForcedStop forcestop = (IForcedStop)command.Command;
							forcestop.ForcedStop(new IVideoActiveX[] { activeX[i] }, shareMemName, procNo, memMutex, networkErrorStatus);
						}
						// Tag must hold a boxed int area number. It is mapped to this process's
						// shared-memory slot; for example, procNo 1 with Tag 2 gives slot 6.
						areano = this.areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
						RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areano, memMutex);
					}else{																							//メインカメラの場合
						// WebMadia実行中に入るとはさむのでWebMediaのIFを使い停止する
						int before = Environment.TickCount;
						APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() StopLive&Play Start");
						activeX[i].LastTimePlay = activeX[i].FrameDate; //StopPlay/StopLiveする前に更新終了時刻セット
						AxWebMedia webMedia = (AxWebMedia)activeX[i].AxHost;
						webMedia.StopLive();
						webMedia.StopPlay();
						// Status becomes Stop only after both stop calls return, so an exception
						// from either leaves the player's status unchanged.
						activeX[i].Status = VideoActiveXStatus.Stop;
						areano = this.areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
						//★強制停止時はログオフしない仕様だが、録画タイミング変更対応として2020/1/17に強制対応
						RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areano, memMutex);
	                	try
	                   {
	                        //停止後にClearImageが呼ばれてないと転送中の画像が出続けてしまっているので呼ぶ
	                        webMedia.ClearImage();
	                    }
	                    catch (Exception ex)
	                    {
	                        APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
	                    }

						int after = Environment.TickCount;
						after -= before;
						APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() StopLive&Play End time=" + after);
					}
				}
			}
			// ポートに接続エラーが起こっている場合
			else
			{
				for (int i = 0; i < activeX.Length; i++)
				{
					// ○所属機器チェック
					if (this._equipment.EquipmentId != activeX[i].EquipmentId)
					{
						throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
					}

					if(_equipment.DisplayImage[activeX[i].CameraId] == (int)DisplayImageCondition.Secondary){			//副表示カメラの場合
						CommandInfo command = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, CommandName.ForcedStop);
						if (command.CommandStatus == CommandStatus.Aquired)
						{
							IForcedStop forcestop = (IForcedStop)command.Command;
							forcestop.ForcedStop(new IVideoActiveX[] { activeX[i] }, shareMemName, procNo, memMutex, networkErrorStatus);
						}
						areano = this.areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
						RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areano, memMutex);
					}else{																							//メインカメラの場合
						// 通信が停止したままになるケースがあるので、ここではStopLive()をコールすることはできません。
						// 強制的に切断してやる仕組みがActiveXに無いので、~Media_StopLiveCompel()をコールすることで通信を切断します。
						AxWebMedia webMedia = (AxWebMedia)activeX[i].AxHost;
						//StopLiveCompel前に更新終了時刻セット
						if(activeX[i].FrameDate != null){
							activeX[i].LastTimePlay = activeX[i].FrameDate;
						}
						int before = Environment.TickCount;
						APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() StopLiveCompel Start");
						webMedia.StopLiveCompel();
						int after = Environment.TickCount;
						after -= before;
						APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() StopLiveCompel End time=" + after);
						// Status is set to Stop only after StopLiveCompel returns, so an exception
						// there leaves the player marked as before.
						activeX[i].Status = VideoActiveXStatus.Stop;

						areano = this.areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

						//★強制停止時はログオフしない仕様だが、録画タイミング変更対応として2020/1/17に強制対応
						RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areano, memMutex);

						// 自動クリア有効が無くなったので、
						// カメラ切断時に表示が粘ったままにならないように画像のクリアでカバー
						try
						{
							// ClearImageは止まっている場合はあまり効果がないが、念のため
							webMedia.ClearImage();
						}
						catch (Exception ex)
						{
							APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
						}
					}
				}
			}


			//Nd300追加（強制終了時はSDクリアCGIを送る）
			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
				this._equipment.HttpPort,
				this._equipment.UserName,
				this._equipment.Password,
				this._equipment.ProxySetting,
				this._equipment.ProxyName,
				this._equipment.ProxyPort,
				this._equipment.HealthCheckResult,
				"ND300_SDClear_Cgi",
				this._equipment.Uid,
				null,
				this._equipment.SslFlag);


			// Total elapsed milliseconds for the whole stop, including the SD-clear post. The
			// SD-clear post runs whatever the health check result, and that result is passed along
			// with the equipment's host, credentials, proxy and SSL settings.
			examstart = System.Environment.TickCount - examstart;
			APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() End time=" + examstart);
			return true;
		}
		
		
		/// <summary>
        /// エリアNo設定
        /// </summary>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // Maps a per-process area number to a shared-memory slot by adding a fixed base per
            // process: 0, 4, 32 and 36 for procNo 0 to 3. For example, procNo 3 with areaNo 2
            // gives 38. Any other procNo returns 0, the same as procNo 0 with area 0.
            int ret = 0;
            switch (procNo)
            {
                case 0:		//P1
                    ret = areaNo;
                    break;
                case 1:		//P2
                    ret = areaNo + 4;
                    break;
                case 2:		//P3
                    ret = areaNo + 32;
                    break;
                case 3:		//P4
                    ret = areaNo + 36;
                    break;
            }
            return ret;
        }

		
		/// <summary>
		/// Overload without shared memory, using the same per-player stop paths. Secondary cameras
		/// are delegated through the two-argument ForcedStop, and neither LastTimePlay nor any
		/// shared-memory area is updated. After the SD-clear CGI, a single RecorderLogOff(Normal)
		/// is issued for the equipment, whatever networkErrorStatus was given.
		/// </summary>
		public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
		{
			#region 引数チェック
			APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() Start");
			int examstart = System.Environment.TickCount;
			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}
			#endregion

			// ポートの接続が正常の場合
			// WebMedia実行中に入るとはさむのでWebMediaのIFを使い停止する
			if ((_equipment.HealthCheckResult == HealthCheckStatus.Normal) &&
				(!string.IsNullOrEmpty(_equipment.Uid)))
			{
				for (int i = 0; i < activeX.Length; i++)
				{
					// ○所属機器チェック
					if (this._equipment.EquipmentId != activeX[i].EquipmentId)
					{
						throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
					}

					if(_equipment.DisplayImage[activeX[i].CameraId] == (int)DisplayImageCondition.Secondary){			//副表示カメラの場合
						CommandInfo command = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, CommandName.ForcedStop);
						if (command.CommandStatus == CommandStatus.Aquired)
						{
							IForcedStop forcestop = (IForcedStop)command.Command;
							forcestop.ForcedStop(new IVideoActiveX[] { activeX[i] }, networkErrorStatus);
						}
					}else{																							//メインカメラの場合
						int before = Environment.TickCount;
						APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() StopLive&Play Start");
						AxWebMedia webMedia = (AxWebMedia)activeX[i].AxHost;
						webMedia.StopLive();
						webMedia.StopPlay();
						activeX[i].Status = VideoActiveXStatus.Stop;
						try
						{
							// ClearImageを呼んでおかないと動画ブロックで処理中の映像がしばらく出てしまう。
							webMedia.ClearImage();
						}
						catch (Exception ex)
						{
							APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
						}

						int after = Environment.TickCount;
						after -= before;
						APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() StopLive&Play End time=" + after);
					}
				}
			}
			// ポートに接続エラーが起こっている場合
			else
			{
				for (int i = 0; i < activeX.Length; i++)
				{
					// ○所属機器チェック
					if (this._equipment.EquipmentId != activeX[i].EquipmentId)
					{
						throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
					}

					if(_equipment.DisplayImage[activeX[i].CameraId] == (int)DisplayImageCondition.Secondary){			//副表示カメラの場合
						CommandInfo command = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, CommandName.ForcedStop);
						if (command.CommandStatus == CommandStatus.Aquired)
						{
							IForcedStop forcestop = (IForcedStop)command.Command;
							forcestop.ForcedStop(new IVideoActiveX[] { activeX[i] }, networkErrorStatus);
						}
					}else{																							//メインカメラの場合
						// 通信が停止したままになるケースがあるので、ここではStopLive()をコールすることはできません。
						// 強制的に切断してやる仕組みがActiveXに無いので、~Media_StopLiveCompel()をコールすることで通信を切断します。
						AxWebMedia webMedia = (AxWebMedia)activeX[i].AxHost;
						int before = Environment.TickCount;
						APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() StopLiveCompel Start");
						webMedia.StopLiveCompel();
						int after = Environment.TickCount;
						after -= before;
						APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() StopLiveCompel End time=" + after);
						activeX[i].Status = VideoActiveXStatus.Stop;

						// 自動クリア有効が無くなったので、
						// カメラ切断時に表示が粘ったままにならないように画像のクリアでカバー
						try
						{
							// ClearImageは止まっている場合はあまり効果がないが、念のため
							webMedia.ClearImage();
						}
						catch (Exception ex)
						{
							APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
						}
					}
				}
			}

			//Nd300追加（強制終了時はSDクリアCGIを送る）
			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
				this._equipment.HttpPort,
				this._equipment.UserName,
				this._equipment.Password,
				this._equipment.ProxySetting,
				this._equipment.ProxyName,
				this._equipment.ProxyPort,
				this._equipment.HealthCheckResult,
				"ND300_SDClear_Cgi",
				this._equipment.Uid,
				null,
				this._equipment.SslFlag);

			// ログオフ処理も忘れずにしておくれ・・・
            this._equipment.RecorderLogOff(NetworkErrorStatus.Normal);	//録画タイミング変更対応

			examstart = System.Environment.TickCount - examstart;
			APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() End time=" + examstart);
			// Reaching here always returns true; a mismatched player throws before the CGI and the
			// logoff are sent.
			return true;
		}
	}
}
