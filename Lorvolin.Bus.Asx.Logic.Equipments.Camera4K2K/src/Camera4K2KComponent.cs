/*
 * Drives one camera or encoder: it reads the host, credentials and per-channel settings from the
 * database into EncoderChDictionary, creates WebMedia player controls wired to its error handler,
 * and runs log-on, multicast auto-start, internet-mode and stream-change requests for each
 * channel. Error codes from a player arrive in activeX_Err, which turns them into a LogOnResult on
 * the channel's LogOnInfo and hands that to FireNetworkErrorEvent. FireNetworkErrorEvent maps the
 * result to a message ID through GetMessageId, writes a network error log row when the ID is
 * neither empty nor the Ok ID, and broadcasts the event. Load must run first, because the other
 * methods read the host, port, credential and channel state it fills in. LogOn or LogOnAutoStart
 * must leave a channel's result at Ok before InternetModeSet or ChangeStreamModeSet sends
 * anything, and log-on, mode-change and error handling are all skipped while _healthCheckStatus is
 * Ok.
 */
using System;
using System.Collections.Generic;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
  using PictureTypes = Lorvolin.Bus.Asx.Logic.Equipments.CompressType;
  using RtspModeType = Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K.RtspMode;

  /// <summary>
  /// Camera4K2Kコンポーネントクラス
  /// </summary>
  public class Camera4K2KComponent : IndependEquipment, IDisposable
  {
    /// <summary>イベント</summary>
    private const int MULTIPORT_SAME = 35;
    /// <summary>
    /// This constant and the others in this group are the codes that activeX_Err compares with the
    /// player's errCode. A code not listed in that switch changes nothing and leaves only the start
    /// and end log lines.
    /// </summary>
    private const int UNIPORT_SAME = 36;
    /// <summary>
    /// Both resolution-change codes take the same path: the result becomes ResolutionChange and the
    /// event is fired without a log row.
    /// </summary>
    private const int RESOLUTION_CHANGE = 901;
    private const int RESOLUTION_CHANGE_FROM_FISHEYE = 902;
    /// <summary>
    /// Sets the result to NG, whose message ID is empty, so the event is broadcast but no network
    /// error log row is written.
    /// </summary>
    private const int KEEPALIVE_LOST = 2011;
    /// <summary>
    /// Handled with a per-camera timestamp in _activexErrorTime, so a single occurrence raises no
    /// event; only a quick repeat does.
    /// </summary>
    private const int CAMCONNECT_LOST = 2012;
    private const int ERR_HTTP_START = 2013;
    private const int ERR_VIDEO_LOSS = 2021;
    private const int ERR_DECODE = 2200;
    /// <summary>
    /// All eight RTSP codes share one branch that sets ActivexRtspError.
    /// </summary>
    private const int ERR_RTSP_3001 = 3001;
    private const int ERR_RTSP_3002 = 3002;
    private const int ERR_RTSP_3003 = 3003;
    private const int ERR_RTSP_3004 = 3004;
    private const int ERR_RTSP_3005 = 3005;
    private const int ERR_RTSP_3006 = 3006;
    private const int ERR_RTSP_3007 = 3007;
    private const int ERR_RTSP_3008 = 3008;
    /// <summary>
    /// Both values are treated as seconds where activeX_Err compares their sum with
    /// TimeSpan.TotalSeconds for the connection-lost window.
    /// </summary>
    public const int HealthCheckTime = 30;
    public const int HttpTimeout = 15;
    /// <summary>The log name of this plug-in (the name its log lines carry).</summary>
    public const string COMPONENT_NAME = "Camera4K2K";

    /// <summary>
    /// The four decode codes in this group and CHANGE_QSVtoIPP are only written to the log at FATAL
    /// level; they set no result and fire no event.
    /// </summary>
    public const int DECODE_ERR_5001 = 5001;
    public const int DECODE_ERR_5002 = 5002;
    public const int DECODE_ERR_5003 = 5003;
    public const int DECODE_ERR_5004 = 5004;
    public const int CHANGE_QSVtoIPP = 5106;

    /// <summary>
    /// PCMOR学習完了
    /// </summary>
    private const int PC_MOR_FINISH_STUDY = 9010;
    /// <summary>
    /// PCMOR学習初期化
    /// </summary>
    private const int PC_MOR_INITIALIZE_STUDY = 9011;

    /// <summary>
    /// Handled by choosing between two results depending on whether the channel's codec is H265.
    /// </summary>
    private const int RESOLUTION_OVER = 911;

    /// <summary>
    /// Last connection-lost time per camera ID. An entry is added on the first occurrence and
    /// overwritten on every later one; nothing in this class removes entries, so the window is
    /// always measured from the most recent occurrence.
    /// </summary>
    private Dictionary<int, DateTime> _activexErrorTime = new Dictionary<int, DateTime>();
    /// <summary>
    /// Last video-loss time per camera ID, read and written only by CheckFirstVideoLossError,
    /// following the same add-then-overwrite pattern as _activexErrorTime.
    /// </summary>
    private Dictionary<int, DateTime> _activexVideoLossErrorTime = new Dictionary<int, DateTime>();

    /// <summary>
    /// 音声利用フラグ
    /// </summary>
    private bool _audioSetting;

    /// <summary>
    /// SDストリームステータス中断エラーの取得数
    /// 1マトリクス用
    /// </summary>
    private int _SDStreamStatus1;

    /// <summary>
    /// SDストリームステータス中断エラーの取得数
    /// 2マトリクス用
    /// </summary>
    private int _SDStreamStatus2;

    /// <summary>
    /// SDストリームステータス中断エラーの取得数
    /// 1マトリクス用
    /// </summary>
    public int SDStreamStatus1
    {
      // Plain pass-through to the backing field with no range check, so any int, including
      // negatives, is stored as given.
      get { return _SDStreamStatus1; }
      set { _SDStreamStatus1 = value; }
    }

    /// <summary>
    /// SDストリームステータス中断エラーの取得数
    /// 2マトリクス用
    /// </summary>
    public int SDStreamStatus2
    {
      // Same pass-through behaviour as SDStreamStatus1, for the second matrix counter.
      get { return _SDStreamStatus2; }
      set { _SDStreamStatus2 = value; }
    }

    /// <summary>
    /// CH情報ディクショナリ
    /// </summary>
    private Dictionary<int, EncoderChInfo> _encoderChInfoDictionary = new Dictionary<int, EncoderChInfo>();
    /// <summary>
    /// CH情報ディクショナリ
    /// </summary>
    public Dictionary<int, EncoderChInfo> EncoderChDictionary
    {
      // Returns the field itself, not a copy, so a caller that adds or removes entries changes the
      // same dictionary that activeX_Err looks channels up in and Dispose walks through.
      get { return _encoderChInfoDictionary; }
    }

    /// <summary>
    /// 音声利用フラグ
    /// </summary>
    public bool AudioSetting
    {
      // Set only in Load, from the registry value converted to bool, so it reads false until Load
      // has run.
      get { return _audioSetting; }
    }

    /// <summary>
    /// 機種種別情報プロパティ
    /// </summary>
    public EquipmentType EquipmentType
    {
      // Returns the inherited field that NewVideoActiveX uses to create player controls.
      get { return _equipmentType; }
    }

    /// <summary>接続情報</summary>
    private string _connection = "";

    #region IIndependEquipmentインターフェイス実装

    /// <summary>
    /// 単体機器を初期化する
    /// </summary>
    /// <param name="id">機器ID</param>
    /// <param name="equipmentType">機器の種別情報</param>
    /// <param name="version">バージョン情報</param>
    public override void Load(int id, EquipmentType equipmentType, string version)
    {
      // 機種情報の独立型エンコーダの判定
      if (equipmentType.GetInfo("IndependenceType") == "True")
      {
        // 親クラスのLoadを呼び出す
        base.Load(id, equipmentType, version);
        // DB情報を読み込む
        ReadDbInfo(id);
      }
      else
      {
        // 親クラスのLoadを呼び出す
        int parentEquipmentId = EquipmentManager.GetParentEquipmentId(id);
        // For a camera under a recorder, the base class is loaded with the parent equipment ID
        // plus the "Camera" tag and this camera's own ID, while the database read below uses the
        // given ID as a camera ID.
        base.Load(parentEquipmentId, equipmentType, version, "Camera", id);
        // DB情報を読み込む
        ReadDbInfoForUnderRecorder(id);
      }

      // 音声使用可否情報を取得
      _audioSetting = Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));
        
    }

    /// <summary>
    /// 単体機器を初期化する
    /// </summary>
    /// <param name="id">機器ID</param>
    /// <param name="equipmentType">機器の種別情報</param>
    /// <param name="version">バージョン情報</param>
    /// <param name="connection">接続先情報</param>
    public override void Load(int id, EquipmentType equipmentType, string version, string connection)
    {
      // Stored first, and the three-argument Load then does all the work; the connection value
      // plays no further part in loading.
      _connection = connection;
      this.Load(id, equipmentType, version);
    }

    /// <summary>
    /// ActiveXのインスタンスを生成する
    /// </summary>
    /// <param name="cameraId">カメラID</param>
    /// <param name="type">ActiveXの部品名</param>
    /// <returns>ActiveX</returns>
    public override IVideoActiveX NewVideoActiveX(int cameraId, string type)
    {
      // The control that the equipment type creates for this name must be a WebMediaActiveX,
      // otherwise the cast throws InvalidCastException before any property is set.
      WebMediaActiveX activeX = (WebMediaActiveX)_equipmentType.NewControl(type);
      // The equipment and camera IDs are stamped on the control so that the error handler can read
      // CameraId back from the sender.
      activeX.EquipmentId = _equipmentId;
      activeX.CameraId = cameraId;
      // With the debug constant at 2, the same value 2 is passed as the display setting together
      // with a fixed colour, and the registry settings are bypassed. Any other constant value
      // falls through to the registry.
      if (ConstantManager.Instance.GetAsInt("WebVideoDebugMode") == 2)
      {
          activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
          activeX.StreamStatusColor = 51455;
      }
      else
      {
          // The on-screen stream status switch and its colour come from two registry values of the
          // same settings section.
          activeX.ShowStreamStatus = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageInfoDisplay");
          activeX.StreamStatusColor = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageInfoDisplayColor");
      }
      // Both database read paths set _autoTracking to 0, so after Load every control receives 0
      // here.
      activeX.AutoTrackSetting = _autoTracking;

      // ActiveXのエラーイベントを登録
      activeX.Err += this.activeX_Err;

      // The control is returned already subscribed to activeX_Err. Calling AddActiveXEvent for the
      // same control adds a second subscription, and the handler then runs twice per error, so
      // callers pair AddActiveXEvent with an earlier DeleteActiveXEvent.
      return activeX;
    }

    /// <summary>
    /// ActiveXのイベントを削除する
    /// </summary>
    /// <param name="activeX">ActiveX</param>
    /// <param name="cameraId">カメラID</param>
    public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
    {
      // ActiveXのエラーイベントを登録削除する
      ((WebMediaActiveX)activeX).Err -= this.activeX_Err;
    }

    /// <summary>
    /// ActiveXのイベントを登録する
    /// </summary>
    /// <param name="activeX">ActiveX</param>
    /// <param name="cameraId">カメラID</param>
    public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
    {
      // ActiveXのエラーイベントを登録追加する
      ((WebMediaActiveX)activeX).Err += this.activeX_Err;
    }

    /// <summary>
    /// ActiveXのエラーイベント
    /// </summary>
    /// <param name="sender">ActiveX</param>
    /// <param name="e">エラー情報</param>
    private void activeX_Err(object sender, _DWebMediaEvents_ErrEvent e)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "★★★Camera4K2KComponent.activeX_Err() Start ip=" + _hostName + ", err=" + e.errCode);

      // The sender must be a WebMediaActiveX; the handler is only ever attached to controls of
      // that type in this class.
      WebMediaActiveX activeX = (WebMediaActiveX)sender;
      // The player's ChannelNo must be a key in EncoderChDictionary, or the indexer throws
      // KeyNotFoundException; channels are keyed by ChannelId when loaded.
      EncoderChInfo encoderInfo = EncoderChDictionary[activeX.ChannelNo];

      // ヘルスチェック以外の場合
      if (_healthCheckStatus != HealthCheckStatus.Ok)
      {
        #region ActiveX Error
        // 共通エラー処理
        switch (e.errCode)
        {
          // Port mismatch sets PortCompositeError and uses the two-argument overload, so
          // GetMessageId gives NW_LOG_PORT_COMPOSITE and a log row is written.
          case MULTIPORT_SAME:
          case UNIPORT_SAME:
            // ポート構成不一致
            encoderInfo.LogOnInfo.Result = LogOnResult.PortCompositeError;
            this.FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo);
            break;

          // NG is set so that the log-on sequence is started again by whoever handles the event;
          // NG maps to an empty ID, so no log row is written.
          case KEEPALIVE_LOST:
            // キャッチコード2011以降のログオン処理シーケンスを開始する(回復操作1回のみ実行するため)
            encoderInfo.LogOnInfo.Result = LogOnResult.NG;
            this.FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo);
            break;

          // Example: a first error at 10:00:00 only records the time; a second one at 10:00:40 is
          // 40 seconds later, within the window, so Timeout is fired and the stored time moves to
          // 10:00:40.
          case CAMCONNECT_LOST:
            // カメラとの接続のタイムスタンプ差分値にて障害検出を行う
            DateTime now = DateTime.Now;
            //すでにクリアされているか？
            if (_activexErrorTime.ContainsKey(encoderInfo.CameraId))
            {
              // ヘルスチェック時間*2+接続タイムアウト時間以内
              TimeSpan timeSpan = now - _activexErrorTime[encoderInfo.CameraId];
              long timeOut = HealthCheckTime * 2 + HttpTimeout;
              APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent 計算時刻=" + timeOut.ToString() + "発生時刻差=" + timeSpan.TotalSeconds.ToString());
              // Example: HealthCheckTime 30 and HttpTimeout 15 give 30*2+15 = 75 seconds; a second
              // connection-lost error within 75 seconds of the previous one for the same camera
              // raises a Timeout fault, while a later one only refreshes the stored time.
              if (timeSpan.TotalSeconds <= timeOut)
              {
                // Timeout maps to an empty message ID, so even though this overload asks for a log
                // message, the event is broadcast with an empty ID and no row is written.
                encoderInfo.LogOnInfo.Result = LogOnResult.Timeout;
                this.FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo);
              }
              // 発生時刻を記録する
              _activexErrorTime[encoderInfo.CameraId] = now;
            }
            else
            // ない場合は登録
            {
              // 発生時刻を記録する
              _activexErrorTime.Add(encoderInfo.CameraId, now);
            }
            break;

          // No event is fired and the channel's result is left unchanged; only the player's clear
          // flag and its displayed image are reset.
          case ERR_HTTP_START:
            // SpecialInfoFrame停止フラグをクリアする
            activeX.LeaveImageEnable = (int)BlackInfoType.ClearEnable;
            // カメラ回復時の画面消しを行う
            activeX.ClearImage();
            break;

          // The flag returned by CheckFirstVideoLossError becomes the message argument. Example
          // with VideoLossInterval 10: errors at 0 s and 20 s give true then false, so only the
          // first writes NW_LOG_ACTIVEX_VIDEO_LOSS_ERR. A third error at 60 s gives true again and
          // is logged.
          case ERR_VIDEO_LOSS:
            // ビデオロスエラーの場合は障害をいきなり出さないため、3回チェックを行う。
            bool isClear = CheckFirstVideoLossError(encoderInfo.CameraId);
            encoderInfo.LogOnInfo.Result = LogOnResult.ActivexVideoLossError;
            this.FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo, isClear);
            break;

          // Sets NG with the DecodeError status and message false, so the event carries an empty
          // ID and no log row is written.
          case ERR_DECODE:
            encoderInfo.LogOnInfo.Result = LogOnResult.NG;
            this.FireNetworkErrorEvent(NetworkErrorStatus.DecodeError, encoderInfo, false);
            break;

          #region 独立RTSP対応用

          // All RTSP codes are reported as ActivexRtspError, which GetMessageId maps to the camera
          // timeout message ID, and a log row is written through the two-argument overload.
          case ERR_RTSP_3001:
          case ERR_RTSP_3002:
          case ERR_RTSP_3003:
          case ERR_RTSP_3004:
          case ERR_RTSP_3005:
          case ERR_RTSP_3006:
          case ERR_RTSP_3007:
          case ERR_RTSP_3008:
            encoderInfo.LogOnInfo.Result = LogOnResult.ActivexRtspError;
            this.FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo);
            break;
          #endregion
          #endregion

          // ResolutionChange already maps to an empty ID, and message false means GetMessageId is
          // not even called.
          case RESOLUTION_CHANGE:
            encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionChange;
            this.FireNetworkErrorEvent(NetworkErrorStatus.ResolutionChange, encoderInfo, false);
            break;

          // Identical handling to the plain resolution-change code, including the ResolutionChange
          // status passed to the event.
          case RESOLUTION_CHANGE_FROM_FISHEYE:
            encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionChange;
            this.FireNetworkErrorEvent(NetworkErrorStatus.ResolutionChange, encoderInfo, false);
            break;

          // The codec is compared as a byte because ImageFormat and the compression enum are
          // different types; any codec other than H265 gets ResolutionOver.
          case RESOLUTION_OVER:
            // 21地区対応 20片方配信対応 20130128
            if ((byte)encoderInfo.ImageFormat == (byte)PictureTypes.H265)
            {
                // H265解像度エラー
                encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionErrorOfH265;
            }
            else
            {
                // 解像度オーバー
                encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionOver;
            }
            // Because message is false, neither resolution message ID is logged here; listeners
            // receive the result only through the event's status and the channel's LogOnInfo.
            this.FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo, false);
            break;

          #region MMLib対応
          // プラグラウンド中のデコードエラー
          case DECODE_ERR_5001:
          // Decode errors are logged only; the channel result and event listeners are not touched.
          case DECODE_ERR_5002:
          case DECODE_ERR_5003:
          case DECODE_ERR_5004:
            APLog.Print("Camera4K2K", APLog.LogLevel.FATAL, "ActiveX Decode Err:" + e.errCode);
            break;

          // QSVからIPPへ切替
          case CHANGE_QSVtoIPP:
            // A decoder switch is logged only, at FATAL level, with no result or event.
            APLog.Print("Camera4K2K", APLog.LogLevel.FATAL, "QSVからIPPへデコーダーの切り替わりが発生");
            break;
          #endregion

          #region PCMOR対応
          // PCMOR 学習完了
          case PC_MOR_FINISH_STUDY:
            // Example: with the setting-software flag at 1, PCMOR enabled for the camera and a
            // per-camera normal learning value of 20, the line step becomes 20. If the flag is not
            // 1, PCMOR is disabled, or the value is 0, the global after-learning time is used
            // instead.
            int finishTime = 0;
            if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == 1)
            {
              if (PCMORComponent.Instance.GetPCMOREnable(activeX.CameraId))
              {
                finishTime = PCMORComponent.Instance.GetPCMORNormalLearn(activeX.CameraId);
              }
            }

            if (finishTime == 0)
            {
              activeX.PCMORLinestep = PCMORComponent.Instance.PcMorAfterLearningTime;
            }
            else
            {
              activeX.PCMORLinestep = finishTime;
            }
            // The channel result is left unchanged; only the event status tells listeners that
            // PCMOR is executing, and no log row is written.
            this.FireNetworkErrorEvent(NetworkErrorStatus.ExecutingPcMor, encoderInfo, false);
            break;

          // PCMOR でAPP起動時状態
          case PC_MOR_INITIALIZE_STUDY:
            // Same selection rule as the finish case, using the per-camera initial learning value
            // and falling back to the global before-learning time when that value is 0.
            int pcmorInitialLearn = 0;
            if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == 1)
            {
              if (PCMORComponent.Instance.GetPCMOREnable(activeX.CameraId))
              {
                pcmorInitialLearn = PCMORComponent.Instance.GetPCMORInitialLearn(activeX.CameraId);
              }
            }

            if (pcmorInitialLearn == 0)
            {
              activeX.PCMORLinestep = PCMORComponent.Instance.PcMorBeforeLearningTime;
            }
            else
            {
              activeX.PCMORLinestep = pcmorInitialLearn;
            }
            // As with the finish case, the result stays unchanged and the event is sent without a
            // message ID.
            this.FireNetworkErrorEvent(NetworkErrorStatus.InitializingPcMor, encoderInfo, false);
            break;
          #endregion
        }
      }
      else
      {
        // While _healthCheckStatus is Ok, every error code is ignored, and the only trace is this
        // line plus the start and end lines.
        APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + _hostName + ", err=" + e.errCode);
      }

      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode);
    }

    /// <summary>
    /// 最初のビデオロスエラーかどうかチェックを行う。
    /// </summary>
    private bool CheckFirstVideoLossError(int cameraId)
    {
      // Starts as true so that the first error ever seen for a camera, and any error arriving
      // after the window, both count as first.
      bool isFirstError = true;
      //すでにクリアされているか？
      if (_activexVideoLossErrorTime.ContainsKey(cameraId))
      {
        // The elapsed time is measured against the last stored time, which is refreshed on every
        // call, so a steady stream of errors spaced inside the window keeps returning false.
        TimeSpan timeSpan = DateTime.Now - _activexVideoLossErrorTime[cameraId];
        // Example: a VideoLossInterval of 10 gives a 30-second window; the multiplication is done
        // in int before widening to long.
        long overTime = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;
        APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.CheckFirstVideoLossError() 計算時刻=" + overTime.ToString() + ", 発生時刻差=" + timeSpan.TotalSeconds.ToString());
        // Only a repeat inside the window counts as not-first; the first error ever for a camera
        // always returns true.
        if (timeSpan.TotalSeconds <= overTime)
        {
          isFirstError = false;
        }
        // 発生時刻を記録する
        _activexVideoLossErrorTime[cameraId] = DateTime.Now;
      }
      else
      // ない場合は登録
      {
        // 発生時刻を記録する
        _activexVideoLossErrorTime.Add(cameraId, DateTime.Now);
      }

      // A true result lets activeX_Err write the video-loss log row; false suppresses the row but
      // the event is still fired.
      return isFirstError;
    }

    /// <summary>
    /// ネットワーク障害発生通知
    /// </summary>
    /// <param name="networkErrorInfo">ネットワーク障害状態</param>
    /// <param name="encoderInfo">エンコーダ情報</param>
    public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, EncoderChInfo encoderInfo)
    {
      // This overload always asks for the log message, so callers that must not log pass false
      // explicitly.
      FireNetworkErrorEvent(networkErrorInfo, encoderInfo, true);
    }

    /// <summary>
    /// ネットワーク障害発生通知
    /// </summary>
    /// <param name="networkErrorInfo">ネットワーク障害状態</param>
    /// <param name="encoderInfo">エンコーダ情報</param>
    /// <param name="message">ネットワーク障害ログを出力するかどうか</param>
    public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, EncoderChInfo encoderInfo, bool message)
    {
      // The start and end lines are logged even when encoderInfo is null.
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.FireNetworkErrorEvent() Start ip=" + _hostName);

      // A null channel is ignored without logging or broadcasting.
      if (encoderInfo != null)
      {
        // ネットワーク障害ログを出力する場合
        string messageId = ""; //メッセージID
        // GetMessageId is consulted only when a message is requested; otherwise the ID stays empty
        // whatever the result is.
        if (message)
        {
          // With message false, messageId stays empty, so no log row is written and the event
          // carries an empty ID.
          messageId = GetMessageId(encoderInfo.LogOnInfo.Result);
        }
        // One timestamp is taken and reused, so the log row and the broadcast event carry the same
        // time.
        AsDateTime nowTime = AsDateTime.FromNow();

        // ネットワーク障害イベント配信用にエラーメッセージIDを持つイベントのみネットワーク障害ログ出力
        if (messageId != "" && messageId != "NW_LOG_CAMERAUID_OK")
        {
          // The row is keyed by equipment and camera ID and stores the GMT time with the
          // summer-time flag and time zone taken from the same timestamp.
          ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(nowTime.Gmt, messageId, _equipmentId, encoderInfo.CameraId, nowTime.Summertime, nowTime.TimeZone);
        }

        // The chosen ID is logged even when it is empty or the Ok ID, which shows why no row was
        // written.
        APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent ネットワーク障害ログ出力=" + messageId );

        // ネットワーク障害通知
        NetworkErrorEventArgs networkErrorEventArgs = new NetworkErrorEventArgs(
                                        _equipmentId, encoderInfo.CameraId, messageId, networkErrorInfo, nowTime, false);
        /////イベント配信
        Common.ErrorEventManager.Instance.FireNetworkErrorEvent(networkErrorEventArgs);
      }

      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.FireNetworkErrorEvent() End ip=" + _hostName);
    }

    /// <summary>
    /// ログオン処理
    /// CH設定分繰り返し呼ばれる
    /// </summary>
    /// <param name="encoderChInfo">CH情報</param>
    /// <param name="layout">画面レイアウト</param>
    public void LogOn(EncoderChInfo encoderChInfo, AreaLayoutType layout, AreaQuoridorType quoridorType)
    {
      // TickCount is an int in milliseconds; with the default unchecked arithmetic, the
      // subtraction below still gives the right elapsed time across its sign wrap for intervals
      // shorter than about 24.8 days.
      int tick = System.Environment.TickCount;
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.EncoderLogOn() Start ip=" + _hostName);

      // ヘルスチェック以外の場合
      if (_healthCheckStatus != HealthCheckStatus.Ok)
      {
        // A non-empty Uid means the channel is already logged on, so no login request is sent and
        // the result is set to Ok.
        if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
        {
          // Host name resolution failure is reported as Timeout, whose message ID is empty, so it
          // produces no network error log.
          if (ConvertHostNameToIpAddress().Equals(true))
          {
            // SendCgi returns a new LogOnInfo that replaces the channel's object entirely, so the
            // Uid and result after this call come from the camera's answer. It is sent once,
            // without retry, and carries the SSL flag from the camera row.
            encoderChInfo.LogOnInfo = EncoderLogOnCgiSender.SendCgi(
                              EncoderLogOnCgiSender.RetryState.NotRetry,
                                   _hostName, _httpPort, _userName, _password,
                                   encoderChInfo.ImageFormat, encoderChInfo.JpegResolution,
                                   encoderChInfo.StreamType, encoderChInfo.ChNumber,
                                   _proxyName, _proxyPort, _proxySetting,
                                   _fourStreamMode, encoderChInfo.ScreenNumber,
                                   _dispCatalogName, _version, encoderChInfo,
                                   layout, _ssl, quoridorType, _authentication);
          }
          else
          {
            APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.EncoderLogOn() ★ホスト名変換失敗");
            encoderChInfo.LogOnInfo.Result = LogOnResult.Timeout;
          }
        }
        else
        {
          // Nothing is sent, so the result reflects the earlier log-on rather than the camera's
          // current state.
          encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
        }
      }
      // When _healthCheckStatus is Ok, the channel's result is left as it was and only the elapsed
      // time is logged.
      tick = System.Environment.TickCount - tick;
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.EncoderLogOn() End ip=" + _hostName + ", ★Time=" + tick);
    }

    /// <summary>
    /// ログオン処理(自動開始情報)
    /// CH設定分繰り返し呼ばれる
    /// </summary>
    /// <param name="encoderChInfo">CH情報</param>
    /// <param name="layout">画面レイアウト</param>
    public void LogOnAutoStart(EncoderChInfo encoderChInfo, AreaLayoutType layout, AreaQuoridorType quoridorType)
    {
      int tick = System.Environment.TickCount;

      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.EncoderLogOnAutoStart() Start ip=" + _hostName);

      // ヘルスチェック以外の場合
      if (_healthCheckStatus != HealthCheckStatus.Ok)
      {
        // ※DBに存在しない時だけCGIを走行する
        bool bExist = MultiAutoLogOnInfoManager.Instance.Search(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
        // A cached log-on result for this equipment, stream type and camera skips all camera
        // traffic.
        if (bExist == false)
        {
          // From here to the end of this block, the log-on logic matches LogOn: a non-empty Uid is
          // taken as Ok, otherwise the camera is asked.
          if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
          {
            if (ConvertHostNameToIpAddress().Equals(true))
            {
              // Same request and parameters as in LogOn, so its result replaces LogOnInfo in the
              // same way.
              encoderChInfo.LogOnInfo = EncoderLogOnCgiSender.SendCgi(
                                             EncoderLogOnCgiSender.RetryState.NotRetry,
                                                  _hostName, _httpPort, _userName, _password,
                                                  encoderChInfo.ImageFormat, encoderChInfo.JpegResolution,
                                                  encoderChInfo.StreamType, encoderChInfo.ChNumber,
                                                  _proxyName, _proxyPort, _proxySetting,
                                                  _fourStreamMode, encoderChInfo.ScreenNumber,
                                                  _dispCatalogName, _version, encoderChInfo,
                                                  layout, _ssl, quoridorType, _authentication);
            }
            else
            {
              APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.EncoderLogOnAutoStart() ★ホスト名変換失敗");
              // Timeout is not Ok, so after a resolution failure neither the multicast cache nor
              // the auto-start request below is reached.
              encoderChInfo.LogOnInfo.Result = LogOnResult.Timeout;
            }
          }
          else
          {
            // A channel with a Uid still goes through the multicast and auto-start checks below,
            // because its result is now Ok.
            encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
          }

          // マルチキャスト情報を作成する
          if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok &&
               encoderChInfo.LogOnInfo.Delivery == Delivery.Multicast)
          {
            // Only multicast deliveries whose auto setting for the current codec and stream is not
            // None are cached; a clone is stored so later changes to the channel do not alter the
            // cache.
            bool flg = this.MulticastAutoCheck(encoderChInfo);

            // Unicast deliveries and channels whose auto setting is None are never cached, so each
            // call for them contacts the camera again.
            if (flg == true)
            {
              // The cache key is the equipment ID, stream type and camera ID, each turned into a
              // string.
              MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString(), encoderChInfo.LogOnInfo.Clone());
            }
          }
        }
        else
        {
          // カメラに通信を行うことなくログオン結果を取得する
          object info = MultiAutoLogOnInfoManager.Instance.GetValue(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
          // The cached value must be a LogOnInfo, or the cast throws InvalidCastException.
          encoderChInfo.LogOnInfo = (LogOnInfo)info;
          // クローン作成をしないと管理テーブルのデータを書き換えるため
          encoderChInfo.LogOnInfo = (LogOnInfo)encoderChInfo.LogOnInfo.Clone();
        }

        // 自動開始onにする
        if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
        {
          // AutoStartOnCgiCheck also flips Off to On and Off_image to On_image in LogOnInfo, so
          // the entry cached after a successful request holds the switched state.
          bool bCheck = this.AutoStartOnCgiCheck(encoderChInfo);

          if (bCheck == true)
          {
            // The auto-start request passes _sslFlag, which ReadDbInfo takes from the equipment
            // row, whereas LogOn and ChangeStreamModeSet pass _ssl from the camera row.
            bool flg = CameraAutoStartCgiSender.SendCgi(_hostName, _httpPort, _userName, _password,
                                       (CompressType)encoderChInfo.ImageFormat,
                                       (StreamType)encoderChInfo.StreamType,
                                       _proxyName, _proxyPort, _proxySetting, _sslFlag, _authentication);

            if (flg == true)
            {
              // The stored clone already holds the On mode, so when a later call takes the cached
              // path, AutoStartOnCgiCheck returns false and no second auto-start request is sent.
              MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(),
                                                                encoderChInfo.CameraId.ToString(), encoderChInfo.LogOnInfo.Clone());
            }
            else
            {
              // On a failed auto-start request the cached entry is removed so the next call logs
              // on to the camera again.
              MultiAutoLogOnInfoManager.Instance.Delete(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(),
                                                            encoderChInfo.CameraId.ToString());
              // Because the result is no longer Ok, it now maps to the multicast auto-start
              // authentication message ID when an error event is fired for this channel.
              encoderChInfo.LogOnInfo.Result = LogOnResult.MulticastAutoStartAuthenticationError;
            }
          }
        }
      }
     
      tick = System.Environment.TickCount - tick;
      // The elapsed time covers the cache lookup as well as any requests sent.
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.EncoderLogOn() End ip=" + _hostName + ", ★Time=" + tick);
    }

    /// <summary>
    /// 配信モードを設定する(インターネットモードセットCGI)
    /// CH設定分繰り返し呼ばれる
    /// </summary>
    /// <param name="encoderChInfo">CH情報</param>
    public void InternetModeSet(EncoderChInfo encoderChInfo)
    {
      int tick = System.Environment.TickCount;
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.InternetModeSet() Start ip=" + _hostName);

      // ヘルスチェック以外の場合
      if (_healthCheckStatus != HealthCheckStatus.Ok)
      {
        // INTERNETモード設定ログオン成功(認証OK)、ＭＭ機器、Cgi方法取得成功な場合（setCgiを使用する場合）
        if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
        {
          // Holds the request outcome; it is only read when the request is actually sent.
          bool errflg;
          // マルチスキャンで、DB情報のインターネットモードに設定している場合
          if (_internetModeSetting == true)
          {
            // The check repeats the _internetModeSetting test and then requires the RTSP mode of
            // the current codec and stream to be Internet.
            bool bCheck = InternetModeSetCgiCheck(encoderChInfo);

            if (bCheck == true)
            {
              // Sent with _sslFlag like the auto-start request; a true return leaves the Ok result
              // in place.
              errflg = CameraInternetModeSetCgiSender.SendCgi(_hostName, _httpPort, _userName, _password,
                                        (CompressType)encoderChInfo.ImageFormat,
                                        (StreamType)encoderChInfo.StreamType,
                                        _proxyName, _proxyPort, _proxySetting, _sslFlag, _authentication);

              // INTERNETモードセットCGIの認証エラー判定
              if (!errflg)
              {
                // A failed request downgrades an Ok result, so later steps that require Ok are
                // skipped for this channel.
                encoderChInfo.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
              }
            }
          }
        }
      }
      else
      {
        // In the healthy state the result is forced to NG, unlike LogOn, which leaves it
        // unchanged.
        encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
      }
      // Elapsed time is logged in both branches, including the healthy one where nothing is sent.
      tick = System.Environment.TickCount - tick;
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.InternetModeSet() End ip=" + _hostName + ", ★Time=" + tick);
    }

    /// <summary>
    /// ログオフ
    /// </summary>
    /// <param name="encoderInfo">Encorder情報</param>
    public void LogOff(EncoderChInfo encoderInfo)
    {
      // No request is sent from this method; it only clears the channel's log-on data.
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.EncoderLogOff() Start ip=" + _hostName);

      // 認証UIDが存在する場合
      if (encoderInfo != null)
      {
        // A null channel is ignored, and the method can be called in any health-check state.
        encoderInfo.LogOnInfo.CameraDataClear();
      }

      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.EncoderLogOff() End ip=" + _hostName);
    }

    /// <summary>
    /// ログオンリトライ処理を開始する。
    /// CH設定分繰り返し呼ばれる
    /// </summary>
    /// <param name="encoderChInfo">CH情報</param>
    public void StartLogOnRetry(EncoderChInfo encoderChInfo)
    {
      // ネットワーク障害の原因がログオン処理で執り行うものの場合
      if (_healthCheckStatus != HealthCheckStatus.Ok && encoderChInfo != null)
      {
        // Clearing Uid makes the next LogOn send a fresh login request instead of reporting Ok
        // from the old Uid.
        encoderChInfo.LogOnInfo.Uid = string.Empty;
        // The retry is started with the current result, so the result must be set by log-on or
        // error handling before this call.
        encoderChInfo.LogOnRetry.StartLogOnRetry(encoderChInfo.LogOnInfo.Result);
      }
    }

    /// <summary>
    /// ログオンリトライ処理を停止する。
    /// CH設定分繰り返し呼ばれる
    /// </summary>
    /// <param name="encoderChInfo">CH情報</param>
    public void StopLogOnRetry(EncoderChInfo encoderChInfo)
    {
      // Unlike StartLogOnRetry, stopping does not depend on the health-check state; a null channel
      // is ignored.
      if (encoderChInfo != null)
      {
        encoderChInfo.LogOnRetry.StopLogOnRetry();
      }
    }

    /// <summary>
    /// 音声入力状態取得CGIを開始する
    /// </summary>
    /// <param name="encoderChInfo">エンコーダーチャネル情報</param>
    public void StartAudioStatus(EncoderChInfo encoderChInfo)
    {
      // CGI実行開始
      encoderChInfo.AudioStatus.StartCgi();
    }

    /// <summary>
    /// 音声入力状態取得CGIを停止する
    /// </summary>
    /// <param name="encoderChInfo">エンコーダーチャネル情報</param>
    public void StopAudioStatus(EncoderChInfo encoderChInfo)
    {
      // CGI実行終了
      encoderChInfo.AudioStatus.StopCgi();
    }

    #endregion

    #region 情報取得メソッド
    /// <summary>
    /// DB情報を読み込む
    /// </summary>
    /// <param name="equipmentId">機器ID</param>
    private void ReadDbInfo(int equipmentId) {
      
      // テーブルの存在をチェックし、情報設定を行う
      EquipmentModel equipmentInfo = null;
      // 機器情報を取得する
      ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentInfo);
      // HTTP－Proxy使用フラグ
      _proxySetting = equipmentInfo.UseHttpFlag;

      // システム設定情報を取得
      SystemSettingModel systemSetting = null;
      // System settings are fetched even when the proxy flag is off, but they are only read when
      // it is on.
      ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);

      // HTTP－Proxy使用フラグがONの場合
      if (_proxySetting)
      {
        // Proxyホスト名
        this._proxyName = systemSetting.HttpProxyAddress;
        // Proxyホスト名を変換して使う
        this._convertedProxyName = systemSetting.HttpProxyAddress;

        // Proxyホスト名がNULLの場合はEMPTYをセットする
        if (this._proxyName == null)
        {
          // A null proxy address becomes empty in both fields. When the proxy flag is off, the
          // proxy name and port are not assigned here at all.
          this._proxyName = string.Empty;
          this._convertedProxyName = string.Empty;
        }

        // Proxyポート番号
        this._proxyPort = systemSetting.HttpProxyPortNo;
      }

      // マルチスキャンで使用するインターネットモードの使用可否をセット
      _internetModeSetting = equipmentInfo.UseFtpFlag;
      // SSLの使用可否をセット
      _sslFlag = equipmentInfo.SslFlag;
      // 認証方式の種別
      _authentication = equipmentInfo.Authentication;

      // オートトラッキング
      _autoTracking = 0;

      // マルチスキャンモード
      this._fourStreamMode = equipmentInfo.FourStreamMode;

      // 七海
      _mikami = MikamiType.None;

      // カメラ情報を取得する
      System.Collections.ObjectModel.Collection<CameraModel> cameraList = new System.Collections.ObjectModel.Collection<CameraModel>();
      // Channels are built only when the camera list call returns 0; otherwise the dictionary
      // stays empty and host, port and login keep their earlier values.
      if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref cameraList) == 0)
      {
        // Example: rows with ChannelId 1, 2 and 3 give one channel under mode 0 but three under
        // mode 1, with the host, SSL and cipher values taken from row 3.
        foreach (CameraModel cameraInfo in cameraList)
        {
          // With four-stream mode 1 every camera row becomes a channel; otherwise only channel 1
          // is kept. Host, port and login are overwritten per row, so the last row kept wins.
          if (_fourStreamMode == 1 || cameraInfo.ChannelId == 1)
          {
            // HTTPサーバアドレス
            _hostName = cameraInfo.IPAddress;
            // The converted host name starts out equal to the configured address and is
            // overwritten with it for every kept row.
            _convertedHostName = cameraInfo.IPAddress;
            // HTTPサーバポート番号
            _httpPort = cameraInfo.HttpPortNo;
            // ログインID
            _userName = equipmentInfo.EquipmentLoginId;
            // パスワード
            _password = SecureStringConverter.Encode(equipmentInfo.EquipmentLoginPass);

            // エンコーダーチャンネル
            short channelId = (short)cameraInfo.ChannelId;
            // FTPポート番号
            int ftpPortNo = cameraInfo.CompressType;
            // 周期
            float frameRate = cameraInfo.FrameRate;
            // CameraId
            int cameraId = cameraInfo.CameraId;

            // 解像度
            ResolutionType jpegResolution;
            // The stored integer is cast to the resolution enum without a range check, so an
            // unknown number is kept as it is.
            jpegResolution = (ResolutionType)cameraInfo.ResolutionType;

            // ビデオコーデック
            int streamType = cameraInfo.StreamType;

            // 表示カタログID
            this._dispCatalogName = cameraInfo.DispCatalogName;

            // SSLの場合
            if (cameraInfo.Ssl == (int)SslType.Use)
            {
              // Only the SslType.Use value turns SSL on; any other stored number means off.
              _ssl = true;
            }
            else
            {
              _ssl = false;
            }

            // 暗号化の使用可否

            if (cameraInfo.Cipher == 1)
            {
              // Only the value 1 enables the cipher; any other value disables it.
              _cipher = true;
            }
            else
            {
              _cipher = false;
            }

            // The key is copied as stored, whatever the cipher flag is.
            _cipherKey = cameraInfo.CipherKey;

            // エンコーダーチャンネル情報を作成する
            EncoderChInfo info = new EncoderChInfo(channelId, ftpPortNo, frameRate, cameraId, jpegResolution, streamType);
            // Each channel gets its own retry and audio helpers bound to this component and its
            // channel ID. Two kept rows with the same ChannelId make the Dictionary.Add below
            // throw ArgumentException.
            info.LogOnRetry = new LogOnRetry(this, channelId);
            // Dispose relies on these two helpers being created together here.
            info.AudioStatus = new AudioStatusComponent(this, channelId);
            // ログオン情報を作成する
            info.LogOnInfo = new LogOnInfo();
            // ログオン情報を登録する
            this.EncoderChDictionary.Add((int)channelId, info);


          }
        }
      }
    }

    /// <summary>
    /// レコーダー配下のカメラ情報を取得
    /// </summary>
    /// <param name="cameraId">カメラID</param>
    private void ReadDbInfoForUnderRecorder(int cameraId)
    {
      // テーブルの存在をチェックし、情報設定を行う
      CameraModel cameraInfo = null;
      // 機器情報を取得する
      if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraInfo) == 0)
      {
        // HTTPサーバアドレス
        _hostName = cameraInfo.IPAddress;
        // All fields are assigned only when GetCameraInfo returns 0; otherwise no channel is added
        // and the fields keep their earlier values.
        _convertedHostName = cameraInfo.IPAddress;
        // HTTPサーバポート番号
        _httpPort = cameraInfo.HttpPortNo;
        // ログインID
        _userName = cameraInfo.CameraLogId;
        // パスワード
        _password = SecureStringConverter.Encode(cameraInfo.CameraLogPass);

        // エンコーダーチャンネル
        short encChannelId = (short)cameraInfo.EncChannelId;
        // 画像フォーマット種別（圧縮方式）
        int ftpPortNo = cameraInfo.CompressType;
        // 周期
        float frameRate = cameraInfo.FrameRate;

        // 解像度
        ResolutionType jpegResolution;
        // As in ReadDbInfo, the resolution number is cast without a range check.
        jpegResolution = (ResolutionType)cameraInfo.ResolutionType;

        // ビデオコーデック
        int streamType = cameraInfo.StreamType;


        // エンコーダーチャンネル情報を作成する
        EncoderChInfo info = new EncoderChInfo(encChannelId, ftpPortNo, frameRate, cameraId, jpegResolution, streamType);
        // The retry and audio helpers and the dictionary key use ChannelId, while EncoderChInfo is
        // built with EncChannelId; error events look channels up by the player's ChannelNo against
        // this key.
        info.LogOnRetry = new LogOnRetry(this, cameraInfo.ChannelId);
        info.AudioStatus = new AudioStatusComponent(this, cameraInfo.ChannelId);
        // ログオン情報を作成する
        info.LogOnInfo = new LogOnInfo();
        // ログオン情報を登録する
        this.EncoderChDictionary.Add(cameraInfo.ChannelId, info);

        // 認証方式の種別
        _authentication = cameraInfo.Authentication;

        // インターネットモードを反映
        if (cameraInfo.InternetModeType == 1)
        {
          // Only InternetModeType 1 enables internet mode; any other value disables it. Proxy
          // fields are not touched on this path.
          _internetModeSetting = true;
        }
        else
        {
          _internetModeSetting = false;
        }

        // SSLの場合
        if (cameraInfo.Ssl == (int)SslType.Use)
        {
          // Same SSL rule as ReadDbInfo: only SslType.Use turns it on.
          _ssl = true;
        }
        else
        {
          _ssl = false;
        }

        // 暗号化の使用可否

        if (cameraInfo.Cipher == 1)
        {
          // Only Cipher 1 enables the cipher.
          _cipher = true;
        }
        else
        {
          _cipher = false;
        }
        // Login credentials on this path come from the camera row rather than the equipment row.
        _cipherKey = cameraInfo.CipherKey;

        // オートトラッキング
        _autoTracking = 0;

        // 表示カタログID
        this._dispCatalogName = cameraInfo.DispCatalogName;

        // マルチスキャンモード
        _fourStreamMode = cameraInfo.FourStreamMode;

        // 七海
        _mikami = MikamiType.None;
      }
    }
    #endregion

    /// <summary>
    /// メッセージＩＤを取得する
    /// </summary>
    /// <param name="result">ログオン結果</param>
    /// <returns>メッセージＩＤ</returns>
    private static string GetMessageId(LogOnResult result)
    {
      // Callers use the returned string as is: an empty string means no log row, and the Ok ID is
      // excluded separately by FireNetworkErrorEvent.
      string id;
      switch (result)
      {
        // Ok gets a real ID, but FireNetworkErrorEvent never writes a row for it; it only travels
        // in the event arguments.
        case LogOnResult.Ok:
          id = "NW_LOG_CAMERAUID_OK";
          break;
        // NG, Timeout, ResolutionChange and any result not listed all give an empty ID, so they
        // never produce a log row.
        case LogOnResult.NG:
          id = "";
          break;
        case LogOnResult.UserAttestationError:
          id = "NW_LOG_CAMERAUSER_ERR";
          break;

        case LogOnResult.AuthenticationErr:
          id = "NW_LOG_AUTHENTICATION_ERR";
          break;
        case LogOnResult.PortCompositeError:
          id = "NW_LOG_PORT_COMPOSITE";
          break;
        case LogOnResult.UserExcess:
          id = "NW_LOG_EXCESS_ERR";
          break;
        case LogOnResult.StreamTypeMismatchError:
          id = "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";
          break;
        case LogOnResult.StreamTypeOffError:
          id = "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";
          break;
        case LogOnResult.CHError:
          id = "NW_LOG_CH_ERR";
          break;
        case LogOnResult.JpegD1Error:
          id = "NW_LOG_JPEG_D1_ERR";
          break;
        case LogOnResult.Timeout:
          id = "";
          break;
        case LogOnResult.ResolutionError:
          id = "NW_LOG_CAMERA_RESOLUTION_ERR";
          break;
        case LogOnResult.ActivexVideoLossError:
          id = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
          break;
        case LogOnResult.G711Error:
          id = "NW_LOG_G711_ERR";
          break;

        case LogOnResult.MulticastAutoStartAuthenticationError:
          id = "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";
          break;

        // RTSP errors are reported with the camera timeout message ID, not a separate RTSP ID.
        case LogOnResult.ActivexRtspError:
          id = "NW_LOG_CAMERA_TIMEOUT_ERR";
          break;

        case LogOnResult.InternetModeSetAuthenticationError:
          id = "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR";
          break;

        case LogOnResult.FourStreamModeError:
          id = "NW_LOG_FOUR_STREAM_MODE_ERR";
          break;

        // A resolution change is reported to listeners through the event status only, with no
        // message ID.
        case LogOnResult.ResolutionChange:
          id = "";
          break;

        case LogOnResult.ResolutionOver:
          id = "NW_LOG_CAMERA_RESOLUTION_OVER";
          break;

        case LogOnResult.ResolutionErrorOfH265:
          id = "NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265";
          break;

        // A result added to the enum later gets no message until a case is added here.
        default:
          id = "";
          break;
      }
      return id;
    }

    /// <summary>
    /// マルチキャスト対象チェック
    /// </summary>
    /// <param name="encoderChInfo">カメラCH情報</param>
    /// <returns>マルチキャスト対象の場合true、対象でない場合False</returns>
    private bool MulticastAutoCheck(EncoderChInfo encoderChInfo)
    {
      // Any codec other than H264 or H265, or a stream type outside the four listed for the codec,
      // returns false.
      if ((byte)encoderChInfo.ImageFormat == (byte)PictureTypes.H264)
      {
        // Example: H264 with StreamType H264_2 and a mode of Off_image returns true; the same
        // channel with mode None returns false and is not cached.
        if (encoderChInfo.StreamType == (int)StreamType.H264_1)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 != MultiAutoSetting.None)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H264_2)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 != MultiAutoSetting.None)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H264_3)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 != MultiAutoSetting.None)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H264_4)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 != MultiAutoSetting.None)
          {
            return true;
          }
        }
      }
      else if ((byte)encoderChInfo.ImageFormat == (byte)PictureTypes.H265)
      {
        // The H265 branch mirrors H264, reading the four H265 mode fields.
        if (encoderChInfo.StreamType == (int)StreamType.H265_1)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 != MultiAutoSetting.None)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H265_2)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 != MultiAutoSetting.None)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H265_3)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 != MultiAutoSetting.None)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H265_4)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 != MultiAutoSetting.None)
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// 自動開始ON対象chチェック
    /// </summary>
    /// <param name="encoderChInfo">カメラCH情報</param>
    /// <returns>マルチキャスト対象の場合true、対象でない場合false</returns>
    private bool AutoStartOnCgiCheck(EncoderChInfo encoderChInfo)
    {
      // Returns true only when the mode was Off or Off_image, and in that case switches it to the
      // matching On value as a side effect.
      if ((byte)encoderChInfo.ImageFormat == (byte)PictureTypes.H264)
      {
        // Example: H264_1 with mode Off becomes On and returns true, so the caller sends the
        // auto-start request. A mode that is already On returns false, so no request is sent.
        if (encoderChInfo.StreamType == (int)StreamType.H264_1)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On;
            return true;
          }
          else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off_image)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On_image;
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H264_2)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On;
            return true;
          }
          else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off_image)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On_image;
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H264_3)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Off)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 = MultiAutoSetting.On;
            return true;
          }
          else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Off_image)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 = MultiAutoSetting.On_image;
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H264_4)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Off)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 = MultiAutoSetting.On;
            return true;
          }
          else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Off_image)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 = MultiAutoSetting.On_image;
            return true;
          }
        }
      }
      else if ((byte)encoderChInfo.ImageFormat == (byte)PictureTypes.H265)
      {
        // The H265 branch applies the same Off-to-On and Off_image-to-On_image switches to the
        // H265 mode fields.
        if (encoderChInfo.StreamType == (int)StreamType.H265_1)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.Off)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 = MultiAutoSetting.On;
            return true;
          }
          else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.Off_image)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 = MultiAutoSetting.On_image;
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H265_2)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.Off)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 = MultiAutoSetting.On;
            return true;
          }
          else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.Off_image)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 = MultiAutoSetting.On_image;
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H265_3)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.Off)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 = MultiAutoSetting.On;
            return true;
          }
          else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.Off_image)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 = MultiAutoSetting.On_image;
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H265_4)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.Off)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 = MultiAutoSetting.On;
            return true;
          }
          else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.Off_image)
          {
            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 = MultiAutoSetting.On_image;
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// 音声自動with画像chチェック
    /// </summary>
    /// <param name="encoderChInfo">カメラCH情報</param>
    /// <returns>マルチキャスト対象の場合true、対象でない場合False</returns>
    public bool MulticastAutoAudioCheck(EncoderChInfo encoderChInfo)
    {
      // True only for the plain On or Off modes; the image modes and None return false.
      if ((byte)encoderChInfo.ImageFormat == (byte)PictureTypes.H264)
      {
        // Example: H264_3 with mode Off returns true, while On_image returns false. This differs
        // from MulticastAutoCheck, which accepts every mode except None.
        if (encoderChInfo.StreamType == (int)StreamType.H264_1)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.On ||
              encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H264_2)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.On ||
                  encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H264_3)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.On ||
                  encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Off)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H264_4)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.On ||
                  encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Off)
          {
            return true;
          }
        }
      }
      else if ((byte)encoderChInfo.ImageFormat == (byte)PictureTypes.H265)
      {
        // The H265 branch applies the same rule to its four mode fields.
        if (encoderChInfo.StreamType == (int)StreamType.H265_1)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.On ||
                  encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.Off)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H265_2)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.On ||
                  encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.Off)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H265_3)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.On ||
                  encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.Off)
          {
            return true;
          }
        }
        else if (encoderChInfo.StreamType == (int)StreamType.H265_4)
        {
          if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.On ||
                  encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.Off)
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// インターネットモードセット対象チェック
    /// </summary>
    /// <param name="encoderChInfo">カメラCH情報</param>
    /// <returns>対象の場合true、対象でない場合False</returns>
    private bool InternetModeSetCgiCheck(EncoderChInfo encoderChInfo)
    {
      // This test duplicates the caller's own check, so the method also returns false when it is
      // called with internet mode off.
      if (_internetModeSetting == true)
      {
        if ((byte)encoderChInfo.ImageFormat == (byte)PictureTypes.H264)
        {
          // Stream types 2 to 5 are compared as raw numbers and map to the first to fourth RTSP
          // mode fields of each codec.
          if (encoderChInfo.StreamType == 2)
          {
            // Example: H264 with StreamType 3 reads RtspMode_h264_2; only the Internet mode value
            // returns true.
            if (encoderChInfo.LogOnInfo.RtspMode_h264_1 == (int)RtspModeType.Internet)
            {
              return true;
            }
          }
          else if (encoderChInfo.StreamType == 3)
          {
            if (encoderChInfo.LogOnInfo.RtspMode_h264_2 == (int)RtspModeType.Internet)
            {
              return true;
            }
          }
          else if (encoderChInfo.StreamType == 4)
          {
            if (encoderChInfo.LogOnInfo.RtspMode_h264_3 == (int)RtspModeType.Internet)
            {
              return true;
            }
          }
          else if (encoderChInfo.StreamType == 5)
          {
            if (encoderChInfo.LogOnInfo.RtspMode_h264_4 == (int)RtspModeType.Internet)
            {
              return true;
            }
          }
        }
        else if ((byte)encoderChInfo.ImageFormat == (byte)PictureTypes.H265)
        {
          // The H265 branch maps stream types 2 to 5 onto the H265 RTSP mode fields in the same
          // order.
          if (encoderChInfo.StreamType == 2)
          {
            if (encoderChInfo.LogOnInfo.RtspMode_h265_1 == (int)RtspModeType.Internet)
            {
              return true;
            }
          }
          else if (encoderChInfo.StreamType == 3)
          {
            if (encoderChInfo.LogOnInfo.RtspMode_h265_2 == (int)RtspModeType.Internet)
            {
              return true;
            }
          }
          else if (encoderChInfo.StreamType == 4)
          {
            if (encoderChInfo.LogOnInfo.RtspMode_h265_3 == (int)RtspModeType.Internet)
            {
              return true;
            }
          }
          else if (encoderChInfo.StreamType == 5)
          {
            if (encoderChInfo.LogOnInfo.RtspMode_h265_4 == (int)RtspModeType.Internet)
            {
              return true;
            }
          }
        }
      }
      // Any other codec, any stream type outside 2 to 5, or a non-Internet mode returns false.
      return false;
    }

    /// <summary>
    /// ストリーム変更をします
    /// </summary>
    /// <param name="encoderChInfo">カメラCH情報</param>
    /// <param name="screenNumber">スクリーンナンバー</param>
    /// <param name="priority">優先度</param>
    public void ChangeStreamModeSet(EncoderChInfo encoderChInfo, int screenNumber, int priority)
    {
      // Nothing is sent unless the channel's result is Ok, so this must follow a successful
      // log-on.
      int tick = System.Environment.TickCount;
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.ChangeStreamModeSet() Start ip=" + _hostName);

      if (_healthCheckStatus != HealthCheckStatus.Ok)
      {
        if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
        {
          int width = 1280;
          int height = 4096;
          string mode = "fine";
          int fps = 30;
          // The starting values are defaults that GetSreamMode may replace from the screen number
          // before they are sent.
          StreamModeCalculation.GetSreamMode(screenNumber, ref height, ref width, ref mode, ref fps);//高解像度、超滑らかが内部で決まる。
          // Sent with _ssl from the camera row and the caller's priority, together with the values
          // GetSreamMode settled on.
          bool errflg = CameraChangeStreamModeCgiSender.SendCgi(_hostName, _httpPort, _userName, _password,
                                     (CompressType)encoderChInfo.ImageFormat,
                                     (StreamType)encoderChInfo.StreamType,
                                     _proxyName, _proxyPort, _proxySetting, priority, height, width, mode, fps, _ssl, _authentication);
          if (!errflg)
          {
            // A failed stream change reuses the internet-mode authentication error result and its
            // message ID.
            encoderChInfo.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
          }
        }
      }
      else
      {
        // In the healthy state, the result is forced to NG here, as in InternetModeSet.
        encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
      }
      // Elapsed time is logged in every branch.
      tick = System.Environment.TickCount - tick;
      APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2KComponent.ChangeStreamModeSet() End ip=" + _hostName + ", ★Time=" + tick);
    }

    #region IDisposableインターフェイス実装
    /// <summary>
    /// リソースを破棄する
    /// </summary>
    public void Dispose()
    {
      // Managed cleanup happens only through this path, because Dispose(false) releases nothing.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// リソースを破棄して良いかの判定を行う
    /// </summary>
    /// <param name="disposing">リソースを解放して良いか</param>
    protected virtual void Dispose(bool disposing)
    {
      // With disposing false nothing is released, since the helper objects are managed.
      if (disposing)
      {
        // マネージリソースを解放する
        foreach (EncoderChInfo encoderInfo in this.EncoderChDictionary.Values)
        {
          // AudioStatus is disposed only when LogOnRetry is set; both are created together at
          // load, and both are cleared so a second Dispose skips them.
          if (encoderInfo.LogOnRetry != null)
          {
            // 音声使用可否フラグ監視管理クラススレッド停止
            encoderInfo.AudioStatus.Dispose();
            // Fields are set to null after disposal, so any audio or retry call made on a channel
            // after Dispose throws NullReferenceException.
            encoderInfo.AudioStatus = null;

            // ログオンリトライ処理スレッド停止
            encoderInfo.LogOnRetry.Dispose();
            // Channel entries stay in the dictionary; only their helpers are released.
            encoderInfo.LogOnRetry = null;
          }
        }
      }
    }

    #endregion
  }
}
