/*
 * Keeps, for up to six screen areas of a decoder, what each area shows, draws their frames and
 * camera names, and sends live, playback, audio, title and split commands to the decoder device
 * chosen by EquipmentId. Every device call first gets the command object through
 * GetDecoderControl. When that fails, the bool methods return false and the status methods return
 * an empty DecoderControlData. The area array is the shared state: StartLive writes an entry only
 * after the decoder accepts it, Play reads the entry to find the recorder, and OnPaint and
 * OnMouseDown match entries to rectangles by index. AreaMode decides how many rectangles exist,
 * and so which indexes are drawn and clickable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// デコーダ表示領域コントロール。
    /// デコーダの1/3/6分割の各領域に何を表示しているかを保持・描画し、
    /// ライブ／再生／音声／画面分割の操作をデコーダ機器(コマンド "DecoderControl")へ送る。
    /// </summary>
    public class DecoderAreaUC : UserControl
    {
        #region 型
        /// <summary>
        /// 画面分割モード(値は領域数、デコーダの分割数)
        /// </summary>
        public enum AreaModeType : int
        {
            /// <summary>
            /// The value is both the number of areas GetAreaRectangles lays out and the split
            /// number sent to the decoder. ChangeScreen() adopts a reported screen value only if it
            /// equals one of these.
            /// </summary>
            OneMode = 1,
            ThreeMode = 3,
            SixMode = 6,
        }

        /// <summary>
        /// 再生コマンド(値はデコーダ制御の再生コマンド番号 IDecoderControl.Play の playCmd)
        /// </summary>
        public enum PlayCommand : int
        {
            /// <summary>
            /// Values are passed unchanged as the playCmd integer, so renumbering or reordering
            /// members changes which command the decoder receives.
            /// </summary>
            StartPlay = 0,      // PLAY
            StopPlay = 1,       // STOP
            BackPlay = 2,       // BPLAY
            FastPlay = 3,       // FF
            BackFastPlay = 4,   // REW
            Skip = 5,           // NEXTSKIP
            BackSkip = 6,       // PREVSKIP
            FramePlay = 7,      // NEXTFRAME
            BackFramePlay = 8,  // PREVFRAME
            Pause = 9,          // PAUSE
            GoToLast = 10,      // GOTOLAST
            GoToDate = 11,      // GOTODATE
        }

        /// <summary>
        /// 領域の表示状態
        /// </summary>
        public enum State : int
        {
            /// <summary>
            /// None is the default value, so a newly constructed or cleared DecoderInfo reads as an
            /// area that shows nothing.
            /// </summary>
            None = 0,   // 表示なし
            Live,
            Play,
        }

        /// <summary>
        /// 領域に表示しているカメラ・機器の情報
        /// </summary>
        public struct DecoderInfo
        {
            /// <summary>
            /// As a struct, DecoderInfo is copied on every read from the area array, so changing a
            /// field of a value from SelectAreaInfo leaves the stored area unchanged until it is
            /// assigned back. StartLive and Play treat a cameraID of 0 as no camera.
            /// </summary>
            public int getTarget;
            public int cameraID;
            public int cameraCH;
            public int cameraCompressType;
            public int cameraPort;
            public string cameraCatalogName;
            public string cameraName;
            public string cameraIpAddress;
            public string cameraLoginId;
            public string cameraLoginPassword;
            public int equipmentType;
            public int equipmentID;
            public int equipmentPort;
            public string equipmentIpAddress;
            public string equipmentLoginId;
            public string equipmentLoginPassword;
            public string equipmentName;
            public int equipmentCompressType;
            public int encoderCH;
            public int imageIndex;
            /// <summary>
            /// StartLive sets this to Live. ChangeScreen(mode) reads Play from the selected area to
            /// choose the playback view.
            /// </summary>
            public State state;
        }
        #endregion

        #region 定数
        /// <summary>デコーダ制御のコマンド名</summary>
        private const string COMMAND_TYPE_DECODERCONTROL = "DecoderControl";
        /// <summary>画面切り替え状態(IDecoderControl.ChangeScreen の state)</summary>
        private const int VIEW_LIVE = 0;
        private const int VIEW_PLAY = 1;
        /// <summary>ライブ映像のロード方法</summary>
        private const string LOAD_SEQUENTIAL = "SEQUENTIAL";
        /// <summary>音声出力指示(0:OFF / 1:ON)</summary>
        private const int AUDIO_OFF = 0;
        private const int AUDIO_ON = 1;
        /// <summary>最大領域数</summary>
        private const int AREA_MAX = (int)AreaModeType.SixMode;
        #endregion

        #region 変数
        private AreaModeType _areaMode = AreaModeType.OneMode;
        /// <summary>
        /// -1 means no area is selected; SelectAreaInfo then returns an empty entry and drops
        /// assignments.
        /// </summary>
        private int _selectPosition = -1;
        /// <summary>
        /// Always holds six entries whatever the mode. Entries beyond the current mode keep their
        /// data and appear again when the mode grows.
        /// </summary>
        private DecoderInfo[] _areaInfo = new DecoderInfo[AREA_MAX];
        #endregion

        /// <summary>
        /// 領域クリックイベント
        /// </summary>
        public event EventHandler AreaClick;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DecoderAreaUC()
        {
            // Many methods call Invalidate, and double buffering keeps those repaints from
            // flickering. ResizeRedraw repaints on every resize because all area rectangles are
            // computed from ClientSize.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        #region プロパティ
        /// <summary>
        /// 1/3/6モード
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AreaModeType AreaMode
        {
            get { return _areaMode; }
            set
            {
                _areaMode = value;
                // A selection outside the new layout moves to the first area.
                if (_selectPosition >= (int)_areaMode)
                {
                    _selectPosition = 0;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// 選択表示領域位置(0スタート、-1:選択なし)
        /// </summary>
        public int SelectPosition
        {
            get { return _selectPosition; }
            set
            {
                _selectPosition = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 選択表示領域の情報(選択なしなら空)
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DecoderInfo SelectAreaInfo
        {
            // Returns a copy. With no selection it returns a zeroed entry, whose cameraID 0 and
            // state None make it read as an empty area.
            get { return (_selectPosition >= 0) ? _areaInfo[_selectPosition] : new DecoderInfo(); }
            set
            {
                // With no selection the assigned value is discarded without notice.
                if (_selectPosition >= 0)
                {
                    _areaInfo[_selectPosition] = value;
                }
            }
        }

        /// <summary>
        /// デコーダの機器ID
        /// </summary>
        public int EquipmentId { get; set; }

        /// <summary>
        /// デコーダのカメラID
        /// </summary>
        public int CameraId { get; set; }
        #endregion

        #region 表示情報
        /// <summary>
        /// 領域情報を設定する(デコーダへは送らない)
        /// </summary>
        public void SetAreaInfo(int areaNo, DecoderInfo info)
        {
            // Unlike StartLive, this neither contacts the decoder nor repaints; call
            // UpdateDispInfo afterwards to show the new name.
            _areaInfo[areaNo] = info;
        }

        /// <summary>
        /// 領域の表示情報を初期化する
        /// </summary>
        public void ClearImageInfo(int areaNo)
        {
            _areaInfo[areaNo] = new DecoderInfo();
            Invalidate();
        }

        /// <summary>
        /// 全領域の表示情報を初期化する
        /// </summary>
        public void ClearAllImageInfo()
        {
            // Clears all six entries, including those hidden by the current mode.
            for (int i = 0; i < AREA_MAX; i++)
            {
                _areaInfo[i] = new DecoderInfo();
            }
            Invalidate();
        }

        /// <summary>
        /// 表示を更新する(モード、タイトル、選択枠)
        /// </summary>
        public void UpdateDispInfo()
        {
            Invalidate();
        }
        #endregion

        #region デコーダ操作
        /// <summary>
        /// デコーダ操作情報を取得する
        /// </summary>
        public DecoderControlData GetStatus()
        {
            IDecoderControl decoder = GetDecoderControl();
            if (decoder == null)
            {
                // Returning a new object instead of null means callers always get a
                // DecoderControlData to inspect.
                return new DecoderControlData();
            }
            return decoder.GetStatus();
        }

        /// <summary>
        /// 画面分割を変更する
        /// </summary>
        /// <param name="mode">変更する分割モード</param>
        public DecoderControlData ChangeScreen(AreaModeType mode)
        {
            APLog.Print("DecoderAreaUC", APLog.LogLevel.Info, "ChangeScreen() mode=" + mode);
            IDecoderControl decoder = GetDecoderControl();
            if (decoder == null)
            {
                return new DecoderControlData();
            }
            // The screen of the selected area's state (live or playback) is changed.
            int view = (SelectAreaInfo.state == State.Play) ? VIEW_PLAY : VIEW_LIVE;
            // This overload does not change AreaMode. The split goes to the decoder as the integer
            // mode value 1, 3 or 6, with the SEQUENTIAL load method.
            return decoder.ChangeScreen(view, (int)mode, LOAD_SEQUENTIAL);
        }

        /// <summary>
        /// デコーダ操作情報を再取得してから、現在の分割を送り直す
        /// </summary>
        public DecoderControlData ChangeScreen()
        {
            // Reads the decoder's current split first, so the local layout follows the device and
            // not the other way round.
            DecoderControlData status = GetStatus();
            if (status.Result != DecoderControlResult.Ok)
            {
                return status;
            }
            // Example: a reported Screen of 3 switches AreaMode to ThreeMode. A value such as 4 is
            // not defined, so the current AreaMode is kept and sent back unchanged.
            if (Enum.IsDefined(typeof(AreaModeType), status.Screen))
            {
                // Setting the property, not the field, moves a selection that is outside the new
                // layout to area 0 and repaints.
                this.AreaMode = (AreaModeType)status.Screen;
            }
            return ChangeScreen(this.AreaMode);
        }

        /// <summary>
        /// デコーダにタイトルを表示する
        /// </summary>
        public bool DispDecoderTitle(string title)
        {
            IDecoderControl decoder = GetDecoderControl();
            // Short-circuit evaluation calls DispTitle only when a decoder was found.
            return decoder != null && decoder.DispTitle(title);
        }

        /// <summary>
        /// 領域にライブ映像を表示する
        /// </summary>
        /// <param name="info">表示するカメラ</param>
        /// <param name="areaNo">表示領域位置</param>
        public bool StartLive(DecoderInfo info, int areaNo)
        {
            APLog.Print("DecoderAreaUC", APLog.LogLevel.Info, "StartLive() area=" + areaNo + ", camera=" + info.cameraID);
            IDecoderControl decoder = GetDecoderControl();
            // A cameraID of 0 means the entry is empty, so nothing is sent to the decoder.
            if (decoder == null || info.cameraID == 0)
            {
                return false;
            }

            // A recorder's camera is taken straight from the camera; a network camera or an
            // encoder channel from the equipment (the address the decoder reports back).
            bool ret;
            // The codec always comes from the equipment's compression type, even when the camera's
            // own address and login are used.
            string codec = GetCodec(info.equipmentCompressType);
            if (info.equipmentType == (int)DBEquipmentType.Recorder)
            {
                ret = decoder.Live(areaNo, info.cameraIpAddress, info.cameraPort, codec,
                    info.cameraLoginId, info.cameraLoginPassword, info.cameraName);
            }
            else
            {
                ret = decoder.Live(areaNo, info.equipmentIpAddress, info.equipmentPort, codec,
                    info.equipmentLoginId, info.equipmentLoginPassword, info.cameraName);
            }

            // The entry and its Live state are stored only on success, so a refused request leaves
            // the area's previous content in place.
            if (ret)
            {
                info.state = State.Live;
                _areaInfo[areaNo] = info;
                Invalidate();
            }
            return ret;
        }

        /// <summary>
        /// 領域のライブ／再生表示を停止する
        /// </summary>
        public bool StopLive(int areaNo)
        {
            APLog.Print("DecoderAreaUC", APLog.LogLevel.Info, "StopLive() area=" + areaNo);
            IDecoderControl decoder = GetDecoderControl();
            // Leaves the stored area entry and its state as they are; ClearImageInfo or
            // ClearAllImageInfo reset those.
            return decoder != null && decoder.Stop(areaNo);
        }

        /// <summary>
        /// 領域の音声を出力する
        /// </summary>
        public bool StartAudio(int areaNo)
        {
            IDecoderControl decoder = GetDecoderControl();
            return decoder != null && decoder.Audio(areaNo, AUDIO_ON);
        }

        /// <summary>
        /// 領域の音声を停止する
        /// </summary>
        public bool StopAudio(int areaNo)
        {
            IDecoderControl decoder = GetDecoderControl();
            return decoder != null && decoder.Audio(areaNo, AUDIO_OFF);
        }

        /// <summary>
        /// These commands all carry the current time; only GoToPlay sends a chosen time.
        /// </summary>
        public bool StartPlay(int areaNo) { return Play(areaNo, PlayCommand.StartPlay, DateTime.Now); }
        public bool BackPlay(int areaNo) { return Play(areaNo, PlayCommand.BackPlay, DateTime.Now); }
        public bool StopPlay(int areaNo) { return Play(areaNo, PlayCommand.StopPlay, DateTime.Now); }
        public bool Pause(int areaNo) { return Play(areaNo, PlayCommand.Pause, DateTime.Now); }
        public bool FastPlay(int areaNo) { return Play(areaNo, PlayCommand.FastPlay, DateTime.Now); }
        public bool BackFastPlay(int areaNo) { return Play(areaNo, PlayCommand.BackFastPlay, DateTime.Now); }
        public bool Skip(int areaNo) { return Play(areaNo, PlayCommand.Skip, DateTime.Now); }
        public bool BackSkip(int areaNo) { return Play(areaNo, PlayCommand.BackSkip, DateTime.Now); }
        public bool FramePlay(int areaNo) { return Play(areaNo, PlayCommand.FramePlay, DateTime.Now); }
        public bool BackFramePlay(int areaNo) { return Play(areaNo, PlayCommand.BackFramePlay, DateTime.Now); }
        public bool GoToLast(int areaNo) { return Play(areaNo, PlayCommand.GoToLast, DateTime.Now); }

        /// <summary>
        /// 指定日時から再生する
        /// </summary>
        public bool GoToPlay(int areaNo, AsDateTime goToDateTime)
        {
            // The AsDateTime is converted to local time before it goes to the decoder.
            return Play(areaNo, PlayCommand.GoToDate, goToDateTime.LocalTime);
        }
        #endregion

        #region private method
        /// <summary>
        /// 領域の録画機に再生コマンドを送る(録画機の映像のみ再生できる)
        /// </summary>
        private bool Play(int areaNo, PlayCommand cmd, DateTime time)
        {
            APLog.Print("DecoderAreaUC", APLog.LogLevel.Info, "Play() area=" + areaNo + ", cmd=" + cmd);
            IDecoderControl decoder = GetDecoderControl();
            // Reads the stored entry, because playback needs the recorder's address and login, not
            // the camera's.
            DecoderInfo info = _areaInfo[areaNo];
            // Only areas whose equipment is a recorder can be played. For network cameras and
            // encoders the method returns false without contacting the decoder.
            if (decoder == null || info.cameraID == 0 || info.equipmentType != (int)DBEquipmentType.Recorder)
            {
                return false;
            }
            return decoder.Play(areaNo, info.equipmentIpAddress, info.equipmentPort,
                info.equipmentLoginId, info.equipmentLoginPassword, (int)cmd, time, info.cameraName);
        }

        /// <summary>
        /// デコーダ制御コマンドを取得する(取得できなければnull)
        /// </summary>
        private IDecoderControl GetDecoderControl()
        {
            // An EquipmentId of 0 means no decoder is assigned, so the equipment manager is not
            // queried.
            if (EquipmentId == 0)
            {
                return null;
            }
            // The command is looked up again on every call and not cached, so a new EquipmentId
            // takes effect at the next operation.
            CommandInfo ci = EquipmentManager.Instance.QueryCommand(EquipmentId, COMMAND_TYPE_DECODERCONTROL, null);
            if (ci.CommandStatus != CommandStatus.Ok)
            {
                APLog.Print("DecoderAreaUC", APLog.LogLevel.Info, "GetDecoderControl() status=" + ci.CommandStatus);
                return null;
            }
            // as yields null when the command does not implement IDecoderControl, and callers
            // handle that like a failed query.
            return ci.Command as IDecoderControl;
        }

        /// <summary>
        /// 圧縮方式をデコーダのコーデック名(JPEG/H264/AUTO)にする
        /// </summary>
        private static string GetCodec(int compressType)
        {
            // Any compression value other than Jpeg or H264 maps to AUTO.
            switch ((CompressType)compressType)
            {
                case CompressType.Jpeg:
                    return "JPEG";
                case CompressType.H264:
                    return "H264";
                default:
                    return "AUTO";
            }
        }

        /// <summary>
        /// 分割モードの各領域の位置
        /// 3分割は左に大1+右に小2、6分割は左上に大1+右と下に小5
        /// </summary>
        private Rectangle[] GetAreaRectangles()
        {
            // Example for a 300x200 client area in ThreeMode: a 200x200 area on the left, and two
            // 100x100 areas at (200,0) and (200,100).
            int w = ClientSize.Width;
            int h = ClientSize.Height;
            switch (_areaMode)
            {
                case AreaModeType.ThreeMode:
                    return new Rectangle[] {
                        new Rectangle(0, 0, w * 2 / 3, h),
                        new Rectangle(w * 2 / 3, 0, w - w * 2 / 3, h / 2),
                        new Rectangle(w * 2 / 3, h / 2, w - w * 2 / 3, h - h / 2),
                    };
                case AreaModeType.SixMode:
                    // Example for 300x200 in SixMode: cw=100 and ch=66, so area 0 is 200x132. The
                    // right column holds heights 66, 66 and 68. The bottom row has areas at x=100
                    // and x=0, each 100x68. Remainders go to the last row and column, so the areas
                    // cover the whole client area. Indexes run clockwise from the top right.
                    int cw = w / 3;
                    int ch = h / 3;
                    return new Rectangle[] {
                        new Rectangle(0, 0, cw * 2, ch * 2),
                        new Rectangle(cw * 2, 0, w - cw * 2, ch),
                        new Rectangle(cw * 2, ch, w - cw * 2, ch),
                        new Rectangle(cw * 2, ch * 2, w - cw * 2, h - ch * 2),
                        new Rectangle(cw, ch * 2, cw, h - ch * 2),
                        new Rectangle(0, ch * 2, cw, h - ch * 2),
                    };
                // Any mode other than 3 or 6 falls back to one full-size area.
                default:
                    return new Rectangle[] { new Rectangle(0, 0, w, h) };
            }
        }

        /// <summary>
        /// 各領域の枠とカメラ名を描画する(選択領域は黄枠)
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle[] rects = GetAreaRectangles();
            // Only the rectangles of the current mode are drawn, so entries with higher indexes
            // stay hidden.
            for (int i = 0; i < rects.Length; i++)
            {
                Rectangle r = rects[i];
                // NoPrefix keeps an ampersand in a camera name from being shown as a mnemonic
                // underline.
                TextRenderer.DrawText(e.Graphics, _areaInfo[i].cameraName, Font, r, Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                using (Pen pen = new Pen(i == _selectPosition ? Color.Yellow : Color.Black, 2))
                {
                    // The 2-pixel pen is inset by one pixel so each frame stays inside its own
                    // rectangle and neighbouring frames do not overlap.
                    e.Graphics.DrawRectangle(pen, r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2);
                }
            }
        }

        /// <summary>
        /// 押された領域を選択し、AreaClickを通知する(右クリックもコンテキストメニューの対象にするため選択)
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle[] rects = GetAreaRectangles();
            for (int i = 0; i < rects.Length; i++)
            {
                if (rects[i].Contains(e.Location))
                {
                    // The area is selected before AreaClick is raised, so handlers can read
                    // SelectPosition and SelectAreaInfo for the clicked area. Any mouse button
                    // selects.
                    SelectPosition = i;
                    if (AreaClick != null)
                    {
                        // Handlers receive the MouseEventArgs itself, so they can cast it to find
                        // which button was pressed.
                        AreaClick(this, e);
                    }
                    break;
                }
            }
        }
        #endregion
    }
}
