/*
 * Controls live video from a multi-channel recorder for a viewer that may share one recorder
 * log-on with other areas and processes. The six-argument StartLive and StopLive coordinate
 * through a 64-record shared-memory table guarded by a Mutex: log-on either reuses a UID already
 * published there or logs on afresh, and log-off drops the video session only when no other area
 * of the same process still flags an image. Normal channels are registered with a multi-live view;
 * direct-camera channels are handed to the camera's own Live command. The two-argument overloads
 * skip the shared table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Threading;
using CALRIVEX.Lib.EvApi;
using CameraInfo = CALRIVEX.Lib.VIApi.CameraInfo;
using DeviceInfo = CALRIVEX.Lib.VIApi.DeviceInfo;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Web;
using System.Windows.Forms;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    ///         圧縮レコーダーのライブ制御コンポーネントクラス
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        /// <summary>
        /// 全チャンネル表示ステータス
        /// </summary>
        private string _mask = string.Empty;

        /// <summary>
        /// Characters that SendMaskCgi writes into _mask at a channel's position; _mask starts as
        /// one '0' per camera, so writing MaskOff over an untouched mask leaves it equal to
        /// _allChOffMask and no CGI is sent.
        /// </summary>
        private const string MaskOn = "1";
        private const string MaskOff = "0";
        /// <summary>
        /// 常時フレームレートから撮像間隔への変換 CameraInfo.CustomMode
        /// </summary>
        private const int CustomModeOFF = 0;
        /// <summary>
        /// Delay in milliseconds between the zero-timeout WaitMutex attempts in StartLive, which
        /// polls the mutex there instead of blocking on it.
        /// </summary>
        private const int SLEEP_INTERVAL = 50;
        /// <summary>
        /// Values passed to EquipmentIDProcWaitFlgSetInfoShare: StartLive writes the waiting value
        /// before a log-on and the no-process value once it succeeded; after a failed log-on the
        /// whole entry is cleared instead.
        /// </summary>
        private const int EQUIPMENT_ID_NO_PROC = 0;   //接続プロセス：無
        private const int EQUIPMENT_ID_WAIT_PROC = 1; //接続プロセス：待機

        /// <summary>
        /// ライブ制御対象の装置
        /// </summary>
        private Asr500Component _equipment;

        //ベースチャンネルを上げたときのマスク
        private string _allChOffMask;

        /// <summary>
        ///	ライブクラス
        /// </summary>
        /// <param name="equipment">ライブ制御対象の装置</param>
        public LiveComponent(IEquipment equipment)
        {
            // A null equipment leaves _mask empty, and so _allChOffMask as well; a non-null object
            // of another type makes the cast throw InvalidCastException.
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.LiveComponent()");
            _equipment = (Asr500Component)equipment;
            if (_equipment != null)
            {
                // PadLeft on the empty string yields MaxCameraCount zeros, e.g. 16 cameras give
                // "0000000000000000", one character per channel with channel 1 at index 0.
                _mask = _mask.PadLeft(_equipment.MaxCameraCount, '0');
            }

            // The all-off copy is taken from the fresh mask; strings are immutable, so later edits
            // to _mask never change it, and ClearMask and SendMaskCgi compare against it.
            _allChOffMask = _mask;
        }

        /// <summary>
        /// マスク情報のクリア
        /// </summary>
        public void ClearMask()
        {
            // Resets every channel to '0' locally without sending anything to the recorder; the
            // next SendMaskCgi starts from this state.
            _mask = _allChOffMask;
        }

        /// <summary>
        /// 指定接続プロセスで受け持つ必要がない手に詰まれているかチェック
        /// </summary>
        /// <param name="procNo">接続プロセス</param>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>true=処理対象、false=非対象</returns>
        private bool infoShareLocalAreaCheck(int procNo, int areaNo)
        {
            // The 64 shared-memory areas form eight rows of eight: areas below 32 belong to
            // processes 0 and 1, the rest to 2 and 3, and within a row columns 0–3 go to the even
            // process and 4–7 to the odd one. Example: area 13 is below 32 with 13 % 8 = 5, so
            // only procNo 1 gets true; area 40 gives 40 % 8 = 0, so only procNo 2. A procNo
            // outside 0–3 matches no case and returns false.
            bool isExec = false;
            switch (procNo)
            {
                case 0:
                    if ((areaNo < 32) && ((areaNo % 8) < 4))
                    {
                        isExec = true;
                    }
                    break;
                case 1:
                    if ((areaNo < 32) && ((areaNo % 8) >= 4))
                    {
                        isExec = true;
                    }
                    break;
                case 2:
                    if ((areaNo >= 32) && ((areaNo % 8) < 4))
                    {
                        isExec = true;
                    }
                    break;
                case 3:
                    if ((areaNo >= 32) && ((areaNo % 8) >= 4))
                    {
                        isExec = true;
                    }
                    break;
            }
            return isExec;
        }

        /// <summary>
        /// 指定エリア番号を保持する接続プロセスを取得
        /// </summary>
        /// <param name="areaNo">エリア番号(エリア情報領域上のエリア番号)</param>
        /// <returns>接続プロセス</returns>
        private int infoShareLocalProcCheck(int areaNo)
        {
            // Inverse of infoShareLocalAreaCheck with the same row and column split, so
            // infoShareLocalAreaCheck(infoShareLocalProcCheck(a), a) is true for every a in 0–63.
            // Example: area 38 is at least 32 and 38 % 8 = 6, giving process 3.
            int procNo = 0;

            if (areaNo < 32)
            {
                if ((areaNo % 8) < 4)
                {
                    procNo = 0; // 接続レイヤーエリア
                }
                else
                {
                    procNo = 1; // モニタレイヤーエリア
                }
            }
            else
            {
                if ((areaNo % 8) < 4)
                {
                    procNo = 2; // 接続レイヤーエリア
                }
                else
                {
                    procNo = 3; // モニタレイヤーエリア
                }
            }

            return procNo;
        }

        /// <summary>
        /// レコーダログオン（情報共有付き）
        /// </summary>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">ミューテックス名</param>
        /// <param name="directCam">ダイレクトカメラ方式</param>
        /// <returns>結果コード：LogOnResult参照</returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool directCam)
        {
            // areaNo is a shared-memory area number, already mapped by StartLive through
            // areaNoToShareMemAreaNo. The mutex is held for the whole exchange, from searching the
            // table to writing this area's flag, so other code taking the same mutex never sees a
            // half-updated record. result starts as the zero value of LogOnResult and is replaced
            // on every path that finishes without an exception.
            long uid = 0;
            int EquipmentId = 0;
            LogOnResult result = 0;
            int imgCount = 0;
            bool mutexHeld = false;

            // A timeout of -1 waits indefinitely; a null mutex makes WaitMutex return false, and
            // ReleaseMutex later does nothing for it.
            try
            {
                //ミューテックス獲得
                mutexHeld = WaitMutex(memMutex, -1);

                //UIDを設備IDから検索(ファイル名遷移なしのバージョン)
                uid = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                //表示画像読み出し
                byte[] imgNo = new byte[4];
                // imgNo receives a record's four-byte equipment ID and waitFlg its two-byte image
                // flag; both buffers are reused for every record scanned.
                byte[] waitFlg = new byte[2];

                // A positive UID means some area already published a log-on for this equipment, so
                // the recorder session is reused; 0 means no record matched, and the full
                // RecorderLogOn runs below with UID first reset to 0.
                if (uid > 0)
                {
                    _equipment.UID = uid;
                    result = LogOnResult.ALREADY_LOGON;

                    //ダイレクトカメラでは、下記の共有メモリの情報解析は行わない
                    //被り等への配慮もしつつ、高速化としての位置づけのため
                    if (directCam == false)
                    {
                        // Only records owned by this area's process are scanned, so image flags
                        // set by the other three processes do not count. imgCount keeps the flag
                        // of the last matching record read, and the loop stops at the first
                        // positive one.
                        int imgNoProc = infoShareLocalProcCheck(areaNo);

                        using (System.IO.MemoryStream ms = SharedMemoryComponent.EquipmentIDProcGetStream(shareMemName))
                        {
                            // Scans all 64 shared-memory area records; each record is 12 bytes,
                            // with the equipment ID as an Int32 at offset 0 and the image flag as
                            // an Int16 at offset 10. Example: area 5 starts at byte 60, and its
                            // flag is at byte 70.
                            for (int i = 0; i < 64; i++)
                            {
                                if (infoShareLocalAreaCheck(imgNoProc, i))
                                {
                                    // The stream is repositioned for every accepted record because
                                    // rejected records are skipped without reading, so a
                                    // sequential read would lose the record boundaries.
                                    ms.Position = i * 12;
                                    ms.Read(imgNo, 0, 4);
                                    EquipmentId = BitConverter.ToInt32(imgNo, 0);

                                    if (_equipment.EquipmentId == EquipmentId)
                                    {
                                        ms.Position = (i * 12) + 10;
                                        ms.Read(waitFlg, 0, 2);
                                        imgCount = BitConverter.ToInt16(waitFlg, 0);

                                        if (imgCount > 0)  //画像ログオン実績があれば抜ける
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            ms.Close();
                        }
                    }

                    // A reused UID still needs a video session in this process: when no
                    // same-process record shows an image, LocalMultiEvVideoAdd opens one.
                    // Direct-camera areas skip this. Success keeps the shared UID and is reported
                    // as ALREADY_LOGON; failure resets UID to 0 and returns
                    // FAILURE_EQUIPMENT_SIDE, which StartLive treats as a failed start.
                    if ((imgCount <= 0) && (directCam == false))
                    {
                        result = _equipment.LocalMultiEvVideoAdd(LogOnCondition.FIRST_TIME);

                        if (result == LogOnResult.SUCCESS)
                        {
                            _equipment.UID = uid;
                            result = LogOnResult.ALREADY_LOGON;
                        }
                        else
                        {
                            _equipment.UID = 0;
                            result = LogOnResult.FAILURE_EQUIPMENT_SIDE;
                        }
                    }
                    else
                    {
                        // Another area of this process already flags an image, or this is a
                        // direct-camera area: the shared UID is adopted as it is.
                        _equipment.UID = uid;
                        result = LogOnResult.ALREADY_LOGON;
                    }
                }
                else
                {
                    _equipment.UID = 0;
                    // RecorderLogOn's result is returned unchanged; StartLive accepts SUCCESS or
                    // ALREADY_LOGON and handles everything else as failure.
                    result = _equipment.RecorderLogOn(LogOnCondition.FIRST_TIME);
                }

                //共有メモリ処理プロセス更新
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, _equipment.UID);

                //ログオン結果の表示画像更新
                waitFlg = new byte[2];
                // The record written just above carries _equipment.UID, which is 0 after any
                // failure on the paths above. The flag becomes 0 for FAILURE_EQUIPMENT_SIDE and
                // for direct-camera areas, and 1 for every other result, including any that
                // RecorderLogOn returns. Log-off scans read this flag to decide whether the video
                // session is still in use.
                if (result == LogOnResult.FAILURE_EQUIPMENT_SIDE)
                {
                    waitFlg = BitConverter.GetBytes((Int16)0);
                }
                else if (directCam == true)
                {
                    waitFlg = BitConverter.GetBytes((Int16)0);
                }
                else
                {
                    waitFlg = BitConverter.GetBytes((Int16)1);
                }

                // The flag of this area's 12-byte record, at +10 (the offset the readers use).
                int WaitPos = (areaNo * 12) + 10;

                // Example: area 5 gives 5 × 12 + 10 = 70. The write happens before the mutex is
                // released, so the record and its flag change together for any code taking the
                // same mutex.
                SharedMemoryComponent.WriteMemoryMap(shareMemName, waitFlg, WaitPos, waitFlg.Length);

                // When an exception is thrown above, the mutex is released in the catch block.
                mutexHeld = false;
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                // Releases only when this call still owns the mutex; mutexHeld is cleared just
                // before the normal release, so an exception thrown by that release does not lead
                // to a second one. The exception is logged and passed to ExceptionManager.
                if (mutexHeld)
                {
                    ReleaseMutex(memMutex);
                }
                APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

            // ALREADY_LOGON when a published UID was reused, FAILURE_EQUIPMENT_SIDE when a video
            // session could not be added, otherwise whatever RecorderLogOn gave.
            return result;
        }

        /// <summary>
        /// レコーダログオフ（情報共有付き）
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラー情報</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">ミューテックス名</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus,
                                                SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // uid stays 0 and is what EquipmentIDProcPartSet writes, clearing this area's UID.
            // waitFlgCount ends as the flag of the last same-process record read, so it is
            // positive only when some scanned area still shows this equipment; otherwise the video
            // session is removed after the switch.
            long uid = 0;
            int EquipmentId = 0;
            int waitFlgCount = 0;
            bool mutexHeld = false;

            try
            {
                // Statuses meaning live could not start or the connection failed take the first
                // branch, which clears only this area's share of the table and leaves the recorder
                // log-on in place. Any other status takes the default branch, which also logs the
                // recorder off.
                switch (networkErrorStatus)
                {
                    case NetworkErrorStatus.UnableToStartLiveError:
                    case NetworkErrorStatus.UnableToCretateInstanceError:
                    case NetworkErrorStatus.InvalidDestinationError:
                    case NetworkErrorStatus.Exception:
                        {
                            //ミューテックス獲得
                            mutexHeld = WaitMutex(memMutex, -1);

                            //画像ログオンしているかチェックする為、画像フラグを確認，0を設定したところで値を戻しておく
                            byte[] imgNo = new byte[4];
                            byte[] waitFlg = new byte[2];
                            // This area's flag is zeroed first, so the scan below, which also
                            // skips areaNo, only finds other areas still showing an image.
                            waitFlg = BitConverter.GetBytes((Int16)0);
                            //現在のエリアは0を設定
                            int WaitPos = (areaNo * 12) + 10;
                            SharedMemoryComponent.WriteMemoryMap(shareMemName, waitFlg, WaitPos, waitFlg.Length);

                            using (System.IO.MemoryStream ms = SharedMemoryComponent.EquipmentIDProcGetStream(shareMemName))
                            {
                                int imgNoProc = infoShareLocalProcCheck(areaNo);

                                // Same scan as during log-on but without this area: e.g. for area
                                // 6 of process 1, areas 4, 5, 7, 12–15, 20–23 and 28–31 are
                                // checked.
                                for (int i = 0; i < 64; i++)
                                {
                                    if (i != areaNo)
                                    {
                                        if (infoShareLocalAreaCheck(imgNoProc, i))
                                        {
                                            ms.Position = i * 12;
                                            ms.Read(imgNo, 0, 4);
                                            EquipmentId = BitConverter.ToInt32(imgNo, 0);

                                            if (_equipment.EquipmentId == EquipmentId)
                                            {
                                                ms.Position = (i * 12) + 10;
                                                ms.Read(waitFlg, 0, 2);
                                                waitFlgCount = BitConverter.ToInt16(waitFlg, 0);

                                                if (waitFlgCount > 0)  //画像ログオンしているエリアがあれば抜ける
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                // The record is cleared only when more than one record carries
                                // this equipment ID; with a single record it is left in place, so
                                // its UID remains published for the next log-on.
                                if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId) > 1)
                                {
                                    //共有メモリ上リソース開放
                                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, uid);
                                }

                                ms.Close();
                            }

                            //ミューテックス開放
                            mutexHeld = false;
                            ReleaseMutex(memMutex);
                        }
                        break;

                    // The mutex is taken with an indefinite wait and, unlike the error branch, is
                    // not released in this method.
                    default:

                        //情報共有バージョンのログオフにて残ったゴミ掃除
                        mutexHeld = WaitMutex(memMutex, -1);

                        //対象プロセスのゴミを消す
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, uid);

                        //被り掃除
                        SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                        // The EquipmentIDSearch result is discarded. The scan below covers every
                        // same-process record, including this area's own, which was just rewritten
                        // with UID 0.
                        using (System.IO.MemoryStream ms = SharedMemoryComponent.EquipmentIDProcGetStream(shareMemName))
                        {
                            byte[] imgNo = new byte[4];
                            byte[] waitFlg = new byte[2];


                            int imgNoProc = infoShareLocalProcCheck(areaNo);

                            for (int i = 0; i < 64; i++)
                            {
                                if (infoShareLocalAreaCheck(imgNoProc, i))
                                {
                                    ms.Position = i * 12;
                                    ms.Read(imgNo, 0, 4);
                                    EquipmentId = BitConverter.ToInt32(imgNo, 0);

                                    if (_equipment.EquipmentId == EquipmentId)
                                    {
                                        ms.Position = (i * 12) + 10;
                                        ms.Read(waitFlg, 0, 2);
                                        waitFlgCount = BitConverter.ToInt16(waitFlg, 0);

                                        if (waitFlgCount > 0)  //画像ログオンしているエリアがあれば抜ける
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            ms.Close();
                        }

                        mutexHeld = false;
                        // mutexHeld was cleared while the mutex is still owned, and the mutex is
                        // handed to RecorderLogOff with the status; from here the catch block no
                        // longer releases it.
                        _equipment.RecorderLogOff(networkErrorStatus, memMutex);

                        break;

                }

                //画像ログオン実績がなければ針ログオフ（カメラ視点）
                if (waitFlgCount <= 0)
                {
                    // Runs after either branch. Example: areas 0 and 2 of process 0 show this
                    // equipment and area 0 stops with an error status; area 2's flag of 1 makes
                    // waitFlgCount 1, so the session is kept.
                    _equipment.LocalMultiEvVideoDel(networkErrorStatus);
                }
            }
            catch (Exception ex)
            {
                // Same release rule as during log-on: only while mutexHeld is still true, then log
                // and pass the exception to ExceptionManager.
                if (mutexHeld)
                {
                    ReleaseMutex(memMutex);
                }
                APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ライブ映像終了時の共有メモリ掃除処理
        /// </summary>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">ミューテックス名</param>
        private void RecorderCameraActiveOffWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Only zeroes this area's image flag, leaving its UID and equipment ID in the record,
            // so a later log-off scan no longer counts this area as showing an image while the
            // recorder log-on stays published.
            bool mutexHeld = false;

            try
            {
                //ミューテックス獲得
                mutexHeld = WaitMutex(memMutex, -1);

                //画像ログオンしているかチェックする為、画像フラグを確認，0を設定したところで値を戻しておく
                byte[] waitFlg = new byte[2];
                waitFlg = BitConverter.GetBytes((Int16)0);
                //現在のエリアは0を設定
                int WaitPos = (areaNo * 12) + 10;
                // Example: area 33 writes the two-byte 0 at 33 × 12 + 10 = 406.
                SharedMemoryComponent.WriteMemoryMap(shareMemName, waitFlg, WaitPos, waitFlg.Length);
                //ミューテックス開放
                mutexHeld = false;
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                if (mutexHeld)
                {
                    ReleaseMutex(memMutex);
                }
                APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        ///最大数ミューテックス WaitOneのラッパーメソッド
        /// </summary>
        /// <param name="mutex">WaitOneを呼ぶMutexオブジェクト</param>
        /// <param name="timeout">ミリ秒単位のタイムアウト値</param>
        /// <returns>メソッドが成功の場合はtrue、失敗の場合はfalse</returns>
        private static bool WaitMutex(Mutex mutex, int timeout)
        {
            // A timeout of -1 blocks until the mutex is free, and 0 tests it once; false comes
            // from a null mutex or an expired timeout. WaitOne is called with exitContext false.
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne(timeout, false);
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.DEBUG, ex.ToString());
                // An abandoned mutex is still acquired by this thread.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 最大数ミューテックス ReleaseMutexのラッパーメソッド
        /// </summary>
        /// <param name="mutex">ReleaseMutexを呼ぶMutexオブジェクト</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // A null mutex is ignored. Only AbandonedMutexException is caught and logged;
            // Mutex.ReleaseMutex throws ApplicationException when the calling thread does not own
            // the mutex, and that propagates to the caller.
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

        /// <summary>
        /// ダビング機器エラー遅延送信処理
        /// </summary>
        private void ErrorDilaySendThread()
        {
            //ネットワーク故障検知の前にダビング機器エラー情報を送信したいため
            Thread.Sleep(3000);

            //スレッド引数にて、エラーイベントを渡さないのは、この処理は原因対応といえどもダビング機器エラーのため
            //クラス変数にて見る事とする。
            _equipment.FireNetworkErrorEvent(_networkErrorInfo, _result, _cameraId, _message);
        }
        /// <summary>
        /// Arguments for the delayed error event, written by ErrorDilaySend before the worker
        /// starts and read by ErrorDilaySendThread after its 3-second sleep; _errorDilaySendThread
        /// is the current worker and stays null until the first send.
        /// </summary>
        NetworkErrorStatus _networkErrorInfo;
        LogOnResult _result;
        int _cameraId;
        bool _message;
        Thread _errorDilaySendThread = null;

        /// <summary>
        /// ダビング機器エラー遅延送信
        /// </summary>
        /// <param name="networkErrorInfo">ネットワークエラー情報</param>
        /// <param name="result">エラー内容</param>
        /// <param name="cameraId">カメラＩＤ</param>
        /// <param name="message">メッセージ判定</param>
        private void ErrorDilaySend(NetworkErrorStatus networkErrorInfo, LogOnResult result, int cameraId, bool message)
        {
            // A send is accepted only when no worker exists or the previous one has finished;
            // while a worker is sleeping or firing, later calls are dropped with their arguments,
            // so the fields are not overwritten during the wait.
            if ((_errorDilaySendThread == null) || (!_errorDilaySendThread.IsAlive))
            {
                this._networkErrorInfo = networkErrorInfo;
                this._result = result;
                this._cameraId = cameraId;
                this._message = message;

                _errorDilaySendThread = new Thread(ErrorDilaySendThread);
                // A background thread, so a pending delayed event does not keep the process alive
                // when its foreground threads end.
                _errorDilaySendThread.IsBackground = true;
                _errorDilaySendThread.Start();
            }
        }

        /// <summary>
        /// 情報共有クリア
        /// </summary>
        /// <param name="shareMemName">共有メモリ名</param>
        private void UIDClearInfoShare(SharedMemoryName shareMemName)
        {
            // Writes UID 0 through the EquipmentIDProcPartSet overload that takes no area number;
            // StartLive calls this while holding the mutex after a failed log-on. Exceptions are
            // logged and passed to ExceptionManager.
            int uid = 0;

            try
            {
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, (long)uid);
            }
            catch (Exception ex)
            {
                APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.UIDClearInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 情報共有に待機状態を書き込む
        /// </summary>
        /// <param name="shareMemName">共有メモリ名</param>
        private void EquipmentIDProcWaitFlgSetInfoShare(SharedMemoryName shareMemName,int state )
        {
            // StartLive passes EQUIPMENT_ID_WAIT_PROC or EQUIPMENT_ID_NO_PROC and holds the mutex
            // around each call; this method does not take the mutex itself.
            try
            {
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(shareMemName, _equipment.EquipmentId, state);
            }
            catch (Exception ex)
            {
                APLog.Print("ASR500", APLog.LogLevel.DEBUG, "LiveComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /*****************************************************************
        ▼▼▼▼▼▼▼ダイレクトカメラ方式カスタマイズ2014/3/25▼▼▼▼▼▼▼
        *****************************************************************/
        #region ダイレクトカメラ方式
        /// <summary>
        ///         ライブ映像の開始（１画面　取得のみ）
        /// </summary>
        /// <param name="activeX">ActiveXコントロール</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">ミューテックス名</param>
        /// <param name="notStartSST">true:ステータス取得を開始しない</param>
        /// <returns>return false:処理失敗</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool notStartSST)
        {
            // Runs in two passes. The first logs each control's area on to the recorder through
            // shared memory and starts the status display, returning false at the first failed
            // log-on. After a configured pause, the second pass opens each channel and registers
            // it with the multi-live view. areaNo is a shared-memory area number that selects the
            // process, and each control's Tag is its area within that process.
            int startTime = Environment.TickCount;
            int imgNo = 0;
            int imgNoProc = 0;

            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Start activeXcount=" + activeX.Length.ToString());

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            for (int i = 0; i < activeX.Length; i++)
            {
                // directCamera is looked up per channel in DisplayImage by camera ID; such areas
                // still log on to the recorder, but without the video-session check and with image
                // flag 0.
                bool directCamera = false;

                //ダイレクトカメラ方式の場合は、カメラ視点とのログオン処理は行なわないようにする
                if (_equipment.DisplayImage[activeX[i].CameraId] == DisplayImageFlag.DIRECT_CAMERA)
                {
                    directCamera = true;
                }

                // Example of the area mapping below: areaNo 37 gives 37 ≥ 32 and 37 % 8 = 5, so
                // process 3; a Tag of 2 then maps to shared-memory area 2 + 36 = 38, whose record
                // starts at byte 456.
                activeX[i].Status = VideoActiveXStatus.LIVE_START;

                //情報共有自プロセスの範囲を取得
                imgNoProc = infoShareLocalProcCheck(areaNo);
                //自プロセスのエリア番号を取得
                imgNo = areaNoToShareMemAreaNo(imgNoProc, (int)activeX[i].Tag);


                //ミューテックス獲得
                if (memMutex != null)
                {
                    // Polls with a zero timeout every SLEEP_INTERVAL ms with no upper bound, so
                    // this loop waits until the mutex is obtained. The wait flag is written and
                    // the mutex released before RecorderLogOnWithInfoShare, which takes the mutex
                    // again for itself.
                    while (true)
                    {
                        if (WaitMutex(memMutex, 0))
                        {
                            break;
                        }
                        Thread.Sleep(SLEEP_INTERVAL);
                    }

                    //待機状態をセット
                    EquipmentIDProcWaitFlgSetInfoShare(shareMemName, EQUIPMENT_ID_WAIT_PROC);

                    //ミューテックス開放
                    ReleaseMutex(memMutex);
                }

                //ログオン開始
                LogOnResult result = RecorderLogOnWithInfoShare(shareMemName, imgNo, memMutex, directCamera);

                // ALREADY_LOGON counts as success here. The status display is either stopped
                // (notStartSST) or started with the result and the control's area, and the wait
                // flag is then cleared under the mutex.
                if (result == LogOnResult.SUCCESS
                    || result == LogOnResult.ALREADY_LOGON)
                {
                    //************************SST表示**************************
                    // preSST(ある場合)を画面に表示する
                    if (notStartSST)
                    {
                        _equipment.Status.StopStatusCgi(null);
                    }
                    else
                    {
                        _equipment.StartStatus(result, shareMemName, (int)activeX[i].Tag, memMutex);
                    }
                    //***********************************************************

                    //ミューテックス獲得
                    if (memMutex != null)
                    {
                        while (true)
                        {
                            if (WaitMutex(memMutex, 0))
                            {
                                break;
                            }
                            Thread.Sleep(SLEEP_INTERVAL);
                        }

                        //待機状態を解除
                        EquipmentIDProcWaitFlgSetInfoShare(shareMemName, EQUIPMENT_ID_NO_PROC);

                        //ミューテックス開放
                        ReleaseMutex(memMutex);
                    }
                }
                else
                {
                    //ミューテックス獲得
                    if (memMutex != null)
                    {
                        // Same polling as above. On failure the shared entries for this equipment
                        // are cleared rather than only the wait flag, the error event is fired,
                        // the status display is still stopped or started with the failing result,
                        // and StartLive returns false without running the second pass.
                        while (true)
                        {
                            if (WaitMutex(memMutex, 0))
                            {
                                break;
                            }
                            Thread.Sleep(SLEEP_INTERVAL);
                        }

                        //情報共有を全てクリア（ログオンに失敗した場合は情報共有対象のデータは不要）
                        UIDClearInfoShare(shareMemName);

                        //ミューテックス開放
                        ReleaseMutex(memMutex);
                    }

                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.UnableToStartLiveError,result);

                    //************************SST表示**************************
                    if (notStartSST)
                    {
                        _equipment.Status.StopStatusCgi(null);
                    }
                    else
                    {
                        _equipment.StartStatus(result, shareMemName, (int)activeX[i].Tag, memMutex);
                    }
                    //***********************************************************
                    return false;
                }
            }

            // SleepInterval is read from the equipment-type settings and used as milliseconds; a
            // non-integer value makes int.Parse throw FormatException.
            System.Threading.Thread.Sleep(int.Parse(_equipment.EquipmentType.GetInfo("SleepInterval")));

            // Set only when at least one normal channel got camera information; it decides whether
            // the multi-live view is started at the end.
            bool liveStart = false;

            for (int i = 0; i < activeX.Length; i++)
            {
                // Every control must belong to this equipment; otherwise ArgumentException is
                // thrown, at a point where the log-on pass has already run.
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                //ダイレクトカメラ方式の場合は、カメラ側のライブを開始する
                if (_equipment.DisplayImage[activeX[i].CameraId] == DisplayImageFlag.DIRECT_CAMERA)
                {
                    // Direct-camera channels are started by the camera's own Live command, with
                    // the same shared-memory arguments and notStartSST false; when the query does
                    // not return OK the channel is skipped without an error.
                    Lorvolin.Bus.Asx.FW.Common.CommandInfo rc = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);

                    if (rc.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.OK)
                    {
                        ILive iLive = (ILive)rc.Command;
                        IVideoActiveX[] ax = new IVideoActiveX[] { activeX[i] };
                        iLive.StartLive(ax, screenNumber, shareMemName, areaNo, memMutex, false);
                    }
                }
                //ダイレクトカメラ方式でない場合（通常時）
                else
                {
                    // Normal channels: the control is configured for the recorder, opened to read
                    // camera information, registered with the multi-live view and closed again;
                    // live is not started on the control itself in this overload.
                    EvVideo backOrgActiveX = (EvVideo)activeX[i].UserControl;

                    //EvVideoCtrl下位変数
                    backOrgActiveX.EleZoom = (UInt32)Display.None;

                    // With a proxy the converted proxy name and port are also set; without one
                    // only the access type changes.
                    if (!_equipment.ProxySetting)
                    {
                        backOrgActiveX.AccessType = (UInt32)ConnectOptions.ASM1000;
                    }
                    else
                    {
                        backOrgActiveX.AccessType = (UInt32)ConnectOptions.ASM1000WithProxy;
                        backOrgActiveX.ProxyName = _equipment.ConvertedProxyName;
                        backOrgActiveX.ProxyPort = _equipment.ProxyPort;
                    }

                    backOrgActiveX.HttpURL = "http://" + _equipment.ConvertedHostName + "/cgi-bin/camera.cgi?UID=" + _equipment.Uid + "&POS=" + activeX[i].ChannelNo.ToString();
                    backOrgActiveX.HttpPort = _equipment.HttpPort;
                    backOrgActiveX.HttpTimeout = 30 * 1000; // 30秒に変更 2013-06-11 改善・強化
                    backOrgActiveX.ShowMode = 0;

                    // decMode depends on the screen count, the first control's Monitor and this
                    // control's LayoutType and QuoridorType; it feeds GetFastPlayMode below.
                    int decMode = FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[i].LayoutType, activeX[i].QuoridorType);

                    // A failed open is the only error in this pass that ends StartLive with false;
                    // the error is recorded through setErrorInfo rather than fired.
                    if (!backOrgActiveX.svOpen())
                    {
                        _equipment.setErrorInfo(NetworkErrorStatus.MultiUnableToStartLiveError, LogOnResult.FAILURE_EQUIPMENT_SIDE, activeX[i].CameraId, false);
                        APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() EvVideoCtrl.GetCameraInfo() Error");
                        return false;
                    }

                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() EvVideoCtrl.StartLive() Start ●area=" + activeX[i].Tag.ToString());
                    int liveStartTime = Environment.TickCount;

                    //マルチライブのモニタ情報登録
                    if (_equipment.AddMonitorInfo(backOrgActiveX.Handle, backOrgActiveX.CameraCh - 1) < 0)
                    {
                        // AddMonitorInfo registers the handle with the zero-based channel
                        // (CameraCh − 1). A negative result removes the registration again and
                        // records the error, logging every camera ID of this call, e.g. ":5:7" for
                        // cameras 5 and 7; liveStart is not set for this channel.
                        _equipment.DelMonitorInfo(backOrgActiveX.Handle);
                        string cameraIds = "";
                        for (int j = 0; j < activeX.Length; j++)
                        {
                            cameraIds += ":";
                            cameraIds += activeX[j].CameraId.ToString();
                        }
                        APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() AddMonitorInfo Error " + cameraIds);
                        _equipment.setErrorInfo(NetworkErrorStatus.MultiUnableToStartLiveError, LogOnResult.FAILURE_EQUIPMENT_SIDE, activeX[i].CameraId, false);
                    }
                    else
                    {
                        // CameraCh is one-based, so channel 1 reads camera information at index 0.
                        UInt32 cameraCh = backOrgActiveX.CameraCh - 1;

                        CameraInfo cameraInfo = backOrgActiveX.GetCameraInfo(cameraCh);

                        if (cameraInfo != null)
                        {
                            // The current monitor is switched to this handle so that FastLiveMode
                            // is set on the shared multi-live view with this handle's entry
                            // current.
                            EvVideo multiLiveUC = (EvVideo)_equipment.getMultiLiveUC();
                            _equipment.SetCurrentMonitor(backOrgActiveX.Handle);

                            // JPEGの時は、デコードを止めない
                            if (cameraInfo.Format == 0)
                            {
                                // Format 0 fixes FastLiveMode at 1; any other format takes the
                                // mode from decMode and the camera's width.
                                multiLiveUC.FastLiveMode = 1;
                            }
                            else
                            {
                                multiLiveUC.FastLiveMode = FrameRateCalculation.GetFastPlayMode(decMode, cameraInfo.WidthResolution);
                            }
                            liveStart = true;
                        }
                        else
                        {
                            // No camera information: the registration is removed and the error
                            // recorded, so this channel does not count toward liveStart.
                            _equipment.DelMonitorInfo(backOrgActiveX.Handle);
                            _equipment.setErrorInfo(NetworkErrorStatus.MultiUnableToStartLiveError, LogOnResult.FAILURE_EQUIPMENT_SIDE, activeX[i].CameraId, false);
                            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() EvVideoCtrl.StartLive() Error");
                        }
                    }

                    //音声受信
                    if (activeX[i].AudioPossibleScreen && _equipment.AudioSetting && _equipment.getMultiLiveUC() != null)
                    {
                        // Audio is enabled only for screens marked AudioPossibleScreen, with audio
                        // set for the equipment and a multi-live view present. The loop stops at
                        // the first device whose ID matches the camera's; from there, no audio, an
                        // audio type without bit 0 set, or a missing view each end it without
                        // enabling anything.
                        _equipment.SetCurrentMonitor(backOrgActiveX.Handle);
                        CameraInfo audioCameraInfo = backOrgActiveX.GetCameraInfo(backOrgActiveX.CameraCh - 1);
                        int numDevice = backOrgActiveX.GetNumDevice();
                        for (uint k = 0; k < numDevice; k++)
                        {
                            DeviceInfo devinfo = backOrgActiveX.GetDeviceInfo(k);
                            if (devinfo != null && audioCameraInfo.DeviceID == devinfo.DeviceID)
                            {
                                // 一致したデバイスで音声が有れば再生を行う。
                                if (backOrgActiveX.GetNumAudios(k) <= 0)
                                {
                                    break;
                                }
                                CALRIVEX.Lib.VIApi.AudioInfo audioInfo = backOrgActiveX.GetAudioInfo(k, 0);
                                // 圧縮音声の場合のみ再生
                                if (audioInfo == null || (audioInfo.Type & 1) == 0)
                                {
                                    break;
                                }
                                EvVideo multiLiveUC = (EvVideo)_equipment.getMultiLiveUC();
                                if (multiLiveUC == null)
                                {
                                    break;
                                }
                                // Receiving is enabled for this handle, then this control's volume
                                // and mute are copied onto the multi-live view and receiving is
                                // switched on.
                                multiLiveUC.MultiAudioRcvEnable(backOrgActiveX.Handle);
                                multiLiveUC.VolumeLevel = backOrgActiveX.VolumeLevel;
                                multiLiveUC.Mute = backOrgActiveX.MuteLevel;
                                multiLiveUC.AudioRcvEnable = 1;
                                break;
                            }
                        }
                    }

                    // The control is closed on every path that reaches here, whether or not its
                    // registration succeeded.
                    backOrgActiveX.svClose();

                    liveStartTime = Environment.TickCount - liveStartTime;
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() EvVideoCtrl.StartLive() End time=" + liveStartTime);

                    //ネットワーク故障診断
                    _equipment.HealthCheckResult = HealthCheckStatus.UNABLE_TO_CHECK; // ライブ起動成功で、疎通できないので、診断不可
                }
            }

            //マルチライブ開始
            if (liveStart && _equipment.MultiLiveState == 0)
            {
                // The multi-live view is started only when it is not running (MultiLiveState 0)
                // and at least one channel was registered. A non-zero StartMultiLive result is
                // recorded with camera ID 0.
                APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() _equipment.StartMultiLive()");
                if (_equipment.StartMultiLive() != 0)
                {
                    _equipment.setErrorInfo(NetworkErrorStatus.MultiUnableToStartLiveError, LogOnResult.FAILURE_EQUIPMENT_SIDE, 0, false);
                }
            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End time=" + startTime);
            // true also covers channels that failed registration or camera information, which were
            // only recorded through setErrorInfo; only a failed log-on or a failed open return
            // false.
            return true;
        }

        /// <summary>
        ///         ライブ映像の開始（条件用　ダイレクトカメラ方式からの読み出しのみ）
        /// </summary>
        /// <param name="activeX">ActiveXコントロール</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns></returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // Starts live directly on each control, with no shared memory and no recorder log-on
            // in this method. All controls are marked LIVE_START first; after the SleepInterval
            // pause each is configured, given decode memory for the screen count and started.
            // Returns true whenever nothing throws, even when a control fails to start.
            int startTime = Environment.TickCount;
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Start");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            for (int i = 0; i < activeX.Length; i++)
            {
                activeX[i].Status = VideoActiveXStatus.LIVE_START;
            }

            //AreaNoの異なるあるビューワーが先に動いていたときに差分がわからなくなるので、
            //エリア情報が書き込まれるのを待つようにスリープを入れた。
            System.Threading.Thread.Sleep(int.Parse(_equipment.EquipmentType.GetInfo("SleepInterval")));

            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                //ダイレクトカメラ方式の場合は、ここでのログオン処理は行なわない
                if (_equipment.DisplayImage[activeX[i].CameraId] == DisplayImageFlag.DIRECT_CAMERA)
                {
                    // Direct-camera channels are forwarded to the camera's two-argument StartLive.
                    Lorvolin.Bus.Asx.FW.Common.CommandInfo rc = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);

                    if (rc.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.OK)
                    {
                        ILive iLive = (ILive)rc.Command;
                        IVideoActiveX[] ax =new IVideoActiveX[]{activeX[i]};
                        iLive.StartLive(ax,screenNumber);
                    }
                }
                else
                {
                    #region コメント
                    /*
                    0:モード1のスロットルデコード FastLiveMode(0):OFF
                    1:モード2のスロットルデコード FastLiveMode(1):ON(x1)
                    2:モード2のスロットルデコード FastLiveMode(2):ON(x2)
                    3:モード2のスロットルデコード FastLiveMode(3):ON(x3)
                    4:モード2のスロットルデコード FastLiveMode(4):ON(x4)
                    5:モード2のスロットルデコード FastLiveMode(5):ON(1/2)
                    6:モード2のスロットルデコード FastLiveMode(6):ON(1/3)
                    7:モード2のスロットルデコード FastLiveMode(7):ON(1/4)
                    */
                    #endregion コメント
                    EvVideo backOrgActiveX = (EvVideo)activeX[i].UserControl;

                    //EvVideoCtrl下位変数
                    backOrgActiveX.EleZoom = (UInt32)Display.None;

                    if (!_equipment.ProxySetting)
                    {
                        backOrgActiveX.AccessType = (UInt32)ConnectOptions.ASM1000;
                    }
                    else
                    {
                        backOrgActiveX.AccessType = (UInt32)ConnectOptions.ASM1000WithProxy;
                        backOrgActiveX.ProxyName = _equipment.ConvertedProxyName;
                        backOrgActiveX.ProxyPort = _equipment.ProxyPort;
                    }

                    backOrgActiveX.HttpURL = "http://" + _equipment.ConvertedHostName + "/cgi-bin/camera.cgi?UID=" + _equipment.Uid + "&POS=" + activeX[i].ChannelNo.ToString();
                    backOrgActiveX.HttpPort = _equipment.HttpPort;
                    backOrgActiveX.HttpTimeout = 30 * 1000; // 30秒に変更 2013-06-11 改善・強化
                    backOrgActiveX.ShowMode = 0;

                    // Decode memory per screen count comes from the equipment-type settings;
                    // supported counts are 1–7, 9, 10, 12, 13, 16, 25, 36, 49 and 64, and any
                    // other, such as 8, throws ArgumentException before the control is opened.
                    int decodeMemorySize;
                    switch (screenNumber) //★新規追加 2012/12/03
                    {
                        case 1:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenSetDecodeMemory"));
                            break;
                        case 4:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenSetDecodeMemory"));
                            break;
                        case 6:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenSetDecodeMemory"));
                            break;
                        case 9:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenSetDecodeMemory"));
                            break;
                        case 12:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenSetDecodeMemory"));
                            break;
                        case 16:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenSetDecodeMemory"));
                            break;
                        case 25:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenSetDecodeMemory"));
                            break;
                        case 36:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenSetDecodeMemory"));
                            break;
                        case 49:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenSetDecodeMemory"));
                            break;
                        case 64:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenSetDecodeMemory"));
                            break;
                        //2013/10/17
                        case 2:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("TwoScreenSetDecodeMemory"));
                            break;
                        case 5:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("FiveScreenSetDecodeMemory"));
                            break;
                        case 3:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenSetDecodeMemory"));
                            break;
                        case 7:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenSetDecodeMemory"));
                            break;
                        case 10:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenSetDecodeMemory"));
                            break;
                        case 13:
                            decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenSetDecodeMemory"));
                            break;
                        default:
                            throw new ArgumentException("画面数1,4,9,16以外の値が渡されました。");
                    }
                    // The decode memory is set before svOpen, with 1 as the second argument.
                    backOrgActiveX.SetDecodeMemory(decodeMemorySize, 1);

                    int decMode = FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[i].LayoutType, activeX[i].QuoridorType);

                    // If the open fails or no camera information comes back, FastLiveMode keeps
                    // its previous value and live is still started below; unlike the other
                    // overload, the mode is set on this control itself.
                    if (backOrgActiveX.svOpen())
                    {
                        UInt32 cameraCh = backOrgActiveX.CameraCh - 1;

                        CameraInfo cameraInfo = backOrgActiveX.GetCameraInfo(cameraCh);

                        if (cameraInfo != null)
                        {
                            backOrgActiveX.FastLiveMode = FrameRateCalculation.GetFastPlayMode(decMode, cameraInfo.WidthResolution);
                        }
                    }

                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() EvVideoCtrl.StartLive() Start");
                    int liveStartTime = Environment.TickCount;

                    // A non-zero result fires the error event at once, but the loop continues with
                    // the next control.
                    if (backOrgActiveX.StartLive(0, 0) != 0)
                    {
                        _equipment.FireNetworkErrorEvent(NetworkErrorStatus.MultiUnableToStartLiveError, LogOnResult.FAILURE_EQUIPMENT_SIDE);
                    }

                    liveStartTime = Environment.TickCount - liveStartTime;
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() EvVideoCtrl.StartLive() End time=" + liveStartTime);

                    //ネットワーク故障診断
                    _equipment.HealthCheckResult = HealthCheckStatus.UNABLE_TO_CHECK; // ライブ起動成功で、疎通できないので、診断不可
                }

            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End time=" + startTime);
            return true;
        }

        /// <summary>
        /// ライブ取得間隔と描画間隔を定数から内部変数にSetする。
        /// </summary>
        /// <param name="customMode">常時フレームレート時のみ1を指定。</param>
        /// <param name="screenNumber">分割画面数</param>
        /// <param name="imageAcquireInterval">画像取得間隔</param>
        /// <param name="imageShowInterval">画像描画間隔</param>
        private void GetImageInterval(int customMode, int screenNumber ,out int imageAcquireInterval, out int imageShowInterval)
        {

            //Asr500_LiveComponent用変数
            int backupAcq, backupPaint;

            // customMode 0 derives both intervals from the equipment's frame rate, so acquire and
            // show intervals are equal; any other value reads them per screen count from the
            // settings, with the same supported counts as the decode-memory table.
            if (customMode == CustomModeOFF)
            {
                //1画面 フレームレートからの定数設定
                backupAcq = backupPaint = GetAreaFrameRate(screenNumber, _equipment.Asr500FrameRate, _equipment.MonitorUseFlag);
            }
            else
            {
                switch (screenNumber)
                {
                    case 1:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenLiveImageShowInterval"));
                        break;
                    case 4:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenLiveImageShowInterval"));
                        break;
                    case 6:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenLiveImageShowInterval"));
                        break;
                    case 9:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenLiveImageShowInterval"));
                        break;
                    case 12:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenLiveImageShowInterval"));
                        break;
                    case 16:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenLiveImageShowInterval"));
                        break;
                    case 25:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenLiveImageShowInterval"));
                        break;
                    case 36:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenLiveImageShowInterval"));
                        break;
                    case 49:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenLiveImageShowInterval"));
                        break;
                    case 64:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenLiveImageShowInterval"));
                        break;
                    //2013/10/17
                    case 2:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("TwoScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("TwoScreenLiveImageShowInterval"));
                        break;
                    case 5:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("FiveScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("FiveScreenLiveImageShowInterval"));
                        break;
                    case 3:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenLiveImageShowInterval"));
                        break;
                    case 7:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenLiveImageShowInterval"));
                        break;
                    case 10:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenLiveImageShowInterval"));
                        break;
                    case 13:
                        backupAcq = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenLiveImageAcquireInterval"));
                        backupPaint = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenLiveImageShowInterval"));
                        break;
                    default:
                        throw new ArgumentException("画面数1,4,9,16以外の値が渡されました。");
                }
            }

            // An unsupported screen count throws before these assignments, so both out values
            // always come from the same branch.
            imageAcquireInterval = backupAcq;
            imageShowInterval = backupPaint;
        }

        /// <summary>
        /// 各表示地域のフレームレートの計算
        /// 1/2以上の設定を繰り上げ防止
        /// </summary>
        /// <param name="screenNumber"></param>
        /// <param name="allFrameRate"></param>
        /// <returns></returns>
        private static int GetAreaFrameRate(int screenNumber, int allFrameRate, bool monitorUseFlag)
        {
            // Milliseconds between frames for one area when the total frame rate is shared by all
            // areas. Example: 30 fps over 4 screens gives 7.5 fps per area, 1 / 7.5 × 1000 =
            // 133.33, truncated by the int cast to 133; with monitorUseFlag the value doubles to
            // 266.
            int imageAcquireInterval = (int)((1.0f / ((float)allFrameRate / (float)screenNumber)) * 1000.0f);

            if (monitorUseFlag)
            {
                //高解像度設定
                imageAcquireInterval = imageAcquireInterval * 2;
            }

            return imageAcquireInterval;
        }

        /// <summary>
        /// マスクCGI送信
        /// </summary>
        /// <param name="activeX">ActiveXコントロールの配列</param>
        /// <param name="MaskStatus">マスク表示変換</param>
        /// <returns>0:失敗</returns>
        private bool SendMaskCgi(IVideoActiveX[] activeX, string MaskStatus)
        {
            // Each control's channel is overwritten in _mask, then the CGI goes out only if the
            // mask is not all off. Returns the CGI's boolean result, or false when nothing was
            // sent, the health check status is CHECK_IMPOSIBLE, or a WebException occurred; other
            // exceptions propagate.
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.SendMaskCgi()");

            for (int i = 0; i < activeX.Length; i++)
            {
                // Insert then Remove replaces one character: with "0000", channel 3 and "1",
                // Insert at index 2 gives "00100" and Remove at index 3 drops the shifted old
                // character, leaving "0010". A ChannelNo of 0 or beyond the mask length makes
                // Insert or Remove throw ArgumentOutOfRangeException.
                _mask = _mask.Insert(activeX[i].ChannelNo - 1, MaskStatus);
                _mask = _mask.Remove(activeX[i].ChannelNo, 1);
            }
            if (_mask != _allChOffMask)
            {
                // The connection uses the host and proxy names as configured, not the converted
                // ones used in the video URL; the mask is sent with the equipment's Uid, a fixed
                // literal and a random value from CgiSender.
                HttpConnection input = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.SslFlag, false);// SSL対応
                if (_equipment.HealthCheckResult != HealthCheckStatus.CHECK_IMPOSIBLE)
                {
                    try
                    {
                        //マスクのCGI送信（ランプ制御）
                        return (bool)CgiSender.Instance.CallCgi(input, "ASR500_Mask_Cgi", new string[] { _equipment.Uid, "AS60_UNKNOWN", _mask, CgiSender.GetRandomValue });
                    }
                    catch (WebException ex)
                    {
                        //CGIに対応したファームでない場合のため例外が発生する場合がある。なにもしない。
                        APLog.Print("Asr500", APLog.LogLevel.DEBUG, "マスクCGI送信のキャッチ=" + ex.ToString());
                    }
                }
            }

            return false;

        }

        /// <summary>
        ///         ライブ映像の終了（情報共有付き）
        /// </summary>
        /// <param name="activeX">ActiveXコントロール</param>
        /// <param name="networkErrorStatus">ネットワークエラー情報</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="procNo">接続プロセス</param>
        /// <param name="memMutex">ミューテックス名</param>
        /// <param name="statusReset">true:ステータス情報を初期化する</param>
        /// <returns>return false:処理失敗</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset)
        {
            // procNo here is a process number 0–3, combined directly with each control's Tag,
            // whereas StartLive derives the process from a shared-memory area number. MaskOff is
            // sent for every channel first, then each control is torn down and its area logged off
            // through shared memory; statusReset replaces the status data with a new
            // StatusInfoData at the end.
            int startTime = Environment.TickCount;
            int imgNo = 0;
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Start");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //マスクのCGI送信（全ch表示以外に切り替え）
            SendMaskCgi(activeX, MaskOff);

            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                //ダイレクトカメラ方式の場合は、カメラ側のライブを終了する
                if (_equipment.DisplayImage[activeX[i].CameraId] == DisplayImageFlag.DIRECT_CAMERA)
                {
                    // Direct-camera channels are stopped by the camera's own Live command, and
                    // this recorder's area is then still logged off, matching the recorder log-on
                    // StartLive made for them.
                    Lorvolin.Bus.Asx.FW.Common.CommandInfo rc = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);

                    if (rc.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.OK)
                    {
                        ILive iLive = (ILive)rc.Command;
                        IVideoActiveX[] ax = new IVideoActiveX[] { activeX[i] };
                        iLive.StopLive(ax, networkErrorStatus, shareMemName, procNo, memMutex, false);
                    }

                    //情報共有対象プロセスのエリア番号を取得
                    imgNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    //機器ログオフ
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, imgNo, memMutex);
                }
                else
                {
                    // Normal channels were registered with the multi-live view rather than started
                    // on the control, so stopping clears that view's image for this handle and
                    // removes the registration.
                    EvVideo backOrgActiveX = (EvVideo)activeX[i].UserControl;
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() EvVideoCtrl.StopLive() Start");
                    int liveStopTime = Environment.TickCount;

                    // マルチライヴビューが起動しているかチェックする
                    IVideoActiveX multiLiveUC = _equipment.getMultiLiveUC();
                    // The current monitor is set to this handle before ClearImage, and both are
                    // skipped when no multi-live view exists; the registration is removed either
                    // way.
                    if (multiLiveUC != null)
                    {
                        _equipment.SetCurrentMonitor(backOrgActiveX.Handle);
                        ((CALRIVEX.Lib.EvApi.UserEvAPI)multiLiveUC).ClearImage();
                    }

                    _equipment.DelMonitorInfo(backOrgActiveX.Handle);
                    liveStopTime = Environment.TickCount - liveStopTime;
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() EvVideoCtrl.StopLive() End time=" + liveStopTime + " area=" + activeX[i].Tag);
                    // The status returns to LIVE_WAIT before the log-off, so it changes even if
                    // the log-off throws. Mapping example for the log-off: procNo 1 and Tag 3 give
                    // shared-memory area 7.
                    activeX[i].Status = VideoActiveXStatus.LIVE_WAIT;

                    //情報共有対象プロセスのエリア番号を取得
                    imgNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    //機器ログオフ
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, imgNo, memMutex);
                }
            }

            if (statusReset)
            {
                _equipment.Status.Data = new StatusInfoData();
            }
            startTime = Environment.TickCount - startTime;
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() End time=" + startTime);

            return true;
        }

        /// <summary>
        ///         ライブ映像の終了（１画面 情報共有無し）
        /// </summary>
        /// <param name="activeX">ActiveXコントロール</param>
        /// <param name="networkErrorStatus">ネットワークエラー情報</param>
        /// <returns>return false:処理失敗</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // Counterpart of the two-argument StartLive: each normal control is stopped and
            // cleared directly, direct-camera channels are forwarded, and after the loop
            // RecorderLogOff runs once without shared memory or mutex.
            int startTime = Environment.TickCount;
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Start");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //マスクのCGI送信（全ch表示以外に切り替え）
            SendMaskCgi(activeX, MaskOff);

            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                //ダイレクトカメラ方式の場合は、ここではログオフ処理を行なわない
                if (_equipment.DisplayImage[activeX[i].CameraId] == DisplayImageFlag.DIRECT_CAMERA)
                {
                    Lorvolin.Bus.Asx.FW.Common.CommandInfo rc = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);

                    if (rc.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.OK)
                    {
                        ILive iLive = (ILive)rc.Command;
                        IVideoActiveX[] ax = new IVideoActiveX[] { activeX[i] };
                        iLive.StopLive(ax, networkErrorStatus);
                    }
                }
                else
                {
                    EvVideo backOrgActiveX = (EvVideo)activeX[i].UserControl;
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() EvVideoCtrl.StopLive() Start");
                    int liveStopTime = Environment.TickCount;
                    backOrgActiveX.StopLive();
                    liveStopTime = Environment.TickCount - liveStopTime;
                    APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() EvVideoCtrl.StopLive() End time=" + liveStopTime);
                    activeX[i].Status = VideoActiveXStatus.LIVE_WAIT;

                    backOrgActiveX.ClearImage();
                }
            }

            _equipment.RecorderLogOff(networkErrorStatus);

            startTime = Environment.TickCount - startTime;
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() End time=" + startTime);

            return true;
        }

        /*****************************************************************
        ▲▲▲▲▲▲▲ダイレクトカメラ方式カスタマイズ2014/3/25▲▲▲▲▲▲▲
        *****************************************************************/
        #endregion

        /// <summary>
        /// エリア番号×接続プロセス⇒共有メモリ用エリア番号
        /// </summary>
        /// <param name="procNo">接続プロセス</param>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>共有メモリ用エリア番号</returns>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // Adds the process's base offset of 0, 4, 32 or 36. Within-process area numbers whose
            // column (areaNo % 8) is 0–3 land in that process's own slots, e.g. process 1 with
            // area 9 gives 13, and 13 % 8 = 5 lies in process 1's half of row 1. An unknown procNo
            // returns 0.
            int shareMemAreaNo = 0;

            switch (procNo)
            {
                case 0:
                    shareMemAreaNo = areaNo;
                    break;
                case 1:
                    shareMemAreaNo = areaNo + 4;
                    break;
                case 2:
                    shareMemAreaNo = areaNo + 32;
                    break;
                case 3:
                    shareMemAreaNo = areaNo + 36;
                    break;
            }

            return shareMemAreaNo;
        }

        /// <summary>
        /// 集中ヘルスチェックのステータス設定
        /// </summary>
        /// <param name="HealthCheckResult">ステータス</param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            // Overwrites the equipment's health-check status, which SendMaskCgi tests against
            // CHECK_IMPOSIBLE before sending and StartLive sets to UNABLE_TO_CHECK after each
            // normal channel.
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "LiveComponent.HealthCheckStatusSet()");
            _equipment.HealthCheckResult = HealthCheckResult;
        }

        #region ライオブジェクトフレームレート2020.06.30

        /*****************************************************************
        ▼▼▼▼▼▼▼ライブオブジェクトフレームレートカスタマイズ2020/06/30▼▼▼▼▼▼▼
        *****************************************************************/
        /// <summary>
        /// 現在のインスタンスのカレントモニタ/ウインドウハンドル/モニタヘデータ管理テーブルのインデックスを設定する
        /// </summary>
        /// <param name="WindowHandle">カレントモニタ/ウインドウハンドル</param>
        /// <returns>
        ///          0 : 指定ハンドルのモニタ/ウインドウハンドルの情報が存在しない
        ///         -1 : 管理対象を超えている
        ///  正数       : 指定ハンドルの情報が存在する
        /// </returns>
        public int setASR500CurrentMonitor(nint WindowHandle)
        {
            // Delegates to the equipment component, so the current monitor set here is the same
            // one StartLive and StopLive switch on that object.
            return _equipment.SetCurrentMonitor(WindowHandle);
        }

        /// <summary>
        /// マルチビュー起動判断のメソッド
        /// 引数が無い場合はどこがマルチだろうが、見に行く
        /// </summary>
        /// <returns>マルチビュー起動は</returns>
        public IVideoActiveX getASR500MultiLiveUC()
        {
            // Returns the equipment component's multi-live view, which may be null; StopLive and
            // the audio path in StartLive test for null before using it.
            return _equipment.getMultiLiveUC();
        }

        /*****************************************************************
        ▲▲▲▲▲▲▲ライブオブジェクトフレームレートカスタマイズ2020/06/30▲▲▲▲▲▲▲
        *****************************************************************/

        #endregion

        public void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey)
        {}
    }
}
