/*
 * Drives a camera's iris by posting control CGIs to the equipment. Open and Close each post once
 * at once, then repost the same CGI about every second through a one-shot timer that re-arms
 * itself from its Elapsed handler. The repeat stops when End, another Open or Close, or Reset
 * calls StopTimer. Reset sends a single reset CGI and starts no timer. The command in _cgiName and
 * _args, and the last error code in _error, are shared between the caller's thread and the timer
 * thread, and every public call first checks the model and version for iris support and otherwise
 * does nothing.
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// カメラのアイリス処理（機能コンポーネント）
    /// </summary>
    /// <Version>1.9.3</Version>
    /// <Reversion>$Rev: 3971 $</Reversion>
    /// <Date>$Date:: 2010-03-26 15:40:29 +0900#$</Date>
    public class CameraIrisComponent : ICameraIris, ICommand
    {
        //CGI名
        private string _cgiName;
        //引数
        private string[] _args;

        //タイマ
        private System.Timers.Timer _timer;

        //タイマの時間(1秒単位)
        private int _interval = 1000;

        //カメラ装置のコンテキスト
        private CapabilityCameraComponent _equipment;
        //カメラ装置から返された証明書エラー（0は「エラーなし」）
        private int _error;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraIrisComponent(FW.Equipments.IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraIrisComponent.CameraIrisComponent()");

            // The cast throws InvalidCastException for any other equipment type; host, port,
            // credentials, proxy and SSL settings are read from this object at each send, so
            // changes to them apply to the next post.
            this._equipment = (CapabilityCameraComponent)equipment;
        }

        /// <summary>
        /// アイリスを開けます。
        /// </summary>
        public virtual void Open(int chNo)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraIrisComponent.Open() ip=" + _equipment.HostName);

            //アイリス機能対応か
            if (CapabilityInfoCommon.CheckIrisFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                // Unsupported models return before StopTimer, so a repeat left running by an
                // earlier command is not touched.
                return;
            }

            // Stopping first nulls _timer, so a tick already waiting on the lock sends nothing
            // while _args and _cgiName are overwritten below.
            StopTimer();

            //引数を設定する
            _args = new string[1];
            // "up" goes with the open CGI; TimerStart posts it at once and then on each tick.
            _args[0] = "up";
            _cgiName = "Iris_Open_Cgi_CapabilityCamera";

            // TimerStart posts the first request on the caller's thread before arming the repeat
            // timer.
            TimerStart();
        }

        /// <summary>
        /// アイリスを閉めます。
        /// </summary>
        public virtual void Close(int chNo)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraIrisComponent.Close() ip=" + _equipment.HostName);

            //アイリス機能対応か
            if (CapabilityInfoCommon.CheckIrisFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                return;
            }

            // Calling Close straight after Open replaces the running repeat instead of adding a
            // second timer.
            StopTimer();

            //引数を設定する
            _args = new string[1];
            // "down" goes with the close CGI.
            _args[0] = "down";
            _cgiName = "Iris_Close_Cgi_CapabilityCamera";

            TimerStart();
        }

        /// <summary>
        /// アイリスをリセットします。
        /// </summary>
        public virtual void Reset(int chNo)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraIrisComponent.Reset() ip=" + _equipment.HostName);

            //アイリス機能対応か
            if (CapabilityInfoCommon.CheckIrisFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                return;
            }
            
            // Reset ends any open or close repeat and starts none, so the iris moves again only on
            // the next Open or Close.
            StopTimer();
            
            //引数を設定する
            _args = new string[1];
            // The reset CGI is posted directly with "1" as its only argument; _cgiName keeps the
            // last open/close name, and no timer is left running to reuse _args.
            _args[0] = "1";

            int error = 0;

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Iris_Reset_Cgi_CapabilityCamera", _args, _equipment.SslFlag, _equipment.Authentication, out error);
            // Only a change from 0 to a nonzero code is reported: sends returning 0, then 5, then
            // 5 call Certificate_Error once, on the second send.
            if ((error != 0) && (_error == 0))
            {
                _equipment.Certificate_Error(error);
            }
            // Keeping the latest code means the next error is reported again only after a 0 has
            // come back in between.
            _error = error;
        }

        /// <summary>
        /// アイリスを終了します。
        /// </summary>
        public virtual void End(int chNo)
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraIrisComponent.End() ip=" + _equipment.HostName);

            //アイリス機能対応か
            if (CapabilityInfoCommon.CheckIrisFunction(_equipment.DispCatalogName, _equipment.Version) == false)
            {
                return;
            }

            //タイマがない場合は何もしない
            if (_timer == null)
            {
                // No repeat is running, so there is nothing to stop.
                return;
            }

            // Disposing and nulling the timer under the lock makes a tick already waiting for the
            // lock skip its send.
            StopTimer();
        }

        #region 「タイマ」関連の処理

        //～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～
        /// <summary>
        /// タイマをスタートする
        /// </summary>
        private void TimerStart()
        {
            //ログ出力
            APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraIrisComponent.TimerStart() cgi=" + _cgiName);

            //The first send
            int error = 0;

            // The first post runs outside the lock on the caller's thread, so the caller waits for
            // the HTTP request to finish.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                 , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error); 
            if ((error != 0) && (_error == 0))
            {
                _equipment.Certificate_Error(error);
            }
            _error = error;

            // The timer is created and assigned under the same lock that IrisClock and StopTimer
            // take, so a concurrent StopTimer sees either no timer or the complete new one.
            lock (this)
            {
                //タイマの起動               
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(IrisClock);
                _timer.Interval = _interval;
                // With AutoReset off each tick fires once, and IrisClock re-enables the timer only
                // after its post returns, so posts never overlap even when one takes longer than
                // the interval.
                _timer.AutoReset = false;
                // Enabling starts the first 1000 ms countdown: posts go out at about 0 s, then 1
                // s, then 1 s after each earlier post has finished.
                _timer.Enabled = true;                
            }
        }

        //～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～
        /// <summary>
        /// 一定期間タイマのイベント処理とCgiの送信を行う
        /// </summary>
        /// <param name="sender">トリガのソース(使用しない)</param>
        /// <param name="e">イベントデータ</param>
        private void IrisClock(object sender, ElapsedEventArgs e)
        {     
            // Holding the lock across the post makes StopTimer, and so Open, Close, Reset and End,
            // wait until an in-progress repeat send has finished.
            lock (this)
            {
                // A tick that was queued before StopTimer ran finds _timer null here and sends
                // nothing.
                if (_timer != null)
                {
                    //ログ出力
                    APLog.Print("CapabilityCamera", APLog.LogLevel.RunLevel, "CameraIrisComponent.IrisClock() cgi=" + _cgiName);
                    
                    int error = 0;

                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                         , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error); 
                    if ((error != 0) && (_error == 0))
                    {
                        _equipment.Certificate_Error(error);
                    }
                    _error = error;

                    // Re-arms the one-shot timer for the next 1000 ms; the cycle continues until
                    // StopTimer disposes and nulls it.
                    _timer.Enabled = true;
                }
            }
        }

        //～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～
        /// <summary>
        /// タイマを停止する
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {     
                if(_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                    // Clearing _error lets the first error of the next command be reported even if
                    // the previous command ended on an error.
                    _error = 0;
                }     
            }
        }
        #endregion        
    }
}
