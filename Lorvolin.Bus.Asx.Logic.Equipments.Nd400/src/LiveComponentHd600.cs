/*
 * Starts and stops live video from one recorder by configuring the AxWebMedia ActiveX controls
 * that show its channels. When the recorder is shared with other processes, it also coordinates
 * recorder logon and logoff through a shared-memory table guarded by a Mutex. The six-argument
 * StartLive logs on through RecorderLogOnWithInfoShare, which reuses a Uid that another area
 * already registered for this equipment ID or logs on afresh, then records one slot per control.
 * The two-argument overloads call the recorder directly and skip shared memory. For each control,
 * a DisplayImage value of 2 hands the work to the camera's own "Live" command. Otherwise the code
 * builds URLs with a format-specific setter, tunes decode size, audio, buffering and zoom, and
 * starts the stream. StopLive reads the HealthCheckResult and Uid left on the shared
 * Nd400Component to choose a graceful stop or a forced one.
 */
using System;
using System.Threading;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// ASR500／ASM20／ASM21 用ライブィネント 
    /// </summary>
    public class LiveComponentHd600 : ILive, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        #region 定数

        /// <summary>
        /// WebMedia.2.1 推奨ポート番号文字列
        /// </summary>
        private const string PORT_RECORDER = "PORT";

        /// <summary>
        /// 排他制御スリープ時間
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary>
        /// デコードバッファ数
        /// </summary>
        private const int DEC_BUF = 2;

        /// <summary>
        /// カテゴリー制御
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";
        #endregion

        #region メンバ変数

        /// <summary>
        /// The recorder this component drives. Every URL, the Uid, each setting and the
        /// health-check state are read from it, and logon results and HealthCheckResult are written
        /// back to it, so one instance serves exactly one recorder.
        /// </summary>
        private Nd400Component _equipment;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="equipment">Iequipment</param>
        public LiveComponentHd600(IEquipment equipment)
        {
            // A direct cast, so an IEquipment of any other type throws InvalidCastException here
            // at construction instead of on the first live call.
            this._equipment = (Nd400Component)equipment;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// インフォメーション情報共用処理区分チェック
        /// </summary>
        /// <param name="areaNo">指定areaNo</param>
        /// <returns>0 : プロセスNo＝０　1 : プロセスNo＝１　2 : プロセスNo＝２　3 : プロセスNo＝３</returns>
        /// <remarks>通常描画（1プロセス）＝０　左右描画（２プロセス）＝０，１　その他（２プロセス）＝２，３　</remarks>
        private int infoShareLocalProcCheck(int areaNo)
        {
            // Maps an area number to one of four process numbers, 0 to 3. Worked examples: areaNo
            // 13 is below 32 and 13 % 8 = 5, so it gives 1. areaNo 34 gives 34 % 8 = 2, so 2.
            // areaNo 39 gives 39 % 8 = 7, so 3.
            int ProcNo = 0;

            // 32 splits the two families of areas. Within each block of eight, remainders 0 to 3
            // go to the even process number and 4 to 7 go to the odd one. areaNoToShareMemAreaNo
            // mirrors this with offsets of 0, 4, 32 and 36. For a negative areaNo, C# % yields a
            // non-positive remainder, so the result is 0.
            if (areaNo < 32)
            {
                // On-Air, Preview, Wipe
                if (areaNo % 8 > 3)
                {
                    ProcNo = 1;
                }
                else
                {
                    ProcNo = 0;
                }
            }
            else
            {
                // Setup System
                if (areaNo % 8 > 3)
                {
                    ProcNo = 3;
                }
                else
                {
                    ProcNo = 2;
                }
            }

            // The result only ever takes the values 0, 1, 2 or 3, which are exactly the cases
            // areaNoToShareMemAreaNo handles.
            return ProcNo;
        }

        /// <summary>
        /// インフォメーション情報共用を考慮したレコーダログオン処理を行います。
        /// </summary>
        /// <param name="shareMemName">defの共用名</param>
        /// <param name="areaNo">Input.LocalProcNo + Input.AreaNo</param>
        /// <param name="memMutex">memoryMutex</param>
        /// <param name="activeXList">ライブ画面用 ActiveX 群</param>
        /// <returns>Common.LogOnResultにて定義された結果</returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName , int areaNo, Mutex memMutex, IVideoActiveX[] activeXList)
        {
            // Holds the search result. A positive value is a Uid that some slot already holds for
            // this equipment ID. Zero or less means no slot holds one, which is the cue to log on
            // to the recorder.
            long ret = (long)0;

            // ログオン結果
            LogOnResult retLogOnResult = LogOnResult.Unknown;

            // mutex保持中かどうか
            bool mutexLocked = false;

            // mutexLocked tracks whether this thread still holds memMutex. The catch block then
            // releases it only when it is held, so an exception thrown after the normal release
            // does not release it a second time.
            try
            {
                //複数起動対応（mutexをロック）
                WaitMutex(memMutex);
                // The flag is set whatever WaitMutex returns. WaitMutex returns false for a null
                // mutex, where ReleaseMutex does nothing, and for an abandoned mutex. In .NET the
                // abandoned case still hands ownership to this thread, so the later release
                // matches the acquire.
                mutexLocked = true;

                //共有メモリより、機器IDに該当するUidを検索
                ret = SharedMemoryComponent.EquipmentIDSearch(shareMemName, this._equipment.EquipmentId);
                // If no slot carries this equipment ID, this process is the first user and
                // performs a real logon. Otherwise it adopts the Uid already stored and sends no
                // logon to the recorder.
                if (ret <= 0)
                {
                    // UID is zeroed before the fresh logon. If RecorderLogOn leaves it unchanged,
                    // the slots registered below carry 0.
                    _equipment.UID = (long)0;

                    //オブジェクトにUidがなければログオン
                    retLogOnResult = this._equipment.RecorderLogOn(LogOnCondition.NotReleaseButNew);
                }
                else
                {
                    // Reuses the Uid another area or process obtained. LogOnDefencePattern is
                    // accepted by StartLive as success alongside OnSuccess, so the caller carries
                    // on as if it had logged on itself.
                    _equipment.UID = ret;
                    retLogOnResult = LogOnResult.LogOnDefencePattern;
                }

                // インフォメーション情報共用処理区分チェック
                int procNo = infoShareLocalProcCheck(areaNo);

                //共有メモリ領域に、機器IDと指定Uidを共通領域に関連付けて登録を行います。
                foreach (IVideoActiveX activeX in activeXList)
                {
                    //指定 areaNo を プロセスNo、共用エリアNo に変換
                    int shareMemAreaNo = areaNoToShareMemAreaNo(procNo, (int)activeX.Tag);

                    // Runs for every control whatever the logon result was. Each control's Tag is
                    // cast to int, so it must hold a boxed int. That number is offset by procNo to
                    // give the slot. Example: areaNo 5 gives procNo 1, and Tag 2 then maps to slot
                    // 6, which receives the equipment ID and UID.
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, this._equipment.EquipmentId, shareMemAreaNo, this._equipment.UID);
                }

                //mutexロック解除
                mutexLocked = false;
                // Released only after all slots are written. Other processes that take the same
                // mutex therefore see either none or all of this call's registrations.
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                // The same guarded release as the normal path. It matters when EquipmentIDSearch,
                // RecorderLogOn or a slot write throws while the lock is held.
                if (mutexLocked)
                {
                    mutexLocked = false;
                    ReleaseMutex(memMutex);
                }
                // Logs and passes the exception to ExceptionManager. If ThrowException returns
                // instead of throwing, the method returns whatever retLogOnResult held at the
                // time, which is Unknown if the failure came before logon finished.
                APLog.Print("Nd400",APLog.LogLevel.ERROR,"LiveComponentHd600.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
            // One of OnSuccess, LogOnDefencePattern, or whatever RecorderLogOn returned. StartLive
            // treats anything but the first two as failure.
            return retLogOnResult;
        }

        /// <summary>
        /// インフォメーション情報共用を考慮したレコーダーログオフ処理を行います。
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        /// <param name="shareMemName">defの共用名</param>
        /// <param name="areaNo">Input.LocalProcNo + Input.AreaNo</param>
        /// <param name="memMutex">memoryMutex</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName , int areaNo, Mutex memMutex)
        {
            // Receives either the Uid search result or the slot count, depending on which case
            // runs below.
            long ret = (long)0;

            // mutex保持中かどうか
            bool mutexLocked = false;

            try
            {
                // The three listed statuses share the default label, so every status not listed in
                // the second group takes the full release-and-logoff path. Only the four statuses
                // in the second group take the count-based path that never logs off.
                switch (networkErrorStatus)
                {
                    case NetworkErrorStatus.RecorderShutdown:
                    case NetworkErrorStatus.RtpTimeout:
                    case NetworkErrorStatus.UdpError:
                    default:
                        //複数起動対応（mutexをロック）
                        WaitMutex(memMutex);
                        // The slot for areaNo is zeroed first and the table searched afterwards.
                        // The search therefore finds only slots still owned by other areas or
                        // processes, which decides between a full logoff and one that keeps the
                        // Uid alive for them.
                        mutexLocked = true;

                        //共有メモリ領域に登録された、機器ＩＤに関連する領域をクリアします
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, this._equipment.EquipmentId, areaNo , 0);

                        //共有メモリより、機器IDに該当するUidを検索
                        ret = SharedMemoryComponent.EquipmentIDSearch(shareMemName, this._equipment.EquipmentId);

                        //mutexロック解除
                        mutexLocked = false;
                        // The lock covers only shared-memory access. The recorder logoff calls
                        // below run after it is released, so a slow network call does not block
                        // other processes waiting on the mutex.
                        ReleaseMutex(memMutex);

                        // No remaining slot holds this equipment ID, so this was the last user and
                        // the Uid can be released. With a positive result,
                        // RecorderLogOffNotReleaseUId keeps the Uid that other slots still use.
                        if (ret <= 0)
                        {
                            _equipment.RecorderLogOff(networkErrorStatus);
                        }
                        else
                        {
                            // レコーダからログオフします（Uidは解除しない）
                            _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                        }

                        break;
                    // ログオン WEB問合せ タイムアウトによる通信ログオフ対応
                    case NetworkErrorStatus.LogOnWebQueryTimeout:
                    // ログオン エラー時　WEB問合せ受信待ち中の設定切替防御押下による通信ログオフ対応
                    case NetworkErrorStatus.SettingChangedDef_D:
                    // These statuses arise while logon is failing or being re-authorised. This
                    // path clears slots but makes no recorder logoff call.
                    case NetworkErrorStatus.ReacquisitionReauth:
                    case NetworkErrorStatus.RecorderLogOnFailed:
                        //複数起動対応（mutexをロック）
                        WaitMutex(memMutex);
                        // Locks before counting, so the count and the conditional clear below form
                        // one step as seen by other processes that take the mutex.
                        mutexLocked = true;

                        // スロット数を確認して自プロセスで２つ以上の場合はプロセスを指定して、情報クリアを行います
                        // これは、左右描画で両特権モードだった場合にSTOP指定が２回ずつあり、一方のSTOPで当方のデータを消えてしまう事への対応です
                        ret = SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, this._equipment.EquipmentId);

                        // Clears this area's slot only when more than one slot holds the equipment
                        // ID. Example: a count of 2 leaves 1 registration after the clear. A count
                        // of 1 leaves the single slot untouched.
                        if (ret > 1)
                        {
                            SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, this._equipment.EquipmentId, areaNo, (long)0);
                        }

                        //mutexロック解除
                        mutexLocked = false;
                        ReleaseMutex(memMutex);
                        // The mutex is released before leaving the switch. Control then falls to
                        // the end of the try with no logoff performed.
                        break;
                }
            }
            catch (Exception ex)
            {
                // Releases the lock if the failure came between WaitMutex and the normal release,
                // so other processes are not left blocked on memMutex.
                if (mutexLocked)
                {
                    mutexLocked = false;
                    ReleaseMutex(memMutex);
                }
                APLog.Print("Nd400",APLog.LogLevel.ERROR,"LiveComponentHd600.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                // If ThrowException returns rather than throws, the method simply ends, and the
                // slot and logoff state is whatever had been reached before the failure.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// MutexのWaitOne()をラップして、環境不良を回避するメソッド
        /// </summary>
        /// <param name="mutex">操作対象Mutexオブジェクト</param>
        /// <returns>成功ならばtrue、引数のMutexが芯でいた場合など操作に失敗した場合はfalse</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            // A null mutex skips waiting and returns false. This is how callers that pass no mutex
            // run unsynchronised.
            try
            {
                if (mutex != null)
                {
                    // WaitOne with no timeout blocks until the mutex is free, so a holder that
                    // never releases stalls the caller.
                    return mutex.WaitOne();
                }
            }
            catch (AbandonedMutexException ame)
            {
                // An abandoned mutex is logged and the method returns false. In .NET the waiting
                // thread nevertheless owns the mutex after this exception, so the caller must
                // still call ReleaseMutex.
                APLog.Print("Program.WaitMutex", 
                            APLog.LogLevel.ERROR, 
                            ame.ToString());
            }
            // Reached for a null mutex or after the abandoned case.
            return false;
        }

        /// <summary>
        /// MutexのReleaseMutex()をラップして、環境不良を回避するメソッド
        /// </summary>
        /// <param name="mutex">操作対象Mutexオブジェクト</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // Null is ignored, matching WaitMutex. Only AbandonedMutexException is caught. Other
            // exceptions, such as the one Mutex.ReleaseMutex raises when the calling thread does
            // not own the mutex, propagate to the caller.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ame)
            {
                APLog.Print("Program.ReleaseMutex", 
                            APLog.LogLevel.ERROR, 
                            ame.ToString());
            }
        }

        #endregion

        #region インタフェースメソッド

        /// <summary>
        /// 指定したActiveX用のライブ接続を開始します。
        /// </summary>
        /// <param name="activeX">ライブ画面用 ActiveX 群</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <param name="shareMemName">defの共用名</param>
        /// <param name="areaNo">Input.LocalProcNo + Input.AreaNo</param>
        /// <param name="memMutex">memoryMutex</param>
        /// <param name="notStartSST">sst開始時にはlive開始をとめること</param>
        /// <returns>成功 : true, 失敗 : false</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo , Mutex memMutex, bool notStartSST)
        {
            // Start tick for the elapsed-time logs. Environment.TickCount wraps, but int
            // subtraction in the default unchecked context still gives the right elapsed
            // milliseconds for spans under about 24 days.
            int gc0 = System.Environment.TickCount;

            // Every APLog.Print in this file uses LogLevel.ERROR, progress messages included, so
            // the log level does not separate normal traces from real errors.
            APLog.Print("Nd400", APLog.LogLevel.ERROR, "LiveComponentHd600.StartLive() Start ip=" + _equipment.HostName);

            // Only null is rejected. An empty array still logs on, registers no slots and returns
            // true.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // ログオン済み
            LogOnResult logOnResult;

            for (int i = 0; i < activeX.Length; i++)
            {
                // Every control is marked Starting before logon is attempted. The failure branch
                // below does not reset this status.
                activeX[i].Status = VideoActiveXStatus.Starting;
            }

            // ログオン
            logOnResult = this.RecorderLogOnWithInfoShare(shareMemName , areaNo , memMutex , activeX);

            // ログオン失敗
            if (logOnResult != LogOnResult.OnSuccess && logOnResult != LogOnResult.LogOnDefencePattern)
            {
                // Failure branch: any result other than OnSuccess or LogOnDefencePattern. It
                // raises a RecorderLogOnFailed network error, still calls StartStatus with the
                // failed result, and returns false without configuring any control.
                int gc2 = System.Environment.TickCount;

                gc2 -= gc0;

                APLog.Print("Nd400", APLog.LogLevel.ERROR, "LiveComponentHd600.StartLive() ★ログイン失敗=" + logOnResult.ToString());

                // ログオン失敗通知（ネットワークエラー発生として処理）
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.RecorderLogOnFailed, logOnResult);

                // ステータスを照合済み状態にします
                this._equipment.StartStatus(logOnResult , shareMemName , areaNo , memMutex);

                APLog.Print("Nd400", 
                            APLog.LogLevel.ERROR, 
                            "LiveComponentHd600.StartLive() End ip=" + _equipment.HostName + ", time=" + gc2.ToString());
                // No control has been started at this point, so the caller gets false and the
                // controls stay as marked above.
                return false;
            }

            // ステータスを照合済み状態にします
            this._equipment.StartStatus(logOnResult, shareMemName, areaNo, memMutex);

            // フレームレート計算
            int rate = FrameRateCalculation.GetRecorderLiveRate(screenNumber, _equipment.AllFrameRate);
            // WebVideoControl
            for (int i = 0; i < activeX.Length; i++)
            {
                // Every control must belong to this recorder. A mismatch throws mid-loop, so
                // controls earlier in the array have already been started when the exception
                // leaves.
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                APLog.Print("Nd400",
                            APLog.LogLevel.ERROR,
                            "LiveComponentHd600.StartLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                // DisplayImage is indexed by CameraId, and the value 2 is the case the log labels
                // "Camera". That control is handed to the camera's own ILive command. If the query
                // does not return Success, nothing is started for it, and the method's result does
                // not reflect this.
                if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                {
                    // The delegated call passes notStartSST as false, so the StartLiveWaitTime
                    // delay below never applies to camera-sourced controls.
                    CommandInfo cameraCommandInfo = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live");

                    if (cameraCommandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Success)
                    {
                        ((ILive)cameraCommandInfo.Command).StartLive(new IVideoActiveX[] { activeX[i] }, screenNumber, shareMemName, areaNo, memMutex, false);
                    }
                }
                else
                {
                    // AxHost must be an AxWebMedia. Any other host type throws
                    // InvalidCastException here.
                    AxWebMedia axWebMedia = ((AxWebMedia)activeX[i].AxHost);
                    short channel = activeX[i].ChannelNo;
                    int imageFormat = _equipment.ImageFormat[activeX[i].CameraId];

                    // Selects the URL setter by the camera's compression format. Any other value
                    // throws ArgumentException("CompressType") and stops the loop.
                    switch (imageFormat)
                    {
                        case (int)ImageFormat.JPEG:
                            // JPEG gets a tenth of the computed rate as its MaxViewRate, using
                            // integer division. Example: a rate of 150 gives 15, and a rate of 9
                            // gives 0.
                            webVideoJpegSet(channel, axWebMedia, rate / 10);
                            break;
                        case (int)ImageFormat.MPEG4:
                            webVideoMpegSet(channel, axWebMedia);
                            break;
                        case (int)ImageFormat.H264:
                            webVideoH264Set(channel, axWebMedia);
                            break;
                        default:
                            throw new ArgumentException("CompressType");
                    }

                    // Decode mode depends on the screen count, the first control's Monitor, and
                    // this control's layout and quoridor type.
                    axWebMedia.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, activeX[0].Monitor, activeX[i].LayoutType, activeX[i].QuoridorType);

                    // 画面分割数を加味したライブの画像取得を行う対応
                    {
                        // Appends a resolution flag to H264StartUrl for every image format. Only
                        // webVideoH264Set rebuilds that URL, so for H.264 the flag lands on a
                        // freshly built URL. Example: one screen set to HD gives
                        // "...&COMP=H264&RES=1".
                        if (screenNumber == 1)
                        {
                            // With one screen, SD and unknown settings leave the URL as built. HD
                            // adds RES=1 and SelectResolution adds RES=0.
                            switch (_equipment.liveResolutionScreen1)
                            {
                                case LiveResolutionSetting.SD:
                                    break;

                                case LiveResolutionSetting.HD:
                                    axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=1";
                                    break;

                                case LiveResolutionSetting.SelectResolution:
                                    axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=0";
                                    break;

                                default:
                                    break;
                            }
                        }
                        else if (screenNumber == 4)
                        {
                            // The four-screen layout follows the same mapping, but from its own
                            // setting, liveResolutionScreen4.
                            switch (_equipment.liveResolutionScreen4)
                            {
                                case LiveResolutionSetting.SD:
                                    break;

                                case LiveResolutionSetting.HD:
                                    axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=1";
                                    break;

                                case LiveResolutionSetting.SelectResolution:
                                    axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=0";
                                    break;

                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Every screen count other than 1 and 4 gets RES=0, with no setting
                            // consulted.
                            axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=0";
                        }

                    }

                    //ドットバイドット要求値と画面分割数の関係
                    //ConstantManagerのProperty DotByDot_PanelNumber は DotByDotの機能有無を示してい、マルチ有りの機種では４。
                    //それ以外では　１に設定されています。なので、マルチ無機種で分割数５以上には影響しません。
                    if (activeX[0].DotByDotMode == 1 && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                    {
                        // Dot-by-dot applies only when the first control's DotByDotMode is 1 and
                        // the screen count does not exceed DotByDot_PanelNumber. The size constant
                        // is then looked up by screen count and by this control's quoridor or
                        // layout type.
                        int dotbydot;
                        switch (screenNumber)
                        {
                            //ドットバイドット設定値
                            case 1:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_1");
                                break;
                            case 2:
                                // Two screens: a vertical quoridor uses the "v" constant, and
                                // every other type uses "h".
                                if (activeX[i].QuoridorType == AreaQuoridorType.VerticalQuoridor)
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_2v");
                                }
                                else
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_2h");
                                }
                                break;
                            // Four screens: the non-vertical case reads the plain DotByDot_4 key,
                            // not a suffixed one.
                            case 4:
                                if (activeX[i].QuoridorType == AreaQuoridorType.VerticalQuoridor)
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_4v");
                                }
                                else
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_4");
                                }
                                break;
                            case 5:
                                if (activeX[i].QuoridorType == AreaQuoridorType.VerticalQuoridor)
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_5v");
                                }
                                else
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_5h");
                                }
                                break;
                            case 6:
                                // Six screens: vertical and horizontal have their own keys.
                                // WhiteWash and any unrecognised type share DotByDot_6.
                                switch (activeX[i].QuoridorType)
                                {
                                    case AreaQuoridorType.VerticalQuoridor:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_6v");
                                        break;
                                    case AreaQuoridorType.HorizonalQuoridor:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_6h");
                                        break;
                                    case AreaQuoridorType.WhiteWash:
                                    default:
                                        //３＋１、～３＋４下兼用
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_6");
                                        break;
                                }
                                break;
                            // From 9 screens upward, the layout and quoridor type are ignored and
                            // one key per screen count is used.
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
                            // The position of this case label does not affect matching. The
                            // vertical quoridor is tested first, and layout only after it.
                            // Example: a horizontal quoridor with Left layout reads DotByDot_3l,
                            // and with any other layout reads DotByDot_3s.
                            case 3:
                                //３＋３、～３＋４上兼用
                                if (activeX[i].QuoridorType == AreaQuoridorType.VerticalQuoridor)
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3v");
                                }
                                else if (activeX[i].LayoutType == AreaLayoutType.Left)
                                {
                                    //３＋４下用
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3l");
                                }
                                else
                                {
                                    //３＋４上用
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3s");
                                }
                                break;
                            case 7:
                                // Seven screens: quoridor type decides first. WhiteWash and
                                // unrecognised types then fall back to the Left-or-other layout
                                // choice.
                                switch (activeX[i].QuoridorType)
                                {
                                    case AreaQuoridorType.VerticalQuoridor:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7v");
                                        break;
                                    case AreaQuoridorType.HorizonalQuoridor:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7h");
                                        break;
                                    case AreaQuoridorType.WhiteWash:
                                    default:
                                        if (activeX[i].LayoutType == AreaLayoutType.Left)
                                        {
                                            //３＋４下用
                                            dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7l");
                                        }
                                        else
                                        {
                                            //３＋４上用
                                            dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7s");
                                        }
                                        break;
                                }
                                break;
                            case 10:
                                // Ten and thirteen screens choose by layout alone. The quoridor
                                // type is not consulted.
                                if (activeX[i].LayoutType == AreaLayoutType.Left)
                                {
                                    //３＋４下用
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_10l");
                                }
                                else
                                {
                                    //３＋４上用
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_10s");
                                }
                                break;
                            case 13:
                                if (activeX[i].LayoutType == AreaLayoutType.Left)
                                {
                                    //３＋４下用
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_13l");
                                }
                                else
                                {
                                    //３＋４上用
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_13s");
                                }
                                break;
                            default:
                                // Screen counts with no case, such as 8 or 12, give 0, which the
                                // switch below turns into a 0×0 decode size.
                                dotbydot = 0; //"ドットバイドット要求値が領域数以上の場合は0となる"
                                break;
                        }

                        // Each recognised constant selects one fixed width and height pair written
                        // below. Any other configured value falls to the default and gets 0×0, the
                        // same as case 0.
                        switch (dotbydot)
                        {
                            //ドットバイドット解像度識別
                            case 0:
                                axWebMedia.MPEG4DecWidth = 0;
                                axWebMedia.MPEG4DecHeight = 0;

                                break;
                            // Unlike the 0x500 case, this one tests the first control's quoridor
                            // type rather than the current control's. Types that are neither
                            // vertical, horizontal nor WhiteWash get 0×0.
                            case 0x780:
                                //1920×1280：1画面時、上下ブロック5以下で左右ブロックで６以内、左右５＋５、左右３＋３＋４、左右１＋１＋１＋１
                                if (activeX[0].QuoridorType == AreaQuoridorType.VerticalQuoridor)
                                {
                                    axWebMedia.MPEG4DecWidth = 1920; //左右ブロック
                                    axWebMedia.MPEG4DecHeight = 1920;
                                }
                                else if (activeX[0].QuoridorType == AreaQuoridorType.HorizonalQuoridor || activeX[0].QuoridorType == AreaQuoridorType.WhiteWash)
                                {
                                    axWebMedia.MPEG4DecWidth = 1920; //上下ブロック
                                    axWebMedia.MPEG4DecHeight = 1280;
                                }
                                else
                                {
                                    axWebMedia.MPEG4DecWidth = 0;
                                    axWebMedia.MPEG4DecHeight = 0;
                                }

                                break;
                            case 0x500:
                                // Here the current control's quoridor decides: vertical gets a
                                // tall 1280×1920 frame, and anything else gets 1280×960.
                                if (activeX[i].QuoridorType == AreaQuoridorType.VerticalQuoridor)
                                {
                                    //横１＋１＋１＋１
                                    axWebMedia.MPEG4DecWidth = 1280;
                                    axWebMedia.MPEG4DecHeight = 1920;
                                }
                                else
                                {
                                    //　1280×960：1画面時、左右５＋５、左右３＋３＋４、左右１＋１＋１＋１
                                    axWebMedia.MPEG4DecWidth = 1280; //左右ブロック
                                    axWebMedia.MPEG4DecHeight = 960;
                                }

                                break;
                            case 0x280:
                                //640×480：左右３＋３．４、上下１＋１＋１＋１（A30X02-8813対応）
                                axWebMedia.MPEG4DecWidth = 640;
                                axWebMedia.MPEG4DecHeight = 480;
                                break;
                            case 0x140:
                                //320×240：左右１＋１＋１＋１（A30X02-8813対応）
                                axWebMedia.MPEG4DecWidth = 320;
                                axWebMedia.MPEG4DecHeight = 240;
                                break;
                            default:
                                //上記に限らず、ここに到達した場合も以下にてドットバイドット解除を有効とする。
                                axWebMedia.MPEG4DecWidth = 0;
                                axWebMedia.MPEG4DecHeight = 0;
                                break;
                        }
                        //Controlへドットバイドットモード設定を通知
                        axWebMedia.DotByDotView(1);
                    }
                    else
                    {
                        // Without dot-by-dot, the size is reset to 0×0 first, then raised for two
                        // cases. One screen, or three screens with Left layout and a non-vertical
                        // quoridor on the first control, gets 2048×1536. Twenty-five or more
                        // screens get 320×240. Example: 9 screens stay at 0×0.
                        axWebMedia.MPEG4DecWidth = 0;
                        axWebMedia.MPEG4DecHeight = 0;

                        if (screenNumber == 1 || (screenNumber == 3 && activeX[0].LayoutType == AreaLayoutType.Left 
                                                                    && activeX[0].QuoridorType != AreaQuoridorType.VerticalQuoridor))
                        {
                            axWebMedia.MPEG4DecWidth = 2048;
                            axWebMedia.MPEG4DecHeight = 1536;
                        }
                        else if (screenNumber >= 25)
                        {
                            axWebMedia.MPEG4DecWidth = 320;
                            axWebMedia.MPEG4DecHeight = 240;
                        }

                        // The control is told dot-by-dot is off. EleZoom is reset to 1 only in
                        // this branch. The dot-by-dot branch leaves it as it was.
                        axWebMedia.DotByDotView(0);

                        axWebMedia.EleZoom = 1;
                    }

                    //BasicInfo.cppで指定されたデフォルト値
                    axWebMedia.AudioMode = (short)AudioMode.Off;

                    // 選択されていないサムネイルではMute、Volume、VoiceBitRateを変更しない
                    // パンパネルが見えているときだけMute、Volumeを変更する（onAudioClicked()のみ、ほかは少なくともsetting==trueの場合はかならず音声をオン）
                    if (activeX[i].AudioPossibleScreen && _equipment.AudioSetting)
                    {
                        // Audio is switched on only when this control may play audio and the
                        // equipment's audio setting is on. Otherwise AudioMode stays Off and the
                        // other audio properties keep their previous values.
                        axWebMedia.AudioMode = (short)AudioMode.On;
                        axWebMedia.Mute = activeX[i].MuteLevel;
                        axWebMedia.Volume = activeX[i].VolumeLevel;
                        axWebMedia.VoiceBitRate = _equipment.AudioBitrate[activeX[i].CameraId];
                        axWebMedia.VoiceInterval = _equipment.AudioInterval[activeX[i].CameraId];
                        axWebMedia.VoiceFormat = (short)VoiceFormat.Default;
                        axWebMedia.VoiceBuffer = 500;
                    }

                    // 16以下の分割数のみオプションを有効とする
                    if (screenNumber <= 16)
                    {
                        // The fluctuation buffering option is read from the control itself. Only
                        // when it is ON and there are at most 16 screens does a per-count key set
                        // the decode buffer count. Example: 4 screens reads
                        // "MPEG4FluctionBuffer_4".
                        if (axWebMedia.MPEG4FluctionCtrl == (int)MPEG4FluctionCtrl.ON)
                        {
                            string bufferPropertyName = "MPEG4FluctionBuffer_" + screenNumber.ToString();
                            axWebMedia.DecodeBufferCount = ConstantManager.Instance.GetAsInt(bufferPropertyName);
                            // Within the fluctuation option, internet mode also adds a receive
                            // wait from ReceiveBufferTime. Outside internet mode the wait is 0.
                            if (_equipment.InternetModeSetting)
                            {
                                axWebMedia.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("ReceiveBufferTime");
                            }
                            else
                            {
                                axWebMedia.ReceiveWaitTime = 0;
                            }
                        }
                        else
                        {
                            // Without the option, the decode buffer count is the DEC_BUF constant,
                            // 2, with no receive wait.
                            axWebMedia.DecodeBufferCount = DEC_BUF;
                            axWebMedia.ReceiveWaitTime = 0;
                        }
                    }
                    else
                    {
                        axWebMedia.DecodeBufferCount = DEC_BUF;
                        axWebMedia.ReceiveWaitTime = 0;
                    }

                    // Runs after the buffer settings, so in non-internet mode a camera catalogued
                    // as "CAMERA_4K2K" gets its own ReceiveWaitTime, replacing whatever was set
                    // above.
                    if (_equipment.InternetModeSetting == false)
                    {
                        if (_equipment.CameraDispCatalogName[activeX[i].CameraId] == "CAMERA_4K2K")
                        {
                            axWebMedia.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                        }
                    }

                    // Logs under category "Nd300" rather than "Nd400", so searching the log by
                    // category needs both names.
                    APLog.Print("Nd300",
                                APLog.LogLevel.ERROR,
                                "LiveComponent.StartLive() ReceiveWaitTime = " + axWebMedia.ReceiveWaitTime);

                    // The interpolation mode comes from the first control's HalfTone and is
                    // applied to every control in the array.
                    if (activeX[0].HalfTone == 1)
                    {
                        // 初期移動対立中（局平滑化）
                        axWebMedia.InterpolationMode = (short)InterpolationMode.Interpolation;
                    }
                    else
                    {
                        // 初期移動対立中なし（最近傍法）
                        axWebMedia.InterpolationMode = (short)InterpolationMode.Neighborhood;
                    }

                    // 初期演算は通信の有無に関係なく開始する
                    // FrameDateがNULLでない場合、かつPCMORで初期演算が進行中の場合、FrameDateはUTCである前提でLastTimePlayに現在のFrameDateをセットする
                    // 次へ　DateTimeは値型のため、if文中で現在のFrameDateをNULLでないことをチェックしていても、
                    // 一瞬チェック通過後にFrameDateがNULLとなってLastTimePlayに代入できない可能性があるため下記のように記述する
                    // UTC時刻を取得
                    DateTime utcTime = DateTime.UtcNow;

                    // Restarts MOR initial learning only when learning is in progress and enabled,
                    // LastTimePlay exists, and the current UTC time lies more than
                    // PC_MOR_CONTINUATION_LEARN_TIME minutes from LastTimePlay.Gmt in either
                    // direction. Example with 10 minutes and a last play at 12:00: 12:05 keeps
                    // learning, while 12:11 or 11:49 restarts it.
                    if (activeX[i].MORInitialLearnMode == PCMORInitialLearnModeEx.IN_PROGRESS &&
                        activeX[i].PcMorEnable)
                    {
                        if (activeX[i].LastTimePlay != null)
                        {
                            if ((utcTime > (activeX[i].LastTimePlay.Gmt.AddMinutes(PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME))) ||
                                (utcTime < (activeX[i].LastTimePlay.Gmt.AddMinutes(PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME * (-1)))))
                            {
                                // 初期演算を開始する
                                activeX[i].StartMORInitialLearn();
                                // Records the raw image size at the moment learning restarts, so
                                // later code can compare it with the current size.
                                activeX[i].prevMorLearnImageWidth = activeX[i].RawImageWidth;
                                activeX[i].prevMorLearnImageHeight = activeX[i].RawImageHeight;
                            }
                        }
                    }

                    // ライブではクライアントセパレート未使用のためRTSPで固定
                    axWebMedia.RecorderType = (short)RecorderType.NDxxx;

                    // RecorderType is fixed for live video before the stream starts.
                    APLog.Print("Nd400",
                                APLog.LogLevel.ERROR,
                                "LiveComponentHd600.StartLive() axWebMedia.StartLive() Start");
                    int gc3 = Environment.TickCount;

                    // The port is captured before StartLive, so a port that the control changes
                    // while starting can be detected. The JPEG setter does not assign UDPPort, so
                    // for JPEG this is whatever value the control already held.
                    int bfStartLiveUDPPort = axWebMedia.UDPPort;
                    // The StartLiveWaitTime pause runs only when notStartSST is true and the value
                    // is positive. It blocks the calling thread once per control. Example: 3
                    // controls at 200 ms add 600 ms.
                    int gcTemp = ConstantManager.Instance.GetAsInt("StartLiveWaitTime");
                    if (notStartSST && gcTemp > 0)
                    {
                        System.Threading.Thread.Sleep(gcTemp);
                    }

                    axWebMedia.StartLive();

                    //ライブ開始後にUDP Port番号が変わっていたら、現在のPort番号として保存しておく。
                    int aftStartLiveUDPPort = axWebMedia.UDPPort;
                    if (bfStartLiveUDPPort != aftStartLiveUDPPort)
                    {
                        // Records the port the control actually bound, so RandomUdpPort knows
                        // which port is in use.
                        RandomUdpPort.SetCurPort(aftStartLiveUDPPort);
                    }

                    int gc4 = Environment.TickCount;

                    gc4 -= gc3;
                    APLog.Print("Nd400",
                                APLog.LogLevel.ERROR,
                                "LiveComponentHd600.StartLive() axWebMedia.StartLive() End time=" + gc4.ToString());

                    // Success is recorded after each control that starts on the recorder path.
                    // StopLive reads this value to choose a graceful StopLive over StopLiveCompel.
                    // If every control went to the camera, it is not set here.
                    _equipment.HealthCheckResult = HealthCheckStatus.Success;

                    //ライブ映像上画面のみPTZ操作を有効とする
                    if (screenNumber == 1)
                    {
                        //param1が、操作系項目についてカテゴリー制御してもいい場合「trues」
                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) ||
                            _equipment.ElZoomNoPermissionCheck == 1)
                        {
                            //シーケンス中、カメラモニター再生では操作不可能とする。
                            if (activeX[0].DotByDotMode != 1)
                            {
                                // PTZ and zoom setup is reached only with one screen, the control
                                // permission or ElZoomNoPermissionCheck of 1, and dot-by-dot off
                                // on the first control. It is then enabled when the control is on
                                // monitor 0 or LiveMonitorPTZEnable is on, is not in a sequence,
                                // and the lineup is ASM300, or ASM30 with ASM20PTZEnable set.
                                if ((activeX[i].Monitor == 0 || ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0) &&
                                    activeX[i].Sequence == false &&
                                    (ConstantManager.Lineup == ConstantManager.LineupValue.ASM300 ||
                                    (ConstantManager.Lineup == ConstantManager.LineupValue.ASM30 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)))
                                {
                                    APLog.Print("Nd400",
                                                APLog.LogLevel.ERROR,
                                                "LiveComponent.StartLive() カメラ操作可能");
                                    // Drag zoom and VMD are turned on only when the control allows
                                    // fixed electronic zoom and the lineup is ASM300. Otherwise
                                    // both are turned off and the area count is set to 0.
                                    if (activeX[i].FixedEleZoomEnable && ConstantManager.Lineup == ConstantManager.LineupValue.ASM300)
                                    {
                                        activeX[i].DragZoomEnable = true;
                                        axWebMedia.VmdEnable = 1;
                                        if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM30)
                                        {
                                            axWebMedia.VMDAreaMax = 2;
                                        }
                                        else
                                        {
                                            axWebMedia.VMDAreaMax = 1;
                                        }
                                    }
                                    else
                                    {
                                        activeX[i].DragZoomEnable = false;
                                        axWebMedia.VmdEnable = 0;             // 0 = 使用しない
                                        axWebMedia.VMDAreaMax = 0;            // 検知領域数
                                    }
                                }
                                else
                                {
                                    // Not operable: VMD and drag zoom are turned off, and
                                    // VMDAreaMax is left untouched.
                                    APLog.Print("Nd400",
                                                APLog.LogLevel.ERROR,
                                                "LiveComponent.StartLive() カメラ操作不可");
                                    axWebMedia.VmdEnable = 0;                 // 0 = 使用しない
                                    activeX[i].DragZoomEnable = false;        // デジタルズーム枠線表示しない
                                }

                                // Runs in both the operable and the inoperable outcome, provided
                                // dot-by-dot is off on the first control.
                                axWebMedia.SetVMDAreaPattern(0, 1, 0, 0);   //特権者が違う場合にリセットを行わないため、パラメータ無しで設定を終了させる。
                            }
                        }
                    }
                }
            }

            // Total elapsed time, covering logon and every control.
            int gc = System.Environment.TickCount;

            gc -= gc0;
            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.StartLive() End ip=" + _equipment.HostName + ", time=" + gc.ToString());

            // Returns true once the loop finishes. Results of delegated camera starts are ignored,
            // so true does not mean every control is live.
            return true;
        }


        /// <summary>
        /// 指定したActiveX用のライブ接続を開始します。
        /// </summary>
        /// <param name="activeX">ライブ画面用 ActiveX 群</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功 : true, 失敗 : false</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // Variant without shared memory. It logs on directly and registers no slots, and it
            // skips dot-by-dot, fluctuation buffering, the 4K2K wait, MOR relearning and the
            // startup delay that the six-argument overload applies.
            int gc0 = System.Environment.TickCount;

            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.StartLive() Start ip=" + _equipment.HostName);

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //ログオン済み
            LogOnResult logOnResult;

            // As in the other overload, controls are marked Starting before logon, and a failed
            // logon leaves them that way.
            for (int i = 0; i < activeX.Length; i++)
            {
                activeX[i].Status = VideoActiveXStatus.Starting;
            }

            //ログオン
            logOnResult = this._equipment.RecorderLogOn(LogOnCondition.NotReleaseButNew);

            // ログオン失敗
            if (logOnResult != LogOnResult.OnSuccess && logOnResult != LogOnResult.LogOnDefencePattern)
            {
                // Failure branch: anything but OnSuccess or LogOnDefencePattern. It raises the
                // network error, still calls StartStatus, and returns false with no control
                // configured.
                int gc2 = System.Environment.TickCount;

                gc2 -= gc0;
                APLog.Print("Nd400",
                            APLog.LogLevel.ERROR,
                            "LiveComponentHd600.StartLive() ★ログイン失敗=" + logOnResult.ToString());

                // ログオン失敗通知（ネットワークエラー発生として処理）
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.RecorderLogOnFailed, logOnResult);

                // ステータスを照合済み状態にします
                // これはログオン失敗の場合でも必要
                this._equipment.StartStatus(logOnResult);

                APLog.Print("Nd400",
                            APLog.LogLevel.ERROR,
                            "LiveComponentHd600.StartLive() End ip=" + _equipment.HostName + ", time=" + gc2.ToString());

                return false;
            }

            // ステータスを照合済み状態にします
            this._equipment.StartStatus(logOnResult);

            //フレームレート計算
            int rate = FrameRateCalculation.GetRecorderLiveRate(screenNumber, _equipment.AllFrameRate);

            //WebVideoControl
            for (int i = 0; i < activeX.Length; i++)
            {
                // A control from another recorder throws, and controls earlier in the array remain
                // started.
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                APLog.Print("Nd400",
                            APLog.LogLevel.ERROR,
                            "LiveComponentHd600.StartLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                // A camera-sourced control is delegated through the two-argument ILive.StartLive.
                // A failed command query skips it without affecting the result.
                if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                {
                    CommandInfo cameraCommandInfo = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live");

                    if (cameraCommandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Success)
                    {
                        ((ILive)cameraCommandInfo.Command).StartLive(new IVideoActiveX[] { activeX[i] }, screenNumber);
                    }
                }
                else
                {
                    // AxHost must be an AxWebMedia, or the cast throws.
                    AxWebMedia axWebMedia = ((AxWebMedia)activeX[i].AxHost);
                    short channel = activeX[i].ChannelNo;
                    int imageFormat = _equipment.ImageFormat[activeX[i].CameraId];

                    // The same format dispatch as the six-argument overload. An unknown format
                    // throws ArgumentException("CompressType").
                    switch (imageFormat)
                    {
                        case (int)ImageFormat.JPEG:
                            webVideoJpegSet(channel, axWebMedia, rate / 10);
                            break;
                        case (int)ImageFormat.MPEG4:
                            webVideoMpegSet(channel, axWebMedia);
                            break;
                        case (int)ImageFormat.H264:
                            webVideoH264Set(channel, axWebMedia);
                            break;
                        default:
                            throw new ArgumentException("CompressType");
                    }

                    // The decode size here is 0×0 except for 25 or more screens, which get
                    // 320×240. There is no dot-by-dot lookup in this overload.
                    axWebMedia.MPEG4DecWidth = 0;
                    axWebMedia.MPEG4DecHeight = 0;

                    if (screenNumber >= 25)
                    {
                        axWebMedia.MPEG4DecWidth = 320;
                        axWebMedia.MPEG4DecHeight = 240;
                    }

                    axWebMedia.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, activeX[0].Monitor, activeX[i].LayoutType, activeX[i].QuoridorType);

                    // 画面分割数を加味したライブの画像取得を行う対応
                    {
                        // The same resolution suffix rules as the six-argument overload, appended
                        // for every image format.
                        if (screenNumber == 1)
                        {
                            switch (_equipment.liveResolutionScreen1)
                            {
                                case LiveResolutionSetting.SD:
                                    break;

                                case LiveResolutionSetting.HD:
                                    axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=1";
                                    break;

                                case LiveResolutionSetting.SelectResolution:
                                    axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=0";
                                    break;

                                default:
                                    break;
                            }
                        }
                        else if (screenNumber == 4)
                        {
                            switch (_equipment.liveResolutionScreen4)
                            {
                                case LiveResolutionSetting.SD:
                                    break;

                                case LiveResolutionSetting.HD:
                                    axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=1";
                                    break;

                                case LiveResolutionSetting.SelectResolution:
                                    axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=0";
                                    break;

                                default:
                                    break;
                            }
                        }
                        else
                        {
                            axWebMedia.H264StartUrl = axWebMedia.H264StartUrl + "&RES=0";
                        }

                    }

                    //BasicInfo.cppで指定されたデフォルト値
                    axWebMedia.EleZoom = 1;
                    // EleZoom and AudioMode Off are set unconditionally here, before the audio
                    // check can turn audio on.
                    axWebMedia.AudioMode = (short)AudioMode.Off;

                    // 選択されていないサムネイルではMute、Volume、VoiceBitRateを変更しない
                    // パンパネルが見えているときだけMute、Volumeを変更する（onAudioClicked()のみ、ほかは少なくともsetting==trueの場合はかならず音声をオン）
                    if (activeX[i].AudioPossibleScreen && _equipment.AudioSetting)
                    {
                        // Audio is enabled only for a control that may play audio while the
                        // equipment's audio setting is on. VoiceBuffer is fixed at 500.
                        axWebMedia.AudioMode = (short)AudioMode.On;
                        axWebMedia.Mute = activeX[i].MuteLevel;
                        axWebMedia.Volume = activeX[i].VolumeLevel;
                        axWebMedia.VoiceBitRate = _equipment.AudioBitrate[activeX[i].CameraId];
                        axWebMedia.VoiceInterval = _equipment.AudioInterval[activeX[i].CameraId];
                        axWebMedia.VoiceFormat = (short)VoiceFormat.Default;
                        axWebMedia.VoiceBuffer = 500;
                    }

                    // The first control's HalfTone sets the interpolation for all controls.
                    if (activeX[0].HalfTone == 1)
                    {
                        // 初期移動対立中（局平滑化）
                        axWebMedia.InterpolationMode = (short)InterpolationMode.Interpolation;
                    }
                    else
                    {
                        // 初期移動対立中なし（最近傍法）
                        axWebMedia.InterpolationMode = (short)InterpolationMode.Neighborhood;
                    }

                    // ライブではクライアントセパレート未使用のためRTSPで固定
                    axWebMedia.RecorderType = (short)RecorderType.NDxxx;

                    APLog.Print("Nd400",
                                APLog.LogLevel.ERROR,
                                "LiveComponentHd600.StartLive() axWebMedia.StartLive() Start");
                    int gc3 = Environment.TickCount;

                    // Captures the port before StartLive, so a port chosen by the control during
                    // start can be recorded below.
                    int bfStartLiveUDPPort = axWebMedia.UDPPort;
                    axWebMedia.StartLive();

                    //ライブ開始後にUDP Port番号が変わっていたら、現在のPort番号として保存しておく。
                    int aftStartLiveUDPPort = axWebMedia.UDPPort;
                    if (bfStartLiveUDPPort != aftStartLiveUDPPort)
                    {
                        RandomUdpPort.SetCurPort(aftStartLiveUDPPort);
                    }

                    int gc4 = Environment.TickCount;

                    gc4 -= gc3;
                    APLog.Print("Nd400",
                                APLog.LogLevel.ERROR,
                                "LiveComponentHd600.StartLive() axWebMedia.StartLive() End time=" + gc4.ToString());

                    // Marks the recorder healthy, so a later StopLive takes the graceful path.
                    _equipment.HealthCheckResult = HealthCheckStatus.Success;

                    //ライブ映像上画面のみPTZ操作を有効とする
                    if (screenNumber == 1)
                    {
                        //param1が、操作系項目についてカテゴリー制御してもいい場合「trues」
                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                        {
                            // This overload gates PTZ on the permission check alone, with no
                            // ElZoomNoPermissionCheck override and no DotByDotMode test. The
                            // remaining conditions match the six-argument overload.
                            if ((activeX[i].Monitor == 0 || ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0) &&
                                activeX[i].Sequence == false &&
                                (ConstantManager.Lineup == ConstantManager.LineupValue.ASM300 ||
                                (ConstantManager.Lineup == ConstantManager.LineupValue.ASM30 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)))
                            {
                                APLog.Print("Nd400",
                                            APLog.LogLevel.ERROR,
                                            "LiveComponent.StartLive() カメラ操作可能");
                                if (activeX[i].FixedEleZoomEnable && ConstantManager.Lineup == ConstantManager.LineupValue.ASM300)
                                {
                                    activeX[i].DragZoomEnable = true;
                                    axWebMedia.VmdEnable = 1;
                                    if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM30)
                                    {
                                        axWebMedia.VMDAreaMax = 2;
                                    }
                                    else
                                    {
                                        axWebMedia.VMDAreaMax = 1;
                                    }
                                }
                                else
                                {
                                    activeX[i].DragZoomEnable = false;
                                    axWebMedia.VmdEnable = 0;             // 0 = 使用しない
                                    axWebMedia.VMDAreaMax = 0;            // 検知領域数
                                }
                            }
                            else
                            {
                                APLog.Print("Nd400",
                                            APLog.LogLevel.ERROR,
                                            "LiveComponent.StartLive() カメラ操作不可");
                                axWebMedia.VmdEnable = 0;                 // 0 = 使用しない
                                activeX[i].DragZoomEnable = false;        // デジタルズーム枠線表示しない
                            }

                            // Runs whenever the permission check passes with one screen, whether
                            // or not camera control was enabled above.
                            axWebMedia.SetVMDAreaPattern(0, 1, 0, 0);   //特権者が違う場合にリセットを行わないため、パラメータ無しで設定を終了させる。
                        }
                    }
                }
            }

            int gc = System.Environment.TickCount;

            gc -= gc0;
            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.StartLive() End ip=" + _equipment.HostName + ", time=" + gc.ToString());

            // Returns true after the loop, whatever happened to delegated camera controls.
            return true;
        }

        /// <summary>
        /// JPEG ライブ用に WebMedia コントロールを設定します。
        /// </summary>
        /// <param name="camCh">カメラチャンネル</param>
        /// <param name="webVideoCtrl">WebMedia コントロール</param>
        /// <param name="viewRate">最大表示レート</param>
        private void webVideoJpegSet(short camCh, AxWebMedia webVideoCtrl, int viewRate)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.webVideoJpegSet() Start");

            // ImageFormat is 0 here, 1 in the MPEG4 setter and 2 in the H.264 setter.
            // RateEstimateMode, retry values and ShowMode are the same in all three setters.
            webVideoCtrl.RateEstimateMode = 1;
            webVideoCtrl.ImageFormat = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            // Without a proxy, AccessType is 1. With one it is 2, and the converted proxy name and
            // port are copied from the equipment.
            if (_equipment.ProxySetting == false)
            {
                webVideoCtrl.AccessType = 1;
            }
            else
            {
                webVideoCtrl.AccessType = 2;
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }
            webVideoCtrl.RetryCount = -1;
            webVideoCtrl.RetryTime = 10;
            webVideoCtrl.TransMethod = 0;
            webVideoCtrl.ShowMode = 0;
            // Only the JPEG setter uses a nonzero MaxViewRate. It is the caller's rate divided by
            // 10.
            webVideoCtrl.MaxViewRate = viewRate;
            webVideoCtrl.JPEGPullUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/pull.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString();
            webVideoCtrl.JPEGPushUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=START&COMP=JPEG";
            webVideoCtrl.JPEGPushStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=STOP&COMP=JPEG";
            webVideoCtrl.GetLiveFrameRateCgi = "http://" + _equipment.ConvertedHostName + "/cgi-bin/hdrinfo.cgi";
            webVideoCtrl.HTTPPushUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=START&COMP=AUDIO";
            webVideoCtrl.HTTPPushStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=STOP&COMP=AUDIO";
            // JPEG audio travels over HTTP push, set by the HTTPPush URLs paired with
            // AudioTransMethod 1.
            webVideoCtrl.AudioTransMethod = 1;

            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.webVideoJpegSet() End");
        }

        /// <summary>
        /// MPEG4 ライブ用に WebMedia コントロールを設定します。
        /// </summary>
        /// <param name="camCh">カメラチャンネル</param>
        /// <param name="webVideoCtrl">WebMedia コントロール</param>
        private void webVideoMpegSet(short camCh, AxWebMedia webVideoCtrl)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.webVideoMpegSet() Start");

            // Common connection settings, identical to the JPEG setter except that ImageFormat is
            // 1.
            webVideoCtrl.RateEstimateMode = 1;
            webVideoCtrl.ImageFormat = 1;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            if (_equipment.ProxySetting == false)
            {
                webVideoCtrl.AccessType = 1;
            }
            else
            {
                webVideoCtrl.AccessType = 2;
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }
            webVideoCtrl.RetryCount = -1;
            webVideoCtrl.RetryTime = 10;
            webVideoCtrl.TransMethod = 0;
            webVideoCtrl.ShowMode = 0;
            // MPEG4 adds multicast mode 0 and the UDP port settings that the JPEG setter does not
            // have.
            webVideoCtrl.MultiCastMode = 0;

            // UDPポート番号
            int udpPort = RandomUdpPort.NextPortNumber();
            // Each call draws a new port from RandomUdpPort. StartLive later reports the port
            // actually bound back to RandomUdpPort if it differs.
            webVideoCtrl.UDPPort = udpPort;
            webVideoCtrl.MyPortString = PORT_RECORDER;
            webVideoCtrl.FixUDPPort = 0;
            // MaxViewRate is 0 for streamed formats, unlike JPEG's computed rate.
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            // Start and stop URLs differ only in CMD=START or CMD=STOP. Both carry the current Uid
            // and channel.
            webVideoCtrl.MPEG4Url = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=START&COMP=MPEG4";
            webVideoCtrl.MPEG4StopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=STOP&COMP=MPEG4";
            webVideoCtrl.AudioMyPortString = PORT_RECORDER;
            // The audio port sits one configured span above the video port. Example: with
            // MPEG4Port_MaxValue 10999 and MPEG4Port_MinValue 10000, video port 10123 gives audio
            // port 11122.
            webVideoCtrl.AudioUDPPort = udpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
            webVideoCtrl.ErrorConcealment = 1;
            // MPEG4 audio uses AudioTransMethod 0 with the RTP start and stop URLs.
            webVideoCtrl.AudioTransMethod = 0;
            webVideoCtrl.RTPUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=START&COMP=AUDIO";
            webVideoCtrl.RTPStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=STOP&COMP=AUDIO";

            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.webVideoMpegSet() End");
        }

        /// <summary>
        /// H.264 ライブ用に WebMedia コントロールを設定します。
        /// </summary>
        /// <param name="camCh">カメラチャンネル</param>
        /// <param name="webVideoCtrl">WebMedia コントロール</param>
        private void webVideoH264Set(short camCh, AxWebMedia webVideoCtrl)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.webVideoH264Set() Start");

            // The same common settings, with ImageFormat 2 for H.264.
            webVideoCtrl.RateEstimateMode = 1;
            webVideoCtrl.ImageFormat = 2;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            if (_equipment.ProxySetting == false)
            {
                webVideoCtrl.AccessType = 1;
            }
            else
            {
                webVideoCtrl.AccessType = 2;
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }
            webVideoCtrl.RetryCount = -1;
            webVideoCtrl.RetryTime = 10;
            // Internet mode changes three things: TransMethod becomes 6, the start URLs gain
            // INTERNETMODE=ON, and audio moves from RTP to HTTP push.
            if (_equipment.InternetModeSetting == false)
            {
                webVideoCtrl.TransMethod = 0;
            }
            else
            {
                webVideoCtrl.TransMethod = 6;
            }
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0;

            // UDPポート番号
            int udpPort = RandomUdpPort.NextPortNumber();
            // The port is drawn the same way as in the MPEG4 setter.
            webVideoCtrl.UDPPort = udpPort;
            webVideoCtrl.MyPortString = PORT_RECORDER;
            webVideoCtrl.FixUDPPort = 0;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            if (_equipment.InternetModeSetting == false)
            {
                // This freshly built URL is what StartLive then extends with a RES parameter.
                webVideoCtrl.H264StartUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=START&COMP=H264";
            }
            else
            {
                webVideoCtrl.H264StartUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=START&INTERNETMODE=ON&COMP=H264";
            }
            // The stop URL carries no INTERNETMODE flag, so it is the same in both modes.
            webVideoCtrl.H264StopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=STOP&COMP=H264";
            webVideoCtrl.AudioMyPortString = PORT_RECORDER;
            // The audio port uses the same offset formula as the MPEG4 setter.
            webVideoCtrl.AudioUDPPort = udpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
            webVideoCtrl.ErrorConcealment = 1;
            // Outside internet mode, audio uses RTP URLs with AudioTransMethod 0. In internet mode
            // it uses HTTP push URLs with AudioTransMethod 1.
            if (_equipment.InternetModeSetting == false)
            {
                webVideoCtrl.AudioTransMethod = 0;
                webVideoCtrl.RTPUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=START&COMP=AUDIO";
                webVideoCtrl.RTPStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=STOP&COMP=AUDIO";
            }
            else
            {
                webVideoCtrl.AudioTransMethod = 1;
                webVideoCtrl.HTTPPushUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=START&INTERNETMODE=ON&COMP=AUDIO";
                webVideoCtrl.HTTPPushStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh.ToString() + "&CMD=STOP&COMP=AUDIO";
            }

            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.webVideoH264Set() End");
        }

        /// <summary>
        /// 指定したActiveX用のライブ接続を切断します。
        /// </summary>
        /// <param name="activeX">ライブ画面用 ActiveX 群</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        /// <param name="shareMemName">defの共用名</param>
        /// <param name="procNo">0（default） : Output.LocalProcNo</param>
        /// <param name="memMutex">memoryMutex</param>
        /// <param name="statusReset">リセットフラグ</param>
        /// <returns>成功 : true, 失敗 : false</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset)
        {
            // Start tick for the StopLive elapsed-time log.
            int gc0 = System.Environment.TickCount;

            //共用エリアNo 保存用変数
            int areaNoPreserve = 0;

            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());
            // A null array throws. An empty one releases nothing, still applies statusReset, and
            // returns true.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //ヘルスチェック結果が失敗、またはUIDなしの場合は、Stop、Logoffは行わない
            if ((_equipment.HealthCheckResult == HealthCheckStatus.Success) && (String.IsNullOrEmpty(_equipment.Uid) == false))
            {
                //レコーダに対して、カメラのStop処理を実行
                for (int i = 0; i < activeX.Length; i++)
                {
                    // The graceful branch, taken only while HealthCheckResult is Success and the
                    // Uid is non-empty. The forced branch below differs only in using
                    // StopLiveCompel and in copying FrameDate only when it is non-null. Both
                    // branches release each control's shared-memory slot.
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    APLog.Print("Nd400",
                                APLog.LogLevel.ERROR,
                                "LiveComponentHd600.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        // Camera-sourced controls are stopped through the camera's command with
                        // statusReset false. Their recorder slot is released here whether or not
                        // the command query succeeded.
                        CommandInfo cameraCommandInfo = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live");

                        if (cameraCommandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Success)
                        {
                            ((ILive)cameraCommandInfo.Command).StopLive(new IVideoActiveX[] { activeX[i] }, networkErrorStatus, shareMemName, procNo, memMutex, false);
                        }

                        //インフォメーション情報共用処理区分チェック
                        areaNoPreserve = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                        //共有メモリを考慮したレコーダーログオフ処理を行います。
                        RecorderLogOffWithInfoShare(networkErrorStatus , shareMemName , areaNoPreserve , memMutex);
                    }
                    else
                    {
                        AxWebMedia axWebMedia = ((AxWebMedia)activeX[i].AxHost);

                        // The last frame time is saved before stopping. StartLive compares it with
                        // the current UTC time to decide whether MOR learning restarts.
                        activeX[i].LastTimePlay = activeX[i].FrameDate;

                        APLog.Print("Nd400",
                                    APLog.LogLevel.ERROR,
                                    "LiveComponentHd600.StopLive() webVideoCtrl.StopLive() Start");
                        int gc3 = Environment.TickCount;

                        // Order matters: stop the stream, mark the control Stopped, release the
                        // slot (which may log off the recorder), and only then clear the image.
                        axWebMedia.StopLive();
                        int gc4 = Environment.TickCount;

                        gc4 -= gc3;
                        APLog.Print("Nd400",
                                    APLog.LogLevel.ERROR,
                                    "LiveComponentHd600.StopLive() webVideoCtrl.StopLive() End time=" + gc4.ToString());

                        // 早すぎると別の機種からの送信を記録領域に取得してしまう
                        activeX[i].Status = VideoActiveXStatus.Stopped;

                        // インフォメーション情報共用処理区分チェック
                        areaNoPreserve = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                        // 情報共通場への機器ＩＤとＵＩＤを登録処理
                        RecorderLogOffWithInfoShare(networkErrorStatus , shareMemName , areaNoPreserve , memMutex);

                        // ライブ映像を消します。
                        axWebMedia.ClearImage();
                    }
                }
            }
            else
            {
                //レコーダに対して、カメラのStop処理を実行
                for (int i = 0; i < activeX.Length; i++)
                {
                    // The forced branch is taken when health has failed or no Uid exists. The same
                    // equipment ID check applies, so a mismatch still throws.
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    APLog.Print("Nd400",
                                APLog.LogLevel.ERROR,
                                "LiveComponentHd600.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        // As in the graceful branch, the camera is stopped first, then the slot is
                        // released whether or not the command query succeeded.
                        CommandInfo cameraCommandInfo = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live");

                        if (cameraCommandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Success)
                        {
                            ((ILive)cameraCommandInfo.Command).StopLive(new IVideoActiveX[] { activeX[i] }, networkErrorStatus, shareMemName, procNo, memMutex, false);
                        }

                        //インフォメーション情報共用処理区分チェック
                        areaNoPreserve = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                        //共有メモリを考慮したレコーダーログオフ処理を行います。
                        RecorderLogOffWithInfoShare(networkErrorStatus , shareMemName , areaNoPreserve , memMutex);
                    }
                    else
                    {
                        // FrameDate is copied only when present, so a missing frame time leaves
                        // the previous LastTimePlay in place for the next relearn check.
                        if (activeX[i].FrameDate != null)
                        {
                            activeX[i].LastTimePlay = activeX[i].FrameDate;
                        }

                        AxWebMedia axWebMedia = ((AxWebMedia)activeX[i].AxHost);

                        APLog.Print("Nd400",
                                    APLog.LogLevel.ERROR,
                                    "LiveComponentHd600.StopLive() webVideoCtrl.StopLiveCompel() Start");
                        int gc3 = Environment.TickCount;

                        // StopLiveCompel is used when the health check has failed or the Uid is
                        // empty.
                        axWebMedia.StopLiveCompel();
                        int gc4 = Environment.TickCount;

                        gc4 -= gc3;
                        APLog.Print("Nd400",
                                    APLog.LogLevel.ERROR,
                                    "LiveComponentHd600.StopLive() webVideoCtrl.StopLiveCompel() End time=" + gc4.ToString());

                        // 早すぎると別の機種からの送信を記録領域に取得してしまう
                        activeX[i].Status = VideoActiveXStatus.Stopped;

                        //インフォメーション情報共用処理区分チェック
                        areaNoPreserve = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                        // 情報共通場への機器ＩＤとＵＩＤを登録処理
                        RecorderLogOffWithInfoShare(networkErrorStatus , shareMemName , areaNoPreserve , memMutex);

                        // ライブ映像を消します。
                        axWebMedia.ClearImage();
                    }
                }
            }

            // Resets the equipment status once, after every control. Delegated camera stops pass
            // false, so only this outer call resets it.
            if (statusReset)
            {
                _equipment.Status.Data = new StatusInfoData();
            } 

            int gc = System.Environment.TickCount;

            gc -= gc0;
            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.StopLive() End ip=" + _equipment.HostName + ", time=" + gc.ToString());

            // Returns true whenever the loop completes. Failures surface only as exceptions.
            return true;
        }

        /// <summary>
        /// 指定したActiveX用のライブ接続を切断します。
        /// </summary>
        /// <param name="activeX">ライブ画面用 ActiveX 群</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        /// <returns>成功 : true, 失敗 : false</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // Variant without shared memory. It stops every control and then calls RecorderLogOff
            // once, instead of deciding per slot.
            int gc0 = System.Environment.TickCount;

            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //ヘルスチェック結果が失敗、またはUIDなしの場合は、Stop、Logoffは行わない
            if ((_equipment.HealthCheckResult == HealthCheckStatus.Success) && (String.IsNullOrEmpty(_equipment.Uid) == false))
            {
                //レコーダに対して、カメラのStop処理を実行
                for (int i = 0; i < activeX.Length; i++)
                {
                    // No LastTimePlay is saved in this overload, so MOR relearning after it
                    // depends on an earlier value.
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    APLog.Print("Nd400",
                                APLog.LogLevel.ERROR,
                                "LiveComponentHd600.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        CommandInfo cameraCommandInfo = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live");

                        if (cameraCommandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Success)
                        {
                            ((ILive)cameraCommandInfo.Command).StopLive(new IVideoActiveX[] { activeX[i] }, networkErrorStatus);
                        }
                    }
                    else
                    {
                        AxWebMedia axWebMedia = ((AxWebMedia)activeX[i].AxHost);

                        APLog.Print("Nd400",
                                    APLog.LogLevel.ERROR,
                                    "LiveComponentHd600.StopLive() webVideoCtrl.StopLive() Start");
                        int gc3 = Environment.TickCount;

                        // The graceful stop, used when the health check passed and the Uid is
                        // non-empty.
                        axWebMedia.StopLive();
                        int gc4 = Environment.TickCount;

                        gc4 -= gc3;
                        APLog.Print("Nd400",
                                    APLog.LogLevel.ERROR,
                                    "LiveComponentHd600.StopLive() webVideoCtrl.StopLive() End time=" + gc4.ToString());
                        activeX[i].Status = VideoActiveXStatus.Stopped;

                        // ライブ映像を消します。
                        axWebMedia.ClearImage();
                    }
                }
            }
            else
            {
                //レコーダに対して、カメラのStop処理を実行
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    APLog.Print("Nd400",
                                APLog.LogLevel.ERROR,
                                "LiveComponentHd600.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder"));

                    if (_equipment.DisplayImage[activeX[i].CameraId] == 2)
                    {
                        CommandInfo cameraCommandInfo = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live");

                        if (cameraCommandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Success)
                        {
                            ((ILive)cameraCommandInfo.Command).StopLive(new IVideoActiveX[] { activeX[i] }, networkErrorStatus);
                        }
                    }
                    else
                    {
                        AxWebMedia axWebMedia = ((AxWebMedia)activeX[i].AxHost);

                        APLog.Print("Nd400",
                                    APLog.LogLevel.ERROR,
                                    "LiveComponentHd600.StopLive() webVideoCtrl.StopLiveCompel() Start");
                        int gc3 = Environment.TickCount;

                        // The forced stop, used after a failed health check or when no Uid is
                        // held.
                        axWebMedia.StopLiveCompel();
                        int gc4 = Environment.TickCount;

                        gc4 -= gc3;
                        APLog.Print("Nd400",
                                    APLog.LogLevel.ERROR,
                                    "LiveComponentHd600.StopLive() webVideoCtrl.StopLiveCompel() End time=" + gc4.ToString());
                        activeX[i].Status = VideoActiveXStatus.Stopped;

                        // ライブ映像を消します。
                        axWebMedia.ClearImage();
                    }
                }
            }

            // 記録待機画面へ遷移のために、いろいろなステータスをクリアする
            this._equipment.RecorderLogOff(networkErrorStatus);

            // The elapsed time below includes the single RecorderLogOff call above, which runs
            // after the loop in both branches and releases the Uid unconditionally.
            int gc = System.Environment.TickCount;

            gc -= gc0;
            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.StopLive() End ip=" + _equipment.HostName + ", time=" + gc.ToString());

            // Returns true once the loop and the logoff complete.
            return true;
        }


        /// <summary>
        /// プロセスNoと指定 areaNo から共用エリアNoを求めます。
        /// </summary>
        /// <param name="procNo">プロセスNo</param>
        /// <param name="areaNo">指定areaNo</param>
        /// <returns>共用エリアNo</returns>
        public int areaNoToShareMemAreaNo(int procNo , int areaNo)
        {
            // Adds an offset chosen by procNo: 0 for process 0, 4 for 1, 32 for 2 and 36 for 3.
            // Any other procNo leaves the result at 0. Example: procNo 3 with areaNo 2 gives slot
            // 38.
            int shareMemAreaNo = 0;
            switch (procNo)
            {
                //プロセスNo０
                //On-Air,Preview,Wipe
                case 0:
                    shareMemAreaNo = areaNo;
                    break;

                //プロセスNo１
                //On-Air,Preview,Wipe
                case 1:
                    shareMemAreaNo = areaNo + 4;
                    break;

                //プロセスNo２
                //Setup
                case 2:
                    shareMemAreaNo = areaNo + 32;
                    break;

                //プロセスNo３
                //Setup
                case 3:
                    shareMemAreaNo = areaNo + 36;
                    break;
            }

            return shareMemAreaNo;
        }



        /// <summary>
        /// ヘルスチェックの状態を変更します。
        /// </summary>
        /// <param name="HealthCheckResult">ヘルスチェック結果</param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            // Lets callers record a health-check outcome. The value written here decides which
            // StopLive branch runs next. StartLive sets it back to Success after each control that
            // starts on the recorder path.
            APLog.Print("Nd400",
                        APLog.LogLevel.ERROR,
                        "LiveComponentHd600.HealthCheckStatusSet()");
            _equipment.HealthCheckResult = HealthCheckResult;
        }

        /// <summary>
        /// ASR-500 モニタ画面表示切り換え専用関数
        /// </summary>
        /// <param name="WindowHandle"></param>
        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            // ASR-500 未対応のため何もしない
            return 0;
        }

        /// <summary>
        /// ASR-500 モニタ画面表示アクティブX専用関数
        /// </summary>
        public IVideoActiveX getASR500MultiLiveUC()
        {
            // ASR-500 未対応のため何もしない
            return null;
        }

        /// <summary>
        /// CipherKeyを設定します（ASM100専用）
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="cameraId"></param>
        /// <param name="cipherKey"></param>
        public void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey)
        {
        }
        #endregion
    }
}
