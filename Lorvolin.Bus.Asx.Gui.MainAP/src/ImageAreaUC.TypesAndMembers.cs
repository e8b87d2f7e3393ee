/*
 * Holds the data shapes and the play-state polling for the image area control. Nested structs
 * carry time zone entries, per-area layout and image details, zoom ranges, alarm frames and a
 * SendMessage payload, and the enums list split-screen modes, playback commands and fish-eye
 * settings. UpdatesPlayState looks for the video control of the currently selected area, builds a
 * StatusInfoData from its play, buffering and audio state, and hands it to the status logic
 * through the command manager. Audio probing is rate-limited through _lastAudioCheckTime, and
 * _pastAudioRcvEnable and lastAudioCameraChannelState carry results from one call to the next.
 * Dispose releases the designer container and the shared-memory mutex, and InitializeComponent
 * creates three timers owned by that container.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Equipments;
using CALRIVEX.Lib.EvApi;
using CALRIVEX.Lib.VIApi;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    //*****************************************************************************
    /// <summary>
    /// 映像表示領域UserControl
    /// </summary>
    //*****************************************************************************
    public partial class ImageAreaUC : UserControl
    {
        #region 入れ物
        /// <summary>
        /// Time ZoneのID
        /// </summary>
        public struct timeZoneInfoItem
        {
            /// <summary>
            /// The three fields are set only by the constructor and exposed through get-only
            /// properties, so an item does not change after it is built; a default-initialized item
            /// holds 0 and two null strings.
            /// </summary>
            private int registIdx;
            private string timeZoneID;
            private string timeZoneNameResID;

            /// <summary>
            /// The arguments map by position: value1 becomes RegistIdx, value2 TimeZoneID and
            /// value3 TimeZoneNameResID.
            /// </summary>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                registIdx = value1;
                timeZoneID = value2;
                timeZoneNameResID = value3;
            }

            /// <summary>
            /// Read-only view of registIdx; there is no setter, so a new item is needed to change
            /// it.
            /// </summary>
            public int RegistIdx
            {
                get { return registIdx; }
            }

            /// <summary>
            /// Read-only view of the time zone ID string given to the constructor.
            /// </summary>
            public string TimeZoneID
            {
                get { return timeZoneID; }
            }

            /// <summary>
            /// Read-only view of the name resource ID string; what it is resolved against is not
            /// fixed here.
            /// </summary>
            public string TimeZoneNameResID
            {
                get { return timeZoneNameResID; }
            }
        }

        /// <summary>
        /// Extra per-image data nested inside ImageInfo.additionImageInfo, so it is copied by value
        /// with the enclosing struct.
        /// </summary>
        public struct AdditionImageInfo
        {
            /// <summary>
            /// Public mutable field; it is null in a default-initialized struct, so readers must
            /// allow for null.
            /// </summary>
            public string alarmMessage;
        }
        #endregion

        #region メンバ変数

        #region 外殻イベント

        /// <summary>
        /// Private delegate whose signature matches System.EventHandler, so any handler written for
        /// a double-click event fits it.
        /// </summary>
        private delegate void AreaDoubleClickDelegate(object sender, System.EventArgs e);
        #endregion
        #region カスタムイベント
        /// <summary>
        /// 領域の数が変更されたら発生するイベント
        /// </summary>
        /// <param name="areMode">映像表示領域動作モード列挙型</param>
        public delegate void NumberOfAreaChange(AreaModeType areMode);

        /// <summary>
        /// ブラック画像が必要(D9用)
        /// </summary>
        /// <param name="o">object</param>
        public delegate void BlackImageDelegate(object o);

        /// <summary>
        /// D&Zがされたとき(D9用)
        /// </summary>
        public delegate void AreaDragAndZoomDelegate(DragAndZoomInfo info);
        #endregion

        #region 情報構造体

        #region Image

        /// <summary>
        /// 画面情報
        /// </summary>
        public struct AreaInfo
        {
            /// <summary>
            /// The four placement ints and the ImageInfo are public mutable fields of a struct, so
            /// a copy taken out of an array must be written back for a change to stick.
            /// </summary>
            public int width; // width
            public int height; // height
            public int locationX; // locationX
            public int locationY; // locationY
            /// <summary>
            /// Nested ImageInfo copied by value; UpdatesPlayState reads imageInfo.equipmentID
            /// through the _area array.
            /// </summary>
            public ImageInfo imageInfo; // imageType
        }

        /// <summary>
        /// 画像情報
        /// </summary>
        public struct ImageInfo
        {
            /// <summary>機器ID</summary>
            public int equipmentID;    // EquipmentID
            /// <summary>機器名称</summary>
            public string equipmentName; // EquipmentName
            /// <summary>機器種別</summary>
            public int equipmentType; // EquipmentType
            /// <summary> カメラID</summary>
            public int cameraID; // CameraID
            /// <summary>カメラチャンネル</summary>
            public int cameraCH;    // CameraCH
            /// <summary>カメラ名</summary>
            public string cameraName; // CameraName
            /// <summary>画像種類</summary>
            public string type; // "image"
            /// <summary>アイコン種別</summary>
            public string iconType;
            /// <summary>取得対象</summary>
            public int getTarget;
            /// <summary>追加画像情報</summary>
            public AdditionImageInfo additionImageInfo;
            /// <summary>ライブ/例外モード</summary>
            public bool isLive;
        }
        #endregion

        /// <summary>
        /// ドラッグ＆ズーム範囲
        /// </summary>
        public struct DragAndZoomInfo
        {
            /// <summary>
            /// Four public ints carried as the argument of AreaDragAndZoomDelegate; the shown code
            /// fixes no order or units for them beyond their names.
            /// </summary>
            public int sx;
            public int sy;
            public int ex;
            public int ey;
        }

        /// <summary>
        /// UIDを持つ構造体
        /// </summary>
        public struct SharedMemUIDInfo
        {
            /// <summary>機器ID</summary>
            public int equipmentID;
            /// <summary>UID</summary>
            public int UID;
        }

        /// <summary>
        /// アラームフレームの情報
        /// </summary>
        public struct AlarmFrameInfo
        {
            /// <summary>色</summary>
            public uint color;
            /// <summary>効果　オン/オフ</summary>
            public bool effect;
        }
        #endregion

        #region 構造体
        #region SendMessage用
        // COPYDATASTRUCT構造体を定義します。
        /// <summary>構造体</summary>
        public struct COPYDATASTRUCT
        {
            /// <summary></summary>
            public int dwData;
            /// <summary></summary>
            public int cbData;
            /// <summary></summary>
            public IntPtr lpData;
        }
        #endregion
        #endregion

        #region 列挙体
        /// <summary>
        /// 映像表示領域動作モード列挙型
        /// </summary>
        public enum AreaModeType
        {
            /// <summary>1画面モード</summary>
            OneMode,
            /// <summary>4Aモード</summary>
            FourAMode,
            /// <summary>4Bモード</summary>
            FourBMode,
            /// <summary>4Cモード</summary>
            FourCMode,
            /// <summary>4Dモード</summary>
            FourDMode,

            /// <summary>5画面モード</summary>
            FiveAMode,

            /// <summary>6Aモード</summary>
            SixAMode,
            /// <summary>6Bモード</summary>
            SixBMode,

            /// <summary>8Aモード</summary>
            EightAMode,
            /// <summary>8Bモード</summary>
            EightBMode,
            /// <summary>8Cモード</summary>
            EightCMode,

            /// <summary>9画面モード</summary>
            NineMode,

            /// <summary>12Aモード</summary>
            TwelveAMode,
            /// <summary>12Bモード</summary>
            TwelveBMode,

            /// <summary>13Aモード</summary>
            ThirteenAMode,
            /// <summary>13Bモード</summary>
            ThirteenBMode,

            /// <summary>16画面モード</summary>
            SixteenMode,
            /// <summary>25画面モード</summary>
            TwentyFiveMode,
            /// <summary>36画面モード</summary>
            ThirtySixMode,
            /// <summary>49画面モード</summary>
            FortyNineMode,
            /// <summary>64画面モード</summary>
            SixtyFourMode,

            /// <summary>25P画面モード</summary>
            TwentyFivePMode,
            /// <summary>36P画面モード</summary>
            ThirtySixPMode,
            /// <summary>49P画面モード</summary>
            FortyNinePMode,
            /// <summary>64P画面モード</summary>
            SixtyFourPMode,

            /// <summary>分割なしモード</summary>
            HimaMode,

            /// <summary>3Aモード</summary>
            ThreeAMode,
            /// <summary>3Bモード</summary>
            ThreeBMode,

            /// <summary>7画面モード</summary>
            SevenMode,

            /// <summary>10画面モード</summary>
            TenMode,

            /// <summary>13画面モード</summary>
            ThirteenMode
        }

        /// <summary>
        /// 領域の位置タイプ列挙型
        /// </summary>
        public enum AreaPositionType
        {
            /// <summary>左</summary>
            Left,
            /// <summary>中央</summary>
            Center,
            /// <summary>右</summary>
            Right
        };

        /// <summary>
        /// カメラタイトル位置タイプ
        /// </summary>
        public enum CameraTextPositionType
        {
            /// <summary>左上</summary>
            TopLeft,
            /// <summary>中央上</summary>
            TopCenter,
            /// <summary>右上</summary>
            TopRight,
            /// <summary>左下</summary>
            BottomLeft,
            /// <summary>中央下</summary>
            BottomCenter,
            /// <summary>右下</summary>
            BottomRight
        };

        /// <summary>
        /// 電子ズーム表示倍率
        /// </summary>
        public enum ElectronicZoomType
        {
            /// <summary> NONE </summary>
            None = 0,
            /// <summary> 1倍 </summary>
            OneTimes = 1,
            /// <summary> 2倍 </summary>
            TwoTimes = 2,
            /// <summary> 4倍 </summary>
            FourTimes = 4,
            /// <summary> 8倍 </summary>
            EightTimes = 8
        }

        /// <summary>ワイパー制御</summary>
        public enum WiperCtrlType
        {
            /// <summary></summary>
            ContinuousHigh,
            /// <summary></summary>
            ContinuousLow,
            /// <summary></summary>
            OneShot,
            /// <summary></summary>
            WithWasher,
        }

        /// <summary>
        /// 仰角方向
        /// </summary>
        public enum PanTiltType
        {
            /// <summary></summary>
            Up,
            /// <summary></summary>
            RightUp,
            /// <summary></summary>
            Right,
            /// <summary></summary>
            RightDown,
            /// <summary></summary>
            Down,
            /// <summary></summary>
            LeftDown,
            /// <summary></summary>
            Left,
            /// <summary></summary>
            LeftUp,
            /// <summary></summary>
            Non
        }

        /// <summary>スタンバイ情報</summary>
        public enum StandbyAction
        {
            /// <summary>スタンバイ情報(停止)</summary>
            Stop = 0,
            /// <summary>スタンバイ情報(起動)</summary>
            Start = 1
        }

        /// <summary>再生コマンド</summary>
        private enum PlayCommand
        {
            /// <summary></summary>
            StartPlay,
            /// <summary></summary>
            StopPlay,
            /// <summary></summary>
            BackPlay,
            /// <summary></summary>
            FastPlay,
            /// <summary></summary>
            BackFastPlay,
            /// <summary></summary>
            Skip,
            /// <summary></summary>
            BackSkip,
            /// <summary></summary>
            FramePlay,
            /// <summary></summary>
            BackFramePlay,
            /// <summary></summary>
            Jump,
            /// <summary></summary>
            BackJump,
            /// <summary></summary>
            Pause,
            /// <summary></summary>
            GoToLast,
            /// <summary></summary>
            GoToDate,
            /// <summary></summary>
            StartRecoveryPlay,
        }

        /// <summary>再生モード</summary>
        public enum PlayMode
        {
            /// <summary></summary>
            Play,
            /// <summary></summary>
            SDPlay,
        }

        /// <summary>
        /// 映像再生状態列挙型
        /// </summary>
        public enum PlayStateType
        {
            /// <summary>Live再生</summary>
            Live,
            /// <summary>録画再生</summary>
            Play,
            /// <summary>バックアップ再生(遠隔再生)</summary>
            PlaySD
        }

        /// <summary>
        /// 魚眼カメラ−デコード方式
        /// </summary>
        public enum FishEyeDecodeModeType
        {
            /// <summary>魚眼</summary>
            FishEye,
            /// <summary>魚眼クロップ1画面</summary>
            FishEyeCrop1,
            /// <summary>魚眼クロップ4画面</summary>
            FishEyeCrop4,
            /// <summary>魚眼-その他</summary>
            Other
        }

        /// <summary>
        /// 魚眼カメラ−EQ受信モード
        /// </summary>
        public enum FishEyeReceiveModeType
        {
            /// <summary>魚眼</summary>
            FishEye,
            /// <summary>魚眼クロップ1画面</summary>
            FishEyeCrop1,
            /// <summary>魚眼クロップ4画面</summary>
            FishEyeCrop4,
            /// <summary>魚眼パノラマ</summary>
            Panorama,
            /// <summary>魚眼パノラマW</summary>
            PanoramaW,
            /// <summary>魚眼-その他</summary>
            Other
        }

        /// <summary>
        /// 魚眼カメラ−魚眼クロップ1画面表幅
        /// IndexValue
        /// </summary>
        public enum FishEyeCropSizeIndex1
        {
            /// <summary></summary>
            Size320 = 0,
            /// <summary></summary>
            Size640,
            /// <summary></summary>
            Size1280,
            /// <summary></summary>
            Size2048
        }

        /// <summary>
        /// 魚眼カメラ−魚眼クロップ幅/高さ
        /// 振り分け
        /// </summary>
        public enum FishEyeCropSizeIndex2
        {
            /// <summary></summary>
            Width = 0,
            /// <summary></summary>
            Height = 1,
        }
        #endregion

        #endregion

        #region プライベート

        #region Logic

        #region 再生状態

        /// <summary>
        /// 再生状態取得
        /// </summary>
        public void UpdatesPlayState()
        {
            // Writes the method name to the application log at Error level on every call, whatever
            // the outcome.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "UpdatesPlayState()");

            // A fresh StatusInfoData is built on each call; any field not set below keeps its
            // constructor default, and the object reaches the status logic only when a matching
            // area is found.
            StatusInfoData status = new StatusInfoData();
            // statusFlag and equipmentID record whether a panel matched the selected area and
            // which equipment the final notice is for.
            bool statusFlag = false;
            int equipmentID = 0;
            // audioFlag makes the per-channel audio reset run only for the first matching control
            // in a call.
            bool audioFlag = true;
            bool audioCheck = false;
            // Audio probing is throttled: with the last check 600 ms ago audioCheck stays false
            // and cached channel states are reused; after 1200 ms it becomes true and the device
            // is probed again.
            if ((DateTime.Now - _lastAudioCheckTime).TotalMilliseconds > 1000d)
            {
                audioCheck = true;
            }

            // Only top-level children whose Name equals CTRNAME_PANEL are examined; every other
            // control is skipped.
            foreach (Control ctrl in Controls)
            {
                if (ctrl.Name.Equals(CTRNAME_PANEL))
                {
                    IVideoActiveX axCtrl = null;
                    // If a panel holds more than one child named CTRNAME_VIDEO or CTRNAME_EVVIDEO,
                    // the last one found wins, and the cast expects each such child to implement
                    // IVideoActiveX.
                    foreach (Control panelCtrl in ctrl.Controls)
                    {
                        if (panelCtrl.Name.Equals(CTRNAME_VIDEO) || panelCtrl.Name.Equals(CTRNAME_EVVIDEO))
                        {
                            axCtrl = (IVideoActiveX)panelCtrl;
                        }
                    }

                    if (axCtrl != null)
                    {
                        // Status is gathered only for areas with icon type "ASR500" or "VI", and
                        // an equipment ID of 0 counts as no selection.
                        if (SelectAreaInfo.iconType == "ASR500" || SelectAreaInfo.iconType == "VI")
                        {
                            if (SelectAreaInfo.equipmentID != 0)
                            {
                                // A non-null UserControl means the area has a live connection and
                                // gets the full query; the else-if below handles a null
                                // UserControl with the same equipment ID.
                                if (axCtrl.UserControl != null)
                                {
                                    if (SelectAreaInfo.equipmentID == axCtrl.EquipmentId)
                                    {
                                        // statusFlag is raised before the status query, so the
                                        // final notice is sent even if that query fails and status
                                        // stays mostly at its defaults.
                                        statusFlag = true;
                                        equipmentID = axCtrl.EquipmentId;
                                        //Statusの状態を取得
                                        QueryCommandParameter queryCom = new QueryCommandParameter();
                                        // The panel's Tag is unboxed to int and used as an index
                                        // into _area, so every panel must carry an int Tag within
                                        // the array's bounds.
                                        queryCom.EquipmentId = _area[(int)ctrl.Tag].imageInfo.equipmentID;
                                        CommandInfo comInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryCom);
                                        if (comInfo.CommandStatus == CommandStatus.Successful)
                                        {
                                            IStatus statusLogic = (IStatus)comInfo.Command;
                                            //カメラ数の取得
                                            int maxCameraCount = statusLogic.GetMaxCameraCount();
                                            // Pads both channel dictionaries up to the camera
                                            // count with 1-based keys; e.g. Count 2 and
                                            // maxCameraCount 4 adds keys 3 and 4 with value 0.
                                            if ((status.AudioCameraChannel != null) && (maxCameraCount > status.AudioCameraChannel.Count))
                                            {
                                                for (int i = status.AudioCameraChannel.Count + 1; i <= maxCameraCount; i++)
                                                {
                                                    status.AudioCameraChannel.Add(i, 0);
                                                    status.LiveAudioChannel.Add(i, 0);
                                                }
                                            }
                                            //選択している領域の機器の再生状態を取得
                                            int playStatus = 0;
                                            // The check compares exact runtime types, so any
                                            // control that is not exactly VIVideo takes the
                                            // EvVideo cast path.
                                            if (axCtrl.GetType() == typeof(VIVideo))
                                            {
                                                playStatus = ((UserVIAPI)(VIVideo)axCtrl).PlayStatus;
                                            }
                                            else
                                            {
                                                playStatus = ((UserEvAPI)(EvVideo)axCtrl).PlayStatus;
                                            }
                                            // ライブ表示
                                            if (status.PlayMode == (int)PlayStateType.Live ||
                                               (status.PlayMode == 5 &&
                                               (playStatus == (int)StatusType.LiveAVBuffering
                                               || playStatus == (int)StatusType.LiveAVPlaying
                                               || playStatus == (int)StatusType.LiveVPlaying
                                               || playStatus == (int)StatusType.LiveAPlaying)))
                                            {
                                                // ライブ再生中の代表機器の場合
                                                if (_playState == PlayStateType.Live)
                                                {
                                                    // Play state Live resets the recorder fields to
                                                    // stopped, speed 0 and copy off before the live
                                                    // logic is asked for the current play status.
                                                    status.LivePlay = (int)REC_STATUS.REC_SVSTAT_STOP;
                                                    status.PlaySpeed = 0;
                                                    status.Copy = (int)IMAGE_COPY_MODE.COPY_OFF;

                                                    // The equipment ID here comes from the concrete
                                                    // control, not from _area as in the status query
                                                    // above.
                                                    QueryCommandParameter queryComLive = new QueryCommandParameter();

                                                    if (axCtrl.GetType() == typeof(VIVideo))
                                                    {
                                                        queryComLive.EquipmentId = ((VIVideo)axCtrl).EquipmentId;
                                                    }
                                                    else
                                                    {
                                                        queryComLive.EquipmentId = ((EvVideo)axCtrl).EquipmentId;
                                                    }

                                                    
                                                    // A failed live query falls through to the else
                                                    // branch, which reads PlayMode directly from axCtrl.
                                                    CommandInfo comInfoLive =
                                                        CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE,
                                                                                             queryComLive);
                                                    if (comInfoLive.CommandStatus == CommandStatus.Successful)
                                                    {
                                                        ILive liveLogic = (ILive)comInfoLive.Command;
                                                        IVideoActiveX ctl = null;
                                                        // マルチ映像ライブ表示の対象モニタ設定
                                                        int result = 0;
                                                        if (axCtrl.GetType() == typeof(VIVideo))
                                                        {
                                                            // Points the live logic at this control's window
                                                            // handle; a result of -1 is only logged and
                                                            // processing goes on.
                                                            result = liveLogic.setASR500CurrentMonitor(((VIVideo)axCtrl).Handle);
                                                        }
                                                        else
                                                        {
                                                            result = liveLogic.setASR500CurrentMonitor(((EvVideo)axCtrl).Handle);
                                                        }


                                                        if (result == -1)
                                                        {
                                                            APLog.Print("ImageAreaUC", APLog.LogLevel.Error,
                                                                        "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                        }

                                                        // When the live logic returns a multi-live control,
                                                        // PlayMode is taken from that control; otherwise it
                                                        // falls back to axCtrl's own PlayStatus.
                                                        ctl = liveLogic.getASR500MultiLiveUC();
                                                        if (ctl != null)
                                                        {
                                                            if (ctl.GetType() == typeof(VIVideo))
                                                            {
                                                                status.PlayMode = ((UserVIAPI) ((VIVideo) ctl)).PlayStatus;
                                                            }
                                                            else
                                                            {
                                                                status.PlayMode =
                                                                    ((UserEvAPI) ((EvVideo) ctl)).PlayStatus;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (axCtrl.GetType() == typeof (VIVideo))
                                                            {
                                                                status.PlayMode = ((UserVIAPI) ((VIVideo) axCtrl)).PlayStatus;;
                                                            }
                                                            else
                                                            {
                                                                status.PlayMode =
                                                                    ((UserEvAPI) ((EvVideo) axCtrl)).PlayStatus;
                                                            }
                                                        }
                                                        // Clearing the local references has no effect beyond
                                                        // this scope; the live logic object itself is left
                                                        // alone.
                                                        liveLogic = null;
                                                    }
                                                    else
                                                    {
                                                        // Same fallback as the null multi-live case:
                                                        // PlayMode comes from axCtrl when the live command
                                                        // cannot be obtained.
                                                        if (axCtrl.GetType() == typeof(VIVideo))
                                                        {
                                                            status.PlayMode = ((UserVIAPI)((VIVideo)axCtrl)).PlayStatus;
                                                        }
                                                        else
                                                        {
                                                            status.PlayMode = ((UserEvAPI)((EvVideo)axCtrl)).PlayStatus;
                                                        }
                                                    }
                                                    queryComLive = null;
                                                    comInfoLive = null;
                                                }
                                                else
                                                {
                                                    // 選択している領域の機器の再生状態を取得
                                                    if (axCtrl.GetType() == typeof(VIVideo))
                                                    {
                                                        // The play status is read again here, so the value
                                                        // used below reflects the control at this moment
                                                        // rather than the earlier read.
                                                        playStatus = ((UserVIAPI)((VIVideo)axCtrl)).PlayStatus;
                                                    }
                                                    else
                                                    {
                                                        playStatus = ((UserEvAPI)((EvVideo)axCtrl)).PlayStatus;
                                                    }

                                                    // LiveAVStop marks the recorder as stopped with
                                                    // speed 0 and copy off; any other status marks it
                                                    // live and copies the control's Speed into
                                                    // PlaySpeed.
                                                    if (playStatus == (int) StatusType.LiveAVStop)
                                                    {
                                                        status.LivePlay = (int) REC_STATUS.REC_SVSTAT_STOP;
                                                        status.PlaySpeed = 0;
                                                        status.Copy = (int) IMAGE_COPY_MODE.COPY_OFF;
                                                    }
                                                    else
                                                    {
                                                        status.LivePlay = (int) REC_STATUS.REC_SVSTAT_LIVE;
                                                        if (axCtrl.GetType() == typeof (VIVideo))
                                                        {
                                                            status.PlaySpeed = ((UserVIAPI) ((VIVideo) axCtrl)).Speed;
                                                        }
                                                        else
                                                        {
                                                            status.PlaySpeed =
                                                                ((UserEvAPI) ((EvVideo) axCtrl)).Speed;
                                                        }

                                                        // 表示Buffering表示
                                                        bool isBuffering = false;

                                                        if (axCtrl.GetType() == typeof (VIVideo))
                                                        {
                                                            isBuffering = ((VIVideo) axCtrl).BufferingState;
                                                        }
                                                        else
                                                        {
                                                            isBuffering =
                                                                ((EvVideo) axCtrl).BufferingState;
                                                        }

                                                        // Copy doubles as the buffering indicator: it
                                                        // becomes COPY_ON only while the control reports
                                                        // buffering, otherwise it keeps its current value.
                                                        if (isBuffering)
                                                        {
                                                            status.Copy = (int) IMAGE_COPY_MODE.COPY_ON;
                                                        }
                                                    }
                                                    // Whatever the branch above chose, PlayMode ends up
                                                    // as the control's raw PlayStatus.
                                                    if (axCtrl.GetType() == typeof (VIVideo))
                                                    {
                                                        status.PlayMode = ((UserVIAPI) ((VIVideo) axCtrl)).PlayStatus;
                                                    }
                                                    else
                                                    {
                                                        status.PlayMode = ((UserEvAPI) ((EvVideo) axCtrl)).PlayStatus;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // 録画/バックアップ/時差表示の場合
                                                bool isBuffering = false;
                                                // For recorded, backup or delayed playback only the
                                                // buffering flag is mapped to Copy; play mode and
                                                // speed keep their current values.
                                                if (axCtrl.GetType() == typeof(VIVideo))
                                                {
                                                    isBuffering = ((VIVideo)axCtrl).BufferingState;
                                                }
                                                else
                                                {
                                                    isBuffering = ((EvVideo)axCtrl).BufferingState;
                                                }
                                                if (isBuffering)
                                                {
                                                    status.Copy = (int)IMAGE_COPY_MODE.COPY_ON;
                                                }
                                            }

                                            // Runs once per call: keys 1 to camMax in both
                                            // dictionaries are set to 0, and keys past the current
                                            // Count are added, so stale ON states are cleared
                                            // before probing.
                                            if (audioFlag)
                                            {
                                                int camMax = statusLogic.GetMaxCameraCount();
                                                for (int i = 1; i <= camMax; i++)
                                                {
                                                    if (i > status.AudioCameraChannel.Count)
                                                    {
                                                        status.AudioCameraChannel.Add(i, 0);
                                                        status.LiveAudioChannel.Add(i, 0);
                                                    }
                                                    else
                                                    {
                                                        status.AudioCameraChannel[i] = 0;
                                                        status.LiveAudioChannel[i] = 0;
                                                    }
                                                }

                                                audioFlag = false;
                                            }

                                            // Between throttled probes the branch below reuses the
                                            // previous result instead of touching the device.
                                            if (audioCheck)
                                            {
                                                // Audio is probed only when the control reports
                                                // AudioPossibleScreen; otherwise the channels keep
                                                // the zeroes set above.
                                                if (((EvVideo)axCtrl).AudioPossibleScreen)
                                                {
                                                    // ライブ表示場合のみ
                                                    if (_playState == ImageAreaUC.PlayStateType.Live)
                                                    {
                                                        // ctl stays null if the live query fails, and the
                                                        // multi-live audio updates below then do nothing.
                                                        IVideoActiveX ctl = null;
                                                        QueryCommandParameter queryComLive = new QueryCommandParameter();
                                                        queryComLive.EquipmentId = ((EvVideo)axCtrl).EquipmentId;

                                                        CommandInfo comInfoLive =
                                                            CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE,
                                                                                                 queryComLive);
                                                        if (comInfoLive.CommandStatus == CommandStatus.Successful)
                                                        {
                                                            ILive liveLogic = (ILive)comInfoLive.Command;

                                                            int result = 0;
                                                            result = liveLogic.setASR500CurrentMonitor(((EvVideo)axCtrl).Handle);
                                                            if (result == -1)
                                                            {
                                                                APLog.Print("ImageAreaUC", APLog.LogLevel.Error,
                                                                            "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                            }
                                                            ctl = liveLogic.getASR500MultiLiveUC();

                                                        }
                                                        // Device queries run between svOpen and svClose;
                                                        // when svOpen returns false no probing happens and
                                                        // the channel values stay as reset.
                                                        if (((EvVideo)axCtrl).svOpen())
                                                        {
                                                            bool audioFind = false;
                                                            // Camera info is looked up by CameraCh - 1, a
                                                            // zero-based index, while the channel dictionaries
                                                            // below are keyed by the 1-based CameraCh.
                                                            CameraInfo cameraInfo = ((UserEvAPI)((EvVideo)axCtrl)).GetCameraInfo(((EvVideo)axCtrl).CameraCh - 1);
                                                            // マルチASR500はMultiAudioRcvEnableが立っても音声がつながるのでEvAPIで判定
                                                            int numDevice = ((UserEvAPI)((EvVideo)axCtrl)).GetNumDevice();
                                                            // The loop stops at the first device whose ID
                                                            // matches the camera's, whether or not audio was
                                                            // found on it.
                                                            for (uint deviceIndex = 0; deviceIndex < numDevice; deviceIndex++)
                                                            {
                                                                DeviceInfo deviceInfo = ((UserEvAPI)((EvVideo)axCtrl)).GetDeviceInfo(deviceIndex);
                                                                if (deviceInfo != null && cameraInfo.DeviceID == deviceInfo.DeviceID)
                                                                {
                                                                    int numAudios = ((UserEvAPI)((EvVideo)axCtrl)).GetNumAudios(deviceIndex);
                                                                    if (numAudios <= 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                    AudioInfo audioInfo = ((UserEvAPI)((EvVideo)axCtrl)).GetAudioInfo(deviceIndex, 0);
                                                                    if (audioInfo == null)
                                                                    {
                                                                        break;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Only the lowest bit of the first audio entry's
                                                                        // Type decides audioFind; for example Type 3 sets it
                                                                        // and Type 2 does not.
                                                                        int audioF = audioInfo.Type & 1;
                                                                        if (audioF == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                        else
                                                                        {
                                                                            audioFind = true;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            ((EvVideo)axCtrl).svClose();
                                                            // The selected camera's channel is set to COPY_ON in
                                                            // both dictionaries when audio was found and to
                                                            // COPY_OFF otherwise.
                                                            if (audioFind)
                                                            {
                                                                status.AudioCameraChannel[(int)((EvVideo)axCtrl).CameraCh] = (int)IMAGE_COPY_MODE.COPY_ON;
                                                                status.LiveAudioChannel[(int)((EvVideo)axCtrl).CameraCh] = (int)IMAGE_COPY_MODE.COPY_ON;
                                                                //multi
                                                                if (_pastAudioRcvEnable != (int)IMAGE_COPY_MODE.COPY_ON && ctl != null)
                                                                {
                                                                    ((UserEvAPI)(EvVideo)ctl).MultiAudioRcvEnable(axCtrl.UserControl.Handle);
                                                                    ((EvVideo)ctl).VolumeLevel = ((EvVideo)axCtrl).VolumeLevel;
                                                                    ((UserEvAPI)(EvVideo)ctl).Mute = ((EvVideo)axCtrl).MuteLevel;
                                                                    ((UserEvAPI)(EvVideo)ctl).AudioRcvEnable = (int)IMAGE_COPY_MODE.COPY_ON;
                                                                    ((UserEvAPI)(EvVideo)ctl).StartMultiLive();
                                                                }
                                                                // _pastAudioRcvEnable remembers the last applied
                                                                // state, so the multi-live control is switched on,
                                                                // given volume and mute and restarted only on an
                                                                // OFF-to-ON change, not on every probe.
                                                                _pastAudioRcvEnable = (int)IMAGE_COPY_MODE.COPY_ON;
                                                            }
                                                            else
                                                            {
                                                                status.AudioCameraChannel[(int)((EvVideo)axCtrl).CameraCh] = (int)IMAGE_COPY_MODE.COPY_OFF;
                                                                status.LiveAudioChannel[(int)((EvVideo)axCtrl).CameraCh] = (int)IMAGE_COPY_MODE.COPY_OFF;
                                                                //multi
                                                                if (_pastAudioRcvEnable != (int)IMAGE_COPY_MODE.COPY_OFF && ctl != null)
                                                                {
                                                                    ((UserEvAPI)(EvVideo)ctl).AudioRcvEnable = (int)IMAGE_COPY_MODE.COPY_OFF;
                                                                }
                                                                // On an ON-to-OFF change only AudioRcvEnable is
                                                                // turned off on the multi-live control; multi-live
                                                                // itself is not stopped here.
                                                                _pastAudioRcvEnable = (int)IMAGE_COPY_MODE.COPY_OFF;
                                                            }
                                                        }

                                                    }
                                                    // 録画/バックアップ/時差表示の場合
                                                    else
                                                    {
                                                        // Outside live play the selected channel is marked
                                                        // COPY_ON in both dictionaries without probing the
                                                        // device.
                                                        status.AudioCameraChannel[(int)((EvVideo)axCtrl).CameraCh] = (int)IMAGE_COPY_MODE.COPY_ON;
                                                        status.LiveAudioChannel[(int)((EvVideo)axCtrl).CameraCh] = (int)IMAGE_COPY_MODE.COPY_ON;
                                                    }
                                                }
                                                //前回値の保持
                                                lastAudioCameraChannelState = status.AudioCameraChannel;
                                            }
                                            else
                                            {
                                                // Between probes both dictionaries are set to the
                                                // same cached object, so a change through one is
                                                // visible through the other and through the cache.
                                                status.AudioCameraChannel = lastAudioCameraChannelState;
                                                status.LiveAudioChannel = lastAudioCameraChannelState;
                                            }
                                        }
                                        queryCom = null;
                                        comInfo = null;
                                    }
                                }
                                else if (SelectAreaInfo.equipmentID == axCtrl.EquipmentId)
                                {
                                    // 機器未接続領域をクリックした場合
                                    statusFlag = true;
                                    // An area whose video control has no UserControl is reported
                                    // as a stopped live view with speed 0.
                                    equipmentID = axCtrl.EquipmentId;
                                    status.LivePlay = (int)REC_STATUS.REC_SVSTAT_STOP;
                                    status.PlaySpeed = 0;
                                    status.PlayMode = (int)PlayStateType.Live;
                                }
                            }
                        }
                    }
                }
            }
            // Only one notice is sent per call, for the last matched equipment; when nothing
            // matched the status logic is not called.
            if (statusFlag)
            {
                //Statusの状態を取得
                QueryCommandParameter queryCom = new QueryCommandParameter();
                queryCom.EquipmentId = equipmentID;
                // The status command is queried again here; if it fails the collected status is
                // dropped without any log.
                CommandInfo comInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryCom);
                if (comInfo.CommandStatus == CommandStatus.Successful)
                {
                    IStatus statusLogic = (IStatus)comInfo.Command;
                    statusLogic.NoticeRecorderInfo(status);
                }
            }
            if (audioCheck)
            {
                // The timestamp moves only after a probe, so the next probe waits at least one
                // second from this point.
                _lastAudioCheckTime = DateTime.Now;
            }
        }
        #endregion

        #endregion

        #region アプリケーションリソース開放処理
        /// <summary>
        /// 指定アプリケーションの終了処理
        /// </summary>
        /// <param name="disposing">リソースが破棄される場合は true。
        /// false の場合はメソッドはファイナライザから呼び出されます。</param>
        protected override void Dispose(bool disposing)
        {
            // The mutex is closed only when disposing and components is not null; both are skipped
            // when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
                _shareMemMutex.Close();
            }
            // The base class disposal always runs, whichever branch was taken above.
            base.Dispose(disposing);
        }
        #endregion
        #region プライベートメンバ
        #region デザイナが生成したコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tmrInfoBarRenew = new System.Windows.Forms.Timer(components);
            tmrMarkerOff = new System.Windows.Forms.Timer(components);
            tmrFishEyePTZ = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // tmrInfoBarRenew
            // 
            tmrInfoBarRenew.Interval = INFOBAR_RENEWCOUNT;
            tmrInfoBarRenew.Tick += new System.EventHandler(this.tmrInfoBarRenew_Tick);
            tmrMarkerOff.Interval = DEFAULT_FACE_TRACK_DURATION;
            tmrMarkerOff.Tick += new System.EventHandler(this.tmrMarkerOff_Tick);
            tmrFishEyePTZ.Interval = 1000;
            tmrFishEyePTZ.Tick += new System.EventHandler(this.tmrFishEyePTZ_Tick);
            // 
            // ImageAreaUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.SteelBlue;
            Name = "ImageAreaUC";
            Size = new System.Drawing.Size(WMP_MONI_C_FULL_SD_STREAM_ERR, 125);
            Load += new System.EventHandler(this.ImageAreaUC_Load);
            Resize += new System.EventHandler(this.ImageAreaUC_Resize);
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The static constructor has an empty body, so no static state is set up in it.
        /// </summary>
        static ImageAreaUC()
        {
            
        }
        #endregion
        #endregion
    }

}
