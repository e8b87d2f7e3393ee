/*
 * Drives live video from a recorder into web-media ActiveX controls. StartLive logs on to the
 * recorder, sets up each control for JPEG, MPEG4 or H264 streaming with its decode size,
 * buffering, interpolation and camera-control options, and then starts it. Controls whose image
 * source is the camera are handed to that camera's own Live command instead. StopLive stops each
 * control, gracefully while the recorder is OnLine with a UID and forcibly otherwise, and then
 * logs off. The overloads that take a shared-memory name and a mutex let several processes share
 * one recorder UID through per-control slots numbered by infoShareLocalProcCheck and
 * areaNoToShareMemAreaNo, and a full RecorderLogOff happens there only when no slot still holds a
 * UID.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Windows.Forms;
using System;
using System.Timers;
using System.Threading;
using AxWEBMEDIALib;
#pragma warning disable 1591

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// Recorderのライブ制御クラスです。
    /// </summary>
    public class LiveComponent : ILive, FW.Common.ICommand
	{
        /// <summary>
        /// Recorderのライブ制御クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="equipment">機器を指定します。</param>
        public LiveComponent( Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment )
        {
            // The explicit cast throws InvalidCastException for any other IEquipment
            // implementation, so only an Nd300Component can be passed. A null argument is stored
            // as null and fails at the first member access in any method.
            this._equipment = (Nd300Component)equipment;
        }

        private const int SLEEP_INTERVAL = 50;

        /// <summary>
        /// Decode buffer count given to the control when its fluctuation control is off or more
        /// than 16 screens are shown. With the fluctuation control on, the count comes from the
        /// MPEG4FluctionBuffer_N setting instead.
        /// </summary>
        private const int DEC_BUF = 2;

        /// <summary>
        /// Permission category that PermissionController must grant before StartLive looks at drag
        /// zoom and motion-area settings on a single-screen view.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>
        /// Recorder whose logon, UID, health-check state and per-camera tables (DisplayImage,
        /// ImageFormat, CameraDispCatalogName, each indexed by CameraId) every method here reads or
        /// updates.
        /// </summary>
        private Nd300Component _equipment;

        /// <summary>
        /// Maps an area number to one of four process numbers. Areas below 32 give 0 or 1 and areas
        /// from 32 up give 2 or 3; within each block of eight, the first four areas pick the even
        /// number and the last four the odd one. For example, areaNo 13 gives 13 % 8 = 5, so 1, and
        /// areaNo 36 gives 36 % 8 = 4, so 3. The result feeds areaNoToShareMemAreaNo, whose offsets
        /// of 0, 4, 32 and 36 land back in the same half-block.
        /// </summary>
        private int infoShareLocalProcCheck(int areaNo)
        {
            int procNo = 0;

            // A negative areaNo gives a remainder of zero or below under the C# % operator, which
            // is less than 4, so it maps to 0.
            if (areaNo < 32)
            {
                if ((areaNo % 8) < 4)
                {
                    procNo = 0;
                }
                else
                {
                    procNo = 1;
                }
            }
            else
            {
                if ((areaNo % 8) < 4)
                {
                    procNo = 2;
                }
                else
                {
                    procNo = 3;
                }
            }

            return procNo;
        }

        /// <summary>
        /// Logs on for StartLive while sharing one UID between processes. Under the mutex it looks
        /// for a UID that another process already registered for this equipment. It reuses that UID
        /// if one is found and logs on fresh if not, then writes the UID into the shared-memory
        /// slot of every control. Keeping the search and the writes under one lock stops a second
        /// process from logging on between them. If the exception path runs and ExceptionManager
        /// returns, the caller gets whatever result had been assigned, ERROR_UNKNOWN at first.
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.Equipments.Common.LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex, FW.Equipments.IVideoActiveX[] activeXList)
        {
            long iUID = 0;
            Logic.Equipments.Common.LogOnResult tempResult = Common.LogOnResult.ERROR_UNKNOWN;

            try
            {
                // WaitMutex returns false at once for a null mutex, so a caller that passes null
                // runs this whole block without a lock.
                WaitMutex(memMutex);
                try
                {

                // Stops at the first control whose lookup finds a positive UID. With an empty list
                // the loop never runs, iUID stays 0, a fresh logon follows and no slot is written.
                for (int i = 0; i < activeXList.Length; i++)
                {
                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Ch=" + activeXList[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeXList[i].CameraId] == 2 ? "Camera" : "Recorder"));

                    // The flag passed is true exactly when DisplayImage for the control's camera
                    // is 2, the case the log line above labels Camera.
                    iUID = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId, _equipment.DisplayImage[activeXList[i].CameraId] == 2 ? true : false);
                    if (0 < iUID)
                    {
                        break;
                    }
                }

                if (iUID <= 0)
                {
                    // No UID is shared yet, so the equipment's UID is reset to 0 before it makes
                    // its own logon.
                    _equipment.UID = 0;

                    tempResult = _equipment.RecorderLogOn(Common.LogOnCondition.CONDITION_START);
                }
                else
                {
                    // Adopts the other process's UID instead of logging on again. StartLive treats
                    // ERROR_UID_EXISTENCE like SUCCESS, so live viewing goes on with the shared
                    // UID.
                    _equipment.UID = (int)iUID;
                    tempResult = Common.LogOnResult.ERROR_UID_EXISTENCE;
                }

                // Slot numbers come from the caller's area number and each control's Tag. For
                // example, areaNo 13 gives procNo 1, so a control with Tag 2 writes to slot 2 + 4
                // = 6.
                int iProcNo = infoShareLocalProcCheck(areaNo);
                foreach (IVideoActiveX activeXObj in activeXList)
                {
                    // Tag must hold a boxed int. Anything else throws InvalidCastException, which
                    // the outer catch passes to ExceptionManager after the finally has released
                    // the mutex.
                    int iSharedMemoryAreaNo = areaNoToShareMemAreaNo(iProcNo, (int)activeXObj.Tag);
                    // Each slot receives the current value of _equipment.UID, which is either the
                    // reused UID or whatever RecorderLogOn left there.
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, iSharedMemoryAreaNo, _equipment.UID);
                }
                }
                finally
                {
                    // Released also when anything above throws, so no other process waits forever.
                    ReleaseMutex(memMutex);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the mutex or shared-memory calls, is logged with
                // its full text and handed to ExceptionManager rather than rethrown here.
                APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

            return tempResult;
        }

        /// <summary>
        /// Releases one control slot's claim on the shared UID and decides how to log off.
        /// ErrorNone, the network, authentication, UID-existence and unknown statuses, and any
        /// unlisted status, clear the slot. They then log off fully if no slot still holds a UID
        /// for the equipment, and otherwise log off without releasing the UID. The process-side
        /// errors in the second group only adjust the slot and make no logoff call.
        /// </summary>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            int iUID = 0;

            try
            {
                // The default label sits in the first group, so any status not named in either
                // list takes the clear-and-log-off path.
                switch (networkErrorStatus)
                {
                    // ネットワーク/認証エラーの場合は共有メモリを更新する
                    case NetworkErrorStatus.ErrorNone:
                    case NetworkErrorStatus.NetErrorHardware:
                    case NetworkErrorStatus.NetErrorConnect:
                    case NetworkErrorStatus.AuthError:
                    case NetworkErrorStatus.LoginErrorUIDExistence:
                    case NetworkErrorStatus.ErrorUnknown:
                    default:
                        WaitMutex(memMutex);
                        long iCheckUID;
                        try
                        {
                        // iUID is still 0 here, so this writes 0 into the caller's slot and
                        // removes this control's claim before the remaining slots are searched.
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, iUID);

                        // Because the search runs after the clear, its result reflects only other
                        // slots. A positive value means another display or process still holds the
                        // UID.
                        iCheckUID = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);
                        }
                        finally
                        {
                            // The lock is dropped before the logoff calls below, so other
                            // processes are not kept waiting while RecorderLogOff or
                            // RecorderLogOffNotReleaseUId runs.
                            ReleaseMutex(memMutex);
                        }

                        // Example: two controls share a UID. Stopping the first clears its slot,
                        // the search still finds the second, and RecorderLogOffNotReleaseUId is
                        // used. Stopping the second then finds nothing, so RecorderLogOff runs.
                        if (iCheckUID <= 0)
                        {
                            _equipment.RecorderLogOff(networkErrorStatus);
                        }
                        else
                        {
                            _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                        }
                        break;

                    // プロセス側の異常終了の場合
                    case NetworkErrorStatus.LoginErrorAuth:
                    case NetworkErrorStatus.ProcessError:
                    case NetworkErrorStatus.IdleTimeout:
                    case NetworkErrorStatus.ErrorPeer:
                        WaitMutex(memMutex);
                        try
                        {

                        // 自プロセスの表示数が1以上の場合、UID破棄を行わない。（てとすの場合があるので）
                        int iCheckProcNo = SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId);

                        // The slot is cleared only when the count of entries for this equipment is
                        // above 1; with a count of 1 or less the slot keeps its UID. Neither
                        // outcome calls a logoff method, so the recorder session is left as it is.
                        if( iCheckProcNo > 1 )
                        {
                            iUID = 0;
                            SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, iUID);
                        }
                        }
                        finally
                        {
                            ReleaseMutex(memMutex);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Blocks until the mutex is owned and then returns true; returns false at once for a null
        /// mutex. When the previous owner ended without releasing, .NET throws
        /// AbandonedMutexException but the calling thread still gains ownership. In that case this
        /// method logs the exception and returns false while holding the mutex, and the caller's
        /// ReleaseMutex in its finally still releases it. The callers in this class ignore the
        /// return value.
        /// </summary>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    // WaitOne with no timeout can wait indefinitely while another process keeps
                    // the mutex.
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
        /// Releases the mutex if one was given; a null mutex does nothing. Only
        /// AbandonedMutexException is caught and logged. The ApplicationException that .NET raises
        /// when the calling thread does not own the mutex reaches the caller, so WaitMutex and
        /// ReleaseMutex must run on the same thread.
        /// </summary>
        private static void ReleaseMutex(Mutex mutex)
        {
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
            return;
        }

        /// <summary>
        /// ライブ映像を開始します。
        /// </summary>
        /// <remarks>
        /// 機種、カメラ位置によってパラメータ設定が異なる。
        /// １画面、３画面時：横長サイズ位置
        /// １画面、３画面時：横長サイズ以外の位置
        /// ２画面以上、２５画面未満：分割サイズ
        /// ２５画面以上：分割小サイズ
        /// １画面ＭＮ： 表示位置、画角の組み合わせで判定
        /// その他ＭＮ： 画面に関係なく小サイズ  
        /// </remarks>
        /// <param name="activeX">ライブ映像を表示するコントロールを指定します。</param>
        /// <param name="screenNumber">画面分割数を指定します。</param>
        /// <param name="notStartSST">SST処理をしない場合にtrueを指定します。</param>
        /// <returns>処理が成功した場合はtrue、それ以外はfalse。</returns>
        public bool StartLive(FW.Equipments.IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool notStartSST)
        {
            // Start time for the elapsed-time log. Subtracting TickCount values still gives the
            // right difference if the counter wraps in between.
            int diffTickCount = Environment.TickCount;
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);

            // Only the array itself is checked; a null element fails later with
            // NullReferenceException.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            for (int i = 0; i < activeX.Length; i++)
            {
                // Every control is marked LiveBusy before logon starts. Only StopLive sets the
                // Stop status.
                activeX[i].Status = FW.Equipments.VideoActiveXStatus.LiveBusy;
            }

            // Logon goes through the shared-memory path, so a UID that another process already
            // holds is reused rather than opening a second session.
            Common.LogOnResult result = RecorderLogOnWithInfoShare(shareMemName, areaNo, memMutex, activeX);

            // ERROR_UID_EXISTENCE counts as success because RecorderLogOnWithInfoShare returns it
            // when it has adopted an existing shared UID.
            if (result == Common.LogOnResult.SUCCESS || result == Common.LogOnResult.ERROR_UID_EXISTENCE)
                _equipment.StartStatus(result, shareMemName, areaNo, memMutex);
            else
            {
                // On any other result, the elapsed time is measured here and a LoginErrorAuth
                // network error is raised with the logon result. StartStatus is still called with
                // the failing result, and no control is started.
                diffTickCount = Environment.TickCount - diffTickCount;

                APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() ★ログイン失敗=" + result);
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LoginErrorAuth, result);

                _equipment.StartStatus(result, shareMemName, areaNo, memMutex);

                APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + diffTickCount);
                return false;
            }

            // 受信フレーム数を取得する
            int recvRate = Lorvolin.Bus.Asx.Logic.Equipments.Common.FrameRateCalculation.GetRecorderLiveRate(screenNumber, _equipment.AllFrameRate);

            // recvRate, computed once above from the screen count and the recorder's total frame
            // rate, is shared by every control. The equipment check below runs inside the loop
            // after logon, so a mismatched control throws after earlier controls have already been
            // started.
            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                // DisplayImage 2 marks a camera-sourced display. The control is passed on its own
                // to the camera's Live command with the same screen count and shared-memory
                // arguments, and none of the recorder settings below are applied to it.
                if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                {
                    CommandInfo cameracommand;
                    cameracommand = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                    // If the camera's Live command cannot be obtained, the control is skipped with
                    // no error and no log entry.
                    if (cameracommand.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                        ((ILive)cameracommand.Command).StartLive(new FW.Equipments.IVideoActiveX[] { activeX[i] }, screenNumber, shareMemName, areaNo, memMutex, false);
                }
                else
                {
                    // AxHost must be an AxWebMedia. Otherwise the as-cast yields null and the
                    // first property set in the helpers fails.
                    AxWebMedia webVideoCtrl = activeX[i].AxHost as AxWebMedia;
                    short camCh = activeX[i].ChannelNo;

                    // Equipment format codes 1, 2 and 3 select the JPEG, MPEG4 and H264 helpers.
                    // Any other code throws before this control is touched, though earlier
                    // controls have already been started.
                    switch (_equipment.ImageFormat[activeX[i].CameraId])
                    {
                        case 1: //JPEG
                            // JPEG caps the display rate at a tenth of recvRate using integer
                            // division, so 150 gives 15 and 9 gives 0.
                            webVideoJpegSet(camCh, webVideoCtrl, recvRate / 10);
                            break;
                        case 2: //MPEG4
                            webVideoMpegSet(camCh, webVideoCtrl);
                            break;
                        case 3: //H264
                            webVideoH264Set(camCh, webVideoCtrl);
                            break;
                        default:
                            throw new ArgumentException("CompressType");
                    }

                    // The decode mode mixes the first control's Monitor with this control's layout
                    // and quoridor type. The other StartLive overload takes all three values from
                    // the first control.
                    webVideoCtrl.MPEG4DecMode = Lorvolin.Bus.Asx.Logic.Equipments.Common.FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, activeX[0].Monitor, activeX[i].LayoutType, activeX[i].QuoridorType); // EleZoomでMpeg4デコードのボケを抑える処理

                    // Dot-by-dot sizing applies only when the first control's DotByDotMode is 1
                    // and the screen count does not exceed DotByDot_PanelNumber. Otherwise the
                    // else branch sets fixed sizes.
                    if (activeX[0].DotByDotMode == 1 && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                    {
                        int dotbydot;
                        FW.Equipments.AreaLayoutType layoutPattern;

                        // Picks the setting that holds a dot-by-dot width for this layout. The key
                        // is the screen count plus a suffix for vertical, horizontal, small or
                        // large variants. For example, 4 screens with a vertical quoridor read
                        // DotByDot_4v, and any other 4-screen quoridor reads DotByDot_4.
                        switch (screenNumber)
                        {
                            case 1:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_1");
                                break;
                            case 2:
                                switch (activeX[i].QuoridorType)
                                {
                                    case FW.Equipments.AreaQuoridorType.Vertical:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_2v");
                                        break;
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_2h");
                                        break;
                                }
                                break;
                            case 4:
                                switch (activeX[i].QuoridorType)
                                {
                                    case FW.Equipments.AreaQuoridorType.Vertical:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_4v");
                                        break;
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_4");
                                        break;
                                }
                                break;
                            case 5:
                                switch (activeX[i].QuoridorType)
                                {
                                    case FW.Equipments.AreaQuoridorType.Vertical:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_5v");
                                        break;
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_5h");
                                        break;
                                }
                                break;
                            case 6:
                                switch (activeX[i].QuoridorType)
                                {
                                    case FW.Equipments.AreaQuoridorType.Vertical:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_6v");
                                        break;
                                    case FW.Equipments.AreaQuoridorType.Horizontal:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_6h");
                                        break;
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_6");
                                        break;
                                }
                                break;
                            case 9:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_9");
                                break;
                            case 16:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_16");
                                break;
                            case 25:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_25");
                                break;
                            case 36:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_36");
                                break;
                            case 49:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_49");
                                break;
                            case 64:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_64");
                                break;
                            // For 3 screens a non-vertical quoridor, and for 7 screens one that is
                            // neither vertical nor horizontal, falls back to the layout. P2 reads
                            // the l key; P1 and every other layout read the s key.
                            case 3:
                                switch (activeX[i].QuoridorType)
                                {
                                    case FW.Equipments.AreaQuoridorType.Vertical:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3v");
                                        break;
                                    default:
                                        layoutPattern = activeX[i].LayoutType;
                                        switch (layoutPattern)
                                        {
                                            case FW.Equipments.AreaLayoutType.P1:
                                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3s");
                                                break;
                                            case FW.Equipments.AreaLayoutType.P2:
                                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3l");
                                                break;
                                            default:
                                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3s");
                                                break;
                                        }
                                        break;
                                }
                                break;
                            case 7:
                                switch (activeX[i].QuoridorType)
                                {
                                    case FW.Equipments.AreaQuoridorType.Vertical:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7v");
                                        break;
                                    case FW.Equipments.AreaQuoridorType.Horizontal:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7h");
                                        break;
                                    default:
                                        layoutPattern = activeX[i].LayoutType;
                                        switch (layoutPattern)
                                        {
                                            case FW.Equipments.AreaLayoutType.P1:
                                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7s");
                                                break;
                                            case FW.Equipments.AreaLayoutType.P2:
                                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7l");
                                                break;
                                            default:
                                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7s");
                                                break;
                                        }
                                        break;
                                }
                                break;
                            // 10 and 13 screens ignore the quoridor type and choose only by
                            // layout: P2 gives the l key and anything else the s key.
                            case 10:
                                layoutPattern = activeX[i].LayoutType;
                                switch (layoutPattern)
                                {
                                    case FW.Equipments.AreaLayoutType.P1:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_10s");
                                        break;
                                    case FW.Equipments.AreaLayoutType.P2:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_10l");
                                        break;
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_10s");
                                        break;
                                }
                                break;
                            case 13:
                                layoutPattern = activeX[i].LayoutType;
                                switch (layoutPattern)
                                {
                                    case FW.Equipments.AreaLayoutType.P1:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_13s");
                                        break;
                                    case FW.Equipments.AreaLayoutType.P2:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_13l");
                                        break;
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_13s");
                                        break;
                                }
                                break;
                            // Screen counts with no setting, such as 8 or 12, get 0, which the
                            // next switch turns into a 0 by 0 decode size.
                            default:
                                dotbydot = 0;
                                break;
                        }

                        // Converts the configured width into a decode size. 640 gives 640x480 and
                        // 320 gives 320x240. 1280 gives 1280x960, or 1280x1920 for a vertical
                        // quoridor. 1920 depends on the first control's quoridor. 0 and any
                        // unlisted width give 0 by 0.
                        switch (dotbydot)
                        {
                            case 0:
                                webVideoCtrl.MPEG4DecWidth = 0;
                                webVideoCtrl.MPEG4DecHeight = 0;
                                break;
                            case 1280:
                                if (activeX[i].QuoridorType != FW.Equipments.AreaQuoridorType.Vertical)
                                {
                                    webVideoCtrl.MPEG4DecWidth = 1280;
                                    webVideoCtrl.MPEG4DecHeight = 960;
                                }
                                else
                                {
                                    webVideoCtrl.MPEG4DecWidth = 1280;
                                    webVideoCtrl.MPEG4DecHeight = 1920;
                                }
                                break;
                            case 640:
                                webVideoCtrl.MPEG4DecWidth = 640;
                                webVideoCtrl.MPEG4DecHeight = 480;
                                break;
                            case 320:
                                webVideoCtrl.MPEG4DecWidth = 320;
                                webVideoCtrl.MPEG4DecHeight = 240;
                                break;
                            case 1920:
                                // This case reads activeX[0].QuoridorType rather than the current
                                // control's. Vertical gives 1920x1920, normal or horizontal gives
                                // 1920x1280, and any other value gives 0 by 0.
                                switch (activeX[0].QuoridorType)
                                {
                                    case FW.Equipments.AreaQuoridorType.Vertical:
                                        webVideoCtrl.MPEG4DecWidth = 1920;
                                        webVideoCtrl.MPEG4DecHeight = 1920;
                                        break;
                                    case FW.Equipments.AreaQuoridorType.Normal:
                                    case FW.Equipments.AreaQuoridorType.Horizontal:
                                        webVideoCtrl.MPEG4DecWidth = 1920;
                                        webVideoCtrl.MPEG4DecHeight = 1280;
                                        break;
                                    default:
                                        webVideoCtrl.MPEG4DecWidth = 0;
                                        webVideoCtrl.MPEG4DecHeight = 0;
                                        break;
                                }
                                break;
                            default:
                                webVideoCtrl.MPEG4DecWidth = 0;
                                webVideoCtrl.MPEG4DecHeight = 0;
                                break;
                        }
                        // Dot-by-dot display is switched on after the size is set. This branch
                        // leaves EleZoom unchanged, unlike the else branch.
                        webVideoCtrl.DotByDotView(1);
                    }
                    else
                    {
                        // Without dot-by-dot the size starts at 0 by 0. One screen, or the P2 area
                        // of a three-screen non-vertical layout, is raised to 2048x1536, and 25
                        // screens or more drop to 320x240. For example, 9 screens keep 0 by 0.
                        webVideoCtrl.MPEG4DecWidth = 0;
                        webVideoCtrl.MPEG4DecHeight = 0;
                        if ((screenNumber == 1) || (screenNumber == 3 && activeX[i].LayoutType == FW.Equipments.AreaLayoutType.P2 && activeX[i].QuoridorType != FW.Equipments.AreaQuoridorType.Vertical))
                        {
                            webVideoCtrl.MPEG4DecWidth = 2048;
                            webVideoCtrl.MPEG4DecHeight = 1536;
                        }
                        else if (screenNumber >= 25)
                        {
                            webVideoCtrl.MPEG4DecWidth = 320;
                            webVideoCtrl.MPEG4DecHeight = 240;
                        }
                        webVideoCtrl.DotByDotView(0);
                        webVideoCtrl.EleZoom = 1;
                    }
                    webVideoCtrl.RecorderType = 0; // 0:WJ-ND300/600, 1:WJ-HD500
                    // The decode buffer count and receive wait depend on the screen count and the
                    // control's MPEG4FluctionCtrl value. With 16 screens or fewer and that value
                    // at 1, both come from configuration, the wait only in internet mode. In every
                    // other case the buffer count is DEC_BUF, which is 2, and the wait is 0.
                    if (screenNumber <= 16)
                    {
                        if (webVideoCtrl.MPEG4FluctionCtrl == 1 /* Basic o,Native o */) // MPEG4振動対策する
                        {
                            // For example, 4 screens read MPEG4FluctionBuffer_4 and 16 screens
                            // read MPEG4FluctionBuffer_16.
                            string iniName = "MPEG4FluctionBuffer_" + screenNumber.ToString();
                            webVideoCtrl.DecodeBufferCount = ConstantManager.Instance.GetAsInt(iniName); // デコードバッファ数
                            if (_equipment.InternetModeSetting)
                                webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("ReceiveBufferTime"); // 受信待ち時間 ※IEではない
                            else
                                webVideoCtrl.ReceiveWaitTime = 0;
                        }
                        else
                        {
                            webVideoCtrl.DecodeBufferCount = DEC_BUF;
                            webVideoCtrl.ReceiveWaitTime = 0;
                        }
                    }
                    else
                    {
                        webVideoCtrl.DecodeBufferCount = DEC_BUF;
                        webVideoCtrl.ReceiveWaitTime = 0;
                    }
                    // MPEG4振動対策する為の受信待ち時間を設定するが、４ｋカメラの場合だけ、かながわ設定ﾌｧｲﾙのみ設定する。
                    if ((_equipment.InternetModeSetting == false) && (_equipment.CameraDispCatalogName[activeX[i].CameraId] == "CAMERA_4K2K"))
                    {
                        // This runs after the buffer settings, so it replaces whatever wait time
                        // they chose. It applies only outside internet mode and only to cameras
                        // whose catalog name is CAMERA_4K2K.
                        webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                    }
                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() ReceiveWaitTime = " + webVideoCtrl.ReceiveWaitTime);

                    // The interpolation mode follows the first control's HalfTone flag and is
                    // applied the same way to every control in the call.
                    if (activeX[0].HalfTone == 1)
                    {
                        webVideoCtrl.InterpolationMode = 5;     //--- CONSTRAINTS無し
                    }
                    else
                    {
                        webVideoCtrl.InterpolationMode = 0;     //--- Nearest Neighbor
                    }
                    DateTime nowTime = DateTime.UtcNow;
                    // Applies only in continuation learning mode, with PC MOR enabled and a
                    // previous play time present. Learning then restarts only if the current UTC
                    // time lies more than PC_MOR_CONTINUATION_LEARN_TIME minutes before or after
                    // the last play.
                    if (activeX[i].MORInitialLearnMode == FW.Equipments.MORInitialLearnMode.Continuation && activeX[i].PcMorEnable && null != activeX[i].LastTimePlay)                                            // MOR学習継続モード
                    {
                        // Example: with a learn time of 10 and a last play at minute 0, a start at
                        // minute 15 or at minute minus 15 restarts learning, while a start at
                        // minute 5 keeps the learned state. The second comparison catches a last
                        // play time lying more than the window in the future.
                        if (nowTime > activeX[i].LastTimePlay.Gmt.AddMinutes(PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME) ||
                            nowTime < activeX[i].LastTimePlay.Gmt.AddMinutes(0 - PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME))
                        {
                            activeX[i].StartMORInitialLearn();
                            activeX[i].prevMorLearnImageWidth = activeX[i].RawImageWidth;
                            activeX[i].prevMorLearnImageHeight = activeX[i].RawImageHeight;
                        }
                    }
                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() axWebMedia.StartLive() Start");
                    int diff1 = Environment.TickCount;
                    // The UDP port is read before and after StartLive. The MPEG4 and H264 helpers
                    // set it from RandomUdpPort with FixUDPPort 0, so if the control ends up on
                    // another port, RandomUdpPort is told the port actually in use.
                    int port1 = webVideoCtrl.UDPPort;
                    webVideoCtrl.StartLive();
                    int port2 = webVideoCtrl.UDPPort;
                    if (port1 != port2)
                    {
                        RandomUdpPort.SetCurPort(port2);
                    }
                    diff1 = Environment.TickCount - diff1;
                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() axWebMedia.StartLive() End time=" + diff1);

                    // Marking the recorder OnLine here lets StopLive later choose the graceful
                    // StopLive call. This is set for each recorder-sourced control that starts.
                    _equipment.HealthCheckResult = HealthCheckStatus.OnLine;

                    // Camera-control features are considered only for a single-screen view, with
                    // the control permission granted and the first control not in dot-by-dot mode.
                    // When these hold, SetVMDAreaPattern is called whatever the inner checks
                    // decide.
                    if (screenNumber == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && activeX[0].DotByDotMode != 1)
                    {
                        if ((activeX[i].Monitor == 0)
                            || (ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0))
                        {
                            // PTZ/PAN/TILTチェック
                            if (activeX[i].Sequence == false)
                            {
                                // The inner checks require monitor 0 or a nonzero
                                // LiveMonitorPTZEnable, a control that is not in sequence mode,
                                // and either the WV_ASR300 lineup or WVASM20 with a nonzero
                                // ASM20PTZEnable. Any failing check switches off motion detection
                                // and drag zoom.
                                if (ConstantManager.Lineup == ConstantManager.LineupType.WV_ASR300 ||
                                   (ConstantManager.Lineup == ConstantManager.LineupType.WVASM20 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作可能");

                                    // Drag zoom and motion detection are turned on only when fixed
                                    // electronic zoom is enabled on the control and the lineup is
                                    // WV_ASR300.
                                    if (activeX[i].FixedEleZoomEnable && ConstantManager.Lineup == ConstantManager.LineupType.WV_ASR300)
                                    {
                                        activeX[i].DragZoomEnable = true;
                                        webVideoCtrl.VmdEnable = 1;
                                        // asm20の場合、4動作可能とする
                                        if (ConstantManager.Lineup == ConstantManager.LineupType.WVASM20)
                                        {
                                            // 検知エリアの最大数を2に設定する
                                            webVideoCtrl.VMDAreaMax = 2;
                                        }
                                        else
                                        {
                                            // 検知エリアの最大数を1に設定する
                                            webVideoCtrl.VMDAreaMax = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Here drag zoom and motion detection are off and the area
                                        // maximum is set to 0. The other branches that switch
                                        // these off leave VMDAreaMax unchanged.
                                        activeX[i].DragZoomEnable = false;
                                        webVideoCtrl.VmdEnable = 0;
                                        webVideoCtrl.VMDAreaMax = 0;
                                    }
                                }
                                else
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作不可");
                                    webVideoCtrl.VmdEnable = 0;
                                    activeX[i].DragZoomEnable = false;
                                }
                            }
                            else
                            {
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作不可");
                                webVideoCtrl.VmdEnable = 0;
                                activeX[i].DragZoomEnable = false;
                            }
                        }
                        else
                        {
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作不可");
                            webVideoCtrl.VmdEnable = 0;
                            activeX[i].DragZoomEnable = false;
                        }
                        // 選択されている検知エリアを通知する（単一の検知エリアで通知するようにする）
                        webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                    }
                }
            }

            // Returns true once every control has been processed, including camera-sourced
            // controls whose Live command could not be obtained.
            diffTickCount = Environment.TickCount - diffTickCount;
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + diffTickCount);
            return true;
        }

        /// <summary>
        /// Runs the same start sequence without shared memory. It logs on directly through
        /// RecorderLogOn, passes camera-sourced controls to the camera's two-argument StartLive and
        /// sizes decoding only by screen count. It has no dot-by-dot settings and no MOR learning
        /// check, and its camera-control gate does not look at DotByDotMode.
        /// </summary>
        public bool StartLive(Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX[] activeX, int screenNumber)
        {
            int diffTickCount = Environment.TickCount;
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            for (int i = 0; i < activeX.Length; i++)
            {
                activeX[i].Status = FW.Equipments.VideoActiveXStatus.LiveBusy;
            }

            // Logs on each time without looking for a UID held by another process, though an
            // ERROR_UID_EXISTENCE result from the recorder is still accepted below.
            Common.LogOnResult result = _equipment.RecorderLogOn(Common.LogOnCondition.CONDITION_START);

            if (result == Common.LogOnResult.SUCCESS || result == Common.LogOnResult.ERROR_UID_EXISTENCE)
                _equipment.StartStatus(result);
            else
            {
                diffTickCount = Environment.TickCount - diffTickCount;

                APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() ★ログイン失敗=" + result);
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LoginErrorAuth, result);

                _equipment.StartStatus(result);

                APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + diffTickCount);
                return false;
            }

            // 受信フレーム数を取得する
            int recvRate = Lorvolin.Bus.Asx.Logic.Equipments.Common.FrameRateCalculation.GetRecorderLiveRate(screenNumber, _equipment.AllFrameRate);

            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                {
                    CommandInfo cameracommand;
                    cameracommand = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                    if (cameracommand.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                        ((ILive)cameracommand.Command).StartLive(new FW.Equipments.IVideoActiveX[] { activeX[i] }, screenNumber);
                }
                else
                {
                    AxWebMedia webVideoCtrl = activeX[i].AxHost as AxWebMedia;
                    short camCh = activeX[i].ChannelNo;

                    switch (_equipment.ImageFormat[activeX[i].CameraId])
                    {
                        case 1: //JPEG

                            webVideoJpegSet(camCh, webVideoCtrl, recvRate / 10);
                            break;
                        case 2: //MPEG4

                            webVideoMpegSet(camCh, webVideoCtrl);
                            break;
                        case 3: //H264

                            webVideoH264Set(camCh, webVideoCtrl);
                            break;
                        default:

                            throw new ArgumentException("CompressType");
                    }

                    // The decode size is 0 by 0 except with 25 screens or more, which use 320x240.
                    // Unlike the shared-memory overload, a single screen gets no enlarged size
                    // here.
                    webVideoCtrl.MPEG4DecWidth = 0;
                    webVideoCtrl.MPEG4DecHeight = 0;
                    if (screenNumber >= 25)
                    {
                        webVideoCtrl.MPEG4DecWidth = 320;
                        webVideoCtrl.MPEG4DecHeight = 240;
                    }
                    // All three layout inputs come from the first control, so every control in the
                    // call gets the same decode mode.
                    webVideoCtrl.MPEG4DecMode = Lorvolin.Bus.Asx.Logic.Equipments.Common.FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType); // EleZoomでMpeg4デコードのボケを抑える処理
                    // EleZoom is set on every recorder-sourced control here because this overload
                    // has no dot-by-dot branch.
                    webVideoCtrl.EleZoom = 1;

                    webVideoCtrl.RecorderType = 0; // 0:WJ-ND300/600, 1:WJ-HD500
                    // The buffer rules match the other overload: configuration values only for 16
                    // screens or fewer with MPEG4FluctionCtrl at 1, otherwise DEC_BUF and no wait,
                    // followed by the CAMERA_4K2K override outside internet mode.
                    if (screenNumber <= 16)
                    {
                        if (webVideoCtrl.MPEG4FluctionCtrl == 1 /* Basic o,Native o */) // MPEG4振動対策する
                        {
                            string iniName = "MPEG4FluctionBuffer_" + screenNumber.ToString();
                            webVideoCtrl.DecodeBufferCount = ConstantManager.Instance.GetAsInt(iniName); // デコードバッファ数
                            if (_equipment.InternetModeSetting)
                                webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("ReceiveBufferTime"); // 受信待ち時間 ※IEではない
                            else
                                webVideoCtrl.ReceiveWaitTime = 0;
                        }
                        else
                        {
                            webVideoCtrl.DecodeBufferCount = DEC_BUF;
                            webVideoCtrl.ReceiveWaitTime = 0;
                        }
                    }
                    else
                    {
                        webVideoCtrl.DecodeBufferCount = DEC_BUF;
                        webVideoCtrl.ReceiveWaitTime = 0;
                    }
                    // MPEG4振動対策する為の受信待ち時間を設定するが、４ｋカメラの場合だけ、かながわ設定ﾌｧｲﾙのみ設定する。
                    if ((_equipment.InternetModeSetting == false) && (_equipment.CameraDispCatalogName[activeX[i].CameraId] == "CAMERA_4K2K"))
                    {
                        webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                    }
                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() ReceiveWaitTime = " + webVideoCtrl.ReceiveWaitTime);

                    if (activeX[0].HalfTone == 1)
                    {
                        webVideoCtrl.InterpolationMode = 5;     //--- CONSTRAINTS無し
                    }
                    else
                    {
                        webVideoCtrl.InterpolationMode = 0;     //--- Nearest Neighbor
                    }
                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() axWebMedia.StartLive() Start");
                    int diff1 = Environment.TickCount;
                    // As in the other overload, a UDP port that changed during StartLive is
                    // reported to RandomUdpPort.
                    int port1 = webVideoCtrl.UDPPort;
                    webVideoCtrl.StartLive();
                    int port2 = webVideoCtrl.UDPPort;
                    if (port1 != port2)
                    {
                        RandomUdpPort.SetCurPort(port2);
                    }
                    diff1 = Environment.TickCount - diff1;
                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() axWebMedia.StartLive() End time=" + diff1);

                    _equipment.HealthCheckResult = HealthCheckStatus.OnLine;

                    // The camera-control checks match the other overload but do not depend on
                    // dot-by-dot mode.
                    if (screenNumber == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                    {
                        if ((activeX[i].Monitor == 0)
                            || (ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0))
                        {
                            // PTZ/PAN/TILTチェック
                            if (activeX[i].Sequence == false)
                            {
                                if (ConstantManager.Lineup == ConstantManager.LineupType.WV_ASR300 ||
                                   (ConstantManager.Lineup == ConstantManager.LineupType.WVASM20 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作可能");

                                    if (activeX[i].FixedEleZoomEnable && ConstantManager.Lineup == ConstantManager.LineupType.WV_ASR300)
                                    {
                                        activeX[i].DragZoomEnable = true;
                                        webVideoCtrl.VmdEnable = 1;
                                        // asm20の場合、4動作可能とする
                                        if (ConstantManager.Lineup == ConstantManager.LineupType.WVASM20)
                                        {
                                            // 検知エリアの最大数を2に設定する
                                            webVideoCtrl.VMDAreaMax = 2;
                                        }
                                        else
                                        {
                                            // 検知エリアの最大数を1に設定する
                                            webVideoCtrl.VMDAreaMax = 1;
                                        }
                                    }
                                    else
                                    {
                                        activeX[i].DragZoomEnable = false;
                                        webVideoCtrl.VmdEnable = 0;
                                        webVideoCtrl.VMDAreaMax = 0;
                                    }
                                }
                                else
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作不可");
                                    webVideoCtrl.VmdEnable = 0;
                                    activeX[i].DragZoomEnable = false;
                                }
                            }
                            else
                            {
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作不可");
                                webVideoCtrl.VmdEnable = 0;
                                activeX[i].DragZoomEnable = false;
                            }
                        }
                        else
                        {
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作不可");
                            webVideoCtrl.VmdEnable = 0;
                            activeX[i].DragZoomEnable = false;
                        }
                        // 選択されている検知エリアを通知する（単一の検知エリアで通知するようにする）
                        webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                    }
                }
            }

            diffTickCount = Environment.TickCount - diffTickCount;
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + diffTickCount);
            return true;
        }

        /// <summary>
        /// webVidoeControlにHTTPプロトコル(JPEG)用の设置を行います。
        /// </summary>
        ///
        /// <param name="camCh">
        /// カメラのチャンネル
        /// </param>
        /// <param name="webVideoCtrl">
        /// webvideControlのインスタンス
        /// </param>
        /// <param name="viewRate">
        /// フレームレート
        /// </param>
        private void webVideoJpegSet(short camCh, AxWebMedia webVideoCtrl, int viewRate)
        {
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.webVideoJpegSet() Start");


            //パフォーマンスアップ ON(0:OFF, 1:ON)
            webVideoCtrl.RateEstimateMode = 1;                                                                  //振動制御による画像の劣化を抑えるモード

            // The control's format codes are one lower than the equipment's: equipment JPEG 1
            // becomes 0 here, MPEG4 2 becomes 1 and H264 3 becomes 2.
            webVideoCtrl.ImageFormat = 0;                                                                       //JPEG

            // All three helpers copy the HTTP port and proxy choice from the equipment. AccessType
            // 1 is used without a proxy; AccessType 2, with the converted proxy name and port, is
            // used when ProxySetting is on.
            webVideoCtrl.HttpPort = _equipment.HttpPort;                                                        //カメラのHTTPポート番号設定

            if (!_equipment.ProxySetting)
            {
                webVideoCtrl.AccessType = 1;                                                                    //プロキシ:使わない
            }
            else
            {
                webVideoCtrl.AccessType = 2;

                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;

                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }
            // The retry count and interval are the same fixed values in all three helpers.
            webVideoCtrl.RetryCount = -1;                                                                           //再接続回数

            webVideoCtrl.RetryTime = 10;                                                                                //再接続間隔

            webVideoCtrl.TransMethod = 0;                                                                               //自動(TCP->UDP->ポーリング)で通信

            webVideoCtrl.ShowMode = 0;                                                                                  //自動(IEの設定により変更する)

            // viewRate is a tenth of the receive rate that StartLive computed from the screen
            // count, not a value read from the equipment.
            webVideoCtrl.MaxViewRate = viewRate;                                                                        //最大表示フレーム数

            // The pull, push-start and push-stop URLs differ only in script name and CMD
            // parameter. Each embeds the converted host name, the equipment's Uid string and the
            // camera channel as they stand when this helper runs.
            webVideoCtrl.JPEGPullUrl =                                                                                  //プルURL
                "http://" + _equipment.ConvertedHostName + "/cgi-bin/pull.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh;

            webVideoCtrl.JPEGPushUrl =                                                                                  //プッシュURL
                "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=JPEG";

            webVideoCtrl.JPEGPushStopUrl =                                                                              //プッシュ停止URL
                "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=JPEG";

            // The frame-rate CGI URL carries no UID and no channel.
            webVideoCtrl.GetLiveFrameRateCgi =                                                                          //ライブ時受信フレームレート取得CGI
                "http://" + _equipment.ConvertedHostName + "/cgi-bin/hdrinfo.cgi";
            
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.webVideoJpegSet() End");
        }
        /// <summary>
        /// webVidoeControlにHTTPプロトコル(MPEG4)用の设置を行います。
        /// </summary>
        ///
        /// <param name="camCh">
        /// カメラのチャンネル
        /// </param>
        /// <param name="webVideoCtrl">
        /// webvideControlのインスタンス
        /// </param>
        private void webVideoMpegSet(short camCh, AxWebMedia webVideoCtrl)
        {
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.webVideoMpegSet() Start");

            //パフォーマンスアップ ON(0:OFF, 1:ON)
            webVideoCtrl.RateEstimateMode = 1;                                          //振動制御による画像の劣化を抑えるモード

            webVideoCtrl.ImageFormat = 1;                                               //MPEG4

            webVideoCtrl.HttpPort = _equipment.HttpPort;                                //カメラのHTTPポート番号設定

            if (!_equipment.ProxySetting)
            {
                webVideoCtrl.AccessType = 1;                                            //プロキシ:使わない
            }
            else
            {
                webVideoCtrl.AccessType = 2;                                            //プロキシ:使う

                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;

                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }

            webVideoCtrl.RetryCount = -1;               //再接続回数

            webVideoCtrl.RetryTime = 10;                    //再接続間隔

            webVideoCtrl.TransMethod = 0;                   //自動(TCP->UDP->ポーリング)で通信

            webVideoCtrl.ShowMode = 0;                      //自動(IEの設定により変更する)

            webVideoCtrl.MultiCastMode = 0;                 //ユニキャスト

            // MPEG4 arrives on a UDP port. A fresh number comes from RandomUdpPort, FixUDPPort 0
            // lets the control change it, and StartLive afterwards reports any changed port back
            // to RandomUdpPort.
            int port = RandomUdpPort.NextPortNumber();
            webVideoCtrl.UDPPort = port;                //MPEG4受信UDPポート番号

            webVideoCtrl.MyPortString = "PORT";             //ポート番号をHTTPヘッダー要求に入れる場合の文字列です。

            webVideoCtrl.FixUDPPort = 0;                    //自動可変

            // Unlike the JPEG helper, no rate derived from the screen count is applied to MPEG4 or
            // H264.
            webVideoCtrl.MaxViewRate = 0;                   //無効(常時受信)

            webVideoCtrl.MPEG4ViewMode = 0;                 //常時受信

            webVideoCtrl.MPEG4ViewMode = 0;     //常時受信

            // The start and stop URLs both use push.cgi with COMP=MPEG and differ only in CMD.
            webVideoCtrl.MPEG4Url =                         //MPEG4ストリーム開始URL
                "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=MPEG";

            webVideoCtrl.MPEG4StopUrl =                     //MPEG4ストリーム停止URL
                "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=MPEG";
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.webVideoMpegSet() End");
        }

        /// <summary>
        /// webVidoeControlにHTTPプロトコル(H264)用の设置を行います。
        /// </summary>
        ///
        /// <param name="camCh">
        /// カメラのチャンネル
        /// </param>
        /// <param name="webVideoCtrl">
        /// webvideControlのインスタンス
        /// </param>
        private void webVideoH264Set(short camCh, AxWebMedia webVideoCtrl)
        {
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.webVideoH264Set() Start");

            //パフォーマンスアップ ON(0:OFF, 1:ON)
            webVideoCtrl.RateEstimateMode = 1;                                          //振動制御による画像の劣化を抑えるモード

            // H264 uses the same transport settings as MPEG4, including a new RandomUdpPort
            // number; only the format code and URL properties differ.
            webVideoCtrl.ImageFormat = 2;                                               //H264

            webVideoCtrl.HttpPort = _equipment.HttpPort;                                //カメラのHTTPポート番号設定

            if (!_equipment.ProxySetting)
            {
                webVideoCtrl.AccessType = 1;                                            //プロキシ:使わない
            }
            else
            {
                webVideoCtrl.AccessType = 2;                                            //プロキシ:使う

                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;

                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }

            webVideoCtrl.RetryCount = -1;               //再接続回数

            webVideoCtrl.RetryTime = 10;                    //再接続間隔

            webVideoCtrl.TransMethod = 0;                   //自動(TCP->UDP->ポーリング)で通信

            webVideoCtrl.ShowMode = 0;                      //自動(IEの設定により変更する)

            webVideoCtrl.MultiCastMode = 0;                 //ユニキャスト

            int port = RandomUdpPort.NextPortNumber();
            webVideoCtrl.UDPPort = port;                //H264受信UDPポート番号

            webVideoCtrl.MyPortString = "PORT";             //ポート番号をHTTPヘッダー要求に入れる場合の文字列です。

            webVideoCtrl.FixUDPPort = 0;                    //自動可変

            webVideoCtrl.MaxViewRate = 0;                   //無効(常時受信)

            // The H264 path also sets MPEG4ViewMode, the same property the MPEG4 helper sets.
            webVideoCtrl.MPEG4ViewMode = 0;                 //常時受信

            webVideoCtrl.MPEG4ViewMode = 0;     //常時受信

            // The start and stop URLs use COMP=H264 and go into the H264 properties rather than
            // MPEG4Url.
            webVideoCtrl.H264StartUrl =                         //H264ストリーム開始URL
                "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=H264";

            webVideoCtrl.H264StopUrl =                     //H264ストリーム停止URL
                "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=H264";
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.webVideoH264Set() End");
        }

        /// <summary>
        /// ライブ映像を終了します。
        /// </summary>
        /// <param name="activeX">ライブ映像を止めるコントロールを指定します。</param>
        /// <returns></returns>
        public bool StopLive(FW.Equipments.IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset)
        {
            // Stops every control and releases each one's shared-memory slot. When the recorder is
            // OnLine and has a non-empty Uid, controls are stopped with StopLive; otherwise
            // StopLiveCompel is used. Unlike StartLive, procNo is taken directly as the process
            // number and combined with each control's Tag. It must therefore match the value
            // infoShareLocalProcCheck gave for the area used at start. Returns true unless an
            // exception propagates.
            int diffTickCount = Environment.TickCount;
            int iSaredMemoryAreaNo = 0;
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // A null or empty Uid, or any health state other than OnLine, sends every control down
            // the forced-stop branch.
            if (_equipment.HealthCheckResult == HealthCheckStatus.OnLine && !string.IsNullOrEmpty(_equipment.Uid))
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    // The equipment check runs for each control, so a mismatched control throws
                    // after earlier controls have been stopped and logged off.
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        CommandInfo cameracommand;
                        cameracommand = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                        if (cameracommand.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                            ((ILive)cameracommand.Command).StopLive(new FW.Equipments.IVideoActiveX[] { activeX[i] }, networkErrorStatus, shareMemName, procNo, memMutex, false);
                        // Camera-sourced controls still release their recorder slot, because
                        // StartLive wrote the UID into the slot of every control, camera-sourced
                        // ones included.
                        iSaredMemoryAreaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, iSaredMemoryAreaNo, memMutex);

                    }
                    else
                    {
                        // For recorder-sourced controls the last frame time is saved as
                        // LastTimePlay before stopping, and StartLive later compares it with the
                        // MOR learning window. In this branch it is copied even when FrameDate is
                        // null; the forced branch copies only a non-null value.
                        AxWebMedia webVideoCtrl = activeX[i].AxHost as AxWebMedia;

                        //最終再生時間保持
                        activeX[i].LastTimePlay = activeX[i].FrameDate;

                        APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
                        int diff1 = Environment.TickCount;

                        webVideoCtrl.StopLive();

                        diff1 = Environment.TickCount - diff1;
                        APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + diff1);

                        // For each control the order is: stop the stream, mark it Stop, release
                        // its slot (which may log off the recorder), then clear the picture.
                        activeX[i].Status = FW.Equipments.VideoActiveXStatus.Stop;
                        // For example, procNo 1 and Tag 2 release slot 6, the slot StartLive wrote
                        // for areaNo 13 with the same Tag.
                        iSaredMemoryAreaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, iSaredMemoryAreaNo, memMutex);
                        webVideoCtrl.ClearImage();

                    }

                }
            }
            else
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        CommandInfo cameracommand;
                        cameracommand = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                        if (cameracommand.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                            ((ILive)cameracommand.Command).StopLive(new FW.Equipments.IVideoActiveX[] { activeX[i] }, networkErrorStatus, shareMemName, procNo , memMutex, false);

                        iSaredMemoryAreaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, iSaredMemoryAreaNo, memMutex);

                    }
                    else
                    {
                        AxWebMedia webVideoCtrl = activeX[i].AxHost as AxWebMedia;

                        //最終再生時間保持
                        if (null != activeX[i].FrameDate)
                        {
                            activeX[i].LastTimePlay = activeX[i].FrameDate;
                        }

                        APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() Start");
                        int diff1 = Environment.TickCount;

                        // StopLiveCompel is used whenever the recorder is not known to be OnLine
                        // with a Uid.
                        webVideoCtrl.StopLiveCompel();

                        diff1 = Environment.TickCount - diff1;
                        APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() End time=" + diff1);

                        activeX[i].Status = FW.Equipments.VideoActiveXStatus.Stop;
                        iSaredMemoryAreaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, iSaredMemoryAreaNo, memMutex);
                        webVideoCtrl.ClearImage();
                    }
                }
            }
            // With statusReset, the recorder's status data is replaced by a fresh StatusInfoData
            // after all controls are stopped.
            if (statusReset)
                _equipment.Status.Data = new StatusInfoData();

            diffTickCount = Environment.TickCount - diffTickCount;
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + diffTickCount);
            return true;
        }

        /// <summary>
        /// Non-shared overload. It stops each control the same way as the shared one, but touches
        /// no slots and saves no LastTimePlay. It then calls RecorderLogOff once at the end,
        /// whatever other displays exist.
        /// </summary>
        public bool StopLive(FW.Equipments.IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            int diffTickCount = Environment.TickCount;
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            if (_equipment.HealthCheckResult == HealthCheckStatus.OnLine && !string.IsNullOrEmpty(_equipment.Uid))
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        CommandInfo cameracommand;
                        cameracommand = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                        if (cameracommand.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                            ((ILive)cameracommand.Command).StopLive(new FW.Equipments.IVideoActiveX[] { activeX[i] }, networkErrorStatus);
                    }
                    else
                    {
                        AxWebMedia webVideoCtrl = activeX[i].AxHost as AxWebMedia;

                        APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
                        int diff1 = Environment.TickCount;

                        webVideoCtrl.StopLive();

                        diff1 = Environment.TickCount - diff1;
                        APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + diff1);

                        activeX[i].Status = FW.Equipments.VideoActiveXStatus.Stop;
                        webVideoCtrl.ClearImage();
                    }

                }
            }
            else
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        CommandInfo cameracommand;
                        cameracommand = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                        if (cameracommand.CommandStatus == FW.Common.CommandStatus.SUCCESS)
                            ((ILive)cameracommand.Command).StopLive(new FW.Equipments.IVideoActiveX[] { activeX[i] }, networkErrorStatus);
                    }
                    else
                    {
                        AxWebMedia webVideoCtrl = activeX[i].AxHost as AxWebMedia;

                        APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() Start");
                        int diff1 = Environment.TickCount;

                        webVideoCtrl.StopLiveCompel();

                        diff1 = Environment.TickCount - diff1;
                        APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() End time=" + diff1);

                        activeX[i].Status = FW.Equipments.VideoActiveXStatus.Stop;
                        webVideoCtrl.ClearImage();
                    }

                }
            }

            // RecorderLogOff runs after every control is stopped, with the status the caller gave,
            // including after the forced branch.
            _equipment.RecorderLogOff(networkErrorStatus);


            diffTickCount = Environment.TickCount - diffTickCount;
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + diffTickCount);
            return true;
        }

        /// <summary>
        /// Turns a process number and a control's area index into a shared-memory slot by adding 0,
        /// 4, 32 or 36. For example, procNo 2 and area 3 give 35. With area indexes 0 to 3,
        /// processes 0 and 1 get slots 0 to 7 and processes 2 and 3 get slots 32 to 39, matching
        /// the halves infoShareLocalProcCheck uses.
        /// </summary>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            int iMemAreaNo = 0;
            // A procNo outside 0 to 3 leaves the result at 0, so the control maps to slot 0
            // whatever its area.
            switch (procNo)
            {
                case 0:
                    iMemAreaNo = areaNo;
                    break;
                case 1:
                    iMemAreaNo = areaNo + 4;
                    break;
                case 2:
                    iMemAreaNo = areaNo + 32;
                    break;
                case 3:
                    iMemAreaNo = areaNo + 36;
                    break;
            }
            return iMemAreaNo;
        }
        
        /// <summary>
        /// NDとの接続状態を設定します（排他制御時の呼び出し用）
        /// </summary>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "LiveComponent.HealthCheckStatusSet()");
            // Only updates the recorder's health state. StopLive reads this state to choose
            // between a graceful and a forced stop.
            _equipment.HealthCheckResult = HealthCheckResult;
        }

		/// <summary>
		/// WATCH ASR-500用の処理
		/// </summary>
		/// <returns></returns>
		public int setASR500CurrentMonitor(IntPtr WindowHandle)
		{
			// Satisfies ILive; this recorder does nothing with the window handle and returns 0.
			return 0;
		}
		public IVideoActiveX getASR500MultiLiveUC()
        {
			// Returns null; this class keeps no multi-live control.
			return null;
        }
	
        /// <summary>
        /// 暗号キーをセット（NDでは未使用。ASM80）
        /// </summary>
        public void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey)
        {
            // Accepts its arguments and does nothing; no cipher key is applied to these controls.
            return;
        }
    }
}
