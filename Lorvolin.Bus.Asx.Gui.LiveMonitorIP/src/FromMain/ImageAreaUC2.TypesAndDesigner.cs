/*
 * Nested types and scanning helpers for the image-area control, which arranges video viewer
 * controls. Three helpers walk the same control tree: each top-level child named CTRNAME_PANEL is
 * opened, and its direct children named CTRNAME_VIDEO are treated as viewers, either cast to
 * IVideoActiveX or read through their Tag. AcquiresSlowestAreaTime works from the current layout
 * instead. It maps the field _areaMode to the slot indices that layout shows and asks
 * GetIVideoActiveXOfSpecifiedArea for each slot. InitializeComponent creates the info-bar timer
 * with an interval of INFOBAR_RENEWCOUNT milliseconds, but does not start it, and hooks the Load
 * and Resize handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.DateLib;



using ASX = Lorvolin.Bus.Asx.FW.Common.DataModel;
using System.Windows.Forms.VisualStyles;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 映像コントロールの配置を管理するためのUserControlです。
    /// </summary>
    public partial class ImageAreaUC2 : UserControl
    {
        #region enum
        /// <summary>
        /// 表示モード
        /// </summary>
        public enum AreaModeType
        {
            /// <summary>1画面モード</summary>
            OneMode,
            /// <summary>4画面モード1</summary>
            FourAMode,
            /// <summary>4画面モード2</summary>
            FourBMode,
            /// <summary>4画面モード3</summary>
            FourCMode,
            /// <summary>4画面モード4</summary>
            FourDMode,
            /// <summary>5画面モード</summary>
            FiveAMode,
            /// <summary>6画面モード</summary>
            SixAMode,
            /// <summary>6画面モード</summary>
            SixBMode,
            /// <summary>8画面モード</summary>
            EightAMode,
            /// <summary>8画面モード</summary>
            EightBMode,
            /// <summary>8画面モード</summary>
            EightCMode,
            /// <summary>9画面モード</summary>
            NineMode,
            /// <summary>12画面モード</summary>
            TwelveAMode,
            /// <summary>13画面モード</summary>
            ThirteenAMode,
            /// <summary>13画面モード</summary>
            ThirteenBMode,
            /// <summary>16画面モード</summary>
            SixteenMode,
            /// <summary>36面ﾚｲｱｳﾄ</summary>
            ThirtySixMode,
            /// <summary>HIMAﾚｲｱｳﾄ</summary>
            HimaMode,
            // The consoles' (017) one-picture forms (monitor, playback, POS play): one area.
            Monitor = OneMode, Playback = OneMode, NORMAL = OneMode,
        }

        /// <summary>
        /// 情報バー表示位置
        /// </summary>
        public enum CameraTextPositionType
        {
            /// <summary>情報バー表示位置左上</summary>
            [ASX.ValueText("T1")]
            TopLeft,
            /// <summary>情報バー表示位置上部センタ</summary>
            [ASX.ValueText("T2")]
            TopCenter,
            /// <summary>情報バー表示位置右上</summary>
            [ASX.ValueText("T3")]
            TopRight,
            /// <summary>情報バー表示位置左下</summary>
            [ASX.ValueText("B1")]
            BottomLeft,
            /// <summary>情報バー表示位置下部センタ</summary>
            [ASX.ValueText("B2")]
            BottomCenter,
            /// <summary>情報バー表示位置右下</summary>
            [ASX.ValueText("B3")]
            BottomRight,
        }

        /// <summary>
        /// パンチコードコード値
        /// </summary>
        public enum PanTiltType
        {
            /// <summary>PanTilt上</summary>
            Up,
            /// <summary>PanTilt右上</summary>
            RightUp,
            /// <summary>PanTilt右</summary>
            Right,
            /// <summary>PanTilt右下</summary>
            RightDown,
            /// <summary>PanTilt下</summary>
            Down,
            /// <summary>PanTilt左下</summary>
            LeftDown,
            /// <summary>PanTilt左</summary>
            Left,
            /// <summary>PanTilt左上</summary>
            LeftUp,
        }

        /// <summary>
        /// 再生モード
        /// </summary>
        public enum PlayMode
        {
            /// <summary>
            /// Play and SDPlay have no explicit values, so they are 0 and 1 in declaration order.
            /// </summary>
            Play,
            SDPlay
        }

        /// <summary>
        /// エリア位置
        /// </summary>
        public enum AreaPositionType
        {
            /// <summary>左</summary>
            Left,
            /// <summary>中央</summary>
            Center,
            /// <summary>右</summary>
            Right,
            // The position the consoles' (017) report form sets: a value of its own (laid out as Left).
            ElectricZoom,
        }

        /// <summary>
        ///　電子ズーム倍率
        /// </summary>
        public enum ElectronicZoomType
        {
            /// <summary>
            /// None is 0 and each factor member holds its own multiplier, so casting to int gives
            /// the factor directly: (int)FourTimes is 4 and (int)Release is 0. Release is another
            /// name for None, not a separate state.
            /// </summary>
            None = 0,
            // The callers' name for releasing the electronic zoom.
            Release = None,
            // The consoles' (017) names of the factors.
            X1 = OneTimes, X2 = TwoTimes, X4 = FourTimes, Zoom1 = OneTimes,
            /// <summary>
            /// Every name on these two lines has the same underlying value as one of the factor
            /// members, so X2, ElectronicZoomType2 and TwoTimes compare equal and a switch cannot
            /// give them separate cases. ToString on such a value may return any of the equal
            /// names. The forward references are allowed because enum member values are constants.
            /// </summary>
            ElectronicZoomType1 = OneTimes, ElectronicZoomType2 = TwoTimes, ElectronicZoomType4 = FourTimes, ElectronicZoomType8 = EightTimes,
            OneTimes = 1,
            TwoTimes = 2,
            FourTimes = 4,
            EightTimes = 8
        }

        /// <summary>
        /// 再生状態
        /// </summary>
        public enum PlayStateType
        {
            /// <summary>ライブ_通常</summary>
            Live,
            /// <summary>再生</summary>
            Play,
            /// <summary>再生_SD</summary>
            PlaySD,
            // Stopped, and no state yet: states of their own.
            Stop, NONE, StepPlay,
            // The consoles' (017) names.
            STOP = Stop, None = NONE,
        }

        /// <summary>
        /// プレイコマンド
        /// </summary>
        private enum PlayCommand
        {
            /// <summary>再生開始</summary>
            StartPlay,
            /// <summary>一時停止</summary>
            StopPlay,
            /// <summary>逆再生</summary>
            BackPlay,
            /// <summary>早送り</summary>
            FastPlay,
            /// <summary>逆早送り</summary>
            BackFastPlay,
            /// <summary>スキップ</summary>
            Skip,
            /// <summary>逆スキップ</summary>
            BackSkip,
            /// <summary>コマ送り</summary>
            FramePlay,
            /// <summary>逆コマ送り</summary>
            BackFramePlay,
            /// <summary>ジャンプ</summary>
            Jump,
            /// <summary>逆ジャンプ</summary>
            BackJump,
            /// <summary>停止</summary>
            Pause,
            /// <summary>最新画像へ</summary>
            GoToLast,
            /// <summary>指定画像へ移動</summary>
            GoToDate,
        }
        #endregion

        #region デリゲート
        /// <summary>
        /// 表示エリア数変更デリゲートです。
        /// </summary>
        /// <param name="areMode"></param>
        public delegate void NumberOfAreaChange(AreaModeType areMode);

        /// <summary>
        /// ダブルクリック処理デリゲート
        /// </summary>
        private delegate void AreaDoubleClickDelegate(object sender, EventArgs e);

        /// <summary>
        /// ドラック＆電子ズーム処理デリゲート
        /// </summary>
        /// <param name="info"></param>
        public delegate void AreaDragAndZoomDelegate(DragAndZoomInfo info);
        #endregion

        #region イベント処理
        /// <summary>
        /// 追加情報エリアを配置するための、構成情報を保持する構造体です。
        /// </summary>
        public struct AreaInfo
        {
            /// <summary>画面の幅</summary>
            public int width;
            /// <summary>画面の高さ</summary>
            public int height;
            /// <summary>画面表示位置の左からの座標</summary>
            public int locationX;
            /// <summary>画面表示位置の上からの座標</summary>
            public int locationY;
            /// <summary>管理情報</summary>
            public ImageInfo imageInfo;
        }

        /// <summary>
        /// 追加情報エリアを配置するための、画像管理情報を保持する構造体です。
        /// </summary>
        public struct ImageInfo
        {
            /// <summary>機器ID</summary>
            public int equipmentID;
            /// <summary>機器名称</summary>
            public string equipmentName;
            /// <summary>機器タイプ</summary>
            public int equipmentType;
            /// <summary>EquipmentsのDBから取れた値</summary>
            public int cameraID;
            /// <summary>装置表示値</summary>
            public int cameraCH;
            /// <summary>装置表示名称</summary>
            public string cameraName;
            /// <summary>種別</summary>
            public string type;
            /// <summary>アイコンの種別</summary>
            public string iconType;
            /// <summary>取得対象</summary>
            public int getTarget;
            /// <summary>エリア追加情報</summary>
            public AdditionImageInfo additionImageInfo;
        }

        /// <summary>
        /// アラーム追加エリアを配置するための、構成情報を保持する構造体です。
        /// </summary>
        public struct AdditionImageInfo
        {
            /// <summary>アラームメッセージ</summary>
            public string alarmMessage;
        }
        
        /// <summary>
        /// アラーム記録エリアを制御するための構造体です。
        /// </summary>
        public struct AlarmFrameInfo
        {
            /// <summary>アラーム記録枠効果 true:あり、false:なし
            /// </summary>
            public bool effect;
            
            /// <summary>アラーム記録枠色
            /// </summary>
            public UInt32 color;
        }

        /// <summary>
        /// ドラック＆電子ズーム情報
        /// </summary>
        public struct DragAndZoomInfo
        {
            /// <summary>始点X</summary>
            public int sx;
            /// <summary>始点Y</summary>
            public int sy;
            /// <summary>終点X</summary>
            public int ex;
            /// <summary>終点Y</summary>
            public int ey;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 表示中のエリアの中で、最も古いフレーム日時を取得する
        /// </summary>
        /// <returns>
        ///     最も古いフレーム日時
        ///     (表示中の映像ビューアコントロールがない場合はnull)
        /// </returns>
        private AsDateTime AcquiresSlowestAreaTime()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "AcquiresSlowestAreaTime()");
            IVideoActiveX ctrl;
            int[] posArea;

            // Each layout mode becomes the list of slot indices it shows. The four-area modes pick
            // the four 2x2 quarters of a sixteen-slot grid numbered four per row: FourAMode takes
            // 0,1,4,5 (top left) and FourDMode takes 10,11,14,15 (bottom right). The aliases
            // Monitor, Playback and NORMAL equal OneMode, so they land in its case.
            switch (_areaMode)
            {
                case AreaModeType.OneMode:
                    // In single-area mode only the selected slot counts, so the result is that one
                    // viewer's frame time or null.
                    posArea = new int[] { _selectPositon };
                    break;
                case AreaModeType.FourAMode:
                    posArea = new int[] { 0, 1, 4, 5 };
                    break;
                case AreaModeType.FourBMode:
                    posArea = new int[] { 2, 3, 6, 7 };
                    break;
                case AreaModeType.FourCMode:
                    posArea = new int[] { 8, 9, 12, 13 };
                    break;
                case AreaModeType.FourDMode:
                    posArea = new int[] { 10, 11, 14, 15 };
                    break;
                case AreaModeType.FiveAMode:
                    posArea = new int[] { 0, 1, 2, 3, 4 };
                    break;
                case AreaModeType.SixAMode:
                    posArea = new int[] { 0, 1, 2, 4, 5, 6 };
                    break;
                case AreaModeType.SixBMode:
                    posArea = new int[] { 0, 2, 6, 8, 9, 10 };
                    break;
                case AreaModeType.EightAMode:
                    posArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                    break;
                case AreaModeType.EightBMode:
                    posArea = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.EightCMode:
                    posArea = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                    break;
                case AreaModeType.NineMode:
                    posArea = new int[] { 0, 1, 2, 4, 5, 6, 8, 9, 10 };
                    break;
                case AreaModeType.TwelveAMode:
                    posArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                    break;
                case AreaModeType.ThirteenAMode:
                    posArea = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.ThirteenBMode:
                    posArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                    break;
                case AreaModeType.SixteenMode:
                    posArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.ThirtySixMode:
                    // ThirtySixMode and HimaMode go past the sixteen-slot grid, covering slots 0
                    // to 35 and 0 to 19.
                    posArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15,
                    16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35};
                    break;
                case AreaModeType.HimaMode:
                    posArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15,16,17,18,19 };
                    break;
                // Every named member has a case above, so this branch is reached only by an
                // integer cast to AreaModeType that matches no member.
                default:
                    APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "AcquiresSlowestAreaTime() ERROR");
                    posArea = null;
                    break;
            }

            // Stays null when no slot holds a viewer that is displaying and has a frame date,
            // which gives the null return described in the summary.
            AsDateTime targetDateTime = null;
            foreach (int i in posArea)
            {
                // A slot without a viewer yields null and is skipped.
                ctrl = GetIVideoActiveXOfSpecifiedArea(i);
                if (ctrl != null)
                {
                    AsDateTime tmpDateTime = ctrl.FrameDate;
                    // A viewer that exists but is not in DISPLAY status, or has no frame date yet,
                    // takes no part, so an idle area cannot pull the result back.
                    if (tmpDateTime != null &&
                        ctrl.Status == VideoActiveXStatus.DISPLAY)
                    {
                        if (targetDateTime == null)
                        {
                            targetDateTime = tmpDateTime;
                        }
                        else if (targetDateTime.LocalTime > tmpDateTime.LocalTime)
                        {
                            // Keeps the earlier of the two by LocalTime. With frames at second 5
                            // and second 2, the result is the second-2 frame, so the value
                            // returned is the point the slowest displaying area has reached.
                            targetDateTime = tmpDateTime;
                        }
                    }
                }
            }
            return targetDateTime;
        }

        /// <summary>
        /// 映像ビューアコントロールのリストを取得する。
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>
        ///  映像ビューアコントロールリスト
        ///  エリアに映像ビューアコントロールが貼り付けられていない場合は、<br />
        ///  空のリストを返す。
        /// </returns>
        private List<VideoCtrs> GetVideoCtrList(int equipmentId)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "GetVideoCtrList() equipmentId=" + equipmentId.ToString());
            // Holds at most one entry. The first matching viewer creates it and later matches are
            // appended to it, so the caller gets either an empty list or a single VideoCtrs for
            // this equipment.
            List<VideoCtrs> wVideoCtrs = new List<VideoCtrs>();
            foreach (Control ctr in Controls)
            {
                if (ctr.Name.Equals(CTRNAME_PANEL))
                {
                    // Only viewers sitting directly inside a panel are found; controls nested
                    // deeper are not searched.
                    foreach (Control ctrl in ctr.Controls)
                    {
                        if (ctrl.Name.Equals(CTRNAME_VIDEO))
                        {
                            // The direct cast throws InvalidCastException if a control carrying
                            // the viewer name does not implement IVideoActiveX.
                            IVideoActiveX videoActiveX = (IVideoActiveX)ctrl;

                            // コントロールのReoID
                            if (videoActiveX.EquipmentId == equipmentId)
                            {
                                // First match for this equipment: the group is created with this
                                // viewer as its first member.
                                if (wVideoCtrs.Count == 0)
                                {
                                    VideoCtrs wVideoCtr = new VideoCtrs(
                                        videoActiveX.EquipmentId,
                                        videoActiveX);

                                    wVideoCtrs.Add(wVideoCtr);
                                }
                                else
                                {
                                    // The id written here already equals the group's id, since
                                    // only matching viewers reach this branch; the Add is what
                                    // grows the group. For example, three viewers showing
                                    // equipment 7 give one entry holding all three.
                                    wVideoCtrs[0].EquipmentId =
                                        videoActiveX.EquipmentId;

                                    wVideoCtrs[0].iVideoActiveX.Add(
                                        videoActiveX);
                                }
                            }
                        }
                    }
                }
            }

            return wVideoCtrs;
        }
        
        /// <summary>
        /// 映像ビューアコントロールのリストを取得する。
        /// </summary>
        /// <returns>映像ビューアコントロールリスト</returns>
        public List<VideoCtrs> GetVideoCtrList()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "GetVideoCtrList()");
            // Groups every viewer by EquipmentId, keeping the groups in the order their first
            // viewer is met. Viewers with ids 3, 5, 3 give two groups: id 3 with the first and
            // third viewers, then id 5 with the second.
            List<VideoCtrs> wVideoCtrs = new List<VideoCtrs>();
            foreach (Control ctr in Controls)
            {
                if (ctr.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control ctrl in ctr.Controls)
                    {
                        if (ctrl.Name.Equals(CTRNAME_VIDEO))
                        {
                            IVideoActiveX videoActiveX = (IVideoActiveX)ctrl;
                            #region create wVideoCtrs
                            // フラグ
                            bool flg = true;
                            // First viewer found: there is nothing to search yet, so it opens the
                            // first group.
                            if (wVideoCtrs.Count == 0)
                            {
                                // 初回
                                VideoCtrs wVideoCtr = new VideoCtrs(
                                    videoActiveX.EquipmentId,
                                    videoActiveX);

                                wVideoCtrs.Add(wVideoCtr);
                            }
                            else
                            {
                                // Linear search over the groups built so far; flg stays true when
                                // no group has this viewer's id.
                                for (int i = 0; i < wVideoCtrs.Count; i++)
                                {
                                    // コントロールのReoID
                                    if (wVideoCtrs[i].EquipmentId == videoActiveX.EquipmentId)
                                    {
                                        wVideoCtrs[i].iVideoActiveX.Add(videoActiveX);
                                        // flg = falseにし、処理を抜ける
                                        flg = false;
                                        break;
                                    }
                                }

                                // No group matched, so this viewer starts a new group at the end
                                // of the list.
                                if (flg)
                                {
                                    VideoCtrs wVideoCtr = new VideoCtrs(
                                        videoActiveX.EquipmentId,
                                        videoActiveX);

                                    wVideoCtrs.Add(wVideoCtr);
                                }
                            }
                            #endregion
                        }
                    }
                }
            }

            return wVideoCtrs;
        }
        
        /// <summary>
        /// 情報バーに表示する情報を取得する。
        /// </summary>
        /// <returns>画像情報</returns>
        private ImageInfo[] GetImageInfo()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "GetImageInfo()");
            List<ImageInfo> info = new List<ImageInfo>();
            foreach (Control ctr in Controls)
            {
                if (ctr.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control ctrl in ctr.Controls)
                    {
                        if (ctrl.Name.Equals(CTRNAME_VIDEO))
                        {
                            // Tag must hold a boxed int that indexes _area. The unboxing cast
                            // throws if Tag is null or of another type, and an index outside _area
                            // throws as well. The array follows the panels' control order, not
                            // slot order, and is empty when no panel holds a viewer.
                            info.Add(_area[(int)ctrl.Tag].imageInfo);
                        }
                    }
                }
            }
            return info.ToArray();
        }
        
        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tmrInfoBarRenew timer created in InitializeComponent, so the
            // timer is disposed together with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrInfoBarRenew = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrInfoBarRenew
            // 
            this.tmrInfoBarRenew.Interval = INFOBAR_RENEWCOUNT;
            this.tmrInfoBarRenew.Tick += new System.EventHandler(this.tmrInfoBarRenew_Tick);
            // 
            // ImageAreaUC2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Name = "ImageAreaUC2";
            this.Size = new System.Drawing.Size(137, 125);
            this.Load += new System.EventHandler(this.ImageAreaUC2_Load);
            this.Resize += new System.EventHandler(this.ImageAreaUC2_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
