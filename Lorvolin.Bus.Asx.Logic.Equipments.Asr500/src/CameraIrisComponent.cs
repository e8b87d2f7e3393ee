/*
 * Forwards iris control requests (open, close, reset, end) for a channel of an Asr500 device to
 * the "CameraIris" command of a camera configured for that channel. The camera list is loaded once
 * in the constructor. Each request scans that list for an entry whose channel matches and whose
 * GetTarget is 2, asks EquipmentManager for that camera's command, and calls the same method on
 * it. If no entry matches or the command is null, the request does nothing. A separate CGI repeat
 * loop also lives here: TimerStart posts _cgiName once and arms a one-shot timer, whose handler
 * reposts and rearms until StopTimer disposes it, all under a lock on this instance.
 */
using System.Collections.ObjectModel;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
	/// <summary>
	/// カメラ絞りコントロール関連クラス
	/// </summary>
	public class CameraIrisComponent: ICameraIris, ICommand
	{
        /// <summary>
        /// Extra arguments sent with every CGI post from TimerStart and IrisClock.
        /// </summary>
        private string[] _args;

		/// <summary>
		/// 装置のクラスを示す
		/// </summary>
        private Asr500Component _equipment;

        /// <summary>
		/// 絞り制御タイマー
		/// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();

		/// <summary>
		///  コマンド名称
		/// </summary>
		private const string COMMAND_NAME = "CameraIris";

		/// <summary>
		///  error
		/// </summary>
        private int _error;

		/// <summary>
		///  Cgi送信の待機時間が指定されていない場合のデフォルト値
		/// </summary>
        private int _interval = 1000;

		/// <summary>
		///  Close処理でのCgi名（デフォルト）
		/// </summary>
		private string _cgiName = "Iris_End_Cgi";
		
		/// <summary>
		///  カメラ情報
		/// </summary>
		private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
		/// コンストラクタ
		/// </summary>
        /// <param name="equipment"></param>
		public CameraIrisComponent(IEquipment equipment)
		{
            APLog.Print(
                "Asr500",
                APLog.LogLevel.Debug,
                "CameraIrisComponent.CameraIrisComponent()");

            // The cast requires the equipment passed in to be an Asr500Component; its host, port,
            // credentials and proxy settings feed every CGI post below.
            _equipment = (Asr500Component)equipment;
		    // Fills _cameraModels by reference with the cameras of this equipment;
		    // CheckDirectCamera searches only this collection.
		    ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
		}

        /// <summary>
		/// カメラ絞りを制御する（開く）
		/// </summary>
        /// <param name="chNo"></param>
		public virtual void Open(int chNo)
		{
            APLog.Print(
                "Asr500",
                APLog.LogLevel.Debug,
                "CameraIrisComponent.Open()");
			//ダイレクトカメラ区分が“実行”の場合、、 カメラ装置に絞りのOpen制御（絞り装置において事前に定義したCgi名）を発行要求して処理終了
            ICommand command;
            // When no camera entry for the channel qualifies, the call ends here without logging
            // or throwing.
            if (CheckDirectCamera(chNo, out command))
            {
                // A match whose command lookup gave null also ends without action; otherwise the
                // command must implement ICameraIris for the cast to succeed.
                if (command != null)
                {
                    ((ICameraIris) command).Open(chNo);
                }
            }
        }

        /// <summary>
		/// カメラ絞りを制御（開く）
		/// </summary>
        /// <param name="chNo"></param>
        /// <param name="timeInterval"></param>
        public virtual void Open(int chNo, int timeInterval)
        {
            // The value stays in the field after this call, so it also sets the repeat gap of any
            // later timer start until changed again; it is in milliseconds because it becomes
            // Timer.Interval, e.g. Open(3, 500) spaces repeats 500 ms apart.
            this._interval = timeInterval;
            this.Open(chNo);
        }

        /// <summary>
		/// カメラ絞りを制御する（閉じる）
		/// </summary>
        /// <param name="chNo"></param>
		public virtual void Close(int chNo)
		{
            APLog.Print(
                "Asr500",
                APLog.LogLevel.Debug,
                "CameraIrisComponent.Close()");
			//ダイレクトカメラ区分が“実行”の場合、、 カメラ装置に絞りのClose制御（絞り装置において事前に定義したCgi名）を発行要求して処理終了
            ICommand command;
            // Same lookup and silent no-match handling as Open; only the forwarded method differs.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraIris) command).Close(chNo);
                }
            }
        }

        /// <summary>
		/// カメラ絞りを制御する（閉じる）
		/// </summary>
        /// <param name="chNo"></param>
        /// <param name="timeInterval"></param>
        public virtual void Close(int chNo, int timeInterval)
        {
            // As in Open(int, int), the interval is kept for later timer starts, not only this
            // call.
            this._interval = timeInterval;
            this.Close(chNo);
        }

        /// <summary>
		/// カメラ絞りを制御する（リセット）
		/// </summary>
        /// <param name="chNo"></param>
		public virtual void Reset(int chNo)
		{
            APLog.Print(
                "Asr500",
                APLog.LogLevel.Debug,
                "CameraIrisComponent.Reset()");
			//ダイレクトカメラ区分が“実行”の場合、、 カメラ装置に絞りのReset制御（絞り装置において事前に定義したCgi名）を発行要求して処理終了
            ICommand command;
            // Same lookup as Open, forwarding Reset instead.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraIris) command).Reset(chNo);
                }
            }
        }
		
		/// <summary>
		/// カメラ絞りのCloseを停止する
		/// </summary>
        /// <param name="chNo"></param>
		public virtual void End(int chNo)
		{
            APLog.Print(
                "Asr500",
                APLog.LogLevel.Debug,
                "CameraIrisComponent.End()");

			//ダイレクトカメラ区分が“実行”の場合、、 カメラ装置に絞りのEnd制御（絞り装置において事前に定義したCgi名）を発行要求して処理終了
            ICommand command;
            // Same lookup as Open, forwarding End instead.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraIris) command).End(chNo);
                }
            }
        }
		
		/// <summary>
		/// カメラのダイレクトカメラのコマンドを取得
		/// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">ダイレクトカメラのコマンド</param>
        /// <returns>
        /// ※処理結果
        /// true：ダイレクトカメラのコマンドあり（＝コマンド取得）
        /// false：ダイレクトカメラのコマンドなし（＝コマンド取得出来なかった）
        /// </returns>
		private bool CheckDirectCamera(int chNo, out ICommand command)
		{
			bool isFind = false;
		    command = null;
            // Scans in list order and stops at the first match, so if two entries share the
            // channel with GetTarget 2, the earlier one wins.
            foreach (var model in _cameraModels)
            {
                //GetTargetがダイレクトカメラの場合
                if (model.ChannelId == chNo && model.GetTarget == 2)
                {
                    // The command is looked up by the camera's own id rather than this
                    // equipment's, under the fixed name "CameraIris".
                    var cmdinfo = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                    command = cmdinfo.Command;
                    // isFind becomes true on a match even if the command is null, which is why
                    // every caller tests the command separately.
                    isFind = true;
                    break;
                }
            }
			return isFind;
		}

		/// <summary>
		/// カメラをOpenしている間、Cgiが送信する間隔を一定の秒数で行うタイマー
		/// </summary>
        private void TimerStart()
        {
            // The first post goes out before the timer is armed, so with the default 1000 ms posts
            // occur at about 0 s, 1 s, 2 s and so on.
            APLog.Print(
                "Asr500",
                APLog.LogLevel.Debug,
                "CameraIrisComponent.TimerStart()");

            // 直ちに一度Cgiを送出
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                _cgiName,
                _equipment.Uid,
                this._args,
                _equipment.SslFlag,
                _equipment.Authentication,
                out _error);
			
            lock (this)
            {
                // A fresh timer replaces the field on each start, and only the current one is reached
                // by StopTimer.
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(this.IrisClock);
                _timer.Interval = this._interval;
                // Each timer fires once; IrisClock re-enables it after posting, so posts never
                // overlap and the gap is the interval plus the post time.
                _timer.AutoReset = false;
                _timer.Enabled = true;
			}
		}

        /// <summary>
		/// タイマーの干渉
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IrisClock(object sender, ElapsedEventArgs e)
        {
            // Shares the lock with StopTimer, so a tick that runs after stopping finds _timer null
            // and neither posts nor rearms.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print(
                        "Asr500",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponent.IrisClock() cgi=" + this._cgiName);
                    // タイマー起動で、Cgi送出
                    ControlCgiSender.PostEquipmentCgi(
                        _equipment.HostName,
                        _equipment.HttpPort,
                        _equipment.UserName,
                        _equipment.Password,
                        _equipment.ProxySetting,
                        _equipment.ProxyName,
                        _equipment.ProxyPort,
                        _equipment.HealthCheckResult,
                        _cgiName,
                        _equipment.Uid,
                        this._args,
                        _equipment.SslFlag,
                        _equipment.Authentication,
                        out _error);
                    // Rearming here keeps the loop going until StopTimer clears the field.
                    _timer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// カメラをOpenしている間、Cgiが送信する間隔を一定の秒数で行うタイマーを停止させる
		/// </summary>
		private void StopTimer()
		{
			lock (this)
			{
				// The null check makes a second StopTimer call, or one before any start completes,
				// do nothing.
				if( _timer != null)
				{
					_timer.Dispose();
					// Clearing the field is the signal IrisClock checks to end the loop.
					_timer = null;
				}
			}
		}
	}
} 
