/*
 * Plays recordings from a camera's SD card in one ActiveX video area and steers that playback. The
 * navigation calls (FastPlay, DirectFastPlay, Jump, BackJump, StartPlay and the GoToDate that
 * takes shared-memory arguments) pause a running stream, take or work out a start time, and set
 * the speed and fast-play mode. All of them end in the seven-argument GoToDate, which checks the
 * model, picks the stream, logs on, converts the start time, configures delivery, audio, decode
 * size, credentials and encryption, and then calls StartLive. State is shared through activeX[0]:
 * SDStatus is 1 from GoToDate until StopPlay sets it to 0, SDSpeed carries the speed into
 * GoToDate, and FrameDate supplies the current position. Along the way the code reads and writes
 * the equipment's StreamType and LogOnInfo. Reverse play, reverse fast play, frame play, skip,
 * step, go-to-last and recovery members do nothing and return a fixed value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// [CameraH265] SD再生専用コンポーネント
    /// </summary>
    public class SDPlayComponent : IPlay, ICommand
    {
        #region ===Field Member===
        /// <summary>
        /// カメラのポート
        /// </summary>
        private const string PORT_CAMERA = "my_port";

        /// <summary>
        /// アクティブX再接続回数(-1:無限)
        /// </summary>
        public const int ActiveXRetryCount = -1;

        /// <summary>
        /// アクティブX再接続時間[秒]
        /// </summary>
        public const int ActiveXRetryTime = 10;

        /// <summary>
        /// 機能権限のカテゴリタイプ定数指定(オーディオ)
        /// </summary>
        private const string CATEGORY_TYPE_AUDIO = "audio";

        /// <summary>
        /// 機能権限のカテゴリタイプ定数指定(コントロール)
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>
        /// ログインで使用する機器インスタンス
        /// </summary>
        private CameraH265Component _equipment;

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_1 = ConstantManager.Instance.GetAsString("JPEG_1.3M_1");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_2 = ConstantManager.Instance.GetAsString("JPEG_1.3M_2");

        /// <summary>
        /// JPEGのアスペクト:1.3M 4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_4 = ConstantManager.Instance.GetAsString("JPEG_1.3M_4");

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1~4:3 8面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_5_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_5s");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9~4:3 8面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_5_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_5l");

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1~4:3 8面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_6_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_6s");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9~4:3 8面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_6_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_6l");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_6 = ConstantManager.Instance.GetAsString("JPEG_1.3M_6");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_9 = ConstantManager.Instance.GetAsString("JPEG_1.3M_9");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_12 = ConstantManager.Instance.GetAsString("JPEG_1.3M_12");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_16 = ConstantManager.Instance.GetAsString("JPEG_1.3M_16");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_25 = ConstantManager.Instance.GetAsString("JPEG_1.3M_25");

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1~16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_36 = ConstantManager.Instance.GetAsString("JPEG_1.3M_36");

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1~16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_49 = ConstantManager.Instance.GetAsString("JPEG_1.3M_49");

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1~16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_64 = ConstantManager.Instance.GetAsString("JPEG_1.3M_64");

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1 3面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_3_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_3s");

        /// <summary>
        /// JPEGのアスペクト:1.3M 4:3 3面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_3_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_3l");

        /// <summary>
        /// JPEGのアスペクト:1.3M 9:16 3面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_3_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_3v");

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1 7面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_7_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_7s");

        /// <summary>
        /// JPEGのアスペクト:1.3M 4:3 7面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_7_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_7l");

        /// <summary>
        /// JPEGのアスペクト:1.3M 9:16 7面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_7_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_7v");

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1~4:3 10面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_10_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_10s");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9~4:3 10面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_10_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_10l");

        /// <summary>
        /// JPEGのアスペクト:1.3M 1:1~4:3 13面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_13_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_13s");

        /// <summary>
        /// JPEGのアスペクト:1.3M 16:9~4:3 13面
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_13_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_13l");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_1 = ConstantManager.Instance.GetAsString("JPEG_3M_1");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_2 = ConstantManager.Instance.GetAsString("JPEG_3M_2");

        /// <summary>
        /// JPEGのアスペクト:3M 4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_4 = ConstantManager.Instance.GetAsString("JPEG_3M_4");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1~4:3 8面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_5_S = ConstantManager.Instance.GetAsString("JPEG_3M_5s");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9~4:3 8面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_5_L = ConstantManager.Instance.GetAsString("JPEG_3M_5l");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1~4:3 8面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_6_S = ConstantManager.Instance.GetAsString("JPEG_3M_6s");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9~4:3 8面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_6_L = ConstantManager.Instance.GetAsString("JPEG_3M_6l");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_6 = ConstantManager.Instance.GetAsString("JPEG_3M_6");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_9 = ConstantManager.Instance.GetAsString("JPEG_3M_9");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_12 = ConstantManager.Instance.GetAsString("JPEG_3M_12");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_16 = ConstantManager.Instance.GetAsString("JPEG_3M_16");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_25 = ConstantManager.Instance.GetAsString("JPEG_3M_25");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1~16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_36 = ConstantManager.Instance.GetAsString("JPEG_3M_36");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1~16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_49 = ConstantManager.Instance.GetAsString("JPEG_3M_49");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1~16:9~4:3
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_64 = ConstantManager.Instance.GetAsString("JPEG_3M_64");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1 3面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_3_S = ConstantManager.Instance.GetAsString("JPEG_3M_3s");

        /// <summary>
        /// JPEGのアスペクト:3M 4:3 3面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_3_L = ConstantManager.Instance.GetAsString("JPEG_3M_3l");

        /// <summary>
        /// JPEGのアスペクト:3M 9:16 3面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_3_V = ConstantManager.Instance.GetAsString("JPEG_3M_3v");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1 7面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_7_S = ConstantManager.Instance.GetAsString("JPEG_3M_7s");

        /// <summary>
        /// JPEGのアスペクト:3M 4:3 7面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_7_L = ConstantManager.Instance.GetAsString("JPEG_3M_7l");

        /// <summary>
        /// JPEGのアスペクト:3M 9:16 7面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_7_V = ConstantManager.Instance.GetAsString("JPEG_3M_7v");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1~4:3 10面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_10_S = ConstantManager.Instance.GetAsString("JPEG_3M_10s");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9~4:3 10面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_10_L = ConstantManager.Instance.GetAsString("JPEG_3M_10l");

        /// <summary>
        /// JPEGのアスペクト:3M 1:1~4:3 13面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_13_S = ConstantManager.Instance.GetAsString("JPEG_3M_13s");

        /// <summary>
        /// JPEGのアスペクト:3M 16:9~4:3 13面
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_13_L = ConstantManager.Instance.GetAsString("JPEG_3M_13l");
        #endregion ===Field Member===

        #region ===Method===
        /// <summary>
        /// 初期化を行います
        /// </summary>
        /// <param name="equipment">使用する機器リソースのインスタンス</param>
        public SDPlayComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any other equipment type. Every other
            // member reads the camera's host, credentials, codec, stream type and logon state
            // through this field, so the component can only be built for a CameraH265Component.
            _equipment = (CameraH265Component)equipment;
        }

        /// <summary>
        /// SD再生(逆方向)を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber)
        {
            // Reverse playback does nothing here. It reports failure at once, without touching the
            // control or SDStatus.
            return false;
        }

        /// <summary>
        /// SD再生(逆方向)を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short form of reverse playback also leaves the area untouched and answers false,
            // so neither overload ever starts a stream.
            return false;
        }

        /// <summary>
        /// 一時停止を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // The shared-memory name, area number and mutex are not used. The call goes to the
            // two-argument Pause, which does the argument checks and the actual pause.
            return this.Pause(activeX, screenNumber);
        }

        /// <summary>
        /// 一時停止を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber)
        {
            // The debug trace is written before the argument checks, so a call with a null array
            // still leaves a trace line naming the camera's host.
            APLog.Print(
                           "CameraH265",
                           APLog.LogLevel.Debug,
                           "SDPlayComponent.Pause() Start" +
                           " ip=" + _equipment.HostName);

            // Only single-area playback is handled. The array must be non-null and hold exactly
            // one element, or the caller gets an ArgumentNullException or an ArgumentException
            // ("ActiveXLengthError").
            if (activeX == null) { throw new ArgumentNullException("activeX"); }
            if (activeX.Length != 1) { throw new ArgumentException("ActiveXLengthError"); }

            ((AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost).Pause();
            // Once the control's Pause has been called, the method reports success. It does not
            // change SDStatus, so callers that pause and then read SDStatus still see the state
            // from before the pause.
            return true;
        }

        /// <summary>
        /// SD早送りを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="sdStream">SDストリーム種別</param>
        /// <param name="sdDstType">SDストリーム種別</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo
            , System.Threading.Mutex memMutex, int sdStream, int sdDstType)
        {
            // The shared-memory name, area number and mutex are dropped. Speed stepping and the
            // restart happen in the four-argument FastPlay.
            return this.FastPlay(activeX, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// SD早送りを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="sdStream">SDストリーム種別</param>
        /// <param name="sdDstType">SDストリーム種別</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType)
        {
            // The host logged here is HostName, while the stream itself is set up against
            // ConvertedHostName in the SetWebVideo methods.
            APLog.Print(
                           "CameraH265",
                           APLog.LogLevel.Debug,
                           "SDPlayComponent.FastPlay() Start" +
                           " ip=" + _equipment.HostName);

            // SDStatus is 1 while GoToDate's playback is active, and StopPlay sets it back to 0. A
            // running stream is paused first, so the restart below begins from a paused control.
            // activeX is indexed before any null check, so a null array ends here with a
            // NullReferenceException.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The area's AxHost must be the web media control. Any other host type makes this cast
            // throw before speed or mode are changed.
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // この時点で保持しているフレームの日付の情報をローカル変数へ設定する
            AsDateTime frameDate = null;
            // The frame date is taken whether or not playback is running, unlike Jump. With no
            // frame date, GoToDate receives null, and RTSPPlayStartDate keeps whatever value it
            // had before.
            if (activeX[0].FrameDate != null)
            {
                // A new AsDateTime is built from the GMT part of the frame date, with 0 and false
                // as the other arguments. This is the same form DirectFastPlay and StartPlay use,
                // and the six-argument GoToDate will send it as GMT.
                frameDate = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                // LocalTime is logged only for tracing. The value that reaches the camera is the
                // GMT part, because the six-argument GoToDate passes isUTC as true.
                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.FastPlay() Get FrameDate OK FrameDate = " + frameDate.LocalTime);
            }

            // 画像の表示速度を指定する
            if (activeX[0].SDSpeed == 0)
            {
                // A speed of 0 (never set) is treated as 1 before the step below, so the first
                // fast-forward from a fresh area goes to speed 2, not 1.
                activeX[0].SDSpeed = 1;
            }
            // Each call raises the speed by one. Starting from normal speed 1, repeated calls give
            // 2, 3, 4 and 5.
            activeX[0].SDSpeed++;
            // The speed is capped at 5. A sixth press at speed 5 would compute 6, which is put
            // back to 5, so pressing on at the top keeps it there.
            if (activeX[0].SDSpeed > 5)
            {
                activeX[0].SDSpeed = 5;
            }
            // Fast mode, together with SDSpeed (passed to the control's FastPlay property inside
            // GoToDate), decides how fast the restarted stream runs.
            webVideoCtrl.FastPlayMode = (int)FastPlayMode.Fast;

            // The search direction is always After, whatever the caller wanted. The six-argument
            // GoToDate then forces isUTC to true.
            return this.GoToDate(activeX, frameDate, SdSearchStatus.After, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// SD早戻しを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo
            , System.Threading.Mutex memMutex)
        {
            // Reverse fast play is not offered by this component. The call changes nothing and
            // reports failure.
            return false;
        }

        /// <summary>
        /// SD早戻しを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short reverse-fast-play overload likewise returns false without touching the
            // area.
            return false;
        }

        /// <summary>
        /// 静止画順再生を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber)
        {
            // Forward frame-by-frame playback is not performed. The shared-memory overload answers
            // false at once.
            return false;
        }

        /// <summary>
        /// 静止画順再生を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool FramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short frame-play overload also only answers false.
            return false;
        }

        /// <summary>
        /// 静止画逆再生を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber)
        {
            // Reverse frame playback is not performed. The call returns false with no side
            // effects.
            return false;
        }

        /// <summary>
        /// 静止画逆再生を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short reverse frame-play overload gives the same fixed false.
            return false;
        }

        /// <summary>
        /// コマ送りを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Frame skipping is not performed. Callers get false, and SDStatus and SDSpeed are
            // left as they were.
            return false;
        }

        /// <summary>
        /// コマ送りを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short skip overload likewise returns false without any action.
            return false;
        }

        /// <summary>
        /// コマ送り(逆)を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Reverse frame skipping is not performed. The shared-memory overload returns false.
            return false;
        }

        /// <summary>
        /// コマ送り(逆)を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short reverse skip overload returns false and changes nothing.
            return false;
        }

        /// <summary>
        /// ジャンプを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="interval">ジャンプ値</param>
        /// <param name="sdSearch">SD再生検索方法</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        /// <param name="sdDstType">録画先SDストリーム種別</param>
        /// <param name="st2">SDストリーム2対応状態</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Jump(IVideoActiveX[] activeX, System.TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex
            , int screenNumber, int sdStream, int sdDstType
            , bool st2 = false)
        {
            // The shared-memory name, area, mutex and st2 flag are dropped. Only the interval,
            // stream and daylight-saving type reach the working overload.
            return this.Jump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// ジャンプを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="interval">ジャンプ値</param>
        /// <param name="sdSearch">SD再生検索方法</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        /// <param name="sdDstType">録画先SDストリーム種別</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Jump(IVideoActiveX[] activeX, System.TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // This trace marks the start of a jump, before any pause or date arithmetic.
            APLog.Print(
                           "CameraH265",
                           APLog.LogLevel.Debug,
                           "SDPlayComponent.Jump() Start" +
                           " ip=" + _equipment.HostName);

            // Pausing here does not clear SDStatus, so the check a few lines below still sees 1
            // when the stream was running before the jump.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The cast happens before the frame date is computed, so a wrong host type fails
            // before any state on the area changes.
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // この時点で保持しているフレームの日付の情報からジャンプ値分ずらしたローカル変数を生成する
            AsDateTime frameDate = null;
            // The jump target exists only when playback was running and a frame date is known.
            // Otherwise frameDate stays null and GoToDate restarts without setting a new start
            // date.
            if (activeX[0].SDStatus == 1 && activeX[0].FrameDate != null)
            {
                // AsDateTime.LocalTimeは DateTime.LocalTimeではないのでAddSecondを使う際はGMTを使わなくてはいけない
                frameDate = new AsDateTime(activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds), 0, false);
                // The interval is added to the GMT value. For example, a frame at 10:00:00 GMT
                // with a 30-second interval gives a target of 10:00:30 GMT, which is logged as
                // local time here.
                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.Jump() Get FrameDate OK FrameDate = " + frameDate.LocalTime);
            }

            // speedを初期化
            activeX[0].SDSpeed = 1;
            // FastPlayモードを初期化
            webVideoCtrl.FastPlayMode = (int)FastPlayMode.Normal;

            // The sdSearch argument is not passed on. The restart always searches After, and the
            // speed and mode set just above (1 and Normal) undo any earlier fast-forward.
            return this.GoToDate(activeX, frameDate, SdSearchStatus.After, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// ジャンプ(逆)を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="interval">ジャンプ値</param>
        /// <param name="sdSearch">SD再生検索方法</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        /// <param name="sdDstType">録画先SDストリーム種別</param>
        /// <param name="st2">SDストリーム2対応状態</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackJump(IVideoActiveX[] activeX, System.TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex
            , int screenNumber, int sdStream, int sdDstType
            , bool st2 = false)
        {
            // The shared-memory name, area, mutex and st2 are ignored. The reverse jump runs in
            // the six-argument BackJump.
            return this.BackJump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// ジャンプ(逆)を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="interval">ジャンプ値</param>
        /// <param name="sdSearch">SD再生検索方法</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        /// <param name="sdDstType">録画先SDストリーム種別</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BackJump(IVideoActiveX[] activeX, System.TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // This trace marks the start of a reverse jump, before the pause.
            APLog.Print(
                           "CameraH265",
                           APLog.LogLevel.Debug,
                           "LiveComponent.BackJump() Start" +
                           " ip=" + _equipment.HostName);

            // Pause leaves SDStatus unchanged, so the test below still reflects whether playback
            // was running before this call.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The host is cast to the web media control so the fast-play mode can be reset further
            // down.
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // この時点で保持しているフレームの日付の情報からジャンプ値分ずらしたローカル変数を生成する
            AsDateTime frameDate = null;
            // As in Jump, a target is made only for a running stream with a known frame date.
            // Otherwise null goes to GoToDate and no start date is set.
            if (activeX[0].SDStatus == 1 && activeX[0].FrameDate != null)
            {
                // AsDateTime.LocalTimeは DateTime.LocalTimeではないのでAddSecondを使う際はGMTを使わなくてはいけない
                frameDate = new AsDateTime(activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds * -1), 0, false);
                // The interval is subtracted by multiplying it by -1. A frame at 10:00:00 GMT with
                // a 30-second interval moves back to 09:59:30 GMT.
                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.BackJump() Get FrameDate OK FrameDate = " + frameDate.LocalTime);
            }

            // speedを初期化
            activeX[0].SDSpeed = 1;
            // FastPlayモードを初期化
            webVideoCtrl.FastPlayMode = (int)FastPlayMode.Normal;

            // A reverse jump still restarts with SdSearchStatus.After, at normal speed and in
            // Normal mode, from the earlier time.
            return this.GoToDate(activeX, frameDate, SdSearchStatus.After, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// VMSサーバーに表示位置を指定して再生を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="asDateTime">表示する時間(null可)</param>
        /// <param name="sdSearch">SD再生検索方法</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        /// <param name="sdDstType">録画先SDストリーム種別</param>
        /// <param name="st2">SDストリーム2対応状態</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GoToDate(IVideoActiveX[] activeX, FW.DateLib.AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex
            , int sdStream, int sdDstType
            , bool st2 = false)
        {
            // This overload takes an explicit start time, which may be null, and a search mode.
            // The shared-memory name, area and mutex are not used.
            APLog.Print(
                           "CameraH265",
                           APLog.LogLevel.Debug,
                           "SDPlayComponent.GoToDate() Start" +
                           " ip=" + _equipment.HostName);

            // activeX is indexed before the guards in the seven-argument GoToDate, so a null array
            // here fails with NullReferenceException.
            if (activeX[0].SDStatus == 1)
            {
                // 停止する
                this.Pause(activeX, screenNumber);
            }

            // After the cast, speed goes back to 1 and the mode to Normal, so a jump to a date
            // never keeps a fast-forward rate. The caller's sdSearch is passed on unchanged,
            // unlike in the jump methods.
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // speedを初期化
            activeX[0].SDSpeed = 1;
            // FastPlayモードを初期化
            webVideoCtrl.FastPlayMode = (int)FastPlayMode.Normal;
            // 再生する
            return this.GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// VMSサーバーに表示位置を指定して再生を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="asDateTime">表示する時間(null可)</param>
        /// <param name="sdSearch">SD再生検索方法</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        /// <param name="sdDstType">録画先SDストリーム種別</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GoToDate(IVideoActiveX[] activeX, FW.DateLib.AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // isUTC is true, so the seven-argument GoToDate sends the GMT part of asDateTime as
            // the start date and does not ask the camera for its time-zone settings.
            return this.GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// VMSサーバーに表示位置を指定して再生を行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="asDateTime">表示する時間(null可)</param>
        /// <param name="sdSearch">SD再生検索方法</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        /// <param name="sdDstType">録画先SDストリーム種別</param>
        /// <param name="isUTC">UTC指定可否</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GoToDate(IVideoActiveX[] activeX, FW.DateLib.AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType, bool isUTC)
        {
            // The same trace text as the shared-memory overload is used, so a chain of calls logs
            // two GoToDate starts.
            APLog.Print(
                           "CameraH265",
                           APLog.LogLevel.Debug,
                           "SDPlayComponent.GoToDate() Start" +
                           " ip=" + _equipment.HostName);

            // Models that the capability table does not list for SD playback, by catalog name and
            // version, are refused before the area or SDStatus is touched. This is the only place
            // the method returns false.
            if (!CapabilityInfoCommon.CheckSDPlay(_equipment.DispCatalogName, _equipment.Version))
            {
                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() This Camera does not support.  DispCatalogName = " + _equipment.DispCatalogName + ", Version = " + _equipment.Version);
                // Returning false here leaves SDStatus, the stream type and the logon state as
                // they were.
                return false;
            }

            // The tick count at entry feeds the total time logged at the end. Subtracting two
            // TickCount values still gives the right span after the counter wraps, as long as the
            // span is short.
            int beginTick = Environment.TickCount;

            // The argument checks come after the capability test, so an unsupported model gets
            // false even when activeX is null.
            if (activeX == null) { throw new ArgumentNullException("activeX"); }
            if (activeX.Length != 1) { throw new ArgumentException("ActiveXLengthError"); }

            // SDStatus is set to 1 before stream selection and logon. It stays 1 when an exception
            // is thrown below or when logon fails, until StopPlay sets it to 0.
            activeX[0].SDStatus = 1;

            #region    ===変換ストリームタイプの指定===
            // The stream is chosen automatically only when the camera's base stream type is
            // StreamType1. For other base types, the equipment's StreamType keeps its current
            // value.
            if (this._equipment.BaseStreamType == StreamType.StreamType1)
            {
                // Every constant lookup and the screen-number check sit in this try. A missing key
                // or an unlisted screen number, which throws ArgumentException, is caught below
                // and turned into the RateType fallback rather than reaching the caller.
                try
                {
                    // For MPEG-4 images the keys are "Stream_auto_<split>". The H.265 branch below
                    // uses the same keys with an "H265_" prefix.
                    if (this._equipment.ImageFormat == CompressType.Mpeg4)
                    {
                        switch (screenNumber)
                        {
                            case 1:
                                // The configured value is shifted by one before the cast to
                                // StreamType. After the switch, the result must be StreamType2 or
                                // StreamType3, or the check after the catch throws.
                                int streamAuto1 = ConstantManager.Instance.GetAsInt("Stream_auto_1");
                                // Writing StreamType on the equipment is what later picks the
                                // "&stream=" parameter in the SetWebVideo methods.
                                this._equipment.StreamType = (StreamType)(streamAuto1 + 1);
                                break;
                            // A two-area split reads its own key, in the same value-plus-one form
                            // as the single-area case.
                            case 2:
                                int streamAuto2 = ConstantManager.Instance.GetAsInt("Stream_auto_2");
                                this._equipment.StreamType = (StreamType)(streamAuto2 + 1);
                                break;
                            // The four-area split has a single key, whatever the layout.
                            case 4:
                                int streamAuto3 = ConstantManager.Instance.GetAsInt("Stream_auto_4");
                                this._equipment.StreamType = (StreamType)(streamAuto3 + 1);
                                break;
                            // For five areas the key depends on the layout. FIVE1 reads the "5s"
                            // key and FIVE2 the "5l" key.
                            case 5:
                                // If the layout is neither FIVE1 nor FIVE2, neither key is read
                                // and StreamType keeps its previous value, which still has to pass
                                // the check below.
                                if (activeX[0].LayoutType == AreaLayoutType.FIVE1)
                                {
                                    int streamAuto4 = ConstantManager.Instance.GetAsInt("Stream_auto_5s");
                                    this._equipment.StreamType = (StreamType)(streamAuto4 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.FIVE2)
                                {
                                    int streamAuto5 = ConstantManager.Instance.GetAsInt("Stream_auto_5l");
                                    this._equipment.StreamType = (StreamType)(streamAuto5 + 1);
                                }
                                break;
                            // Six areas follow the same pattern: SIX1 reads "6s", SIX2 reads "6l",
                            // and any other layout changes nothing.
                            case 6:
                                if (activeX[0].LayoutType == AreaLayoutType.SIX1)
                                {
                                    int streamAuto6 = ConstantManager.Instance.GetAsInt("Stream_auto_6s");
                                    this._equipment.StreamType = (StreamType)(streamAuto6 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.SIX2)
                                {
                                    int streamAuto7 = ConstantManager.Instance.GetAsInt("Stream_auto_6l");
                                    this._equipment.StreamType = (StreamType)(streamAuto7 + 1);
                                }
                                break;
                            // The 9, 12, 16, 25, 36, 49 and 64 splits each read one key named
                            // after the count.
                            case 9:
                                int streamAuto8 = ConstantManager.Instance.GetAsInt("Stream_auto_9");
                                this._equipment.StreamType = (StreamType)(streamAuto8 + 1);
                                break;
                            case 12:
                                int streamAuto9 = ConstantManager.Instance.GetAsInt("Stream_auto_12");
                                this._equipment.StreamType = (StreamType)(streamAuto9 + 1);
                                break;
                            case 16:
                                int streamAuto10 = ConstantManager.Instance.GetAsInt("Stream_auto_16");
                                this._equipment.StreamType = (StreamType)(streamAuto10 + 1);
                                break;
                            case 25:
                                int streamAuto11 = ConstantManager.Instance.GetAsInt("Stream_auto_25");
                                this._equipment.StreamType = (StreamType)(streamAuto11 + 1);
                                break;
                            case 36:
                                int streamAuto12 = ConstantManager.Instance.GetAsInt("Stream_auto_36");
                                this._equipment.StreamType = (StreamType)(streamAuto12 + 1);
                                break;
                            case 49:
                                int streamAuto13 = ConstantManager.Instance.GetAsInt("Stream_auto_49");
                                this._equipment.StreamType = (StreamType)(streamAuto13 + 1);
                                break;
                            case 64:
                                int streamAuto14 = ConstantManager.Instance.GetAsInt("Stream_auto_64");
                                this._equipment.StreamType = (StreamType)(streamAuto14 + 1);
                                break;
                            // Three areas: THREE1 reads "3s" and THREE2 reads "3l". There is no
                            // separate vertical key in this switch, unlike the seven-area case.
                            case 3:
                                if (activeX[0].LayoutType == AreaLayoutType.THREE1)
                                {
                                    int streamAuto15 = ConstantManager.Instance.GetAsInt("Stream_auto_3s");
                                    this._equipment.StreamType = (StreamType)(streamAuto15 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.THREE2)
                                {
                                    int streamAuto16 = ConstantManager.Instance.GetAsInt("Stream_auto_3l");
                                    this._equipment.StreamType = (StreamType)(streamAuto16 + 1);
                                }
                                break;
                            // Seven areas: SEVEN1 reads "7s". SEVEN2 reads "7v" when the quoridor
                            // type is VERTICAL3b1, and "7l" otherwise.
                            case 7:
                                if (activeX[0].LayoutType == AreaLayoutType.SEVEN1)
                                {
                                    int streamAuto17 = ConstantManager.Instance.GetAsInt("Stream_auto_7s");
                                    this._equipment.StreamType = (StreamType)(streamAuto17 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.SEVEN2)
                                {
                                    // Only inside SEVEN2 does the quoridor type decide between the
                                    // vertical and the large key.
                                    if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL3b1)
                                    {
                                        int streamAuto18 = ConstantManager.Instance.GetAsInt("Stream_auto_7v");
                                        this._equipment.StreamType = (StreamType)(streamAuto18 + 1);
                                    }
                                    else
                                    {
                                        int streamAuto19 = ConstantManager.Instance.GetAsInt("Stream_auto_7l");
                                        this._equipment.StreamType = (StreamType)(streamAuto19 + 1);
                                    }
                                }
                                break;
                            // Ten areas: TEN1 reads "10s" and TEN2 reads "10l". Other layouts
                            // leave StreamType as it is.
                            case 10:
                                if (activeX[0].LayoutType == AreaLayoutType.TEN1)
                                {
                                    int streamAuto20 = ConstantManager.Instance.GetAsInt("Stream_auto_10s");
                                    this._equipment.StreamType = (StreamType)(streamAuto20 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.TEN2)
                                {
                                    int streamAuto21 = ConstantManager.Instance.GetAsInt("Stream_auto_10l");
                                    this._equipment.StreamType = (StreamType)(streamAuto21 + 1);
                                }
                                break;
                            // Thirteen areas: THIRTEEN1 reads "13s" and THIRTEEN2 reads "13l".
                            case 13:
                                if (activeX[0].LayoutType == AreaLayoutType.THIRTEEN1)
                                {
                                    int streamAuto22 = ConstantManager.Instance.GetAsInt("Stream_auto_13s");
                                    this._equipment.StreamType = (StreamType)(streamAuto22 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.THIRTEEN2)
                                {
                                    int streamAuto23 = ConstantManager.Instance.GetAsInt("Stream_auto_13l");
                                    this._equipment.StreamType = (StreamType)(streamAuto23 + 1);
                                }
                                break;
                            // An unlisted split, such as 8, throws here. The catch below turns it
                            // into the RateType fallback, so the caller never sees
                            // "screenNumberError".
                            default:
                                throw new ArgumentException("screenNumberError");
                        }
                    }
                    else if (this._equipment.ImageFormat == CompressType.H265)
                    {
                        // The H.265 switch has the same cases and layout rules as the MPEG-4 one
                        // and differs only by the "H265_" key prefix.
                        switch (screenNumber)
                        {
                            case 1:
                                int streamAuto1 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_1");
                                this._equipment.StreamType = (StreamType)(streamAuto1 + 1);
                                break;
                            case 2:
                                int streamAuto2 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_2");
                                this._equipment.StreamType = (StreamType)(streamAuto2 + 1);
                                break;
                            case 4:
                                int streamAuto3 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_4");
                                this._equipment.StreamType = (StreamType)(streamAuto3 + 1);
                                break;
                            case 5:
                                if (activeX[0].LayoutType == AreaLayoutType.FIVE1)
                                {
                                    int streamAuto4 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_5s");
                                    this._equipment.StreamType = (StreamType)(streamAuto4 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.FIVE2)
                                {
                                    int streamAuto5 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_5l");
                                    this._equipment.StreamType = (StreamType)(streamAuto5 + 1);
                                }
                                break;
                            case 6:
                                if (activeX[0].LayoutType == AreaLayoutType.SIX1)
                                {
                                    int streamAuto6 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_6s");
                                    this._equipment.StreamType = (StreamType)(streamAuto6 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.SIX2)
                                {
                                    int streamAuto7 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_6l");
                                    this._equipment.StreamType = (StreamType)(streamAuto7 + 1);
                                }
                                break;
                            case 9:
                                int streamAuto8 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_9");
                                this._equipment.StreamType = (StreamType)(streamAuto8 + 1);
                                break;
                            case 12:
                                int streamAuto9 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_12");
                                this._equipment.StreamType = (StreamType)(streamAuto9 + 1);
                                break;
                            case 16:
                                int streamAuto10 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_16");
                                this._equipment.StreamType = (StreamType)(streamAuto10 + 1);
                                break;
                            case 25:
                                int streamAuto11 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_25");
                                this._equipment.StreamType = (StreamType)(streamAuto11 + 1);
                                break;
                            case 36:
                                int streamAuto12 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_36");
                                this._equipment.StreamType = (StreamType)(streamAuto12 + 1);
                                break;
                            case 49:
                                int streamAuto13 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_49");
                                this._equipment.StreamType = (StreamType)(streamAuto13 + 1);
                                break;
                            case 64:
                                int streamAuto14 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_64");
                                this._equipment.StreamType = (StreamType)(streamAuto14 + 1);
                                break;
                            case 3:
                                if (activeX[0].LayoutType == AreaLayoutType.THREE1)
                                {
                                    int streamAuto15 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_3s");
                                    this._equipment.StreamType = (StreamType)(streamAuto15 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.THREE2)
                                {
                                    int streamAuto16 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_3l");
                                    this._equipment.StreamType = (StreamType)(streamAuto16 + 1);
                                }
                                break;
                            case 7:
                                if (activeX[0].LayoutType == AreaLayoutType.SEVEN1)
                                {
                                    int streamAuto17 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_7s");
                                    this._equipment.StreamType = (StreamType)(streamAuto17 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.SEVEN2)
                                {
                                    if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL3b1)
                                    {
                                        int streamAuto18 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_7v");
                                        this._equipment.StreamType = (StreamType)(streamAuto18 + 1);
                                    }
                                    else
                                    {
                                        int streamAuto19 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_7l");
                                        this._equipment.StreamType = (StreamType)(streamAuto19 + 1);
                                    }
                                }
                                break;
                            case 10:
                                if (activeX[0].LayoutType == AreaLayoutType.TEN1)
                                {
                                    int streamAuto20 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_10s");
                                    this._equipment.StreamType = (StreamType)(streamAuto20 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.TEN2)
                                {
                                    int streamAuto21 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_10l");
                                    this._equipment.StreamType = (StreamType)(streamAuto21 + 1);
                                }
                                break;
                            case 13:
                                if (activeX[0].LayoutType == AreaLayoutType.THIRTEEN1)
                                {
                                    int streamAuto22 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_13s");
                                    this._equipment.StreamType = (StreamType)(streamAuto22 + 1);
                                }
                                else if (activeX[0].LayoutType == AreaLayoutType.THIRTEEN2)
                                {
                                    int streamAuto23 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_13l");
                                    this._equipment.StreamType = (StreamType)(streamAuto23 + 1);
                                }
                                break;
                            // As in the MPEG-4 switch, an unlisted split throws and falls into the
                            // same catch.
                            default:
                                throw new ArgumentException("screenNumberError");
                        }
                    }
                }
                catch
                {
                    // Fallback when a key is missing or the split is unlisted. A SIZE640 rate type
                    // selects StreamType2, and every other rate type selects StreamType3. An image
                    // format that is neither MPEG-4 nor H.265 leaves StreamType unchanged.
                    if (this._equipment.ImageFormat == CompressType.Mpeg4)
                    {
                        switch (activeX[0].RateType)
                        {
                            case SizeRateType.SIZE640:
                                this._equipment.StreamType = StreamType.StreamType2;
                                break;

                            default:
                                this._equipment.StreamType = StreamType.StreamType3;
                                break;
                        }
                    }
                    else if (this._equipment.ImageFormat == CompressType.H265)
                    {
                        // The H.265 fallback gives the same result as the MPEG-4 one. SIZE320 and
                        // SIZE160 are listed but go to StreamType3 like the default.
                        switch (activeX[0].RateType)
                        {
                            case SizeRateType.SIZE640:
                                this._equipment.StreamType = StreamType.StreamType2;
                                break;

                            case SizeRateType.SIZE320:
                            case SizeRateType.SIZE160:
                            default:
                                this._equipment.StreamType = StreamType.StreamType3;
                                break;
                        }
                    }

                    // The log records the rate type and the stream type that the fallback chose.
                    APLog.Print("CameraH265", APLog.LogLevel.Debug
                            , "SDPlayComponent.GoToDate() Stream auto setting was not found in XML. RateType : " + activeX[0].RateType
                            + ", StreamType : " + this._equipment.StreamType);
                }
                // This check is outside the try, so a configured value that maps to any stream
                // other than StreamType2 or StreamType3 reaches the caller as
                // ArgumentException("StreamTypeXmlError"), with SDStatus already set to 1.
                if (this._equipment.StreamType != StreamType.StreamType2 && this._equipment.StreamType != StreamType.StreamType3)
                {
                    throw new ArgumentException("StreamTypeXmlError");
                }
            }
            #endregion

            // Any pending logon retry on the equipment is stopped before a new logon is attempted
            // here.
            _equipment.StopLogOnRetry();

            // A MulticastAutoStart value of 1 selects the auto-start logon. Any other value uses
            // LogOn followed by InternetModeSet.
            int multicastAutoStart = ConstantManager.Instance.GetAsInt("MulticastAutoStart");
            // An existing successful logon is reused. Only a missing or failed logon leads to a
            // new attempt.
            if (_equipment.LogOnInfo.Result != LogOnResult.Ok)
            {
                if (multicastAutoStart != 1)
                {
                    // InternetModeSet follows LogOn only on the normal path, not after
                    // LogOnAutoStart.
                    _equipment.LogOn();
                    _equipment.InternetModeSet();
                }
                else
                {
                    // The auto-start logon is used when MulticastAutoStart is 1.
                    _equipment.LogOnAutoStart();
                }
            }

            // The result is read again after the attempt. Only an Ok result configures and starts
            // the control; otherwise the else branch reports a network error.
            if (_equipment.LogOnInfo.Result == LogOnResult.Ok)
            {
                // This is a separate local copy of the cast, scoped to the successful-logon block.
                // The RTSP port set next is the standard RTSP port.
                AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;
                // RTSPのポートを指定する
                webVideoCtrl.RTSPPort = 554;

                // showMode(再生方法)
                webVideoCtrl.ShowMode = (int)ShowMode.Play;
                // speedを設定する
                webVideoCtrl.FastPlay = activeX[0].SDSpeed;
                // The trace records the show mode, the speed handed to the control and the
                // fast-play mode that the caller left on it.
                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() ShowMode = " + webVideoCtrl.ShowMode + ", Speed = " + activeX[0].SDSpeed + ", FastPlayMode = " + webVideoCtrl.FastPlayMode);

                // ストリーム共通メソッドを使用
                #region === ストリーム共通メソッドの使用 ===
                // 引数で指定された時間を再生開始日時として設定する
                if (asDateTime != null)
                {
                    // With a null asDateTime this whole block is skipped, and RTSPPlayStartDate
                    // keeps its previous value.
                    DateTime date;
                    // The local-time path asks the camera for its clock settings through the
                    // "Set_Data_Cgi" request and converts the local time itself. The UTC path only
                    // takes the GMT part.
                    if (!isUTC)
                    {
                        // カメラの時刻設定を取得し、タイムゾーンとサマータイムを補正する
                        Dictionary<string, string> timeSettings = (Dictionary<string, string>)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Set_Data_Cgi", _equipment.SslFlag, _equipment.Authentication);
                        // If the settings are missing or incomplete, this local time is sent
                        // unconverted.
                        date = asDateTime.LocalTime;
                        // All twelve keys must be present before any conversion. Without them,
                        // neither the time-zone nor the daylight-saving correction is applied.
                        if (timeSettings != null
                            && timeSettings.ContainsKey("TIMEZONE") && timeSettings.ContainsKey("STIME")
                            && timeSettings.ContainsKey("STIMES_MON") && timeSettings.ContainsKey("STIMES_WEEK") && timeSettings.ContainsKey("STIMES_DOTW")
                            && timeSettings.ContainsKey("STIMES_HOUR") && timeSettings.ContainsKey("STIMES_AMPM")
                            && timeSettings.ContainsKey("STIMEE_MON") && timeSettings.ContainsKey("STIMEE_WEEK") && timeSettings.ContainsKey("STIMEE_DOTW")
                            && timeSettings.ContainsKey("STIMEE_HOUR") && timeSettings.ContainsKey("STIMEE_AMPM"))
                        {
                            // The raw TIMEZONE and STIME values are logged before they are parsed.
                            APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() : TIMEZONE = " + timeSettings["TIMEZONE"] + ", STIME = " + timeSettings["STIME"]);
                            // TIMEZONE is an offset in minutes. int.Parse throws FormatException
                            // on a non-numeric value, and nothing in this method catches it.
                            int timeZone = int.Parse(timeSettings["TIMEZONE"]);
                            // The offset is subtracted. A local time of 12:00 with TIMEZONE 540
                            // becomes 03:00, and with TIMEZONE -300 it becomes 17:00.
                            date = date.AddMinutes(timeZone * -1);

                            // Daylight saving is off unless one of the branches below finds it in
                            // effect.
                            bool summerTime = false;
                            // With sdDstType 0, the camera's own STIME setting decides. Any other
                            // value trusts the daylight-saving flag carried by asDateTime.
                            if (sdDstType == 0)
                            {
                                // STIME 1 follows a Windows time zone named by the camera, STIME 2
                                // follows the camera's start and end rule, and any other value
                                // means no daylight saving.
                                switch (int.Parse(timeSettings["STIME"]))
                                {
                                    // This branch applies only when the camera also supplies
                                    // PCTIMEZONEID; without it, summerTime stays false.
                                    case 1:
                                        // PCのタイムゾーンに従う
                                        if (timeSettings.ContainsKey("PCTIMEZONEID"))
                                        {
                                            // The check runs on the original local time, not on
                                            // the offset-corrected value. FindSystemTimeZoneById
                                            // throws TimeZoneNotFoundException for an id that this
                                            // PC does not know.
                                            summerTime = TimeZoneInfo.FindSystemTimeZoneById(timeSettings["PCTIMEZONEID"]).IsDaylightSavingTime(asDateTime.LocalTime);
                                        }
                                        break;
                                    // The rule-based check gets the original local time and the
                                    // TIMEZONE offset in minutes; IsSummerTime uses the offset
                                    // only in its end-of-period test.
                                    case 2:
                                        // 開始・終了日時の指定に従う
                                        summerTime = IsSummerTime(timeSettings, asDateTime.LocalTime, timeZone);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // For a non-zero sdDstType, daylight saving comes straight from
                                // the AsDateTime value, without asking the camera.
                                summerTime = asDateTime.Summertime;
                            }

                            // When daylight saving applies, a further hour is subtracted after the
                            // offset.
                            if (summerTime)
                            {
                                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() : SUMMER TIME IN");
                                // Continuing the example, 03:00 after the TIMEZONE 540 offset
                                // becomes 02:00 during daylight saving.
                                date = date.AddMinutes(-60);
                            }
                        }
                    }
                    else
                    {
                        // On the UTC path the GMT value is used directly, with no request to the
                        // camera.
                        date = asDateTime.Gmt;
                    }
                    // The start date is written as a four-digit year, month and day joined by
                    // slashes, then a 24-hour time with seconds. The ja-JP culture fixes the
                    // separators, and ":000" is appended as the milliseconds field.
                    webVideoCtrl.RTSPPlayStartDate = date.ToString("yyyy/MM/dd HH:mm:ss", new System.Globalization.CultureInfo("ja-JP")) + ":000";
                    // The log shows both the string sent to the control and the caller's local
                    // time, so any time-zone shift can be read off the log.
                    APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() RTSPPlayStartDate = " + webVideoCtrl.RTSPPlayStartDate + ", LocalTime = " + asDateTime.LocalTime);
                }

                // 制御メソッドを使用
                #region === 制御メソッドを使用 ===
                // 配信形態をチェック
                if (this._equipment.AudioSetting)
                {
                    // Audio is set up only when the equipment has audio enabled, its audio
                    // function is above 0 and the area allows audio. Otherwise the control's audio
                    // mode is None.
                    if (_equipment.AudioFunction > 0 && activeX[0].AudioPossibleScreen)
                    {
                        // The equipment's audio status is updated only for an area that shows the
                        // audio icon. The control's audio mode below is set either way.
                        if (activeX[0].AudioIconDisplayMonitor)
                        {
                            // The logon's delivery type decides whether the audio status is filled
                            // in directly or through StartAudioStatus.
                            switch (_equipment.LogOnInfo.Delivery)
                            {
                                // For multicast, audio output is marked Off, the logon's audio
                                // mode is copied and the result is marked NormalFinish, without
                                // starting audio status monitoring.
                                case Delivery.Multicast:
                                    _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.Off;
                                    _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                    _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.NormalFinish;
                                    break;
                                // For the unicast and dual JPEG deliveries, a logon without audio
                                // gets the same fixed Off status, and any other audio mode starts
                                // audio status monitoring.
                                case Delivery.AutoUnicast:
                                case Delivery.ManualUnicast:
                                case Delivery.DualJpeg:
                                    if (_equipment.LogOnInfo.AudioMode == AudioMode.None)
                                    {
                                        _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.Off;
                                        _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                        _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.NormalFinish;
                                    }
                                    else
                                    {
                                        // StartAudioStatus is called only when the logon reports
                                        // an audio mode other than None.
                                        _equipment.StartAudioStatus();
                                    }
                                    break;
                                // Other delivery types leave the audio status untouched.
                                default:
                                    break;
                            }
                        }

                        // RxTx, TxOnly and AudioWebm logons all set the control to RxTx. Every
                        // other mode turns audio off on the control.
                        switch (_equipment.LogOnInfo.AudioMode)
                        {
                            case AudioMode.RxTx:
                            case AudioMode.TxOnly:
                            case AudioMode.AudioWebm:
                                // The key is the equipment id, the stream type chosen above and
                                // the child id, as strings. Without a multicast auto-logon entry
                                // for it, RxTx is set directly.
                                if (!MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(), _equipment.StreamType.ToString(), _equipment.ChildId.ToString()))
                                {
                                    webVideoCtrl.AudioMode = (int)AudioMode.RxTx;
                                }
                                else
                                {
                                    // With an auto-logon entry, RxTx is set only if the multicast
                                    // audio check passes. Otherwise the control and the audio
                                    // status are both set to None.
                                    if (_equipment.MulticastAutoAudioCheck())
                                    {
                                        webVideoCtrl.AudioMode = (int)AudioMode.RxTx;
                                    }
                                    else
                                    {
                                        // Both the control's mode and the equipment's AudioInfo
                                        // are set to None here, so what the status shows matches
                                        // what the control does.
                                        webVideoCtrl.AudioMode = (int)AudioMode.None;
                                        _equipment.AudioStatus.AudioInfo.AudioMode = AudioMode.None;
                                    }
                                }
                                break;
                            default:
                                // Receive-only or other logon audio modes give the control no
                                // audio.
                                webVideoCtrl.AudioMode = (int)AudioMode.None;
                                break;
                        }
                    }
                    else
                    {
                        // Audio is enabled on the equipment, but the function or the area does not
                        // allow it, so the control stays silent.
                        webVideoCtrl.AudioMode = (int)AudioMode.None;
                    }
                }
                else
                {
                    // With audio disabled on the equipment, the control never gets an audio mode.
                    webVideoCtrl.AudioMode = (int)AudioMode.None;
                }

                // Only manual unicast uses the fixed-UDP-port setup. Multicast, auto unicast and
                // dual JPEG deliveries all go through the auto unicast setup here.
                if (_equipment.LogOnInfo.Delivery == Delivery.ManualUnicast)
                {
                    // The area's mute and volume levels and the recorded stream number are passed,
                    // and sdStream picks the RTSP storage path.
                    this.SetWebVideoManualUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, sdStream);
                }
                else
                {
                    // Auto unicast differs from manual unicast only in leaving the UDP port
                    // unfixed.
                    this.SetWebVideoAutoUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, sdStream);
                }

                // Dot-by-dot decode sizes apply only when the area has dot-by-dot mode 1 and the
                // split is no larger than DotByDot_PanelNumber. Otherwise the fixed sizes in the
                // else branch are used.
                if (activeX[0].DotByDotMode == 1 && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                {
                    // 能力情報を利用して縦横幅を指定する
                    int booling = 0;

                    // The split and layout choose a configured size key, "DotByDot_..." for MPEG-4
                    // and "H265_DotByDot_..." for H.265. Any other image format leaves the size at
                    // 0.
                    if (_equipment.ImageFormat == CompressType.Mpeg4)
                    {
                        switch (screenNumber)
                        {
                            case 1:
                                booling = ConstantManager.Instance.GetAsInt("DotByDot_1");
                                break;
                            case 2:
                                // Two areas read the vertical key for VERTICAL2 and the horizontal
                                // key for anything else.
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL2)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_2v");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_2h");
                                }
                                break;
                            case 4:
                                // Four areas read the vertical key only for VERTICAL4, and the
                                // plain "4" key otherwise.
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL4)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_4v");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_4");
                                }
                                break;
                            case 5:
                                // Five areas read the vertical key for VERTICAL5 and the
                                // horizontal key otherwise.
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL5)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_5v");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_5h");
                                }
                                break;
                            case 6:
                                // Six areas have three keys: vertical for VERTICAL6, horizontal
                                // for HORIZONTAL6, and the plain "6" key for any other quoridor
                                // type.
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL6)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_6v");
                                }
                                else if (activeX[0].QuoridorType == AreaQuoridorType.HORIZONTAL6)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_6h");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_6");
                                }
                                break;
                            // The 9, 16, 25, 36, 49 and 64 splits each read one key. There is no
                            // 12-area key, so a 12 split falls to the default and gets 0.
                            case 9:
                                booling = ConstantManager.Instance.GetAsInt("DotByDot_9");
                                break;
                            case 16:
                                booling = ConstantManager.Instance.GetAsInt("DotByDot_16");
                                break;
                            case 25:
                                booling = ConstantManager.Instance.GetAsInt("DotByDot_25");
                                break;
                            case 36:
                                booling = ConstantManager.Instance.GetAsInt("DotByDot_36");
                                break;
                            case 49:
                                booling = ConstantManager.Instance.GetAsInt("DotByDot_49");
                                break;
                            case 64:
                                booling = ConstantManager.Instance.GetAsInt("DotByDot_64");
                                break;
                            case 3:
                                // Three areas: VERTICAL3b1 reads "3v". Otherwise the layout
                                // decides, with THREE1 reading "3s" and any other layout reading
                                // "3l".
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL3b1)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_3v");
                                }
                                else
                                {
                                    if (activeX[0].LayoutType == AreaLayoutType.THREE1)
                                    {
                                        booling = ConstantManager.Instance.GetAsInt("DotByDot_3s");
                                    }
                                    else
                                    {
                                        booling = ConstantManager.Instance.GetAsInt("DotByDot_3l");
                                    }
                                }
                                break;
                            case 7:
                                // Seven areas check VERTICAL3b1 ("7v") first, then HORIZONTAL3b1
                                // ("7h"), and only then the layout, SEVEN1 reading "7s" and any
                                // other layout "7l".
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL3b1)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_7v");
                                }
                                else
                                {
                                    if (activeX[0].QuoridorType == AreaQuoridorType.HORIZONTAL3b1)
                                    {
                                        booling = ConstantManager.Instance.GetAsInt("DotByDot_7h");
                                    }
                                    else
                                    {
                                        if (activeX[0].LayoutType == AreaLayoutType.SEVEN1)
                                        {
                                            booling = ConstantManager.Instance.GetAsInt("DotByDot_7s");
                                        }
                                        else
                                        {
                                            booling = ConstantManager.Instance.GetAsInt("DotByDot_7l");
                                        }
                                    }
                                }
                                break;
                            case 10:
                                // Ten areas: TEN1 reads "10s", and every other layout reads "10l".
                                if (activeX[0].LayoutType == AreaLayoutType.TEN1)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_10s");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_10l");
                                }
                                break;
                            case 13:
                                // Thirteen areas: THIRTEEN1 reads "13s", and every other layout
                                // reads "13l".
                                if (activeX[0].LayoutType == AreaLayoutType.THIRTEEN1)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_13s");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("DotByDot_13l");
                                }
                                break;
                            // An unlisted split gives 0, which the mapping below turns into a 0 x
                            // 0 decode size.
                            default:
                                booling = 0;
                                break;
                        }
                    }
                    else if (_equipment.ImageFormat == CompressType.H265)
                    {
                        // The H.265 switch repeats the MPEG-4 cases with "H265_"-prefixed keys,
                        // including the missing 12-area key.
                        switch (screenNumber)
                        {
                            case 1:
                                booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_1");
                                break;
                            case 2:
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL2)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_2v");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_2h");
                                }
                                break;
                            case 4:
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL4)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_4v");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_4");
                                }
                                break;
                            case 5:
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL5)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_5v");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_5h");
                                }
                                break;
                            case 6:
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL6)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_6v");
                                }
                                else if (activeX[0].QuoridorType == AreaQuoridorType.HORIZONTAL6)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_6h");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_6");
                                }
                                break;
                            case 9:
                                booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_9");
                                break;
                            case 16:
                                booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_16");
                                break;
                            case 25:
                                booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_25");
                                break;
                            case 36:
                                booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_36");
                                break;
                            case 49:
                                booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_49");
                                break;
                            case 64:
                                booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_64");
                                break;
                            case 3:
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL3b1)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_3v");
                                }
                                else
                                {
                                    if (activeX[0].LayoutType == AreaLayoutType.THREE1)
                                    {
                                        booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_3s");
                                    }
                                    else
                                    {
                                        booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_3l");
                                    }
                                }
                                break;
                            case 7:
                                if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL3b1)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_7v");
                                }
                                else
                                {
                                    if (activeX[0].QuoridorType == AreaQuoridorType.HORIZONTAL3b1)
                                    {
                                        booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_7h");
                                    }
                                    else
                                    {
                                        if (activeX[0].LayoutType == AreaLayoutType.SEVEN1)
                                        {
                                            booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_7s");
                                        }
                                        else
                                        {
                                            booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_7l");
                                        }
                                    }
                                }
                                break;
                            case 10:
                                if (activeX[0].LayoutType == AreaLayoutType.TEN1)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_10s");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_10l");
                                }
                                break;
                            case 13:
                                if (activeX[0].LayoutType == AreaLayoutType.THIRTEEN1)
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_13s");
                                }
                                else
                                {
                                    booling = ConstantManager.Instance.GetAsInt("H265_DotByDot_13l");
                                }
                                break;
                            default:
                                booling = 0;
                                break;
                        }
                    }
                    // The configured value is a width, which is turned into a width and height
                    // pair. Values with no case here, such as 800, end as 0 x 0.
                    switch (booling)
                    {
                        case 0:
                            // A value of 0 sets 0 x 0 on the control.
                            webVideoCtrl.MPEG4DecWidth = 0;
                            webVideoCtrl.MPEG4DecHeight = 0;
                            break;
                        // 2992 always gives a square 2992 x 2992 size.
                        case 2992:
                            webVideoCtrl.MPEG4DecWidth = 2992;
                            webVideoCtrl.MPEG4DecHeight = 2992;
                            break;
                        case 1920:
                            // 1920 depends on the quoridor type. VERTICAL2 gives 1920 x 1920,
                            // types ordered below VERTICAL2 in the enum give 1920 x 1280, and
                            // types above give 0 x 0. The comparison relies on the enum's member
                            // order.
                            if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL2)
                            {
                                webVideoCtrl.MPEG4DecWidth = 1920;
                                webVideoCtrl.MPEG4DecHeight = 1920;
                            }
                            else if (activeX[0].QuoridorType < AreaQuoridorType.VERTICAL2)
                            {
                                webVideoCtrl.MPEG4DecWidth = 1920;
                                webVideoCtrl.MPEG4DecHeight = 1280;
                            }
                            else
                            {
                                webVideoCtrl.MPEG4DecWidth = 0;
                                webVideoCtrl.MPEG4DecHeight = 0;
                            }
                            break;
                        case 1280:
                            // 1280 gives 1280 x 1920 for VERTICAL2. Otherwise the logon's aspect
                            // ratio decides: 4:3 gives 1280 x 960, and any other ratio gives 1280
                            // x 720.
                            if (activeX[0].QuoridorType == AreaQuoridorType.VERTICAL2)
                            {
                                webVideoCtrl.MPEG4DecWidth = 1280;
                                webVideoCtrl.MPEG4DecHeight = 1920;
                            }
                            else
                            {
                                if (_equipment.LogOnInfo.Ratio == RatioType.four_three)
                                {
                                    webVideoCtrl.MPEG4DecWidth = 1280;
                                    webVideoCtrl.MPEG4DecHeight = 960;
                                }
                                else
                                {
                                    webVideoCtrl.MPEG4DecWidth = 1280;
                                    webVideoCtrl.MPEG4DecHeight = 720;
                                }
                            }
                            break;
                        case 640:
                            // 640 gives 640 x 480 at 4:3 and 640 x 360 for any other ratio.
                            if (_equipment.LogOnInfo.Ratio == RatioType.four_three)
                            {
                                webVideoCtrl.MPEG4DecWidth = 640;
                                webVideoCtrl.MPEG4DecHeight = 480;
                            }
                            else
                            {
                                webVideoCtrl.MPEG4DecWidth = 640;
                                webVideoCtrl.MPEG4DecHeight = 360;
                            }
                            break;
                        case 320:
                            // 320 gives 320 x 240 at 4:3 and 320 x 180 for any other ratio.
                            if (_equipment.LogOnInfo.Ratio == RatioType.four_three)
                            {
                                webVideoCtrl.MPEG4DecWidth = 320;
                                webVideoCtrl.MPEG4DecHeight = 240;
                            }
                            else
                            {
                                webVideoCtrl.MPEG4DecWidth = 320;
                                webVideoCtrl.MPEG4DecHeight = 180;
                            }
                            break;
                        // Any other configured width gives 0 x 0.
                        default:
                            webVideoCtrl.MPEG4DecWidth = 0;
                            webVideoCtrl.MPEG4DecHeight = 0;
                            break;
                    }
                    // Dot-by-dot display at full aspect is turned on only on this branch, after
                    // the decode size is set.
                    webVideoCtrl.DotByDotView((int)DotByDotAspectRatio.Full);       // ドットバイドット再生
                }
                else
                {
                    // Outside dot-by-dot the default is 1280 x 960, which the tests below may
                    // replace. The tests run in order, so a four-area VERTICAL3b1 layout gets 1280
                    // x 1920, not the 0 x 0 that other four-area layouts get.
                    webVideoCtrl.MPEG4DecWidth = 1280;
                    webVideoCtrl.MPEG4DecHeight = 960;
                    // Splits of 3 to 7 areas with a VERTICAL3b1 quoridor use a tall 1280 x 1920
                    // size.
                    if ((screenNumber == 3 || screenNumber == 4
                           || screenNumber == 5 || screenNumber == 6
                           || screenNumber == 7) && activeX[0].QuoridorType == AreaQuoridorType.VERTICAL3b1
                           )
                    {
                        webVideoCtrl.MPEG4DecWidth = 1280;
                        webVideoCtrl.MPEG4DecHeight = 1920;
                    }
                    else if (screenNumber == 4 ||
                         (screenNumber == 7 && activeX[0].LayoutType == AreaLayoutType.SEVEN2) ||
                         (screenNumber == 10 && activeX[0].LayoutType == AreaLayoutType.TEN2) ||
                         (screenNumber == 13 && activeX[0].LayoutType == AreaLayoutType.THIRTEEN2))
                    {
                        webVideoCtrl.MPEG4DecWidth = 0;
                        webVideoCtrl.MPEG4DecHeight = 0;
                    }
                    else if (screenNumber >= 25)
                    {
                        if (_equipment.LogOnInfo.Ratio == RatioType.four_three)
                        {
                            webVideoCtrl.MPEG4DecWidth = 320;
                            webVideoCtrl.MPEG4DecHeight = 240;
                        }
                        else
                        {
                            webVideoCtrl.MPEG4DecWidth = 320;
                            webVideoCtrl.MPEG4DecHeight = 180;
                        }
                    }
                    // Normal display turns dot-by-dot off and leaves electronic zoom on Auto.
                    webVideoCtrl.DotByDotView((int)DotByDotAspectRatio.Inactive);       // 通常の再生
                    webVideoCtrl.EleZoom = (int)EleZoomAspectRatio.Auto;
                }

                // 認証
                if (string.IsNullOrEmpty(_equipment.UserName))
                {
                    // With no user name, the control gets empty credentials and authentication
                    // type 0.
                    webVideoCtrl.SetUserAuth("", "", 0);
                }
                else
                {
                    // The stored password is decoded with SecureStringConverter only at this
                    // point, and the authentication setting is converted into the control's
                    // numbering.
                    webVideoCtrl.SetUserAuth(_equipment.UserName, SecureStringConverter.Decode(_equipment.Password), _equipment.ConvertAuthentication(_equipment.Authentication));
                }

                // The MPEG-4 decode mode comes from the split, the logon's resolution and the
                // area's layout and quoridor types.
                webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(screenNumber, _equipment.LogOnInfo.Resolution, activeX[0].LayoutType, activeX[0].QuoridorType);
                webVideoCtrl.H264DecoderType = 1;
                // The HEVC decoder type is chosen from the model's catalog name.
                webVideoCtrl.HEVCDecoderType = DecodeSizeCalculation.GetH265DecoderType(_equipment.DispCatalogName);
                webVideoCtrl.RecorderType = (int)VmsRecordMode.Vms;   //ライブと再生の録画モードはVMS固定
                // ChangeResolution comes from configuration, but any non-zero HSMode forces it to
                // 1, which then goes through the same On/Auto test.
                int changeResolution = ConstantManager.Instance.GetAsInt("ChangeResolution");
                if (ConstantManager.Instance.GetAsInt("HSMode") != 0)
                {
                    changeResolution = 1;
                }
                // Only the On and Auto modes ask the equipment to change its stream mode for this
                // split.
                if (changeResolution == (int)ChangeResolutionMode.On || changeResolution == (int)ChangeResolutionMode.Auto)
                {
                    _equipment.ChangeStreamModeSet(screenNumber, changeResolution);
                }


                // SSL設定をチェックし、プロトコル（http/https）を設定
                if (_equipment.SslFlag)
                {
                    // The SSL flag decides both the certificate-error setting and the RTSPS scheme
                    // for video and audio. The non-SSL branch sets all three back to 0.
                    webVideoCtrl.IgnoreSSLError = 1;                    // 証明書エラーが発生しても通信を継続できるように、1を指定する
                    webVideoCtrl.RTSPScheme = 1;                        // 映像配信方式がRTSPSを設定
                    webVideoCtrl.RTSPSchemeAudio = 1;                   // 映像配信方式(音声)がRTSPSを設定
                }
                else
                {

                    webVideoCtrl.IgnoreSSLError = 0;
                    webVideoCtrl.RTSPScheme = 0;                        // 映像配信方式がRTSPを設定
                    webVideoCtrl.RTSPSchemeAudio = 0;                   // 映像配信方式(音声)がRTSPを設定
                }

                // SD録画モード 0:デフォルト 1:リモート 
                ((WebMediaActiveX)webVideoCtrl).SDRecorderMode = 0;

                // AES設定をチェック
                if (_equipment.Cipher)
                {
                    ((WebMediaActiveX)webVideoCtrl).SetAESPassword(_equipment.CipherKey);
                }
                else
                {
                    ((WebMediaActiveX)webVideoCtrl).SetAESPassword("");
                }

                // 再生開始
                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent webVideoCtrl.StartLive() Start");
                // The StartLive call is timed on its own, apart from the whole method's time
                // logged at the end.
                var startBeginTick = Environment.TickCount;

                int tmp_udpport;
                int after_udpport;

                // The UDP port is read before StartLive because the control can change it while
                // starting.
                tmp_udpport = webVideoCtrl.UDPPort;
                // StartLive uses every property set above. Its outcome is not checked here, and
                // the method goes on to report true.
                webVideoCtrl.StartLive();
                after_udpport = webVideoCtrl.UDPPort;

                // Only a changed port is handed to RandomUdpPort as the current port, so later
                // port choices can take it into account.
                if (tmp_udpport != after_udpport)
                {
                    RandomUdpPort.SetCurPort(after_udpport);
                }

                // The start and end ticks give the StartLive time in milliseconds for the log.
                var startEndTick = Environment.TickCount;
                startEndTick -= startBeginTick;
                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent webVideoCtrl.StartLive() End time=" + startEndTick);

                // 死活監視のタイミングを発行する
                _equipment.HealthCheckResult = HealthCheckStatus.On;

                // カメラ操作ができない認可ユーザならば、カメラ操作を無効にする
                if (screenNumber == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                {
                    // On a single-area screen where the control category query returns true,
                    // models with drag zoom, or areas with fixed electronic zoom, get motion
                    // detection display off, drag zoom off and the VMD area pattern reset.
                    if (CapabilityInfoCommon.CheckDragZoomFunction(this._equipment.DispCatalogName, this._equipment.Version) || activeX[0].FixedEleZoomEnable)
                    {
                        APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.GoToDate() カメラ操作不可");
                        // Motion detection display is switched off on the control before drag zoom
                        // is disabled on the area.
                        webVideoCtrl.VmdEnable = 0;
                        activeX[0].DragZoomEnable = false;
                        webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                    }
                }

                //　描画までを制御する事が難しいので、遅延で凌ぐ。
                System.Threading.Thread.Sleep(ConstantManager.Instance.GetAsInt("CameraSDPlayWaitTime"));
                #endregion
                #endregion
            }
            else
            {
                // On a failed logon the control is not configured or started. SDStatus remains 1
                // from the start of the method.
                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent ★ログイン失敗=" + _equipment.LogOnInfo.Result);
                // The failure is reported through the equipment's network error event as
                // NoSourceError, together with the logon result.
                this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.NoSourceError, _equipment.LogOnInfo.Result);
            }

            // The total time covers logon, the camera time request and the configured sleep after
            // StartLive.
            int endTick = Environment.TickCount - beginTick;
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.StartLive() End" + " ip=" + _equipment.HostName + ", time=" + endTick);

            // True is returned after a started stream and also after a failed logon. False comes
            // only from the capability check, and exceptions reach the caller.
            return true;
        }

        /// <summary>
        /// カメラのサマータイム設定(開始・終了日時指定)から、指定時刻がサマータイム期間内か判定します。
        /// </summary>
        /// <param name="timeSettings">カメラの時刻設定</param>
        /// <param name="target">判定する時刻</param>
        /// <param name="timeZone">タイムゾーン[分]</param>
        /// <returns>true:サマータイム期間内 false:期間外</returns>
        private static bool IsSummerTime(Dictionary<string, string> timeSettings, DateTime target, int timeZone)
        {
            // Each rule field is parsed with int.Parse, so a non-numeric value throws
            // FormatException out of GoToDate.
            int startMonth = int.Parse(timeSettings["STIMES_MON"]);
            int startWeek = int.Parse(timeSettings["STIMES_WEEK"]);
            int startDayOfWeek = int.Parse(timeSettings["STIMES_DOTW"]);
            int startHour = int.Parse(timeSettings["STIMES_HOUR"]);
            // The hour is on a 12-hour clock with an AM/PM flag. A flag of 1 adds 12, so hour 2
            // with flag 1 becomes 14.
            if (int.Parse(timeSettings["STIMES_AMPM"]) == 1)
            {
                startHour += 12;
            }

            // The end of the period is read in the same way as the start: month, week number,
            // weekday and hour.
            int endMonth = int.Parse(timeSettings["STIMEE_MON"]);
            int endWeek = int.Parse(timeSettings["STIMEE_WEEK"]);
            int endDayOfWeek = int.Parse(timeSettings["STIMEE_DOTW"]);
            int endHour = int.Parse(timeSettings["STIMEE_HOUR"]);
            if (int.Parse(timeSettings["STIMEE_AMPM"]) == 1)
            {
                endHour += 12;
            }

            // The target's month, week, weekday and hour are compared with the rule fields.
            int month = target.Month;
            // The week number is the day of the month divided by 7 plus 1. Days 1 to 6 give 1,
            // days 7 to 13 give 2, days 14 to 20 give 3, and day 28 gives 5.
            int week = target.Day / 7 + 1;
            // DayOfWeek counts Sunday as 0 and Saturday as 6, so the rule's weekday fields are
            // compared on that scale.
            int dayOfWeek = (int)target.DayOfWeek;
            int hour = target.Hour;

            // 年をまたぐ場合
            if (startMonth > endMonth)
            {
                // When the period crosses the year end, the end month is moved into the following
                // year. A start in month 10 and an end in month 3 give an end month of 15.
                endMonth += 12;
                // Target months before the start month also move forward by 12. Month 1 becomes 13
                // and falls between 10 and 15, while month 11 stays and is compared as 11.
                if (month < startMonth)
                {
                    month += 12;
                }
            }

            // "Before the end" compares the week, then the weekday, then the hour. For the hour,
            // the end hour must exceed hour + timeZone / 60 + 1, using integer division: TIMEZONE
            // 540 gives hour + 10, and -330 gives hour - 5 + 1 = hour - 4.
            bool beforeEnd = endWeek > week
                || (endWeek == week && (endDayOfWeek > dayOfWeek
                    || (endDayOfWeek == dayOfWeek && endHour > hour + timeZone / 60 + 1)));

            // A target month strictly between the start and end months is inside the period,
            // whatever its day or hour.
            if (startMonth < month && endMonth > month)
            {
                return true;
            }

            // In the start month the target must be at or after the start: a later week, a later
            // weekday in the same week, or the same weekday at or after the start hour.
            if (startMonth == month)
            {
                bool afterStart = startWeek < week
                    || (startWeek == week && (startDayOfWeek < dayOfWeek
                        || (startDayOfWeek == dayOfWeek && startHour <= hour)));
                if (!afterStart)
                {
                    return false;
                }
                // When the period also ends in this month, the target must be before the end as
                // well. Otherwise, being after the start is enough.
                return endMonth != month || beforeEnd;
            }

            // In the end month only the before-the-end test counts. Every other month is outside
            // the period.
            return endMonth == month && beforeEnd;
        }

        /// <summary>
        /// SD再生の最終フレームを表示します。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Jumping to the last recorded frame is not performed. The shared-memory overload
            // answers false.
            return false;
        }

        /// <summary>
        /// SD再生の最終フレームを表示します。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short go-to-last overload also returns false and leaves playback as it is.
            return false;
        }

        /// <summary>
        /// 回転台モニタ追加対応のカメラでは、処理を持たず、空処理とする。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
        }

        /// <summary>
        /// SD早送りを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="directStep">ダイレクト再生個数</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="sdStream">SDストリーム種別</param>
        /// <param name="sdDstType">SDストリーム種別</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo
            , System.Threading.Mutex memMutex, int sdStream, int sdDstType)
        {
            // The shared-memory name, area and mutex are dropped. The step count goes straight to
            // the five-argument DirectFastPlay.
            return this.DirectFastPlay(activeX, directStep, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// SD早送りを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="directStep">ダイレクト再生個数</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="sdStream">SDストリーム種別</param>
        /// <param name="sdDstType">SDストリーム種別</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType)
        {
            // The trace is written at the start of the direct fast-forward, before the pause.
            APLog.Print(
                           "CameraH265",
                           APLog.LogLevel.Debug,
                           "SDPlayComponent.FastPlay() Start" +
                           " ip=" + _equipment.HostName);

            // As in FastPlay, a running stream is paused first. A null array ends here with
            // NullReferenceException.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The host is cast before the speed is changed, so a wrong host type leaves SDSpeed
            // untouched.
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // この時点で保持しているフレームの日付の情報をローカル変数へ設定する
            AsDateTime frameDate = null;
            // The frame date is taken whether or not playback was running, the same as in
            // FastPlay.
            if (activeX[0].FrameDate != null)
            {
                // The position is rebuilt from the GMT part, which the six-argument GoToDate sends
                // as UTC.
                frameDate = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.DirectFastPlay() Get FrameDate OK FrameDate = " + frameDate.LocalTime);
            }

            // 画像の表示速度を指定する
            if (directStep > 5)
            {
                // Steps above 5 are capped at 5. Smaller values, including 0 or negative ones, are
                // stored unchanged.
                directStep = 5;
            }
            // The step count replaces the speed outright instead of adding to it, so a direct step
            // of 3 gives speed 3 whatever the earlier speed was.
            activeX[0].SDSpeed = directStep;
            // Fast mode is set on the control here, and GoToDate copies SDSpeed into the control's
            // FastPlay property.
            webVideoCtrl.FastPlayMode = (int)FastPlayMode.Fast;

            // The restart always searches After from the captured frame, at the chosen speed.
            return this.GoToDate(activeX, frameDate, SdSearchStatus.After, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// SD早戻しを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="directStep">ダイレクト再生個数</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo
            , System.Threading.Mutex memMutex)
        {
            // Direct reverse fast play changes nothing but reports success.
            return true;
        }

        /// <summary>
        /// SD早戻しを行います。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="directStep">ダイレクト再生個数</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
        {
            // The short direct reverse fast-play overload also returns true without any action.
            return true;
        }

        /// <summary>
        /// コマ送りを行います。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool StepUp()
        {
            // Stepping forward is not performed and reports failure.
            return false;
        }

        /// <summary>
        /// コマ送り(逆)を行います。
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool StepDown()
        {
            // Stepping backward is not performed and reports failure.
            return false;
        }

        /// <summary>
        /// SD再生を開始します。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        /// <param name="sdDstType">録画先SDストリーム種別</param>
        /// <param name="st2">SDストリーム2対応状態</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex
            , int sdStream, int sdDstType
            , bool st2 = false)
        {
            // The trace marks the start of playback, before the running state is checked.
            APLog.Print(
                          "CameraH265",
                          APLog.LogLevel.Debug,
                          "SDPlayComponent.StartPlay() Start" +
                          " ip=" + _equipment.HostName);

            // The cast comes before the pause so the fast-play mode can be reset afterwards.
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // この時点で保持しているフレームの日付の情報をローカル変数へ設定する
            AsDateTime frameDate = null;

            // Only a running stream is paused and its frame date kept. Starting from a stopped
            // area passes null, so no new start date is set on the control.
            if (activeX[0].SDStatus == 1)
            {
                // The pause keeps SDStatus at 1, and GoToDate sets it to 1 again anyway.
                this.Pause(activeX, screenNumber);

                if (activeX[0].FrameDate != null)
                {
                    // The current position is rebuilt from the GMT part, so playback resumes where
                    // it was, at normal speed.
                    frameDate = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                }
            }

            // speedを初期化
            activeX[0].SDSpeed = 1;
            // FastPlayモードを初期化
            webVideoCtrl.FastPlayMode = (int)FastPlayMode.Normal;

            // Playback restarts at speed 1 in Normal mode with an After search. The st2 flag and
            // the shared-memory arguments are not used.
            return this.GoToDate(activeX, frameDate, SdSearchStatus.After, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// SD再生を開始します。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // The short StartPlay overload starts nothing and still reports success.
            return true;
        }

        /// <summary>
        /// SD再生を停止します。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="networkErrorStatus">NetworkErrorStatus</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="procNo">プロセス番号(ストリーム番号)</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, int screenNumber)
        {
            // The shared-memory name, process number and mutex are not used. The stop happens in
            // the three-argument StopPlay.
            return this.StopPlay(activeX, networkErrorStatus, screenNumber);
        }

        /// <summary>
        /// SD再生を停止します。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="networkErrorStatus">NetworkErrorStatus</param>
        /// <param name="screenNumber">分割数</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber)
        {
            // The network error status appears only in this trace and takes no part in the stop
            // sequence.
            APLog.Print(
                        "CameraH265",
                        APLog.LogLevel.Debug,
                        "SDPlayComponent.StopPlay() Start" +
                        " ip=" + _equipment.HostName +
                        ", NetworkErrorStatus=" + networkErrorStatus.ToString());

            // The stop duration is measured from here to the end-of-method log.
            int beginTick = Environment.TickCount;

            // Only null is checked here. An empty array fails with IndexOutOfRangeException on the
            // next line, where SDStatus is set back to 0 before the control is touched.
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // 配信終了は、この中に入る前に実施されている
            activeX[0].SDStatus = 0;

            // アクティブX
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;
            // StopSend is called on the control before StopLive, and the two calls run in that
            // order on every stop.
            webVideoCtrl.StopSend();

            // 停止
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent webVideoCtrl.StopLive() Start");
            // StopLive is timed on its own for the log.
            var stopBeginTick = Environment.TickCount;
            webVideoCtrl.StopLive();
            var stopEndTick = Environment.TickCount;
            stopEndTick -= stopBeginTick;
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent webVideoCtrl.StopLive() End time=" + stopEndTick);

            // Motion detection display is switched off on every stop, the same setting that
            // GoToDate changes for single-area screens.
            webVideoCtrl.VmdEnable = 0;

            // The last frame is cleared from the area after the stream stops.
            webVideoCtrl.ClearImage();

            // Audio status monitoring, which GoToDate may have started through StartAudioStatus,
            // is stopped last.
            this._equipment.StopAudioStatus();

            int endTick = Environment.TickCount - beginTick;
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "SDPlayComponent.StopPlay() End" + " ip=" + _equipment.HostName + ", time=" + endTick);
            // A stop always reports success once the control calls have returned.
            return true;
        }

        /// <summary>
        /// 再生の監視を要求を発行処理を行います。
        /// </summary>
        /// <param name="HealthCheckResult">接続確認結果</param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            // The trace names LiveComponent although the call runs in the SD playback component.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.HealthCheckStatusSet()");
            // The health-check status is stored on the equipment as given, the same field GoToDate
            // sets to On after StartLive.
            _equipment.HealthCheckResult = HealthCheckResult;
        }

        /// <summary>
        /// WebVideoCtrlをマルチキャスト配信用に設定を行います。
        /// </summary>
        /// <param name="webVideoCtrl">対象ActiveX</param>
        /// <param name="mute">ミュート設定(0:OFF 1:ON)</param>
        /// <param name="volume">ボリューム設定(0～100の間)</param>
        private void SetWebVideoMulticast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Multicast setup: RTSP transport to the bare "/Storage" path, a multicast address and
            // UDP port from the logon, and codec-specific start, stop and keep-alive URLs.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticast() Start");

            // Access is Direct by default. The proxy block below replaces it with Proxy and sets
            // the converted proxy name and the port.
            webVideoCtrl.AccessType = (int)AccessType.Direct;

            // プロキシの使用をチェック
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = (int)AccessType.Proxy;
            }

            // Only the MPEG-4 and H.265 formats set the control's image format. Any other format
            // leaves the control's earlier value.
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.ImageFormat = (int)ImageFormat.Mpeg4;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {

                webVideoCtrl.ImageFormat = (int)ImageFormat.H265;
            }

            // The adaptive rate estimate, HTTP port and retry settings are the same in every
            // SetWebVideo method except dual JPEG's image format.
            webVideoCtrl.RateEstimateMode = (int)RateEstimateMode.Adaptive;

            webVideoCtrl.HttpPort = _equipment.HttpPort;

            // RetryCount -1 means endless reconnection, and RetryTime 10 is the reconnection
            // interval in seconds, as the field comments state.
            webVideoCtrl.RetryCount = ActiveXRetryCount;

            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // Multicast still uses RTSP as the transport, against the converted host name.
            webVideoCtrl.TransMethod = (int)Scheme.RTSP;

            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;

            // The multicast path has no codec or stream suffix, unlike the unicast paths, which
            // add "/h264/stream_N" or "/h265/stream_N".
            webVideoCtrl.RTSPPathName = "/Storage";

            // The multicast mode is set together with the address and UDP port from the logon
            // result.
            webVideoCtrl.MultiCastMode = (int)MultiCastMode.MulticastMultiDest;

            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;

            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            // MaxViewRate and MPEG4ViewMode are both 0 in every streaming setup.
            webVideoCtrl.MaxViewRate = 0;

            webVideoCtrl.MPEG4ViewMode = 0;

            // The port parameter name "my_port" is sent to the control as MyPortString.
            webVideoCtrl.MyPortString = PORT_CAMERA;

            // The HTTP timeout uses the same 10 as the retry interval.
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // An empty string leaves the URLs with no stream parameter when StreamType is Auto.
            string ampStream = string.Empty;

            // StreamType2 adds "&stream=1" and StreamType3 adds "&stream=2". Any other non-Auto
            // type also adds "&stream=1".
            if (_equipment.StreamType != StreamType.StreamTypeAuto)
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.StreamType2:
                        ampStream = "&stream=1";
                        break;
                    case StreamType.StreamType3:
                        ampStream = "&stream=2";
                        break;
                    default:
                        ampStream = "&stream=1";
                        break;
                }
            }

            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                // The MPEG-4 format uses the camera's h264 CGI. A URL has the form scheme "://"
                // host "/cgi-bin/h264?connect=start&protocol=rtp&UID=" plus the logon UID and the
                // stream parameter.
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                // The H.265 format uses the h265 CGI and the keep-alive mode h265, but fills the
                // same H264StartUrl and H264StopUrl properties.
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h265&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
            }

            // The keep-alive interval is 30 in every streaming setup.
            webVideoCtrl.HealthCheckTime = 30;

            //音声双方向通信設定もしておく
            webVideoCtrl.AudioTransSendMethod = 1;
            // The audio send URLs use HTTP with mode=out and carry the UID but no stream
            // parameter.
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            //AUDIOスピーカーからのPOST用
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
            // Audio has its own keep-alive URL with mode=audio.
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;

            // 音声受信と送信の方式では指定しなくてはいけない項目
            webVideoCtrl.VoiceFormat = (int)VoiceFormat.Pcm;
            // The receive and send bit rates both take the logon's audio bit rate.
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声受信の方式では指定しなくてはいけない項目
            webVideoCtrl.AudioTransMethod = (int)AudioTransMethod.Rtsp;

            // Mute and volume come from the area's levels, passed in by the caller.
            webVideoCtrl.Mute = mute;

            webVideoCtrl.Volume = volume;

            // Error concealment 1 and a voice buffer of 500 are fixed in every setup.
            webVideoCtrl.ErrorConcealment = 1;

            webVideoCtrl.VoiceBuffer = 500;

            // The receive and send intervals come from the logon's in and out intervals.
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            webVideoCtrl.VoiceSendFormat = 0; // 0で録音されている。6から8だとAudioフォーマットが異なるため、録音されているもの同士揃えなければならない。

            // 音声送信の方式では指定しなくてはいけない項目
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticast() End");
        }

        /// <summary>
        /// WebVideoCtrlをマルチキャスト配信用(OnDemand対応by4)に設定を行います。
        /// </summary>
        /// <param name="webVideoCtrl">対象ActiveX</param>
        /// <param name="mute">ミュート設定(0:OFF 1:ON)</param>
        /// <param name="volume">ボリューム設定(0～100の間)</param>
        private void SetWebVideoMulticastAutoStart(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Multicast auto-start setup: no transport scheme (on demand), empty video start, stop
            // and keep-alive URLs, and audio over UDP with RTP send URLs that carry the audio
            // port.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticastAutoStart() Start");

            // Proxy handling matches the other setups: Direct unless the equipment has a proxy
            // configured.
            webVideoCtrl.AccessType = (int)AccessType.Direct;

            // プロキシの使用をチェック
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = (int)AccessType.Proxy;
            }

            // The image format is set only for MPEG-4 and H.265.
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.ImageFormat = (int)ImageFormat.Mpeg4;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {

                webVideoCtrl.ImageFormat = (int)ImageFormat.H265;
            }

            webVideoCtrl.RateEstimateMode = (int)RateEstimateMode.Adaptive;

            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;

            webVideoCtrl.RetryTime = ActiveXRetryTime;

            //OnDemand配信
            webVideoCtrl.TransMethod = (int)Scheme.None;

            // The multicast address and UDP port come from the logon result, the same as in
            // SetWebVideoMulticast.
            webVideoCtrl.MultiCastMode = (int)MultiCastMode.MulticastMultiDest;

            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;

            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            webVideoCtrl.MaxViewRate = 0;

            webVideoCtrl.MPEG4ViewMode = 0;

            webVideoCtrl.MyPortString = PORT_CAMERA;

            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string ampStream = string.Empty;

            // The stream parameter is built the same way as in the other setups. Here it appears
            // only in the RTP audio send URLs.
            if (_equipment.StreamType != StreamType.StreamTypeAuto)
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.StreamType2:
                        ampStream = "&stream=1";
                        break;
                    case StreamType.StreamType3:
                        ampStream = "&stream=2";
                        break;
                    default:
                        ampStream = "&stream=1";
                        break;
                }
            }

            //MulticastOnDemandの場合は、H264Startなどのパラメータは、不要。
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                // Both codec branches clear the start and stop URLs, so for any other format they
                // keep their earlier values.
                webVideoCtrl.H264StartUrl = "";
                webVideoCtrl.H264StopUrl = "";
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = "";
                webVideoCtrl.H264StopUrl = "";
            }

            webVideoCtrl.HealthCheckTime = 30;

            // The keep-alive URL is cleared for both codecs, and the 30 interval set above is
            // still applied.
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.HealthCheckUrl = "";
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {

                webVideoCtrl.HealthCheckUrl = "";
            }

            //音声双方向通信設定
            webVideoCtrl.VoiceFormat = (int)VoiceFormat.Pcm;
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            // Both audio transport methods are 0 here, against RTSP receive and HTTP send (1) in
            // the unicast setups.
            webVideoCtrl.AudioTransMethod = 0;
            webVideoCtrl.AudioTransSendMethod = 0;
            // The audio UDP port and the destination port come from the logon, and the destination
            // host is the converted host name.
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
            // DstUDPPort must be set before the RTP send URLs below, because they read it back
            // from the control.
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;

            webVideoCtrl.ErrorConcealment = 1;

            webVideoCtrl.VoiceBuffer = 500;

            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            webVideoCtrl.VoiceSendFormat = 0; // 0で録音されている。6から8だとAudioフォーマットが異なるため、録音されているもの同士揃えなければならない。

            // 音声送信の方式では指定しなくてはいけない項目
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            // AudioMyPortString is set before the URLs read it. With "my_port", the URL gets
            // "&my_port=" followed by the destination UDP port, then the stream parameter.
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            // The RTP receive URLs are cleared. Only the send URLs carry an address.
            webVideoCtrl.RTPUrl = "";
            webVideoCtrl.RTPStopUrl = "";
            webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + ampStream;
            webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + ampStream;
            // The audio keep-alive URL is cleared as well.
            webVideoCtrl.AudioHealthCheckUrl = "";

            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticastAutoStart() End");
        }

        /// <summary>
        /// WebVideoCtrlをAutoUnicast配信用に設定を行います。
        /// </summary>
        /// <param name="webVideoCtrl">対象ActiveX</param>
        /// <param name="mute">ミュート設定(0:OFF 1:ON)</param>
        /// <param name="volume">ボリューム設定(0～100の間)</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        private void SetWebVideoAutoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, int sdStream)
        {
            // Auto unicast setup: RTSP from the storage path chosen by codec and sdStream,
            // fixed-destination unicast with an unfixed UDP port, and the same video and audio
            // URLs as multicast.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoAutoUnicast() Start");

            // Proxy handling is the same as in the other setups.
            webVideoCtrl.AccessType = (int)AccessType.Direct;

            // プロキシの使用をチェック
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = (int)AccessType.Proxy;
            }

            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.ImageFormat = (int)ImageFormat.Mpeg4;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {

                webVideoCtrl.ImageFormat = (int)ImageFormat.H265;
            }

            webVideoCtrl.RateEstimateMode = (int)RateEstimateMode.Adaptive;

            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;

            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // RTSP is the transport, and the storage path below depends on the codec.
            webVideoCtrl.TransMethod = (int)Scheme.RTSP;

            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
            // sdStream 2 plays "stream_2". Every other value, such as 0 or 1, plays "stream_1". An
            // image format other than MPEG-4 or H.265 leaves the path unchanged.
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                if (sdStream == 2)
                {
                    webVideoCtrl.RTSPPathName = "/Storage/h264/stream_2";
                }
                else
                {
                    webVideoCtrl.RTSPPathName = "/Storage/h264/stream_1";
                }
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                if (sdStream == 2)
                {
                    webVideoCtrl.RTSPPathName = "/Storage/h265/stream_2";
                }
                else
                {
                    webVideoCtrl.RTSPPathName = "/Storage/h265/stream_1";
                }
            }
            // Fixed-destination unicast, with the UDP and destination ports from the logon.
            webVideoCtrl.MultiCastMode = (int)MultiCastMode.UnicastFixedDest;

            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;

            webVideoCtrl.MyPortString = PORT_CAMERA;

            // The UDP port is not fixed here. This is the only setting that differs from the
            // manual unicast setup.
            webVideoCtrl.FixUDPPort = (int)FixUDPPort.NoUse;

            webVideoCtrl.MaxViewRate = 0;

            webVideoCtrl.MPEG4ViewMode = 0;

            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // With StreamType Auto no stream parameter is added. StreamType3 gives "&stream=2",
            // and every other type gives "&stream=1".
            string ampStream = string.Empty;

            if (_equipment.StreamType != StreamType.StreamTypeAuto)
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.StreamType2:
                        ampStream = "&stream=1";
                        break;
                    case StreamType.StreamType3:
                        ampStream = "&stream=2";
                        break;
                    default:
                        ampStream = "&stream=1";
                        break;
                }
            }

            // The video start, stop and keep-alive URLs follow the same codec rules as in the
            // multicast setup.
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName
                                                + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName
                                                    + "/cgi-bin/keep_alive?mode=h265&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
            }

            webVideoCtrl.HealthCheckTime = 30;

            // Audio is sent over HTTP (1) and received over RTSP, with the same URLs and bit rates
            // as multicast.
            webVideoCtrl.AudioTransSendMethod = 1;
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            //AUDIOスピーカーからのPOST用
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;

            // 音声受信と送信の方式では指定しなくてはいけない項目
            webVideoCtrl.VoiceFormat = (int)VoiceFormat.Pcm;
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声受信の方式では指定しなくてはいけない項目
            webVideoCtrl.AudioTransMethod = (int)AudioTransMethod.Rtsp;

            webVideoCtrl.Mute = mute;

            webVideoCtrl.Volume = volume;

            webVideoCtrl.ErrorConcealment = 1;

            webVideoCtrl.VoiceBuffer = 500;

            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            webVideoCtrl.VoiceSendFormat = 0; // 0で録音されている。6から8だとAudioフォーマットが異なるため、録音されているもの同士揃えなければならない。

            // 音声送信の方式では指定しなくてはいけない項目
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoAutoUnicast() End");
        }

        /// <summary>
        /// WebVideoCtrlをManualUnicast配信用に設定を行います。
        /// </summary>
        /// <param name="webVideoCtrl">対象ActiveX</param>
        /// <param name="mute">ミュート設定(0:OFF 1:ON)</param>
        /// <param name="volume">ボリューム設定(0～100の間)</param>
        /// <param name="sdStream">録画先SDストリーム種別</param>
        private void SetWebVideoManualUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, int sdStream)
        {
            // Manual unicast setup: the same steps as auto unicast, but with a fixed UDP port.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoManualUnicast() Start");

            webVideoCtrl.AccessType = (int)AccessType.Direct;

            // プロキシの使用をチェック
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = (int)AccessType.Proxy;
            }

            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.ImageFormat = (int)ImageFormat.Mpeg4;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.ImageFormat = (int)ImageFormat.H265;
            }

            webVideoCtrl.RateEstimateMode = (int)RateEstimateMode.Adaptive;

            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;

            webVideoCtrl.RetryTime = ActiveXRetryTime;

            webVideoCtrl.TransMethod = (int)Scheme.RTSP;

            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
            // The storage path follows the same sdStream rule: 2 gives stream_2, and anything else
            // gives stream_1.
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                if (sdStream == 2)
                {
                    webVideoCtrl.RTSPPathName = "/Storage/h264/stream_2";
                }
                else
                {
                    webVideoCtrl.RTSPPathName = "/Storage/h264/stream_1";
                }
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                if (sdStream == 2)
                {
                    webVideoCtrl.RTSPPathName = "/Storage/h265/stream_2";
                }
                else
                {
                    webVideoCtrl.RTSPPathName = "/Storage/h265/stream_1";
                }
            }

            webVideoCtrl.MultiCastMode = (int)MultiCastMode.UnicastFixedDest;

            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;

            webVideoCtrl.MyPortString = PORT_CAMERA;

            // A fixed UDP port is what sets manual unicast apart from the auto unicast setup.
            webVideoCtrl.FixUDPPort = (int)FixUDPPort.Use;

            webVideoCtrl.MaxViewRate = 0;

            webVideoCtrl.MPEG4ViewMode = 0;

            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string ampStream = string.Empty;

            // The stream parameter rule is the same: none for Auto, "&stream=2" for StreamType3,
            // and "&stream=1" for any other type.
            if (_equipment.StreamType != StreamType.StreamTypeAuto)
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.StreamType2:
                        ampStream = "&stream=1";
                        break;
                    case StreamType.StreamType3:
                        ampStream = "&stream=2";
                        break;
                    default:
                        ampStream = "&stream=1";
                        break;
                }
            }

            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName
                                                + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName
                                                    + "/cgi-bin/keep_alive?mode=h265&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + ampStream;
            }

            webVideoCtrl.HealthCheckTime = 30;

            // The audio send and keep-alive URLs are the same as in the other unicast setup.
            webVideoCtrl.AudioTransSendMethod = 1;
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            //AUDIOスピーカーからのPOST用
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;

            // 音声受信と送信の方式では指定しなくてはいけない項目
            webVideoCtrl.VoiceFormat = (int)VoiceFormat.Pcm;
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声受信の方式では指定しなくてはいけない項目
            webVideoCtrl.AudioTransMethod = (int)AudioTransMethod.Rtsp;

            webVideoCtrl.Mute = mute;

            webVideoCtrl.Volume = volume;

            webVideoCtrl.ErrorConcealment = 1;

            webVideoCtrl.VoiceBuffer = 500;

            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            webVideoCtrl.VoiceSendFormat = 0; // 0で録音されている。6から8だとAudioフォーマットが異なるため、録音されているもの同士揃えなければならない。

            // 音声送信の方式では指定しなくてはいけない項目
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoManualUnicast() End");
        }

        /// <summary>
        /// WebVideoCtrlをデュアルJPEG配信用に設定を行います。
        /// </summary>
        /// <param name="webVideoCtrl">対象ActiveX</param>
        /// <param name="mute">ミュート設定(0:OFF 1:ON)</param>
        /// <param name="volume">ボリューム設定(0～100の間)</param>
        /// <param name="screenNumber">分割数</param>
        private void SetWebVideoDualJPEG(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, int screenNumber)
        {
            // Dual JPEG setup: JPEG pushed over HTTP with a resolution and frame rate in the start
            // URL, and HTTP push audio in both directions.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoDualJPEG() Start");

            webVideoCtrl.AccessType = (int)AccessType.Direct;

            // プロキシの使用をチェック
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = (int)AccessType.Proxy;
            }

            // The image format is always JPEG here, whatever the equipment's compression type.
            webVideoCtrl.ImageFormat = (int)ImageFormat.Jpeg;

            webVideoCtrl.RateEstimateMode = (int)RateEstimateMode.Adaptive;

            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;

            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // No RTSP transport is set. Video comes only from the JPEG push URLs below.
            webVideoCtrl.TransMethod = (int)Scheme.None;

            webVideoCtrl.MultiCastMode = (int)MultiCastMode.UnicastFixedDest;

            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            // The port parameter name here is the literal "PORT", not the "my_port" used by the
            // other setups.
            webVideoCtrl.MyPortString = "PORT";

            webVideoCtrl.FixUDPPort = (int)FixUDPPort.NoUse;

            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
            string resolution;
            // A fixed JPEG resolution maps straight to a width string. AUTO derives one from the
            // capture mode and the split.
            switch (_equipment.JpegResolution)
            {
                // In Mode3 the 3M settings are used, and in Mode13 the 1.3M settings. Both pass
                // through the name-to-width conversion and the model range check.
                case ResolutionType.AUTO:
                    // 撮像モードと分割数から解像度を決定する
                    if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode3)
                    {
                        resolution = CheckJpegResolutionRange(ChangeJpegResolution(GetJpegResolutionSetting(webVideoCtrl, screenNumber, true)));
                    }
                    else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode13)
                    {
                        resolution = CheckJpegResolutionRange(ChangeJpegResolution(GetJpegResolutionSetting(webVideoCtrl, screenNumber, false)));
                    }
                    else if (screenNumber == 9 || screenNumber == 16 || screenNumber == 25
                        || screenNumber == 36 || screenNumber == 49 || screenNumber == 64)
                    {
                        resolution = "320";
                    }
                    else
                    {
                        resolution = "640";
                    }
                    break;

                // The fixed resolutions map to widths: QXGA to 2048, the XGA and SXVGA types to
                // 1280, SVGA to 800, the VGA, HD and MODE3 VGA/XGA types to 640, the QVGA types to
                // 320 and FHD to 1920.
                case ResolutionType.QXGA:
                    resolution = "2048";
                    break;

                case ResolutionType.XGA:
                case ResolutionType.SXVGA:
                case ResolutionType.MODE3_SXVGA:
                    resolution = "1280";
                    break;

                case ResolutionType.SVGA:
                    resolution = "800";
                    break;

                case ResolutionType.VGA:
                case ResolutionType.HD720:
                case ResolutionType.HHD720:
                case ResolutionType.MODE3_VGA:
                case ResolutionType.MODE3_XGA:
                case ResolutionType.HD1080:
                    resolution = "640";
                    break;

                case ResolutionType.MODE3_QVGA:
                case ResolutionType.QVGA:
                case ResolutionType.HVGA:
                    resolution = "320";
                    break;

                case ResolutionType.FHD:
                    resolution = "1920";
                    break;

                // Any resolution type not listed falls back to 640.
                default:
                    resolution = "640";
                    break;
            }

            // The resolution is always a numeric string at this point, so Int32.Parse succeeds.
            // The frame rate is computed from the split, the camera's frame rates and the width.
            int framerate = FrameRateCalculation.GetCameraLiveRate(screenNumber, _equipment.AllFrameRate, Int32.Parse(resolution), _equipment.JpegFrameRate);
            webVideoCtrl.MaxViewRate = 0;

            // The integer frame rate is divided by 100, so 1500 gives 15 and 750 gives 7.5. The
            // ja-JP culture writes the decimal point as ".".
            float framerateFloat = (float)framerate / 100;
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent CapabilityCameraLiveRate=" + framerate + "Resolution=" + resolution);
            // The start URL carries the UID, the frame rate and the resolution width, for example
            // "&framerate=7.5&resolution=640".
            webVideoCtrl.JPEGPushUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/jpeg?connect=start&UID=" + _equipment.LogOnInfo.Uid +
                                                                    "&framerate=" + framerateFloat.ToString(new System.Globalization.CultureInfo("ja-JP")) +
                                                                    "&resolution=" + resolution;

            // The stop URL needs only the UID.
            webVideoCtrl.JPEGPushStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/jpeg?connect=stop&UID=" + _equipment.LogOnInfo.Uid;

            webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName
                                            + "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            // The keep-alive URL uses mode=jpeg over HTTP with the same 30 interval.
            webVideoCtrl.HealthCheckTime = 30;

            webVideoCtrl.VoiceFormat = (int)VoiceFormat.Pcm;
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            // Audio is received by HTTP push in HTML and sent by HTTP (1), through the mode=in and
            // mode=out audio URLs below.
            webVideoCtrl.AudioTransMethod = (int)AudioTransMethod.HttpPushInHtml;
            webVideoCtrl.AudioTransSendMethod = 1;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;

            webVideoCtrl.VoiceBuffer = 500;

            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            // The send format is the PCM voice format value here, while the RTSP setups use 0.
            webVideoCtrl.VoiceSendFormat = (int)VoiceFormat.Pcm;

            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            // The receive audio URLs use mode=in, the send URLs mode=out, and all of them carry
            // the UID.
            webVideoCtrl.HTTPPushUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPPushStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            //AUDIOスピーカーからのPOST用
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";

            APLog.Print("CameraH265", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoDualJPEG() End");
        }

        /// <summary>
        /// 分割数と画面レイアウトから、JPEG解像度の設定値を取得します。
        /// </summary>
        /// <param name="webVideoCtrl">対象ActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="isMode3">true:3Mモード false:1.3Mモード</param>
        /// <returns>JPEG解像度の設定値</returns>
        private string GetJpegResolutionSetting(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int screenNumber, bool isMode3)
        {
            // The split and, where needed, the layout and quoridor type pick one configured
            // resolution name. isMode3 chooses between the 3M and 1.3M fields, which were read
            // from configuration when this component was built.
            switch (screenNumber)
            {
                case 1:
                    return isMode3 ? JPEG_RESOLUTION_3M_1 : JPEG_RESOLUTION_13M_1;
                case 2:
                    return isMode3 ? JPEG_RESOLUTION_3M_2 : JPEG_RESOLUTION_13M_2;
                case 4:
                    return isMode3 ? JPEG_RESOLUTION_3M_4 : JPEG_RESOLUTION_13M_4;
                case 5:
                    // The layout is read through the IVideoActiveX interface of the control
                    // itself. FIVE2 picks the large setting, and any other layout the small one.
                    if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.FIVE2)
                    {
                        return isMode3 ? JPEG_RESOLUTION_3M_5_L : JPEG_RESOLUTION_13M_5_L;
                    }
                    return isMode3 ? JPEG_RESOLUTION_3M_5_S : JPEG_RESOLUTION_13M_5_S;
                case 6:
                    // SIX2 picks the large setting. Otherwise HORIZONTAL6 picks the small one, and
                    // any other quoridor type the plain six-area setting.
                    if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.SIX2)
                    {
                        return isMode3 ? JPEG_RESOLUTION_3M_6_L : JPEG_RESOLUTION_13M_6_L;
                    }
                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.HORIZONTAL6)
                    {
                        return isMode3 ? JPEG_RESOLUTION_3M_6 : JPEG_RESOLUTION_13M_6;
                    }
                    return isMode3 ? JPEG_RESOLUTION_3M_6_S : JPEG_RESOLUTION_13M_6_S;
                case 9:
                    return isMode3 ? JPEG_RESOLUTION_3M_9 : JPEG_RESOLUTION_13M_9;
                case 12:
                    return isMode3 ? JPEG_RESOLUTION_3M_12 : JPEG_RESOLUTION_13M_12;
                case 16:
                    return isMode3 ? JPEG_RESOLUTION_3M_16 : JPEG_RESOLUTION_13M_16;
                case 25:
                    return isMode3 ? JPEG_RESOLUTION_3M_25 : JPEG_RESOLUTION_13M_25;
                case 36:
                    return isMode3 ? JPEG_RESOLUTION_3M_36 : JPEG_RESOLUTION_13M_36;
                case 49:
                    return isMode3 ? JPEG_RESOLUTION_3M_49 : JPEG_RESOLUTION_13M_49;
                case 64:
                    return isMode3 ? JPEG_RESOLUTION_3M_64 : JPEG_RESOLUTION_13M_64;
                case 3:
                    // THREE2 picks the vertical setting for VERTICAL3b1 and the large one
                    // otherwise. Any other layout picks the small setting.
                    if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.THREE2)
                    {
                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.VERTICAL3b1)
                        {
                            return isMode3 ? JPEG_RESOLUTION_3M_3_L : JPEG_RESOLUTION_13M_3_L;
                        }
                        return isMode3 ? JPEG_RESOLUTION_3M_3_V : JPEG_RESOLUTION_13M_3_V;
                    }
                    return isMode3 ? JPEG_RESOLUTION_3M_3_S : JPEG_RESOLUTION_13M_3_S;
                case 7:
                    // SEVEN2 picks vertical or large by the quoridor type, and other layouts pick
                    // the small setting.
                    if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.SEVEN2)
                    {
                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.VERTICAL3b1)
                        {
                            return isMode3 ? JPEG_RESOLUTION_3M_7_L : JPEG_RESOLUTION_13M_7_L;
                        }
                        return isMode3 ? JPEG_RESOLUTION_3M_7_V : JPEG_RESOLUTION_13M_7_V;
                    }
                    return isMode3 ? JPEG_RESOLUTION_3M_7_S : JPEG_RESOLUTION_13M_7_S;
                case 10:
                    // TEN2 picks the large ten-area setting, and any other layout the small one.
                    if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.TEN2)
                    {
                        return isMode3 ? JPEG_RESOLUTION_3M_10_L : JPEG_RESOLUTION_13M_10_L;
                    }
                    return isMode3 ? JPEG_RESOLUTION_3M_10_S : JPEG_RESOLUTION_13M_10_S;
                case 13:
                    // THIRTEEN2 picks the large thirteen-area setting, and any other layout the
                    // small one.
                    if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.THIRTEEN2)
                    {
                        return isMode3 ? JPEG_RESOLUTION_3M_13_L : JPEG_RESOLUTION_13M_13_L;
                    }
                    return isMode3 ? JPEG_RESOLUTION_3M_13_S : JPEG_RESOLUTION_13M_13_S;
                default:
                    // An unlisted split throws. In the dual JPEG setup nothing catches this, so it
                    // reaches the caller of that setup.
                    throw new ArgumentException("screenNumberError");
            }
        }

        /// <summary>
        /// JPEG解像度の変更を行います。
        /// </summary>
        /// <param name="resolution">変更する解像度</param>
        private string ChangeJpegResolution(string resolution)
        {
            // Only the names QVGA, VGA, SVGA, SXVGA, QXGA and FHD are accepted, and each is turned
            // into its width.
            string spec = string.Empty;
            switch (resolution)
            {
                case "QVGA":
                    spec = "320";
                    break;
                case "VGA":
                    spec = "640";
                    break;
                case "SVGA":
                    spec = "800";
                    break;
                case "SXVGA":
                    spec = "1280";
                    break;
                case "QXGA":
                    spec = "2048";
                    break;
                case "FHD":
                    spec = "1920";
                    break;
                default:
                    // Any other name throws ArgumentNullException, including XGA and an empty
                    // setting, which stops the dual JPEG setup.
                    throw new ArgumentNullException("JpegResolutionError");
            }

            return (spec);
        }

        /// <summary>
        /// JPEG解像度がモデルの対応範囲内か確認します。
        /// </summary>
        /// <param name="resolution">確認する解像度</param>
        private string CheckJpegResolutionRange(string resolution)
        {
            // The default width is 640. The requested width is kept only when the model's
            // capability list holds a resolution type with that width.
            string spec = "640";

            // モデルの能力情報判定  
            List<ResolutionType> resolutionTypes = CapabilityInfoCommon.GetResolutionTypes(_equipment.DispCatalogName, _equipment.Version);

            // Each supported type is mapped to a width with the same table as the fixed JPEG
            // resolutions. A request for "2048" on a model without QXGA comes back as "640".
            foreach (ResolutionType resolutionType in resolutionTypes)
            {
                string chkresolution;
                switch (resolutionType)
                {
                    case ResolutionType.QXGA:
                        chkresolution = "2048";
                        break;

                    case ResolutionType.XGA:
                    case ResolutionType.SXVGA:
                    case ResolutionType.MODE3_SXVGA:
                        chkresolution = "1280";
                        break;

                    case ResolutionType.SVGA:
                        chkresolution = "800";
                        break;

                    case ResolutionType.VGA:
                    case ResolutionType.HD720:
                    case ResolutionType.HHD720:
                    case ResolutionType.MODE3_VGA:
                    case ResolutionType.MODE3_XGA:
                    case ResolutionType.HD1080:
                        chkresolution = "640";
                        break;

                    case ResolutionType.MODE3_QVGA:
                    case ResolutionType.QVGA:
                    case ResolutionType.HVGA:
                        chkresolution = "320";
                        break;

                    case ResolutionType.FHD:
                        chkresolution = "1920";
                        break;

                    // Resolution types with no width in this table are skipped.
                    default:
                        chkresolution = string.Empty;
                        break;
                }

                // The first supported type with a matching width ends the search, and the
                // requested width is returned unchanged.
                if (!string.IsNullOrEmpty(chkresolution) && resolution == chkresolution)
                {
                    spec = resolution;
                    break;
                }
            }

            return (spec);
        }
        #endregion

        /// <summary>
        /// CameraH265機器リソースの録画を再生モードで開始します。
        /// </summary>
        /// <param name="activeX">操作するActiveX</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">生成した分割エリアインスタンスの番号</param>
        /// <param name="memMutex">排他制御オブジェクト</param>
        /// <param name="st2">SDストリーム2対応状態</param>
        /// <returns>処理の可否(true:成功 false:失敗)</returns>
        /// <remarks>日付指定再生のため、ダミーを返却する</remarks>
        public bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex
            , bool st2 = false)
        {
            // Recovery playback is not started here. As the remarks state, the method only returns
            // a fixed false.
            return false;
        }
    }
}
