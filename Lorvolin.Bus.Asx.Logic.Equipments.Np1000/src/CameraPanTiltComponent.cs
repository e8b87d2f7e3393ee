using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	///  接続機器へのパン/チルトリクエストクラスです。
	/// </summary>
	public class CameraPanTiltComponent : ICameraPanTilt, ICommand
	{
		#region フィールド
		/// <summary>
		/// Each direction method replaces the argument array before the first send and the timer
		/// callback reuses whatever is current.
		/// </summary>
		private string[] _args;										// パン／チルト用パラメータ配列
		/// <summary>
		/// The timer belongs to this instance, so stopping or starting affects only its own repeat
		/// loop.
		/// </summary>
		private System.Timers.Timer _timer;							// パン／チルトタイマー
		private Np1000Component _equipment;									// 火災防災 機器情報
		private int _error = 0;												// エラーの種類
		private int _interval = 1000;										// パン／チルトタイマー時間
		private string _cgiName = "";										// CGI名
		#endregion

		#region コンストラクタ
		/// <summary>
		///  CameraPanTiltComponent クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="equipment">火災防災 IPカメラ機器情報</param>
		public CameraPanTiltComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.CameraPanTiltComponent()");
			_equipment = (Np1000Component)equipment;
		}
		#endregion

		#region メソッド
		/// <summary>
		///  接続機器へPTinitialDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="coordinatesX">X座標番号</param>
		/// <param name="coordinatesY">Y座標番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Start()");
			// パン／チルトタイマー削除
			this.StopTimer();
			// パン／チルトパラメータ作成
			_args = new string[2];
			// Both axes go through Change16Param, so the result lies in -16..16; for example X=4
			// gives 12 and X=40 gives -16.
			_args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
			_args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
			_cgiName = "Pt_Pad_Cgi_Np1000";								// CGI名
			//パン／チルト開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へPTDownDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void Down(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Down()");
			// パン／チルトタイマー削除	
			this.StopTimer();
			// パン／チルトパラメータ
			_args = new string[2];
			// Each direction sends a fixed pair of pan and tilt values; 0 leaves that axis still,
			// and the sign picks the way it moves.
			_args[0] = "0";										// 下方向
			_args[1] = "4";										// スピード:高速
			// CGI名の切り替え
			_cgiName = "Pt_Down_Cgi_Np1000";					// CGI名
			// パン／チルト開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へPTLeftDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void Left(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Left()");
			// パン／チルトタイマー削除
			this.StopTimer();
			// パン／チルトパラメータ
			_args = new string[2];
			// The pan value is negative here, the same sign as the other left-hand moves.
			_args[0] = "-4";									// 左方向
			_args[1] = "0";										// スピード:高速
			// CGI名の切り替え
			_cgiName = "Pt_Left_Cgi_Np1000";					// CGI名
			// パン／チルト開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へPTLeftDownDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void LeftDown(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftDown()");
			// パン／チルトタイマー削除
			this.StopTimer();
			// パン／チルトパラメータ
			_args = new string[2];
			_args[0] = "-4";									// 左下方向
			_args[1] = "4";										// スピード:高速
			// CGI名の切り替え
			_cgiName = "Pt_Ld_Cgi_Np1000";						// CGI名
			// パン／チルト開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へPTRightDownDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void RightDown(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightDown()");
			// パン／チルトタイマー削除
			this.StopTimer();
			// パン／チルトパラメータ
			_args = new string[2];
			_args[0] = "4";										// 右下方向
			_args[1] = "4";										// スピード:高速
			// CGI名の切り替え
			_cgiName = "Pt_Rd_Cgi_Np1000";						// CGI名
			// パン／チルト開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へPTRightDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void Right(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Right()");
			// パン／チルトタイマー削除
			this.StopTimer();
			// パン／チルトパラメータ
			_args = new string[2];
			_args[0] = "4";										// 右方向
			_args[1] = "0";										// スピード:高速
			//  CGI名の切り替え
			_cgiName = "Pt_Right_Cgi_Np1000";					// CGI名
			// パン／チルト開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へPTUpDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void Up(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Up()");
			// パン／チルトタイマー削除
			this.StopTimer();
			// パン／チルトパラメータ
			_args = new string[2];
			_args[0] = "0";										// 上方向
			// Up uses a negative tilt value and Down a positive one, so a change of sign on either
			// side reverses the move on screen.
			_args[1] = "-4";									// スピード:高速
			//  CGI名の切り替え
			_cgiName = "Pt_Up_Cgi_Np1000";						// CGI名
			// パン／チルト開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へPTLeftUpDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void LeftUp(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftUp()");
			// パン／チルトタイマー削除
			this.StopTimer();
			// パン／チルトパラメータ
			_args = new string[2];
			_args[0] = "-4";									// 左上方向
			_args[1] = "-4";									// スピード:高速
			// CGI名の切り替え
			_cgiName = "Pt_Lu_Cgi_Np1000";						// CGI名
			// パン／チルト開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へPTRightUpDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void RightUp(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightUp()");
			// パン／チルトタイマー削除
			this.StopTimer();
			// パン／チルトパラメータ
			_args = new string[2];
			_args[0] = "4";										// 右上方向
			_args[1] = "-4";									// スピード:高速
			// CGI名の切り替え
			_cgiName = "Pt_Ru_Cgi_Np1000";						// CGI名
			// パン／チルト開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へPTEndDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		public virtual void End(int chNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.End()");
			// With no repeat loop running, End does nothing, so a second End call or an End before
			// any start is harmless.
			if (_timer == null) {
				return;
			}
			// パン／チルトタイマー削除
			this.StopTimer();
		}

		/// <summary>
		///  接続機器へPTPadEndDirectCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		public void PtPadEnd(int chNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PtPadEnd()");
			// If the repeat loop has already stopped, no stop command is sent, so only a held pad
			// move gets the zero request.
			if (_timer == null) {
				return;
			}
			// パン／チルトタイマー削除
			this.StopTimer();

			// After the loop is stopped, a pad request with both axes at 0 is sent once, which
			// ends a movement begun by Start.
			_args = new string[2];
			_args[0] = Convert.ToString(0);
			// パン／チルトパラメータ
			_args[1] = Convert.ToString(0);
			// CGIを送信する（アナログカメラ側はコンポーネントが非同期のため、ここは同期で送る）
			ControlCgiSender.PostEquipmentCgi(
				_equipment.HostName,
				_equipment.HttpPort,
				_equipment.UserName,
				_equipment.Password,
				_equipment.ProxySetting,
				_equipment.ProxyName,
				_equipment.ProxyPort,
				_equipment.HealthCheckResult,
				"Pt_Pad_Cgi_Np1000",
				_args,
				_equipment.SslFlag,
				_equipment.Authentication,
				out _error);
		}
		/// <summary>
		/// ・ドラッグ&ズームはサポート対象外のため、処理なし
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="sx">SX位置</param>
		/// <param name="sy">SY位置</param>
		/// <param name="ex">EX位置</param>
		/// <param name="ey">EY位置</param>
		public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
		{
		}
		#endregion

		#region PrivateMethod
		/// <summary>
		///  CGI発行用のタイマークラスを生成します。
		/// </summary>
		private void TimerStart()
		{
			// The first command goes out at once, outside the lock; the timer only repeats it,
			// once per _interval milliseconds, until StopTimer runs.
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.TimerStart()");
			// CGIを送信する（アナログカメラ側はコンポーネントが非同期のため、ここは同期で送る）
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
				_args,
				_equipment.SslFlag,
				_equipment.Authentication,
				out _error);

			// AutoReset is false and the handler turns the timer back on after each send, so a
			// slow request never overlaps the next tick.
			lock(this){
				#region タイマー設定
				// パン／チルトタイマー生成
				_timer = new System.Timers.Timer();
				// パン／チルトタイマーイベント登録
				_timer.Elapsed += new System.Timers.ElapsedEventHandler(PanTiltClock);
				// パン／チルトタイマー時間設定
				_timer.Interval = _interval;
				// パン／チルトタイマー自動繰り返しなし
				_timer.AutoReset = false;
				// パン／チルトタイマー有効化
				_timer.Enabled = true;
				#endregion
			}
		}

		/// <summary>
		///  タイマー イベント ハンドラです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PanTiltClock(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The null check under the same lock as StopTimer keeps a tick that fires during a
			// stop from sending again or re-enabling a disposed timer.
			lock(this){
				if (null != _timer) {
					APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);
					// CGIを送信する（アナログカメラ側はコンポーネントが非同期のため、ここは同期で送る）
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
						_args,
						_equipment.SslFlag,
						_equipment.Authentication,
						out _error);

					// パン／チルト継続リクエスト有効化
					_timer.Enabled = true;
				}
			}
		}

		/// <summary>
		///  映像をクリックした位置にパン/チルトコントロールする値に変換します。
		///   アナログカメラは、左上に向かうと0から値がプラスへ増加類推します。
		///   しかし、それだと表示上は分かりにくいので、中心を0にしてプラス、マイナス
		///   の値になるような変換処理を入れています。
		///   ※勝手な独自処理です。
		/// </summary>
		/// <param name="coordinates"></param>
		/// <returns></returns>
		private static int ChangeCoordinatesPan(int coordinates)
		{
			// パン／チルトコントロールの値に変換
			return Change16Param(coordinates);
		}
		
		/// <summary>
		///  映像をクリックした位置にパン/チルトコントロールする値に変換する
		///   アナログカメラは、左上に向かうと30から値が減少類推します。
		///   しかし、それだと表示上は分かりにくいので、中心を0にしてプラス、マイナス
		///   の値になるような変換処理を入れています。
		///   ※勝手な独自処理です。
		/// </summary>
		/// <param name="coordinates"></param>
		/// <returns></returns>
		private static int ChangeCoordinatesTilt(int coordinates)
		{
			// パン／チルトコントロールの値に変換
			return Change16Param(coordinates);
		}
		
		/// <summary>
		///  16から座標を引き、最大16、最小-16に調整する
		/// </summary>
		/// <param name="coordinates"></param>
		/// <returns></returns>
		private static int Change16Param(int coordinates) {
			// The value is 16 minus the coordinate, clamped to -16..16; for example 0 gives 16, 16
			// gives 0, 20 gives -4, and 33 or more gives -16.
			int ret = 16 - coordinates;
			if (ret>=16) {
				ret = 16;
			} else if (ret<=-16) {
				ret = -16;
			}
			return ret;
		}
		#endregion
		#region タッチパッド機能
		/// <summary>
		/// タッチパッド機能による、座標位置二接続機器へPTchangeDirectCGIを送信する。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="coordinatesX">X座標番号</param>
		/// <param name="coordinatesY">Y座標番号</param>
		/// <param name="coordinatesX_org">X座標（補正前）</param>
		/// <param name="coordinatesY_org">Y座標（補正前）</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.ScreenPt()");
			// パン／チルトタイマー削除
			this.StopTimer();
			
			_args = new string[2];
			// The clamped value is folded into a coarse step for pan, -5..5; for example X=4 gives
			// 12 and then 4.
			_args[0] = Convert.ToString(ChangeCamctrlParamPan(ChangeCoordinatesPan(coordinatesX)));
			_args[1] = Convert.ToString(ChangeCamctrlParamTilt(ChangeCoordinatesTilt(coordinatesY)));

			// CGIを送信する（アナログカメラ側はコンポーネントが非同期のため、ここは同期で送る）
			ControlCgiSender.PostEquipmentCgi(
				_equipment.HostName,
				_equipment.HttpPort,
				_equipment.UserName,
				_equipment.Password,
				_equipment.ProxySetting,
				_equipment.ProxyName,
				_equipment.ProxyPort,
				_equipment.HealthCheckResult,
				"Pt_Start_Cgi_Np1000",
				_args,
				_equipment.SslFlag,
				_equipment.Authentication,
				out _error);
		}
		/// <summary>
		/// カメラ制御用パラメータ取得
		/// </summary>
		private static int ChangeCamctrlParamPan(int coordinates) {
			// Pan maps -16..16 to -5..5 in bands of two at the ends and four in the middle; values
			// outside the range fall to 0.
			switch(coordinates) {
				case -16:
				case -15:
					return -5;
				case -14:
				case -13:
				case -12:
				case -11:
					return -4;
				case -10:
				case -9:
				case -8:
				case -7:
					return -3;
				case -6:
				case -5:
				case -4:
				case -3:
					return -2;
				case -2:
				case -1:
					return -1;
				case 0:
					return 0;
				case 1:
				case 2:
					return 1;
				case 3:
				case 4:
				case 5:
				case 6:
					return 2;
				case 7:
				case 8:
				case 9:
				case 10:
					return 3;
				case 11:
				case 12:
				case 13:
				case 14:
					return 4;
				case 15:
				case 16:
					return 5;
				default:
					return 0;
			}
		}

		/// <summary>
		/// カメラ制御用パラメータ取得
		/// </summary>
		private static int ChangeCamctrlParamTilt(int coordinates) {
			// Tilt maps -16..16 to -4..4 in bands of four; values outside the range fall to 0.
			switch(coordinates) {
				case -16:
				case -15:
				case -14:
				case -13:
					return -4;
				case -12:
				case -11:
				case -10:
				case -9:
					return -3;
				case -8:
				case -7:
				case -6:
				case -5:
					return -2;
				case -4:
				case -3:
				case -2:
				case -1:
					return -1;
				case 0:
					return 0;
				case 1:
				case 2:
				case 3:
				case 4:
					return 1;
				case 5:
				case 6:
				case 7:
				case 8:
					return 2;
				case 9:
				case 10:
				case 11:
				case 12:
					return 3;
				case 13:
				case 14:
				case 15:
				case 16:
					return 4;
				default:
					return 0;
			}
		}

		/// <summary>
		///  CGI発行用のタイマーを破棄します。
		/// </summary>
		private void StopTimer()
		{
			lock(this){
				#region タイマー設定
				// The field is cleared after Dispose, so later null checks in End, PtPadEnd and
				// the timer callback see that the loop is gone.
				if (null != _timer) {
					// CGI発行用タイマーの開放
					_timer.Dispose();
					_timer = null;
				}
				#endregion
			}
		}
		/// <summary>
		///  接続機器へASR-500_PanTiltStandbyCGIを送信します。
		///  （ASR-500用メソッドのため、Np1000では何も処理しない）
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		public virtual void Asr500PanTiltStandby(int chNo)
		{
			// 何もしない
		}

		/// <summary>
		///  接続機器へASR-500_PanTiltStandbyEndCGIを送信します。
		///  （ASR-500用メソッドのため、Np1000では何も処理しない）
		/// </summary>
		public virtual void Asr500PanTiltStandbyEnd()
		{
			// 何もしない
		}

		/// <summary>
		///  接続機器へASR-500_DirectCGIを送信します。
		///  （ASR-500用メソッドのため、Np1000では何も処理しない）
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="pan">パン位置</param>
		/// <param name="tilt">チルト位置</param>
		/// <param name="zoom">ズーム位置</param>
		/// <param name="direct">ダイレクト盤 有無</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
		{
			// 何もしない
		}

		/// <summary>
		/// ・プリセットの設定しか行わないため、このメソッド（プリセット登録申請要求）は処理なし
		///   ※設定操作でも、「プリセットの設定」しか行っていないため。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="presetNo">プリセット番号</param>
		/// <param name="presetName">プリセット名</param>
		public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
		{
		}

		/// <summary>
		/// ・プリセットの設定しか行わないため、このメソッド（プリセット選択要求）は処理なし
		///   ※設定操作でも、「プリセットの設定」しか行っていないため。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="presetNo">プリセット番号</param>
		public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
		{
		}

		/// <summary>
		/// ・プリセットの設定しか行わないため、このメソッド（プリセット削除要求）は処理なし
		///   ※設定操作でも、「プリセットの設定」しか行っていないため。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="presetNo">プリセット番号</param>
		public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
		{
		}

		/// <summary>
		/// カメラが起動完了しているのかを取得する
		/// ・パン/チルト機能はサポートしないため、常にFalseを返して処理を終了する
		/// </summary>
		/// <returns></returns>
		public virtual bool Asr500PanTiltOpenCheck()
		{
			// Always false, because this model does not support the startup check.
			return false;
		}
		#endregion

	}
}
