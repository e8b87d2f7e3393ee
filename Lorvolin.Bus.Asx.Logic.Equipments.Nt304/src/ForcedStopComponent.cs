/*
 * After a network error, stops live video on each given player control of an Nt304 camera and logs
 * its channels off. For each control it starts or stops logon retry depending on the error kind,
 * stops and clears the WebMedia player, stops that channel's audio status polling unless the error
 * is RetryError, and calls LogOff. The elapsed milliseconds are logged at the end.
 */
using System;
using System.Threading;

using AxWEBMEDIALib;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
	/// 強制停止コンポーネント(WINDOWS処理)
	/// </summary>
    public class ForcedStopComponent : IForcedStop
    {
        #region フィールド

        /// <summary>
        /// 機器情報
        /// </summary>
        private Nt304Component _equipment;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// 強制停止コンポーネント
        /// </summary>
        public ForcedStopComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
        {
            this._equipment = (Nt304Component)equipment;
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// The shared memory name, process number and mutex are not used; this overload only
        /// forwards to the two-argument one.
        /// </summary>
        public bool ForcedStop(Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo,Mutex memMutex, NetworkErrorStatus networkErrorStatus)
        {
            return ForcedStop(activeX, networkErrorStatus);
        }

        /// <summary>
        /// Returns true whenever it completes; a null array throws ArgumentNullException, and an
        /// empty array only logs.
        /// </summary>
        public bool ForcedStop(Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "Nt304ForcedStop Start");

            int stime;
            AxWebMedia axWebMedia;
            stime = Environment.TickCount;

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion 引数チェック

            for (int i = 0; i < activeX.Length; i++)
            {
                // Each control's ChannelNo selects the encoder channel whose logon and audio state
                // are changed.
                EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[activeX[i].ChannelNo];

                switch (networkErrorStatus)
                {
                    // On a logon error, retry starts unless the logon result is one of the four
                    // listed, which end without a retry; any other error status stops the retry
                    // instead.
                    case NetworkErrorStatus.LogOnError:

                        //認証エラー原因以外の場合
                        switch(encoderChInfo.LogOnInfo.Result)
                        {
                            case LogOnResult.PortCompositeError:
                            case LogOnResult.JpegD1Error:
                            case LogOnResult.MulticastAutoStartAuthenticationError:
                            case LogOnResult.InternetModeSetAuthenticationError:
                                break;

                            default:
                                //Logon再実行を開始する
                                _equipment.StartLogOnRetry(encoderChInfo);
                                break;
                        }
                        break;
                    default:
                        //Logon再実行を停止する
                        _equipment.StopLogOnRetry(encoderChInfo);
                        break;
                }

                //画像ストップ
                activeX[i].Status = Lorvolin.Bus.Asx.FW.Equipments.VideoActiveXStatus.None;

                // The cast throws InvalidCastException if the control's host is not an AxWebMedia;
                // below, a null FrameDate leaves LastTimePlay unchanged.
                axWebMedia = (AxWebMedia)activeX[i].AxHost;

                //最終フレーム時刻が設定されていた場合
                if (activeX[i].FrameDate != null)
                {
                    //入力時刻を設定する
                    activeX[i].LastTimePlay = activeX[i].FrameDate;
                }

                axWebMedia.StopSend();
                axWebMedia.StopLive();

                //画像をクリアする
                try
                {
                    // A failure to clear the image is only logged, so the remaining steps and
                    // channels still run.
                    axWebMedia.ClearImage();
                }
                catch (Exception ex)
                {
                    APLog.Print("Nt304", APLog.LogLevel.DETAIL, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                }

                // With RetryError the channel's audio polling thread keeps running; every other
                // status stops it before LogOff.
                if (networkErrorStatus != NetworkErrorStatus.RetryError)
                {
                    //音声状態情報取得スレッドを終了する
                    _equipment.StopAudioStatus(encoderChInfo);
                }
                //LogOffを実施する
                _equipment.LogOff(encoderChInfo);
                
            }//for

            // The difference of two Environment.TickCount readings gives the elapsed milliseconds
            // for the log.
            stime = Environment.TickCount - stime;

            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "Nt304ForcedStop EndTime=" + stime);

            return true;
        }

        #endregion メソッド
    }
}
