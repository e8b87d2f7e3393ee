/*
 * Plays video recorded on a Camera4K2K device through one web media ActiveX control. It implements
 * the IPlay and ICommand members it supports and returns fixed results for the rest. The
 * navigation methods (fast play, jump, back jump, direct fast play, start play and the outer
 * GoToDate overloads) first pause the control if its SDStatus is 1. They then take a target time
 * from the frame currently shown, set SDSpeed and FastPlayMode, and call the seven-argument
 * GoToDate with isUTC true. That GoToDate checks the model's capability, stops the channel's logon
 * retry, logs on if needed, configures the control and calls StartLive. StopPlay undoes this and
 * sets SDStatus back to 0, so later navigation calls neither pause nor read a frame time.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using System;
    using System.Globalization;
    using System.Threading;

    /// <summary>
    /// SD動画取得コンポーネントクラス
    /// </summary>
    public class SDPlayComponent : IPlay, ICommand
    {
        /// <summary>カメラ用udpポート番号</summary>
        private const string PORT_CAMERA = "my_port";

        /// <summary>ActiveXリトライ間隔(秒)</summary>
        public const int ActiveXRetryTime = 10;

        /// <summary>ActiveXリトライ回数</summary>
        public const int ActiveXRetryCount = -1;

        /// <summary>権限管理の音声カテゴリ名</summary>
        private const string CATEGORY_TYPE_AUDIO = "audio";

        /// <summary>権限管理の制御カテゴリ名</summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>機器コンポーネント</summary>
        private Camera4K2KComponent equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器コンポーネント</param>
        public SDPlayComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException unless the equipment is a Camera4K2KComponent.
            // Every method below reads host, credentials, proxy, capability and channel data from
            // this one object.
            this.equipment = (Camera4K2KComponent)equipment;
        }

        /// <summary>
        /// 逆方向再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // Reverse playback is not offered here, so this returns false without touching the
            // control.
            return false;
        }

        /// <summary>
        /// 逆方向再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool BackPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // This returns false without touching the control, like the shared-memory overload
            // above.
            return false;
        }

        /// <summary>
        /// 一時停止処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // The shared-memory name, area number and mutex are ignored; only the control array
            // and the screen count are passed on.
            return this.Pause(activeX, screenNumber);
        }

        /// <summary>
        /// 一時停止処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber)
        {
            // The screen count is not used below. The only work is the checks and a Pause call on
            // the first control.
            APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.Pause() Start ip=", this.equipment.HostName));
            // This runs before activeX[0] is read, so a null array gives ArgumentNullException and
            // not NullReferenceException.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // Exactly one control is accepted. An empty array or one with two or more controls is
            // rejected before any control is paused.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            ((AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost).Pause();

            // SDStatus is left as it was. Callers that pause before restarting rely on GoToDate to
            // set SDStatus to 1 again.
            return true;
        }

        /// <summary>
        /// 早送り再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            // The shared-memory name, area number and mutex are dropped; the stream number and
            // destination type are passed on.
            return this.FastPlay(activeX, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 早送り再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType)
        {
            // Only activeX[0] is used here. GoToDate later rejects arrays whose length is not
            // exactly 1.
            APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.FastPlay() Start ip=", this.equipment.HostName));

            // A control that is playing (SDStatus 1) is paused first, so the restart at the new
            // speed begins from a halted stream.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The control hosted by the wrapper must be an AxWebMedia, or this cast throws
            // InvalidCastException.
            var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // If nowTime stays null, GoToDate does not touch RTSPPlayStartDate, so playback
            // restarts without a new start date.
            AsDateTime nowTime = null;
            // FastPlay needs only a frame time, not SDStatus 1. A paused control with a known
            // frame also restarts from that frame.
            if (activeX[0].FrameDate != null)
            {
                // The new time is built from the Gmt value of the frame shown. GoToDate is called
                // with isUTC true, so it sends the Gmt form and skips the daylight-saving lookup.
                nowTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                // The time is logged in local form even though the Gmt form is what gets sent.
                APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.FastPlay() Get FrameDate OK FrameDate = ", nowTime.LocalTime.ToString()));
            }

            // カメラでは1～5
            if (activeX[0].SDSpeed == 0)
            {
                // A speed of 0 counts as 1 before the step, so the first press gives 2 rather than
                // 1.
                activeX[0].SDSpeed = 1;
            }

            // Each call raises the speed by one. For example 0 becomes 1 and then 2, 2 becomes 3,
            // and 4 becomes 5.
            activeX[0].SDSpeed++;
            // The camera range tops out at 5. A speed of 5 steps to 6 here and is pulled back to
            // 5.
            if (activeX[0].SDSpeed > 5)
            {
                // Repeated presses at the top speed keep restarting playback at 5.
                activeX[0].SDSpeed = 5;
            }

            // FastPlayMode 1 marks fast play. Jump, BackJump, StartPlay and the ten-argument
            // GoToDate set it back to 0.
            webVideoCtrl.FastPlayMode = 1;

            // IntoSd is passed as a constant. GoToDate copies the SDSpeed set above into the
            // control's FastPlay property before StartLive.
            return this.GoToDate(activeX, nowTime, SdSearchStatus.IntoSd, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// 逆方向早送り再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Reverse fast play is not offered here and returns false with no effect.
            return false;
        }

        /// <summary>
        /// 逆方向早送り再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // This returns false with no effect, like the shared-memory overload.
            return false;
        }

        /// <summary>
        /// コマ送り処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // Frame stepping is not offered here and returns false with no effect.
            return false;
        }

        /// <summary>
        /// コマ送り処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool FramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // This returns false with no effect.
            return false;
        }

        /// <summary>
        /// 逆方向コマ送り処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // Reverse frame stepping is not offered here and returns false with no effect.
            return false;
        }

        /// <summary>
        /// 逆方向コマ送り処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // This returns false with no effect.
            return false;
        }

        /// <summary>
        /// スキップ処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Skip is not offered here and returns false with no effect.
            return false;
        }

        /// <summary>
        /// スキップ処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber)
        {
            // This returns false with no effect.
            return false;
        }

        /// <summary>
        /// 逆方向スキップ処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Reverse skip is not offered here and returns false with no effect.
            return false;
        }

        /// <summary>
        /// 逆方向スキップ処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber)
        {
            // This returns false with no effect.
            return false;
        }

        /// <summary>
        /// 所定時間を進める処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="interval">進める時間間隔</param>
        /// <param name="sdSearch">確保区画検索の開始/終了を知らせる定数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        /// <param name="st2">カメラ時刻調整中止フラグ</param>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            // The shared-memory arguments and st2 are dropped. sdSearch is passed on, but the
            // shorter Jump does not use it either.
            return this.Jump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 所定時間を進める処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="interval">進める時間間隔</param>
        /// <param name="sdSearch">確保区画検索の開始/終了を知らせる定数</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Jump moves playback forward by interval from the frame now shown and restarts at
            // normal speed.
            APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.Jump() Start ip=", this.equipment.HostName));

            // A playing control is paused first so that the jump restarts from a halted stream.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The control hosted by the wrapper must be an AxWebMedia, or this cast throws
            // InvalidCastException.
            var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // With nowTime left null, GoToDate restarts without setting a new start date.
            AsDateTime nowTime = null;
            // Unlike FastPlay, this also needs SDStatus 1. A control that is not playing gets no
            // new start time, so the interval has no effect.
            if (activeX[0].SDStatus == 1 && activeX[0].FrameDate != null)
            {
                // The interval is added in seconds to the frame's Gmt value. For example a frame
                // at 10:00:00 with a 30 s interval gives 10:00:30, and a 1.5 s interval adds 1.5
                // s.
                nowTime = new AsDateTime(activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds), 0, false);
                APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.Jump() Get FrameDate OK FrameDate = ", nowTime.LocalTime.ToString()));
            }

            // A jump cancels any fast-play speed set earlier and plays at speed 1.
            activeX[0].SDSpeed = 1;
            // FastPlayMode 0 pairs with speed 1. FastPlay and DirectFastPlay set it to 1.
            webVideoCtrl.FastPlayMode = 0;

            // The caller's sdSearch is replaced by IntoSd, and the time is sent as Gmt because
            // isUTC is true.
            return this.GoToDate(activeX, nowTime, SdSearchStatus.IntoSd, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// 逆方向に所定時間を進める処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="interval">戻す時間間隔</param>
        /// <param name="sdSearch">確保区画検索の開始/終了を知らせる定数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        /// <param name="st2">カメラ時刻調整中止フラグ</param>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            // The shared-memory arguments and st2 are dropped before the call to the shorter
            // BackJump.
            return this.BackJump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 逆方向に所定時間を進める処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="interval">戻す時間間隔</param>
        /// <param name="sdSearch">確保区画検索の開始/終了を知らせる定数</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // BackJump mirrors Jump, but it subtracts the interval from the frame time instead of
            // adding it.
            APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("LiveComponent.BackJump() Start ip=", this.equipment.HostName));

            // A playing control is paused before the restart.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The control hosted by the wrapper must be an AxWebMedia, or this cast throws
            // InvalidCastException.
            var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // nowTime stays null, and no start date is set, unless the control is playing and has
            // a frame time.
            AsDateTime nowTime = null;
            // The same SDStatus condition as in Jump applies here.
            if (activeX[0].SDStatus == 1 && activeX[0].FrameDate != null)
            {
                // The interval is negated before it is added. For example a frame at 10:00:30 with
                // a 30 s interval gives 10:00:00.
                nowTime = new AsDateTime(activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds * -1), 0, false);
                // As in Jump, the time is logged in local form while the Gmt form is sent.
                APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.BackJump() Get FrameDate OK FrameDate = ", nowTime.LocalTime.ToString()));
            }

            // Going back also drops any fast-play speed and plays at speed 1.
            activeX[0].SDSpeed = 1;
            // Normal play mode matches the speed reset just above.
            webVideoCtrl.FastPlayMode = 0;

            // sdSearch is replaced by IntoSd, as in Jump.
            return this.GoToDate(activeX, nowTime, SdSearchStatus.IntoSd, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// 指定時刻で再生を開始する処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="asDateTime">指定時刻</param>
        /// <param name="sdSearch">確保区画検索の開始/終了を知らせる定数</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        /// <param name="st2">カメラ時刻調整中止フラグ</param>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // Unlike the six-argument overload, this one pauses and resets speed and mode before
            // it forwards. The shared-memory arguments and st2 are ignored.
            APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.GoToDate() Start ip=", this.equipment.HostName));

            // A playing control is paused before the restart at the requested time.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The control hosted by the wrapper must be an AxWebMedia, or this cast throws
            // InvalidCastException.
            var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;
            // Any fast-play speed is reset, so a go-to-date always ends in normal-speed playback.
            activeX[0].SDSpeed = 1;
            // Mode 0 pairs with the reset speed.
            webVideoCtrl.FastPlayMode = 0;

            // isUTC is true, so asDateTime is sent in its Gmt form and the camera's
            // daylight-saving settings are not queried.
            return this.GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// 指定時刻で再生を開始する処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="asDateTime">指定時刻</param>
        /// <param name="sdSearch">確保区画検索の開始/終了を知らせる定数</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // No pause and no speed or mode reset happen here. The current SDSpeed, including 0,
            // reaches the control's FastPlay property as it is.
            return this.GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// 指定時刻で再生を開始する処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="asDateTime">指定時刻</param>
        /// <param name="sdSearch">確保区画検索の開始/終了を知らせる定数</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        /// <param name="isUTC">UTCのタイムスタンプで指定されたかどうか</param>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType, bool isUTC)
        {
            // =============== START カメラ動画取得非対応カメラの場合Return =================
            APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.GoToDate() Start ip=", this.equipment.HostName));
            // Models that the capability table rejects for their catalog name and version get
            // false. This check runs before argument validation, so even a null array returns
            // false for such a model.
            if (!CapabilityInfoCommon.CheckSDPlay(this.equipment.DispCatalogName, this.equipment.Version))
            {
                // The catalog name and version are logged so that a refused model can be
                // identified.
                APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() This Camera does not support.  DispCatalogName = " + this.equipment.DispCatalogName + ", Version = " + this.equipment.Version);
                // This is the only false result from this method. Every path past this point
                // returns true or throws.
                return false;
            }

            // =============== END カメラ動画取得非対応カメラの場合Return =================
            int startTick = Environment.TickCount;
            // Null is rejected only after the capability check above.
            if (activeX == null)
            {
                // For a supported model, a null array throws here.
                throw new ArgumentNullException("activeX");
            }

            // Only a single control is supported. The loop below therefore runs once, for
            // activeX[0].
            if (activeX.Length != 1)
            {
                // The message matches the one in Pause.
                throw new ArgumentException("ActiveXLengthError");
            }

            // With the length fixed at 1, index is always 0.
            for (int index = 0; index < activeX.Length; index++)
            {
                // Status is set to Error at the start, and nothing later in this method assigns it
                // another value.
                activeX[index].Status = VideoActiveXStatus.Error;
                // The channel entry is looked up by the control's ChannelNo. Its LogOnInfo is read
                // here and is updated by the equipment's logon calls below.
                EncoderChInfo manageEncoderUid = this.equipment.EncoderChDictionary[activeX[index].ChannelNo];

                // SDStatus is set to 1 before the logon, so it stays 1 even if the logon fails.
                // Later navigation calls will pause this control until StopPlay sets 0.
                activeX[index].SDStatus = 1;

                // The channel's logon retry is stopped before this method logs on directly for the
                // same channel.
                this.equipment.StopLogOnRetry(manageEncoderUid);

                // The default of 0 is overwritten at once by the configured value.
                int multicastAutoStartMode = 0;
                // A MulticastAutoStart value of 1 selects the auto-start logon path below; any
                // other value selects the normal LogOn.
                multicastAutoStartMode = ConstantManager.Instance.GetAsInt("MulticastAutoStart");

                // If the channel already holds an Ok logon, it is reused and no new logon is sent.
                if (manageEncoderUid.LogOnInfo.Result != LogOnResult.Ok)
                {
                    // Any value other than 1 counts as the normal path, including a missing or 0
                    // setting read as 0.
                    if (multicastAutoStartMode != 1)
                    {
                        // LogOn is expected to update manageEncoderUid.LogOnInfo, because its
                        // Result is read again straight after.
                        this.equipment.LogOn(manageEncoderUid, activeX[index].LayoutType, activeX[index].QuoridorType);
                        // The internet mode setting is applied right after the normal logon,
                        // whatever its result.
                        this.equipment.InternetModeSet(manageEncoderUid);
                    }
                    else
                    {
                        // The auto-start path calls LogOnAutoStart and does not call
                        // InternetModeSet.
                        this.equipment.LogOnAutoStart(manageEncoderUid, activeX[index].LayoutType, activeX[index].QuoridorType);
                    }
                }

                // Result is read again after the logon attempt. A failure here fires LogOnFailed
                // in the else branch, and the method still returns true.
                if (manageEncoderUid.LogOnInfo.Result == LogOnResult.Ok)
                {
                    // The control hosted by the wrapper must be an AxWebMedia, or this cast throws
                    // InvalidCastException.
                    var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[index].AxHost;

                    // 554 is the standard RTSP port, and it is set whatever HttpPort is
                    // configured.
                    webVideoCtrl.RTSPPort = 554;

                    webVideoCtrl.ShowMode = 1;
                    // This passes on the speed chosen by the caller: 2 to 5 after FastPlay, the
                    // clamped step after DirectFastPlay, or 1 after Jump, BackJump, StartPlay or
                    // the ten-argument GoToDate.
                    webVideoCtrl.FastPlay = activeX[index].SDSpeed;

                    // The effective speed and mode are logged before the start date is worked out.
                    APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.GoToDate() ShowMode = ", webVideoCtrl.ShowMode, ", Speed = ", activeX[index].SDSpeed, ", FastPlayMode = ", webVideoCtrl.FastPlayMode));

                    // With no asDateTime, RTSPPlayStartDate is not assigned, so the control keeps
                    // whatever start date it already had.
                    if (asDateTime != null)
                    {
                        DateTime localTime;
                        // The camera-clock conversion runs only for isUTC false. Every call from
                        // within this class passes true, so that path is taken only when an
                        // outside caller passes false.
                        if (isUTC == false)
                        {
                            // サマータイム対応カメラチェック
                            var infoDictionary = (System.Collections.Generic.Dictionary<string, string>)ControlCgiSender.PostEquipmentCgiRet(
                                this.equipment.HostName,
                                this.equipment.HttpPort,
                                this.equipment.UserName,
                                this.equipment.Password,
                                this.equipment.ProxySetting,
                                this.equipment.ProxyName,
                                this.equipment.ProxyPort,
                                this.equipment.HealthCheckResult,
                                "Set_Data_Cgi",
                                this.equipment.Authentication);

                            // ローカル時刻に変換
                            localTime = asDateTime.LocalTime;

                            // サマータイム対応カメラか否かの判定処理
                            if (infoDictionary != null &&
                                infoDictionary.ContainsKey("TIMEZONE") &&
                                infoDictionary.ContainsKey("STIME") &&
                                infoDictionary.ContainsKey("STIMES_MON") &&
                                infoDictionary.ContainsKey("STIMES_WEEK") &&
                                infoDictionary.ContainsKey("STIMES_DOTW") &&
                                infoDictionary.ContainsKey("STIMES_HOUR") &&
                                infoDictionary.ContainsKey("STIMES_AMPM") &&
                                infoDictionary.ContainsKey("STIMEE_MON") &&
                                infoDictionary.ContainsKey("STIMEE_WEEK") &&
                                infoDictionary.ContainsKey("STIMEE_DOTW") &&
                                infoDictionary.ContainsKey("STIMEE_HOUR") &&
                                infoDictionary.ContainsKey("STIMEE_AMPM"))
                            {
                                // The path below is taken only when all twelve keys are present;
                                // otherwise localTime stays asDateTime.LocalTime with no offset
                                // applied.
                                APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.GoToDate() : TIMEZONE = ", infoDictionary["TIMEZONE"], ", STIME = ", infoDictionary["STIME"]));

                                // TIMEZONE is treated as an offset in minutes. int.Parse throws
                                // FormatException on non-numeric text, and the exception leaves
                                // GoToDate uncaught.
                                int tz = int.Parse(infoDictionary["TIMEZONE"]);

                                // 一旦すべてローカル基準のUTC時刻に変換
                                localTime = localTime.AddMinutes(tz * -1);

                                // Standard time is assumed unless the STIME mode below finds that
                                // daylight saving applies.
                                bool isSummerTime = false;
                                // STIME selects the rule: 0 means no daylight saving, 1 asks the
                                // PC time zone named by PCTIMEZONEID, and 2 uses the start and end
                                // rule sent by the camera. Any other value leaves isSummerTime
                                // false.
                                int summertimeFlg = int.Parse(infoDictionary["STIME"]);
                                switch (summertimeFlg)
                                {
                                    // Mode 0 never applies the extra hour.
                                    case 0:
                                        // Mode 0 sets no daylight saving even if the STIMES and
                                        // STIMEE keys hold values.
                                        isSummerTime = false;
                                        // This ends mode 0 with isSummerTime false.
                                        break;
                                    // Mode 1 uses Windows time zone rules rather than the camera's
                                    // own rule fields.
                                    case 1:
                                        // PCTIMEZONEID is not among the twelve keys checked above,
                                        // so it is tested separately here.
                                        if (infoDictionary.ContainsKey("PCTIMEZONEID"))
                                        {
                                            // The zone is found by its system id, and
                                            // FindSystemTimeZoneById throws
                                            // TimeZoneNotFoundException for an unknown id. The
                                            // test uses asDateTime.LocalTime, not the localTime
                                            // already shifted by the offset.
                                            isSummerTime = TimeZoneInfo.FindSystemTimeZoneById(infoDictionary["PCTIMEZONEID"]).IsDaylightSavingTime(asDateTime.LocalTime);
                                        }
                                        else
                                        {
                                            // With no zone id, mode 1 falls back to standard time.
                                            isSummerTime = false;
                                        }

                                        // This ends mode 1.
                                        break;
                                    // Mode 2 builds the start and end of daylight saving from
                                    // month, week of month, day of week and hour values sent by
                                    // the camera.
                                    case 2:
                                        // These four values describe the start: month, week of
                                        // month, day of week and hour.
                                        int STIMES_MON = int.Parse(infoDictionary["STIMES_MON"]);
                                        int STIMES_WEEK = int.Parse(infoDictionary["STIMES_WEEK"]);
                                        int STIMES_DOTW = int.Parse(infoDictionary["STIMES_DOTW"]);
                                        // The hour is on a 12-hour scale until the AM/PM flag is
                                        // applied below.
                                        int STIMES_HOUR = int.Parse(infoDictionary["STIMES_HOUR"]);
                                        // An AMPM value of 1 moves the hour into the afternoon.
                                        // For example 2 with AMPM 1 becomes 14.
                                        if (int.Parse(infoDictionary["STIMES_AMPM"]) == 1)
                                        {
                                            // Any AMPM value other than 1 leaves the hour as sent.
                                            STIMES_HOUR += 12;
                                        }

                                        // These four values describe the end of daylight saving,
                                        // in the same form as the start.
                                        int STIMEE_MON = int.Parse(infoDictionary["STIMEE_MON"]);
                                        int STIMEE_WEEK = int.Parse(infoDictionary["STIMEE_WEEK"]);
                                        int STIMEE_DOTW = int.Parse(infoDictionary["STIMEE_DOTW"]);
                                        // The end hour gets the same AM/PM treatment as the start
                                        // hour.
                                        int STIMEE_HOUR = int.Parse(infoDictionary["STIMEE_HOUR"]);
                                        // AMPM 1 adds 12, so an end hour of 3 becomes 15.
                                        if (int.Parse(infoDictionary["STIMEE_AMPM"]) == 1)
                                        {
                                            // The adjusted end hour is compared below against the
                                            // current hour plus an offset.
                                            STIMEE_HOUR += 12;
                                        }

                                        // The rule is tested against asDateTime.LocalTime, not
                                        // against localTime, which has already been shifted by the
                                        // TIMEZONE offset.
                                        DateTime checkTime = asDateTime.LocalTime;
                                        // The month is compared against the start and end months
                                        // below, and may be raised by 12 when the period crosses
                                        // the year end.
                                        int nowMon = checkTime.Month;
                                        // The week of month is counted in blocks of seven days:
                                        // days 1-7 give 1, days 8-14 give 2, day 15 gives (14/7)+1
                                        // = 3, and days 29-31 give 5.
                                        int nowWeek = ((checkTime.Day - 1) / 7) + 1;
                                        // DayOfWeek counts Sunday as 0 through Saturday as 6, so
                                        // the camera's day values must use the same numbering.
                                        int nowDotw = (int)checkTime.DayOfWeek;
                                        // The hour is on the 24-hour scale, which matches the
                                        // AM/PM adjustment above.
                                        int nowHour = checkTime.Hour;

                                        // If the period crosses the year end, months are shifted
                                        // by 12. For example start 10 and end 3 make the end 15; a
                                        // current month of 1 becomes 13 and falls between them,
                                        // while 11 stays 11.
                                        if (STIMES_MON > STIMEE_MON)
                                        {
                                            // The end month moves past 12 so that a plain range
                                            // test works.
                                            STIMEE_MON += 12;
                                            // Only months before the start month belong to the new
                                            // year part of the period and are shifted.
                                            if (nowMon < STIMES_MON)
                                            {
                                                // For example month 2 with start 10 becomes 14,
                                                // which is below an end of 15.
                                                nowMon += 12;
                                            }
                                        }

                                        // A month strictly between the start and end months is
                                        // inside daylight saving. Months equal to the start or end
                                        // month are decided below by week, day and hour.
                                        if (STIMES_MON < nowMon && STIMEE_MON > nowMon)
                                        {
                                            // For example start 3, end 10 and month 6 give true.
                                            isSummerTime = true;
                                        }
                                        else if (STIMES_MON == nowMon)
                                        {
                                            // In the start month, a later week means daylight
                                            // saving has begun. Whether it has also ended is
                                            // checked only if the end month is the same month.
                                            if (STIMES_WEEK < nowWeek)
                                            {
                                                // When the start and end fall in the same month, the
                                                // end rule must also be checked.
                                                if (STIMEE_MON == nowMon)
                                                {
                                                    // An earlier week than the end week is still inside
                                                    // the period.
                                                    if (STIMEE_WEEK > nowWeek)
                                                    {
                                                        // The end week has not been reached, so daylight
                                                        // saving still applies.
                                                        isSummerTime = true;
                                                    }
                                                    else if (STIMEE_WEEK == nowWeek)
                                                    {
                                                        // In the end week, an earlier day of the week is
                                                        // still inside the period.
                                                        if (STIMEE_DOTW > nowDotw)
                                                        {
                                                            // The end day has not been reached.
                                                            isSummerTime = true;
                                                        }
                                                        else if (STIMEE_DOTW == nowDotw)
                                                        {
                                                            // On the end day, the end hour is compared with
                                                            // nowHour + tz/60 + 1, using integer division. For
                                                            // example tz 540 and nowHour 1 compare the end hour
                                                            // with 1 + 9 + 1 = 11.
                                                            if (STIMEE_HOUR > nowHour + (tz / 60) + 1)
                                                            {
                                                                // This holds only while the end hour is above the
                                                                // adjusted hour, so equality counts as ended.
                                                                isSummerTime = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The start week has passed and the end lies in a
                                                    // later month, so daylight saving applies.
                                                    isSummerTime = true;
                                                }
                                            }
                                            else if (STIMES_WEEK == nowWeek)
                                            {
                                                // In the start week, a later weekday means the start
                                                // has passed. An earlier weekday leaves the result
                                                // false.
                                                if (STIMES_DOTW < nowDotw)
                                                {
                                                    // The end month is checked again in case the period
                                                    // starts and ends in the same month.
                                                    if (STIMEE_MON == nowMon)
                                                    {
                                                        // These steps repeat the end-month checks used above
                                                        // for a later start week.
                                                        if (STIMEE_WEEK > nowWeek)
                                                        {
                                                            // The end week is still ahead.
                                                            isSummerTime = true;
                                                        }
                                                        else if (STIMEE_WEEK == nowWeek)
                                                        {
                                                            // The end weekday is still ahead.
                                                            if (STIMEE_DOTW > nowDotw)
                                                            {
                                                                // Daylight saving still applies.
                                                                isSummerTime = true;
                                                            }
                                                            else if (STIMEE_DOTW == nowDotw)
                                                            {
                                                                // The same integer offset test as above: the end
                                                                // hour must exceed nowHour + tz/60 + 1.
                                                                if (STIMEE_HOUR > nowHour + (tz / 60) + 1)
                                                                {
                                                                    // The end hour lies above the adjusted current hour,
                                                                    // so daylight saving still applies.
                                                                    isSummerTime = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The start weekday has passed and the end lies in a
                                                        // later month.
                                                        isSummerTime = true;
                                                    }
                                                }
                                                else if (STIMES_DOTW == nowDotw)
                                                {
                                                    // On the start day, the start hour counts as already
                                                    // begun: an hour equal to STIMES_HOUR gives true. No
                                                    // offset is added here, unlike the end-hour test.
                                                    if (STIMES_HOUR <= nowHour)
                                                    {
                                                        // Once the start has passed, the end checks follow
                                                        // as in the branches above.
                                                        if (STIMEE_MON == nowMon)
                                                        {
                                                            // The end week is still ahead.
                                                            if (STIMEE_WEEK > nowWeek)
                                                            {
                                                                // Daylight saving applies.
                                                                isSummerTime = true;
                                                            }
                                                            else if (STIMEE_WEEK == nowWeek)
                                                            {
                                                                // The end weekday is still ahead.
                                                                if (STIMEE_DOTW > nowDotw)
                                                                {
                                                                    // Daylight saving applies.
                                                                    isSummerTime = true;
                                                                }
                                                                else if (STIMEE_DOTW == nowDotw)
                                                                {
                                                                    // The end hour is compared with the hour plus tz/60
                                                                    // plus 1, as in the other end-day checks.
                                                                    if (STIMEE_HOUR > nowHour + (tz / 60) + 1)
                                                                    {
                                                                        // Daylight saving applies until the adjusted hour
                                                                        // reaches the end hour.
                                                                        isSummerTime = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The start hour has passed and the end is in a
                                                            // later month.
                                                            isSummerTime = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (STIMEE_MON == nowMon)
                                        {
                                            // In the end month only (not the start month),
                                            // everything before the end week, day and hour is
                                            // inside daylight saving.
                                            if (STIMEE_WEEK > nowWeek)
                                            {
                                                // An earlier week than the end week means daylight
                                                // saving still applies.
                                                isSummerTime = true;
                                            }
                                            else if (STIMEE_WEEK == nowWeek)
                                            {
                                                // In the end week, an earlier weekday still lies
                                                // inside the period.
                                                if (STIMEE_DOTW > nowDotw)
                                                {
                                                    // Daylight saving applies.
                                                    isSummerTime = true;
                                                }
                                                else if (STIMEE_DOTW == nowDotw)
                                                {
                                                    // On the end day, the same offset hour test is used
                                                    // as in the start-month branches.
                                                    if (STIMEE_HOUR > nowHour + (tz / 60) + 1)
                                                    {
                                                        // For example tz 0, nowHour 1 and end hour 3: 3 > 1
                                                        // + 0 + 1 holds, so this gives true.
                                                        isSummerTime = true;
                                                    }
                                                }
                                            }
                                        }

                                        // Outside the cases above, for example in a month before
                                        // the start, isSummerTime stays false.
                                        break;
                                }

                                // The hour shift is applied only after TIMEZONE has already been
                                // removed from localTime.
                                if (isSummerTime)
                                {
                                    APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.GoToDate() : SUMMER TIME IN"));
                                    // One further hour is taken off. For example local 18:00 with
                                    // tz 540 becomes 09:00, and then 08:00 in daylight saving.
                                    localTime = localTime.AddMinutes(-60);
                                }
                            }
                        }
                        else
                        {
                            // UTC時刻を設定
                            localTime = asDateTime.Gmt;
                        }

                        // ミリ秒付き補正対応
                        webVideoCtrl.RTSPPlayStartDate = localTime.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo("ja-JP")) + ":000";

                        // The start date set just above uses the yyyy/MM/dd HH:mm:ss pattern under
                        // the ja-JP culture, followed by a fixed ":000" millisecond part. The log
                        // shows it next to the caller's local time so that any shift made above
                        // can be checked.
                        APLog.Print("Camera4K2KComponent", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.GoToDate() RTSPPlayStartDate = ", webVideoCtrl.RTSPPlayStartDate, ", LocalTime = ", asDateTime.LocalTime.ToString()));
                    }

                    // In four-stream mode, audio is switched off on every channel except channel
                    // 1, and the audio status setup below is skipped for them.
                    if (equipment.FourStreamMode == 1 && manageEncoderUid.ChNumber != 1)
                    {
                        // AudioMode 0 is also used below for send-only and no-audio settings.
                        webVideoCtrl.AudioMode = 0;
                    }
                    else
                    {
                        // Audio is set up only when the equipment allows it and the control
                        // reports that this screen can play audio. The cast throws
                        // InvalidCastException if the control is not a WebMediaActiveX.
                        if (this.equipment.AudioSetting && ((WebMediaActiveX)webVideoCtrl).AudioPossibleScreen)
                        {
                            // 端末初期音声出力状態判定
                            if (activeX[index].AudioIconDisplayMonitor)
                            {
                                // The channel's audio status is filled in only when this control
                                // shows the audio icon. The AudioMode mapping below runs either
                                // way.
                                switch (manageEncoderUid.LogOnInfo.Delivery)
                                {
                                    // For multicast, audio output starts off and the status is
                                    // marked Ok without any call to the camera.
                                    case Delivery.Multicast:
                                        // OutStatus Off is the starting output state for
                                        // multicast.
                                        manageEncoderUid.AudioStatus.AudioInfo.OutStatus = OutStatus.Off;
                                        // The status copies the mode agreed at logon.
                                        manageEncoderUid.AudioStatus.AudioInfo.AudioMode = manageEncoderUid.LogOnInfo.AudioMode;
                                        // The status is marked Ok with no request sent to the
                                        // camera.
                                        manageEncoderUid.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                        break;
                                    // These three delivery types share one branch that depends on
                                    // the logon audio mode.
                                    case Delivery.AutoUnicast:
                                    case Delivery.ManualUnicast:
                                    // DualJpeg is handled the same way as the unicast types.
                                    case Delivery.DualJpeg:
                                        // 音声なしモードはなにもしない
                                        if (manageEncoderUid.LogOnInfo.AudioMode == AudioMode.NoUse)
                                        {
                                            // With no audio in use, the status is filled in
                                            // locally and no request is sent.
                                            manageEncoderUid.AudioStatus.AudioInfo.OutStatus = OutStatus.Off;
                                            // The logon mode, NoUse, is recorded as it is.
                                            manageEncoderUid.AudioStatus.AudioInfo.AudioMode = manageEncoderUid.LogOnInfo.AudioMode;
                                            // Ok is recorded even though no audio is used.
                                            manageEncoderUid.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                        }
                                        else
                                        {
                                            // Any other mode asks the equipment to start audio
                                            // status handling for this channel.
                                            this.equipment.StartAudioStatus(manageEncoderUid);
                                        }

                                        // Other delivery types leave the audio status unchanged.
                                        break;
                                }
                            }

                            // The control's AudioMode is derived from the logon audio mode: 1 only
                            // for the receiving modes once the checks below pass, and 0 otherwise.
                            switch (manageEncoderUid.LogOnInfo.AudioMode)
                            {
                                // No audio means no receive.
                                case AudioMode.NoUse:
                                    // Receive is off.
                                    webVideoCtrl.AudioMode = 0;
                                    // This ends the NoUse case.
                                    break;
                                // Send-only does not receive, so the receive side is off.
                                case AudioMode.SendOnly:
                                    // The receive side stays off for send-only.
                                    webVideoCtrl.AudioMode = 0;
                                    // This ends the send-only case.
                                    break;
                                // These three modes can receive audio, subject to the multicast
                                // checks below.
                                case AudioMode.Receive:
                                case AudioMode.Trx:
                                // All three modes go through the same checks.
                                case AudioMode.TrxClient:
                                    // マルチキャスト自動監視LogOn済チェック
                                    if (!MultiAutoLogOnInfoManager.Instance.Search(this.equipment.EquipmentId.ToString(), manageEncoderUid.StreamType.ToString(), this.equipment.ChildId.ToString()))
                                    {
                                        // If the channel has no multicast auto logon on record,
                                        // receiving is turned on without further checks.
                                        webVideoCtrl.AudioMode = 1;
                                        // This leaves the switch with audio receiving on.
                                        break;
                                    }

                                    // カメラ側と音声通信ができるかのチェック
                                    if (this.equipment.MulticastAutoAudioCheck(manageEncoderUid))
                                    {
                                        // For a multicast auto logon, receiving is turned on only
                                        // if the equipment's audio check with the camera passes.
                                        webVideoCtrl.AudioMode = 1;
                                        // The check passed, so receiving is on.
                                        break;
                                    }
                                    else
                                    {
                                        // If the check fails, receiving is turned off here.
                                        webVideoCtrl.AudioMode = 0;
                                        // The channel status also records NoUse, so the rest of
                                        // the program sees audio as off.
                                        manageEncoderUid.AudioStatus.AudioInfo.AudioMode = AudioMode.NoUse;
                                        // This ends the failed-check case.
                                        break;
                                    }

                                // Any other audio mode value turns receiving off.
                                default:
                                    // The default is receive off.
                                    webVideoCtrl.AudioMode = 0;
                                    // This ends the default case.
                                    break;
                            }
                        }
                        else
                        {
                            // When audio is not allowed or the screen cannot play it, receiving is
                            // off.
                            webVideoCtrl.AudioMode = 0;
                        }
                    }

                    // ここからWebVideoCtrl起動シーケンス
                    switch (manageEncoderUid.LogOnInfo.Delivery)
                    {
                        // The two unicast helpers set the same properties, except FixUDPPort: Use
                        // for auto unicast and UnUse for manual unicast.
                        case Delivery.AutoUnicast:
                            // Mute and volume levels come from the wrapper and are copied into the
                            // control.
                            this.SetWebVideoAutoUnicast(webVideoCtrl, activeX[index].MuteLevel, activeX[index].VolumeLevel, manageEncoderUid);
                            // This ends auto unicast.
                            break;
                        // With manual unicast the control may pick another UDP port, which the
                        // check after StartLive picks up.
                        case Delivery.ManualUnicast:
                            // The same mute and volume arguments are passed as for auto unicast.
                            this.SetWebVideoManualUnicast(webVideoCtrl, activeX[index].MuteLevel, activeX[index].VolumeLevel, manageEncoderUid);
                            // This ends manual unicast.
                            break;
                        // Multicast, DualJpeg and any other delivery also use the auto unicast
                        // setup, with the fixed UDP port.
                        default:
                            // The settings match the auto unicast case.
                            this.SetWebVideoAutoUnicast(webVideoCtrl, activeX[index].MuteLevel, activeX[index].VolumeLevel, manageEncoderUid);
                            // This ends the default case.
                            break;
                    }

                    // Dot-by-dot is used only when the control asks for it and the screen count
                    // does not exceed DotByDot_PanelNumber. For example a limit of 4 allows it at
                    // 4 screens but not at 9.
                    if (activeX[index].DotByDotMode == (int)DecodeSizeCalculation.DotByDot.Use
                        && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                    {
                        // The decode width comes from the screen count, the layout and the
                        // dot-by-dot choice.
                        webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Use, activeX[index].LayoutType, activeX[index].QuoridorType);
                        // The decode height is worked out with the same arguments as the width.
                        webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Use, activeX[index].LayoutType, activeX[index].QuoridorType);
                        // The control is switched into dot-by-dot view.
                        webVideoCtrl.DotByDotView((int)DecodeSizeCalculation.DotByDot.Use);
                    }
                    else
                    {
                        // The non-dot-by-dot sizes use the same arguments with NotUse.
                        webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.NotUse, activeX[index].LayoutType, activeX[index].QuoridorType);
                        // The height follows the same rule.
                        webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.NotUse, activeX[index].LayoutType, activeX[index].QuoridorType);
                        // Dot-by-dot view is switched off.
                        webVideoCtrl.DotByDotView((int)DecodeSizeCalculation.DotByDot.NotUse);
                        // Electronic zoom is reset to Normal only on this path; the dot-by-dot
                        // path leaves it as it was.
                        webVideoCtrl.EleZoom = (int)WebMediaActiveX.ElectronicZoomSetting.Normal;
                    }

                    // An empty or null user name sends empty credentials with an authentication
                    // type of 0.
                    if (string.IsNullOrEmpty(this.equipment.UserName))
                    {
                        // The empty credentials are sent to the control.
                        webVideoCtrl.SetUserAuth(string.Empty, string.Empty, 0);
                    }
                    else
                    {
                        // The stored password is decoded by SecureStringConverter before it is
                        // handed to the control, and the authentication setting is converted by
                        // the equipment.
                        webVideoCtrl.SetUserAuth(this.equipment.UserName, SecureStringConverter.Decode(this.equipment.Password), this.equipment.ConvertAuthentication(this.equipment.Authentication));
                    }

                    // The decode mode depends on the screen count, the resolution from logon, and
                    // the layout.
                    webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(screenNumber, manageEncoderUid.LogOnInfo.Resolution, activeX[index].LayoutType, activeX[index].QuoridorType);

                    // The recorder type is set to ActiveX mode.
                    webVideoCtrl.RecorderType = (int)WebMediaActiveX.RecorderTypeMode.ActiveX;

                    // The default of 0 is overwritten by the ChangeResolution setting.
                    int changeResolution = 0;
                    // The configured stream change mode is read here.
                    changeResolution = ConstantManager.Instance.GetAsInt("ChangeResolution");

                    // Any non-zero HSMode overrides ChangeResolution with ClientCmd.
                    if (ConstantManager.Instance.GetAsInt("HSMode") != 0)
                    {
                        // This forces client-command stream changes.
                        changeResolution = (int)WebMediaActiveX.StreamChangeMode.ClientCmd;
                    }

                    // Only AutoMatic and ClientCmd ask the equipment to set the stream change
                    // mode; other values skip the call.
                    if (changeResolution == (int)WebMediaActiveX.StreamChangeMode.AutoMatic || changeResolution == (int)WebMediaActiveX.StreamChangeMode.ClientCmd)
                    {
                        // The screen count and mode are passed for this channel.
                        this.equipment.ChangeStreamModeSet(manageEncoderUid, screenNumber, changeResolution);
                    }

                    // The H.264 decoder type must be set before DecodeBufferCount, because the
                    // buffer count reads it back from the control.
                    webVideoCtrl.H264DecoderType = DecodeSizeCalculation.GetH264DecoderType(this.equipment.DispCatalogName, screenNumber, activeX[index].LayoutType);
                    // The H.265 decoder type depends on the catalog name alone.
                    webVideoCtrl.HEVCDecoderType = DecodeSizeCalculation.GetH265DecoderType(this.equipment.DispCatalogName);
                    // The buffer count uses the decoder type just set, the fluctuation control
                    // already on the control, and the internet mode setting.
                    webVideoCtrl.DecodeBufferCount = DecodeSizeCalculation.GetDecodeBufferCount(screenNumber, webVideoCtrl.MPEG4FluctionCtrl, webVideoCtrl.H264DecoderType, this.equipment.InternetModeSetting);

                    // ミドルウェアカメラ<->PC間のTCP通信ソケットバッファリング設定
                    if (!this.equipment.InternetModeSetting)
                    {
                        // Outside internet mode, the receive wait comes from
                        // 4K2KCameraReceiveBufferTime; in internet mode it is 0.
                        webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                    }
                    else
                    {
                        // Internet mode uses no receive wait.
                        webVideoCtrl.ReceiveWaitTime = 0;
                    }

                    // The decoder choice and screen count are logged for checking how the decoder
                    // was picked.
                    APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() 画面数：" + screenNumber +
                        ", H264DecoderType = " + webVideoCtrl.H264DecoderType + ", MPEG4FluctionCtrl=" + webVideoCtrl.MPEG4FluctionCtrl);
                    // The buffer count is logged after it has been worked out.
                    APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() DecodeBufferCount = " + webVideoCtrl.DecodeBufferCount);
                    // The receive wait is logged after it has been chosen.
                    APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() ReceiveWaitTime = " + webVideoCtrl.ReceiveWaitTime);

                    // SSL接続のときはSSL接続を行わせるし、そうでなければそのままという処理にする。
                    if (this.equipment.SslFlag == true)
                    {
                        // With SSL, certificate errors are ignored and both the video and audio
                        // RTSP schemes are set to 1.
                        webVideoCtrl.IgnoreSSLError = 1;
                        // The video scheme follows SslFlag.
                        webVideoCtrl.RTSPScheme = 1;
                        // The audio scheme follows SslFlag.
                        webVideoCtrl.RTSPSchemeAudio = 1;
                    }
                    else
                    {
                        // Without SSL, all three settings are set to 0.
                        webVideoCtrl.IgnoreSSLError = 0;
                        // The video scheme is 0.
                        webVideoCtrl.RTSPScheme = 0;
                        // The audio scheme is 0.
                        webVideoCtrl.RTSPSchemeAudio = 0;
                    }

                    // SDRecorderMode is set to 0 before StartLive.
                    webVideoCtrl.SDRecorderMode = 0;

                    if (this.equipment.Cipher)
                    {
                        // When Cipher is on, CipherKey is passed as the AES password.
                        webVideoCtrl.SetAESPassword(this.equipment.CipherKey);
                    }
                    else
                    {
                        // Otherwise an empty password is passed.
                        webVideoCtrl.SetAESPassword(string.Empty);
                    }

                    // 各カメラ毎の処理
                    APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent webVideoCtrl.StartLive() Start");
                    // setTick measures only the StartLive call, for the log below.
                    int setTick = Environment.TickCount;
                    // 0 is a placeholder, replaced by the port read just before StartLive.
                    int beforeUdpPort = 0;
                    int afterUdpPort = 0;
                    // The port is read before and after StartLive to see whether the control
                    // picked a different one.
                    beforeUdpPort = webVideoCtrl.UDPPort;
                    // StartLive uses every property set above, so all of them must be assigned
                    // before this call.
                    webVideoCtrl.StartLive();
                    // The port as it stands after StartLive.
                    afterUdpPort = webVideoCtrl.UDPPort;
                    // A changed port, for example 50000 before and 50002 after, is recorded
                    // through SetCurPort(50002).
                    if (beforeUdpPort != afterUdpPort)
                    {
                        // Only the new port is recorded.
                        Common.RandomUdpPort.SetCurPort(afterUdpPort);
                    }

                    // The end tick is read straight after StartLive and the port check.
                    int setTickEnd = Environment.TickCount;
                    // Subtracting the int ticks gives the elapsed milliseconds even if TickCount
                    // wraps, because the subtraction is unchecked.
                    setTickEnd -= setTick;
                    // The time spent in StartLive is logged.
                    APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent webVideoCtrl.StartLive() End time=" + setTickEnd);

                    {
                        // The health result is set to Ok once StartLive has returned, without
                        // checking whether a stream arrived.
                        this.equipment.HealthCheckResult = HealthCheckStatus.Ok;

                        // カメラ操作権限確認
                        if (screenNumber == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                        {
                            // With one screen and control permission, models with drag zoom, or a
                            // control with fixed electronic zoom, get VMD and drag zoom disabled.
                            if (CapabilityInfoCommon.CheckDragZoomFunction(this.equipment.DispCatalogName, this.equipment.Version)
                                || activeX[0].FixedEleZoomEnable)
                            {
                                // The log notes that camera control is unavailable on this path.
                                APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() カメラ操作不可");
                                // VMD is disabled.
                                webVideoCtrl.VmdEnable = 0;
                                // Drag zoom is disabled on the wrapper.
                                activeX[index].DragZoomEnable = false;
                                // The VMD area pattern is set with these fixed arguments.
                                webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                            }
                        }

                        // The caller is blocked for the configured time, in milliseconds, before
                        // the method returns.
                        Thread.Sleep(ConstantManager.Instance.GetAsInt("CameraSDPlayWaitTime"));
                    }
                }
                else
                {
                    // A logon that is still not Ok after the attempt above is logged with its
                    // result.
                    APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent ★ログイン失敗=" + manageEncoderUid.LogOnInfo.Result);
                    // A LogOnFailed event is fired. StartLive is skipped and the method still
                    // returns true.
                    this.equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnFailed, manageEncoderUid);
                }
            }

            // The elapsed time covers the whole method, from before argument validation.
            startTick = Environment.TickCount - startTick;
            // The total time is logged.
            APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent.StartLive() End ip=" + this.equipment.HostName + ", time=" + startTick);
            // true means only that the model is supported and the arguments were valid, not that a
            // logon or stream succeeded.
            return true;
        }

        /// <summary>
        /// ライブ映像になる処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Going to live video is not offered by this component and returns false.
            return false;
        }

        /// <summary>
        /// ライブ映像になる処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            // This returns false with no effect.
            return false;
        }

        // ======= ダイレクト クライアントメソッド ==============================

        /// <summary>
        /// チャネルのBlackImageデータを初期化する
        /// </summary>
        /// <param name="activeX">ActiveX配列</param>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
        }

        /// <summary>
        /// 早送り再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="directStep">ダイレクトステップ値</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            // The shared-memory arguments are dropped; the step, stream and destination are passed
            // on.
            return this.DirectFastPlay(activeX, directStep, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 早送り再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="directStep">ダイレクトステップ値</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType)
        {
            // DirectFastPlay sets a given speed instead of stepping it up by one.
            APLog.Print("Camera4K2K", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.FastPlay() Start ip=", this.equipment.HostName));

            // 動画再生中であれば先に一時停止する
            if (activeX[0].SDStatus == 1)
            {
                // A playing control is paused first.
                this.Pause(activeX, screenNumber);
            }

            // The control hosted by the wrapper must be an AxWebMedia, or this cast throws
            // InvalidCastException.
            var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // A null nowTime means GoToDate sets no new start date.
            AsDateTime nowTime = null;
            // As in FastPlay, only a frame time is needed, not SDStatus 1.
            if (activeX[0].FrameDate != null)
            {
                // The restart uses the current frame's Gmt value.
                nowTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                // The frame time is logged in local form.
                APLog.Print("Camera4K2K", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.DirectFastPlay() Get FrameDate OK FrameDate = ", nowTime.LocalTime.ToString()));
            }

            // カメラは1～5
            if (directStep > 5)
            {
                // Only the upper bound is enforced: 8 becomes 5 and 3 stays 3, while 0 or a
                // negative value passes through as it is.
                directStep = 5;
            }

            // The clamped step becomes the speed that GoToDate copies into FastPlay.
            activeX[0].SDSpeed = directStep;
            // Fast-play mode is turned on for any step, even 1.
            webVideoCtrl.FastPlayMode = 1;

            // Playback restarts through GoToDate with the time sent as Gmt.
            return this.GoToDate(activeX, nowTime, SdSearchStatus.IntoSd, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// 逆方向早送り再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="directStep">ダイレクトステップ値</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // This returns true without touching the control, unlike BackFastPlay, which returns
            // false.
            return true;
        }

        /// <summary>
        /// 逆方向早送り再生処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="directStep">ダイレクトステップ値</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
        {
            // This also returns true with no effect.
            return true;
        }

        /// <summary>
        /// コマ送りレベルを上げる処理メソッド。
        /// </summary>
        public bool StepUp()
        {
            // Step level changes are not offered here; this returns false.
            return false;
        }

        /// <summary>
        /// コマ送りレベルを下げる処理メソッド。
        /// </summary>
        public bool StepDown()
        {
            // This returns false with no effect.
            return false;
        }

        /// <summary>
        /// ストップ有り 再生開始 処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="sdStream">ストリーム番号</param>
        /// <param name="sdDstType">再生先情報</param>
        /// <param name="st2">カメラ時刻調整中止フラグ</param>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // StartPlay restarts at normal speed. It resumes from the shown frame only if the
            // control is currently playing.
            APLog.Print("Camera4K2K", APLog.LogLevel.Debug, string.Concat("SDPlayComponent.StartPlay() Start ip=", this.equipment.HostName));

            // The control hosted by the wrapper must be an AxWebMedia, or this cast throws
            // InvalidCastException.
            var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // If the control is not playing, nowTime stays null and the control keeps its previous
            // start date.
            AsDateTime nowTime = null;
            // The frame time is read only after a pause, so the restart follows the frame that was
            // showing.
            if (activeX[0].SDStatus == 1)
            {
                // The pause comes before the frame time is read.
                this.Pause(activeX, screenNumber);
                // Without a frame time, playback restarts with no new date.
                if (activeX[0].FrameDate != null)
                {
                    // The current frame's Gmt value is used.
                    nowTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                }
            }

            // Any fast-play speed is dropped.
            activeX[0].SDSpeed = 1;
            // Normal mode is set to match.
            webVideoCtrl.FastPlayMode = 0;

            // The st2 argument and the shared-memory arguments are not used.
            return this.GoToDate(activeX, nowTime, SdSearchStatus.IntoSd, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// ストップ有り 再生開始 処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="screenNumber">ActiveX表示数</param>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // This returns true without touching the control.
            return true;
        }

        /// <summary>
        /// 停止処理メソッド
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="networkErrorStatus">エラーステータス値</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="screenNumber">AVActiveXの表示数</param>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, int screenNumber)
        {
            // The shared-memory name, process number and mutex are dropped.
            return this.StopPlay(activeX, networkErrorStatus, screenNumber);
        }

        /// <summary>
        /// 停止処理メソッド
        /// </summary>
        /// <param name="activeX">Active</param>
        /// <param name="networkErrorStatus">エラーステータス値</param>
        /// <param name="screenNumber">AVActiveXの表示数</param>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber)
        {
            // StopPlay accepts any number of controls and stops each one. GoToDate accepts only
            // one.
            APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent.StopPlay() Start ip=" + this.equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());
            // The start tick is used for the total time log.
            int startTick = Environment.TickCount;
            // A null array throws before any control is touched. An empty array does nothing and
            // returns true.
            if (activeX == null)
            {
                // The message names the parameter.
                throw new ArgumentNullException("activeX");
            }

            // Each control is stopped in turn.
            for (int index = 0; index < activeX.Length; index++)
            {
                // The channel entry is needed only for the StopAudioStatus call at the end.
                EncoderChInfo manageEncoderUid = this.equipment.EncoderChDictionary[activeX[index].ChannelNo];
                // SDStatus 0 stops later navigation calls from pausing this control or reading a
                // time from its frame.
                activeX[index].SDStatus = 0;
                // The control hosted by the wrapper must be an AxWebMedia, or this cast throws
                // InvalidCastException.
                var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[index].AxHost;

                // StopSend runs before StopLive.
                webVideoCtrl.StopSend();
                APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent webVideoCtrl.StopLive() Start");
                // This times only the StopLive call.
                int stopTick = Environment.TickCount;
                // StopLive runs after StopSend.
                webVideoCtrl.StopLive();
                // The end tick is read straight after StopLive.
                int stopTickEnd = Environment.TickCount;
                // The unchecked int subtraction gives the elapsed milliseconds.
                stopTickEnd -= stopTick;
                // The time spent in StopLive is logged.
                APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent webVideoCtrl.StopLive() End time=" + stopTickEnd);

                // DD-2K規格 ピクチャーインピクチャー 非対応
                if (webVideoCtrl.H264DecoderType == (int)WebMediaActiveX.H264DecoderMode.DD2KPIP)
                {
                    // The picture-in-picture DD2K decoder type is turned back into plain DD2K;
                    // other types are left unchanged.
                    webVideoCtrl.H264DecoderType = (int)WebMediaActiveX.H264DecoderMode.DD2K;
                }

                // VMDアクティブを無効に
                webVideoCtrl.VmdEnable = (int)WebMediaActiveX.VmdEnableMode.Invalid;
                // The image is cleared after VMD is disabled.
                webVideoCtrl.ClearImage();

                // AudioStatus Stop
                this.equipment.StopAudioStatus(manageEncoderUid);
            }

            startTick = Environment.TickCount - startTick;
            APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "SDPlayComponent.StopPlay() End ip=" + this.equipment.HostName + ", time=" + startTick);
            return true;
        }

        /// <summary>
        /// WebVideoのオートメーション初期化処理(自動ユニキャストの場合)
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoコントロール</param>
        /// <param name="mute">ミュート音量</param>
        /// <param name="volume">通常音量</param>
        /// <param name="manageEncoderUid">LIVE表示エリア管理クラス</param>
        private void SetWebVideoAutoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, EncoderChInfo manageEncoderUid)
        {
            // This sets the transport, stream URLs and audio options for unicast playback.
            // GoToDate also uses it for every delivery type except manual unicast.
            APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoAutoUnicast() Start");

            // AccessType starts at 1 and becomes 2 when a proxy is configured.
            webVideoCtrl.AccessType = 1; // プロキシ経由でない
            // The proxy settings are copied only when ProxySetting is on.
            if (this.equipment.ProxySetting == true)
            {
                // プロキシ経由の場合
                webVideoCtrl.ProxyName = this.equipment.ConvertedProxyName;
                // The proxy port is copied.
                webVideoCtrl.ProxyPort = this.equipment.ProxyPort;
                // AccessType 2 marks proxy access.
                webVideoCtrl.AccessType = 2; // プロキシ経由
            }

            // JPEG/MPEG4の自動ユニキャスト起動
            if (manageEncoderUid.ImageFormat == (int)StreamQuality.H264_UNICAST)
            {
                // H264時はRTP-RESTAPI
                webVideoCtrl.ImageFormat = (int)WebMediaActiveX.ImageFormatMode.MEPG4;
            }
            else if (manageEncoderUid.ImageFormat == (int)StreamQuality.H265Unicast)
            {
                // H265時はRTP-RESTAPI H265対応
                webVideoCtrl.ImageFormat = (int)WebMediaActiveX.ImageFormatMode.Mpeg4H265Rtp;
            }

            // Rate estimation is turned on.
            webVideoCtrl.RateEstimateMode = (int)WebMediaActiveX.RateEstimateFlg.Use;
            // The HTTP port comes from the equipment.
            webVideoCtrl.HttpPort = this.equipment.HttpPort;
            // The retry count and retry time come from the class constants ActiveXRetryCount and
            // ActiveXRetryTime.
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            // The retry interval is ActiveXRetryTime, which is 10.
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // The transport is RTP.
            webVideoCtrl.TransMethod = (int)WebMediaActiveX.TransMethodMode.RTP;
            // The RTSP target is the converted host name, the same host used in the URLs below.
            webVideoCtrl.RTSPDstHost = this.equipment.ConvertedHostName;

            // H.265非対応の場合接続ディレクトリのパスを指定しないとストリームが取得できない
            if (CameraSettingManager.Instance.CheckH265Function(this.equipment.DispCatalogName) == false)
            {
                // Models without H.265 use "/Storage". For H.265 models with a format other than
                // H.264 or H.265 unicast, no path is assigned, so the control keeps its previous
                // one. ImageFormat likewise stays as it was for such formats.
                webVideoCtrl.RTSPPathName = "/Storage"; // 　接続ディレクトリのパスを指定（ルート直下はストリームが取得できない）
            }
            else
            {
                // H.265対応カメラ
                if (manageEncoderUid.ImageFormat == (int)StreamQuality.H264_UNICAST)
                {
                    // H264時はRTP-RESTAPI
                    webVideoCtrl.RTSPPathName = "/Storage/h264"; // 　接続ディレクトリのパスを指定
                }
                else if (manageEncoderUid.ImageFormat == (int)StreamQuality.H265Unicast)
                {
                    // H265時はRTP-RESTAPI H265対応
                    webVideoCtrl.RTSPPathName = "/Storage/h265"; // 　接続ディレクトリのパスを指定
                }
            }

            // ユニキャスト呼びだし
            webVideoCtrl.MultiCastMode = (int)WebMediaActiveX.MultiCastModeFlg.NoMultiCast; // 0
            // The receive and destination UDP ports come from the logon result.
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;
            // The destination port is the OutPort from logon.
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;
            // PORT_CAMERA is passed as the port string.
            webVideoCtrl.MyPortString = PORT_CAMERA;

            // Auto unicast keeps the UDP port fixed; this is the one setting that differs from the
            // manual unicast helper.
            webVideoCtrl.FixUDPPort = (int)FixUDPPort.Use;
            // The view rate is not limited.
            webVideoCtrl.MaxViewRate = (int)WebMediaActiveX.MaxViewRateMode.NoLimmit;
            // The standard one-channel view mode is used.
            webVideoCtrl.MPEG4ViewMode = (int)WebMediaActiveX.MPEG4ViewModeMode.StandardOneChannel; // 0
            // HttpTimeout is set to 15.
            webVideoCtrl.HttpTimeout = 15;

            // A NOTSET stream type leaves this empty, so the URLs carry no stream parameter.
            string streamStr = string.Empty;
            // Any other value adds a stream parameter.
            if (manageEncoderUid.StreamType != (int)StreamType.NOTSET)
            {
                // The cast maps the stored int onto the StreamType values.
                switch ((StreamType)manageEncoderUid.StreamType)
                {
                    // STREAM1 maps to stream 1.
                    case StreamType.STREAM1:
                        // The suffix is added to the start, stop and health check URLs.
                        streamStr = "&stream=1";
                        // This ends STREAM1.
                        break;
                    // STREAM2 maps to stream 2.
                    case StreamType.STREAM2:
                        // The suffix for stream 2.
                        streamStr = "&stream=2";
                        // This ends STREAM2.
                        break;
                    // STREAM3 maps to stream 3.
                    case StreamType.STREAM3:
                        // The suffix for stream 3.
                        streamStr = "&stream=3";
                        // This ends STREAM3.
                        break;
                    // STREAM4 maps to stream 4.
                    case StreamType.STREAM4:
                        // The suffix for stream 4.
                        streamStr = "&stream=4";
                        // This ends STREAM4.
                        break;
                    // Values outside STREAM1-STREAM4 fall back to stream 1.
                    default:
                        // デフォルトはstream=1
                        streamStr = "&stream=1";
                        // This ends the fallback case.
                        break;
                }
            }

            // TRX化 スタートURL作成
            webVideoCtrl.H264StartUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;

            // TRX化 ストップURL作成
            webVideoCtrl.H264StopUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;

            // TRX化 ヘルスチェックURL作成
            webVideoCtrl.HealthCheckUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;

            // The health check is set to 30 seconds, and it uses the keep_alive URL built just
            // above.
            webVideoCtrl.HealthCheckTime = 30; // HealthCheckする秒数
            // The audio send method is set to NoSendImageMPEG4.
            webVideoCtrl.AudioTransSendMethod = (int)WebMediaActiveX.AudioTransSendMethodMode.NoSendImageMPEG4;

            // 音声通信するためのURL作成
            // 音声送信HTTP通信開始URL設定
            webVideoCtrl.HTTPStartSendUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;

            // 音声送信HTTP通信終了URL設定
            webVideoCtrl.HTTPStopSendUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;

            // The speaker URL is the only audio URL here without a UID.
            webVideoCtrl.HTTPSpkrUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/audio_out";
            // The audio keep-alive URL carries the logon UID.
            webVideoCtrl.AudioHealthCheckUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;
            // The receive voice format is fixed at G711.
            webVideoCtrl.VoiceFormat = (int)WebMediaActiveX.VoiceFormatMode.G711; // G711固定

            // 音声受信に関する設定
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;

            // 音声送信に関する設定
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;

            // The audio transport method is set to 0.
            webVideoCtrl.AudioTransMethod = 0;
            // The mute level comes from the wrapper.
            webVideoCtrl.Mute = mute;
            // The volume level comes from the wrapper.
            webVideoCtrl.Volume = volume;
            // Error concealment is turned on.
            webVideoCtrl.ErrorConcealment = (int)WebMediaActiveX.ErrorConcealmentFlg.Use;
            // The voice buffer is set to VoiceBuffer500ms.
            webVideoCtrl.VoiceBuffer = (int)WebMediaActiveX.VoiceBufferMode.VoiceBuffer500ms;
            // The receive interval comes from the logon InInterval.
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;
            // The send interval comes from the logon OutInterval.
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;
            // The send format is fixed at G711.
            webVideoCtrl.VoiceSendFormat = (int)WebMediaActiveX.VoiceSendFormatMode.G711; // G711固定
            // The microphone volume is set to SendDirect.
            webVideoCtrl.MicrophoneVolume = (int)WebMediaActiveX.MicrophoneVolumeMode.SendDirect; // 10固定"(4ch BoardのみWEBVideoActiveXで使用)
            // This ends the auto unicast setup.
            APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoAutoUnicast() End");
        }

        /// <summary>
        /// WebVideoのオートメーショｎ初期化処理(手動ユニキャストの場合)
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoコントロール</param>
        /// <param name="mute">ミュート音量</param>
        /// <param name="volume">通常音量</param>
        /// <param name="manageEncoderUid">LIVE表示エリア管理クラス</param>
        private void SetWebVideoManualUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, EncoderChInfo manageEncoderUid)
        {
            // This matches SetWebVideoAutoUnicast except that FixUDPPort is UnUse, so the control
            // may bind another UDP port. GoToDate picks up that port after StartLive.
            APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoManualUnicast() Start");

            // プロキシの判定
            webVideoCtrl.AccessType = 1; // プロキシ経由でない

            // The proxy is applied only when ProxySetting is on.
            if (this.equipment.ProxySetting == true)
            {
                // プロキシ経由の場合
                webVideoCtrl.ProxyName = this.equipment.ConvertedProxyName;
                // The proxy port is copied.
                webVideoCtrl.ProxyPort = this.equipment.ProxyPort;
                // AccessType 2 marks proxy access.
                webVideoCtrl.AccessType = 2; // プロキシ経由
            }

            // JPEG/MPEG4の自動ユニキャスト起動
            if (manageEncoderUid.ImageFormat == (int)StreamQuality.H264_UNICAST)
            {
                // H264時はRTP-RESTAPI
                webVideoCtrl.ImageFormat = (int)WebMediaActiveX.ImageFormatMode.MEPG4;
            }
            else if (manageEncoderUid.ImageFormat == (int)StreamQuality.H265Unicast)
            {
                // H265時はRTP-RESTAPI H265対応
                webVideoCtrl.ImageFormat = (int)WebMediaActiveX.ImageFormatMode.Mpeg4H265Rtp;
            }

            // These values are the same as in the auto unicast helper.
            webVideoCtrl.RateEstimateMode = (int)WebMediaActiveX.RateEstimateFlg.Use;
            // The HTTP port comes from the equipment.
            webVideoCtrl.HttpPort = this.equipment.HttpPort;
            // The retry count comes from ActiveXRetryCount.
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            // The retry time comes from ActiveXRetryTime.
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // The transport is RTP.
            webVideoCtrl.TransMethod = (int)WebMediaActiveX.TransMethodMode.RTP;
            // The RTSP target is the converted host name.
            webVideoCtrl.RTSPDstHost = this.equipment.ConvertedHostName;

            // H.265非対応の場合接続ディレクトリのパスを指定しないとストリームが取得できない
            if (CameraSettingManager.Instance.CheckH265Function(this.equipment.DispCatalogName) == false)
            {
                // As in the auto helper, a format that is neither H.264 nor H.265 unicast on an
                // H.265 model leaves RTSPPathName unassigned.
                webVideoCtrl.RTSPPathName = "/Storage"; // 　接続ディレクトリのパスを指定（ルート直下はストリームが取得できない）
            }
            else
            {
                // H.265対応カメラ
                if (manageEncoderUid.ImageFormat == (int)StreamQuality.H264_UNICAST)
                {
                    // H264時はRTP-RESTAPI
                    webVideoCtrl.RTSPPathName = "/Storage/h264"; // 　接続ディレクトリのパスを指定
                }
                else if (manageEncoderUid.ImageFormat == (int)StreamQuality.H265Unicast)
                {
                    // H265時はRTP-RESTAPI H265対応
                    webVideoCtrl.RTSPPathName = "/Storage/h265"; // 　接続ディレクトリのパスを指定
                }
            }

            // これ以下にユニキャスト呼び出しに関する処理を追加
            webVideoCtrl.MultiCastMode = (int)WebMediaActiveX.MultiCastModeFlg.NoMultiCast; // 0
            // The starting UDP port comes from logon, but the control may replace it because the
            // port is not fixed.
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;
            // The destination port comes from logon.
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;

            // PORT_CAMERA is passed as the port string, as in the auto helper.
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.FixUDPPort = (int)FixUDPPort.UnUse; // 1:ポートを固定しない→バインドに失敗すると、バインドできるポートを自動で探す
            // The view rate is not limited.
            webVideoCtrl.MaxViewRate = (int)WebMediaActiveX.MaxViewRateMode.NoLimmit;
            // The standard one-channel view mode is used.
            webVideoCtrl.MPEG4ViewMode = (int)WebMediaActiveX.MPEG4ViewModeMode.StandardOneChannel; // 0
            // HttpTimeout is set to 15.
            webVideoCtrl.HttpTimeout = 15;

            // NOTSET leaves the stream suffix empty.
            string streamStr = string.Empty;
            // Any other stream type adds a suffix.
            if (manageEncoderUid.StreamType != (int)StreamType.NOTSET)
            {
                // The stored int is cast to StreamType.
                switch ((StreamType)manageEncoderUid.StreamType)
                {
                    // STREAM1 maps to stream 1.
                    case StreamType.STREAM1:
                        // The suffix for stream 1.
                        streamStr = "&stream=1";
                        // This ends STREAM1.
                        break;
                    // STREAM2 maps to stream 2.
                    case StreamType.STREAM2:
                        // The suffix for stream 2.
                        streamStr = "&stream=2";
                        // This ends STREAM2.
                        break;
                    // STREAM3 maps to stream 3.
                    case StreamType.STREAM3:
                        // The suffix for stream 3.
                        streamStr = "&stream=3";
                        // This ends STREAM3.
                        break;
                    // STREAM4 maps to stream 4.
                    case StreamType.STREAM4:
                        // The suffix for stream 4.
                        streamStr = "&stream=4";
                        // This ends STREAM4.
                        break;
                    // Unknown stream types fall back to stream 1.
                    default:

                        // デフォルトはstream=1
                        streamStr = "&stream=1";
                        // This ends the fallback case.
                        break;
                }
            }

            // TRX化 スタートURL作成
            webVideoCtrl.H264StartUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;

            // TRX化 ストップURL作成
            webVideoCtrl.H264StopUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;

            // TRX化 ヘルスチェックURL作成
            webVideoCtrl.HealthCheckUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;
            // The health check is set to 30 seconds.
            webVideoCtrl.HealthCheckTime = 30; // HealthCheckする秒数
            // The audio send method is set to NoSendImageMPEG4.
            webVideoCtrl.AudioTransSendMethod = (int)WebMediaActiveX.AudioTransSendMethodMode.NoSendImageMPEG4;

            // 音声通信するためのURL作成
            // 音声送信HTTP通信開始URL設定
            webVideoCtrl.HTTPStartSendUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;

            // 音声送信HTTP通信終了URL設定
            webVideoCtrl.HTTPStopSendUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;

            // The speaker URL has no UID.
            webVideoCtrl.HTTPSpkrUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/audio_out";
            // The audio keep-alive URL carries the logon UID.
            webVideoCtrl.AudioHealthCheckUrl = this.equipment.SSLString + "://" + this.equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;
            // The receive voice format is fixed at G711.
            webVideoCtrl.VoiceFormat = (int)WebMediaActiveX.VoiceFormatMode.G711; // G711固定

            // 音声受信に関する設定
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;

            // 音声送信に関する設定
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;

            // The audio transport method is set to 0.
            webVideoCtrl.AudioTransMethod = 0;
            // The mute level comes from the wrapper.
            webVideoCtrl.Mute = mute;
            // The volume level comes from the wrapper.
            webVideoCtrl.Volume = volume;
            // Error concealment is turned on.
            webVideoCtrl.ErrorConcealment = (int)WebMediaActiveX.ErrorConcealmentFlg.Use;
            // The voice buffer is set to VoiceBuffer500ms.
            webVideoCtrl.VoiceBuffer = (int)WebMediaActiveX.VoiceBufferMode.VoiceBuffer500ms;
            // The receive interval comes from the logon InInterval.
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;
            // The send interval comes from the logon OutInterval.
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;
            // The send format is fixed at G711.
            webVideoCtrl.VoiceSendFormat = (int)WebMediaActiveX.VoiceSendFormatMode.G711; // G711固定
            // The microphone volume is set to SendDirect.
            webVideoCtrl.MicrophoneVolume = (int)WebMediaActiveX.MicrophoneVolumeMode.SendDirect; // 10固定"(4ch BoardのみWEBVideoActiveXで使用)
            // This ends the manual unicast setup.
            APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoManualUnicast() End");
        }
        #region フリックリカバリ処理

        /// <summary>
        /// リカバリする処理。
        /// </summary>
        /// <param name="activeX">AVActiveX</param>
        /// <param name="screenNumber">1～4の値を保持(ActiveX表示数)</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ操作用オブジェクト</param>
        /// <param name="st2">カメラ時刻調整中止フラグ</param>
        /// <returns>成功したらTrue、失敗したらFalse</returns>
        public bool StartRecoveryPlay(
         IVideoActiveX[] activeX,
         int screenNumber,
         SharedMemoryName shareMemName,
         int areaNo,
         Mutex memMutex,
         bool st2 = false)
        {
            // 4K2Kカメラではフリックリカバリ非対応
            return false;
        }
        #endregion
    }
}
