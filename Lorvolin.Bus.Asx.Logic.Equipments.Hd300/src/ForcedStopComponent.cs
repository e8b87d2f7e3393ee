/*
 * Stops every HD video control of one recorder when it has to be shut down by force, and decides
 * how far the recorder itself is logged off. Both ForcedStop overloads first cancel the
 * equipment's Live and Play commands if they are running, then stop, clear and hide each control
 * in turn. The overload with shared memory maps each control's area to a shared-memory area number
 * and, while holding the shared-memory mutex, clears that area's logoff permission. It releases
 * the recorder's UID only when no other area still uses the same equipment. The overload without
 * shared memory ends with one full logoff after the loop.
 */
using System;
using System.Text;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using AxHDVIDEOLib;
using System.IO;
using System.Threading;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// 強制停止処理インタフェース
    /// 強制停止処理を行います
    /// </summary>
    public class ForcedStopComponent : IForcedStop
    {
        #region フィールド
        /// <summary>
        /// Recorder this component acts on. The constructor casts the given IEquipment to
        /// Hd300Component, so passing any other equipment type fails there with
        /// InvalidCastException.
        /// </summary>
        private Hd300Component _equipment;
        #endregion

        #region メソッド
        /// <summary>
        /// ログオフ(中身出し)
        /// （情報共有を確認して、設定値「0」の場合のみログオフ）
        /// </summary>
        /// <param name="networkErrorStatus"></param>
        /// <param name="shareMemPtr">共有メモリのbyte型アドレス</param>
        /// <param name="areaNo">areaNo</param>
        /// <param name="memMutex">共有メモリ排他Mutex</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus,
            SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            // ネットワーク障害 終結処理修正 2011-08-19 ------>>>>>>
            bool isLogOffError = false;
            // ネットワーク障害 終結処理修正 2011-08-19 <<<<<<------

            try
            {
                // Sorts the stop reason into two groups. The four logoff-class reasons set
                // isLogOffError. Every other value, including values not listed here, leaves it
                // false and leads to a logoff call below.
                switch (networkErrorStatus)
                {
                    case NetworkErrorStatus.FtpError:
                    case NetworkErrorStatus.CgiError:
                    case NetworkErrorStatus.CabinetMemoryError:
                    case NetworkErrorStatus.NetworkAlive:
                    case NetworkErrorStatus.StreamError:
                    case NetworkErrorStatus.StreamStop:
                    case NetworkErrorStatus.CgiResultTimeOut:
                    case NetworkErrorStatus.StreamRelived:
                        break;
                    case NetworkErrorStatus.FtpRelived:
                        break;

                    // ログオフ系
                    case NetworkErrorStatus.ReceiveNotReturn:
                    case NetworkErrorStatus.CgiLogOffError:
                    case NetworkErrorStatus.StreamRelivedError:
                    case NetworkErrorStatus.CabinetLockError:
                        isLogOffError = true;
                        break;
                }

                // Normal reasons: this area gives up its logoff permission first, and then the
                // shared memory decides whether another area still needs the recorder.
                if (!isLogOffError)
                {
                    // 共有メモリの排他Mutex取得
                    WaitMutex(memMutex);
                    // Declared outside the try block so the search result survives the finally
                    // block that releases the mutex.
                    long dataUseEqId;
                    try
                    {

                    //　エリアNo.が解放機器が使ったエリアの「ログオフ許可」を「0」にしてから、同じ機器の他のエリアを探す。
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemPtr, this._equipment.EquipmentId, areaNo, 0);
                    // The search runs after this area was set to 0, so its result already reflects
                    // the release. Setting and searching happen within one hold of the mutex, so
                    // other processes cannot change the areas between the two steps.
                    dataUseEqId = SharedMemoryComponent.EquipmentIDSearch(shareMemPtr, this._equipment.EquipmentId);
                    }
                    finally
                    {
                        // 共有メモリの排他Mutex解放
                        ReleaseMutex(memMutex);
                    }

                    // A positive result is taken to mean another area still uses this recorder, so
                    // only status polling stops and the UID is kept. Otherwise RecorderLogOff
                    // stops polling and also releases the UID.
                    if (dataUseEqId > 0)
                    {
                        _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                    }
                    else
                    {
                        _equipment.RecorderLogOff(networkErrorStatus);
                    }
                }
                else
                {
                    // 共有メモリの排他Mutex取得
                    WaitMutex(memMutex);
                    // Logoff-class reasons never call a logoff here. The area's permission is
                    // cleared only when two or more areas of the same recorder are counted, so
                    // when this is the only area its entry is left as it is.
                    try
                    {

                    // 「該当機器の数」が「２」以上の場合、解放機器が使ったエリアの「ログオフ許可」を「0」にする。
                    if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemPtr, this._equipment.EquipmentId) > 1)
                    {
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemPtr, this._equipment.EquipmentId, areaNo, 0);
                    }
                    }
                    finally
                    {
                        // 共有メモリの排他Mutex解放
                        ReleaseMutex(memMutex);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then handed to ExceptionManager. By this point the inner
                // finally blocks have already released the mutex.
                APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR,
                    "ForcedStopComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Mutex取得処理
        /// </summary>
        /// <param name="mutex">Mutex</param>
        /// <returns>
        /// WaitOneで待てた場合はtrue、以外はfalse（待てていない）</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            // ネットワーク障害 終結処理修正 2011-08-19 ------>>>>>>
            try
            {
                if (mutex != null)
                {
                    // WaitOne without a timeout blocks until the mutex is free. A null mutex skips
                    // locking and returns false, and the callers in this class still go on with
                    // the shared-memory step.
                    return mutex.WaitOne();
                }
            }
            catch (AbandonedMutexException ex)
            {
                // ネットワーク障害 終結処理修正 2011-08-19 <<<<<<------
                APLog.Print("Program.WaitMutex", APLog.LogLevel.ERROR, ex.ToString());
            }
            // Reached for a null mutex, or after an AbandonedMutexException has been logged. In
            // the abandoned case .NET still gives ownership to the waiting thread, so the later
            // ReleaseMutex call still pairs with this wait.
            return false;
        }

        /// <summary>
        /// Mutex解放処理
        /// </summary>
        /// <param name="mutex">Mutex</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // ネットワーク障害 終結処理修正 2011-08-19 ------>>>>>>
            try
            {
                if (mutex != null)
                {
                    // Has to run on the thread that acquired the mutex.
                    // RecorderLogOffWithInfoShare calls it in finally blocks, right after
                    // WaitMutex on the same thread.
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                // ネットワーク障害 終結処理修正 2011-08-19 <<<<<<------
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.ERROR, ex.ToString());
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        public ForcedStopComponent(IEquipment equipment)
        {
            this._equipment = (Hd300Component)equipment;
        }
        #endregion

        #region インタフェースメンバ
        #region IForcedStop メンバ

        /// <summary>
        /// 強制停止処理
        /// </summary>
        /// <remarks>termProcessから<br />監視停止処理を行います</remarks>
        /// <param name="activeX">使用するActiveX</param>
        /// <param name="shareMemPtr">共有メモリのbyte型アドレス</param>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="memMutex">共有メモリ排他Mutex</param>
        /// <param name="networkErrorStatus">強制停止理由</param>
        unsafe public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemPtr, int procNo, Mutex memMutex, NetworkErrorStatus networkErrorStatus)
        {
            // ネットワーク障害 終結処理修正 2011-08-19 ------>>>>>>
            int shareMemAreaNo = 0;
            // ネットワーク障害 終結処理修正 2011-08-19 <<<<<<------

            //2012/06/21 ライブ監視の映像取得処理を開始した機器がネットワーク障害に遭遇した場合は
            //必ず「取得の開始」かつ「何か他に開始した処理がないか」確認して問題なければ停止処理
            //を行うよう修正。--->>>>>>>>>>>>>>>>>>
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "ForcedStopComponent.ForcedStop() Start");

            // A null array throws before anything is stopped. An empty array passes this check and
            // skips the loop, so this overload then performs no logoff at all.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // 開放機器がライブ監視を開始しているか確認（ステータス確認は取得後に各処理で行うことにする、ステータス確認は次のエラーの発生状況により取得するかしないか決める）
            CommandInfo comInfoLive = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, "Live", null);
            // Only a Live command in OK state is touched; its mask is cleared before any control
            // is stopped.
            if (comInfoLive.CommandStatus == CommandStatus.OK)
            {
                LiveComponent liveCom = (LiveComponent)comInfoLive.Command;
                liveCom.ClearMask();
            }


            // 開放機器が素振データアクセス中か確認
            CommandInfo comInfoPlay = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, "Play", null);
            // Playback that is running for this recorder is stopped the same way, also before the
            // controls.
            if (comInfoPlay.CommandStatus == CommandStatus.OK)
            {
                PlayComponent playCom = (PlayComponent)comInfoPlay.Command;
                playCom.ForcedPlayStop();
            }
            // 追加 2013/03/18 メインTに不具合を通知し、異機種のActivexエラー通知の修正を依頼 ------>>>>>

            for (int i = 0; i < activeX.Length; i++)
            {
                // Every control has to belong to this recorder. A mismatch throws in the middle of
                // the loop, after the earlier controls were already stopped and logged off.
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                // The hosted ActiveX has to be an HDVideo; the cast throws for any other control.
                HDVideo _Player = (HDVideo)activeX[i].AxHost;

                // Live streaming stops first. Then the control's Tag, which has to hold a boxed
                // int, is mapped together with procNo to a shared-memory area, and the logoff
                // decision is made once per control through RecorderLogOffWithInfoShare.
                _Player.StopLive();

                // ネットワーク障害 終結処理修正 2011-08-18 ------>>>>>>
                shareMemAreaNo = this.areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                // 情報共有を確認して、ログオフする。
                RecorderLogOffWithInfoShare(networkErrorStatus, shareMemPtr, shareMemAreaNo, memMutex);

                // ネットワーク障害 終結処理修正 2011-08-18 <<<<<<------
                try
                {
                    // Clearing the image is best effort: its exceptions are only logged, so the
                    // status update below still runs.
                    _Player.ClearImage();
                }
                catch (Exception ex)
                {
                    APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR,
                        "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                }

                // The control is marked hidden whether or not clearing the image succeeded.
                activeX[i].Status = VideoActiveXStatus.NonDisplay;
            }
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "ForcedStopComponent.ForcedStop() End");

            // Returns true whenever the loop finishes; failures reach the caller as exceptions
            // instead.
            return true;
        }

        /// <summary>
        /// 強制停止処理
        /// </summary>
        /// <remarks>termProcessから<br />監視停止処理を行います</remarks>
        /// <param name="activeX">使用するActiveX</param>
        /// <param name="networkErrorStatus">強制停止理由</param>
        public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "ForcedStopComponent.ForcedStop() Start");
            // Same null check and command shutdown as the shared-memory overload, but without any
            // area bookkeeping.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // 開放機器がライブ監視を開始しているか確認（ステータス確認は取得後に各処理で行うことにする、ステータス確認は次のエラーの発生状況により取得するかしないか決める）
            CommandInfo comInfoLive = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, "Live", null);
            if (comInfoLive.CommandStatus == CommandStatus.OK)
            {
                LiveComponent liveCom = (LiveComponent)comInfoLive.Command;
                liveCom.ClearMask();
            }

            // 開放機器が素振データアクセス中か確認
            CommandInfo comInfoPlay = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, "Play", null);
            if (comInfoPlay.CommandStatus == CommandStatus.OK)
            {
                PlayComponent playCom = (PlayComponent)comInfoPlay.Command;
                playCom.ForcedPlayStop();
            }
            // 追加 2013/03/18 メインTに不具合を通知し、異機種のActivexエラー通知の修正を依頼 ------>>>>>

            for (int i = 0; i < activeX.Length; i++)
            {
                // Same check as in the other overload. A mismatch here throws before the final
                // logoff, so the recorder stays logged on.
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                HDVideo _Player = (HDVideo)activeX[i].AxHost;
                _Player.StopLive();
                try
                {
                    _Player.ClearImage();
                }
                catch (Exception ex)
                {
                    APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR,
                        "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                }
                activeX[i].Status = VideoActiveXStatus.NonDisplay;
            }


            // 機器の終結処理       
            _equipment.RecorderLogOff(NetworkErrorStatus.ReceiveNotReturn);

            // The logoff just above passes ReceiveNotReturn, which RecorderLogOff treats as a full
            // logoff: polling stops and the UID is released, whatever networkErrorStatus was
            // passed in. It also runs when the array is empty.
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "ForcedStopComponent.ForcedStop() End");
            return true;
        }
        /// <summary>
        /// エリアNo.を情報共有エリアNo.に変換します。
        /// </summary>
        /// <remarks></remarks>
        /// <param name="procNo"></param>
        /// <param name="areaNo"></param>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // A procNo without its own case falls through and returns 0.
            int _rtn = 0;

            // Each process number adds its own offset to the area number. For example, procNo 2
            // with area 3 gives 3 + 32 = 35, procNo 1 with area 3 gives 7, and procNo 0 keeps the
            // area number as it is.
            switch (procNo)
            {
                // Main
                case 0:
                    _rtn = areaNo;
                    break;
                case 1:
                    _rtn = areaNo + 4;
                    break;
                case 2:
                    _rtn = areaNo + 32;
                    break;
                case 3:
                    _rtn = areaNo + 36;
                    break;
            }

            return _rtn;
        }

        #endregion
        #endregion
    }
}
