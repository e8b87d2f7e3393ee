/*
 * Forcibly stops live and playback video for one VI recorder and logs the recorder off. Both
 * ForcedStop overloads first clear the Live command's mask and force-stop the Play command, then
 * go through the given video controls. A control whose camera has DisplayImage 2 is handed to that
 * camera's own ForcedStop command; any other control has its VIVideo stopped, cleared, closed and
 * marked Unlinked. The overload that takes shared memory maps each control's area to a
 * shared-memory slot with areaNoToShareMemAreaNo and, under the shared mutex, decides through
 * RecorderLogOffWithInfoShare whether other users still hold the recorder before logging off. The
 * other overload logs off once, after the loop.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using CALRIVEX.Lib.VIApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        /// <summary>
        /// Null when the constructor gets non-VI equipment; both ForcedStop overloads then throw
        /// when they first read EquipmentId.
        /// </summary>
        private VIComponent _equipment;
        public ForcedStopComponent(IEquipment equipment)
        {
            this._equipment = equipment as VIComponent;
        }

        #region 情報共有メソッド
        /// <summary>
        /// レコーダログオフメソッド 情報共有付
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラーステータス</param>
        /// <param name="shareMemName">共有メモリ名前</param>
        /// <param name="areaNo">機器エリア番号</param>
        /// <param name="memMutex">共有メモリMutex</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, 
                                                                int areaNo, Mutex memMutex)
        {
            // Written to this area's slot in both branches below.
            int status = 0;       // プロセス状態、0:アイドル
            try{
                switch (networkErrorStatus)
                {
                    // For connection, login, disconnect and recorder errors nothing is logged off
                    // here; only when the equipment ID appears in more than one slot is this
                    // area's state reset.
                    case NetworkErrorStatus.ConnectionError:    // 接続失敗
                    case NetworkErrorStatus.LoginFailed:        // ログイン失敗
                    case NetworkErrorStatus.Disconnected:       // 接続断
                    case NetworkErrorStatus.RecorderError:      // レコーダ
                        {//使用中はログオフしない
                            // The mutex is held only around the shared-memory calls and is
                            // released in finally even if they throw.
                            WaitMutex( memMutex );
                            try
                            {
                                if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId) > 1)
                                {
                                    //Busyの為、Busyにするのではなく、VIは中止するので中止ステータスに
                                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, status);
                                }
                            }
                            finally
                            {
                                ReleaseMutex( memMutex );
                            }
                        }
                        break;
                    default:
                        {
                            WaitMutex( memMutex );
                            int count;
                            try
                            {
                                // Resets this area's slot and then counts the slots still holding
                                // the equipment ID, both under the mutex; the logoff calls below
                                // run after it is released.
                                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, status);
                                //他画面にエラー通知の為、情報共有
                                count = (int)SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);
                            }
                            finally
                            {
                                ReleaseMutex( memMutex );
                            }
                            // With no slot left, RecorderLogOff runs; otherwise the
                            // RecorderLogOffNotReleaseUId variant is used, because other slots
                            // still hold the equipment.
                            if (count <= 0)
                            {
                                //ログオフしていなければ、操作完了関数内でログオフ処理
                                _equipment.RecorderLogOff(networkErrorStatus);
                            }
                            else
                            {//他画面に機種情報がある場合は、ログオフしない
                                _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                            }
                        }
                        break;
                }
            }catch(Exception ex){
                // Any failure, including one from the logoff calls, is logged and handed to
                // ExceptionManager.
                APLog.Print("VI", APLog.LogLevel.DEBUG, "LiveComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Mutex wait
        /// </summary>
        /// <param name="mutex">Mutex変数</param>
        private static Boolean WaitMutex(Mutex mutex)
        {
            // Returns false for a null mutex or when the wait throws AbandonedMutexException; in
            // that case this thread still owns the mutex, so the callers' ReleaseMutex in finally
            // stays paired, and the callers do not check the result.
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.DEBUG, ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Mutex release
        /// </summary>
        /// <param name="mutex">Mutex変数</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // A null mutex is skipped, so callers can pair WaitMutex and ReleaseMutex without
            // checking for null themselves.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.DEBUG, ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 強制停止
        /// </summary>
        /// <param name="activeX">対象のActiveX</param>
        /// <param name="shareMemName">共有メモリ名前</param>
        /// <param name="procNo">機器の属するプロセス番号</param>
        /// <param name="memMutex">共有メモリのmutex</param>
        /// <param name="networkErrorStatus">ネットワークエラーステータス</param>
        /// <returns>正常・異常を示す真偽値</returns>
        public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, Mutex memMutex, NetworkErrorStatus networkErrorStatus)
        {
            int areaNo = 0;     //共有メモリのエリア番号
            APLog.Print("VI", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() Start");


            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The Live and Play commands of this equipment are acted on only when QueryCommand
            // reports them Ready.
            var ret = EquipmentManager.Instance.QueryCommand(this._equipment.EquipmentId, "Live", null);
            if (ret.CommandStatus == CommandStatus.Ready)
            {
                ((LiveComponent)ret.Command).ClearMask();
            }

            var pn = EquipmentManager.Instance.QueryCommand(this._equipment.EquipmentId, "Play", null);
            if (pn.CommandStatus == CommandStatus.Ready)
            {
                ((PlayComponent)pn.Command).ForcedPlayStop();
            }

            // A mismatched equipment ID throws partway through the loop, after earlier controls
            // were already stopped and logged off.
            for (int i = 0; i < activeX.Length; i++)
            {
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                // A control with a host whose camera has DisplayImage 2 is delegated to the
                // camera's ForcedStop command in a one-element array, still with shared memory;
                // this method then logs off that area itself.
                if (activeX[i].AxHost != null && this._equipment.DisplayImage[activeX[i].CameraId] == 2)
                {
                    var cmd = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "ForcedStop", null);
                    if (cmd.CommandStatus == CommandStatus.Ready)
                    {
                        ((IForcedStop)cmd.Command).ForcedStop(new IVideoActiveX[] { activeX[i] }, shareMemName, procNo, memMutex, networkErrorStatus);
                    }

                    // Tag holds the control's area number; e.g. procNo 2 and Tag 1 give slot 33.
                    areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);
                }
                else
                {
                    VIVideo video = ((VIVideo)activeX[i].UserControl);

                    // PlayStatus 0 gets StopLive, and any other value gets StopPlay.
                    if (video.PlayStatus == 0)
                    {
                        video.StopLive();

                    }
                    else
                    {
                        video.StopPlay();
                    }
                    areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);

                    try     // UIイベント残り対策
                    {
                        // ClearImage and svClose failures are only logged, so the control is still
                        // marked Unlinked.
                        video.ClearImage();
                        video.svClose();
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("VI", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                    }

                    activeX[i].Status = VideoActiveXStatus.Unlinked;
                }

            }

            APLog.Print("VI", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() End");
            // Returns true whenever it finishes; failures surface only as exceptions.
            return true;
        }


        /// <summary>
        /// 強制停止
        /// </summary>
        /// <param name="activeX">対象のActiveX</param>
        /// <param name="networkErrorStatus">ネットワークエラーステータス</param>
        /// <returns>正常・異常を示す真偽値</returns>
        public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() Start");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // Same opening as the shared-memory overload: the Live mask is cleared and playback is
            // force-stopped when those commands are Ready.
            var ret = EquipmentManager.Instance.QueryCommand(this._equipment.EquipmentId, "Live", null);
            if (ret.CommandStatus == CommandStatus.Ready)
            {
                ((LiveComponent)ret.Command).ClearMask();
            }

            var pn = EquipmentManager.Instance.QueryCommand(this._equipment.EquipmentId, "Play", null);
            if (pn.CommandStatus == CommandStatus.Ready)
            {
                ((PlayComponent)pn.Command).ForcedPlayStop();
            }

            for (int i = 0; i < activeX.Length; i++)
            {
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                // Here delegation needs no AxHost check, and it uses the camera command's overload
                // without shared memory.
                if (this._equipment.DisplayImage[activeX[i].CameraId] == 2)
                {
                    var cmd = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "ForcedStop", null);
                    if (cmd.CommandStatus == CommandStatus.Ready)
                    {
                        ((IForcedStop)cmd.Command).ForcedStop(new IVideoActiveX[] { activeX[i] }, networkErrorStatus);
                    }
                }
                else
                {
                    VIVideo video = ((VIVideo)activeX[i].UserControl);
                    // Direct controls always get StopLive here, whatever their PlayStatus, and no
                    // per-area logoff runs.
                    video.StopLive();
                    try     // UIイベント残り対策
                    {
                        video.ClearImage();
                        video.svClose();
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("VI", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                    }

                    activeX[i].Status = VideoActiveXStatus.Unlinked;
                }

            }

            // One RecorderLogOff with Successful status after all controls, whatever
            // networkErrorStatus was passed in.
            this._equipment.RecorderLogOff( NetworkErrorStatus.Successful );

            APLog.Print("VI", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() End");
            return true;
        }

        /// <summary>
        /// エリア番号変換機
        /// </summary>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>共有メモリエリア番号</returns>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // Offsets: process 0 adds 0, 1 adds 4, 2 adds 32 and 3 adds 36 (e.g. procNo 3 with
            // area 2 gives 38); any other procNo returns 0 instead of the area number.
            int setAreaNo = 0;
            switch (procNo)
            {
                case 0:
                    setAreaNo = areaNo;
                    break;
                case 1:
                    setAreaNo = areaNo + 4;
                    break;
                case 2:
                    setAreaNo = areaNo + 32;
                    break;
                case 3:
                    setAreaNo = areaNo + 36;
                    break;
            }
            return setAreaNo;
        }
    }
}
