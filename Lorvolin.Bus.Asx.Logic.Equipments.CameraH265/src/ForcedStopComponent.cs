/*
 * Forcibly stops a camera's live view on a single ActiveX player and ends its session. The
 * shared-memory overload delegates to the Web overload. That overload first sets log-on retry. A
 * non-RTSP error stops retrying. An RTSP error restarts retrying with the stored log-on result,
 * unless that result is in a fixed list. It then resets the player status, stops sending and live
 * display, clears the image, stops audio status polling and logs off. It returns true once the
 * argument checks pass and no step throws.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>強制停止機能クラス</summary>
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        /// <summary>装置機器部品格納フィールド</summary>
        private CameraH265Component _equipment = null;

        /// <summary>コンストラクタ</summary>
        /// <param name="equipment">装置機器部品インタフェース</param>
        /// <exception cref="ArgumentNullException">引数が未設定の場合</exception>
        /// <exception cref="ArgumentException">引数が規定の型でない場合</exception>
        public ForcedStopComponent(IEquipment equipment)
        {
            // Any type other than CameraH265Component throws InvalidCastException here.
            this._equipment = (CameraH265Component)equipment;
        }

        /// <summary>強制停止処理（共有メモリ通信)／強制停止処理を行う</summary>
        /// <param name="activeX">ActiveXオブジェクトの格納先</param>
        /// <param name="shareMemName">共有メモリ2通信の共有メモリアドレス</param>
        /// <param name="procNo">プロセス通番</param>
        /// <param name="memMutex">共有メモリ2通信の排他オブジェクト</param>
        /// <returns>強制停止処理の成功／失敗</returns>
        /// <exception cref="ArgumentNullException">引数が未設定の場合</exception>
        /// <exception cref="ArgumentException">引数が規定の型でない場合</exception>
        public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, Mutex memMutex, NetworkErrorStatus networkErrorStatus)
        {
            // Only the player array and the error status are passed on, so both overloads behave
            // the same.
            return this.ForcedStop(activeX, networkErrorStatus);
        }

        /// <summary>強制停止処理（Web通信)／強制停止を行う</summary>
        /// <param name="activeX">ActiveXオブジェクトの格納先</param>
        /// <returns>強制停止の成功／失敗</returns>
        public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("CameraH265", APLog.LogLevel.ERROR, "ForcedStopComponent.ForcedStop() Start");

            // TickCount is in milliseconds. The unchecked subtraction at the end still gives the
            // right elapsed time if the counter wraps in between.
            int runtime = Environment.TickCount;
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Exactly one player is required. An empty or two-element array throws before any
            // retry or player state changes.
            if (activeX.Length != 1) { throw new ArgumentException(ErrMsgID.ActiveXLengthError.ToString()); }

            if (networkErrorStatus != NetworkErrorStatus.RtspError)
            {
                _equipment.StopLogOnRetry();
            }
            else
            {
                switch (_equipment.LogOnInfo.Result)
                {
                    // For these results no new retry is started, and whatever retry state exists
                    // is left unchanged.
                    case LogOnResult.PortCompositeError:
                    case LogOnResult.ResolutionError:
                    case LogOnResult.G711Error:
                    case LogOnResult.MulticastAutoStartAuthenticationError:
                    case LogOnResult.InternetModeSetAuthenticationError:
                    case LogOnResult.ResolutionOver:
                        break;
                    default:
                        // リトライ処理の継続
                        _equipment.StartLogOnRetry(_equipment.LogOnInfo.Result);
                        break;
                }
            }

            activeX[0].Status = VideoActiveXStatus.ACTIVEX_STATUS_0;
            // The host control must be an AxWebMedia, otherwise the cast throws after the status
            // has already been reset.
            AxWEBMEDIALib.AxWebMedia media_axwebmedia = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;
            // StopSend and StopLive are not guarded, so an exception from either skips the audio
            // stop and the log-off. Only a ClearImage failure is caught and logged.
            media_axwebmedia.StopSend();
            media_axwebmedia.StopLive();
            try
            {
                media_axwebmedia.ClearImage();
            }
            catch (Exception ex)
            {
                APLog.Print("CameraH265", APLog.LogLevel.ERROR,
                       "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
            }
            // Audio status polling is stopped before the log-off.
            _equipment.StopAudioStatus();

            // LogOff
            _equipment.LogOff();

            runtime = Environment.TickCount - runtime;
            APLog.Print("CameraH265", APLog.LogLevel.ERROR, "ForcedStopComponent.ForcedStop() End time=" + runtime);

            // There is no failure path that returns false. Failures surface only as exceptions.
            return true;
        }
    }
}
