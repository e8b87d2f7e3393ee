/*
 * Drives SD-card playback on a fisheye camera through the web-media ActiveX control held by each
 * IVideoActiveX. The navigation commands (FastPlay, DirectFastPlay, Jump, BackJump, StartPlay and
 * the ten-argument GoToDate) share one pattern. They pause the control when SDStatus is 1, derive
 * a start time from the control's FrameDate, set SDSpeed and FastPlayMode, and funnel into the
 * seven-argument GoToDate. That method logs on to the encoder channel, configures the control and
 * starts it. StopPlay undoes this. State passes between calls through the IVideoActiveX fields
 * (SDStatus, SDSpeed, FrameDate) and the parent equipment's EncoderChInfo entries. Several
 * overloads just forward or return a fixed true or false.
 */
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.Generic;
using System.Globalization;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
  /// <summary>
  /// SD再生用Commandクラス
  /// </summary>
  public class SDPlayComponent : IPlay, ICommand
  {
    #region :: constant fields
    /// <summary>
    /// Port label written to MyPortString by both SetWebVideoAutoUnicast and
    /// SetWebVideoManualUnicast, so the two delivery setups name the port the same way.
    /// </summary>
    private const string PORT_CAMERA = "my_port";
    /// <summary>
    /// ActiveX再接続時間
    /// </summary>
    public const int ActiveXRetryTime = 10;
    /// <summary>
    /// ActiveX再接続回数（-1:∞回）
    /// </summary>
    public const int ActiveXRetryCount = -1;

    /// <summary>
    /// 権限管理の音声関連
    /// </summary>
    private const string CATEGORY_TYPE_AUDIO = "audio";

    /// <summary>
    /// 権限管理の制御関連
    /// </summary>
    private const string CATEGORY_TYPE_CONTROL = "control";
    #endregion

    #region :: private fields
    /// <summary>
    /// 親コンポーネント
    /// </summary>
    private FishEyeCameraComponent _equipment;
    #endregion

    #region Public Method
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="equipment">親コンポーネント</param>
    public SDPlayComponent(IEquipment equipment)
    { this._equipment = (Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera.FishEyeCameraComponent)equipment; }

    #region IPlayメンバ

    /// <summary>
    /// 逆再生
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    /// <param name="screenNumber">パネル数</param>
    public bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber)
    { return false; }

    /// <summary>
    /// 逆再生
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool BackPlay(IVideoActiveX[] activeX, int screenNumber)
    {
      // Reverse playback is not driven on this device: both BackPlay overloads return false
      // without touching the control or its SDStatus and SDSpeed.
      return false;
    }

    /// <summary>
    /// 一時停止
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
    { return this.Pause(activeX, screenNumber); }

    /// <summary>
    /// 一時停止
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool Pause(IVideoActiveX[] activeX, int screenNumber)
    {
      // Pausing only halts the control via PauseEx. It does not change SDStatus or SDSpeed, so a
      // caller that checked SDStatus == 1 before pausing still sees 1 afterwards.
      APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.Pause() Start ip=" + this._equipment.HostName);

      // 引数が不正
      if (activeX == null)
        throw new ArgumentNullException("activeX");
      // Exactly one control is accepted; an empty or multi-element array is rejected here. The
      // null check above runs first, so a null array gives ArgumentNullException rather than this
      // error.
      if (activeX.Length != 1)
        throw new ArgumentException("ActiveXLengthError");

      ((WebMediaActiveX)activeX[0].AxHost).PauseEx();
      // Returns true whenever neither argument check throws; the result of PauseEx itself is not
      // inspected.
      return true;
    }

    /// <summary>
    /// フォワード「押し」
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名</param>
    /// <param name="areaNo">経路エリアNO</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル</param>
    public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName,
                            int areaNo, System.Threading.Mutex memMutex, int sdStream, int sdDstType)
    { return FastPlay(activeX, screenNumber, sdStream, sdDstType); }

    /// <summary>
    /// フォワード「押し」
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType)
    {
      // Fast forward resumes from the frame on screen at one step higher speed. It pauses, reads
      // FrameDate, bumps SDSpeed, sets FastPlayMode to 1 and lets the isUTC GoToDate restart the
      // stream.
      APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.FastPlay() Start ip=" + this._equipment.HostName);

      // This reads activeX[0] before any null or length check, so the array rules enforced in
      // Pause and GoToDate only apply once those methods are reached.
      if (activeX[0].SDStatus == 1)   // 停止状態でない場合は、一時停止をかける
      {
        this.Pause(activeX, screenNumber);
      }

      // The same AxHost object is also cast to WebMediaActiveX elsewhere in this class; here the
      // AxWebMedia view is needed to set FastPlayMode.
      AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

      // A null start time makes GoToDate skip RTSPPlayStartDate entirely, so with no FrameDate the
      // control is restarted without a new start date.
      AsDateTime asDateTime = null;
      if (activeX[0].FrameDate != null)
      {
        // The start time is built from FrameDate.Gmt, which is why the final GoToDate call passes
        // isUTC true and the value is written as GMT without any camera time-zone shift.
        asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
        APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.FastPlay() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
      }

      // Speed stepping: a zero speed is first treated as 1, then every press adds one and the
      // result is capped at 5. Traced: 0 becomes 1 then 2; 3 becomes 4; 5 becomes 6 and is clamped
      // back to 5.
      if (activeX[0].SDSpeed == 0)
      {
        activeX[0].SDSpeed = 1;
      }
      activeX[0].SDSpeed++;
      if (activeX[0].SDSpeed > 5)
      {
        activeX[0].SDSpeed = 5;
      }
      // FastPlayMode 1 marks fast playback; Jump, BackJump, StartPlay and the ten-argument
      // GoToDate put it back to 0. GoToDate separately copies SDSpeed into the control's FastPlay
      // property.
      webVideoCtrl.FastPlayMode = 1;
      // The search status is fixed to webSyncLastFrame here, and isUTC is passed as true to match
      // the GMT-based start time.
      return this.GoToDate(activeX, asDateTime, SdSearchStatus.webSyncLastFrame, screenNumber, sdStream, sdDstType, true);
    }

    /// <summary>
    /// リバース「押し」
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
    { return false; }

    /// <summary>
    /// リバース「押し」
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber)
    {
      // Reverse fast play returns false without touching the control, like its shared-memory
      // overload.
      return false;
    }

    /// <summary>
    /// フレーム順方向再生
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber)
    {
      // Frame-by-frame forward play is not driven here; both overloads return false.
      return false;
    }

    /// <summary>
    /// フレーム順方向再生
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool FramePlay(IVideoActiveX[] activeX, int screenNumber)
    {
      // Returns false with no side effects on the control or its state fields.
      return false;
    }

    /// <summary>
    /// フレーム逆方向再生
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber)
    { return false; }

    /// <summary>
    /// フレーム逆方向再生
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber)
    {
      // Frame-by-frame reverse play returns false in both overloads.
      return false;
    }

    /// <summary>
    /// 順方向コマ送り(IP-VODのみ)
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
    {
      // Forward frame skip returns false without touching the control.
      return false;
    }

    /// <summary>
    /// 順方向コマ送り
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool Skip(IVideoActiveX[] activeX, int screenNumber)
    {
      // Returns false; SDStatus and SDSpeed are left as they are.
      return false;
    }

    /// <summary>
    /// 逆方向コマ送り(IP-VODのみ)
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
    {
      // Reverse frame skip returns false in both overloads.
      return false;
    }

    /// <summary>
    /// 逆方向コマ送り
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool BackSkip(IVideoActiveX[] activeX, int screenNumber)
    {
      // Returns false with no change to the control.
      return false;
    }
    /// <summary>
    /// インターバル後へ移動
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="interval">間隔時間</param>
    /// <param name="sdSearch">sdSearch</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName,
                      int areaNo, System.Threading.Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
    { return Jump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType); }

    /// <summary>
    /// インターバル後へ移動
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="interval">間隔時間</param>
    /// <param name="sdSearch">sdSearch</param>
    /// <param name="screenNumber">パネル数</param>
    public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
    {
      // Jumps forward by the given interval from the frame on screen and restarts normal-speed
      // playback there through GoToDate.
      APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.Jump() Start ip=" + this._equipment.HostName);
      // Pause does not alter SDStatus, so the check below still sees 1 for a control that was
      // playing when Jump was called.
      if (activeX[0].SDStatus == 1)   // 停止状態でない場合は、一時停止をかける
      {
        this.Pause(activeX, screenNumber);
      }

      // The control is cast once here so FastPlayMode can be reset before restarting.
      AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

      AsDateTime asDateTime = null;
      // A target time is computed only when the control was playing and has a FrameDate. From a
      // stopped control (SDStatus 0, as StopPlay leaves it) asDateTime stays null and GoToDate
      // sets no start date.
      if (activeX[0].SDStatus == 1 && activeX[0].FrameDate != null)
      {
        // TotalSeconds is a double, so fractional intervals are kept. Example: a FrameDate.Gmt of
        // 10:00:00 plus a 30-second interval gives 10:00:30. A negative interval moves backwards.
        asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds), 0, false);
        // The logged value is the local-time view of the newly computed target, not the original
        // FrameDate.
        APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.Jump() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
      }

      // Resets speed to 1 and FastPlayMode to 0, undoing any earlier FastPlay or DirectFastPlay
      // stepping, so the restart plays at normal speed.
      activeX[0].SDSpeed = 1;
      webVideoCtrl.FastPlayMode = 0;
      // The six-argument GoToDate forwards isUTC true, matching the GMT-based target time; the
      // search status passed is webSyncLastFrame.
      return this.GoToDate(activeX, asDateTime, SdSearchStatus.webSyncLastFrame, screenNumber, sdStream, sdDstType);
    }

    /// <summary>
    /// 前方向へ移動
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="interval">間隔時間</param>
    /// <param name="sdSearch">sdSearch</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName,
                            int areaNo, System.Threading.Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
    { return BackJump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType); }

    /// <summary>
    /// 前方向へ移動
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="interval">間隔時間</param>
    /// <param name="sdSearch">sdSearch</param>
    /// <param name="screenNumber">パネル数</param>
    public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
    {
      // Mirror of Jump that subtracts the interval, seeking back from the frame currently shown.
      APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "LiveComponent.BackJump() Start ip=" + this._equipment.HostName);
      // As in Jump, the pause leaves SDStatus at 1, so the time computation below still runs for a
      // control that was playing.
      if (activeX[0].SDStatus == 1)   // 停止状態でない場合は、一時停止をかける
      {
        this.Pause(activeX, screenNumber);
      }

      // Needed to reset FastPlayMode on the control before the restart.
      AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

      AsDateTime asDateTime = null;
      // No target time is computed for a stopped control or one without a FrameDate; the restart
      // then happens without a start date.
      if (activeX[0].SDStatus == 1 && activeX[0].FrameDate != null)
      {
        // The interval is negated before adding. Example: 10:00:30 GMT with a 30-second interval
        // gives 10:00:00.
        asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds * -1.0), 0, false);
        // Logs the computed target in local time for comparison with the GMT value sent to the
        // control.
        APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.BackJump() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
      }

      // Normal speed and normal play mode, the same reset Jump performs.
      activeX[0].SDSpeed = 1;
      webVideoCtrl.FastPlayMode = 0;
      // Goes through the six-argument overload, so the target is treated as UTC.
      return this.GoToDate(activeX, asDateTime, SdSearchStatus.webSyncLastFrame, screenNumber, sdStream, sdDstType);
    }

    /// <summary>
    /// 指定日時へ移動
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="asDateTime">移動日時</param>
    /// <param name="sdSearch">sdSearch</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemName,
                          int areaNo, System.Threading.Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
    {
      // Seeks to a caller-supplied time. Unlike FastPlay and Jump, it keeps the caller's
      // asDateTime and sdSearch instead of deriving them from FrameDate.
      APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() Start ip=" + this._equipment.HostName);
      // The control is paused first when playing, so the restart in the inner GoToDate begins from
      // a halted control.
      if (activeX[0].SDStatus == 1)   // 停止状態でない場合は、一時停止をかける
      {
        this.Pause(activeX, screenNumber);
      }

      // The cast is needed only to reset FastPlayMode below.
      AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;
      // A seek always restarts at speed 1 with FastPlayMode 0, dropping any fast-play state.
      activeX[0].SDSpeed = 1;
      webVideoCtrl.FastPlayMode = 0;
      // Via the six-argument overload the given time is used as GMT (isUTC true).
      return this.GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType);
    }

    /// <summary>
    /// 指定日時へ移動
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="asDateTime">移動日時</param>
    /// <param name="sdSearch">sdSearch</param>
    /// <param name="screenNumber">パネル数</param>
    public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
    {
      // Defaults isUTC to true. Every call inside this class ends up passing true, so the camera
      // time-zone conversion branch is reached only when the seven-argument form is called with
      // false from elsewhere.
      return GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType, true);
    }

    /// <summary>
    /// 指定日時へ移動
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="asDateTime">移動日時</param>
    /// <param name="sdSearch">sdSearch</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="isUTC">移動日時がUTCかどうか(SD再生のみ)</param>
    public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType, bool isUTC)
    {
      // Core restart: it validates support and arguments, picks the H.264 stream, logs on if
      // needed, then configures every control property, calls StartLiveEx and finally waits for a
      // configured delay.
      APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() Start ip=" + this._equipment.HostName);
      // An unsupported model or version returns false before any argument check. SDStatus, Status
      // and the control are untouched, although callers may already have paused it and changed
      // SDSpeed or FastPlayMode.
      if (!CapabilityInfoCommon.CheckSDPlay(this._equipment.DispCatalogName, this._equipment.Version))
      {
        APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() This Camera does not support.  DispCatalogName = " + this._equipment.DispCatalogName + ", Version = " + this._equipment.Version);
        return false;
      }

      // Start tick for the elapsed-time value logged at the end of the method.
      int nTickCount = Environment.TickCount;
      // 引数が不正
      if (activeX == null)
        throw new ArgumentNullException("activeX");
      // Same single-control rule as Pause, so the loop below runs exactly once and activeX[0] and
      // activeX[i] name the same control.
      if (activeX.Length != 1)
        throw new ArgumentException("ActiveXLengthError");

      // Each pass reconfigures and restarts one control; the ChannelNo of each element selects its
      // encoder channel entry on the parent equipment.
      for (int i = 0; i < activeX.Length; i++)
      {
        // Status is marked success before logon, and it stays that way even when logon fails
        // further down.
        activeX[i].Status = VideoActiveXStatus.Succes;

        // The EncoderChInfo is the parent equipment's own entry, so the StreamType, AudioStatus
        // and logon changes made below persist on the equipment after this call.
        EncoderChInfo manageEncoderUid = this._equipment.EncoderChDictionary[(int)activeX[i].ChannelNo];

        // SDStatus becomes 1 here, before stream selection and logon. It therefore stays 1 when a
        // later step throws or logon fails, and the navigation methods will then pause before the
        // next restart.
        activeX[i].SDStatus = 1;

        // H.264 First固定再生対応
        if (manageEncoderUid.BaseStreamType == (int)BaseStreamType.H264 )
        {
          // The panel count, and for some counts the layout, selects a ConstantManager key. The
          // key's value plus one becomes StreamType; for example, a stored value of 1 gives
          // StreamType 2. The bare catch below catches any exception thrown here, including a
          // missing key and the screenNumberError from the default case, and falls back to
          // RateType instead.
          try
          {
            int nStreamType;
            // Counts 1, 2, 4, 9, 12, 16, 25, 36, 49 and 64 each use a single key. Counts 3, 5, 6,
            // 10 and 13 use an s or l key depending on LayoutType, and 7 with a Large layout
            // further splits on QuoridorType.
            switch (screenNumber)
            {
              case 1:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_1");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 2:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_2");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 4:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_4");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 5:
                // A LayoutType other than Small or Large matches neither inner case, so StreamType
                // keeps whatever value the channel already had.
                switch (activeX[i].LayoutType)
                {
                  case AreaLayoutType.Small:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_5s");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;

                  case AreaLayoutType.Large:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_5l");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;
                }
                break;

              case 6:
                // Same Small and Large split as the five-panel case; any other layout leaves
                // StreamType unchanged.
                switch (activeX[i].LayoutType)
                {
                  case AreaLayoutType.Small:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_6s");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;

                  case AreaLayoutType.Large:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_6l");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;
                }
                break;

              case 9:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_9");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 12:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_12");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 16:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_16");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 25:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_25");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 36:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_36");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 49:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_49");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 64:
                nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_64");
                manageEncoderUid.StreamType = nStreamType + 1;
                break;

              case 3:
                // Three-panel layouts also split on Small and Large, with no change for other
                // layout types.
                switch (activeX[i].LayoutType)
                {
                  case AreaLayoutType.Small:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_3s");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;
                  case AreaLayoutType.Large:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_3l");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;
                }
                break;

              case 7:
                switch (activeX[i].LayoutType)
                {
                  case AreaLayoutType.Small:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_7s");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;
                  case AreaLayoutType.Large:
                    // Only the seven-panel Large layout distinguishes a vertical quoridor type,
                    // using the 7v key; every other quoridor type uses 7l.
                    if (activeX[i].QuoridorType == AreaQuoridorType.Vertical)
                    {
                      nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_7v");
                      manageEncoderUid.StreamType = nStreamType + 1;
                    }
                    else
                    {
                      nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_7l");
                      manageEncoderUid.StreamType = nStreamType + 1;
                    }
                    break;
                }
                break;

              case 10:
                // Ten-panel layouts pick the 10s or 10l key; other layout types fall through with
                // no change.
                switch (activeX[i].LayoutType)
                {
                  case AreaLayoutType.Small:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_10s");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;
                  case AreaLayoutType.Large:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_10l");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;
                }
                break;

              case 13:
                // Thirteen-panel layouts pick the 13s or 13l key; other layout types fall through
                // with no change.
                switch (activeX[i].LayoutType)
                {
                  case AreaLayoutType.Small:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_13s");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;
                  case AreaLayoutType.Large:
                    nStreamType = ConstantManager.Instance.GetAsInt("FishEye_Stream_auto_13l");
                    manageEncoderUid.StreamType = nStreamType + 1;
                    break;
                }
                break;

              default:
                // An unlisted panel count throws, but the exception lands in the catch below and
                // results in the RateType fallback instead of leaving GoToDate.
                throw new ArgumentException("screenNumberError");
            }
          }
          catch
          {
            // XMLに定義がなか場合は、RateTypeより低品位の、H.264First固定再生対応以前の指定で再生するように構成
            switch (activeX[i].RateType)
            {
              // Fallback: Size640 maps to stream 2, and Size320, Size160 and any other rate map to
              // 3, as the catch comment describes.
              case SizeRateType.Size640:
                manageEncoderUid.StreamType = 2;
                break;

              case SizeRateType.Size320:
              case SizeRateType.Size160:
              default:
                manageEncoderUid.StreamType = 3;
                break;
            }
            // Logs activeX[0], which is the same control as activeX[i] because the array length is
            // checked to be 1.
            APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() Stream auto setting was not found in XML. " +
                                                                         "RateType : " + activeX[0].RateType + ", StreamType : " + manageEncoderUid.StreamType);
          }

          // Whether it came from the ConstantManager or from the fallback, the final StreamType
          // must equal Low or High. Otherwise StreamTypeXmlError propagates out of GoToDate with
          // SDStatus already set to 1. Channels whose base stream is not H.264 skip both selection
          // and this check.
          if (manageEncoderUid.StreamType != (int)StreamType.Low && manageEncoderUid.StreamType != (int)StreamType.High)
          {
            throw new ArgumentException("StreamTypeXmlError");
          }
        }


        #region ログオン処理
        // Any pending logon retry for the channel is stopped before the logon state is inspected
        // and possibly renewed below.
        this._equipment.StopLogOnRetry(manageEncoderUid);

        // With MulticastAutoStart equal to 1 the auto-start logon is used; any other value uses
        // the normal LogOn followed by InternetModeSet. Neither runs when the channel's last
        // result is already Ok, so an existing session is reused.
        int iMultiAutoStart = ConstantManager.Instance.GetAsInt("MulticastAutoStart");
        if (manageEncoderUid.LogOnInfo.Result != LogOnResult.Ok)
        {
          if (iMultiAutoStart != 1)
          {
            this._equipment.LogOn(manageEncoderUid, activeX[i].LayoutType, activeX[i].QuoridorType);
            this._equipment.InternetModeSet(manageEncoderUid);
          }
          else
          {
            this._equipment.LogOnAutoStart(manageEncoderUid, activeX[i].LayoutType, activeX[i].QuoridorType);
          }
        }

        #endregion ログオン

        // ログオンチェック
        if (manageEncoderUid.LogOnInfo.Result == LogOnResult.Ok)
        {

          // Reached only when the logon result, re-read after any attempt above, is Ok. All
          // control configuration and the StartLiveEx call happen inside this branch.
          AxWebMedia webVideoCtrl = (AxWebMedia)activeX[i].AxHost;

          // RTSP port 554 is the standard RTSP port and is set on every restart.
          webVideoCtrl.RTSPPort = 554;
          webVideoCtrl.ShowMode = 1;
          // The speed chosen by the caller reaches the control here: 1 after Jump, BackJump or
          // StartPlay, 2 to 5 after FastPlay, and the clamped step after DirectFastPlay.
          webVideoCtrl.FastPlay = activeX[i].SDSpeed;
          APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() " +
                                                                          "ShowMode = " + webVideoCtrl.ShowMode +
                                                                          ", Speed = " + activeX[i].SDSpeed +
                                                                          ", FastPlayMode = " + webVideoCtrl.FastPlayMode);

          // With no target time, RTSPPlayStartDate is not written at all on this restart.
          if (asDateTime != null)
          {
            DateTime dt;
            // When isUTC is false, the local time is converted into the camera's own time zone.
            // The zone and daylight-saving rule are read from the camera's settings CGI.
            if (isUTC == false)
            {
              /// タイムゾーン・サマータイム対応
              /// ActiveX設定時に裏で勝手にUTCに変換しているので、設定前にローカルタイムゾーンの時刻になるように変換しなければならない。
              /// ActiveXに設定する時刻はカメラのタイムゾーンで指定必須
              /// 1.ローカルのタイムゾーンでローカルタイムが取得済みなので、カメラのUTC差でカメラのタイムゾーンの時刻に変換する
              int iCameraTimezone = 0;
              // SummerTimeIn decides whether one extra hour is subtracted; it starts false and is
              // set only by the STIME rules below.
              bool SummerTimeIn = false;
              // The settings query returns a string dictionary and an out time-zone value. The out
              // value is replaced by the parsed TIMEZONE whenever the required keys exist, and is
              // not read otherwise.
              Dictionary<string, string> dicAdminData = (Dictionary<string, string>)ControlCgiSender.PostEquipmentCgiRet(
                                           this._equipment.HostName,
                                           this._equipment.HttpPort,
                                           this._equipment.UserName,
                                           this._equipment.Password,
                                           this._equipment.ProxySetting,
                                           this._equipment.ProxyName,
                                           this._equipment.ProxyPort,
                                           this._equipment.HealthCheckResult,
                                           "Set_Data_Cgi",
                                           this._equipment.SslFlag,
                                           this._equipment.Authentication,
                                           out iCameraTimezone);
              // dt starts as the local time. If the reply is null or any required key is missing,
              // it is used unchanged, with no zone or summer-time adjustment.
              dt = asDateTime.LocalTime;
              // All twelve keys are required before any parsing. PCTIMEZONEID is checked
              // separately, since only STIME 1 uses it.
              if (dicAdminData != null &&
                  dicAdminData.ContainsKey("TIMEZONE") && dicAdminData.ContainsKey("STIME") &&
                  dicAdminData.ContainsKey("STIMES_MON") && dicAdminData.ContainsKey("STIMES_WEEK") && dicAdminData.ContainsKey("STIMES_DOTW") && dicAdminData.ContainsKey("STIMES_HOUR") && dicAdminData.ContainsKey("STIMES_AMPM") &&
                  dicAdminData.ContainsKey("STIMEE_MON") && dicAdminData.ContainsKey("STIMEE_WEEK") && dicAdminData.ContainsKey("STIMEE_DOTW") && dicAdminData.ContainsKey("STIMEE_HOUR") && dicAdminData.ContainsKey("STIMEE_AMPM"))
              {
                APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() : TIMEZONE = " + dicAdminData["TIMEZONE"] + ", STIME = " + dicAdminData["STIME"]);
                // int.Parse throws FormatException on a non-numeric value, and nothing in this
                // method catches it.
                iCameraTimezone = int.Parse(dicAdminData["TIMEZONE"]);
                // TIMEZONE is treated as minutes and subtracted. Example: 12:00 local with
                // TIMEZONE 540 becomes 03:00; with TIMEZONE -300 it becomes 17:00.
                dt = dt.AddMinutes(iCameraTimezone * (-1));

                SummerTimeIn = false;
                // STIME selects the summer-time rule: 0 means none, 1 uses the PC time zone, 2
                // uses the explicit start and end fields, and any other value also leaves
                // SummerTimeIn false.
                int iTmp = int.Parse(dicAdminData["STIME"]);
                switch (iTmp)
                {
                  case 0:
                    /// サマータイム自動設定無し
                    SummerTimeIn = false;
                    break;
                  // Summer time is judged from the PC time-zone ID supplied in the reply; without
                  // that key it counts as not in effect.
                  case 1:
                    /// サマーコンディションがオーストラリア地区の交代制
                    /// 端末と同設定とみなす。
                    if (dicAdminData.ContainsKey("PCTIMEZONEID") == true)
                    {
                      // FindSystemTimeZoneById throws when the ID is not a known system zone. The
                      // test uses the requested local time, not dt.
                      SummerTimeIn = TimeZoneInfo.FindSystemTimeZoneById(dicAdminData["PCTIMEZONEID"]).IsDaylightSavingTime(asDateTime.LocalTime);
                    }
                    else
                    {
                      SummerTimeIn = false;
                    }
                    break;
                  // Explicit rule: start and end are each given as month, week-of-month,
                  // day-of-week and hour. The requested PC time is compared field by field against
                  // them.
                  case 2:
                    /// ヨーロッパ地域の最後の日曜日に適応
                    int iStartMonth = int.Parse(dicAdminData["STIMES_MON"]);
                    int iStartWeek = int.Parse(dicAdminData["STIMES_WEEK"]);
                    int iStartDayOfWeek = int.Parse(dicAdminData["STIMES_DOTW"]);
                    int iStartHour = int.Parse(dicAdminData["STIMES_HOUR"]);
                    // A value of 1 means PM and adds 12 hours, so hour 2 with AMPM 1 becomes 14;
                    // the end hour is handled the same way below.
                    if (int.Parse(dicAdminData["STIMES_AMPM"]) == 1)    /// PMの場合は12加算
                    {
                      iStartHour = iStartHour + 12;
                    }
                    int iEndMonth = int.Parse(dicAdminData["STIMEE_MON"]);
                    int iEndWeek = int.Parse(dicAdminData["STIMEE_WEEK"]);
                    int iEndDayOfWeek = int.Parse(dicAdminData["STIMEE_DOTW"]);
                    int iEndHour = int.Parse(dicAdminData["STIMEE_HOUR"]);
                    if (int.Parse(dicAdminData["STIMEE_AMPM"]) == 1)    /// PMの場合は12加算
                    {
                      iEndHour = iEndHour + 12;
                    }
                    // The comparison uses the requested local time (dtPC), not the zone-shifted
                    // dt.
                    DateTime dtPC = asDateTime.LocalTime;

                    int iPCMonth = dtPC.Month;
                    // Week of month is Day / 7 + 1 with integer division. Days 1 to 6 give week 1,
                    // days 7 to 13 give week 2, and days 28 to 31 give week 5.
                    int iPCWeek = dtPC.Day / 7 + 1;
                    // DayOfWeek is numbered Sunday = 0 through Saturday = 6, so the camera's
                    // STIMES_DOTW and STIMEE_DOTW values are compared on that scale.
                    int iPCDayOfWeek = (int)dtPC.DayOfWeek;
                    int iPCHour = dtPC.Hour;
                    // The period can wrap past December. Example: start 10 and end 4 make the end
                    // 16; PC month 2 becomes 14, so 10 < 14 < 16. PC month 11 stays 11, also
                    // between 10 and 16.
                    if (iStartMonth > iEndMonth)
                    {
                      iEndMonth = iEndMonth + 12;
                      if (iPCMonth < iStartMonth)
                      {
                        iPCMonth = iPCMonth + 12;
                      }
                    }

                    /// 月
                    if (iStartMonth < iPCMonth &&
                        iEndMonth > iPCMonth)
                    {
                      // Any month strictly between the start and end months counts as summer time
                      // in full.
                      SummerTimeIn = true;
                    }
                    else if (iStartMonth == iPCMonth)
                    {
                      /// 週
                      if (iStartWeek < iPCWeek)
                      {
                        /// 曜日
                        if (iEndMonth == iPCMonth)
                        {
                          // In a start month that is also the end month, a later end week means
                          // the time still falls inside the period.
                          if (iEndWeek > iPCWeek)
                          {
                            SummerTimeIn = true;
                          }
                          else if (iEndWeek == iPCWeek)
                          {
                            if (iEndDayOfWeek > iPCDayOfWeek)
                            {
                              SummerTimeIn = true;
                            }
                            else if (iEndDayOfWeek == iPCDayOfWeek)
                            {
                              // On the end day the end hour is compared with the PC hour plus
                              // whole zone hours plus one. Example: TIMEZONE 60 and PC hour 1 give
                              // 1 + 1 + 1 = 3, so an end hour of 3 is not greater and summer time
                              // is off. TIMEZONE 330 adds 5, since the division truncates.
                              if (iEndHour > (iPCHour + (iCameraTimezone / 60) + 1))
                              {
                                SummerTimeIn = true;
                              }
                            }
                          }
                        }
                        else
                        {
                          // After the start week of the start month, with the end in a different
                          // month, the time is inside the period.
                          SummerTimeIn = true;
                        }
                      }
                      else if (iStartWeek == iPCWeek)
                      {
                        /// 曜日
                        if (iStartDayOfWeek < iPCDayOfWeek)
                        {
                          /// 曜日
                          if (iEndMonth == iPCMonth)
                          {
                            // On the start week and after the start weekday, the same end-week,
                            // end-weekday and end-hour tests decide when start and end share a
                            // month.
                            if (iEndWeek > iPCWeek)
                            {
                              SummerTimeIn = true;
                            }
                            else if (iEndWeek == iPCWeek)
                            {
                              if (iEndDayOfWeek > iPCDayOfWeek)
                              {
                                SummerTimeIn = true;
                              }
                              else if (iEndDayOfWeek == iPCDayOfWeek)
                              {
                                if (iEndHour > (iPCHour + (iCameraTimezone / 60) + 1))
                                {
                                  SummerTimeIn = true;
                                }
                              }
                            }
                          }
                          else
                          {
                            // Past the start weekday of the start week, with the end month
                            // elsewhere, the time counts as summer time.
                            SummerTimeIn = true;
                          }
                        }
                        else if (iStartDayOfWeek == iPCDayOfWeek)
                        {
                          /// 曜日
                          if (iStartHour <= iPCHour)
                          {
                            // On the exact start weekday, only hours at or after the start hour
                            // qualify; the end checks then follow the same pattern as above.
                            if (iEndMonth == iPCMonth)
                            {
                              if (iEndWeek > iPCWeek)
                              {
                                SummerTimeIn = true;
                              }
                              else if (iEndWeek == iPCWeek)
                              {
                                if (iEndDayOfWeek > iPCDayOfWeek)
                                {
                                  SummerTimeIn = true;
                                }
                                else if (iEndDayOfWeek == iPCDayOfWeek)
                                {
                                  if (iEndHour > (iPCHour + (iCameraTimezone / 60) + 1))
                                  {
                                    SummerTimeIn = true;
                                  }
                                }
                              }
                            }
                            else
                            {
                              SummerTimeIn = true;
                            }
                          }
                        }
                      }
                    }
                    else if (iEndMonth == iPCMonth)
                    {
                      // In the end month (when it differs from the start month) the time is inside
                      // the period until the end week, weekday and hour are reached.
                      if (iEndWeek > iPCWeek)
                      {
                        SummerTimeIn = true;
                      }
                      else if (iEndWeek == iPCWeek)
                      {
                        if (iEndDayOfWeek > iPCDayOfWeek)
                        {
                          SummerTimeIn = true;
                        }
                        else if (iEndDayOfWeek == iPCDayOfWeek)
                        {
                          if (iEndHour > (iPCHour + (iCameraTimezone / 60) + 1))
                          {
                            SummerTimeIn = true;
                          }
                        }
                      }
                    }
                    break;
                  // STIME values other than 0, 1 or 2 leave SummerTimeIn false, so only the zone
                  // offset is applied.
                  default:
                    break;
                }

                // The extra hour is subtracted only inside the branch where all twelve keys were
                // present.
                if (SummerTimeIn == true)
                {
                  APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() : SUMMER TIME IN");
                  /// サマータイムなのでもうとひとつ-1時間差し引く
                  dt = dt.AddMinutes(1 * -60);
                }
              }
            }
            else
            {
              // With isUTC true, the GMT value goes to the control as is, which is the path every
              // caller in this class takes.
              dt = asDateTime.Gmt;
            }

            // The ja-JP culture fixes the date separator as "/" whatever the machine's culture is.
            // HH gives a 24-hour clock and ":000" is appended, so 10:00:30 is sent ending in
            // "10:00:30:000".
            webVideoCtrl.RTSPPlayStartDate = dt.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo("ja-JP")) + ":000";
            APLog.Print("FishEyeCameraComponent", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() RTSPPlayStartDate = " + webVideoCtrl.RTSPPlayStartDate +
                                                                            ", LocalTime = " + asDateTime.LocalTime.ToString());
          }


          #region Audio
          // The FourStreamMode test takes precedence over the audio settings below: with it on,
          // only channel 1 may receive audio.
          if (this._equipment.FourStreamMode == 1 && manageEncoderUid.ChNumber != 1)
          {
            // 4画面再生で、ch1以外の場合は、音声接続しない
            webVideoCtrl.AudioMode = 0;
          }
          else if (this._equipment.AudioSetting && ((WebMediaActiveX)webVideoCtrl).AudioPossibleScreen)
          {
            // Only a control showing the audio icon updates the channel's AudioStatus. Multicast,
            // or unicast and dual-JPEG delivery with no audio mode, is marked Wait and Ok
            // directly; unicast with audio starts the audio status through the equipment. Other
            // delivery values fall through without any update.
            if (activeX[i].AudioIconDisplayMonitor)
            {
              switch (manageEncoderUid.LogOnInfo.Delivery)
              {
                case Delivery.Multicast:
                  manageEncoderUid.AudioStatus.AudioInfo.OutStatus = OutStatus.Wait;
                  manageEncoderUid.AudioStatus.AudioInfo.AudioMode = manageEncoderUid.LogOnInfo.AudioMode;
                  manageEncoderUid.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                  break;

                case Delivery.AutoUnicast:
                case Delivery.ManualUnicast:
                case Delivery.DualJpeg:
                  if (manageEncoderUid.LogOnInfo.AudioMode == AudioMode.None)
                  {
                    manageEncoderUid.AudioStatus.AudioInfo.OutStatus = OutStatus.Wait;
                    manageEncoderUid.AudioStatus.AudioInfo.AudioMode = manageEncoderUid.LogOnInfo.AudioMode;
                    manageEncoderUid.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                  }
                  else
                  {
                    this._equipment.StartAudioStatus(manageEncoderUid);
                  }
                  break;
              }
            }

            // Receive audio is enabled only for the multicast receive modes; none, send-only and
            // unknown modes turn it off.
            switch (manageEncoderUid.LogOnInfo.AudioMode)
            {
              case AudioMode.None:
                webVideoCtrl.AudioMode = 0;
                break;

              case AudioMode.SendAudio:
                webVideoCtrl.AudioMode = 0;
                break;

              case AudioMode.MultiRecvAudio:
              case AudioMode.MultiRecvAndSendAudio:
              case AudioMode.MultiRecvAndUniSendAudio:
                // Receive audio is turned on when the channel is absent from the multicast
                // auto-logon list or passes MulticastAutoAudioCheck. Otherwise it is turned off
                // and the channel's AudioInfo mode is set to None.
                if (!MultiAutoLogOnInfoManager.Instance.Search(this._equipment.EquipmentId.ToString(), manageEncoderUid.StreamType.ToString(), this._equipment.ChildId.ToString()) || this._equipment.MulticastAutoAudioCheck(manageEncoderUid))
                {
                  webVideoCtrl.AudioMode = 1;
                }
                else
                {
                  webVideoCtrl.AudioMode = 0;
                  manageEncoderUid.AudioStatus.AudioInfo.AudioMode = AudioMode.None;
                }
                break;

              default:
                webVideoCtrl.AudioMode = 0;
                break;
            }
          }
          else
          {
            // Reached when audio is disabled on the equipment or the control's screen cannot carry
            // audio.
            webVideoCtrl.AudioMode = 0;
          }
          #endregion


          // ManualUnicast gets the manual setup; every other delivery value, including Multicast
          // and DualJpeg, uses the auto-unicast setup. The two setups differ only in FixUDPPort.
          switch (manageEncoderUid.LogOnInfo.Delivery)
          {
            case Delivery.AutoUnicast:
            default:
              this.SetWebVideoAutoUnicast(webVideoCtrl, activeX[i].MuteLevel, activeX[i].VolumeLevel, manageEncoderUid);
              break;
            case Delivery.ManualUnicast:
              this.SetWebVideoManualUnicast(webVideoCtrl, activeX[i].MuteLevel, activeX[i].VolumeLevel, manageEncoderUid);
              break;
          }

          // Decode sizes are computed for H.264 unless the channel's image format is h265.
          DecodeSizeCalculation.ImageFormat imageFormat = DecodeSizeCalculation.ImageFormat.H264;
          if (manageEncoderUid.ImageFormat == (int)ImageFormat.h265)
          {
            imageFormat = DecodeSizeCalculation.ImageFormat.H265;
          }

          // Dot-by-dot is used only when the control requests it and the panel count does not
          // exceed DotByDot_PanelNumber. Example: a limit of 4 with 9 panels takes the else
          // branch, which also turns electronic zoom off.
          if (activeX[i].DotByDotMode == 1 && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
          {
            webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.UseDotByDot, activeX[i].LayoutType, activeX[i].QuoridorType, imageFormat);
            webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.UseDotByDot, activeX[i].LayoutType, activeX[i].QuoridorType, imageFormat);
            webVideoCtrl.DotByDotView(1);
          }
          else
          {
            webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.NotUseDotByDot, activeX[i].LayoutType, activeX[i].QuoridorType, imageFormat);
            webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.NotUseDotByDot, activeX[i].LayoutType, activeX[i].QuoridorType, imageFormat);
            webVideoCtrl.DotByDotView(0);
            webVideoCtrl.EleZoom = (int)EZoom.Off;
          }

          /// ユーザー認証 2009/07/02
          if (String.IsNullOrEmpty(this._equipment.UserName) == true)
          {
            // A null or empty user name sends no credentials and sets the NONE authentication
            // type.
            webVideoCtrl.SetUserAuth("", "", (int)Authentication.NONE);
          }
          else
          {
            // The stored password goes through SecureStringConverter.Decode, and the equipment's
            // authentication setting is converted to the control's numbering.
            webVideoCtrl.SetUserAuth(this._equipment.UserName, SecureStringConverter.Decode(this._equipment.Password), this._equipment.ConvertAuthentication(this._equipment.Authentication));
          }

          // The decode mode depends on the panel count, the resolution returned by logon, and the
          // layout.
          webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(screenNumber, manageEncoderUid.LogOnInfo.Resolution, activeX[i].LayoutType, activeX[i].QuoridorType);
          webVideoCtrl.RecorderType = (int)RecorderType.Other; // ビデオエンコーダー

          // ChangeResolution values 0 and 1 pass through to ChangeStreamModeSet; any other value
          // skips it.
          int nChangeResolution = ConstantManager.Instance.GetAsInt("ChangeResolution");
          if (nChangeResolution == 0 || nChangeResolution == 1)
          {
            this._equipment.ChangeStreamModeSet(manageEncoderUid, screenNumber, nChangeResolution);
          }

          ((WebMediaActiveX)webVideoCtrl).ClearFishEyeDecodeMaxRate();
          // The H.264 decoder type must be set before the next two lines, because the buffer count
          // and the receive wait time are both computed from it.
          webVideoCtrl.H264DecoderType = DecodeSizeCalculation.GetH264DecoderType(this._equipment.DispCatalogName, screenNumber, activeX[i].LayoutType, null);
          webVideoCtrl.HEVCDecoderType = DecodeSizeCalculation.GetH265DecoderType(this._equipment.DispCatalogName, null);
          webVideoCtrl.DecodeBufferCount = DecodeSizeCalculation.GetDecodeBufferCount(screenNumber, webVideoCtrl.MPEG4FluctionCtrl, webVideoCtrl.H264DecoderType, this._equipment.InternetModeSetting);
          // The buffer and wait values also depend on the panel count, MPEG4FluctionCtrl and the
          // internet mode setting.
          webVideoCtrl.ReceiveWaitTime = DecodeSizeCalculation.GetReceiveWaitTime(screenNumber, webVideoCtrl.MPEG4FluctionCtrl, webVideoCtrl.H264DecoderType, this._equipment.InternetModeSetting);
          APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() 画面数：" + screenNumber +
                                                                           ", H264DecoderType = " + webVideoCtrl.H264DecoderType +
                                                                           ", MPEG4FluctionCtrl=" + webVideoCtrl.MPEG4FluctionCtrl);
          APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() DecodeBufferCount = " + webVideoCtrl.DecodeBufferCount);
          APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() ReceiveWaitTime = " + webVideoCtrl.ReceiveWaitTime);


          // HTTPS
          if (this._equipment.SslFlag)
          {
            // With SSL on, certificate errors are ignored and RTSP scheme 1 is used. Audio copies
            // the video scheme on the line after this block.
            webVideoCtrl.IgnoreSSLError = 1;
            webVideoCtrl.RTSPScheme = 1;
          }
          else
          {
            webVideoCtrl.IgnoreSSLError = 0;
            webVideoCtrl.RTSPScheme = 0;
          }
          webVideoCtrl.RTSPSchemeAudio = webVideoCtrl.RTSPScheme;

          // SD recorder mode is reset to 0 on every restart.
          webVideoCtrl.SDRecorderMode = 0;

          // データ暗号化
          if (this._equipment.Cipher)
          {
            // The AES key follows the equipment's Cipher flag on each restart, so a control that
            // was reused is not left with an earlier key.
            webVideoCtrl.SetAESPassword(this._equipment.CipherKey);
          }
          else
          {
            webVideoCtrl.SetAESPassword("");
          }

          APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent webVideoCtrl.StartLive() Start");
          int nStartLiveTime1 = Environment.TickCount;
          // The UDP port set during the delivery setup is read before and after StartLiveEx, to
          // detect whether the control bound a different port.
          int nPort1 = webVideoCtrl.UDPPort;
          ((WebMediaActiveX)webVideoCtrl).StartLiveEx(this._equipment.DispCatalogName);
          int nPort2 = webVideoCtrl.UDPPort;
          if (nPort1 != nPort2)
          {
            /// 取得した標準UDPポートと実際にバインドが成功した標準UDPポートが異なる場合は再度抽選できない領域を設ける
            RandomUdpPort.SetCurPort(nPort2);
          }
          // StartLiveEx time is measured separately from the whole method's time.
          int nStartLiveTime2 = Environment.TickCount;
          nStartLiveTime2 = nStartLiveTime2 - nStartLiveTime1;
          APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent webVideoCtrl.StartLive() End time=" + nStartLiveTime2);

          // A successful start marks the equipment's health check as Ok.
          this._equipment.HealthCheckResult = HealthCheckStatus.Ok;

          /// SDの場合はシングルログインになるようにする
          /// (キャンセル取消対策)
          if (screenNumber == 1)
          {
            // Only single-panel playback with the control permission goes on to the drag-zoom
            // check.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
              // If drag zoom is supported or fixed electronic zoom is enabled, motion detection
              // display is turned off, DragZoomEnable is cleared, and area 1 is set to no VMD
              // area.
              if (CapabilityInfoCommon.CheckDragZoomFunction(this._equipment.DispCatalogName, this._equipment.Version)
                || activeX[0].FixedEleZoomEnable)
              {
                /// カメラ操作無し
                APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() カメラ操作不可");
                webVideoCtrl.VmdEnable = 0;
                activeX[i].DragZoomEnable = false;
                webVideoCtrl.SetVMDAreaPattern((int)VMDArea.Area1, (int)VMDAreaSize.None, (int)VMDColor.Red, (int)VMDColor.Red);
              }
            }
          }

          // Blocks the calling thread for CameraSDPlayWaitTime milliseconds after every successful
          // start.
          System.Threading.Thread.Sleep(ConstantManager.Instance.GetAsInt("CameraSDPlayWaitTime"));
        }
        else
        {
          // Logon failure leaves the control unstarted, but SDStatus stays 1 and the method still
          // returns true.
          APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent ★ログイン失敗=" + manageEncoderUid.LogOnInfo.Result);
          // The three certificate errors and a refused HTTPS connection raise no event. Every
          // other failure fires AuthenticationFailed on the equipment.
          if (manageEncoderUid.LogOnInfo.Result != LogOnResult.CertificateErr
            && manageEncoderUid.LogOnInfo.Result != LogOnResult.CertificateErrExpiredDate
            && manageEncoderUid.LogOnInfo.Result != LogOnResult.CertificateErrNameMismatch
            && manageEncoderUid.LogOnInfo.Result != LogOnResult.HttpsConnectionRefused)
          {
            this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.AuthenticationFailed, manageEncoderUid);
          }
          else
          {
            /// 証明書エラーはイベント出さない
            APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent ★証明書エラーの為イベント発生させずSD再生状態のままとする");
          }
        }
      }

      // The elapsed time includes the configured sleep and any logon performed above.
      nTickCount = Environment.TickCount - nTickCount;
      APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.StartLive() End ip="
                     + this._equipment.HostName + ", time=" + nTickCount);
      // True covers both a started control and a failed logon; false comes only from the
      // capability check, and errors surface as exceptions.
      return true;
    }

    /// <summary>
    /// Liveへ復帰
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名</param>
    /// <param name="areaNo">経路エリアNO</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル</param>
    public bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, bool st2 = false)
    { return false; }

    // The interface's form (without the second-stream flag).
    bool IPlay.GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
    {
      // The explicit interface form forwards with the second-stream flag false to the public
      // overload, which returns false.
      return GoToLast(activeX, screenNumber, shareMemName, areaNo, memMutex, false);
    }

    /// <summary>
    /// Liveへ復帰
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
    {
      // Returning to live is not done by this component; every GoToLast overload returns false.
      return false;
    }

    /// <summary>
    /// 確認対象になるイメージが検出できない場合、WebVideoのSkipBlackImageメソッドを設定します。
    /// </summary>
    /// <param name="activeX"></param>
    public void SkipBlackImage(IVideoActiveX[] activeX)
    {
    }

    /// <summary>
    /// DFF「押し」
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名</param>
    /// <param name="areaNo">経路エリアNO</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル</param>
    public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName,
                            int areaNo, System.Threading.Mutex memMutex, int sdStream, int sdDstType)
    { return DirectFastPlay(activeX, directStep, screenNumber, sdStream, sdDstType); }

    /// <summary>
    /// DFF「押し」
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType)
    {
      // Direct fast forward sets the speed from directStep instead of stepping it, then restarts
      // from the current frame in fast-play mode.
      APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.FastPlay() Start ip=" + this._equipment.HostName);

      // A playing control is paused first, as in the other navigation commands.
      if (activeX[0].SDStatus == 1)   // 停止状態でない場合は、一時停止をかける
      {
        this.Pause(activeX, screenNumber);
      }

      // The cast is needed to set FastPlayMode after the speed is chosen.
      AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

      AsDateTime asDateTime = null;
      // Without a FrameDate the restart carries no start date.
      if (activeX[0].FrameDate != null)
      {
        asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
        APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.DirectFastPlay() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
      }

      // Only the upper bound is enforced: 8 becomes 5 and 3 stays 3, while 0 or a negative step
      // passes through unchanged into SDSpeed.
      if (directStep > 5)
      {
        directStep = 5;
      }
      activeX[0].SDSpeed = directStep;

      // Fast-play mode is set before GoToDate copies SDSpeed into the control's FastPlay property.
      webVideoCtrl.FastPlayMode = 1;
      // GMT-based time, so isUTC is true.
      return this.GoToDate(activeX, asDateTime, SdSearchStatus.webSyncLastFrame, screenNumber, sdStream, sdDstType, true);
    }

    /// <summary>
    /// DRW「押し」
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名(使用しない)</param>
    /// <param name="areaNo">経路エリアNO(使用しない)</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル(使用しない)</param>
    public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
    { return true; }

    /// <summary>
    /// DRW「押し」
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
    {
      // Direct reverse fast play reports success in both overloads but does nothing to the
      // control.
      return true;
    }

    /// <summary>
    /// SD再生開始に伴うカメラ側の処理を行います。
    /// </summary>
    /// <returns>true:正常 false:異常</returns>
    public bool StepUp()
    { return false; }

    /// <summary>
    /// SD再生終了に伴うカメラ側の処理を行います。
    /// </summary>
    /// <returns>true:正常 false:異常</returns>
    public bool StepDown()
    { return false; }

    /// <summary>
    /// SD再生を開始する
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名</param>
    /// <param name="areaNo">経路エリアNO</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル</param>
    public bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
    {
      // Starts or restarts SD playback at normal speed, from the current frame if one was playing.
      APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.StartPlay() Start ip=" + this._equipment.HostName);

      // The control is cast before any check, so a null or empty array fails here rather than in
      // GoToDate's argument checks.
      AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;
      AsDateTime asDateTime = null;
      // A stopped control gets no start time, so GoToDate starts it without setting
      // RTSPPlayStartDate.
      if (activeX[0].SDStatus == 1)   // 停止状態でない場合は、一時停止をかける
      {
        this.Pause(activeX, screenNumber);
        // For a control that was playing, playback resumes at the frame it was showing.
        if (activeX[0].FrameDate != null)
        {
          asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
        }
      }

      // Speed 1 and FastPlayMode 0 clear any fast-play state left from earlier calls.
      activeX[0].SDSpeed = 1;
      webVideoCtrl.FastPlayMode = 0;
      // The time comes from FrameDate.Gmt, hence isUTC is true.
      return this.GoToDate(activeX, asDateTime, SdSearchStatus.webSyncLastFrame, screenNumber, sdStream, sdDstType, true);
    }

    /// <summary>
    /// SD再生を開始する
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
    {
      // The two-argument overload returns true without starting anything.
      return true;
    }

    /// <summary>
    /// SD再生を終了する
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    /// <param name="shareMemName">共有メモリのファイル名</param>
    /// <param name="procNo">プロセス番号</param>
    /// <param name="memMutex">プロセス間ミューテックスハンドル</param>
    public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, int screenNumber)
    { return this.StopPlay(activeX, networkErrorStatus, screenNumber); }

    /// <summary>
    /// SD再生を終了する
    /// </summary>
    /// <param name="activeX">表示示するActiveX配列</param>
    /// <param name="screenNumber">パネル数</param>
    public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber)
    {
      // Stops every control in the array, marks them stopped and resets the decoder and display
      // state that GoToDate changed.
      APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.StopPlay() Start ip=" + this._equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());

      // Start tick for the elapsed time logged at the end.
      int nTickCount = Environment.TickCount;

      // 引数が不正
      if (activeX == null)
        throw new ArgumentNullException("activeX");

      // Unlike GoToDate, there is no length check: every element is stopped, and an empty array
      // simply returns true.
      for (int i = 0; i < activeX.Length; i++)
      {
        EncoderChInfo manageEncoderUid = this._equipment.EncoderChDictionary[(int)activeX[i].ChannelNo];

        // With SDStatus 0, the next navigation call skips Pause, and Jump, BackJump and StartPlay
        // do not compute a start time from FrameDate.
        activeX[i].SDStatus = 0;

        AxWebMedia webVideoCtrl = (AxWebMedia)activeX[i].AxHost;
        // Audio sending is stopped before the live stream.
        webVideoCtrl.StopSend();     // 音声送信停止

        APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent webVideoCtrl.StopLive() Start");
        // StopLiveEx is timed separately for the log.
        int nStopLiveTime1 = Environment.TickCount;
        ((WebMediaActiveX)webVideoCtrl).StopLiveEx();
        int nStopLiveTime2 = Environment.TickCount;
        nStopLiveTime2 = nStopLiveTime2 - nStopLiveTime1;
        APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent webVideoCtrl.StopLive() End time=" + nStopLiveTime2);

        // A decoder type of 3 left by GoToDate is put back to 1; other values are kept.
        if (webVideoCtrl.H264DecoderType == 3)
        {
          webVideoCtrl.H264DecoderType = 1;
        }

        ((WebMediaActiveX)webVideoCtrl).ClearFishEyeDecodeMaxRate();             /// 非公開メソッド
        // The motion-detection mark is hidden, matching what GoToDate does in the drag-zoom case.
        webVideoCtrl.VmdEnable = 0;                           /// VMD(可動体検知)マーク非表示
        ((WebMediaActiveX)webVideoCtrl).ClearVideoImage();

        // The equipment's audio status for the channel is stopped after the control's own streams.
        this._equipment.StopAudioStatus(manageEncoderUid);
      }
      nTickCount = Environment.TickCount - nTickCount;
      APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.StopPlay() End ip="
                     + this._equipment.HostName + ", time=" + nTickCount);
      // Returns true unless the array is null.
      return true;
    }

    /// <summary>自動ユニキャスト用にWebVideoCtrlを設定する</summary>
    /// <param name="webVideoCtrl">WebVideoCtrlコンポーネント</param>
    /// <param name="mute">true:消音 false:有効</param>
    /// <param name="volume">初期ボリューム</param>
    /// <param name="manageEncoderUid">エンコーダーチャンネルUID</param>
    private void SetWebVideoAutoUnicast(AxWebMedia webVideoCtrl, int mute, int volume, EncoderChInfo manageEncoderUid)
    {
      // Prepares the control for auto-unicast RTSP playback from the camera's storage. It covers
      // proxy, codec, ports, retries, stream URLs with the logon UID, and audio parameters.
      APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoAutoUnicast() Start");

      // APの初期化
      webVideoCtrl.AccessType = (int)AccessType.DIRECT;

      // プロキシ設定
      if (this._equipment.ProxySetting)
      {
        webVideoCtrl.ProxyName = this._equipment.ConvertedProxyName;
        webVideoCtrl.ProxyPort = this._equipment.ProxyPort;
        webVideoCtrl.AccessType = (int)AccessType.PROXY;
      }

      // 画像フォーマット
      if (manageEncoderUid.ImageFormat == (int)ImageFormat.h264)
      {
        // An image format other than h264 or h265 leaves the control's ImageFormat as it was.
        webVideoCtrl.ImageFormat = (int)ActiveXImageFormat.H264;
      }
      else if (manageEncoderUid.ImageFormat == (int)ImageFormat.h265)
      {
        /// H.265再生
        webVideoCtrl.ImageFormat = (int)ActiveXImageFormat.H265;
      }

      // Rate estimation is off, and the retry constants give a 10-second retry interval with a
      // count of -1, which the constant's comment defines as unlimited.
      webVideoCtrl.RateEstimateMode = (int)(RateEstimateMode.NONE); // 画像転送レート制御方式

      // HTTPPortプロパティ
      webVideoCtrl.HttpPort = this._equipment.HttpPort;

      // ActiveX再接続回数
      webVideoCtrl.RetryCount = ActiveXRetryCount;

      // ActiveX再接続時間
      webVideoCtrl.RetryTime = ActiveXRetryTime;

      // トランスポート使用モード
      webVideoCtrl.TransMethod = (int)(TransMethodType.InOutUniOnlyRTP);

      // RTSPの接続先ホスト名
      webVideoCtrl.RTSPDstHost = this._equipment.ConvertedHostName;

      // RTSPのpathName
      if (CapabilityInfoCommon.CheckH265Function(this._equipment.DispCatalogName, this._equipment.Version) == false)
      {
        // H.265非対応カメラ
        webVideoCtrl.RTSPPathName = "/Storage";
      }
      else if (manageEncoderUid.ImageFormat == (int)ImageFormat.h264)
      {
        // H.265-capable models take a codec-specific storage path. Older models use "/Storage"
        // even for H.264, and a capable model with another format keeps the previous path.
        webVideoCtrl.RTSPPathName = "/Storage/h264/stream_1";
      }
      else if (manageEncoderUid.ImageFormat == (int)ImageFormat.h265)
      {
        /// H.265再生
        webVideoCtrl.RTSPPathName = "/Storage/h265/stream_1";
      }

      // マルチキャストモード
      webVideoCtrl.MultiCastMode = (int)MultiCastMode.RTSP_UNICAST;

      // UDP受信ポート
      webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;

      // UDP送信ポート
      webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;

      // 送信ポート番号名
      webVideoCtrl.MyPortString = PORT_CAMERA;

      // 4CIF以上の映像でUDPポート番号を変更する(0:無効 1:有効)
      webVideoCtrl.FixUDPPort = (int)OnOffStatus.Off;

      // 最大画像表示成功率(0:固定 1:可変)
      webVideoCtrl.MaxViewRate = 0;

      // MPEG-4 DECODE モード
      webVideoCtrl.MPEG4ViewMode = (int)(DecodeMode.DECMODE5);

      // Timeout値(秒)
      webVideoCtrl.HttpTimeout = 15;

      // The URL stream suffix is empty for StreamType 0. High adds "&stream=2"; Low and any other
      // non-zero value add "&stream=1".
      string streamAddString = string.Empty;
      if (manageEncoderUid.StreamType != 0)
      {
        switch ((StreamType)manageEncoderUid.StreamType)
        {
          default:
            // The default case gives the same suffix as Low, so any unrecognized non-zero stream
            // type requests stream 1.
            streamAddString = "&stream=1";
            break;
          case StreamType.Low:
            streamAddString = "&stream=1";
            break;
          case StreamType.High:
            streamAddString = "&stream=2";
            break;
        }
      }

      // H.264起動時CGI URL
      webVideoCtrl.H264StartUrl = this._equipment.SSLString + "://"
                                     + this._equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid
                                     + streamAddString;

      // H.264停止時CGI URL
      webVideoCtrl.H264StopUrl = this._equipment.SSLString + "://"
                                    + this._equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid
                                    + streamAddString;

      // H.264ヘルスチェックCGI URL
      webVideoCtrl.HealthCheckUrl = this._equipment.SSLString + "://"
                                       + this._equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid
                                       + streamAddString;

      // H.264ヘルスチェック時間
      webVideoCtrl.HealthCheckTime = 30;

      // 送信時のトランスポート使用モード(0:自動選択 1:TCPのみ)
      webVideoCtrl.AudioTransSendMethod = (int)OnOffStatus.On;

      // 音声送信起動CGI URL
      webVideoCtrl.HTTPStartSendUrl = this._equipment.SSLString + "://"
                                    + this._equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;
      // 音声送信停止CGI URL
      webVideoCtrl.HTTPStopSendUrl = this._equipment.SSLString + "://"
                                   + this._equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;
      // スピーカ送信CGI URL
      webVideoCtrl.HTTPSpkrUrl = this._equipment.SSLString + "://"
                                    + this._equipment.ConvertedHostName + "/cgi-bin/audio_out";

      // 音声ヘルスチェックCGI URL
      webVideoCtrl.AudioHealthCheckUrl = this._equipment.SSLString + "://"
                                       + this._equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;

      // 音声送受信フォーマット(0:PCM(ITU-T G.711))
      webVideoCtrl.VoiceFormat = 0;       // モノラル8KHz(8KHzステレオは未対応)

      // 音声受信ビットレート(bit/秒)
      webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;
      // 音声送信ビットレート(bit/秒)
      webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;
      // 通信方法(0:ユニキャスト 1:マルチキャスト)
      webVideoCtrl.AudioTransMethod = (int)AudioTransMethod.Unicast;
      // MUTE状態
      webVideoCtrl.Mute = mute;
      // Volume(0-100)
      webVideoCtrl.Volume = volume;
      // エラー補正方法(0:無効 1:有効)
      webVideoCtrl.ErrorConcealment = (int)OnOffStatus.On;

      // 受信バッファリング時間
      webVideoCtrl.VoiceBuffer = 500;
      // 受信音声データ送信間隔[ms]
      webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;
      // 送信音声データ送信間隔[ms]
      webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;
      // 送信音声データフォーマット(0:MU-LAW(LIN16のみ))
      webVideoCtrl.VoiceSendFormat = (int)VoiceSendFormat.ULAW;
      // マイク音量
      webVideoCtrl.MicrophoneVolume = 10;

      // By this point every URL uses the equipment's SSLString scheme and converted host name, so
      // an SSL change takes effect on the next GoToDate.
      APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoAutoUnicast() End");
    }

    /// <summary>手動ユニキャスト用にWebVideoCtrlを設定する</summary>
    /// <param name="webVideoCtrl">WebVideoCtrlコンポーネント</param>
    /// <param name="mute">true:消音 false:有効</param>
    /// <param name="volume">初期ボリューム</param>
    /// <param name="manageEncoderUid">エンコーダーチャンネルUID</param>
    private void SetWebVideoManualUnicast(AxWebMedia webVideoCtrl, int mute, int volume, EncoderChInfo manageEncoderUid)
    {
      // Same configuration as the auto-unicast setup except FixUDPPort, which is On here.
      APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoManualUnicast() Start");

      // APの初期化
      webVideoCtrl.AccessType = (int)AccessType.DIRECT;

      // プロキシ設定
      if (this._equipment.ProxySetting)
      {
        webVideoCtrl.ProxyName = this._equipment.ConvertedProxyName;
        webVideoCtrl.ProxyPort = this._equipment.ProxyPort;
        webVideoCtrl.AccessType = (int)AccessType.PROXY;
      }

      // 画像フォーマット
      if (manageEncoderUid.ImageFormat == (int)ImageFormat.h264)
      {
        // As in the auto setup, an unlisted image format leaves ImageFormat unchanged.
        webVideoCtrl.ImageFormat = (int)ActiveXImageFormat.H264;
      }
      else if (manageEncoderUid.ImageFormat == (int)ImageFormat.h265)
      {
        /// H.265再生
        webVideoCtrl.ImageFormat = (int)ActiveXImageFormat.H265;
      }

      webVideoCtrl.RateEstimateMode = (int)(RateEstimateMode.NONE); // 画像転送レート制御方式

      // HTTPPortプロパティ
      webVideoCtrl.HttpPort = this._equipment.HttpPort;

      // ActiveX再接続回数
      webVideoCtrl.RetryCount = ActiveXRetryCount;

      // ActiveX再接続時間
      webVideoCtrl.RetryTime = ActiveXRetryTime;

      // トランスポート使用モード
      webVideoCtrl.TransMethod = (int)(TransMethodType.InOutUniOnlyRTP);

      // RTSPの接続先ホスト名
      webVideoCtrl.RTSPDstHost = this._equipment.ConvertedHostName;

      // RTSPのpathName
      if (CapabilityInfoCommon.CheckH265Function(this._equipment.DispCatalogName, this._equipment.Version) == false)
      {
        // H.265非対応カメラ
        webVideoCtrl.RTSPPathName = "/Storage";
      }
      else if (manageEncoderUid.ImageFormat == (int)ImageFormat.h264)
      {
        // The storage path is chosen exactly as in the auto-unicast setup.
        webVideoCtrl.RTSPPathName = "/Storage/h264/stream_1";
      }
      else if (manageEncoderUid.ImageFormat == (int)ImageFormat.h265)
      {
        /// H.265再生
        webVideoCtrl.RTSPPathName = "/Storage/h265/stream_1";
      }

      // マルチキャストモード
      webVideoCtrl.MultiCastMode = (int)MultiCastMode.RTSP_UNICAST;

      // UDP受信ポート
      webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;

      // UDP送信ポート
      webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;

      // 送信ポート番号名
      webVideoCtrl.MyPortString = PORT_CAMERA;

      // 4CIF以上の映像でUDPポート番号を変更する(0:無効 1:有効)
      webVideoCtrl.FixUDPPort = (int)OnOffStatus.On;

      // 最大画像表示成功率(0:固定 1:可変)
      webVideoCtrl.MaxViewRate = 0;

      // MPEG-4 DECODE モード
      webVideoCtrl.MPEG4ViewMode = (int)(DecodeMode.DECMODE5);

      // Timeout値(秒)
      webVideoCtrl.HttpTimeout = 15;

      // Stream suffix rules match the auto setup: none for 0, stream 2 for High, stream 1
      // otherwise.
      string streamAddString = string.Empty;
      if (manageEncoderUid.StreamType != 0)
      {
        switch ((StreamType)manageEncoderUid.StreamType)
        {
          default:
            streamAddString = "&stream=1";
            break;
          case StreamType.Low:
            streamAddString = "&stream=1";
            break;
          case StreamType.High:
            streamAddString = "&stream=2";
            break;
        }
      }

      // H.264起動時CGI URL
      webVideoCtrl.H264StartUrl = this._equipment.SSLString + "://"
                                    + this._equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid
                                     + streamAddString;

      // H.264停止時CGI URL
      webVideoCtrl.H264StopUrl = this._equipment.SSLString + "://"
                                       + this._equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid
                                     + streamAddString;
      // H.264ヘルスチェックCGI URL
      webVideoCtrl.HealthCheckUrl = this._equipment.SSLString + "://"
                                    + this._equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid
                                     + streamAddString;

      // H.264ヘルスチェック時間
      webVideoCtrl.HealthCheckTime = 30;

      // 送信時のトランスポート使用モード(0:自動選択 1:TCPのみ)
      webVideoCtrl.AudioTransSendMethod = (int)OnOffStatus.On;

      // 音声送信起動CGI URL
      webVideoCtrl.HTTPStartSendUrl = this._equipment.SSLString + "://"
                                    + this._equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;
      // 音声送信停止CGI URL
      webVideoCtrl.HTTPStopSendUrl = this._equipment.SSLString + "://"
                                   + this._equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;
      // スピーカ送信CGI URL
      webVideoCtrl.HTTPSpkrUrl = this._equipment.SSLString + "://"
                                    + this._equipment.ConvertedHostName + "/cgi-bin/audio_out";

      // 音声ヘルスチェックCGI URL
      webVideoCtrl.AudioHealthCheckUrl = this._equipment.SSLString + "://"
                                       + this._equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;

      // 音声送受信フォーマット(0:PCM(ITU-T G.711))
      webVideoCtrl.VoiceFormat = 0;       // モノラル8KHz(8KHzステレオは未対応)

      // 音声受信ビットレート(bit/秒)
      webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;
      // 音声送信ビットレート(bit/秒)
      webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;
      // 通信方法(0:ユニキャスト 1:マルチキャスト)
      webVideoCtrl.AudioTransMethod = (int)AudioTransMethod.Unicast;
      // MUTE状態
      webVideoCtrl.Mute = mute;
      // Volume(0-100)
      webVideoCtrl.Volume = volume;
      // エラー補正方法(0:無効 1:有効)
      webVideoCtrl.ErrorConcealment = (int)OnOffStatus.On;

      // 受信バッファリング時間
      webVideoCtrl.VoiceBuffer = 500;
      // 受信音声データ送信間隔[ms]
      webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;
      // 送信音声データ送信間隔[ms]
      webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;
      // 送信音声データフォーマット(0:MU-LAW(LIN16のみ))
      webVideoCtrl.VoiceSendFormat = (int)VoiceSendFormat.ULAW;
      // マイク音量
      webVideoCtrl.MicrophoneVolume = 10;

      // The start, stop and keep-alive URLs all carry the same UID and stream suffix, so the
      // camera sees one consistent session.
      APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoManualUnicast() End");
    }

    /// <summary>
    /// Recovery playback reports false without touching the control.
    /// </summary>
    public bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, bool st2 = false)
    { return false; }
    #endregion
    #endregion
  }
}
