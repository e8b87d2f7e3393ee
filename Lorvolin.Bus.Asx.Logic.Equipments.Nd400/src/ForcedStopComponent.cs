/*
 * Forcibly stops video acquisition on every video control bound to one Nd400 device, then posts an
 * SD-clear CGI to the device. Each control must carry the device's EquipmentId. A control whose
 * camera has DisplayImage value 2 is handed to that camera's own ForcedStop command; every other
 * control is stopped directly on its media control. The stop calls StopLiveEx and StopPlayEx when
 * the health check succeeded and a Uid exists, and StopLiveCompelEx otherwise. The overload that
 * takes shared-memory arguments also logs off from the recorder for each display area,
 * coordinating through an area table guarded by a mutex; the shorter overload does a single
 * recorder logoff at the end.
 */
using System;
using System.Threading;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// ForcedStopコンポーネントクラス。
    /// </summary>
    /// <remarks>
    /// Nd400機器の映像ストリーム強制停止を実行するためのコンポーネントクラスです。
    /// </remarks>
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        /// <summary>
        /// Device this component acts on. The constructor casts the IEquipment to Nd400Component,
        /// so passing any other equipment type throws InvalidCastException at construction.
        /// </summary>
        private Nd400Component _equipment;			// ＜メンバー変数＞
        /// <summary>
        /// Receives the error code output of the SD-clear CGI post. It is only ever written in this
        /// class, never read.
        /// </summary>
        private int _error;

        /// <summary>
        /// ForcedStopコンポーネントのコンストラクタ。
        /// </summary>
        /// <param name="equipment">Nd400機器クラス</param>
        /// <remarks>
        /// ForcedStopコンポーネントのコンストラクタです。
        /// インスタンス生成時に呼び出されます。
        /// </remarks>
        public ForcedStopComponent(IEquipment equipment)
        {
            _equipment = (Nd400Component)equipment;
        }

        /// <summary>
        /// Nd400機器のレコーダログオフ処理
        /// </summary>
        /// <param name="networkErrorStatus">異常時点</param>
        /// <param name="shareMemName">共有メモリ情報(nullなら共有メモリ使用なし)</param>
        /// <param name="areaNo">共有メモリ上のエリア番号</param>
        /// <param name="memMutex">共有メモリ情報操作中のミューテックス</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Processing-part number written back for this device's area; both branches write 0.
            long newPartProcNo = 0;
            // Tracks whether this call currently holds memMutex, so the catch block releases it
            // only when an exception interrupts the locked section.
            bool mutexHeld = false;

            try
            {
                // The default branch handles every status except the four listed below, even
                // though it is written first; C# chooses the case by matching the value, not by
                // position.
                switch (networkErrorStatus)
                {
                    // レコーダログオフ要
                    default:
                        // LogOffは１回のみ呼び出しにするための制御
                        WaitMutex(memMutex);
                        // Set whatever WaitMutex returned. With a null mutex both helpers do
                        // nothing, so the sequence still runs, only without locking.
                        mutexHeld = true;
                        // This area's entry for the device is reset to 0 before the search below,
                        // so the search runs against the updated table.
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName,
                                                                    _equipment.EquipmentId,
                                                                    areaNo,
                                                                    newPartProcNo);
                        // The count is read while the mutex is still held, so no other holder of
                        // the mutex can change the table between the reset and the search.
                        long existCnt = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);
                        // The mutex is released before either logoff call, so the device logoff
                        // itself runs outside the lock.
                        ReleaseMutex(memMutex);
                        mutexHeld = false;
                        // If the search finds no remaining entry, a full RecorderLogOff runs.
                        // Otherwise RecorderLogOffNotReleaseUId is called, leaving the device to
                        // the entries still counted.
                        if (existCnt <= 0)
                        {
                            // PlayLogoff
                            _equipment.RecorderLogOff(networkErrorStatus);
                        }
                        else
                        {
                            // PlayLogoff規制したRelease
                            _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                        }
                        break;

                    // 映像再生エラー→切断の場合でもこちらに流れる
                    case NetworkErrorStatus.ActiveXError:                   // ActiveXでのエラー発生
                    // For these four statuses no recorder logoff is made here; at most the
                    // shared-memory entry is changed.
                    case NetworkErrorStatus.ActiveXZero:                    // ActiveXでエラーはないが、Activeに再生していない場合（再生できてない・タイマ無し）
                    case NetworkErrorStatus.DataFormatError:                // 返答データ異常
                    case NetworkErrorStatus.HttpUnstable:                   // HTTPステータスコードがNetworkStable外
                        // LogOffは１回のみ呼び出しにするための制御
                        WaitMutex(memMutex);
                        mutexHeld = true;
                        // This area's entry is reset to 0 only when more than one entry for the
                        // device exists. For example, a count of 1 leaves the table untouched.
                        existCnt = SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId);
                        //フェールオーバー機能時は該当機器がBusy時も共有メモリ不要
                        if (existCnt > 1)
                        {
                            newPartProcNo = 0;
                            SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName,
                                                                        _equipment.EquipmentId,
                                                                        areaNo,
                                                                        newPartProcNo);
                        }

                        ReleaseMutex(memMutex);
                        mutexHeld = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Release only if the exception struck between WaitMutex and ReleaseMutex.
                // Releasing a mutex the thread does not own throws ApplicationException, which the
                // ReleaseMutex helper does not catch.
                if (mutexHeld)
                {
                    ReleaseMutex(memMutex);
                }
                APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                // The exception is handed to ExceptionManager only after the mutex has been
                // released and the error logged.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ミューテックスのロックをし排他を行う
        /// </summary>
        /// <param name="mutex">該当のミューテックス</param>
        /// <returns>成功：True、失敗：False</returns>
        private static bool WaitMutex(System.Threading.Mutex mutex)
        {
            // Blocks with no timeout until the mutex is acquired. Returns false for a null mutex,
            // or when the wait raises AbandonedMutexException, which is logged instead of thrown.
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne();
                }
            }
            catch (AbandonedMutexException abEx)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Debug, abEx.ToString());
            }
            return false;
        }

        /// <summary>
        /// ミューテックスの解放
        /// </summary>
        /// <param name="mutex">該当のミューテックス</param>
        private static void ReleaseMutex(System.Threading.Mutex mutex)
        {
            // Does nothing for a null mutex. An AbandonedMutexException is logged; any other
            // exception, such as the one raised when releasing an unowned mutex, propagates.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException abEx)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Debug, abEx.ToString());
            }
        }

        /// <summary>
        /// Undefinedメソッド
        /// 画像取得処理を強制停止する
        /// </summary>
        /// <param name="activeX">IVideoActiveX</param>
        /// <param name="shareMemName">共有メモリ情報</param>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="memMutex">共有メモリ情報操作中のミューテックス</param>
        /// <param name="networkErrorStatus">異常時点</param>
        /// <remarks>VideoStreamのみ</remarks>
        /// <returns>成功:True 失敗:False</returns>
        public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, NetworkErrorStatus networkErrorStatus)
        {

            APLog.Print("Nd400", APLog.LogLevel.Debug,
                      "ForcedStopComponent.ForcedStop() Start");

            // Start tick in milliseconds, used for the total duration logged at the end.
            Int32 dtTickCount = System.Environment.TickCount;
            Int32 areaNo = 0;

            // Checked before any device work, so a null array throws before the SD-clear CGI is
            // sent.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            AxWebMedia webVideoCtrl;

            //機器のインスタンス確立命令の場合

            if (_equipment.HealthCheckResult == HealthCheckStatus.Success &&
                !string.IsNullOrEmpty(_equipment.Uid))
            {
                // Healthy-device path: the health check succeeded and a Uid is set, so each
                // control is stopped with StopLiveEx followed by StopPlayEx.
                for (int i = 0; i < activeX.Length; i++)
                {
                    //機器IDの確認
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        // Thrown mid-loop, so controls earlier in the array have already been
                        // stopped and logged off when a mismatch is found.
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    // DisplayImage is indexed by CameraId; a value of 2 marks still-image
                    // acquisition, which the camera's own command stops instead of the media
                    // control.
                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        //静止画取得の場合

                        //機器オブジェクトインスタンスを取得する。
                        CommandInfo executer = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "ForcedStop", null);

                        // If the command lookup does not return Normal, the camera stop is
                        // skipped, but the area conversion and recorder logoff below still run.
                        if (executer.CommandStatus == CommandStatus.Normal) //コマンドオブジェクトが正規に取得できた場合
                        {
                            //カメラ映像強制終了コマンドの実行
                            ((IForcedStop)executer.Command).ForcedStop(new IVideoActiveX[] { activeX[i] }, shareMemName, procNo, memMutex, networkErrorStatus);
                        }

                        //area番号のTag値を共有メモリ管理したExe上の実際のエリア番号変換
                        areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                        //Nd400機器のレコーダログオフ処理
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);
                        // Still-image cameras skip the media-control stop and the image clearing.
                        continue;
                    }

                    //Undefinedの場合

                    //●カメラ映像強制停止

                    Int32 dtTickCount0 = System.Environment.TickCount;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() webVideoCtrl.StopLive()&StopPlay() Start");

                    //ライブ再生終了日時を取得する。
                    activeX[i].LastTimePlay = activeX[i].FrameDate;

                    // AxHost must be an AxWebMedia, otherwise this cast throws
                    // InvalidCastException.
                    webVideoCtrl = (AxWebMedia)activeX[i].AxHost;

                    ((WebMediaActiveX)webVideoCtrl).StopLiveEx();
                    ((WebMediaActiveX)webVideoCtrl).StopPlayEx();

                    //更新状態＝非更新中
                    activeX[i].Status = VideoActiveXStatus.Normal;

                    // DecoderTypeはH264CPU固定なのでH.264にする
                    if (webVideoCtrl.H264DecoderType == 3)
                    {
                        // A decoder type of 3 is reset to 1; any other value is left unchanged.
                        webVideoCtrl.H264DecoderType = 1;
                    }

                    ((WebMediaActiveX)webVideoCtrl).ClearFishEyeDecodeMaxRate();

                    //area番号のTag値を共有メモリ管理したExe上の実際のエリア番号変換
                    areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                    //Nd400機器のレコーダログオフ処理
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);

                    // ワーニングShareCheckWarningOff用途ネガコン前の画面クリア
                    try
                    {
                        ((WebMediaActiveX)webVideoCtrl).ClearVideoImage();
                    }
                    catch (Exception ex)
                    {
                        // ClearVideoImage failures are logged and swallowed, so the remaining
                        // controls in the array are still processed.
                        APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                    }

                    Int32 dtTickCount1 = System.Environment.TickCount;
                    // Elapsed milliseconds. Int32 subtraction keeps the result correct across a
                    // TickCount wrap, as long as the interval is under about 24.8 days.
                    dtTickCount1 -= dtTickCount0;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() webVideoCtrl.StopLive()&StopPlay() End time=" + dtTickCount1.ToString());
                }
            }
            else//機器のインスタンス確立無し命令の場合
            {
                // Path for a failed health check or a missing Uid. StopLiveCompelEx replaces
                // StopLiveEx and StopPlayEx, and LastTimePlay is copied only when FrameDate is
                // non-null.
                for (int i = 0; i < activeX.Length; i++)
                {
                    //機器IDの確認
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        //静止画取得の場合

                        //機器オブジェクトインスタンスを取得する。
                        CommandInfo executer = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "ForcedStop", null);

                        if (executer.CommandStatus == CommandStatus.Normal) //コマンドオブジェクトが正規に取得できた場合
                        {
                            //カメラ映像強制終了コマンドの実行
                            ((IForcedStop)executer.Command).ForcedStop(new IVideoActiveX[] { activeX[i] }, shareMemName, procNo, memMutex, networkErrorStatus);
                        }

                        //area番号のTag値を共有メモリ管理したExe上の実際のエリア番号変換
                        areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                        //Nd400機器のレコーダログオフ処理
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);
                        continue;
                    }
                    //Undefinedの場合

                    webVideoCtrl = (AxWebMedia)activeX[i].AxHost;

                    //ライブ再生終了日時を取得する。
                    if (activeX[i].FrameDate != null)
                    {
                        activeX[i].LastTimePlay = activeX[i].FrameDate;
                    }

                    //●カメラ映像強制停止(StopLiveCompel)
                    Int32 dtTickCount2 = System.Environment.TickCount;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() StopLiveCompel Start");

                    ((WebMediaActiveX)webVideoCtrl).StopLiveCompelEx();

                    Int32 dtTickCount3 = System.Environment.TickCount;
                    dtTickCount3 -= dtTickCount2;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() StopLiveCompel End time=" + dtTickCount3.ToString());

                    // DecoderTypeはH264CPU固定なのでH.264にする
                    if (webVideoCtrl.H264DecoderType == 3)
                    {
                        webVideoCtrl.H264DecoderType = 1;
                    }

                    ((WebMediaActiveX)webVideoCtrl).ClearFishEyeDecodeMaxRate();

                    //更新中フラグを非更新中に戻す
                    activeX[i].Status = VideoActiveXStatus.Normal;

                    //area番号のTag値を共有メモリ管理したExe上の実際のエリア番号変換
                    areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                    //Nd400機器のレコーダログオフ処理
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);

                    // ワーニングShareCheckWarningOff用途ネガコン前の画面クリア
                    try
                    {
                        ((WebMediaActiveX)webVideoCtrl).ClearVideoImage();
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                    }
                }
            }

            // SD画像のちらつき対策
            // EQ400内強制停止の追加
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                    _equipment.HttpPort,
                                                    _equipment.UserName,
                                                    _equipment.Password,
                                                    _equipment.ProxySetting,
                                                    _equipment.ProxyName,
                                                    _equipment.ProxyPort,
                                                    _equipment.HealthCheckResult,
                                                    "ND400_SDClear_Cgi",
                                                    _equipment.Uid,
                                                    null,
                                                    _equipment.SslFlag,
                                                    _equipment.Authentication,
                                                    out _error);

            // Reached only when every control was handled without an exception. The SD-clear CGI
            // above is posted once per call on either path, and its error code goes to _error.
            dtTickCount = System.Environment.TickCount - dtTickCount;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() End time=" + dtTickCount.ToString());

            // Returns true on every normal exit. Failures surface as exceptions, and the CGI error
            // code in _error does not change the result.
            return true;
        }

        /// <summary>
        /// Undefinedメソッド
        /// 画像取得処理を強制停止する
        /// </summary>
        /// <param name="activeX">IVideoActiveX</param>
        /// <param name="networkErrorStatus">異常時点</param>
        /// <remarks>VideoStreamのみ</remarks>
        /// <returns>成功:True 失敗:False</returns>
        public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // Same per-control stop as the shared-memory overload, but with no area conversion and
            // no per-area logoff; one recorder logoff follows the CGI.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() Start");

            Int32 dtTickCount = System.Environment.TickCount;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            AxWebMedia webVideoCtrl;

            //機器のインスタンス確立命令の場合
            if (_equipment.HealthCheckResult == HealthCheckStatus.Success &&
                !string.IsNullOrEmpty(_equipment.Uid))
            {
                // Unlike the other overload, LastTimePlay is not updated on either path here.
                for (int i = 0; i < activeX.Length; i++)
                {
                    // 機器IDの確認
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        //静止画取得の場合

                        //機器オブジェクトインスタンスを取得する。
                        CommandInfo executer = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "ForcedStop", null);

                        if (executer.CommandStatus == CommandStatus.Normal) //コマンドオブジェクトが正規に取得できた場合
                        {
                            //カメラ映像強制終了コマンドの実行
                            ((IForcedStop)executer.Command).ForcedStop(new IVideoActiveX[] { activeX[i] }, networkErrorStatus);
                        }

                        // Still-image cameras only get their own camera's ForcedStop call here; no
                        // logoff is made per control.
                        continue;
                    }

                    //Undefinedの場合
                    Int32 dtTickCount0 = System.Environment.TickCount;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() webVideoCtrl.StopLive()&StopPlay() Start");

                    webVideoCtrl = (AxWebMedia)activeX[i].AxHost;

                    ((WebMediaActiveX)webVideoCtrl).StopLiveEx();
                    ((WebMediaActiveX)webVideoCtrl).StopPlayEx();

                    //更新状態＝非更新中
                    activeX[i].Status = VideoActiveXStatus.Normal;

                    // DecoderTypeはH264CPU固定なのでH.264にする
                    if (webVideoCtrl.H264DecoderType == 3)
                    {
                        webVideoCtrl.H264DecoderType = 1;
                    }

                    ((WebMediaActiveX)webVideoCtrl).ClearFishEyeDecodeMaxRate();

                    // ワーニングShareCheckWarningOff用途ネガコン前の画面クリア
                    try
                    {
                        ((WebMediaActiveX)webVideoCtrl).ClearVideoImage();
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                    }

                    Int32 dtTickCount1 = System.Environment.TickCount;
                    dtTickCount1 -= dtTickCount0;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() webVideoCtrl.StopLive()&StopPlay() End time=" + dtTickCount1.ToString());
                }
            }
            else//機器のインスタンス確立無し命令の場合
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    //機器IDの確認
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        //静止画取得の場合

                        //機器オブジェクトインスタンスを取得する。
                        CommandInfo executer = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "ForcedStop", null);

                        if (executer.CommandStatus == CommandStatus.Normal) //コマンドオブジェクトが正規に取得できた場合
                        {
                            //カメラ映像強制終了コマンドの実行
                            ((IForcedStop)executer.Command).ForcedStop(new IVideoActiveX[] { activeX[i] }, networkErrorStatus);
                        }

                        continue;
                    }

                    //Undefinedの場合
                    webVideoCtrl = (AxWebMedia)activeX[i].AxHost;

                    //●カメラ映像強制停止(StopLiveCompel)
                    Int32 dtTickCount2 = System.Environment.TickCount;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() StopLiveCompel Start");

                    ((WebMediaActiveX)webVideoCtrl).StopLiveCompelEx();

                    Int32 dtTickCount3 = System.Environment.TickCount;
                    dtTickCount3 -= dtTickCount2;
                    APLog.Print("Nd400", APLog.LogLevel.Debug,"ForcedStopComponent.ForcedStop() StopLiveCompel End time=" + dtTickCount3.ToString());

                    //更新中フラグを非更新中に戻す
                    activeX[i].Status = VideoActiveXStatus.Normal;

                    // ワーニングShareCheckWarningOff用途ネガコン前の画面クリア
                    try
                    {
                        ((WebMediaActiveX)webVideoCtrl).ClearVideoImage();
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                    }
                }
            }

            // SD画像のちらつき対策
            // EQ400内強制停止の追加
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                    _equipment.HttpPort,
                                                    _equipment.UserName,
                                                    _equipment.Password,
                                                    _equipment.ProxySetting,
                                                    _equipment.ProxyName,
                                                    _equipment.ProxyPort,
                                                    _equipment.HealthCheckResult,
                                                    "ND400_SDClear_Cgi",
                                                    _equipment.Uid,
                                                    null,
                                                    _equipment.SslFlag,
                                                    _equipment.Authentication,
                                                    out _error);

            // One full recorder logoff with status Nomal after all controls are stopped, whatever
            // status was passed in. It is skipped if any earlier step threw.
            _equipment.RecorderLogOff(NetworkErrorStatus.Nomal);

            dtTickCount = System.Environment.TickCount - dtTickCount;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() End time=" + dtTickCount.ToString());

            return true;
        }

        /// <summary>
        /// カメラ表示エリアのＴａｇ値を共有メモリ管理したExe上の実際のエリア番号変換
        /// </summary>
        /// <param name="procNo">対象ワーニングがどちらのExe起動のシーケンスから撚りこまれたか。</param>
        /// <param name="areaNo">機器が持つエリア番号</param>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // Maps a display area's Tag to its slot in the shared area table by adding a
            // per-process offset: ProcNo1 +0, ProcNo2 +4, ProcNo3 +32, ProcNo4 +36. For example,
            // ProcNo3 with Tag 2 gives 34.
            Int32 shareAreaNo = 0;
            switch (procNo)
            {
                case (int)Nd400Component.ExecutableProcessNo.ProcNo1: //プロセス１
                    shareAreaNo = areaNo;
                    break;
                case (int)Nd400Component.ExecutableProcessNo.ProcNo2: //プロセス２
                    shareAreaNo = areaNo + 4;
                    break;
                case (int)Nd400Component.ExecutableProcessNo.ProcNo3: //プロセス３
                    shareAreaNo = areaNo + 32;
                    break;
                case (int)Nd400Component.ExecutableProcessNo.ProcNo4: //プロセス４
                    shareAreaNo = areaNo + 36;
                    break;
            }
            // A procNo that matches none of the four cases returns 0, whatever areaNo is.
            return shareAreaNo;
        }
    }
}
