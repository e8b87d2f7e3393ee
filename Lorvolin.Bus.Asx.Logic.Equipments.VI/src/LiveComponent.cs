using System;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using CALRIVEX.Lib;
using CALRIVEX.Lib.VIApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// ライブコンポーネントのクラスです。
    /// </summary>
	public class LiveComponent : ILive, ICommand
    {
        /// <summary> マスク ON </summary>
        private const string MaskOn = "1";

        /// <summary> マスク OFF </summary>
        private const string MaskOff = "0";

        /// <summary> カスタムモードOFF </summary>
        private const int CustomModeOFF = 0;

        /// <summary> スリープ解除までの間隔 </summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary> 機器IDマスク設定なし </summary>
        private const int EQUIPMENT_ID_NO_PROC = 0;

        /// <summary> 機器IDマスク設定あり </summary>
        private const int EQUIPMENT_ID_WAIT_PROC = 1;

        /// <summary> VIは音声対応していない </summary>
        private const bool ISAUDIOSUPPORTED = false;

        #region インスタンス変数

        /// <summary> この操作を保持する機器 </summary>
        private VIComponent _equipment;

        /// <summary> 全CHマスクオフ設定 </summary>
        private string _allChOffMask;

        /// <summary> マスク設定 </summary>
        private string _mask = string.Empty;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 指定された機器によってLiveComponentクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="equipment">この操作を保持する機器</param>
        public LiveComponent(IEquipment equipment)
        {
            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.LiveComponent()");
            // The cast throws InvalidCastException for any non-null equipment that is not a
            // VIComponent; a null equipment passes the cast and leaves the mask empty.
            _equipment = (VIComponent)equipment;
            if (_equipment != null)
            {
                // One '0' per camera, e.g. MaxCameraCount 8 gives "00000000"; character i-1 holds
                // the mask state of channel i, as SendMaskCgi indexes it.
                _mask = _mask.PadLeft(_equipment.MaxCameraCount, '0');
            }
            // Snapshot of the all-off mask; SendMaskCgi compares against it to decide whether to
            // send anything, and ClearMask restores it.
            _allChOffMask = _mask;
        }

        /// <summary>
        /// マスクの文字列を初期化します。
        /// </summary>
        public void ClearMask()
        {
            // Resets every channel to off without contacting the equipment; the next SendMaskCgi
            // starts from this state.
            _mask = _allChOffMask;
        }
        #endregion
        #region インフォシェアフラグ
        /// <summary>
        /// 同一処理0,1，他処理2,3確認
        /// </summary>
        /// <param name="procNo"></param>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private bool infoShareLocalAreaCheck(int procNo, int areaNo)
        {
            // Tells whether shared-memory slot areaNo belongs to group procNo. It uses the same
            // split as infoShareLocalProcCheck: slots 0–31 versus 32–63, then positions 0–3 versus
            // 4–7 within each block of eight. E.g. slot 13 (below 32, 13 % 8 = 5) matches only
            // group 1, and a procNo outside 0–3 matches no slot.
            bool kekka = false;
            switch (procNo)
            {
                case EQUIPMENT_ID_NO_PROC:
                    if (areaNo < 32 && areaNo % 8 < 4)
                    {
                        kekka = true;
                    }
                    break;

                case EQUIPMENT_ID_WAIT_PROC:
                    if (areaNo < 32 && areaNo % 8 >= 4)
                    {
                        kekka = true;
                    }
                    break;

                case 2:
                    if (areaNo >= 32 && areaNo % 8 < 4)
                    {
                        kekka = true;
                    }
                    break;

                case 3:
                    if (areaNo >= 32 && areaNo % 8 >= 4)
                    {
                        kekka = true;
                    }
                    break;
            }

            return kekka;
        }
        /// <summary>
        /// 自分は何処に配置されるか
        /// </summary>
        /// <returns></returns>
        private int infoShareLocalProcCheck(int areaNo)
        {
            // Gives the group (0–3) that slot areaNo falls in, the inverse of
            // infoShareLocalAreaCheck. E.g. 34 gives 2 (34 ≥ 32, 34 % 8 = 2) and 45 gives 3 (45 %
            // 8 = 5). Since C# % keeps the sign, a negative input such as -3 gives -3 % 8 = -3 < 4
            // and so group 0.
            int proc = 0;
            if (areaNo < 32)
            {
                if (areaNo % 8 < 4)
                {
                    proc = 0;
                }
                else
                {
                    proc = 1;
                }
            }
            else
            {
                if (areaNo % 8 < 4)
                {
                    proc = 2;
                }
                else
                {
                    proc = 3;
                }
            }
            return proc;
        }
        /// <summary>
        /// StartLiveで呼ばれるLogOn
        /// </summary>
        /// <returns></returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, bool directCam)
        {
            // The whole method runs under memMutex. It looks up a UID already stored for this
            // equipment and logs on only when none exists. Otherwise it reuses that UID and
            // registers this process with LocalMultiEvVideoAdd, unless another slot of the same
            // group already holds the flag or the camera is direct. It then writes the UID and
            // this slot's flag back. areaNo is already a shared-memory slot index here, not a
            // screen area.
            int uid = 0;
            int equipId = 0;

            LogOnResult ret = 0;
            int ProcNo = 0;
            bool mutexHeld = false;

            try
            {
                // Timeout -1 waits without limit; with a null mutex WaitMutex returns at once and
                // the section runs without a lock.
                WaitMutex(memMutex, -1);
                mutexHeld = true;

                // A result of zero or less means no process has a UID stored for this equipment
                // yet.
                uid = (int)SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                byte[] bufServer = new byte[2];

                if (uid <= 0)
                {
                    _equipment.UID = 0;
                    // First user of the equipment: UID is set to 0 before RecorderLogOn, whose
                    // outcome goes into ret. The UID that RecorderLogOn leaves on the equipment is
                    // what gets written to shared memory below.
                    ret = _equipment.RecorderLogOn(LogOnCondition.Form);
                }
                else
                {
                    _equipment.UID = uid;
                    ret = LogOnResult.Already;

                    if (!directCam)
                    {
                        // Scans the 64 slots, only those in this process's group, for a slot of
                        // the same equipment whose 16-bit flag is positive; the first such slot
                        // ends the scan with ProcNo > 0.
                        MemoryStream fs = SharedMemoryComponent.EquipmentIDProcGetStream(shareMemName);
                        byte[] bufMac = new byte[4];
                        bufServer = new byte[2];
                        int procCheck = this.infoShareLocalProcCheck(areaNo);
                        for (int shareCheck = EQUIPMENT_ID_NO_PROC; shareCheck < 64; shareCheck++)
                        {
                            //同一処理0,1，他処理2,3確認
                            if (this.infoShareLocalAreaCheck(procCheck, shareCheck))
                            {
                                // Slot layout as read here: bytes 0–3 hold the equipment ID as
                                // Int32 and bytes 10–11 hold the flag as Int16. E.g. slot 5 starts
                                // at byte 60, so its flag is at byte 70.
                                fs.Position = (shareCheck * 12);
                                fs.Read(bufMac, 0, 4);
                                equipId = BitConverter.ToInt32(bufMac, 0);
                                if (_equipment.EquipmentId == equipId)
                                {
                                    fs.Position = (shareCheck * 12) + 10; //mac offset:0〜6,procWait:8,2,procNo10,2
                                    fs.Read(bufServer, 0, 2);
                                    ProcNo = BitConverter.ToInt16(bufServer, 0);

                                    if (ProcNo > 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // No same-group slot holds the flag, so this process registers with the shared
                    // session itself. A direct camera never registers and simply reuses the UID.
                    if (ProcNo <= 0 && !directCam)
                    {
                        ret = _equipment.LocalMultiEvVideoAdd(LogOnCondition.Form);
                        if (ret != LogOnResult.OK)
                        {
                            _equipment.UID = 0;
                            // Any failed registration is reported as NetworkError with UID 0,
                            // whatever LocalMultiEvVideoAdd returned, so the flag written below
                            // becomes 0.
                            ret = LogOnResult.NetworkError;
                        }
                        else
                        {
                            _equipment.UID = uid;
                            ret = LogOnResult.Already;
                        }
                    }
                    else
                    {
                        _equipment.UID = uid;
                        ret = LogOnResult.Already;
                    }
                }

                // Stores the resulting UID for this equipment and slot; after a failure this is 0.
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, _equipment.UID);
                bufServer = new byte[2];
                // Flag for this slot is 0 after NetworkError or for a direct camera and 1
                // otherwise. The scans in this class treat a positive flag as a process that still
                // uses the session.
                if (ret == LogOnResult.NetworkError)
                {
                    bufServer = BitConverter.GetBytes((short)0);
                }
                else
                {
                    if (directCam)
                    {
                        bufServer = BitConverter.GetBytes((short)0);
                    }
                    else
                    {
                        bufServer = BitConverter.GetBytes((short)1);
                    }
                }
                // Offset of this slot's flag, e.g. slot 6 → 6 × 12 + 10 = 82.
                int shareStart = (areaNo * 12) + 10;
                SharedMemoryComponent.WriteMemoryMap(shareMemName, bufServer, shareStart, bufServer.Length);
                // If an exception occurs before this line, the mutex is released in the catch block.
                mutexHeld = false;
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                // The exception is logged and passed to ExceptionManager; ret is returned only if
                // that call returns.
                if (mutexHeld)
                {
                    mutexHeld = false;
                    ReleaseMutex(memMutex);
                }
                APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

            return ret;
        }
        /// <summary>
        /// StartLiveで呼ばれるLogOff
        /// </summary>
        /// <returns></returns>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, IVideoActiveX[] activeX)
        {
            // Undoes one slot's share of the session. The four error statuses listed below take
            // the second branch, and every other status takes default even though default is
            // written first, since C# matches case labels regardless of order. Both branches leave
            // procFlg positive when another slot of the same group still holds the flag.
            // LocalMultiEvVideoDel runs only when procFlg stays 0 or less.
            int uid = 0;
            int equipId = 0;
            int procFlg = 0;
            byte[] bufMac = new byte[4];
            byte[] bufFlg;
            int procCheck;
            MemoryStream fs;

            try
            {
                switch (networkErrorStatus)
                {
                    default:
                        // Default branch: under memMutex it clears this slot's UID and flag, then
                        // scans the group for a remaining positive flag (this slot's own was just
                        // set to 0). It closes the stream and hands the status and the mutex to
                        // the equipment's RecorderLogOff.
                        WaitMutex(memMutex, -1);

                        // uid is still 0 at this point, so this writes UID 0 for the slot.
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, uid);
                        bufFlg = BitConverter.GetBytes((short)EQUIPMENT_ID_NO_PROC);
                        int FlgOff = areaNo * 12 + 10;
                        SharedMemoryComponent.WriteMemoryMap(shareMemName, bufFlg, FlgOff, bufFlg.Length);
                        //状態が残っていて、1サーバーは切断していない場合をチェック
                        uid = (int)SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                        procCheck = this.infoShareLocalProcCheck(areaNo);

                        fs = SharedMemoryComponent.EquipmentIDProcGetStream(shareMemName);
                        for (int shareCheck = EQUIPMENT_ID_NO_PROC; shareCheck < 64; shareCheck++)
                        {
                            //同一処理0,1，他処理2,3確認
                            if (this.infoShareLocalAreaCheck(procCheck, shareCheck))
                            {
                                fs.Position = (shareCheck * 12);
                                fs.Read(bufMac, 0, 4);
                                equipId = BitConverter.ToInt32(bufMac, 0);
                                if (_equipment.EquipmentId == equipId)
                                {
                                    fs.Position = (shareCheck * 12) + 10; //mac offset:0〜6,procWait:8,2,procNo10,2
                                    fs.Read(bufFlg, 0, 2);
                                    procFlg = BitConverter.ToInt16(bufFlg, 0);

                                    if (procFlg > 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // The stream from EquipmentIDProcGetStream is closed before RecorderLogOff
                        // is called.
                        fs.Close();
                        // Called on every default-branch logoff, whether or not other slots still
                        // hold the flag.
                        _equipment.RecorderLogOff(networkErrorStatus, memMutex);
                        break;
                    case NetworkErrorStatus.TotalServiceError:
                    case NetworkErrorStatus.TotalServiceOnlyGUIError:
                    case NetworkErrorStatus.TransferOnlyFailure:
                    case NetworkErrorStatus.OtherProcStarted:
                        // Error branch: the slot's flag is cleared first, then the other
                        // same-group slots are scanned, with this slot skipped by index.
                        // RecorderLogOff is not called on this path.
                        WaitMutex(memMutex, -1);
                        bufMac = new byte[4];
                        byte[] bufServer = new byte[2];
                        //ほかの「フラグ　１」を時点的に設定しておき、
                        bufServer = BitConverter.GetBytes((short)EQUIPMENT_ID_NO_PROC);
                        // Offset of this slot's flag, with the same 12-byte layout as at log-on.
                        int shareStart = areaNo * 12 + 10;
                        SharedMemoryComponent.WriteMemoryMap(shareMemName, bufServer, shareStart, bufServer.Length);

                        procCheck = this.infoShareLocalProcCheck(areaNo);

                        fs = SharedMemoryComponent.EquipmentIDProcGetStream(shareMemName);
                        for (int shareCheck = EQUIPMENT_ID_NO_PROC; shareCheck < 64; shareCheck++)
                        {
                            if (shareCheck != areaNo)
                            {
                                //同一処理0,1，他処理2,3確認
                                if (this.infoShareLocalAreaCheck(procCheck, shareCheck))
                                {
                                    fs.Position = (shareCheck * 12);
                                    fs.Read(bufMac, 0, 4);
                                    equipId = BitConverter.ToInt32(bufMac, 0);
                                    if (_equipment.EquipmentId == equipId)
                                    {
                                        fs.Position = (shareCheck * 12) + 10; //mac offset:0〜6,procWait:8,2,procNo10,2
                                        fs.Read(bufServer, 0, 2);
                                        procFlg = BitConverter.ToInt16(bufServer, 0);

                                        if (procFlg > 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                        fs.Close();
                        // When more than one slot still records this equipment ID, only this
                        // slot's UID is set to 0. With one or none, the stored UID is left in
                        // place.
                        if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId) > EQUIPMENT_ID_WAIT_PROC)
                        {
                            uid = EQUIPMENT_ID_NO_PROC;
                            SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, uid);
                        }
                        // This branch releases memMutex itself before leaving the switch.
                        ReleaseMutex(memMutex);
                        break;
                }
                // procFlg > 0 means another same-group slot still uses the session, so the
                // registration is kept for it.
                if (procFlg <= 0)
                {
                    _equipment.LocalMultiEvVideoDel(networkErrorStatus, activeX);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ServerUIDを0にした後、（直近の両画面フォームで使ったカメラだけフラグ0_切断、１_残留）
        /// </summary>
        private void RecorderCameraActiveOffWithInfoShare(SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Sets only this slot's flag to 0 under memMutex and leaves the stored UID as it is.
            // Later scans then no longer count this slot as holding the session.
            try
            {
                WaitMutex(memMutex, -1);

                byte[] bufFlg = BitConverter.GetBytes((short)EQUIPMENT_ID_NO_PROC);
                int FlgOff = areaNo * 12 + 10;
                SharedMemoryComponent.WriteMemoryMap(shareMemName, bufFlg, FlgOff, bufFlg.Length);

                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Returns true only when the mutex was acquired. A null mutex returns false. An abandoned
        /// mutex is logged and returns true, as this thread then owns it.
        /// </summary>
        private static bool WaitMutex(System.Threading.Mutex mutex, int timeout)
        {
            try
            {
                // WaitOne with timeout 0 tests once and returns at once, while -1 blocks until the
                // mutex is free.
                if (mutex != null)
                    return mutex.WaitOne(timeout, false);
            }
            catch (AbandonedMutexException ex)
            {
                //続行しますので何もしない。「名前付き」だけど「Abandoned」したら、「InfoShare.TestCTL」が終了し、他の「InfoShare.TestCTL」がミューテクスを処理する可能性がある。
                APLog.Print("Program.WaitMutex", APLog.LogLevel.ALL, ex.ToString());
                return true;
            }

            return false;
        }

        private static void ReleaseMutex(System.Threading.Mutex mutex)
        {
            try
            {
                // Mutex ownership is per thread, so this must run on the thread that acquired the
                // mutex through WaitMutex.
                if (mutex != null)
                    mutex.ReleaseMutex();
            }
            catch (AbandonedMutexException ex)
            {
                //続行しますので何もしない
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.ALL, ex.ToString());
            }
        }

        /// <summary>
        /// Arguments for the delayed error event. ErrorDilaySend writes them before the thread
        /// starts, and ErrorDilaySendThread reads them after its sleep.
        /// </summary>
        private NetworkErrorStatus _networkErrorInfo;
        private LogOnResult _result;
        private int _cameraId;
        private bool _message;
        /// <summary>
        /// The pending delayed-error thread; while it is alive, further ErrorDilaySend calls are
        /// dropped.
        /// </summary>
        Thread _errorDilaySendThread;

        private void ErrorDilaySendThread()
        {
            // Waits 3000 ms, then raises the network error event with the stored arguments on this
            // background thread, not on the caller's thread.
            Thread.Sleep(3000);
            _equipment.FireNetworkErrorEvent(_networkErrorInfo, _result, _cameraId, _message);
        }

        private void ErrorDilaySend(NetworkErrorStatus networkErrorInfo, LogOnResult result, int cameraId, bool message)
        {
            // Only one delayed error runs at a time: a call made while the previous thread is
            // still sleeping is ignored, not queued. Within one 3-second window only the first
            // error's camera is reported.
            if (this._errorDilaySendThread == null || !(this._errorDilaySendThread.IsAlive))
            {
                this._networkErrorInfo = networkErrorInfo;
                this._result = result;
                this._cameraId = cameraId;
                this._message = message;

                _errorDilaySendThread = new Thread(new ThreadStart(ErrorDilaySendThread));
                // A background thread does not keep the process alive, so an event still waiting
                // at exit never fires.
                _errorDilaySendThread.IsBackground = true;
                _errorDilaySendThread.Start();
            }
        }


        /// <summary>
        /// UIDを0にする
        /// </summary>
        /// <param name="shareMemName"></param>
        /// <returns></returns>
        private void UIDClearInfoShare(SharedMemoryName shareMemName)
        {
            int uid = 0;

            try
            {
                // Uses the overload without an area number, unlike the per-slot calls elsewhere in
                // this class, and writes UID 0.
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, uid);
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.UIDClearInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 状態Flg2＝１に設定する処理
        /// </summary>
        /// <param name="shareMemName"></param>
        private void EquipmentIDProcWaitFlgSetInfoShare(SharedMemoryName shareMemName, int state)
        {
            try
            {
                // state is written as given; StartLive passes 1 before log-on and 0 after a
                // successful log-on.
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(shareMemName, _equipment.EquipmentId, state);
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        #endregion

        #region ILive メンバ

        /// <summary>
        /// ライブ映像描画を開始します。
        /// </summary>
        /// <param name="activeX">ライブ映像を表示するデバイス(コントロール)</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <example>画面分割数は 1, 4, 9, 16で指定して下さい。</example>
        /// <returns>true:成功 false:失敗</returns>
        /// <exception cref="ArgumentNullException">activeX がnullの場合</exception>
        /// <version>Ver.4.3.0.0</version>
        /// <since>2008/06/03</since>
        /// <remarks>
        /// <para>設備固有プロパティで取得する情報は以下の通りです。</para>
        /// <para>これ以外のプロパティで取得する情報、GetConfig系メソッドで取得する情報はControllerで設定して渡されます。</para>
        /// VI
        /// SleepInterval
        /// </remarks>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, bool notStartSST)
        {
            // Works in three loops. First every control logs on, and the method returns false at
            // the first failure, so later controls are not touched. After SleepInterval each
            // control is configured, and the last loop starts playback only for controls whose
            // DisplayImage value is 1. The method returns true even when such a StartLive fails,
            // since that failure is reported later through ErrorDilaySend.
            int Start = Environment.TickCount;

            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StartLive() Start activeXcount=" + activeX.Length);
            if (activeX == null) throw new ArgumentNullException("activeX");

            // Recorder
            for (int xCnt = 0; xCnt < activeX.Length; xCnt++)
            {
                bool directCam = false;
                // DisplayImage is indexed by camera ID. Value 2 marks a direct camera, which skips
                // the shared-session registration in RecorderLogOnWithInfoShare.
                if (_equipment.DisplayImage[activeX[xCnt].CameraId] == 2)
                {
                    directCam = true;
                }

                // Set before log-on; a control stays StartingLive if log-on fails for it or for an
                // earlier control.
                activeX[xCnt].Status = VideoActiveXStatus.StartingLive;

                // The group comes from the areaNo argument and the slot from the control's Tag.
                // E.g. areaNo 5 gives group 1, and Tag 2 then gives slot 2 + 4 = 6.
                var procCheck = infoShareLocalProcCheck(areaNo);
                var areaCheck = this.areaNoToShareMemAreaNo(procCheck, (int)activeX[xCnt].Tag);

                if (memMutex != null)
                {
                    // Polls the mutex with zero timeout every SLEEP_INTERVAL (50 ms) instead of
                    // blocking, and keeps looping until it is acquired. A null mutex skips the
                    // whole block.
                    while (true)
                    {
                        if (WaitMutex(memMutex, 0))
                            break;
                        Thread.Sleep(SLEEP_INTERVAL);
                    }
                    // Recorder Waitフラグ
                    EquipmentIDProcWaitFlgSetInfoShare(shareMemName, EQUIPMENT_ID_WAIT_PROC);
                    ReleaseMutex(memMutex);
                }

                // RecorderLogOnWithInfoShare takes memMutex again by itself, so it must be called
                // only after the release above.
                LogOnResult logOnResult = this.RecorderLogOnWithInfoShare(shareMemName, areaCheck, memMutex, directCam);

                if (logOnResult == LogOnResult.OK || logOnResult == LogOnResult.Already)
                {
                    // With notStartSST the equipment's status CGI is stopped instead of status
                    // polling being started for this area.
                    if (notStartSST)
                    {
                        //該当機器のStatus CGIを停止
                        _equipment.Status.StopStatusCgi(null);
                    }
                    else
                    {
                        _equipment.StartStatus(logOnResult, shareMemName, (int)activeX[xCnt].Tag, memMutex);
                    }

                    // Clears the wait flag set before log-on, under the same polling lock.
                    if (memMutex != null)
                    {
                        while (true)
                        {
                            if (WaitMutex(memMutex, 0))
                                break;
                            Thread.Sleep(SLEEP_INTERVAL);
                        }
                        // Recorder Waitフラグ
                        EquipmentIDProcWaitFlgSetInfoShare(shareMemName, EQUIPMENT_ID_NO_PROC);
                        ReleaseMutex(memMutex);
                    }
                }
                else
                {
                    // On failure the equipment's UID in shared memory is set to 0 before the error
                    // event is raised.
                    if (memMutex != null)
                    {
                        while (true)
                        {
                            if (WaitMutex(memMutex, 0))
                                break;
                            Thread.Sleep(SLEEP_INTERVAL);
                        }
                        // Recorder とプロク
                        UIDClearInfoShare(shareMemName);
                        ReleaseMutex(memMutex);
                    }
                    // Raised at once, unlike the drawing errors of the last loop, which go through
                    // ErrorDilaySend.
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.TotalServiceOnlyGUIError, logOnResult);

                    if (notStartSST)
                    {
                        //該当機器のStatus CGIを停止
                        _equipment.Status.StopStatusCgi(null);
                    }
                    else
                    {
                        _equipment.StartStatus(logOnResult, shareMemName, (int)activeX[xCnt].Tag, memMutex);
                    }

                    // Controls after this one are left in StartingLive and are never logged on.
                    return false;
                }
            }

            //ステータスが我慢できているのにライブがでるので5秒のウェイトかける。
            Thread.Sleep(int.Parse(_equipment.EquipmentType.GetInfo("SleepInterval")));

            for (int xCnt = 0; xCnt < activeX.Length; xCnt++)
            {
                // The equipment ID check runs only in this pass, after every control has already
                // been logged on in the first loop.
                if (this._equipment.EquipmentId != activeX[xCnt].EquipmentId)
                {// 渡されたActiveXとコンポーネントに設定されている機器IDが異なる場合は、エラー
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                if (_equipment.DisplayImage[activeX[xCnt].CameraId] == 2)
                {//機器VIダイレクトカメラ
                    // A direct camera is started through that camera's own Live command with a
                    // one-element array; false is passed in place of notStartSST.
                    var cmdInfo = EquipmentManager.Instance.QueryCommand(activeX[xCnt].CameraId, "Live");
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((ILive)cmdInfo.Command).StartLive(new IVideoActiveX[] { activeX[xCnt] }, screenNumber, shareMemName, areaNo, memMutex, false);
                    }
                }
                else
                {
                    VIVideo evVideoCtrl = (VIVideo)activeX[xCnt].UserControl;
                    evVideoCtrl.EleZoom = 1;
                    if (!this._equipment.ProxySetting)
                    {
                        // AccessType 1 is used without a proxy and 2 with one, taking the proxy
                        // name and port from the equipment.
                        evVideoCtrl.AccessType = 1;
                    }
                    else
                    {
                        //Note:HostName:ユーザー定義
                        evVideoCtrl.AccessType = 2;
                        evVideoCtrl.ProxyName = this._equipment.ConvertedProxyName;
                        evVideoCtrl.ProxyPort = this._equipment.ProxyPort;
                    }

                    evVideoCtrl.HttpURL = "http://" + this._equipment.ConvertedHostName + "/cgi-bin/camera.cgi?UID=" + _equipment.Uid + "&POS=" + activeX[xCnt].ChannelNo;
                    evVideoCtrl.HttpPort = ((IndependEquipment)this._equipment).HttpPort;
                    // Timeout in milliseconds, i.e. 30 s.
                    evVideoCtrl.HttpTimeout = 30000;
                    evVideoCtrl.ShowMode = 0;

                    //フレームレート振り分けロジックの確認
                    int decMode = FrameRateCalculation.GetDecModeForVI(screenNumber, activeX[0].Monitor, activeX[xCnt].LayoutType, activeX[xCnt].QuoridorType);
                    // decMode above uses the first control's Monitor for every control. The buffer
                    // count for screenNumber is doubled when receive-frame buffering is on, e.g. 4
                    // → 8.
                    int _decodeBufferCount = DecodeSizeCalculation.GetDecodeBufferCountForVI(screenNumber);
                    // Finds this control's camera in CameraList and stops at the first match. With
                    // no match, the control's decoding and buffer settings stay as they were.
                    foreach (KeyValuePair<int, CameraModel> camItem in _equipment.CameraList)
                    {
                        if (camItem.Value.CameraId == activeX[xCnt].CameraId)
                        {
                            // Decoder type 3 turns on hardware decoding and forces receive
                            // buffering with double buffers. Any other type leaves buffering as
                            // the control already has it and picks the buffer count from that
                            // state or from VMREnable.
                            if (DecodeSizeCalculation.GetH264DecoderType(camItem.Value.DispCatalogName, screenNumber, activeX[xCnt].LayoutType) == 3)
                            {
                                evVideoCtrl.HardwareDecoding = true;
                                evVideoCtrl.EnableRecvFrmBuffering = true;
                                evVideoCtrl.BufferNum = (_decodeBufferCount * 2);
                                evVideoCtrl.DispMode = 1;
                            }
                            else
                            {
                                evVideoCtrl.HardwareDecoding = false;
                                if (evVideoCtrl.EnableRecvFrmBuffering)
                                {
                                    evVideoCtrl.BufferNum = (_decodeBufferCount * 2);
                                    evVideoCtrl.DispMode = 1;
                                }
                                else if (evVideoCtrl.VMREnable == 1)
                                {
                                    evVideoCtrl.BufferNum = _decodeBufferCount;
                                    evVideoCtrl.DispMode = 1;
                                }
                                else
                                {
                                    // With neither buffering nor VMREnable 1, no buffers are used
                                    // and DispMode is 0.
                                    evVideoCtrl.BufferNum = 0;
                                    evVideoCtrl.DispMode = 0;
                                }
                            }
                            break;
                        }
                    }
                    APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StartLive() EvVideoCtrl.StartLive() Start ●area=" + activeX[xCnt].Tag);

                    int Start2 = Environment.TickCount;

                    ASDBRemoteObjectManager.Instance.ASDB.GetAllocID(activeX[xCnt].CameraId);
                    {
                        // ImageFormat is indexed by camera ID. For format 1 the MPEG-4 decode mode
                        // is fixed at 2 and the frame-rate decMode is not used.
                        int imageFormat = ((VIComponent)_equipment).ImageFormat[activeX[xCnt].CameraId];
                        if (imageFormat == 1)
                        {
                            evVideoCtrl.MPEG4DecMode = 2;
                        }
                        else
                        {
                            evVideoCtrl.MPEG4DecMode = decMode;
                        }
                        evVideoCtrl.ImageFormat = imageFormat;

                        // The logged time covers only the configuration since Start2, not
                        // playback, which starts in the next loop.
                        int End = Environment.TickCount;
                        End -= Start2;

                        APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StartLive() EvVideoCtrl.StartLive() End time=" + End);

                        // Marked Normal once the control is configured, before playback has
                        // started.
                        _equipment.HealthCheckResult = HealthCheckStatus.Normal;
                    }
                }
            }

            // Only controls with DisplayImage 1 start playback here. Direct cameras were started
            // by their own command, and any other value is configured but not started.
            for (int xCnt = 0; xCnt < activeX.Length; xCnt++)
            {
                if (_equipment.DisplayImage[activeX[xCnt].CameraId] == 1)
                {
                    int allocId = ASDBRemoteObjectManager.Instance.ASDB.GetAllocID(activeX[xCnt].CameraId);
                    // A non-zero result is a failure. It is reported through ErrorDilaySend 3 s
                    // later with this camera's ID, and the method still returns true.
                    if (((VIVideo)activeX[xCnt].UserControl).StartLive(0, 0, allocId) != 0)
                    {
                        //ServerSide pluginがない場合
                        ErrorDilaySend(NetworkErrorStatus.VideoDrawError, LogOnResult.NetworkError, activeX[xCnt].CameraId, false);
                    }
                }
            }

            // Elapsed milliseconds from Environment.TickCount, including the SleepInterval wait.
            Start = Environment.TickCount - Start;
            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StartLive() End time=" + Start);

            return true;
        }

        /// <summary>
        /// ライブ映像描画を開始します。
        /// </summary>
        /// <param name="activeX">ライブ映像を表示するデバイス(コントロール)</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <example>画面分割数は 1, 4, 9, 16で指定して下さい。</example>
        /// <returns>true:成功 false:失敗</returns>
        /// <exception cref="ArgumentNullException">activeX がnullの場合</exception>
        /// <exception cref="ArgumentException">画面分割数に1,4,9,16以外の値が渡された場合</exception>
        /// <version>Ver.4.2.0.0</version>
        /// <since>2008/06/03</since>
        /// <remarks>
        /// <para>設備固有プロパティで取得する情報は以下の通りです。</para>
        /// <para>これ以外のプロパティで取得する情報、GetConfig系メソッドで取得する情報はControllerで設定して渡されます。</para>
        /// VI
        /// SleepInterval
        /// OneScreenSetDecodeMemory
        /// FourScreenSetDecodeMemory
        /// NineScreenSetDecodeMemory
        /// SixteenScreenSetDecodeMemory
        /// TwentyFiveScreenSetDecodeMemory
        /// ThertySixScreenSetDecodeMemory
        /// FortyNineScreenSetDecodeMemory
        /// SixtyFourScreenSetDecodeMemory
        /// </remarks>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // Same flow without log-on or shared memory. All controls are marked StartingLive and
            // SleepInterval is waited, then each control is configured and started in one pass.
            // The method returns true even if a control fails to draw; that is only reported
            // through the error event.
            int start = Environment.TickCount;

            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StartLive() Start");
            if (activeX == null) throw new ArgumentNullException("activeX");

            // Recorder
            for (int xCnt = 0; xCnt < activeX.Length; xCnt++)
            {
                // All controls are marked before the sleep, so none is configured until every one
                // has been marked.
                activeX[xCnt].Status = VideoActiveXStatus.StartingLive;
            }

            //ステータスが我慢できているのにライブがでるので5秒のウェイトかける。
            Thread.Sleep(int.Parse(_equipment.EquipmentType.GetInfo("SleepInterval")));

            for (int xCnt = 0; xCnt < activeX.Length; xCnt++)
            {
                if (this._equipment.EquipmentId != activeX[xCnt].EquipmentId)
                {// 渡されたActiveXとコンポーネントに設定されている機器IDが異なる場合は、エラー
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                if (_equipment.DisplayImage[activeX[xCnt].CameraId] == 2)
                {//機器VIダイレクトカメラ
                    // Direct cameras are handed to the camera's own Live command through the
                    // two-argument overload.
                    var cmdInfo = EquipmentManager.Instance.QueryCommand(activeX[xCnt].CameraId, "Live");
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((ILive)cmdInfo.Command).StartLive(new IVideoActiveX[] { activeX[xCnt] }, screenNumber);
                    }
                }
                else
                {
                    VIVideo evVideoCtrl = (VIVideo)activeX[xCnt].UserControl;
                    evVideoCtrl.EleZoom = 1;
                    if (!this._equipment.ProxySetting)
                    {
                        evVideoCtrl.AccessType = 1;
                    }
                    else
                    {
                        //Note:HostName:ユーザー定義
                        evVideoCtrl.AccessType = 2;
                        evVideoCtrl.ProxyName = this._equipment.ConvertedProxyName;
                        evVideoCtrl.ProxyPort = this._equipment.ProxyPort;
                    }

                    evVideoCtrl.HttpURL = "http://" + this._equipment.ConvertedHostName + "/cgi-bin/camera.cgi?UID=" + _equipment.Uid + "&POS=" + activeX[xCnt].ChannelNo;
                    evVideoCtrl.HttpPort = ((IndependEquipment)this._equipment).HttpPort;
                    evVideoCtrl.HttpTimeout = 30000;
                    evVideoCtrl.ShowMode = 0;

                    // The allocation ID is fetched first so that playback can start at the end of
                    // this same pass.
                    int allocId = ASDBRemoteObjectManager.Instance.ASDB.GetAllocID(activeX[xCnt].CameraId);

                    int decodeBufferCount;
                    // Each supported screen count (1–7, 9, 10, 12, 13, 16, 25, 36, 49, 64) reads
                    // its own equipment-type key, and int.Parse throws if that value is not a
                    // number. Any other count throws ArgumentException, with earlier controls
                    // already started.
                    switch (screenNumber)
                    {
                        case 1:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenSetDecodeMemory"));
                            break;
                        case 4:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenSetDecodeMemory"));
                            break;
                        case 6:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenSetDecodeMemory"));
                            break;
                        case 9:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenSetDecodeMemory"));
                            break;
                        case 12:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenSetDecodeMemory"));
                            break;
                        case 16:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenSetDecodeMemory"));
                            break;
                        case 25:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenSetDecodeMemory"));
                            break;
                        case 36:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenSetDecodeMemory"));
                            break;
                        case 49:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenSetDecodeMemory"));
                            break;
                        case 64:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenSetDecodeMemory"));
                            break;
                        case 2:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("TwoScreenSetDecodeMemory"));
                            break;
                        case 5:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("FiveScreenSetDecodeMemory"));
                            break;
                        case 3:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenSetDecodeMemory"));
                            break;
                        case 7:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenSetDecodeMemory"));
                            break;
                        case 10:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenSetDecodeMemory"));
                            break;
                        case 13:
                            decodeBufferCount = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenSetDecodeMemory"));
                            break;
                        default:
                            throw new ArgumentException("画面数1,4,9,16以外の値が渡されました。");
                    }
                    // Unlike the shared-memory overload, this one sets decode memory from
                    // configuration and always uses decMode, with no image-format override.
                    evVideoCtrl.SetDecodeMemory(decodeBufferCount, 1);

                    //フレームレート振り分けロジックの確認
                    int decMode = FrameRateCalculation.GetDecModeForVI(screenNumber, activeX[0].Monitor, activeX[xCnt].LayoutType, activeX[xCnt].QuoridorType);

                    evVideoCtrl.MPEG4DecMode = decMode;

                    // Buffer selection below follows the same rules as the shared-memory overload.
                    int _decodeBufferCount = DecodeSizeCalculation.GetDecodeBufferCountForVI(screenNumber);
                    foreach (KeyValuePair<int, CameraModel> camItem in _equipment.CameraList)
                    {
                        if (camItem.Value.CameraId == activeX[xCnt].CameraId)
                        {
                            if (DecodeSizeCalculation.GetH264DecoderType(camItem.Value.DispCatalogName, screenNumber, activeX[xCnt].LayoutType) == 3)
                            {
                                evVideoCtrl.HardwareDecoding = true;
                                evVideoCtrl.EnableRecvFrmBuffering = true;
                                evVideoCtrl.BufferNum = (_decodeBufferCount * 2);
                                evVideoCtrl.DispMode = 1;//2両方動かしてしまう。
                            }
                            else
                            {
                                evVideoCtrl.HardwareDecoding = false;
                                if (evVideoCtrl.EnableRecvFrmBuffering == true)
                                {
                                    evVideoCtrl.BufferNum = (_decodeBufferCount * 2);
                                    evVideoCtrl.DispMode = 1;
                                }
                                else if (evVideoCtrl.VMREnable == 1)
                                {
                                    evVideoCtrl.BufferNum = _decodeBufferCount;
                                    evVideoCtrl.DispMode = 1;
                                }
                                else
                                {
                                    evVideoCtrl.BufferNum = 0;
                                    evVideoCtrl.DispMode = 0;
                                }
                            }
                            break;
                        }
                    }
                    APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StartLive() EvVideoCtrl.StartLive() Start");

                    int ss = Environment.TickCount;

                    // Playback starts right away in this pass; a failure raises the error event at
                    // once, without a camera ID.
                    if (evVideoCtrl.StartLive(0, 0, allocId) != 0)
                    {
                        _equipment.FireNetworkErrorEvent(NetworkErrorStatus.VideoDrawError, LogOnResult.NetworkError);
                    }

                    int se = Environment.TickCount;
                    se -= ss;

                    APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StartLive() EvVideoCtrl.StartLive() End time=" + se);

                    // Set after the start attempt, whatever its result.
                    _equipment.HealthCheckResult = HealthCheckStatus.Normal;
                }
            }
            start = Environment.TickCount - start;
            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StartLive() End time=" + start);

            return true;
        }

        /// <summary>
        /// 映像取得間隔と映像表示間隔を取得します
        /// </summary>
        /// <param name="customMode">オペレータによる指定の有無 1:指定あり -1:指定なし</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="imageAcquireInterval">映像取得間隔</param>
        /// <param name="imageShowInterval">映像表示間隔</param>
        /// <version>Ver.4.3.0.0</version>
        /// <since>2008/07/30</since>
        private void GetImageInterval(int customMode, int screenNumber, out int imageAcquireInterval, out int imageShowInterval)
        {
            // With customMode 0, both intervals come from GetAreaFrameRate. Any other value reads
            // the acquire and show intervals for screenNumber from equipment-type keys, with the
            // same screen counts as the decode-memory switch and ArgumentException otherwise.
            int nImageAcquireInterval = 0;
            int nImageShowInterval = 0;

            if (customMode == CustomModeOFF)
            {
                // マルチモニタの場合
                nImageShowInterval = nImageAcquireInterval = GetAreaFrameRate(screenNumber, this._equipment.Asr500FrameRate, this._equipment.MonitorUseFlag);
            }
            else
            {
                switch (screenNumber)
                {
                    case 1:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenLiveImageShowInterval"));
                        break;
                    case 4:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenLiveImageShowInterval"));
                        break;
                    case 6:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenLiveImageShowInterval"));
                        break;
                    case 9:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenLiveImageShowInterval"));
                        break;
                    case 12:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenLiveImageShowInterval"));
                        break;
                    case 16:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenLiveImageShowInterval"));
                        break;
                    case 25:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenLiveImageShowInterval"));
                        break;
                    case 36:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenLiveImageShowInterval"));
                        break;
                    case 49:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenLiveImageShowInterval"));
                        break;
                    case 64:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenLiveImageShowInterval"));
                        break;
                    case 2:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwoScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwoScreenLiveImageShowInterval"));
                        break;
                    case 5:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("FiveScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("FiveScreenLiveImageShowInterval"));
                        break;
                    case 3:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenLiveImageShowInterval"));
                        break;
                    case 7:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenLiveImageShowInterval"));
                        break;
                    case 10:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenLiveImageShowInterval"));
                        break;
                    case 13:
                        nImageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenLiveImageAcquireInterval"));
                        nImageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenLiveImageShowInterval"));
                        break;
                    default:
                        throw new ArgumentException("画面数1,4,9,16以外の値が渡されました。");
                }
            }

            imageAcquireInterval = nImageAcquireInterval;
            imageShowInterval = nImageShowInterval;
        }

        /// <summary>
        /// 機器へのマスクCGIを送信
        /// </summary>
        /// <param name="activeX">マスクを変更するデバイス(コントロール)</param>
        /// <param name="MaskStatus"></param>
        /// <returns></returns>
        bool SendMaskCgi(IVideoActiveX[] activeX, string MaskStatus)
        {
            // Updates the channel characters of _mask for each control, then sends the whole mask
            // by CGI. It sends only when some channel is on and the last health check is not
            // NetworkTotalServiceError. It returns the CGI's bool result, or false when nothing
            // was sent or a WebException was caught; other exceptions propagate.
            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.SendMaskCgi()");

            for (int xCnt = 0; xCnt < activeX.Length; xCnt++)
            {
                // Insert then Remove replaces one character. E.g. mask "0000", channel 2, status
                // "1": Insert at 1 gives "01000", and Remove at 2 gives "0100". ChannelNo 0, or
                // one beyond the mask length, throws ArgumentOutOfRangeException.
                _mask = _mask.Insert((int)activeX[xCnt].ChannelNo - 1, MaskStatus);
                _mask = _mask.Remove((int)activeX[xCnt].ChannelNo, 1);
            }

            // An all-off mask sends nothing, so once StopLive turns the last channel off, no CGI
            // is sent.
            if (_mask != _allChOffMask)
            {
                HttpConnection httpConnection = new HttpConnection(
                    this._equipment.HostName,
                    this._equipment.HttpPort,
                    this._equipment.ProxyName,
                    this._equipment.ProxyPort,
                    this._equipment.ProxySetting,
                    this._equipment.SslFlag);

                // No CGI is attempted while the equipment is marked NetworkTotalServiceError, and
                // false is returned.
                if (_equipment.HealthCheckResult != HealthCheckStatus.NetworkTotalServiceError)
                {
                    try
                    {
                        // Parameters in order: UID, a fixed string, the mask and a random value
                        // from CgiSender.
                        return (bool)CgiSender.Instance.CallCgi(httpConnection, "ASR500_Mask_Cgi", new string[] { _equipment.Uid, "AS60_UNKNOWN", _mask, CgiSender.GetRandomValue });
                    }
                    catch (WebException webEx)
                    {
                        APLog.Print("VI", APLog.LogLevel.ALL, "マスクCGI送信のキャッチ=" + webEx.ToString());
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// ライブ映像表示を中止します。
        /// </summary>
        /// <param name="activeX">ライブ映像停止するデバイス(コントロール)</param>
        /// <param name="networkErrorStatus">ネットワークエラー区分</param>
        /// <param name="procNo">プロセスの番号</param>
        /// <returns>true:成功 false:失敗</returns>
        /// <exception cref="ArgumentNullException">activeX がnullの場合</exception>
        /// <version>Ver.4.1.0.0</version>
        /// <since>2008/05/12</since>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, bool statusReset)
        {
            // Turns the given channels off in the mask first. Then it stops each control and
            // releases its slot in shared memory through RecorderLogOffWithInfoShare. It returns
            // true unless an exception is thrown.
            int start = Environment.TickCount;
        
            
            int areaNo = 0;

            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StopLive() Start");
            if (activeX == null) throw new ArgumentNullException("activeX");

            //マスク設定
            SendMaskCgi(activeX, MaskOff);

            for (int xCnt = 0; xCnt < activeX.Length; xCnt++)
            {
                // Checked per control inside the loop, so a mismatch stops the loop after earlier
                // controls have already been stopped and logged off.
                if (this._equipment.EquipmentId != activeX[xCnt].EquipmentId)
                {// 渡されたActiveXとコンポーネントに設定されている機器IDが異なる場合は、エラー
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                if (_equipment.DisplayImage[activeX[xCnt].CameraId] == 2)
                {//機器VIダイレクトカメラ
                    var cmdInfo = EquipmentManager.Instance.QueryCommand(activeX[xCnt].CameraId, "Live");
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((ILive)cmdInfo.Command).StopLive(new IVideoActiveX[] { activeX[xCnt] }, networkErrorStatus, shareMemName, procNo, memMutex, false);
                    }
                    // Here procNo is used directly as the group, while StartLive derives the group
                    // from its areaNo; both must give the same slot for a control. E.g. procNo 1
                    // and Tag 2 give slot 6.
                    areaNo = this.areaNoToShareMemAreaNo(procNo, (int)activeX[xCnt].Tag);
                    // Each call passes the whole activeX array on to LocalMultiEvVideoDel, not
                    // only this control.
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex, activeX);
                }
                else
                {
                    VIVideo evVideoCtrl = (VIVideo)activeX[xCnt].UserControl;
                    APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StopLive() EvVideoCtrl.StopLive() Start");

                    int Start = Environment.TickCount;
                    // Playback is stopped and the image cleared before the slot is released;
                    // svClose runs last, after the logoff.
                    evVideoCtrl.StopLive();
                    evVideoCtrl.ClearImage();
                    Start = Environment.TickCount - Start;

                    APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StopLive() EvVideoCtrl.StopLive() End time=" + Start + " area=" + activeX[xCnt].Tag);
                    activeX[xCnt].Status = VideoActiveXStatus.NotLive;
                    areaNo = this.areaNoToShareMemAreaNo(procNo, (int)activeX[xCnt].Tag);
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex, activeX);
                    evVideoCtrl.svClose();
                }
            }

            // Replaces the equipment's status data with a new StatusInfoData object instead of
            // clearing fields.
            if (statusReset)
            {
                // ステータスをリセットする
                this._equipment.Status.Data = new StatusInfoData();
            }

            start = Environment.TickCount - start;
            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StopLive() End time=" + start);

            return true;
        }

        /// <summary>
        /// ライブ映像表示を中止します。
        /// </summary>
        /// <param name="activeX">ライブ映像停止するデバイス(コントロール)</param>
        /// <param name="networkErrorStatus">ネットワークエラー区分</param>
        /// <returns>true:成功 false:失敗</returns>
        /// <exception cref="ArgumentNullException">activeX がnullの場合</exception>
        /// <version>Ver.4.1.0.0</version>
        /// <since>2008/05/12</since>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // Works without shared memory: it stops each non-direct control, then calls the
            // equipment's RecorderLogOff once for all controls after the loop.
            int start = Environment.TickCount;

            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StopLive() Start");
            if (activeX == null) throw new ArgumentNullException("activeX");

            //マスク設定
            SendMaskCgi(activeX, MaskOff);

            for (int xCnt = 0; xCnt < activeX.Length; xCnt++)
            {
                if (this._equipment.EquipmentId != activeX[xCnt].EquipmentId)
                {// 渡されたActiveXとコンポーネントに設定されている機器IDが異なる場合は、エラー
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                if (_equipment.DisplayImage[activeX[xCnt].CameraId] == 2)
                {//機器VIダイレクトカメラ
                    var cmdInfo = EquipmentManager.Instance.QueryCommand(activeX[xCnt].CameraId, "Live");
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((ILive)cmdInfo.Command).StopLive(new IVideoActiveX[] { activeX[xCnt] }, networkErrorStatus);
                    }
                }
                else
                {
                    VIVideo evVideoCtrl = (VIVideo)activeX[xCnt].UserControl;
                    APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StopLive() EvVideoCtrl.StopLive() Start");

                    int Start = Environment.TickCount;

                    evVideoCtrl.StopLive();

                    Start = Environment.TickCount - Start;
                    APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StopLive() EvVideoCtrl.StopLive() End time=" + Start);
                    // Status is set before ClearImage here; direct-camera controls get their
                    // status from the delegated command.
                    activeX[xCnt].Status = VideoActiveXStatus.NotLive;
                    evVideoCtrl.ClearImage();
                    evVideoCtrl.svClose();
                }
            }
            // Runs even when every control was a direct camera.
            _equipment.RecorderLogOff(networkErrorStatus);
            start = Environment.TickCount - start;
            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.StopLive() End time=" + start);

            return true;
        }

        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // Maps a control's area (Tag) within group procNo to a slot index: group 0 adds 0,
            // group 1 adds 4, group 2 adds 32 and group 3 adds 36. Areas 0–3 then land in the
            // slots infoShareLocalAreaCheck accepts for that group. E.g. group 3, area 1 → 37 (≥
            // 32, 37 % 8 = 5). Any other procNo yields slot 0.
            int share = 0;
            switch (procNo)
            {
                case 0:
                    share = areaNo;
                    break;
                case 1:
                    share = areaNo + 4;
                    break;
                case 2:
                    share = areaNo + 32;
                    break;
                case 3:
                    share = areaNo + 36;
                    break;
            }

            return share;
        }

        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            APLog.Print("VI", APLog.LogLevel.ALL, "LiveComponent.HealthCheckStatusSet()");
            // Only stores the value on the equipment; nothing is sent.
            _equipment.HealthCheckResult = HealthCheckResult;
        }

        /// <summary>
        /// 1行あたりのフレームレートを取得します。
        /// </summary>
        /// <param name="screenNumber"></param>
        /// <param name="allFrameRate"></param>
        /// <returns></returns>
        private static int GetAreaFrameRate(int screenNumber, int allFrameRate, bool monitorUseFlag)
        {
            // Milliseconds per frame for one area, with the total frame rate shared across
            // screenNumber areas. E.g. 30 fps over 4 screens → 7.5 fps → 1000 / 7.5 = 133.3,
            // truncated to 133 ms. It is doubled to 266 when monitorUseFlag is true.
            int areaFrameRate = (int)((1.0F / ((float)allFrameRate / screenNumber)) * 1000); //ms
            if (monitorUseFlag)
            {
                //MonitorUseFlagがtrueの場合、ライブの要求回数がマルチモニタではないので
                //要求回数を1/2にして対処する
                areaFrameRate *= 2;
            }
            return areaFrameRate;
        }

        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            // Ignores the handle and always returns 0.
            return 0;
        }

        public IVideoActiveX getASR500MultiLiveUC()
        {
            // Always returns null, so callers must handle a null control.
            return null;
        }
        /// <summary>
        /// カメラ単位の映像暗号キー情報を暗号化機能を実装したクライアントへ設定する
        /// 対象のインタフェース：ILive(StartLive)、IPlayback(StartPlayback)
        /// </summary>
        /// <param name="activeX">開始されたコントロール(ActiveXの配列)</param>
        /// <param name="cameraId">カメラ情報</param>
        /// <param name="cipherKey">映像暗号キー</param>
        public void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey)
        {
            //VIの場合は、暗号化機能サポートしない。特に何もしない
        }
        #endregion
    }
}
