/*
 * Forces a set of video players offline, one encoder channel per player. For each entry it records
 * the player's layout on the channel, then cancels or starts a logon retry depending on the
 * network error status. It then stops and clears the ActiveX video, stops audio unless the status
 * is CONNECT, and logs the channel off. The whole pass is timed and logged, and the method returns
 * true whenever it finishes without throwing.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        // 装置コンポーネント
        private Camera4K2KComponent _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">装置情報</param>
        public ForcedStopComponent(IEquipment equipment)
        {
            _equipment = (Camera4K2KComponent)equipment;
        }

        /// <summary>
        /// 強制終了実施
        /// </summary>
        /// <param name="activeX">ActiveXインスタンス</param>
        /// <param name="shareMemName">共有メモリ名（未使用）</param>
        /// <param name="procNo">プロセス番号（未使用）</param>
        /// <param name="memMutex">共有メモリ用ミューテックス（未使用）</param>
        /// <param name="networkErrorStatus">ネットワーク障害状態</param>
        /// <returns>true:成功</returns>
        public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, NetworkErrorStatus networkErrorStatus)
        {
            // The shared-memory name, process number and mutex are ignored; only the players and
            // the network status are passed on.
            return ForcedStop(activeX, networkErrorStatus);
        }

        /// <summary>
        /// 強制終了実施
        /// </summary>
        /// <param name="activeX">ActiveXインスタンス</param>
        /// <param name="networkErrorStatus">ネットワーク障害状態</param>
        /// <returns>true:成功</returns>
        public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Error, "ForcedStopComponent.ForcedStop() Start");

            // Start time in milliseconds; with the default unchecked arithmetic, the later
            // subtraction still gives the right span if TickCount wraps in between.
            int tick = System.Environment.TickCount;

            if (activeX == null)
            {
                // A null array is rejected outright, while an empty array skips the loop and still
                // returns true.
                throw new System.ArgumentNullException("activeX");
            }

            // 配列長分繰り返し
            for (int index = 0; index < activeX.Length; index++)
            {

                // エンコーダチャンネル情報取得
                EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo];

                // レイアウト種別
                encoderChInfo.LayoutType = activeX[index].LayoutType;

                // 四分割レイアウト種別
                encoderChInfo.QuoridorType = activeX[index].QuoridorType;

                // ネットワーク障害状態が「カメラチェック中」は除外
                if ((int)networkErrorStatus != (int)NetworkErrorStatus.CAMERACHECK)
                {
                    // 再接続中の場合は再接続をキャンセルする
                    _equipment.StopLogOnRetry(encoderChInfo);
                }
                else
                {
                    // 再接続対象ネットワーク障害かどうかを判定
                    LogOnResult logOnResult = encoderChInfo.LogOnInfo.Result;
                    // During a camera check, a retry starts only when the logon result is not one
                    // of these four errors; any of them leaves the channel without a retry.
                    if (!((logOnResult == LogOnResult.PortCompositeError) ||
                        (logOnResult == LogOnResult.JpegD1Error) ||
                        (logOnResult == LogOnResult.MulticastAutoStartAuthenticationError) ||
                        (logOnResult == LogOnResult.InternetModeSetAuthenticationError)))
                    {
                        // 再接続対象ネットワーク障害の場合
                        // 再接続開始要求
                        _equipment.StartLogOnRetry(encoderChInfo);
                    }
                }

                // ビデオ状態
                activeX[index].Status =  VideoActiveXStatus.None;

                // AxHost must really be an AxWebMedia control; otherwise this cast throws and the
                // remaining channels are not stopped.
                AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)activeX[index].AxHost;

                // ビデオ受信停止
                axWebMedia.StopSend();

                // ビデオ表示停止
                axWebMedia.StopLive();

                // H264デコーダタイプを切替デコーダから通常デコーダにする
                if (axWebMedia.H264DecoderType == axWebMedia.cH264DecoderType_SSD)
                {
                    // A player left on the SSD decoder type is returned to the SV type; any other
                    // type is left untouched.
                    axWebMedia.H264DecoderType = axWebMedia.cH264DecoderType_SV;
                }

                // ビデオ画面クリア
                try
                {
                    // ActiveX開放と同時に呼び出された場合に念のためトラップしておく
                    axWebMedia.ClearImage();
                }
                catch (System.Exception ex)
                {
                    // ActiveX開放された後に呼び出された場合
                    APLog.Print("Camera4K2K", APLog.LogLevel.Error, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                }
                // 音声停止（ネットワーク障害状態が「映像接続中」以外の場合）
                if ((int)networkErrorStatus != (int)NetworkErrorStatus.CONNECT)
                {
                    // While the status is CONNECT the channel's audio keeps running; every other
                    // status stops it before log-off.
                    _equipment.StopAudioStatus(encoderChInfo);
                }

                //ロケーション切断
                _equipment.LogOff(encoderChInfo);
            }

            // Elapsed milliseconds, e.g. a start of 1000 and an end of 1350 give 350.
            tick = System.Environment.TickCount - tick;


            APLog.Print("Camera4K2K", APLog.LogLevel.Error, "Camera4K2KForcedStop EndTime=" + tick);

            // Success is reported unconditionally; failures surface only as exceptions, since
            // ClearImage errors are caught and logged.
            return true;
        }

    }
}
