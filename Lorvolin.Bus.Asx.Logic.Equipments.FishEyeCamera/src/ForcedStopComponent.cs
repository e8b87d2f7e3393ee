/*
 * Stops live video and audio on each fish-eye camera channel during a forced stop. For each
 * IVideoActiveX passed in, ForcedStop stores the control's layout and aspect on the matching
 * encoder channel for state hand-over. It uses the network error status to start or stop logon
 * retries, stops sending and live display on the WebMedia control, clears its image, and logs the
 * channel off. The elapsed milliseconds are logged at the end.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;


namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// 強制停止相当の処理を行います。
    /// </summary>
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        /// <summary>
        /// 親コンポーネント。
        /// </summary>
        private FishEyeCameraComponent _equipment;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="equipment">親コンポーネント。</param>
        public ForcedStopComponent(IEquipment equipment)
        {
            _equipment = (FishEyeCameraComponent)equipment;
        }

        /// <summary>
        /// 強制停止を行います。
        /// </summary>
        /// <param name="activeX">VideoActiveXArray。</param>
        /// <param name="networkErrorStatus">NetworkErrorStatus。</param>
        /// <returns>処理が成功した場合はtrue、そうでない場合はfalse。</returns>
        public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, Mutex memMutex, NetworkErrorStatus networkErrorStatus)
        {
            // The shared memory name, process number and mutex are ignored; only the controls and
            // the error status are forwarded.
            return ForcedStop(activeX, networkErrorStatus);
        }

        /// <summary>
        /// 強制停止を行います。
        /// </summary>
        /// <param name="activeX">VideoActiveXArray。</param>
        /// <param name="networkErrorStatus">NetworkErrorStatus。</param>
        /// <returns>処理が成功した場合はtrue、そうでない場合はfalse。</returns>
        public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() Start");
            // TickCount wraps, but the subtraction at the end still gives the correct elapsed time
            // for runs shorter than about 24.9 days.
            int retTick = Environment.TickCount;
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            for (int i = 0; i < activeX.Length; i++)
            {
                // Equipmentに、状態引継ぎの為のパラメータセット。
                EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[(int)activeX[i].ChannelNo];
                // The channel is looked up by each control's ChannelNo, and its QuoridorType is
                // stored as the channel's AspectType.
                encoderChInfo.LayoutType = activeX[i].LayoutType;
                encoderChInfo.AspectType = activeX[i].QuoridorType;

                // With no network error, logon retry starts unless the last logon result is one of
                // the four listed errors. Any network error stops retrying instead.
                if (networkErrorStatus == NetworkErrorStatus.None)
                {
                    switch (encoderChInfo.LogOnInfo.Result)
                    {
                        case LogOnResult.PortCompositeError:
                        case LogOnResult.JpegD1Error:
                        case LogOnResult.MulticastAutoStartAuthenticationError:
                        case LogOnResult.InternetModeSetAuthenticationError:
                            break;
                        default:
                            _equipment.StartLogOnRetry(encoderChInfo);
                            break;
                    }
                }
                else
                {
                    _equipment.StopLogOnRetry(encoderChInfo);
                }

                //Videoストリーミング設定を削除
                activeX[i].Status = VideoActiveXStatus.None;

                // If AxHost is not an AxWebMedia, this throws InvalidCastException and the
                // remaining channels are not processed.
                AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;

                //ビデオストリーミング送信停止。
                axWebMedia.StopSend();

                //ライブ停止。
                ((Common.WebMediaActiveX)axWebMedia).StopLiveEx();

                // Only a control left on the Jpeg decoder is reset to Software.
                if (axWebMedia.H264DecoderType == (int)DecoderType.Jpeg)
                {
                    axWebMedia.H264DecoderType = (int)DecoderType.Software;
                }

                // A failure while clearing the image is only logged, so the audio stop and logoff
                // below still run.
                try
                {
                    // クリップエンド画像に別ソフトが表示されることがあるため、ClearVideoImage()を実行することにした
                    ((Common.WebMediaActiveX)axWebMedia).ClearVideoImage();
                }
                catch (Exception ex)
                {
                    APLog.Print("FishEyeCamera", APLog.LogLevel.Info, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                }

                // On a PairingError the channel's audio status is left running and only the logoff
                // is done.
                if (networkErrorStatus != NetworkErrorStatus.PairingError)
                {
                    _equipment.StopAudioStatus(encoderChInfo);
                }

                //ネットワークカメラからログオフする。
                _equipment.LogOff(encoderChInfo);
            }

            retTick = Environment.TickCount - retTick;
            APLog.Print("FishEyeCamera", APLog.LogLevel.Info, "FishEyeCameraForcedStop EndTime=" + retTick);

            // Always returns true; failures surface as exceptions, not as false.
            return true;
        }
    }
}
