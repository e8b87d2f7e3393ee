/*
 * Starts and stops live video from an HD300 recorder on HDVideo controls, using a per-channel mask
 * string that the mask CGI sends to the recorder. Start logs on, sets the shown channels in the
 * mask and sends it, waits, then configures and starts each control. Stop clears those channels in
 * the mask, stops and clears each control, then logs off. The overloads that take a shared-memory
 * name, area number and mutex share one recorder UID across processes through a shared table, and
 * the other overloads log on and off directly. _mask persists between calls, so a channel set by
 * one start stays set until a stop or ClearMask resets it.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Net;
using System.Web;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using AxHDVIDEOLib;

using Fw = Lorvolin.Bus.Asx.FW.APLogLib.APLog;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// Component
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        //-------------------
        //@define
        //-------------------
        #region define
        /// <summary> マスクON </summary>
        private const String MaskOn = "1";

        /// <summary> マスクOFF </summary>
        private const String MaskOff = "0";
        /// <summary> カスタムモードOFF </summary>
        private const int CustomModeOFF = 0;
        /// <summary>画面描画タイマー間隔</summary>
        /// <remarks>スリープ間隔50ms</remarks>
        private const int SLEEP_INTERVAL = 50;
        
        #endregion

        //-------------------
        //@members
        //-------------------
        #region members

        /// <summary>機器情報</summary>
        private Hd300Component _equipment;
        /// <summary>全ch非表示状態のマスク値</summary>
        private string _allChOffMask;
        /// <summary>マスク値</summary>
        private String _mask = string.Empty;
        #endregion

        
        //-------------------
        //@construct
        //-------------------
        #region construct
        #region LiveComponent(constructer)

        public LiveComponent(IEquipment equipment)
        {
            // Construction only logs, casts and builds the two masks. No recorder call is made
            // until StartLive.
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.LiveComponent()");
            // A null equipment passes this cast and leaves both masks empty. Any object that is
            // not an Hd300Component throws InvalidCastException here.
            _equipment = (Hd300Component)equipment;
            // With MaxCameraCount 16 the mask becomes sixteen "0" characters, where index 0 stands
            // for channel 1. The all-off copy taken next is the reference that both ClearMask and
            // SendMaskCgi compare against.
            if (_equipment != null)
            {
                //マスク値に、機器が保持している最大カメラ入力数分'0'を埋めて
                _mask = _mask.PadLeft(_equipment.MaxCameraCount, '0');
            }
            //全ch非表示状態のマスク値
            _allChOffMask = _mask;
        }
        #endregion

        #endregion


        #region ILive メンバ
        #region ClearMask
        /// <summary>
        /// カメラ画像のマスクをクリアします。
        /// </summary>
        public void ClearMask()
        {
            // This resets only the local mask. Nothing is sent to the recorder.
            _mask = _allChOffMask;
        }
        #endregion

        #region infoShareLocalProcCheck
        /// <summary>
        /// 情報共有領域番号からプロシージャ番号を取得
        /// </summary>
        /// <param name="areaNo">情報共有領域</param>
        /// <returns>プロシージャ番号</returns>
        private int infoShareLocalProcCheck(int areaNo)
        {
            // This maps a shared-area number to a procedure number 0 to 3. Below 32, residues 0 to
            // 3 mod 8 give 0 and 4 to 7 give 1. From 32 up, the same split gives 2 and 3. For
            // example, 13 (13 % 8 = 5) gives 1, and 37 (37 % 8 = 5) gives 3.
            int procNo = 0;
            // Negative area numbers stay below 32. Because C# % keeps the sign of the dividend,
            // their residue is 0 or less, so they map to procedure 0.
            if (areaNo < 32)
            {
                if (areaNo % 8 < 4)
                {
                    procNo = 0;
                }
                else
                {
                    procNo = 1;
                }
            }
            else if (areaNo % 8 < 4)
            {
                procNo = 2;
            }
            else
            {
                procNo = 3;
            }
            // The result feeds areaNoToShareMemAreaNo together with each control's Tag when logon
            // stamps the shared table.
            return procNo;
        }
        #endregion

        #region RecorderLogOnWithInfoShare
        /// <summary>
        /// RecorderLogOn(情報共有)
        /// </summary>
        /// <param name="shareMemName">情報共有メモリ名</param>
        /// <param name="areaNo">情報共有領域</param>
        /// <param name="memMutex">情報共有領域ロック用</param>
        /// <param name="activeXList">ライブ対象ActiveX</param>
        /// <returns>ログオン結果</returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex, IVideoActiveX[] activeXList)
        {
            // This value is returned unchanged if anything in the try block throws and control
            // comes back from the catch. Callers then see this initial value rather than a logon
            // result.
            LogOnResult logOnResult = new LogOnResult();
            try
            {
                // The boolean from WaitMutex is not checked. The table is read and written whether
                // or not the lock was obtained.
                WaitMutex(memMutex);
                try
                {

                // Another area (of any process) of the same equipment that already holds a UID
                // above zero lends it; a UID of 0 or less counts as not logged on.
                long procUid = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                //カメラログオン実処理
                if (procUid <= 0)
                {
                    // The UID is cleared before a fresh logon. The loop below writes whatever UID
                    // the equipment holds afterwards, including when RecorderLogOn did not
                    // succeed.
                    _equipment.UID = 0;
                    // This recorder call runs while the mutex is held. Other processes sharing the
                    // table wait on the network logon before they can search or stamp rows.
                    logOnResult = _equipment.RecorderLogOn(LogOnCondition.Normal);
                }
                else
                {
                    // The shared table stores the UID as a long, and it is narrowed to int here by
                    // a plain cast with no range check.
                    _equipment.UID = (int)procUid;
                    // SuccessSpare marks a borrowed UID with no recorder logon. StartLive treats
                    // it the same as Success.
                    logOnResult = LogOnResult.SuccessSpare;
                }

                //情報共有メモリにUIDを保存
                int MemAreaNo = this.infoShareLocalProcCheck(areaNo);

                // Each control's area is stamped with the UID now in use, so a later search by any
                // process finds it.
                foreach (IVideoActiveX activeX in activeXList)
                {
                    // The row comes from two steps. For example, areaNo 13 gives procedure 1, and
                    // a control whose Tag is 2 is then written to row 6 (2 + 4). Tag must unbox to
                    // int, or the cast throws.
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNoToShareMemAreaNo(MemAreaNo, (int)activeX.Tag), _equipment.UID);
                }
                }
                finally
                {
                    // Release sits in finally, so an exception from the logon or the table calls
                    // still frees the lock before the catch below runs.
                    ReleaseMutex(memMutex);
                }
            }
            #region Catch

            catch (Exception ex)
            {
                // Failures are logged at DEBUG and then passed on to ExceptionManager.
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
            #endregion

            // StartLive accepts only Success and SuccessSpare. Any other value makes it raise
            // LogonError and return false.
            return logOnResult;
        }
        #endregion

        #region RecorderLogOffWithInfoShare
        /// <summary>
        /// RecorderLogOff(情報共有)
        /// </summary>
        /// <param name="networkErrorStatus">インターネット接続エラー種別</param>
        /// <param name="shareMemName">情報共有メモリ名</param>
        /// <param name="areaNo">情報共有領域</param>
        /// <param name="memMutex">情報共有領域ロック用</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            try
            {
                // False selects the full path, which always ends in one of the two recorder logoff
                // calls. True only touches the shared table.
                bool shareOffOnly = false;
                // Timeout, connection loss and receive errors take the full logoff path.
                // Not-connected, logon error and capacity-over take the share-only path. Any other
                // status falls through with shareOffOnly false, so it takes the full path too.
                switch (networkErrorStatus)
                {
                    case NetworkErrorStatus.ConnectionTimeOut:     
                    case NetworkErrorStatus.ConnectionLoss:
                    case NetworkErrorStatus.CameraRecvError:
                        break;
                    case NetworkErrorStatus.CameraNotConnection:
                    case NetworkErrorStatus.LogonError:
                    case NetworkErrorStatus.RecorderLogonCapacityOver:
                    case NetworkErrorStatus.CameraLogonCapacityOver:
                        shareOffOnly = true;
                        break;
                }

                // This is the full path. It clears this process's own area first and then searches
                // the rest. When no other holder is found, this process was the last user of the UID.
                if (!shareOffOnly)
                {
                    //-----------------
                    // UIDクリアのみの処理
                    //-----------------
                    WaitMutex(memMutex);
                    long procUid;
                    try
                    {
                    // This area is zeroed before the search, so the search can't find this
                    // process's own row and reports only other holders.
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, 0);
                    procUid = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);
                    }
                    finally
                    {
                        // The lock is released before the recorder logoff below, so the network
                        // call does not hold other processes back. The branch choice rests on the
                        // search result taken under the lock.
                        ReleaseMutex(memMutex);
                    }

                    //カメラログオフ実処理
                    if (procUid <= 0)
                    {
                        // Reached when no row of this equipment still holds a UID above zero, so
                        // this area was the last one using it.
                        _equipment.RecorderLogOff(networkErrorStatus);     //"RecorderLogOff()"を呼ばさせて頂きます。
                    }
                    else
                    {
                        // Reached when another row still holds a UID for this equipment. Those
                        // other rows are left as they are.
                        _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);    //"RecorderLogOffNotReleaseUId()"を呼ばさせて頂きます。
                    }
                }
                else
                {
                    //-----------------
                    // 共有メモリOFFのみの処理
                    //-----------------
                    WaitMutex(memMutex);
                    try
                    {

                    // The area is cleared only while at least one other area still holds a UID. With
                    // one holder or none, it is left as it is on this path. No recorder logoff is
                    // made on this path.
                    if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId) > 1)
                    {
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, 0);
                    }
                    }
                    finally
                    {
                        ReleaseMutex(memMutex);
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                // Same handling as the logon wrapper: a DEBUG log, then ExceptionManager.
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
            #endregion
        }
        #endregion

        #region [WaitMutex]
        /// <summary>
        /// Returns true only when WaitOne acquires the mutex normally. Every caller in this class
        /// ignores the result.
        /// </summary>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A null mutex means no locking at all, and the result is false.
                if (mutex != null)
                    return mutex.WaitOne();
            }
            catch (AbandonedMutexException exc)
            {
                // When WaitOne throws AbandonedMutexException, .NET has already given the mutex to
                // this thread. The caller's finally block therefore still has a held mutex to
                // release, even though false is returned.
                Fw.Print("Program.WaitMutex", APLog.LogLevel.DEBUG, exc.ToString());
            }
            return false;
        }
        #endregion

        #region [ReleaseMutex]
        /// <summary>
        /// Called from finally blocks after WaitMutex. A null mutex makes it a no-op, matching
        /// WaitMutex skipping the lock.
        /// </summary>
        private static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                // This must run on the thread that acquired the mutex. Calling it from any other
                // thread throws ApplicationException, and that exception is not caught here.
                if (mutex != null)
                    mutex.ReleaseMutex();
            }
            catch (AbandonedMutexException exc)
            {
                Fw.Print("Program.ReleaseMutex", APLog.LogLevel.DEBUG, exc.ToString());
            }
        }
        #endregion

        #region StartLive
        /// <summary>
        /// ライブ画面表示開始メソッド
        /// </summary>
        /// <param name="activeX">ライブ対象ActiveX(マルチ画面の場合は配列対応)</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <param name="shareMemPtr">情報共有メモリ用情報ポインタ（マルチ化対応）</param>
        /// <param name="areaNo">情報共有領域（マルチ化対応）</param>
        /// <param name="memMutex">情報共有領域ロック用（マルチ化対応）</param>
        /// <param name="notStartSST"> 二重起動対策フラグ（マルチ化対応）</param>
        /// <returns>成功/失敗</returns>   
        /// <exception cref="IndependException">未登録例外</exception>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, bool notStartSST)
        {
            // The TickCount values here and at the end only feed the elapsed-time log lines.
            // Nothing else reads them.
            int startTick = Environment.TickCount;
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Start");

            int endTick;

            // An empty array still logs on. SendMaskCgi then sends the mask only if an earlier
            // call left a channel on; otherwise StartLive returns false.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //ActiveXステータス設定
            for (int index = 0; index < activeX.Length; ++index)
            {
                // Controls are marked StartingLive before logon. If logon or the mask send fails,
                // the method returns with them still in that state.
                activeX[index].Status = VideoActiveXStatus.StartingLive;
            }

            // ログオン実処理
            LogOnResult logOnResult = this.RecorderLogOnWithInfoShare(shareMemPtr, areaNo, memMutex, activeX);

            // StartStatus is called on both success and failure, so status tracking always learns
            // the logon result. On failure a LogonError network event is raised first.
            if (logOnResult == LogOnResult.Success || logOnResult == LogOnResult.SuccessSpare) // ログオン成功であればログオン成功かを入れて前に進む
            {
                _equipment.StartStatus(logOnResult, shareMemPtr, areaNo, memMutex);
            }
            else // ログオン失敗時はFALSEを入れて前にはいかない
            {
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogonError, logOnResult);
                _equipment.StartStatus(logOnResult, shareMemPtr, areaNo, memMutex);
                // Returns before the mask CGI, so after a failed logon the recorder receives no
                // mask for these channels.
                return false;
            }
            
            // マルチ画面の場合マスク解除
            if (!this.SendMaskCgi(activeX, MaskOn)) return false;

            //マスク解除されるとき見えないカメラの描画スピードが上がり見えるカメラの描画を邪魔してしまうため一旦CPUに処理を渡し他カメラの描画スピードが上がらないようにしてする
            Thread.Sleep(int.Parse(_equipment.EquipmentType.GetInfo("SleepInterval")));
            
            //ライブ動作実処理開始
            for (int i = 0; i < activeX.Length; ++i)
            {
                // The check runs per control inside the loop, so controls before a mismatched one
                // have already been started when the exception is thrown.
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");

                // AxHost must be an HDVideo control. Any other host type throws
                // InvalidCastException on this cast.
                HDVideo hdVideoCtrl = (HDVideo)activeX[i].AxHost;

                // Zoom, access type, URL, port, timeout and show mode are assigned on every start,
                // before the decode memory and intervals, so values from an earlier session are
                // overwritten.
                hdVideoCtrl.EleZoom = 1;

                // AccessType 2 connects through the configured proxy and 1 connects directly. The
                // proxy name and port are set only in the proxy case.
                if (_equipment.ProxySetting) //プロキシ経由のアクセス許可がONの場合
                {
                    hdVideoCtrl.AccessType = 2;
                    hdVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                    hdVideoCtrl.ProxyPort = _equipment.ProxyPort;
                }
                else
                {
                    hdVideoCtrl.AccessType = 1;
                }
                
                // 録画器接続部品取得
                hdVideoCtrl.HttpURL = "http://" + _equipment.ConvertedHostName + "/cgi-bin/camera.cgi?UID="
                                                + this._equipment.Uid
                                                + "&POS="
                                                + activeX[i].ChannelNo;
                // The URL set just above carries the equipment's Uid and the control's ChannelNo.
                // For Uid 5 and channel 3 it ends in camera.cgi?UID=5&POS=3. The port applies with
                // either access type.
                hdVideoCtrl.HttpPort = _equipment.HttpPort;
                
                // HttpTimeout is in milliseconds, so this is 30 seconds.
                hdVideoCtrl.HttpTimeout = 30000;

                hdVideoCtrl.ShowMode = 0;
                
                // ライブデコードメモリ取得   
                int decodeMemory;
                // Only layouts of 1, 3, 4, 6, 7, 9, 10, 12, 13, 16, 25, 36, 49 and 64 screens are
                // accepted. Any other count throws, and GetImageInterval must support the same
                // set.
                switch (screenNumber)
                {
                    // Each layout reads its own decode-memory setting from the equipment type.
                    // int.Parse throws FormatException if the setting is not a number, which ends
                    // the loop partway.
                    case 1:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenSetDecodeMemory"));
                        break;
                    case 4:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenSetDecodeMemory"));
                        break;
                    case 6:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenSetDecodeMemory"));
                        break;
                    case 9:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenSetDecodeMemory"));
                        break;
                    case 12:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenSetDecodeMemory"));
                        break;
                    case 16:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenSetDecodeMemory"));
                        break;
                    case 25:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenSetDecodeMemory"));
                        break;
                    case 36:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenSetDecodeMemory"));
                        break;
                    case 49:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenSetDecodeMemory"));
                        break;
                    case 64:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenSetDecodeMemory"));
                        break;
                    // Layouts 3, 7, 10 and 13 are listed after 64. Case order has no effect on
                    // which key is read.
                    case 3:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenSetDecodeMemory"));
                        break;
                    case 7:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenSetDecodeMemory"));
                        break;
                    case 10:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenSetDecodeMemory"));
                        break;
                    case 13:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenSetDecodeMemory"));
                        break;
                    default:
                        // With an unsupported count this throws at the first control, after logon
                        // and the mask CGI have already succeeded.
                        throw new ArgumentException("画面数1,4,9,16以外の値が渡されました。");
                }

                // Decode memory is assigned before the control starts. Every control in one call
                // gets the same amount, since screenNumber is shared.
                hdVideoCtrl.SetDecodeMemory(decodeMemory, 1);

                //画像の取得間隔と描画間隔を取得する
                int imageAcquireInterval;       //画像の取得間隔
                int imageShowInterval;          //描画間隔
                // The intervals depend on the layout as well as the equipment. In custom mode they
                // come from per-layout settings. Otherwise they are derived from the frame rate.
                this.GetImageInterval(_equipment.LiveRefreshRateCustomMode, screenNumber, out imageAcquireInterval, out imageShowInterval);

                // ライブデータ取得間隔を取得／設定
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() hdVideoCtrl.StartLive() Start");
                // ctTick1 and ctTick2 time only the control's StartLive call, for the log line
                // below.
                int ctTick1 = Environment.TickCount;
                // In the derived case both values are the same millisecond interval. For 30 fps
                // over 4 screens, each is 133.
                hdVideoCtrl.StartLive(imageAcquireInterval, imageShowInterval);
                int ctTick2 = Environment.TickCount;
                // Subtracting two int tick counts still gives the right small difference if
                // TickCount wraps between them, because the arithmetic is unchecked.
                ctTick2        -= ctTick1;
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() hdVideoCtrl.StartLive() End time=" + ctTick2);
                
                // A successful start marks health OK, which lets later mask CGIs be sent.
                _equipment.HealthCheckResult = HealthCheckStatus.OK;
            }
            
            endTick        = Environment.TickCount;
            // startTick is reused to hold the elapsed time for the final log line.
            startTick      = endTick - startTick;
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End time=" + startTick);
            // After the mask step no path returns false. Failures from there on surface as
            // exceptions.
            return true;
        }
        #endregion

        #region [StartLive]
        /// <summary>
        /// ライブ画面表示開始メソッド
        /// </summary>
        /// <param name="activeX">ライブ対象ActiveX(マルチ画面の場合は配列対応)</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功/失敗</returns>   
        /// <exception cref="IndependException">未登録例外</exception>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // Timing, validation and control setup match the shared overload. Only the logon,
            // StartStatus and the absence of table writes differ.
            int startTick = Environment.TickCount;
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Start");

            int endTick;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //ActiveXステータス設定
            for (int index = 0; index < activeX.Length; ++index)
            {
                activeX[index].Status = VideoActiveXStatus.StartingLive;
            }

            #region [RecorderLogOn処理]

            // ログオン処理
            LogOnResult logOnResult = _equipment.RecorderLogOn(LogOnCondition.Normal);

            // Logon here goes straight through RecorderLogOn, with no UID lookup or row stamping
            // in the shared table.
            if (logOnResult == LogOnResult.Success || logOnResult == LogOnResult.SuccessSpare) // ログオン成功であればログオン成功かを入れて前に進む
            {
                // As in the shared overload, StartStatus gets the result on both paths, and
                // failure raises LogonError first.
                _equipment.StartStatus(logOnResult);
            }
            else // ログオン失敗時はFALSEを入れて前にはいかない
            {
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogonError, logOnResult);
                _equipment.StartStatus(logOnResult);
                return false;
            }
            #endregion

            // A false mask result comes after logon and StartStatus have run, and this method
            // makes no logoff before returning.
            if (!SendMaskCgi(activeX, MaskOn)) return false;
            
            //マスク解除されるとき見えないカメラの描画スピードが上がり見えるカメラの描画を邪魔してしまうため一旦CPUに処理を渡し他カメラの描画スピードが上がらないようにしてする
            Thread.Sleep(int.Parse(_equipment.EquipmentType.GetInfo("SleepInterval")));

            //ライブ動作実処理開始
            for (int i = 0; i < activeX.Length; ++i)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");

                // Same cast rule as the shared overload: a host that is not HDVideo throws
                // InvalidCastException.
                HDVideo hdVideoCtrl = (HDVideo)activeX[i].AxHost;

                hdVideoCtrl.EleZoom = 1;

                if (_equipment.ProxySetting) //プロキシ経由のアクセス許可がONの場合
                {
                    hdVideoCtrl.AccessType = 2;
                    hdVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                    hdVideoCtrl.ProxyPort = _equipment.ProxyPort;
                }
                else
                {
                    hdVideoCtrl.AccessType = 1;
                }

                // 録画器接続部品取得
                hdVideoCtrl.HttpURL = "http://" + _equipment.ConvertedHostName + "/cgi-bin/camera.cgi?UID="
                                                + this._equipment.Uid
                                                + "&POS="
                                                + activeX[i].ChannelNo;
                hdVideoCtrl.HttpPort = _equipment.HttpPort;

                // 30000 ms, the same 30-second timeout as the shared overload.
                hdVideoCtrl.HttpTimeout = 30000;

                hdVideoCtrl.ShowMode = 0;

                // ライブデコードメモリ取得   
                int decodeMemory;
                // The accepted layouts and setting keys match the shared overload's switch
                // exactly, so a key added for a new layout has to go into both.
                switch (screenNumber)
                {
                    case 1:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenSetDecodeMemory"));
                        break;
                    case 4:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenSetDecodeMemory"));
                        break;
                    case 6:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenSetDecodeMemory"));
                        break;
                    case 9:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenSetDecodeMemory"));
                        break;
                    case 12:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenSetDecodeMemory"));
                        break;
                    case 16:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenSetDecodeMemory"));
                        break;
                    case 25:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenSetDecodeMemory"));
                        break;
                    case 36:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenSetDecodeMemory"));
                        break;
                    case 49:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenSetDecodeMemory"));
                        break;
                    case 64:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenSetDecodeMemory"));
                        break;
                    case 3:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenSetDecodeMemory"));
                        break;
                    case 7:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenSetDecodeMemory"));
                        break;
                    case 10:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenSetDecodeMemory"));
                        break;
                    case 13:
                        decodeMemory = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenSetDecodeMemory"));
                        break;
                    default:
                        throw new ArgumentException("画面数1,4,9,16以外の値が渡されました。");
                }

                hdVideoCtrl.SetDecodeMemory(decodeMemory, 1);
                
                //画像の取得間隔と描画間隔を取得する
                int imageAcquireInterval;       //画像の取得間隔
                int imageShowInterval;          //描画間隔
                // Called per control with the same arguments, so every control in the call gets
                // the same intervals.
                this.GetImageInterval(_equipment.LiveRefreshRateCustomMode, screenNumber, out imageAcquireInterval, out imageShowInterval);

                // ライブデータ取得間隔を取得／設定
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() hdVideoCtrl.StartLive() Start");
                int ctTick1 = Environment.TickCount;
                hdVideoCtrl.StartLive(imageAcquireInterval, imageShowInterval);
                int ctTick2 = Environment.TickCount;
                ctTick2        -= ctTick1;
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() hdVideoCtrl.StartLive() End time=" + ctTick2);
                
                _equipment.HealthCheckResult = HealthCheckStatus.OK;
            }
            
            endTick = Environment.TickCount;
            startTick = endTick - startTick;
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End time=" + startTick);
            return true;
        }
        #endregion

        #region 画像の取得間隔と描画間隔を取得する
        /// <summary>
        /// 画像の取得間隔と描画間隔を取得する
        /// </summary>
        /// <param name="customMode">カスタムモード(0:OFF)</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <param name="imageAcquireInterval">画像の取得間隔</param>
        /// <param name="imageShowInterval">描画間隔</param>
        private void GetImageInterval(int customMode, int screenNumber, out int imageAcquireInterval, out int imageShowInterval)
        {
            // With custom mode off, acquisition and drawing use the same derived interval. Any
            // other mode value reads both intervals from the per-layout settings.
            if (customMode == CustomModeOFF)
            {
                //機器のフレームレートから画面分割数ごとのフレームレートを取得する
                int areaFrameRate = GetAreaFrameRate(screenNumber, _equipment.Hd300FrameRate, _equipment.MonitorUseFlag);

                // With frame rate 30, four screens and no monitor flag, both intervals become 133.
                imageAcquireInterval = areaFrameRate;
                imageShowInterval = areaFrameRate;
            }
            else
            {
                //カスタム値が設定済みの場合、カスタム値をreturn
                switch (screenNumber)
                {
                    // Custom values are parsed with int.Parse on every start, so a non-numeric
                    // setting throws FormatException here.
                    case 1:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenLiveImageShowInterval"));
                        break;
                    case 4:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenLiveImageShowInterval"));
                        break;
                    case 6:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenLiveImageShowInterval"));
                        break;
                    case 9:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenLiveImageShowInterval"));
                        break;
                    case 12:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenLiveImageShowInterval"));
                        break;
                    case 16:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenLiveImageShowInterval"));
                        break;
                    case 25:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenLiveImageShowInterval"));
                        break;
                    case 36:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenLiveImageShowInterval"));
                        break;
                    case 49:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenLiveImageShowInterval"));
                        break;
                    case 64:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenLiveImageShowInterval"));
                        break;
                    case 3:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenLiveImageShowInterval"));
                        break;
                    case 7:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenLiveImageShowInterval"));
                        break;
                    case 10:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenLiveImageShowInterval"));
                        break;
                    case 13:
                        imageAcquireInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenLiveImageAcquireInterval"));
                        imageShowInterval = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenLiveImageShowInterval"));
                        break;
                    default:
                        // Both switches list the same fourteen layouts and the decode-memory
                        // switch runs first, so calls from StartLive never reach this default.
                        throw new ArgumentException("画面数1,4,9,16以外の値が渡されました。");
                }

            }
        }
        #endregion

        #region SendMaskCgi
        /// <summary>
        /// ライブマスクCGI送信
        /// </summary>
        /// <param name="activeX">ライブマスク対象 対象ActiveX(マルチ画面の場合は配列対応)</param>
        /// <param name="MaskStatus">マスクステータス</param>
        /// <returns>成功/失敗</returns>
        private bool SendMaskCgi(IVideoActiveX[] activeX, String MaskStatus)
        {
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.SendMaskCgi()");
            // _mask is updated before any check, so the change stays even when the CGI is not sent
            // or fails.
            for (int i = 0; i < activeX.Length; ++i)
            {
                //指定ＣＨ削除して1桁、端３Ｌ残して2桁に成形（機器としての見える化ＣＨ（有効桁）に左詰め）
                _mask = _mask.Insert(activeX[i].ChannelNo - 1, MaskStatus);
                // Insert then Remove replaces the single character at index ChannelNo - 1. For
                // "0000" with channel 3 and "1", Insert gives "00100" and Remove at 3 gives
                // "0010". ChannelNo must be from 1 to the mask length, or Insert or Remove throws
                // ArgumentOutOfRangeException.
                _mask = _mask.Remove(activeX[i].ChannelNo, 1);
            }
            
            // An all-off mask is never sent and gives false. So turning off the last visible
            // channel sends nothing, and StopLive ignores this result.
            if (_mask != _allChOffMask)
            {
                // Stays false when the health check is NG, so that case returns false like a
                // failed send.
                bool sendResult = false;

                // The connection uses HostName and ProxyName, while the video controls use the
                // Converted forms of those values.
                HttpConnection httpConnection = new HttpConnection(
                                                            _equipment.HostName,
                                                            _equipment.HttpPort,
                                                            _equipment.ProxyName,
                                                            _equipment.ProxyPort,
                                                            _equipment.ProxySetting);
                
                // While the health check is NG, the CGI is skipped and sendResult stays false.
                // StartLive then stops and returns false.
                if (_equipment.HealthCheckResult != HealthCheckStatus.NG)
                {
                    try
                    {
                        // The CGI result is unboxed straight to bool. Only WebException is caught,
                        // so any other exception from the call leaves this method.
                        sendResult = (bool)CgiSender.Instance.CallCgi(
                                                                httpConnection,
                                                                "HD300_Mask_Cgi",
                                                                _equipment.Uid, // 機器ＩＤ
                                                                "AS60_UNKNOWN",      // アクセス者ＩＤ
                                                                _mask,      // カメラ画像のON/OFFステータス
                                                                CgiSender.GetRandomValue
                                                               );
                    }
                    catch (WebException exc)
                    {
                        Fw.Print("Hd300", APLog.LogLevel.DEBUG, "マスクCGI送信のキャッチ=" + exc.ToString());
                        // _mask already holds the new state, so a later call builds on it even
                        // though this send failed.
                        return false;
                    }
                }
                return sendResult;
            }
            else
            {
                // For example, with "0010" and channel 3 sent as "0", the mask returns to "0000".
                // That equals the all-off mask, so no CGI is sent and false comes back.
                return false;
            }
        }
        #endregion

        #region StopLive
        /// <summary>
        /// ライブ動作停止（情報共有用ストリーム付き）
        /// </summary>
        /// <param name="activeX">ライブ対象ActiveX(マルチ画面の場合は配列対応)</param>
        /// <param name="networkErrorStatus">インターネット接続エラー種別</param>
        /// <param name="shareMemPtr">情報共有メモリ用情報ポインタ（マルチ化対応）</param>
        /// <param name="procNo">プロシージャ番号（マルチ化対応）</param>
        /// <param name="memMutex">情報共有領域ロック用（マルチ化対応）</param>
        /// <param name="statusReset">ステータスリセットフラグ（マルチ化対応）</param>
        /// <returns>成功/失敗</returns>
        /// <exception cref="IndependException">未登録例外</exception>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus,SharedMemoryName shareMemPtr, int procNo, Mutex memMutex, bool statusReset)
        {
            int startTick = Environment.TickCount;
            int endTick;
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Start");
            
            // An empty array sends a mask only if a channel is still on, stops nothing and still
            // returns true. statusReset still applies.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //マスク
            this.SendMaskCgi(activeX, MaskOff);

            //ライブ動作実処理停止
            for (int i = 0; i < activeX.Length; ++i)
            {
                // The mask has already been changed for every control before this check, so a
                // mismatched control throws after the mask CGI.
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");

                HDVideo hdVideoCtrl = (HDVideo)activeX[i].AxHost;

                // ライブデータ取得の停止
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() hdVideoCtrl.StopLive() Start");
                int ctTick1    = Environment.TickCount;
                // ctTick1 is reused to hold the elapsed time of the control's StopLive.
                hdVideoCtrl.StopLive();
                ctTick1        = Environment.TickCount - ctTick1;
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() hdVideoCtrl.StopLive() End time=" + ctTick1);

                //ActiveXステータス設定
                activeX[i].Status = VideoActiveXStatus.Null;

                // The row is found the same way logon wrote it, so procNo and each control's Tag
                // must match the values used at start.
                int memAreaNo = this.areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    
                //ログオフ
                this.RecorderLogOffWithInfoShare(networkErrorStatus, shareMemPtr, memAreaNo, memMutex);

                // Each control's row is logged off before its image is cleared. With two controls
                // started by one logon, the first call still finds the second control's row and
                // takes the branch that keeps the UID. Only the call for the last row can reach
                // RecorderLogOff. ClearImage is not wrapped in a try here, so an exception from it
                // ends the loop.
                hdVideoCtrl.ClearImage();
            }

            //ステータスリセットオプションが有効な場合はステータス情報をクリア
            if (statusReset)
            {
                // Only the shared overload has this option. A new StatusInfoData replaces the
                // equipment's status data after all controls are stopped.
                _equipment.Status.Data = new StatusInfoData();
            }

            endTick   = Environment.TickCount;
            startTick = endTick - startTick;
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() End time=" + startTick);
            // Returns true whenever it returns. Errors show up as exceptions instead.
            return true;
        }
        #endregion

        #region StopLive
        /// <summary>
        /// ライブ動作停止
        /// </summary>
        /// <param name="activeX">ライブ対象ActiveX(マルチ画面の場合は配列対応)</param>
        /// <param name="networkErrorStatus">インターネット接続エラー種別</param>
        /// <returns>成功/失敗</returns>
        /// <exception cref="IndependException">未登録例外</exception>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // This overload uses no shared-table rows and makes a single logoff at the end.
            int startTick = Environment.TickCount;
            int endTick;
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Start");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //マスク
            this.SendMaskCgi(activeX, MaskOff);

            //ライブ動作実処理停止
            for (int i = 0; i < activeX.Length; ++i)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");

                HDVideo hdVideoCtrl = (HDVideo)activeX[i].AxHost;

                // ライブデータ取得の停止
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() hdVideoCtrl.StopLive() Start");
                int ctTick1 = Environment.TickCount;
                hdVideoCtrl.StopLive();
                ctTick1 = Environment.TickCount - ctTick1;
                Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() hdVideoCtrl.StopLive() End time=" + ctTick1);

                //ActiveXステータス設定
                activeX[i].Status = VideoActiveXStatus.Null;

                // Unlike the shared overload, no logoff happens inside the loop. One
                // RecorderLogOff with the given status follows after every control is stopped and
                // cleared.
                hdVideoCtrl.ClearImage();
            }

            //ログオフ
            _equipment.RecorderLogOff(networkErrorStatus);

            endTick = Environment.TickCount;
            startTick = endTick - startTick;
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() End time=" + startTick);

            return true;
        }
        #endregion
        #region out
        /// <summary>
        /// areaNoToShareMemAreaNo
        /// </summary>
        /// <param name="procNo">プロシージャ番号</param>
        /// <param name="areaNo">画面領域番号</param>
        /// <returns>情報共有領域番号</returns>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // This is the inverse of infoShareLocalProcCheck. Procedure 0, 1, 2 and 3 start at
            // rows 0, 4, 32 and 36, so procedure 1 with area 2 maps to row 6. Any other procedure
            // number leaves the result at 0, which is row 0.
            int memAreaNo = 0;
            switch (procNo)
            {
                case 0:
                    memAreaNo = areaNo;
                    break;
                case 1:
                    memAreaNo = areaNo + 4;
                    break;
                case 2:
                    memAreaNo = areaNo + 32;
                    break;
                case 3:
                    // Procedure 3 with area 2 gives row 38, and infoShareLocalProcCheck reads 38
                    // back as procedure 3 (38 % 8 = 6). The round trip holds only for areas 0 to
                    // 3: procedure 0 with area 4 gives row 4, which reads back as procedure 1.
                    memAreaNo = areaNo + 36;
                    break;
            }
            // ForcedStopComponent has an identical mapping that it applies at forced stop. The two
            // have to stay in step for its logoff to reach the rows written here at logon.
            return memAreaNo;
        }
        #endregion

        #region HealthCheckStatusSet
        /// <summary>
        /// HealthCheck実行後のHealthCheckStatus設定
        /// </summary>
        /// <param name="HealthCheckResult">HealthCheckの実行結果</param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            Fw.Print("Hd300", APLog.LogLevel.DEBUG, "LiveComponent.HealthCheckStatusSet()");
            // The value set here gates SendMaskCgi: NG skips the mask CGI. StartLive sets it back
            // to OK after each control starts.
            _equipment.HealthCheckResult = HealthCheckResult;
        }
        #endregion        
        #endregion

        #region(func)

        #region GetAreaFrameRate
        /// <summary>
        /// 機器のフレームレートから画面分割数ごとのフレームレートを取得する
        /// </summary>
        /// <param name="screenNumber">分割画面数</param>
        /// <param name="allFrameRate">機器のフレームレート</param>
        /// <param name="monitorUseFlag">監視用機器フラグ(※プロキシサーバー区画用)</param>
        /// <returns>画面分割数ごとのフレームレート</returns>
        private static int GetAreaFrameRate(int screenNumber, int allFrameRate, bool monitorUseFlag)
        {
            //機器のフレームレートを画面分割数で割って 取得する画像の間隔(ミリ秒)を算出する
            float divFrameRate = ((float)1 / ((float)allFrameRate / (float)screenNumber)) * 1000;
            // The cast truncates. 30 fps over 4 screens gives 1 / 7.5 * 1000 = 133.3, so 133 ms,
            // and 30 fps on 1 screen gives 33.
            int areaFrameRate = (int)divFrameRate;

            // Monitor-use equipment gets double the interval, which is half the rate. For example,
            // 133 becomes 266.
            if (monitorUseFlag)
            {
                areaFrameRate *= 2;
            }
            return areaFrameRate;
        }
        #endregion

        #region 松ライブ用
        /// <summary>
        /// 松のライブを見れるようにするための部品
        /// </summary>
        /// <param name="WindowHandle">機器</param>
        /// <returns>常に0</returns>
        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            // This always returns 0, and the window handle is not used.
            return 0;
        }

        /// <summary>
        /// 松のライブを見れるようにするための部品
        /// 非表示から表示に戻したときに部品の作り直しをしなくてすむようにするため
        /// </summary>
        /// <returns>HD300はActiveXコントロールの作りなおしが必要ないためnull</returns>
        public IVideoActiveX getASR500MultiLiveUC()
        {
            // This always returns null, so callers must handle a null control.
            return null;
        }
        #endregion

        #endregion


        /// <summary>暗号鍵の設定（HD300 の映像は暗号化されないので何もしない: 033 と同じ）</summary>
        public void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey)
        {
        }
    }
}
