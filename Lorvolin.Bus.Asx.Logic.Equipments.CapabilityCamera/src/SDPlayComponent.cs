/*
 * Starts and steers playback of recordings kept on a capability camera through an AxWebMedia
 * control held by activeX[0]. The forward entry points (StartPlay, FastPlay, DirectFastPlay, Jump,
 * BackJump and the shared-memory GoToDate) pause a playing stream, set SDSpeed and FastPlayMode,
 * may derive a start time from FrameDate, and all end in the seven-argument GoToDate. That method
 * checks SD-play support, resolves an automatic stream, logs on if needed, sets up delivery,
 * decode size, audio, credentials and SSL, then calls StartLive. SDStatus is the shared state:
 * GoToDate sets PlayStatus, StopPlay sets PlayStop, and the entry points read it to decide whether
 * to pause.
 */
using System;
// The name this component gives the aspect ratio.
using AspectRatio = Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera.RatioType;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// Playback component for recordings held on a capability camera. Only GoToDate, Pause,
    /// StartPlay, StopPlay and the forward fast and jump paths drive the control. The other IPlay
    /// members return a fixed result without touching the control.
    /// </summary>
    public class SDPlayComponent : IPlay, ICommand
    {
        /// <summary>ポート識別キー(カメラ)</summary>
        private const string PORT_CAMERA = "my_port";
        /// <summary>ActiveXリトライ時間</summary>
        public const int ActiveXRetryTime = 10;

        /// <summary>ActiveXリトライ回数</summary>
        public const int ActiveXRetryCount = -1;

        /// <summary>カテゴリタイプ</summary>
        private const string CATEGORY_TYPE_AUDIO = "audio";

        /// <summary>カテゴリタイプ</summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>
        /// 機器
        /// </summary>
        private CapabilityCameraComponent _equipment;

        /// <summary>JPEG解像度_1.3M_parameter1</summary>
        private readonly string JPEG_RESOLUTION_13M_1 = ConstantManager.Instance.GetAsString("JPEG_1.3M_1");
        /// <summary>JPEG解像度_1.3M_parameter2</summary>
        private readonly string JPEG_RESOLUTION_13M_2 = ConstantManager.Instance.GetAsString("JPEG_1.3M_2");
        /// <summary>JPEG解像度_1.3M_parameter4</summary>
        private readonly string JPEG_RESOLUTION_13M_4 = ConstantManager.Instance.GetAsString("JPEG_1.3M_4");
        /// <summary>JPEG解像度_1.3M_parameter5s</summary>
        private readonly string JPEG_RESOLUTION_13M_5_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_5s");
        /// <summary>JPEG解像度_1.3M_parameter5l</summary>
        private readonly string JPEG_RESOLUTION_13M_5_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_5l");
        /// <summary>JPEG解像度_1.3M_parameter6s</summary>
        private readonly string JPEG_RESOLUTION_13M_6_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_6s");
        /// <summary>JPEG解像度_1.3M_parameter6l</summary>
        private readonly string JPEG_RESOLUTION_13M_6_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_6l");
        /// <summary>JPEG解像度_1.3M_parameter6</summary>
        private readonly string JPEG_RESOLUTION_13M_6 = ConstantManager.Instance.GetAsString("JPEG_1.3M_6");
        /// <summary>JPEG解像度_1.3M_parameter9</summary>
        private readonly string JPEG_RESOLUTION_13M_9 = ConstantManager.Instance.GetAsString("JPEG_1.3M_9");
        /// <summary>JPEG解像度_1.3M_parameter12</summary>
        private readonly string JPEG_RESOLUTION_13M_12 = ConstantManager.Instance.GetAsString("JPEG_1.3M_12");
        /// <summary>JPEG解像度_1.3M_parameter16</summary>
        private readonly string JPEG_RESOLUTION_13M_16 = ConstantManager.Instance.GetAsString("JPEG_1.3M_16");
        /// <summary>JPEG解像度_1.3M_parameter25</summary>
        private readonly string JPEG_RESOLUTION_13M_25 = ConstantManager.Instance.GetAsString("JPEG_1.3M_25");
        /// <summary>JPEG解像度_1.3M_parameter36</summary>
        private readonly string JPEG_RESOLUTION_13M_36 = ConstantManager.Instance.GetAsString("JPEG_1.3M_36");
        /// <summary>JPEG解像度_1.3M_parameter49</summary>
        private readonly string JPEG_RESOLUTION_13M_49 = ConstantManager.Instance.GetAsString("JPEG_1.3M_49");
        /// <summary>JPEG解像度_1.3M_parameter64</summary>
        private readonly string JPEG_RESOLUTION_13M_64 = ConstantManager.Instance.GetAsString("JPEG_1.3M_64");
        /// <summary>JPEG解像度_1.3M_parameter3s</summary>
        private readonly string JPEG_RESOLUTION_13M_3_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_3s");
        /// <summary>JPEG解像度_1.3M_parameter3l</summary>
        private readonly string JPEG_RESOLUTION_13M_3_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_3l");
        /// <summary>JPEG解像度_1.3M_parameter3v</summary>
        private readonly string JPEG_RESOLUTION_13M_3_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_3v");
        /// <summary>JPEG解像度_1.3M_parameter7s</summary>
        private readonly string JPEG_RESOLUTION_13M_7_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_7s");
        /// <summary>JPEG解像度_1.3M_parameter7l</summary>
        private readonly string JPEG_RESOLUTION_13M_7_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_7l");
        /// <summary>JPEG解像度_1.3M_parameter7v</summary>
        private readonly string JPEG_RESOLUTION_13M_7_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_7v");
        /// <summary>JPEG解像度_1.3M_parameter10s</summary>
        private readonly string JPEG_RESOLUTION_13M_10_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_10s");
        /// <summary>JPEG解像度_1.3M_parameter10l</summary>
        private readonly string JPEG_RESOLUTION_13M_10_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_10l");
        /// <summary>JPEG解像度_1.3M_parameter13s</summary>
        private readonly string JPEG_RESOLUTION_13M_13_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_13s");
        /// <summary>JPEG解像度_1.3M_parameter13l</summary>
        private readonly string JPEG_RESOLUTION_13M_13_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_13l");
        /// <summary>JPEG解像度_3M_parameter1</summary>
        private readonly string JPEG_RESOLUTION_3M_1 = ConstantManager.Instance.GetAsString("JPEG_3M_1");
        /// <summary>JPEG解像度_3M_parameter2</summary>
        private readonly string JPEG_RESOLUTION_3M_2 = ConstantManager.Instance.GetAsString("JPEG_3M_2");
        /// <summary>JPEG解像度_3M_parameter4</summary>
        private readonly string JPEG_RESOLUTION_3M_4 = ConstantManager.Instance.GetAsString("JPEG_3M_4");
        /// <summary>JPEG解像度_3M_parameter5s</summary>
        private readonly string JPEG_RESOLUTION_3M_5_S = ConstantManager.Instance.GetAsString("JPEG_3M_5s");
        /// <summary>JPEG解像度_3M_parameter5l</summary>
        private readonly string JPEG_RESOLUTION_3M_5_L = ConstantManager.Instance.GetAsString("JPEG_3M_5l");
        /// <summary>JPEG解像度_3M_parameter6s</summary>
        private readonly string JPEG_RESOLUTION_3M_6_S = ConstantManager.Instance.GetAsString("JPEG_3M_6s");
        /// <summary>JPEG解像度_3M_parameter6l</summary>
        private readonly string JPEG_RESOLUTION_3M_6_L = ConstantManager.Instance.GetAsString("JPEG_3M_6l");
        /// <summary>JPEG解像度_3M_parameter6</summary>
        private readonly string JPEG_RESOLUTION_3M_6 = ConstantManager.Instance.GetAsString("JPEG_3M_6");
        /// <summary>JPEG解像度_3M_parameter9</summary>
        private readonly string JPEG_RESOLUTION_3M_9 = ConstantManager.Instance.GetAsString("JPEG_3M_9");
        /// <summary>JPEG解像度_3M_parameter12</summary>
        private readonly string JPEG_RESOLUTION_3M_12 = ConstantManager.Instance.GetAsString("JPEG_3M_12");
        /// <summary>JPEG解像度_3M_parameter16</summary>
        private readonly string JPEG_RESOLUTION_3M_16 = ConstantManager.Instance.GetAsString("JPEG_3M_16");
        /// <summary>JPEG解像度_3M_parameter25</summary>
        private readonly string JPEG_RESOLUTION_3M_25 = ConstantManager.Instance.GetAsString("JPEG_3M_25");
        /// <summary>JPEG解像度_3M_parameter36</summary>
        private readonly string JPEG_RESOLUTION_3M_36 = ConstantManager.Instance.GetAsString("JPEG_3M_36");
        /// <summary>JPEG解像度_3M_parameter49</summary>
        private readonly string JPEG_RESOLUTION_3M_49 = ConstantManager.Instance.GetAsString("JPEG_3M_49");
        /// <summary>JPEG解像度_3M_parameter64</summary>
        private readonly string JPEG_RESOLUTION_3M_64 = ConstantManager.Instance.GetAsString("JPEG_3M_64");
        /// <summary>JPEG解像度_3M_parameter3s</summary>
        private readonly string JPEG_RESOLUTION_3M_3_S = ConstantManager.Instance.GetAsString("JPEG_3M_3s");
        /// <summary>JPEG解像度_3M_parameter3l</summary>
        private readonly string JPEG_RESOLUTION_3M_3_L = ConstantManager.Instance.GetAsString("JPEG_3M_3l");
        /// <summary>JPEG解像度_3M_parameter3v</summary>
        private readonly string JPEG_RESOLUTION_3M_3_V = ConstantManager.Instance.GetAsString("JPEG_3M_3v");
        /// <summary>JPEG解像度_3M_parameter7s</summary>
        private readonly string JPEG_RESOLUTION_3M_7_S = ConstantManager.Instance.GetAsString("JPEG_3M_7s");
        /// <summary>JPEG解像度_3M_parameter7l</summary>
        private readonly string JPEG_RESOLUTION_3M_7_L = ConstantManager.Instance.GetAsString("JPEG_3M_7l");
        /// <summary>JPEG解像度_3M_parameter7v</summary>
        private readonly string JPEG_RESOLUTION_3M_7_V = ConstantManager.Instance.GetAsString("JPEG_3M_7v");
        /// <summary>JPEG解像度_3M_parameter10s</summary>
        private readonly string JPEG_RESOLUTION_3M_10_S = ConstantManager.Instance.GetAsString("JPEG_3M_10s");
        /// <summary>JPEG解像度_3M_parameter10l</summary>
        private readonly string JPEG_RESOLUTION_3M_10_L = ConstantManager.Instance.GetAsString("JPEG_3M_10l");
        /// <summary>JPEG解像度_3M_parameter13s</summary>
        private readonly string JPEG_RESOLUTION_3M_13_S = ConstantManager.Instance.GetAsString("JPEG_3M_13s");
        /// <summary>JPEG解像度_3M_parameter13l</summary>
        private readonly string JPEG_RESOLUTION_3M_13_L = ConstantManager.Instance.GetAsString("JPEG_3M_13l");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public SDPlayComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any other IEquipment, so this component can
            // only be built for a CapabilityCameraComponent.
            _equipment = (CapabilityCameraComponent)equipment;

        }

        #region IPlay メンバ

        /// <summary>
        /// 逆送します。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // None of the arguments are read here. Callers get false, and SDStatus, SDSpeed and
            // the control stay exactly as the last forward call left them, so a reverse request
            // neither pauses nor restarts the stream.
            return false;
        }

        /// <summary>
        /// 逆送ます。（4画面以上）
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short reverse-playback form also returns false without reading activeX. On this
            // camera a reverse request never starts or pauses anything, whichever form is used.
            return false;
        }

        /// <summary>
        /// 一時停止します。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // The shared-memory arguments are ignored; this overload behaves the same as the
            // shorter one.
            return Pause(activeX, screenNumber);
        }

        /// <summary>
        /// 一時停止します。（4画面以上）
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber)
        {
            // Logged at DEBUG with the host. When FastPlay, Jump, BackJump, DirectFastPlay or
            // StartPlay pause first, this entry appears after their own Start entry and before the
            // GoToDate entries, which helps when reading a restart in the log.
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent.Pause() Start ip=" + _equipment.HostName);

            // The null and length checks run before the control is cast, so a bad array fails with
            // an argument exception and not an invalid cast or index error.
            if (activeX == null)
            {
                // This guard covers direct callers of Pause. The other entry points in this class
                // read activeX[0].SDStatus before they call Pause, so the array has already been
                // indexed by the time they get here.
                throw new ArgumentNullException("activeX");
            }

            // Exactly one control is expected. Every path in this class reads and writes only
            // activeX[0].
            if (activeX.Length != 1)
            {
                // The message is a fixed key, not a sentence. An empty array and an array of two
                // or more controls both end here, before any call reaches the control.
                throw new ArgumentException("ActiveXLengthError");
            }

            // AxHost must hold an AxWebMedia. Any other hosted control makes this cast throw
            // InvalidCastException before the pause is sent.
            AxWebMedia ctrl = (AxWebMedia)activeX[0].AxHost;
            // Pausing changes only the control. SDStatus stays PlayStatus, so callers that pause
            // first and then call GoToDate rely on GoToDate setting the status again.
            ctrl.Pause();

            // True is returned as soon as the control call returns, whether or not anything was
            // playing. The result says nothing about the stream's earlier state.
            return true;
        }

        /// <summary>
        /// 高速再生を行います。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            // The shared-memory name, area number and mutex are dropped. Both FastPlay forms
            // therefore behave the same way and share the speed step in the short form.
            return FastPlay(activeX, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 高速再生を行います。（4画面以上）
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType)
        {
            // Logged at entry with the host, before the pause and before SDSpeed is stepped. The
            // request therefore shows in the log even when GoToDate later returns false or throws.
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent.FastPlay() Start ip="
                + _equipment.HostName);

            // A stream that is playing is paused before the new start date is applied, so the
            // restart begins from a stopped control.
            if (activeX[0].SDStatus == SdStatus.PlayStatus)
            {
                // 一時停止
                Pause(activeX, screenNumber);
            }

            // The control is used here only to set FastPlayMode. Every other control property
            // needed for the restart is written inside GoToDate once the logon has succeeded.
            AxWebMedia ctrl = (AxWebMedia)activeX[0].AxHost;

            // Null is a valid value for the restart. It tells GoToDate to keep whatever start date
            // the control already holds, so fast play then continues from the control's own
            // position.
            AsDateTime asDateTime = null;
            // With no FrameDate, asDateTime stays null, and GoToDate then restarts without setting
            // RTSPPlayStartDate.
            if (activeX[0].FrameDate != null)
            {
                // The frame time is rewrapped from its GMT value with a zero offset and no
                // summer-time flag. GoToDate is then called through the isUTC=true overload, so
                // this GMT value is sent as is.
                asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                // The value logged is the LocalTime property of the rewrapped object, not the Gmt
                // value that GoToDate will later format and send.
                APLog.Print(
                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                    "SDPlayComponent.FastPlay() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
            }

            #region 現在速度判定

            // A speed of 0 counts as 1 before the step, so the first fast-play press from a reset
            // state gives 2, not 1.
            if (activeX[0].SDSpeed == 0)
            {
                // This store is overwritten by the increment just below. Its only effect is that
                // the step starts from 1, so a stored 0 and a stored 1 both become 2.
                activeX[0].SDSpeed = 1;
            }

            // Each press raises the speed by one and caps it at 5, e.g. 1→2→3→4→5→5. The value is
            // later written to ctrl.FastPlay in GoToDate.
            activeX[0].SDSpeed = activeX[0].SDSpeed + 1;
            // Only the top of the range is bounded. A stored negative speed, which DirectFastPlay
            // can leave because it clamps only values above 5, is raised by one and is not lifted
            // to 1.
            if (activeX[0].SDSpeed > 5)
            {
                // 速度5倍まで
                activeX[0].SDSpeed = 5;
            }

            #endregion 現在速度判定

            // FastPlayMode is set to 1 before GoToDate, and GoToDate only logs it, so the mode
            // chosen here is the one the restart uses.
            ctrl.FastPlayMode = 1;

            // The sdSearch argument of the caller is not passed on; every restart from this class
            // searches with Tolerance.
            return GoToDate(activeX, asDateTime, SdSearchStatus.Tolerance, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 逆方向高速再生を行います。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Reverse fast play returns false without reading its arguments. SDSpeed and
            // FastPlayMode keep the values the last forward call set.
            return false;
        }

        /// <summary>
        /// 逆方向高速再生を行います。（4画面以上）
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short reverse fast-play form also returns false, so neither form pauses a stream
            // that is playing.
            return false;
        }

        /// <summary>
        /// コマ送りします。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // Frame advance is not carried out by this component. False is returned and the
            // control keeps playing or stays paused as before.
            return false;
        }

        /// <summary>
        /// コマ送りします。（4画面以上）
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool FramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short frame-advance form returns false in the same way, without touching activeX
            // or the control.
            return false;
        }

        /// <summary>
        /// コマ戻しします。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // Frame reverse returns false and reads none of its arguments, so the view keeps its
            // status and speed.
            return false;
        }

        /// <summary>
        /// コマ戻しします。（4画面以上）
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short frame-reverse form returns false as well. Callers must not expect it to
            // pause the stream.
            return false;
        }

        /// <summary>
        /// 所定時間飛ばし再生(alaram machin info)を
        /// </summary>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // This skip form returns false and changes neither speed nor status. A forward time
            // jump on this camera is made through Jump, which computes a new start date and
            // restarts playback.
            return false;
        }

        /// <summary>
        /// 所定時間飛ばし再生(alaram machin info)を
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short skip form returns false without reading activeX.
            return false;
        }

        /// <summary>
        /// 所定時間後戻り再生(alaram machin info)を
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Back skip returns false. Going back in time is done through BackJump, which
            // subtracts an interval from the current frame time.
            return false;
        }

        /// <summary>
        /// 所定時間後戻り再生(alaram machin info)を
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short back-skip form returns false without reading its arguments.
            return false;
        }

        /// <summary>
        /// 所定時間飛ばし再生を行います。（Today End)
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <param name="interval">設定秒後</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            // The st2 flag and the shared-memory arguments are dropped. sdSearch is forwarded, but
            // the short form replaces it with Tolerance before GoToDate is reached.
            return Jump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 所定時間飛ばし再生を行います。（Today End)
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <param name="interval">設定秒後</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Logged with the host at entry, before the status is read or the stream is paused.
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent.Jump() Start ip="
                + _equipment.HostName);

            // SDStatus is read here and again below. Pause leaves it unchanged, so whenever this
            // test is true the later test that decides whether to add the interval is true as
            // well.
            if (activeX[0].SDStatus == SdStatus.PlayStatus)
            {
                // 一時停止
                Pause(activeX, screenNumber);
            }

            // The control is used only to clear FastPlayMode below. GoToDate writes all the other
            // properties for the restart.
            AxWebMedia ctrl = (AxWebMedia)activeX[0].AxHost;

            // Null means no new start date. A stream that was not playing, or one with no frame
            // time, restarts wherever the control already points.
            AsDateTime asDateTime = null;
            // The offset is only applied when the stream was playing and has a frame time.
            // Otherwise asDateTime stays null and playback restarts without a start date. For
            // example, a frame at 12:00:00 GMT with a 30 s interval restarts at 12:00:30 GMT.
            if (activeX[0].SDStatus == SdStatus.PlayStatus && activeX[0].FrameDate != null)
            {
                //WD41-復調の"FrameDate"は、現在再生中のフレーム時刻となります。
                //よって復調の"FrameDate"に、intervalを装着してから渡さなければならない。
                //例えば秒先に飛ばしたい場合のFrameDate、intervalの計算方法は
                // FrameDate.LocalTime + TimeSpan.TotalSeconds.
                asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds), 0, false);
                // Logs the shifted target read through LocalTime, so the entry shows the time
                // after the interval was added.
                APLog.Print(
                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                    "SDPlayComponent.Jump() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
            }

            //Jump時はSDSpeed=1に更新する
            activeX[0].SDSpeed = 1;

            // Mode 0 clears a fast mode left by FastPlay or DirectFastPlay. Together with speed 1,
            // a jump always resumes at normal speed.
            ctrl.FastPlayMode = 0;


            // The sdSearch the caller passed is replaced by Tolerance here as well.
            return GoToDate(activeX, asDateTime, SdSearchStatus.Tolerance, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 　指定時刻に遡り再生を行います。（Today End)
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <param name="interval">設定秒後</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            // The st2 flag and the shared-memory arguments are dropped; the short form does all
            // the work.
            return BackJump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 　指定時刻に遡り再生を行います。（Today End)
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <param name="interval">設定秒後</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Logged at entry with the host, before the status is read or any pause is made.
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.BackJump() Start ip="
                + _equipment.HostName);

            // As in Jump, a stream that is not in PlayStatus is neither paused nor given an
            // offset. BackJump from a stopped view therefore only restarts at speed 1 from the
            // control's current position.
            if (activeX[0].SDStatus == SdStatus.PlayStatus)
            {
                // 一時停止
                Pause(activeX, screenNumber);
            }

            // The control is taken only to clear FastPlayMode below.
            AxWebMedia ctrl = (AxWebMedia)activeX[0].AxHost;

            // Stays null unless the stream is playing and has a frame time.
            AsDateTime asDateTime = null;
            // Mirror of Jump: the interval is subtracted. For example, a frame at 12:00:00 GMT
            // with a 30 s interval restarts at 11:59:30 GMT.
            if (activeX[0].SDStatus == SdStatus.PlayStatus && activeX[0].FrameDate != null)
            {
                //WD41-復調の"FrameDate"は、現在再生中のフレーム時刻となります。
                //よって復調の"FrameDate"に、intervalを装着してから渡さなければならない。
                //例えば秒先に遡りたい場合のFrameDate、intervalの計算方法は
                // FrameDate.LocalTime - TimeSpan.TotalSeconds.
                asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds * -1), 0, false);
                // Logs the shifted target through LocalTime, after the interval was subtracted.
                APLog.Print(
                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                    "SDPlayComponent.BackJump() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
            }

            //Jump時はSDSpeed=1に更新する
            activeX[0].SDSpeed = 1;

            // Clears fast mode the same way Jump does, so going back always plays at normal speed.
            ctrl.FastPlayMode = 0;

            // The caller's sdSearch is ignored here too. The result is GoToDate's, which is false
            // only when the camera fails the SD-play check.
            return GoToDate(activeX, asDateTime, SdSearchStatus.Tolerance, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 指定時刻の再生を行います。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <param name="asDateTime">指定時刻</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // Logged with the host before the pause. The seven-argument GoToDate logs its own
            // Start entry with the same text afterwards, so a call through this overload shows two
            // Start entries.
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent.GoToDate() Start ip="
                + _equipment.HostName);

            // The public shared-memory overload resets speed and fast mode before seeking. The
            // shorter overloads do not, so they keep whatever speed and mode the caller set.
            if (activeX[0].SDStatus == SdStatus.PlayStatus)
            {
                // 一時停止
                Pause(activeX, screenNumber);
            }

            #region 現在速度判定

            // The control is needed only to clear FastPlayMode. Speed and mode are reset after the
            // pause, not before it.
            AxWebMedia ctrl = (AxWebMedia)activeX[0].AxHost;

            // Speed 1 replaces any fast speed, so a seek through this overload never keeps a
            // FastPlay or DirectFastPlay step.
            activeX[0].SDSpeed = 1;

            // FastPlayMode is written straight to the control here. GoToDate does not set it
            // again, so this 0 is the mode the restart uses.
            ctrl.FastPlayMode = 0;

            #endregion 現在速度判定

            // This call goes through the isUTC=true overload, so the asDateTime it receives is
            // sent as GMT.
            return GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 指定時刻の再生を行います。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <param name="asDateTime">指定時刻</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Every overload without isUTC treats the time as GMT and skips the camera time-zone
            // query and the summer-time correction.
            return GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// 指定時刻の再生を行います。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <param name="asDateTime">指定時刻</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType, bool isUTC)
        {
            // Logged with the host before the capability check, so even an unsupported camera
            // leaves a Start entry.
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent.GoToDate() Start ip="
                + _equipment.HostName);

            // Cameras that fail the SD-play capability check return false before anything else.
            // The null and length checks below run only after this, and SDStatus is not changed.
            if (!CapabilityInfoCommon.CheckSDPlay(_equipment.DispCatalogName, _equipment.Version))
            {
                // The catalog name and version logged here are the two inputs of the capability
                // check that just failed.
                APLog.Print(
                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                    "SDPlayComponent.GoToDate() This Camera does not support.  DispCatalogName = " + _equipment.DispCatalogName + ", Version = " + _equipment.Version);

                // Returns before the tick count, the null checks and any logon, so nothing on the
                // view, the control or the equipment changes.
                return false;
            }


            // The tick count is kept as an int. The difference taken at the end stays correct
            // across the wrap of Environment.TickCount.
            int stopWatch = Environment.TickCount;

            // These guards sit after the capability check. An unsupported camera returns false
            // even for a null array, while a supported camera throws here before SDStatus is set.
            if (activeX == null)
            {
                // Thrown before any state on the view or the equipment has been changed.
                throw new ArgumentNullException("activeX");
            }

            // The same single-control rule as Pause; activeX[0] is the only element read in the
            // rest of the method.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // SDStatus is set to PlayStatus before logon. It stays PlayStatus even when logon
            // fails, and the method still returns true.
            activeX[0].SDStatus = SdStatus.PlayStatus;

            // Only when the base stream type is automatic is a concrete stream picked from the
            // screen layout. Otherwise the StreamType already set on the equipment is used.
            if (_equipment.BaseStreamType == StreamType.StreamAuto)
            {
                // The bare catch below takes every exception from this block, whether a missing
                // Stream_auto_* key or the default case's throw, and applies the same RateType
                // fallback.
                try
                {
                    // Each Stream_auto_* constant is a zero-based index, and +1 converts it to the
                    // StreamType value. If the key is missing, GetAsInt is expected to throw, and
                    // the catch below picks a fallback.
                    switch (screenNumber)
                    {
                        // Counts 1, 2, 4, 9, 12, 16, 25, 36, 49 and 64 each read one key with no
                        // layout check. For example, a stored 1 becomes (StreamType)2.
                        case 1:
                            #region 1画面
                            // n1 is the zero-based index read from the configuration.
                            int n1 = ConstantManager.Instance.GetAsInt("Stream_auto_1");
                            // The +1 shift turns the index into the StreamType value that the
                            // check after the try compares with Stream2 and Stream3.
                            _equipment.StreamType = (StreamType)(n1 + 1);
                            #endregion

                            break;

                        // Two screens read one key whatever the split, while the dot-by-dot size
                        // further down separates vertical and horizontal.
                        case 2:
                            #region 2画面
                            int n2 = ConstantManager.Instance.GetAsInt("Stream_auto_2");
                            _equipment.StreamType = (StreamType)(n2 + 1);
                            #endregion

                            break;

                        // Four screens also read a single key here, although the dot-by-dot table
                        // uses DotByDot_4v for a vertical split.
                        case 4:
                            #region 4画面
                            int n4 = ConstantManager.Instance.GetAsInt("Stream_auto_4");
                            _equipment.StreamType = (StreamType)(n4 + 1);
                            #endregion

                            break;
                        case 5:
                            #region 5画面
                            // For 5, 6, 3, 10 and 13 screens, only the Auto and Half layouts are
                            // handled. Any other layout leaves StreamType unchanged, and the check
                            // after the try then decides.
                            switch (activeX[0].LayoutType)
                            {
                                // Auto reads the key ending in s and Half the key ending in l, the
                                // same pairing used for 3, 6, 7, 10 and 13 screens.
                                case AreaLayoutType.Auto:
                                    int n5s = ConstantManager.Instance.GetAsInt("Stream_auto_5s");
                                    _equipment.StreamType = (StreamType)(n5s + 1);
                                    break;
                                case AreaLayoutType.Half:
                                    int n5l = ConstantManager.Instance.GetAsInt("Stream_auto_5l");
                                    _equipment.StreamType = (StreamType)(n5l + 1);
                                    break;
                            }
                            #endregion
                            break;
                        // Six screens choose by layout only; QuoridorType is not read for the
                        // stream choice.
                        case 6:
                            #region 6画面
                            switch (activeX[0].LayoutType)
                            {
                                case AreaLayoutType.Auto:
                                    int n6s = ConstantManager.Instance.GetAsInt("Stream_auto_6s");
                                    _equipment.StreamType = (StreamType)(n6s + 1);
                                    break;
                                case AreaLayoutType.Half:
                                    int n6l = ConstantManager.Instance.GetAsInt("Stream_auto_6l");
                                    _equipment.StreamType = (StreamType)(n6l + 1);
                                    break;
                            }
                            #endregion
                            break;
                        // Nine screens read one key with no layout check.
                        case 9:
                            #region 9画面
                            int n9 = ConstantManager.Instance.GetAsInt("Stream_auto_9");
                            _equipment.StreamType = (StreamType)(n9 + 1);
                            #endregion

                            break;
                        // Twelve screens have a stream key here, but the dot-by-dot table below
                        // has no DotByDot_12 entry.
                        case 12:
                            #region 12画面
                            int n12 = ConstantManager.Instance.GetAsInt("Stream_auto_12");
                            _equipment.StreamType = (StreamType)(n12 + 1);
                            #endregion

                            break;
                        // Sixteen screens read one key.
                        case 16:
                            #region 16画面
                            int n16 = ConstantManager.Instance.GetAsInt("Stream_auto_16");
                            _equipment.StreamType = (StreamType)(n16 + 1);
                            #endregion

                            break;
                        // From 25 screens upward each count has its own key.
                        case 25:
                            #region 25画面
                            int n25 = ConstantManager.Instance.GetAsInt("Stream_auto_25");
                            _equipment.StreamType = (StreamType)(n25 + 1);
                            #endregion

                            break;
                        case 36:
                            #region 36画面
                            int n36 = ConstantManager.Instance.GetAsInt("Stream_auto_36");
                            _equipment.StreamType = (StreamType)(n36 + 1);
                            #endregion
                            break;
                        case 49:
                            #region 49画面
                            int n49 = ConstantManager.Instance.GetAsInt("Stream_auto_49");
                            _equipment.StreamType = (StreamType)(n49 + 1);
                            #endregion
                            break;
                        case 64:
                            #region 64画面
                            int n64 = ConstantManager.Instance.GetAsInt("Stream_auto_64");
                            _equipment.StreamType = (StreamType)(n64 + 1);
                            #endregion
                            break;
                        // Three screens choose by layout only. The vertical split matters for
                        // dot-by-dot and JPEG sizes but not for the stream.
                        case 3:
                            #region 3画面
                            switch (activeX[0].LayoutType)
                            {
                                case AreaLayoutType.Auto:
                                    int n3s = ConstantManager.Instance.GetAsInt("Stream_auto_3s");
                                    _equipment.StreamType = (StreamType)(n3s + 1);
                                    break;
                                case AreaLayoutType.Half:
                                    int n3l = ConstantManager.Instance.GetAsInt("Stream_auto_3l");
                                    _equipment.StreamType = (StreamType)(n3l + 1);
                                    break;
                            }
                            #endregion
                            break;
                        // Seven screens add a third key: Half with a vertical split reads
                        // Stream_auto_7v.
                        case 7:
                            #region 7画面
                            switch (activeX[0].LayoutType)
                            {
                                case AreaLayoutType.Auto:
                                    int n7s = ConstantManager.Instance.GetAsInt("Stream_auto_7s");
                                    _equipment.StreamType = (StreamType)(n7s + 1);
                                    break;
                                case AreaLayoutType.Half:
                                    // The 7-screen half layout has a separate key when split
                                    // vertically.
                                    if (activeX[0].QuoridorType != AreaQuoridorType.Vertical)
                                    {
                                        int n7l = ConstantManager.Instance.GetAsInt("Stream_auto_7l");
                                        _equipment.StreamType = (StreamType)(n7l + 1);
                                    }
                                    else
                                    {
                                        int n7v = ConstantManager.Instance.GetAsInt("Stream_auto_7v");
                                        _equipment.StreamType = (StreamType)(n7v + 1);
                                    }
                                    break;
                            }
                            #endregion
                            break;
                        // Ten screens use the Auto and Half keys like five screens.
                        case 10:
                            #region 10画面
                            switch (activeX[0].LayoutType)
                            {
                                case AreaLayoutType.Auto:
                                    int n10s = ConstantManager.Instance.GetAsInt("Stream_auto_10s");
                                    _equipment.StreamType = (StreamType)(n10s + 1);
                                    break;
                                case AreaLayoutType.Half:
                                    int n10l = ConstantManager.Instance.GetAsInt("Stream_auto_10l");
                                    _equipment.StreamType = (StreamType)(n10l + 1);
                                    break;
                            }
                            #endregion
                            break;
                        // Thirteen screens follow the same Auto and Half rule as ten.
                        case 13:
                            #region 13画面
                            switch (activeX[0].LayoutType)
                            {
                                case AreaLayoutType.Auto:
                                    int n13s = ConstantManager.Instance.GetAsInt("Stream_auto_13s");
                                    _equipment.StreamType = (StreamType)(n13s + 1);
                                    break;
                                case AreaLayoutType.Half:
                                    int n13l = ConstantManager.Instance.GetAsInt("Stream_auto_13l");
                                    _equipment.StreamType = (StreamType)(n13l + 1);
                                    break;
                            }
                            #endregion
                            break;
                        default:
                            // An unlisted screen count throws inside the try, so it is caught and
                            // handled as a missing setting, not passed to the caller.
                            throw new ArgumentException("screenNumberError");
                    }
                }
                catch
                {
                    // Fallback when no setting is found: cameras whose RateType is Notsupport get
                    // Stream2, and all others get Stream3.
                    switch (activeX[0].RateType)
                    {
                        // Notsupport is the only RateType that falls back to Stream2.
                        case SizeRateType.Notsupport:
                            _equipment.StreamType = StreamType.Stream2;
                            break;
                        // Legacy, Ratefixed and any unlisted RateType share the Stream3 fallback.
                        case SizeRateType.Legacy:
                        case SizeRateType.Ratefixed:
                        default:
                            _equipment.StreamType = StreamType.Stream3;
                            break;
                    }

                    // Logged only on the fallback path, with the RateType that chose the stream
                    // and the stream it produced.
                    APLog.Print(
                        "CapabilityCamera", APLog.LogLevel.DEBUG,
                        "SDPlayComponent.GoToDate() Stream auto setting was not found in XML. RateType : " + activeX[0].RateType + ", StreamType : " + _equipment.StreamType);
                }
                // Only Stream2 and Stream3 are accepted. A constant that maps to any other
                // StreamType throws here, and this throw is outside the try.
                if (_equipment.StreamType != StreamType.Stream2 && _equipment.StreamType != StreamType.Stream3)
                {
                    // This exception leaves the method with SDStatus already PlayStatus and no
                    // logon attempted.
                    throw new ArgumentException("StreamTypeXmlError");
                }
            }

            #region ログオン

            // Any pending logon retry is stopped before logging on here, so the two do not run at
            // the same time.
            _equipment.StopLogOnRetry();

            // Read on every call, before the logon check, so it is consulted even when the camera
            // is already logged on.
            var multicastAutoStart = ConstantManager.Instance.GetAsInt("MulticastAutoStart");
            // Logon is only attempted when the current result is not Ok. With MulticastAutoStart
            // equal to 1, the auto-start logon is used instead of LogOn plus InternetModeSet.
            if (_equipment.LogOnInfo.Result != LogOnResult.Ok)
            {
                // ログオンしていない場合はログオンする
                if (multicastAutoStart != 1)
                {
                    // LogOn runs first and InternetModeSet right after it. The result is not
                    // checked between the two, only once both have run.
                    _equipment.LogOn();
                    _equipment.InternetModeSet();
                }
                else
                {
                    // The auto-start logon replaces both calls above when MulticastAutoStart is 1.
                    _equipment.LogOnAutoStart();
                }
            }

            #endregion

            // The result is read again because the logon above may have changed it.
            if (_equipment.LogOnInfo.Result == LogOnResult.Ok)
            {
                // The control is taken only on the logged-on path; when logon fails it is not
                // touched at all.
                AxWebMedia ctrl = (AxWebMedia)activeX[0].AxHost;

                // RTSP is fixed to port 554 for SD playback, whatever HttpPort is configured.
                ctrl.RTSPPort = 554;
                // Written on each successful start and logged below together with the speed and
                // the fast mode.
                ctrl.ShowMode = 1;
                // SDSpeed set by FastPlay, Jump or DirectFastPlay is handed to the control here.
                // This is the only place speed reaches the control.
                ctrl.FastPlay = activeX[0].SDSpeed;

                // The FastPlayMode in this entry is whatever the entry point wrote before calling
                // GoToDate.
                APLog.Print(
                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                    "SDPlayComponent.GoToDate() ShowMode = " + ctrl.ShowMode + ", Speed = " + activeX[0].SDSpeed + ", FastPlayMode = " + ctrl.FastPlayMode);

                // With no target time, RTSPPlayStartDate is left as it was on the control.
                if (asDateTime != null)
                {
                    // Assigned on both branches below before it is formatted.
                    DateTime destTime;

                    // Only the local-time path asks the camera for its time-zone and summer-time
                    // settings. The GMT path sends asDateTime.Gmt unchanged.
                    if (!isUTC)
                    {

                        int status;
                        // The reply is cast to a string dictionary. A null reply fails the key
                        // check below and leaves destTime as plain local time.
                        Dictionary<string, string> responseDict = (Dictionary<string, string>)ControlCgiSender.PostEquipmentCgiRet(
                                                              _equipment.HostName,
                                                              _equipment.HttpPort,
                                                              _equipment.UserName,
                                                              _equipment.Password,
                                                              _equipment.ProxySetting,
                                                              _equipment.ProxyName,
                                                              _equipment.ProxyPort,
                                                              _equipment.HealthCheckResult,
                                                              "Set_Data_Cgi",
                                                              _equipment.SslFlag,
                                                              _equipment.Authentication,
                                                              out status);

                        // The local time of the requested moment is the starting point. The steps
                        // below subtract the camera's offset and, in summer time, one more hour.
                        destTime = asDateTime.LocalTime;


                        // All twelve keys must be present. If any is missing, destTime stays as
                        // the PC local time with no time-zone or summer-time correction.
                        if (responseDict != null && responseDict.ContainsKey("TIMEZONE") && responseDict.ContainsKey("STIME")
                            && responseDict.ContainsKey("STIMES_MON") && responseDict.ContainsKey("STIMES_WEEK") && responseDict.ContainsKey("STIMES_DOTW")
                            && responseDict.ContainsKey("STIMES_HOUR") && responseDict.ContainsKey("STIMES_AMPM") && responseDict.ContainsKey("STIMEE_MON")
                            && responseDict.ContainsKey("STIMEE_WEEK") && responseDict.ContainsKey("STIMEE_DOTW")
                            && responseDict.ContainsKey("STIMEE_HOUR") && responseDict.ContainsKey("STIMEE_AMPM"))
                        {

                            // Nothing from here to the formatting is inside a try. A non-numeric
                            // field or an unknown time-zone ID ends GoToDate with an exception
                            // after logon and after port, mode and speed were written to the
                            // control.
                            APLog.Print(
                                "CapabilityCamera", APLog.LogLevel.DEBUG,
                                "SDPlayComponent.GoToDate() : TIMEZONE = " + responseDict["TIMEZONE"] + ", STIME = " + responseDict["STIME"]);

                            // TIMEZONE is taken as minutes east of UTC and subtracted to move from
                            // local time to UTC. For example, 540 moves 21:00 back to 12:00.
                            // int.Parse throws FormatException on a non-numeric value.
                            int timezone = int.Parse(responseDict["TIMEZONE"]);
                            // A negative offset moves the time forward, e.g. -300 turns 07:00 into
                            // 12:00.
                            destTime = destTime.AddMinutes(timezone * -1);

                            // Stays false for an STIME other than 0, 1 or 2 and when no rule below
                            // matches, so no extra hour is taken off.
                            bool isLorvolinCameraSummerTime = false;
                            // 転送先機器のDST設定は、0:自動のとき
                            if (sdDstType == 0)
                            {
                                //使用する機器情報のUTC±0:00、STIMEの値によって処理を分岐する
                                int stimeStatus = int.Parse(responseDict["STIME"]);
                                // STIME selects how summer time is judged: 0 off, 1 from the PC
                                // time zone, 2 from the camera's own start and end rule.
                                switch (stimeStatus)
                                {
                                    case 0: // OFF
                                        // 現地時刻は、夏時間ではない
                                        isLorvolinCameraSummerTime = false;
                                        break;

                                    // AUTO checks the requested time against the PC time zone
                                    // named in the reply, not against the camera's own rule
                                    // fields.
                                    case 1: // AUTO
                                        // PC時刻は、夏時間であるかを判定する
                                        // PC時刻の取得は、LiveComponetに依存する
                                        if (responseDict.ContainsKey("PCTIMEZONEID"))
                                        {
                                            // PCTIMEZONEID is the only optional key used here; the
                                            // twelve keys checked above must all be present to
                                            // reach this point.
                                            string timeZone = responseDict["PCTIMEZONEID"];
                                            // FindSystemTimeZoneById throws
                                            // TimeZoneNotFoundException when the ID is not known
                                            // to this PC.
                                            isLorvolinCameraSummerTime = TimeZoneInfo.FindSystemTimeZoneById(timeZone).IsDaylightSavingTime(asDateTime.LocalTime);
                                        }
                                        else
                                        {
                                            // PC時刻を取得できていない場合には、夏時間ではないと判定する
                                            isLorvolinCameraSummerTime = false;
                                        }
                                        break;

                                    // The rule is checked in order: month, then week-of-month,
                                    // then day of week, then hour. The start and end each include
                                    // their own month but are compared to finer units only when
                                    // the month matches.
                                    case 2: // USER
                                        // 使用する機器情報のDST開始日、DST終了日、DST時刻によって処理を記入する
                                        int timeStartMon = int.Parse(responseDict["STIMES_MON"]);
                                        // Start week, day of week and hour are parsed like the
                                        // month, and int.Parse throws on non-numeric text.
                                        int timeStartWeek = int.Parse(responseDict["STIMES_WEEK"]);
                                        int timeStartDotw = int.Parse(responseDict["STIMES_DOTW"]);
                                        int timeStartHour = int.Parse(responseDict["STIMES_HOUR"]);
                                        // An AMPM value of 1 means PM. For example, hour 2 PM
                                        // becomes 14. Hour 12 PM would become 24, which still
                                        // compares as later than any hour of the day.
                                        if (int.Parse(responseDict["STIMES_AMPM"]) == 1)
                                        {
                                            timeStartHour += 12;
                                        }

                                        // End fields use the same scales as the start fields,
                                        // including the AM/PM adjustment.
                                        int timeEndMon = int.Parse(responseDict["STIMEE_MON"]);
                                        int timeEndWeek = int.Parse(responseDict["STIMEE_WEEK"]);
                                        int timeEndDotw = int.Parse(responseDict["STIMEE_DOTW"]);
                                        int timeEndHour = int.Parse(responseDict["STIMEE_HOUR"]);
                                        if (int.Parse(responseDict["STIMEE_AMPM"]) == 1)
                                        {
                                            timeEndHour += 12;
                                        }
                                        // 再生PC用の現在時刻
                                        DateTime localtime = asDateTime.LocalTime;
                                        // The month, week, day and hour of the requested moment
                                        // are compared with the rule field by field.
                                        int currentMon = localtime.Month;
                                        // The week-of-month is Day/7+1 with integer division, so
                                        // days 1–6 are week 1 and day 7 is already week 2. Days
                                        // 28–31 give week 5.
                                        int currentWeek = localtime.Day / 7 + 1;
                                        // DayOfWeek runs Sunday=0 to Saturday=6, so STIMES_DOTW
                                        // and STIMEE_DOTW are compared on that scale.
                                        int currentDotw = (int)localtime.DayOfWeek;
                                        // Only the hour is used, so minutes are ignored: 13:59
                                        // counts as hour 13.
                                        int currentHour = localtime.Hour;


                                        // A rule that crosses the new year, e.g. start 10 and end
                                        // 3, is unrolled by adding 12 to the end month, and to the
                                        // current month when it is before the start month, giving
                                        // start 10, end 15, November 11 and January 13.
                                        if (timeStartMon > timeEndMon)
                                        {
                                            // The end month is shifted only when the rule wraps
                                            // the year end.
                                            timeEndMon += 12;
                                            // A month at or after the start keeps its value. For
                                            // example, October with start 10 stays 10 and goes
                                            // through the start-month branch.
                                            if (currentMon < timeStartMon)
                                            {
                                                currentMon += 12;
                                            }
                                        }

                                        // Months strictly between start and end count as summer
                                        // time with no finer check.
                                        if (timeStartMon < currentMon && timeEndMon > currentMon)
                                        {
                                            isLorvolinCameraSummerTime = true;
                                        }
                                        else if (timeStartMon == currentMon)
                                        {
                                            // Example: a rule starting in week 2 of March and a
                                            // request on 20 March, which is week 3, passes here;
                                            // with an end in a later month it counts as summer
                                            // time.
                                            if (timeStartWeek < currentWeek)
                                            {
                                                // Start and end fall in the same month, so the
                                                // request must also lie before the end.
                                                if (timeEndMon == currentMon)
                                                {
                                                    if (timeEndWeek > currentWeek)
                                                    {
                                                        isLorvolinCameraSummerTime = true;
                                                    }
                                                    else if (timeEndWeek == currentWeek)
                                                    {
                                                        // Same end week: the day of week decides, and on the
                                                        // end day itself the hour decides.
                                                        if (timeEndDotw > currentDotw)
                                                        {
                                                            isLorvolinCameraSummerTime = true;
                                                        }
                                                        else if (timeEndDotw == currentDotw)
                                                        {
                                                            // The end hour is compared with local hour + whole
                                                            // hours of TIMEZONE + 1. timezone/60 uses integer
                                                            // division, so 330 gives 5 and -330 gives -5, and
                                                            // half-hour offsets lose their minutes.
                                                            if (timeEndHour > (currentHour + timezone / 60 + 1)) //+1はサマータイム対策
                                                            {
                                                                isLorvolinCameraSummerTime = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The start week has passed in the start month and
                                                    // the end lies in a later month, so the rest of the
                                                    // month counts as summer time.
                                                    isLorvolinCameraSummerTime = true;
                                                }
                                            }
                                            else if (timeStartWeek == currentWeek)
                                            {
                                                // Same week as the start: a later day of week
                                                // counts, an earlier one does not.
                                                if (timeStartDotw < currentDotw)
                                                {
                                                    if (timeEndMon == currentMon)
                                                    {
                                                        if (timeEndWeek > currentWeek)
                                                        {
                                                            isLorvolinCameraSummerTime = true;
                                                        }
                                                        else if (timeEndWeek == currentWeek)
                                                        {
                                                            if (timeEndDotw > currentDotw)
                                                            {
                                                                isLorvolinCameraSummerTime = true;
                                                            }
                                                            else if (timeEndDotw == currentDotw)
                                                            {
                                                                if (timeEndHour > (currentHour + timezone / 60 + 1)) //+1はサマータイム対策
                                                                {
                                                                    isLorvolinCameraSummerTime = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A later day in the start week with an end in a
                                                        // later month counts as summer time.
                                                        isLorvolinCameraSummerTime = true;
                                                    }
                                                }
                                                else if (timeStartDotw == currentDotw)
                                                {
                                                    // On the start day itself, summer time begins at the
                                                    // start hour inclusive (<=), while the end-day
                                                    // checks use a strict >.
                                                    if (timeStartHour <= currentHour)
                                                    {
                                                        // The start hour has been reached on the start day;
                                                        // the end is then checked as in the branches above.
                                                        if (timeEndMon == currentMon)
                                                        {
                                                            if (timeEndWeek > currentWeek)
                                                            {
                                                                isLorvolinCameraSummerTime = true;
                                                            }
                                                            else if (timeEndWeek == currentWeek)
                                                            {
                                                                if (timeEndDotw > currentDotw)
                                                                {
                                                                    isLorvolinCameraSummerTime = true;
                                                                }
                                                                else if (timeEndDotw == currentDotw)
                                                                {
                                                                    if (timeEndHour > (currentHour + timezone / 60 + 1)) //+1はサマータイム対策
                                                                    {
                                                                        isLorvolinCameraSummerTime = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // On the start day at or after the start hour, with
                                                            // the end in a later month, summer time applies.
                                                            isLorvolinCameraSummerTime = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (timeEndMon == currentMon)
                                        {
                                            // End month but not start month: summer time holds
                                            // while the week, day and hour are still before the
                                            // end.
                                            if (timeEndWeek > currentWeek)
                                            {
                                                isLorvolinCameraSummerTime = true;
                                            }
                                            else if (timeEndWeek == currentWeek)
                                            {
                                                if (timeEndDotw > currentDotw)
                                                {
                                                    isLorvolinCameraSummerTime = true;
                                                }
                                                else if (timeEndDotw == currentDotw)
                                                {
                                                    // Example: TIMEZONE 540 and local hour 10 give 10 +
                                                    // 9 + 1 = 20, so an end hour of 21 counts as summer
                                                    // time and 20 does not.
                                                    if (timeEndHour > (currentHour + timezone / 60 + 1)) //+1はサマータイム対策
                                                    {
                                                        isLorvolinCameraSummerTime = true;
                                                    }
                                                }
                                            }
                                        }
                                        // Leaves the USER case with the flag as the comparisons
                                        // above set it.
                                        break;
                                    default:
                                        // An unknown STIME value leaves the flag false.
                                        break;
                                }
                            }
                            else
                            {
                                // 転送先が自動判定を行うため、spec「8.3.3.27.5　DST機能のカメラが転送先であった場合編」参照
                                isLorvolinCameraSummerTime = asDateTime.Summertime;
                            }

                            if (isLorvolinCameraSummerTime)
                            {
                                // Logged only when the extra hour is taken off the target.
                                APLog.Print(
                                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                                    "SDPlayComponent.GoToDate() : SUMMER TIME IN");

                                // Summer time moves the target one more hour back. For example,
                                // 12:00 UTC-converted becomes 11:00.
                                destTime = destTime.AddMinutes(-60);
                            }
                        }
                    }
                    else
                    {
                        // Every call from inside this class reaches this branch, because each of
                        // them goes through the isUTC=true overload.
                        destTime = asDateTime.Gmt;
                    }


                    // The format is fixed to year/month/day with 24-hour time and a culture given
                    // explicitly, so the text does not depend on the PC's regional settings.
                    // ":000" is added as a millisecond field, e.g. "2020/01/02 03:04:05:000".
                    ctrl.RTSPPlayStartDate =
                        destTime.ToString(
                            "yyyy/MM/dd HH:mm:ss",
                            new CultureInfo("ja-JP")) + ":000";

                    // Logs both the text written to the control and the requested local time, so
                    // any correction shows as the difference between them.
                    APLog.Print(
                        "CapabilityCamera", APLog.LogLevel.DEBUG,
                        "SDPlayComponent.GoToDate() RTSPPlayStartDate = " + ctrl.RTSPPlayStartDate + ", LocalTime = " + asDateTime.LocalTime.ToString());

                }

                // Audio is only considered when it is enabled on the equipment, the screen allows
                // audio and the camera has an audio function. In every other case the control's
                // audio is off.
                if (_equipment.AudioSetting && activeX[0].AudioPossibleScreen && _equipment.AudioFunction > 0)
                {
                    // The audio status is updated only when the audio icon is shown on this
                    // monitor. The control's AudioMode below is set either way.
                    if (activeX[0].AudioIconDisplayMonitor)
                    {
                        // Multicast, the two unicast kinds and DualJpeg change the audio status;
                        // any other delivery leaves it unchanged.
                        switch (_equipment.LogOnInfo.Delivery)
                        {
                            // Multicast is marked active at once without starting a status check.
                            case Delivery.Multicast:
                                // The three fields are written together, so the status reads as
                                // active, successful and in the logged-on audio mode.
                                _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.Active;
                                _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.OK;
                                break;

                            // These three deliveries share one rule for the audio status.
                            case Delivery.AutoUnicast:
                            case Delivery.ManualUnicast:
                            case Delivery.DualJpeg:
                                // In unicast and DualJpeg, audio off needs no check and is marked
                                // active at once. Any other mode starts the equipment's audio
                                // status check.
                                if (_equipment.LogOnInfo.AudioMode == AudioMode.Off)
                                {
                                    _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.Active;
                                    _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                    _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.OK;
                                }
                                else
                                {
                                    // The check started here is stopped later by StopPlay through
                                    // StopAudioStatus.
                                    _equipment.StartAudioStatus();
                                }
                                break;
                            // Other deliveries do not touch the audio status.
                            default:
                                break;
                        }
                    }

                    // This switch runs whether or not the icon branch ran, so the control's
                    // AudioMode is set on this path in every case.
                    switch (_equipment.LogOnInfo.AudioMode)
                    {
                        // Off gives control mode 0.
                        case AudioMode.Off:
                            ctrl.AudioMode = 0;
                            break;

                        // Speaker mode sends audio to the camera only, so nothing is received on
                        // this control and AudioMode stays 0.
                        case AudioMode.Speaker:
                            ctrl.AudioMode = 0;
                            break;

                        // Three receiving modes share the same rule.
                        case AudioMode.Microphone:
                        case AudioMode.Both:
                        case AudioMode.RecvOnly:
                            // For a stream registered for multicast auto logon, receiving is
                            // allowed only if MulticastAutoAudioCheck passes. Otherwise the stored
                            // audio mode is forced to Off to match the control.
                            if (MultiAutoLogOnInfoManager.Instance.Search(
                                _equipment.EquipmentId.ToString(),
                                _equipment.StreamType.ToString(), _equipment.ChildId.ToString()))
                            {
                                // The check's result sets the control mode and, when it fails, the
                                // stored audio mode as well.
                                if (_equipment.MulticastAutoAudioCheck())
                                {
                                    ctrl.AudioMode = 1;
                                }
                                else
                                {
                                    ctrl.AudioMode = 0;
                                    // Only the audio status is set to Off; LogOnInfo.AudioMode
                                    // keeps its value for the next start.
                                    _equipment.AudioStatus.AudioInfo.AudioMode = AudioMode.Off;
                                }
                            }
                            else
                            {
                                // Streams not registered for multicast auto logon receive audio
                                // without the extra check.
                                ctrl.AudioMode = 1;
                            }
                            break;

                        // Any other audio mode keeps the control silent.
                        default:
                            ctrl.AudioMode = 0;
                            break;
                    }
                }
                else
                {
                    // Audio turned off in the settings, a screen without audio, or an
                    // AudioFunction of 0 or less all land here.
                    ctrl.AudioMode = 0;
                }


                // Only the two unicast setups are used. Multicast, DualJpeg and any other delivery
                // also get the auto-unicast setup. The multicast and DualJPEG helpers below are
                // not called from this class.
                switch (_equipment.LogOnInfo.Delivery)
                {
                    // The helpers take mute and volume from the view wrapper and sdStream for the
                    // storage path; the stream parameter comes from the equipment's StreamType.
                    case Delivery.AutoUnicast:
                        SetWebVideoAutoUnicast(ctrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, sdStream);
                        break;
                    case Delivery.ManualUnicast:
                        // Manual unicast pins the UDP port, as its helper shows.
                        SetWebVideoManualUnicast(ctrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, sdStream);
                        break;
                    default:
                        SetWebVideoAutoUnicast(ctrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, sdStream);
                        break;
                }
                // Dot-by-dot is applied only when it is on for the view and the screen count does
                // not exceed DotByDot_PanelNumber. Otherwise the fixed decode sizes in the else
                // branch are used.
                if (activeX[0].DotByDotMode == 1 && (ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber))
                {
                    // Assigned on every branch of the switch below, with 0 as the default.
                    int dotByDotScreenSize;
                    switch (screenNumber)
                    {
                        // One key for a single screen, with no split check.
                        case 1:
                            dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_1");
                            break;
                        // Two screens: vertical reads 2v, any other split reads 2h.
                        case 2:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_2v");
                            }
                            else
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_2h");
                            }
                            break;
                        // Four screens: vertical reads 4v, any other split reads the plain 4 key.
                        case 4:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_4v");
                            }
                            else
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_4");
                            }
                            break;
                        // Five screens: vertical reads 5v, any other split reads 5h; the layout is
                        // not read.
                        case 5:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_5v");
                            }
                            else
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_5h");
                            }
                            break;
                        // Six screens check vertical, then horizontal, and any other split takes
                        // the plain 6 key.
                        case 6:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_6v");
                            }
                            else if (activeX[0].QuoridorType == AreaQuoridorType.Horizontal)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_6h");
                            }
                            else
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_6");
                            }
                            break;
                        // 9 to 64 screens read one key each, with no split or layout check.
                        case 9:
                            dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_9");
                            break;
                        case 16:
                            dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_16");
                            break;
                        case 25:
                            dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_25");
                            break;
                        case 36:
                            dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_36");
                            break;
                        case 49:
                            dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_49");
                            break;
                        case 64:
                            dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_64");
                            break;
                        // Vertical wins over layout: a vertical 3-screen view reads 3v whether its
                        // layout is Auto or Half.
                        case 3:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_3v");
                            }
                            else
                            {
                                if (activeX[0].LayoutType == AreaLayoutType.Half)
                                {
                                    dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_3l");
                                }
                                else
                                {
                                    dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_3s");
                                }
                            }
                            break;
                        // Seven screens check vertical, then horizontal, and only a split that is
                        // neither reads the l or s key by layout.
                        case 7:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_7v");
                            }
                            else if (activeX[0].QuoridorType == AreaQuoridorType.Horizontal)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_7h");
                            }
                            else
                            {
                                if (activeX[0].LayoutType == AreaLayoutType.Half)
                                {
                                    dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_7l");
                                }
                                else
                                {
                                    dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_7s");
                                }
                            }
                            break;
                        // Ten screens depend only on layout; QuoridorType is not read.
                        case 10:
                            if (activeX[0].LayoutType == AreaLayoutType.Half)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_10l");
                            }
                            else
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_10s");
                            }
                            break;
                        // Thirteen screens use the same layout rule as ten.
                        case 13:
                            if (activeX[0].LayoutType == AreaLayoutType.Half)
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_13l");
                            }
                            else
                            {
                                dotByDotScreenSize = ConstantManager.Instance.GetAsInt("DotByDot_13s");
                            }
                            break;
                        // Counts with no DotByDot key, such as 12, get size 0 and so a 0×0 decode
                        // size.
                        default:
                            dotByDotScreenSize = 0;
                            break;
                    }
                    // The configured size selects a decode width and height. 0, or any value not
                    // listed, gives 0×0. The height depends on orientation and aspect ratio, e.g.
                    // 640 gives 640×480 for Legacy and 640×360 otherwise.
                    switch (dotByDotScreenSize)
                    {
                        // Size 0 passes 0×0 to the control.
                        case 0: ctrl.MPEG4DecWidth = 0; ctrl.MPEG4DecHeight = 0; break;
                        // 2992 gives a square size with no split or ratio check.
                        case 2992: ctrl.MPEG4DecWidth = 2992; ctrl.MPEG4DecHeight = 2992; break;
                        case 1920:
                            // For 1920, a QuoridorType that is neither Vertical, Horizontal nor
                            // None falls back to 0×0.
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                // A vertical split with 1920 gives a square 1920×1920.
                                ctrl.MPEG4DecWidth = 1920; ctrl.MPEG4DecHeight = 1920;
                            }
                            else if (activeX[0].QuoridorType == AreaQuoridorType.Horizontal
                                || activeX[0].QuoridorType == AreaQuoridorType.None)
                            {
                                // Horizontal or no split gives 1920×1280, the same for any ratio.
                                ctrl.MPEG4DecWidth = 1920; ctrl.MPEG4DecHeight = 1280;
                            }
                            else
                            {
                                ctrl.MPEG4DecWidth = 0; ctrl.MPEG4DecHeight = 0;
                            }
                            break;
                        // A vertical split gives a tall 1280×1920; other splits choose the height
                        // by ratio.
                        case 1280:
                            if (activeX[0].QuoridorType != AreaQuoridorType.Vertical)
                            {
                                // Legacy has the same value as four_three, so any 4:3 ratio takes
                                // this branch and gets 1280×960.
                                if (_equipment.LogOnInfo.Ratio == AspectRatio.Legacy)
                                {
                                    ctrl.MPEG4DecWidth = 1280; ctrl.MPEG4DecHeight = 960;
                                }
                                else
                                {
                                    ctrl.MPEG4DecWidth = 1280; ctrl.MPEG4DecHeight = 720;
                                }
                            }
                            else
                            {
                                ctrl.MPEG4DecWidth = 1280; ctrl.MPEG4DecHeight = 1920;
                            }
                            break;
                        // Width 640 ignores the split; only the ratio sets the height.
                        case 640:
                            if (_equipment.LogOnInfo.Ratio == AspectRatio.Legacy)
                            {
                                ctrl.MPEG4DecWidth = 640; ctrl.MPEG4DecHeight = 480;
                            }
                            else
                            {
                                ctrl.MPEG4DecWidth = 640; ctrl.MPEG4DecHeight = 360;
                            }
                            break;
                        // Width 320 follows the same ratio rule: 240 high for 4:3, 180 otherwise.
                        case 320:
                            if (_equipment.LogOnInfo.Ratio == AspectRatio.Legacy)
                            {
                                ctrl.MPEG4DecWidth = 320; ctrl.MPEG4DecHeight = 240;
                            }
                            else
                            {
                                ctrl.MPEG4DecWidth = 320; ctrl.MPEG4DecHeight = 180;
                            }
                            break;
                        // Any other configured size gives 0×0.
                        default: ctrl.MPEG4DecWidth = 0; ctrl.MPEG4DecHeight = 0; break;
                    }

                    // Dot-by-dot view is switched on after the decode size is written, with 1 here
                    // and 0 in the else branch.
                    ctrl.DotByDotView(1);
                }
                else
                {
                    // A single screen, or the large pane of a 3-screen half layout that is not
                    // split vertically, decodes at 2048×1536. Every other layout starts from
                    // 1280×960.
                    if (screenNumber == 1 || (screenNumber == 3 && activeX[0].LayoutType == AreaLayoutType.Half
                        && activeX[0].QuoridorType != AreaQuoridorType.Vertical))
                    {
                        ctrl.MPEG4DecWidth = 2048;
                        ctrl.MPEG4DecHeight = 1536;
                    }
                    else
                    {
                        // This 1280×960 default is overwritten just below for the listed layouts
                        // and for 25 screens or more.
                        ctrl.MPEG4DecWidth = 1280;
                        ctrl.MPEG4DecHeight = 960;
                        // These layouts set 0×0, as the dot-by-dot path does for 0 and unknown
                        // sizes.
                        if (screenNumber == 2 ||
                           (screenNumber == 4 && activeX[0].QuoridorType != AreaQuoridorType.Vertical) ||
                           (screenNumber == 7 && activeX[0].LayoutType == AreaLayoutType.Half
                           && activeX[0].QuoridorType != AreaQuoridorType.Vertical) ||
                           (screenNumber == 10 && activeX[0].LayoutType == AreaLayoutType.Half) ||
                           (screenNumber == 13 && activeX[0].LayoutType == AreaLayoutType.Half))
                        {
                            ctrl.MPEG4DecWidth = 0;
                            ctrl.MPEG4DecHeight = 0;
                        }
                        else if (screenNumber >= 25)
                        {
                            // 25 screens and more decode 320 wide, with the same ratio rule as the
                            // dot-by-dot table.
                            if (_equipment.LogOnInfo.Ratio == AspectRatio.Legacy)
                            {
                                ctrl.MPEG4DecWidth = 320;
                                ctrl.MPEG4DecHeight = 240;
                            }
                            else
                            {
                                ctrl.MPEG4DecWidth = 320;
                                ctrl.MPEG4DecHeight = 180;
                            }
                        }
                    }
                    // Dot-by-dot is switched off whenever this branch runs, including when the
                    // view's mode is 1 but the screen count is above DotByDot_PanelNumber.
                    ctrl.DotByDotView(0);
                    // Electronic zoom is reset to 1 only when dot-by-dot is off.
                    ctrl.EleZoom = 1;
                }

                // With no user name, empty credentials and type 0 are passed, so credentials from
                // an earlier camera are not kept on the control.
                if (string.IsNullOrEmpty(_equipment.UserName))
                {
                    ctrl.SetUserAuth("", "", 0);
                }
                else
                {
                    // The stored Password goes through SecureStringConverter.Decode, and the
                    // authentication setting through ConvertAuthentication, only at the point they
                    // are handed to the control.
                    ctrl.SetUserAuth(
                        _equipment.UserName,
                        SecureStringConverter.Decode(_equipment.Password),
                        _equipment.ConvertAuthentication(
                            _equipment.Authentication));
                }

                // Recomputed on each start from the screen count, the logged-on resolution and the
                // layout.
                ctrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(
                    screenNumber,
                    _equipment.LogOnInfo.Resolution, activeX[0].LayoutType, activeX[0].QuoridorType);
                // The recorder type is set to 0 on each started playback.
                ctrl.RecorderType = 0;

                int nChangeResolution;

                // Read on each start; the value is also passed on to ChangeStreamModeSet.
                nChangeResolution = ConstantManager.Instance.GetAsInt("ChangeResolution");
                // Only values 0 and 1 of ChangeResolution trigger the stream and decode mode
                // change. Any other value skips it.
                if (nChangeResolution == 0 || nChangeResolution == 1)
                {
                    // ストリームと画像伸処理モードを変更する。
                    _equipment.ChangeStreamModeSet(screenNumber, nChangeResolution);

                }

                // Both branches leave IgnoreSSLError at 0. Only the video and audio RTSP schemes
                // follow SslFlag.
                if (_equipment.SslFlag == true)
                {
                    // SSL_ON
                    ctrl.IgnoreSSLError = 0;
                    // SSL on sets the RTSP scheme to 1 for both video and audio.
                    ctrl.RTSPScheme = 1;
                    ctrl.RTSPSchemeAudio = 1;
                }
                else
                {
                    // SSL_OFF
                    ctrl.IgnoreSSLError = 0;
                    // SSL off sets both schemes to 0.
                    ctrl.RTSPScheme = 0;
                    ctrl.RTSPSchemeAudio = 0;
                }
                //WD41-VMS用復調
                ((Logic.Equipments.Common.WebMediaActiveX)ctrl).SDRecorderMode = 0;

                //暗号化の有無
                if (_equipment.Cipher)
                {
                    //暗号化キーの設定
                    ((Logic.Equipments.Common.WebMediaActiveX)ctrl).SetAESPassword(_equipment.CipherKey);
                }
                else
                {
                    //暗号化キーをクリア
                    ((Logic.Equipments.Common.WebMediaActiveX)ctrl).SetAESPassword("");
                }

                // Logged just before StartLive, so its duration can be read from the next entry.
                APLog.Print(
                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                    "SDPlayComponent webVideoCtrl.StartLive() Start");

                // Timed on its own, so the log separates StartLive from the whole method.
                int startStopWatch = Environment.TickCount;
                // StartLive may move to another UDP port. When it does, the shared port allocator
                // is told, so the next stream does not get the same port.
                int udpPortBeforeStartLive = ctrl.UDPPort;
                // All the settings above are written before this call.
                ctrl.StartLive();
                int udpPortAfterStartLive = ctrl.UDPPort;

                if (udpPortBeforeStartLive != udpPortAfterStartLive)
                {
                    // Called only when the port changed; an unchanged port reports nothing.
                    RandomUdpPort.SetCurPort(udpPortAfterStartLive);
                }

                int endStopWatch = Environment.TickCount;
                endStopWatch -= startStopWatch;

                // Logs StartLive's duration in milliseconds.
                APLog.Print(
                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                    "SDPlayComponent webVideoCtrl.StartLive() End time=" + endStopWatch);

                // The health check is set to CheckOn only after StartLive has returned.
                _equipment.HealthCheckResult = HealthCheckStatus.CheckOn;

                #region 画角変更(予約)
                // Only on a single screen and when the user holds the control command category: if
                // drag zoom is supported or the fixed electronic zoom is on, motion detection and
                // drag zoom are turned off and the VMD area is reset.
                if (screenNumber == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                {
                    // The drag-zoom support check uses the same catalog name and version as the
                    // SD-play check.
                    if (CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version) || activeX[0].FixedEleZoomEnable)
                    {
                        APLog.Print(
                            "CapabilityCamera", APLog.LogLevel.DEBUG,
                            "SDPlayComponent.GoToDate() カメラ操作不可");
                        
                        // Motion detection is turned off on the control, drag zoom on the wrapper,
                        // and the VMD area pattern is reset with fixed arguments.
                        ctrl.VmdEnable = 0;
                        activeX[0].DragZoomEnable = false;
                        ctrl.SetVMDAreaPattern(0, 1, 0, 0);
                    }
                }
                #endregion
                // The wait blocks the calling thread for CameraSDPlayWaitTime milliseconds. It
                // runs only after a successful start.
                Thread.Sleep(ConstantManager.Instance.GetAsInt("CameraSDPlayWaitTime"));
            }
            else
            {
                // Logs the failing result; the method still returns true below.
                APLog.Print(
                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                    "SDPlayComponent ★ログイン失敗=" +
                    _equipment.LogOnInfo.Result);
                // Certificate and HTTPS-refused results raise no event and leave the view in SD
                // playback state. All other logon failures fire a network error event.
                if (_equipment.LogOnInfo.Result == LogOnResult.CertificateErr
                    || _equipment.LogOnInfo.Result == LogOnResult.CertificateErrExpiredDate
                    || _equipment.LogOnInfo.Result == LogOnResult.CertificateErrNameMismatch
                    || _equipment.LogOnInfo.Result == LogOnResult.HttpsConnectionRefused)
                {
                    // Certificate and HTTPS-refused failures are only logged.
                    APLog.Print(
                        "CapabilityCamera", APLog.LogLevel.DEBUG,
                        "SDPlayComponent ★証明書エラーの為イベント発生させずSD再生状態のままとする");
                }
                else
                {
                    //WD41-機器時刻誤差の影響で証明書期限切れ以外はNgエラー
                    _equipment.FireNetworkErrorEvent(
                        NetworkErrorStatus.HttpNgResponse, _equipment.LogOnInfo.Result);
                }
            }

            // Measures from just after the capability check to here, so it covers logon and
            // StartLive.
            stopWatch = Environment.TickCount - stopWatch;
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent.StartLive() End ip=" + _equipment.HostName +
                ", time=" + stopWatch);

            // True is returned even when logon failed. Only the capability check above returns
            // false.
            return true;
        }

        /// <summary>
        /// 逆方向高速再生を行います。
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool st2 = false)
        {

            // Jumping to the end of the recording returns false and does nothing.
            return false;
        }

        // The interface's form (without the second-stream flag).
        bool IPlay.GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // The interface form forwards with st2 false, so it returns false too.
            return GoToLast(activeX, screenNumber, shareMemName, areaNo, memMutex, false);
        }

        /// <summary>
        /// 逆方向高速再生を行います。（4画面以上）
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short GoToLast form returns false as well.
            return false;
        }

        /// <summary>
        /// By人黒画像をスキップする
        /// </summary>
        /// <param name="activeX">WebMedia ActiveX</param>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
            // Returns at once; nothing is skipped on this path.
            return;
        }

        /// <summary>
        /// 任意のstep数で高速再生を行います。
        /// </summary>
        /// <param name="directStep">1～5</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            // The shared-memory name, area and mutex are dropped; the short form does the work.
            return DirectFastPlay(activeX, directStep, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// 任意のstep数で高速再生を行います。
        /// </summary>
        /// <param name="directStep">1～5</param>
        /// <returns>正常に開始できたかどうか。</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType)
        {
            // Logged at entry with the host, before any pause.
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent.FastPlay() Start ip="
                + _equipment.HostName);

            // Same pause rule as FastPlay: only a playing stream is paused.
            if (activeX[0].SDStatus == SdStatus.PlayStatus)
            {
                // 一時停止
                Pause(activeX, screenNumber);
            }

            // The control is used here only to set FastPlayMode.
            AxWebMedia ctrl = (AxWebMedia)activeX[0].AxHost;

            // Null keeps the control's current start date, as in FastPlay.
            AsDateTime asDateTime = null;
            if (activeX[0].FrameDate != null)
            {
                // Rewrapped from GMT with zero offset, like FastPlay, and sent as GMT through the
                // isUTC=true overload.
                asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                APLog.Print(
                    "CapabilityCamera", APLog.LogLevel.DEBUG,
                    "SDPlayComponent.DirectFastPlay() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
            }

            #region directStepルール

            // Only the upper bound is clamped, e.g. 8 becomes 5. A value below 1 is passed to the
            // control as given.
            if (directStep > 5)
            {
                // For example, 8 becomes 5, while 0 stays 0.
                directStep = 5;
            }

            #endregion directStepルール

            // Unlike FastPlay, the step is set directly and does not build on the current speed.
            activeX[0].SDSpeed = directStep;

            // Fast mode 1, as in FastPlay; the speed reaches the control only inside GoToDate.
            ctrl.FastPlayMode = 1;

            // This overload has no sdSearch argument; Tolerance is used.
            return GoToDate(activeX, asDateTime, SdSearchStatus.Tolerance, screenNumber, sdStream, sdDstType);

        }

        /// <summary>
        /// 任意のstep数で逆方向の高速再生を行います。
        /// </summary>
        /// <param name="directStep">1～5</param>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Unlike the other reverse members, this returns true while doing nothing, so callers
            // see success and the stream keeps its state.
            return true;

        }

        /// <summary>
        /// 任意のstep数で逆方向の高速再生を行います。
        /// </summary>
        /// <param name="directStep">1～5</param>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
        {
            // The short form also returns true without touching activeX.
            return true;
        }

        /// <summary>
        /// リバースステップ
        /// (1倍→1/2倍→1/4倍→1/8倍→1/16倍)
        /// </summary>
        public bool StepUp()
        {
            // Step changes return false; speed changes go through FastPlay and DirectFastPlay.
            return false;
        }

        /// <summary>
        /// フォワードステップ
        /// (1倍→2倍→4倍→8倍→16倍)
        /// </summary>
        public bool StepDown()
        {
            // Returns false in the same way.
            return false;
        }

        #endregion
        
        #region IPlay メンバ

        /// <summary>
        /// カメラ再生開始
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="screenNumber"></param>
        /// <param name="shareMemName"></param>
        /// <returns></returns>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // Logged at entry with the host.
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent.StartPlay() Start ip="
                + _equipment.HostName);

            // The control is used only to clear FastPlayMode below.
            AxWebMedia ctrl = (AxWebMedia)activeX[0].AxHost;

            AsDateTime asDateTime = null;
            // The current frame time is kept only when the stream was playing. From any other
            // state, playback restarts without setting a new start date.
            if (activeX[0].SDStatus == SdStatus.PlayStatus)
            {
                // Paused before the frame time is read.
                Pause(activeX, screenNumber);
                // With PlayStatus but no FrameDate, no start date is set either.
                if (activeX[0].FrameDate != null)
                {
                    asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                }
            }

            // Speed 1 and mode 0 make a start play at normal speed even after FastPlay was
            // pressed.
            activeX[0].SDSpeed = 1;

            ctrl.FastPlayMode = 0;

            // Every start searches with Tolerance and goes through the isUTC=true overload.
            return GoToDate(activeX, asDateTime, SdSearchStatus.Tolerance, screenNumber, sdStream, sdDstType);

        }

        /// <summary>
        /// カメラ再生開始
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // This form returns true without starting anything; only the longer form drives
            // GoToDate.
            return true;
        }

        /// <summary>
        /// カメラ再生停止
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="networkErrorStatus"></param>
        /// <param name="shareMemName"></param>
        /// <returns></returns>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, int screenNumber)
        {
            // The shared-memory name, process number and mutex are dropped.
            return StopPlay(activeX, networkErrorStatus, screenNumber);
        }

        /// <summary>
        /// カメラ再生停止
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="networkErrorStatus"></param>
        /// <returns></returns>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber)
        {
            // networkErrorStatus is only logged; the stop steps are the same for every value.
            APLog.Print(
              "CapabilityCamera", APLog.LogLevel.DEBUG,
              "SDPlayComponent.StopPlay() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());

            // Timing starts before the null check.
            int stopWatch = Environment.TickCount;
            if (activeX == null)
            {
                // Only null is tested here, before SDStatus is touched.
                throw new ArgumentNullException("activeX");
            }

            // The status is set to stopped before the control is touched, so it stays stopped even
            // if a control call throws.
            activeX[0].SDStatus = SdStatus.PlayStop;

            // The control must be an AxWebMedia, as in Pause.
            AxWebMedia ctrl = (AxWebMedia)activeX[0].AxHost;

            // Audio sending is stopped before the live stream is stopped.
            ctrl.StopSend();

            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent webVideoCtrl.StopLive() Start");

            int startStopWatch = Environment.TickCount;

            // Timed on its own, like StartLive in GoToDate.
            ctrl.StopLive();

            int endStopWatch = Environment.TickCount;
            endStopWatch -= startStopWatch;

            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent webVideoCtrl.StopLive() End time=" + endStopWatch);

            //VMD検知を初期化。
            ctrl.VmdEnable = 0;
            // The last frame is cleared so a stopped view does not keep showing old video.
            ctrl.ClearImage();

            // The audio status check started in GoToDate is stopped here.
            _equipment.StopAudioStatus();

            // Covers the whole stop, StopLive included.
            stopWatch = Environment.TickCount - stopWatch;

            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "SDPlayComponent.StopPlay() End ip=" + _equipment.HostName +
                ", time=" + stopWatch);

            // True whenever the stop steps return without throwing.
            return true;
        }

        /// <summary>
        /// ヘルスチェック結果明示的指定
        /// </summary>
        /// <param name="HealthCheckResult"></param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            // Logged before the value is written.
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.HealthCheckStatusSet()");

            // GoToDate sets CheckOn after StartLive; this lets a caller set any value, and a
            // LogOnRetry worker on this equipment ends when the value is NG.
            _equipment.HealthCheckResult = HealthCheckResult;
        }

        /// <summary>
        /// マルチキャストでの通信方法を設定します。
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoCtrl ActiveX</param>
        /// <param name="mute">ミュート値 0:On 1:Off</param>
        /// <param name="volume">音量 0～5</param>
        private void SetWebVideoMulticast(AxWebMedia webVideoCtrl, int mute, int volume)
        {
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoMulticast() Start");


            // AccessType is 1 unless a proxy is set, in which case it becomes 2 along with the
            // proxy name and port.
            webVideoCtrl.AccessType = 1;
            if (_equipment.ProxySetting == true)
            {
                // The converted proxy name is passed to the control, not the configured one.
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            webVideoCtrl.ImageFormat = 2;
            webVideoCtrl.RateEstimateMode = 0;
            // The control uses the equipment's HTTP port.
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            // RetryCount -1 and RetryTime 10 come from the class constants. HttpTimeout and
            // MicrophoneVolume in these helpers also reuse ActiveXRetryTime, so changing that
            // constant changes all three.
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            // TransMethod 4 here and in both unicast helpers; the auto-start and DualJPEG helpers
            // use 0.
            webVideoCtrl.TransMethod = 4;
            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
            // Multicast always uses the default storage path; this helper takes no sdStream.
            webVideoCtrl.RTSPPathName = "/Storage";

            // Multicast mode 1, with address and UDP port taken from the logon information.
            webVideoCtrl.MultiCastMode = 1;
            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            // The port key is the PORT_CAMERA constant.
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // Stays empty only when the stream type is None.
            string stream = string.Empty;
            // StreamType.None adds no stream parameter. Stream2 maps to stream=1, Stream3 to
            // stream=2, and every other type to stream=1.
            if (_equipment.StreamType != StreamType.None)
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.Stream2:
                        stream = "&stream=1";
                        break;
                    case StreamType.Stream3:
                        stream = "&stream=2";
                        break;
                    default:
                        stream = "&stream=1";
                        break;
                }
            }

            // The URL joins SSLString, the converted host name, the CGI path, the logon UID and
            // the stream parameter; Stream3, for example, ends it with &stream=2.
            webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid +
                stream;
            webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid +
                stream;
            // The health check carries the same UID and stream parameter as the start and stop
            // URLs.
            webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid +
                stream;
            // The health check interval is 30 in every setup helper.
            webVideoCtrl.HealthCheckTime = (float)30;

            webVideoCtrl.AudioTransSendMethod = 1;
            // Audio send URLs carry the UID but no stream parameter.
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/audio_out";
            // The audio health check uses the same UID.
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.VoiceFormat = 0;    // 音声形式(G.726=0x00, G.711=0x10, μLaw=0x40, ALaw=0x80)
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;   // 音声ビットレート(実効値)
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;   // 音声送信ビットレート(実効値)
            webVideoCtrl.AudioTransMethod = 0;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;   // エラーコントロール
            webVideoCtrl.VoiceBuffer = 500;   // 受信バッファサイズ
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;   // 受信間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;   // 送信間隔
            webVideoCtrl.VoiceSendFormat = 0;   // 送信音声形式(G.726=0x00, G.711=0x10, μLaw=0x40, ALaw=0x80)
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoMulticast() End");
        }

        /// <summary>
        /// マルチキャスト自動起動での通信方法を設定します。
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoCtrl ActiveX</param>
        /// <param name="mute">ミュート値 0:On 1:Off</param>
        /// <param name="volume">音量 0～5</param>
        private void SetWebVideoMulticastAutoStart(AxWebMedia webVideoCtrl, int mute, int volume)
        {
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoMulticastAutoStart() Start");


            webVideoCtrl.AccessType = 1;
            if (_equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            webVideoCtrl.ImageFormat = 2;
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            // TransMethod 0 here, unlike the multicast and unicast helpers.
            webVideoCtrl.TransMethod = 0;

            webVideoCtrl.MultiCastMode = 1;
            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string stream = string.Empty;
            if (_equipment.StreamType != StreamType.None)
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.Stream2:
                        stream = "&stream=1";
                        break;
                    case StreamType.Stream3:
                        stream = "&stream=2";
                        break;
                    default:
                        stream = "&stream=1";
                        break;
                }
            }

            // In auto-start multicast, the H.264 start, stop and health URLs are left empty. Only
            // the audio send URLs are built.
            webVideoCtrl.H264StartUrl = "";
            // With empty H.264 URLs, no video start, stop or health request is built in this mode.
            webVideoCtrl.H264StopUrl = "";
            webVideoCtrl.HealthCheckTime = (float)30;
            webVideoCtrl.HealthCheckUrl = "";

            webVideoCtrl.VoiceFormat = 0;    // 音声形式(G.726=0x00, G.711=0x10, μLaw=0x40, ALaw=0x80)
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;   // 音声ビットレート(実効値)
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;   // 音声送信ビットレート(実効値)
            webVideoCtrl.AudioTransMethod = 0;
            // Audio send uses the AudioUdpPort and OutPort from the logon information and the
            // converted host name.
            webVideoCtrl.AudioTransSendMethod = 0;
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;   // エラーコントロール
            webVideoCtrl.VoiceBuffer = 500;   // 受信バッファサイズ
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;   // 受信間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;   // 送信間隔
            webVideoCtrl.VoiceSendFormat = 0;   // 送信音声形式(G.726=0x00, G.711=0x10, μLaw=0x40, ALaw=0x80)
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            // Set before the RTP send URLs, which read it back.
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            webVideoCtrl.RTPUrl = "";
            webVideoCtrl.RTPStopUrl = "";
            // The URL reads AudioMyPortString and DstUDPPort back from the control, so it must be
            // built after both are set above; unlike the other audio URLs, it also carries the
            // stream parameter.
            webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" 
                + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID="
                + _equipment.LogOnInfo.Uid + "&"
                + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort
                + stream;
            webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" 
                + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID="
                + _equipment.LogOnInfo.Uid + "&"
                + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort
                + stream;
            // The audio health check is left empty in auto-start.
            webVideoCtrl.AudioHealthCheckUrl = "";

            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoMulticastAutoStart() End");
        }

        /// <summary>
        /// 自動ユニキャストでの通信方法を設定します。
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoCtrl ActiveX</param>
        /// <param name="mute">ミュート値 0:On 1:Off</param>
        /// <param name="volume">音量 0～5</param>
        /// <param name="sdStream">SDストリーム</param>
        private void SetWebVideoAutoUnicast(AxWebMedia webVideoCtrl, int mute, int volume, int sdStream)
        {
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoAutoUnicast() Start");


            webVideoCtrl.AccessType = 1;
            if (_equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            // The image format is set only for automatic compression. For other types the control
            // keeps its current ImageFormat.
            if (_equipment.ImageFormat == CompressType.Auto)
            {
                // ImageFormat 2 is written only for Auto compression.
                webVideoCtrl.ImageFormat = 2;
            }
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            // TransMethod 4, as in multicast.
            webVideoCtrl.TransMethod = 4;

            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
            // sdStream 2 plays from the stream-2 storage path. Any other value uses the default
            // storage path.
            if (sdStream == 2)
            {
                // sdStream 2 reads the stream-2 storage path; the StreamType below still sets the
                // URL's stream parameter separately.
                webVideoCtrl.RTSPPathName = "/Storage/h264/stream_2";
            }
            else
            {
                webVideoCtrl.RTSPPathName = "/Storage";
            }
            // Multicast mode 0 for unicast.
            webVideoCtrl.MultiCastMode = 0;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            // OutPort from the logon information is the destination UDP port.
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            webVideoCtrl.MyPortString = PORT_CAMERA;
            // Auto unicast lets the control choose its UDP port (FixUDPPort 0), while manual
            // unicast pins it (FixUDPPort 1). This is the only difference between the two setup
            // methods.
            webVideoCtrl.FixUDPPort = 0;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // The stream parameter comes from _equipment.StreamType, which GoToDate may have just
            // set from the Stream_auto_* keys.
            string stream = string.Empty;
            if (_equipment.StreamType != StreamType.None)
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.Stream2:
                        stream = "&stream=1";
                        break;
                    case StreamType.Stream3:
                        stream = "&stream=2";
                        break;
                    default:
                        stream = "&stream=1";
                        break;
                }
            }

            // Same URL structure as the multicast helper.
            webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid +
                stream;
            webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid +
                stream;
            webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid +
                stream;
            // Health check interval of 30, as in the other helpers.
            webVideoCtrl.HealthCheckTime = (float)30;

            // Audio send method 1 with HTTP send URLs.
            webVideoCtrl.AudioTransSendMethod = 1;
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/audio_out";
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.VoiceFormat = 0;    // 音声形式(G.726=0x00, G.711=0x10, μLaw=0x40, ALaw=0x80)
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;   // 音声ビットレート(実効値)
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;   // 音声送信ビットレート(実効値)
            webVideoCtrl.AudioTransMethod = 0;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;   // エラーコントロール
            webVideoCtrl.VoiceBuffer = 500;   // 受信バッファサイズ
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;   // 受信間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;   // 送信間隔
            webVideoCtrl.VoiceSendFormat = 0;   // 送信音声形式(G.726=0x00, G.711=0x10, μLaw=0x40, ALaw=0x80)
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoAutoUnicast() End");
        }


        /// <summary>
        /// 手動ユニキャストでの通信方法を設定します。
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoCtrl ActiveX</param>
        /// <param name="mute">ミュート値 0:On 1:Off</param>
        /// <param name="volume">音量 0～5</param>
        /// <param name="sdStream">SDストリーム</param>
        private void SetWebVideoManualUnicast(AxWebMedia webVideoCtrl, int mute, int volume, int sdStream)
        {
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoManualUnicast() Start");


            webVideoCtrl.AccessType = 1;
            if (_equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            // ImageFormat 2 is written here for any compression type, unlike auto unicast, which
            // writes it only for Auto.
            webVideoCtrl.ImageFormat = 2;
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            webVideoCtrl.TransMethod = 4;

            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
            // The storage path follows sdStream, as in auto unicast.
            if (sdStream == 2)
            {
                webVideoCtrl.RTSPPathName = "/Storage/h264/stream_2";
            }
            else
            {
                webVideoCtrl.RTSPPathName = "/Storage";
            }
            webVideoCtrl.MultiCastMode = 0;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            webVideoCtrl.MyPortString = PORT_CAMERA;
            // The pinned UDP port is the other setting that differs from auto unicast.
            webVideoCtrl.FixUDPPort = 1;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string stream = string.Empty;
            if (_equipment.StreamType != StreamType.None)
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.Stream2:
                        stream = "&stream=1";
                        break;
                    case StreamType.Stream3:
                        stream = "&stream=2";
                        break;
                    default:
                        stream = "&stream=1";
                        break;
                }
            }

            // Same URL structure as the auto-unicast helper.
            webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid +
                stream;
            webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid +
                stream;
            webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid +
                stream;
            webVideoCtrl.HealthCheckTime = (float)30;

            webVideoCtrl.AudioTransSendMethod = 1;
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/audio_out";
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.VoiceFormat = 0;    // 音声形式(G.726=0x00, G.711=0x10, μLaw=0x40, ALaw=0x80)
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;   // 音声ビットレート(実効値)
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;   // 音声送信ビットレート(実効値)
            webVideoCtrl.AudioTransMethod = 0;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;   // エラーコントロール
            webVideoCtrl.VoiceBuffer = 500;   // 受信バッファサイズ
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;   // 受信間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;   // 送信間隔
            webVideoCtrl.VoiceSendFormat = 0;   // 送信音声形式(G.726=0x00, G.711=0x10, μLaw=0x40, ALaw=0x80)
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoManualUnicast() End");
        }

        /// <summary>
        /// DualJPEGでの通信方法を設定します。
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoCtrl ActiveX</param>
        /// <param name="mute">ミュート値 0:On 1:Off</param>
        /// <param name="volume">音量 0～5</param>
        /// <param name="screenNumber">画面分割数</param>
        private void SetWebVideoDualJPEG(AxWebMedia webVideoCtrl, int mute, int volume, int screenNumber)
        {
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoDualJPEG() Start");

            webVideoCtrl.AccessType = 1;
            if (_equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            // ImageFormat 0 here, where the other helpers write 2.
            webVideoCtrl.ImageFormat = 0;
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            // TransMethod 0 in DualJPEG.
            webVideoCtrl.TransMethod = 0;

            webVideoCtrl.MultiCastMode = 0;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            // The port key here is the literal PORT, not the PORT_CAMERA constant.
            webVideoCtrl.MyPortString = "PORT";
            webVideoCtrl.FixUDPPort = 0;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            #region 解像度
            // Set on every branch below to a numeric width string.
            string resolution;
            // For the 3M/2M resolution type, the size comes from the per-layout JPEG constants and
            // is then checked against the camera's supported list. Any other capture mode uses 320
            // for 9–64 screens and 640 otherwise.
            switch (_equipment.JpegResolution)
            {
                case ResolutionType.UXGA_3M_FHD_2M:
                    #region 解像度取得

                    // Mode3 reads the JPEG_3M_* constants and Mode13 the JPEG_1.3M_* constants;
                    // any other capture mode uses fixed widths.
                    if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode3)
                    {
                        switch (screenNumber)
                        {
                            case 1:
                                // Each constant holds a name that ChangeJpegResolution turns into
                                // a width; an unknown name throws.
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_1);
                                break;
                            case 2:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_2);
                                break;
                            case 4:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_4);
                                break;
                            case 5:
                                // The layout is read by casting the control itself to
                                // IVideoActiveX, not from the activeX array used elsewhere; the
                                // cast throws if the control does not implement it.
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_5_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_5_S);
                                }
                                break;
                            case 6:
                                // Six screens: Half reads 6l, a split other than horizontal reads
                                // the plain 6 key, and horizontal reads 6s.
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6_L);
                                }
                                else if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Horizontal)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6_S);
                                }
                                break;
                            case 9:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_9);
                                break;
                            case 12:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_12);
                                break;
                            case 16:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_16);
                                break;
                            case 25:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_25);
                                break;
                            case 36:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_36);
                                break;
                            case 49:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_49);
                                break;
                            case 64:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_64);
                                break;
                            // Three screens: Half reads 3l, or 3v for a vertical split, and Auto
                            // reads 3s.
                            case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Vertical)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_S);
                                }
                                break;
                            // Seven screens follow the same Half and vertical rule as three.
                            case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Vertical)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_S);
                                }
                                break;
                            // Ten and thirteen screens choose by layout only.
                            case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_10_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_10_S);
                                }
                                break;
                            case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_13_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_13_S);
                                }
                                break;
                            default:
                                // A screen count with no JPEG constant throws ArgumentException.
                                throw new ArgumentException("screenNumberError");
                        }
                        // JpegResolution範囲確認処理
                        resolution = CheckJpegResolutionRange(resolution);
                    }
                    else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode13)
                    {
                        switch (screenNumber)
                        {
                            case 1:
                                // The 1.3M set has the same screen cases and layout rules as the
                                // 3M set.
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_1);
                                break;
                            case 2:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_2);
                                break;
                            case 4:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_4);
                                break;
                            case 5:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_5_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_5_S);
                                }
                                break;
                            case 6:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6_L);
                                }
                                else if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Horizontal)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6_S);
                                }
                                break;
                            case 9:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_9);
                                break;
                            case 12:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_12);
                                break;
                            case 16:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_16);
                                break;
                            case 25:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_25);
                                break;
                            case 36:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_36);
                                break;
                            case 49:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_49);
                                break;
                            case 64:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_64);
                                break;
                            case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Vertical)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_S);
                                }
                                break;
                            case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Vertical)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_S);
                                }
                                break;
                            case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_10_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_10_S);
                                }
                                break;
                            case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Half)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_13_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_13_S);
                                }
                                break;
                            default:
                                // A screen count with no 1.3M constant throws, as in the 3M set.
                                throw new ArgumentException("screenNumberError");
                        }
                        // JpegResolution範囲確認処理
                        resolution = CheckJpegResolutionRange(resolution);
                    }
                    else
                    {
                        // Other capture modes need no constants. For example, 9 screens give 320,
                        // while 12 is not listed and gives 640.
                        switch (screenNumber)
                        {
                            case 9:
                            case 16:
                            case 25:
                            case 36:
                            case 49:
                            case 64:
                                //9～64分割時は320
                                resolution = "320";
                                break;

                            default:
                                //それ以外は640
                                resolution = "640";
                                break;
                        }
                    }
                    #endregion

                    break;
                // Fixed resolution types map straight to a width with no range check; for example,
                // HD_720 gives 800.
                case ResolutionType.UXGA:
                    resolution = "2048";
                    break;
                case ResolutionType.XGA:
                case ResolutionType.Custom:
                case ResolutionType.SXGA:
                    resolution = "1280";
                    break;
                case ResolutionType.HD_720:
                    resolution = "800";
                    break;
                case ResolutionType.VGA:
                case ResolutionType.SDTV:
                case ResolutionType.VGA_1000:
                case ResolutionType.VGA_1000_4_3:
                case ResolutionType.VGA_1000_16_9:
                case ResolutionType.VGA_S:
                    resolution = "640";
                    break;
                case ResolutionType.QVGA:
                case ResolutionType.QVGA_1000:
                case ResolutionType.QVGA_100:
                    resolution = "320";
                    break;
                case ResolutionType.FHD_1080:
                    resolution = "1920";
                    break;
                // Any other resolution type gives 640.
                default:
                    resolution = "640";
                    break;
            }
            #endregion

            // Int32.Parse is safe here because every branch above sets resolution to a numeric
            // string.
            var livefRate = FrameRateCalculation.GetCameraLiveRate(screenNumber, _equipment.AllFrameRate,
                Int32.Parse(resolution), _equipment.JpegFrameRate);

            // MaxViewRate 0, as in the other helpers.
            webVideoCtrl.MaxViewRate = 0;
            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent CapabilityCameraLiveRate=" + livefRate + "Resolution=" + resolution);

            // The rate is divided by 100 for the URL, e.g. 150 becomes 1.5. The explicit culture
            // fixes the decimal separator to a point.
            float uriLiveRate = livefRate / 100f;

            // For example, a rate of 150 and resolution 640 give framerate=1.5&resolution=640
            // after the UID.
            webVideoCtrl.JPEGPushUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/jpeg?connect=start&UID=" + _equipment.LogOnInfo.Uid +
                "&framerate=" + uriLiveRate.ToString(new CultureInfo("ja-JP")) + "&resolution=" + resolution;
            // The stop URL carries only the UID.
            webVideoCtrl.JPEGPushStopUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/jpeg?connect=stop&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HealthCheckTime = (float)30;

            webVideoCtrl.VoiceFormat = 0;
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            // Audio transfer method 1 here, where the other helpers use 0.
            webVideoCtrl.AudioTransMethod = 1;
            webVideoCtrl.AudioTransSendMethod = 1;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            
            // DualJPEG also sets HTTP audio receive URLs with mode=in, which the other helpers do
            // not set.
            webVideoCtrl.HTTPPushUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPPushStopUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" +
                _equipment.LogOnInfo.Uid;
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio_out";

            APLog.Print(
                "CapabilityCamera", APLog.LogLevel.DEBUG,
                "LiveComponent.SetWebVideoDualJPEG() End");
        }

        /// <summary>
        /// 解像度を変換する。
        /// </summary>
        /// <param name="resolution">解像度</param>
        private string ChangeJpegResolution(string resolution)
        {
            string newResolution;

            // Each resolution name maps to a pixel width, e.g. "VGA" to "640". An unknown name
            // throws ArgumentNullException with this message, not a plain ArgumentException.
            switch (resolution)
            {
                // Names map to widths: QVGA 320, VGA 640, SVGA 800, SXVGA 1280, QXGA 2048, FHD
                // 1920. The match is exact and case-sensitive, so vga throws.
                case "QVGA":
                    {
                        newResolution = "320";
                        break;
                    }
                case "VGA":
                    {
                        newResolution = "640";
                        break;
                    }
                case "SVGA":
                    {
                        newResolution = "800";
                        break;
                    }
                case "SXVGA":
                    {
                        newResolution = "1280";
                        break;
                    }
                case "QXGA":
                    {
                        newResolution = "2048";
                        break;
                    }
                case "FHD":
                    {
                        newResolution = "1920";
                        break;
                    }
                default:
                    {
                        throw new ArgumentNullException("JpegResolutionError");
                    }
            }
            // Returns a numeric width string.
            return newResolution;
        }

        /// <summary>
        /// 解像度で指定された値が範囲内かチェックする。
        /// </summary>
        /// <param name="resolution">解像度</param>
        private string CheckJpegResolutionRange(string resolution)
        {
            // 640 is returned when the camera's supported types have no width equal to the
            // request, or when the list is empty.
            string newResolution = "640";
            // The supported list is looked up from catalog name and version on each call.
            var resolutionTypes = CapabilityInfoCommon.GetResolutionTypes(_equipment.DispCatalogName, _equipment.Version);
            foreach (var r in resolutionTypes)
            {
                string compar;
                // The width table matches the fixed-type table in SetWebVideoDualJPEG. For
                // example, a request for 2048 on a camera that offers only VGA and QVGA returns
                // 640.
                switch (r)
                {
                    case ResolutionType.UXGA:
                        compar = "2048";
                        break;
                    case ResolutionType.XGA:
                    case ResolutionType.SXGA:
                    case ResolutionType.Custom:
                        compar = "1280";
                        break;
                    case ResolutionType.HD_720:
                        compar = "800";
                        break;
                    case ResolutionType.VGA:
                    case ResolutionType.VGA_1000:
                    case ResolutionType.VGA_1000_4_3:
                    case ResolutionType.VGA_1000_16_9:
                    case ResolutionType.VGA_S:
                    case ResolutionType.SDTV:
                        compar = "640";
                        break;
                    case ResolutionType.QVGA:
                    case ResolutionType.QVGA_1000:
                    case ResolutionType.QVGA_100:
                        compar = "320";
                        break;
                    case ResolutionType.FHD_1080:
                        compar = "1920";
                        break;
                    default:
                        compar = string.Empty;
                        break;
                }

                // The first supported type whose width matches ends the loop. Types with no width
                // mapping are skipped.
                if (!string.IsNullOrEmpty(compar) && resolution == compar)
                {
                    newResolution = resolution;
                    break;
                }
            }
            // Returns either the requested width or 640.
            return newResolution;
        }

        /// <summary>
        /// カメラ再生開始
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="screenNumber"></param>
        /// <param name="shareMemName"></param>
        /// <param name="areaNo"></param>
        /// <param name="memMutex"></param>
        /// <returns></returns>
        public bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool st2 = false)
        {
            // Recovery playback returns false and does nothing.
            return false;
        }

        #endregion
    }
}
