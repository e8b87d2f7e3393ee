/*
 * Forcibly stops a fixed camera's single video component and logs off from the camera. The
 * five-argument ForcedStop passes only the video components and the network error status to the
 * two-argument overload, which does the work. That overload first settles logon retry. Without a
 * logon network error it stops any running retry. With one, it starts a retry unless the current
 * logon result is one of four listed errors. It then stops video send and live reception, clears
 * the image, stops audio status and logs off, logging the elapsed time.
 */
using System;

using System.Diagnostics;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// 強制停止クラス
    /// </summary>
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        //==========================================
        // 型
        //==========================================
        #region 型

        #endregion

        //==========================================
        // 定数
        //==========================================
        #region 定数

        #endregion

        //==========================================
        // フィールド
        //==========================================
        #region フィールド

        /// <summary>
        /// 機器制御.
        /// </summary>
        private FixedCameraComponent _equipment;

        #endregion

        //==========================================
        // プロパティ
        //==========================================
        #region プロパティ
        #endregion

        //==========================================
        // コンストラクタ
        //==========================================
        #region コンストラクタ
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="equipment">機器オブジェクト</param>
        public ForcedStopComponent( IEquipment equipment )
        {
            // The cast throws InvalidCastException for any equipment other than
            // FixedCameraComponent, and every later step calls members of that type.
            this._equipment = (FixedCameraComponent)equipment;
        }
        #endregion

        //==========================================
        // メソッド
        //==========================================
        #region メソッド

        #region ForcedStop
        /// <summary>
        /// 強制停止.
        /// </summary>
        /// <param name="activeX">ビデオコンポーネント情報</param>
        /// <param name="shareMemName">共有メモリー名</param>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="memMutex">Mutexによる共有メモリー排他</param>
        /// <param name="networkErrorStatus">networkErrorステータス</param>
        /// <returns>処理結果</returns>
        public bool ForcedStop( IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, NetworkErrorStatus networkErrorStatus )
        {
            // 戻り値：処理結果
            return ( ForcedStop( activeX, networkErrorStatus ) );
        }
        /// <summary>
        /// 強制停止.
        /// </summary>
        /// <param name="activeX">ビデオコンポーネント情報</param>
        /// <param name="networkErrorStatus">networkErrorステータス</param>
        /// <returns>処理結果</returns>
        public bool ForcedStop( IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus )
        {
            APLog.Print( "FixedCamera", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() Start" );
            // The stopwatch times the whole stop sequence so the closing debug log entry can
            // report it.
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // パラメータチェック
            if ( activeX == null )
            {
                throw new ArgumentNullException( "activeX" );
            }
            // Exactly one video component is accepted; an empty array or one with two entries
            // throws before any camera or retry state changes.
            if ( activeX.Length != 1 )
            {
                throw new ArgumentException( "ActiveXLengthError" );
            }

            // networkErrorフラグ取得
            if ( networkErrorStatus != NetworkErrorStatus.logonNetworkError )
            {
                // networkError発生してない
                // LogOnリトライ中なら停止
                _equipment.StopLogOnRetry();
            }
            else
            {
                // networkError発生している
                if ( _equipment.LogOnInfo.Result != LogOnResult.MulticastAutoStartAuthenticationError
                    && _equipment.LogOnInfo.Result != LogOnResult.InternetModeSetAuthenticationError
                    && _equipment.LogOnInfo.Result != LogOnResult.ResolutionError
                    && _equipment.LogOnInfo.Result != LogOnResult.PortCompositeError
                    )
                {
                    // 内部的にNetworkErrorをハンドリングした
                    //　LogOnリトライ開始
                    _equipment.StartLogOnRetry( _equipment.LogOnInfo.Result );
                }
            }

            // ビデオコンポーネントの処理出力を停止
            activeX[0].Status = VideoActiveXStatus.None;
            // By this point the component status is already None, and the cast requires the hosted
            // control to be an AxWebMedia, throwing otherwise.
            AxWebMedia axWebMedia = (AxWebMedia)(activeX[0].AxHost);

            // StopSend and StopLive are not guarded, so an exception from either reaches the
            // caller before audio status is stopped or the camera is logged off.
            axWebMedia.StopSend(); // ビデオコンポーネントの送信を停止
            axWebMedia.StopLive(); // ビデオコンポーネントの受信を停止
            // Only ClearImage is wrapped, so a failure to clear the buffered image still lets
            // audio status stopping and log-off run.
            try
            {
                axWebMedia.ClearImage(); // ビデオコンポーネントのBuffer領域の画像をクリアする
            }
            catch ( Exception ex )
            {
                // The exception is only logged at Debug level and then discarded.
                APLog.Print( "FixedCamera", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString() );
            }
            // Audio status acquisition is stopped after video is halted and before LogOff.
            _equipment.StopAudioStatus(); // 音声ステータスの取得を停止する

            // カメラからのログオフ
            _equipment.LogOff();

            // Elapsed milliseconds are cast to int for the log text.
            int ms1 = ( int )sw.ElapsedMilliseconds;
            APLog.Print( "FixedCamera", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() End time=" + ms1 );

            // The result is true whenever the sequence finishes; failures show up only as
            // exceptions.
            return ( true );
        }
        #endregion

        #endregion
    }
}
