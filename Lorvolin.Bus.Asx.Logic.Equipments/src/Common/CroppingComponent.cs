using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// クロッピング（高精細表示の切り出し）: 選択中の映像コントロールで、全体映像に切り出し枠を描き、
    /// 枠内を拡大表示する。切り出し枠は画像に対する割合でカメラごとに持つ。
    /// CroppingMode: -1 クロッピング未使用, 0 1/4領域, 1 2/3領域, 2 全体（拡大表示が占める表示領域の大きさ）。
    /// </summary>
    public class CroppingComponent
    {
        /// <summary>
        /// The live viewers' cropping results (ReturnInfo type Cropping's ReturnValue) under the
        /// names the large-display main window (009 MainForm_4K) reads; MainForm reads the same
        /// numbers: 0 another client holds the area setting and 2 a cropping error (both disable the
        /// cropping buttons; 2 in one-area mode also ends the cropping), 1 cropping possible,
        /// 3 cropping ended (the camera's stored type kept), 4 the end of a cropping that failed.
        /// </summary>
        public enum eCroppingReturn
        {
            OtherCredentialGetAreaSetting = 0,
            Cropping_Normal = 1,
            CroppingError = 2,
            Cropping_Disabled = 3,
            Cropping_ExitError = 4,
        }

        /// <summary>切り出し枠がクリックされたときの通知</summary>
        public delegate void ClickEventDelegate();

        /// <summary>
        /// 017's cropping state of the selected area. The value travels to the live viewer and the
        /// DB as an int: -1 none, 0 the 3x3 layout, 1 the 4x4 layout (the DB's stored type 0/1).
        /// Five/One are the toolbar's five- and one-cropping buttons, which lead to 3x3 and 4x4.
        /// </summary>
        public enum CroppingType
        {
            NONE = -1,
            AREA_3X3 = 0,
            AREA_4X4 = 1,
            /// <summary>The type was taken from the DB for the area (later clears skip the lookup).</summary>
            Equipment = 2,
            /// <summary>The display mode changed, so the cropping is reset.</summary>
            ScreenModeChange = 3,
            Five = AREA_3X3,
            One = AREA_4X4,
            // The main operation application's (009) names: no cropping, and the DB's type 0 (wide angle) / 1 (telephoto).
            NotCropping = NONE, NonMode = NONE, TYPE_NONE = NONE, UNKNOWNTYPE = NONE, NoCropping = NONE, DoNOTcropping = NONE,
            NotSet = NONE, NonCropping = NONE, CROPPING_INVALID = NONE,
            Cropping_WideAngle = AREA_3X3, Cropping_Telephoto = AREA_4X4,
            // MainForm's (009) names for the type the DB gives the selected camera (JudgeAndGetCroppingType).
            FiveCropping = AREA_3X3, OneCropping = AREA_4X4, Unknown = NONE,
        }

        private static readonly CroppingComponent _instance = new CroppingComponent();

        /// <summary>ホイール 1 ノッチ（Delta 120）あたりの枠の拡大縮小率</summary>
        private const double WHEEL_ZOOM_STEP = 0.1;
        /// <summary>枠の最小の大きさ（画像に対する割合）</summary>
        private const double MIN_RECT_RATE = 0.1;
        /// <summary>既定の枠の大きさ（画像に対する割合）</summary>
        private const double DEFAULT_RECT_RATE = 0.5;
        private const int RECT_COLOR = 0xFF0000;
        private const int RECT_LINE_WEIGHT = 2;

        /// <summary>カメラID ごとの切り出し枠（画像に対する割合 0.0～1.0）</summary>
        private readonly Dictionary<int, RectangleF> _selectedRect = new Dictionary<int, RectangleF>();
        /// <summary>クリックを受け付けている映像コントロール</summary>
        private readonly List<IVideoActiveX> _hooked = new List<IVideoActiveX>();

        private int _croppingMode = -1;

        private CroppingComponent()
        {
        }

        public static CroppingComponent Instance
        {
            get { return _instance; }
        }

        /// <summary>クロッピングモード（-1:未使用, 0:1/4領域, 1:2/3領域, 2:全体）</summary>
        public int CroppingMode
        {
            get { return _croppingMode; }
            set { _croppingMode = value; }
        }

        /// <summary>切り出し枠の表示モード（0:通常表示、1:監視モニタ表示、3:録画映像リプレイ時 4:イベントモニタエリア）</summary>
        public int CroppingRectDisplayMode { get; set; }

        /// <summary>切り出し枠のクリック通知先</summary>
        public ClickEventDelegate ClickEvent;

        /// <summary>
        /// 映像の解像度が取れているか（切り出しに使える画像情報があるか）
        /// </summary>
        public bool CheckImageInfo(IVideoActiveX video)
        {
            return video != null && video.RawImageWidth > 0 && video.RawImageHeight > 0
                && video.ViewWidth > 0 && video.ViewHeight > 0;
        }

        /// <summary>
        /// カメラの切り出し枠を初期化する（次の切り出しは既定の枠から始まる）
        /// </summary>
        public void SelectedRectInitialize(int cameraId)
        {
            lock (_selectedRect)
            {
                _selectedRect.Remove(cameraId);
            }
        }

        /// <summary>
        /// 切り出しエリアを作成し、指定モードで拡大表示する
        /// </summary>
        public void CreateCroppingArea(IVideoActiveX video, int croppingMode)
        {
            APLog.Print("CroppingComponent", APLog.LogLevel.DEBUG, "CreateCroppingArea() mode=" + croppingMode);
            if (video == null || croppingMode == -1)
            {
                return;
            }
            if (!_hooked.Contains(video))
            {
                video.MouseClick += new MouseEventHandler(Video_MouseClick);
                _hooked.Add(video);
            }
            video.SetCroppingMode(1);
            Draw(video, croppingMode);
        }

        /// <summary>
        /// 事前クロッピング: 保存されていたクロップ種別で切り出し表示を組み立てる
        /// </summary>
        public void setPrevCroppingArea(IVideoActiveX video, int croppingMode)
        {
            CreateCroppingArea(video, croppingMode);
        }

        /// <summary>
        /// クロッピングを解除し、全体映像の表示に戻す
        /// </summary>
        /// <param name="imageCount">画面分割数（切り出しの解除には使わない）</param>
        public void ClearCroppingMode(IVideoActiveX video, int imageCount)
        {
            APLog.Print("CroppingComponent", APLog.LogLevel.DEBUG, "ClearCroppingMode()");
            if (video == null)
            {
                return;
            }
            if (_hooked.Remove(video))
            {
                video.MouseClick -= new MouseEventHandler(Video_MouseClick);
            }
            video.SetCroppingMode(0);
            video.UpdateCroppingView(0);
        }

        /// <summary>
        /// 切り出し枠の表示モード（CroppingRectDisplayMode）で枠を描き直す
        /// </summary>
        public void ChangeCroppingRectDisplayMode(IVideoActiveX video)
        {
            if (video == null || !video.CroppingMode)
            {
                return;
            }
            Draw(video, _croppingMode);
        }

        /// <summary>
        /// ホイールで切り出し枠を拡大・縮小する（x, y は映像コントロール上の座標）
        /// </summary>
        public void MouseWheel(IVideoActiveX video, int x, int y, int delta)
        {
            if (video == null || !video.CroppingMode || video.ViewWidth <= 0 || video.ViewHeight <= 0)
            {
                return;
            }
            RectangleF rect = GetRect(video.CameraId);
            // 奥へ回すと枠を小さく（拡大表示）、手前へ回すと大きく（縮小表示）
            double rate = 1.0 - WHEEL_ZOOM_STEP * delta / 120.0;
            float w = (float)Math.Min(1.0, Math.Max(MIN_RECT_RATE, rect.Width * rate));
            float h = (float)Math.Min(1.0, Math.Max(MIN_RECT_RATE, rect.Height * rate));
            // マウス位置を中心に拡大縮小する
            float cx = (float)x / video.ViewWidth;
            float cy = (float)y / video.ViewHeight;
            SetRect(video.CameraId, new RectangleF(cx - w / 2, cy - h / 2, w, h));
            Draw(video, _croppingMode);
        }

        private void Video_MouseClick(object sender, MouseEventArgs e)
        {
            IVideoActiveX video = null;
            foreach (IVideoActiveX v in _hooked)
            {
                if (ReferenceEquals(v, sender) || ReferenceEquals(v.AxHost, sender))
                {
                    video = v;
                }
            }
            if (video == null || !video.CroppingMode || video.ViewWidth <= 0 || video.ViewHeight <= 0)
            {
                return;
            }
            // クリック位置へ枠を移動する
            RectangleF rect = GetRect(video.CameraId);
            float cx = (float)e.X / video.ViewWidth;
            float cy = (float)e.Y / video.ViewHeight;
            SetRect(video.CameraId, new RectangleF(cx - rect.Width / 2, cy - rect.Height / 2, rect.Width, rect.Height));
            Draw(video, _croppingMode);
            if (ClickEvent != null)
            {
                ClickEvent();
            }
        }

        private RectangleF GetRect(int cameraId)
        {
            lock (_selectedRect)
            {
                RectangleF rect;
                if (!_selectedRect.TryGetValue(cameraId, out rect))
                {
                    float p = (float)((1.0 - DEFAULT_RECT_RATE) / 2);
                    rect = new RectangleF(p, p, (float)DEFAULT_RECT_RATE, (float)DEFAULT_RECT_RATE);
                }
                return rect;
            }
        }

        /// <summary>枠を画像の内側に収めて保存する</summary>
        private void SetRect(int cameraId, RectangleF rect)
        {
            rect.X = Math.Max(0f, Math.Min(1f - rect.Width, rect.X));
            rect.Y = Math.Max(0f, Math.Min(1f - rect.Height, rect.Y));
            lock (_selectedRect)
            {
                _selectedRect[cameraId] = rect;
            }
        }

        /// <summary>
        /// 切り出し枠を全体映像に描き、枠内をモードの大きさの表示領域へ拡大表示する
        /// </summary>
        private void Draw(IVideoActiveX video, int croppingMode)
        {
            int viewW = video.ViewWidth;
            int viewH = video.ViewHeight;
            int rawW = video.RawImageWidth > 0 ? video.RawImageWidth : viewW;
            int rawH = video.RawImageHeight > 0 ? video.RawImageHeight : viewH;
            RectangleF rect = GetRect(video.CameraId);

            // 拡大表示の表示先（0:右下 1/4, 1:左 2/3, 2:全体）
            Rectangle dst;
            switch (croppingMode)
            {
                case 0:
                    dst = new Rectangle(viewW / 2, viewH / 2, viewW - viewW / 2, viewH - viewH / 2);
                    break;
                case 1:
                    dst = new Rectangle(0, 0, viewW * 2 / 3, viewH);
                    break;
                default:
                    dst = new Rectangle(0, 0, viewW, viewH);
                    break;
            }
            video.CroppingView(1,
                (int)(rect.X * rawW), (int)(rect.Y * rawH), (int)(rect.Width * rawW), (int)(rect.Height * rawH),
                dst.X, dst.Y, dst.Width, dst.Height, 1, croppingMode, CroppingRectDisplayMode);
            video.DrawCroppingRect(0,
                (int)(rect.X * viewW), (int)(rect.Y * viewH), (int)(rect.Width * viewW), (int)(rect.Height * viewH),
                RECT_COLOR, RECT_LINE_WEIGHT, RECT_COLOR, RECT_COLOR, RECT_LINE_WEIGHT, CroppingRectDisplayMode);
            video.UpdateCroppingView(1);
        }
    }
}
