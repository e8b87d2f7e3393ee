/*
 * Captures a still frame from a video display control and returns it as a VideoImage with a
 * capture time for printing. All four public getters route to GetImageCommon, passing a
 * GetImageType and, for fisheye, a size. GetImageCommon first tries the VIVideo user control. When
 * that control is present, it always asks for a plain image, copies it into a new Bitmap and
 * disposes the original. Otherwise it calls the AxWebMedia host with the method matching the type
 * and returns that image as is. In both paths, the frame's date text and summer-time mode become
 * PrintDateTime with time zone 0, adding one hour when the mode is 1.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// 印刷（映像機材）部品
    /// </summary>
    public class PrintComponent : IPrint, ICommand
    {
        /// <summary> デフォルトの画像の横幅 </summary>
        private const int DefaultImageWidth = 640;

        /// <summary> デフォルトの画像の縦幅 </summary>
        private const int DefaultImageHeight = 480;

        /// <summary>ビデオ装置</summary>
        private VIComponent _equipment;

        /// <summary>
        /// 画像取得タイプの列挙型
        /// </summary>
        private enum GetImageType
        {
            /// <summary>通常画像</summary>
            Image,

            /// <summary>デコード画像</summary>
            DecodeImage,

            /// <summary>魚眼補正画像</summary>
            FishEyeDecodeImage,

            /// <summary>見え易さ向上処理画像</summary>
            VisibilityEnhancementDecodeImage
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">ビデオ機材</param>
        public PrintComponent(IEquipment equipment)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "PrintComponent.PrintComponent()");

            // The cast requires a VIComponent; any other equipment throws InvalidCastException
            // here.
            this._equipment = (VIComponent)equipment;
        }

        /// <summary>
        /// 画像取得を行ないます。
        /// </summary>
        /// <param name="activeX">アクティブX（ビデオ用）</param>
        /// <param name="playState">再生状態</param>
        /// <returns>画像データ</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:引数 'activeX' を has null チェックする外部から参照可能なメソッドの検証", Justification = "修正すると影響範囲が大き過ぎるため")]
        public VideoImage GetImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "Asr500PrintComponent.GetImageData");

            // Requests a plain image with size 0; the size only matters for the fisheye type.
            return this.GetImageCommon(activeX, playState, 0, GetImageType.Image);
        }

        /// <summary>
        /// 画像取得処理(コモン)
        /// </summary>
        /// <param name="activeX">アクティブX</param>
        /// <param name="playState">再生状態</param>
        /// <param name="size">イメージシズ</param>
        /// <param name="type">取得イメージタイプ</param>
        /// <returns>画像データ</returns>
        private VideoImage GetImageCommon(IVideoActiveX activeX, int playState, int size, GetImageType type)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "Asr500PrintComponent.GetImageCommon");

            // The null check lives here so that every public getter raises the same
            // ArgumentNullException.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The cast throws InvalidCastException if UserControl holds another type; the ActiveX
            // branch below runs only when UserControl is null.
            VIVideo adapter = (VIVideo)activeX.UserControl;
            if (adapter != null)
            {
                string frameDate = string.Empty;
                int timeMode = 0;

                Image retVal = null;
                // In play state 0, the control is first made the current monitor; a result of -1
                // is only logged, and the capture still runs.
                if (playState == 0)
                {
                    if (adapter.SetCurrentMonitor(adapter.Handle) == -1)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "Multi UserEvAPI SetCurrentMonitor error(GetVideoImage)");
                    }

                    if (adapter != null)
                    {
                        retVal = adapter.GetImageData(ref frameDate, ref timeMode);
                    }
                }
                else
                {
                    // On this path the requested type and size are not consulted, so every getter
                    // yields the same plain image.
                    retVal = adapter.GetImageData(ref frameDate, ref timeMode);
                }

                // 画像取得失敗の場合（正常でもnullが返る場合がある）
                if (retVal == null)
                {
                    return null;
                }

                // The frame is drawn onto a new Bitmap of the same width and height, so the
                // returned image is separate from the control's image, which is disposed right
                // after drawing.
                VideoImage image = new VideoImage();

                // イメージ
                image.Image = new Bitmap(retVal.Width, retVal.Height);

                // 描画オブジェクト
                Graphics graphics = Graphics.FromImage(image.Image);
                // Clears any transform so the frame is drawn from the top-left corner.
                graphics.ResetTransform();
                graphics.DrawImage(retVal, 0, 0);
                retVal.Dispose();   // 描画後は不要なので破棄
                graphics.Dispose();

                // PrintDateTime stays null when the control returned no date text.
                image.PrintDateTime = GetImageTime(frameDate, timeMode);

                return image;
            }
            else
            {
                // This cast throws InvalidCastException if AxHost is not an AxWebMedia.
                AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

                string frameDate = string.Empty;
                int timeMode = 0;

                APLog.Print("VI", APLog.LogLevel.Trace, "PrintComponent.GetImageCommon() ActiveX GetImage Start");

                Image retVal = null;

                // The fisheye call passes size for both of its size arguments; any type not listed
                // leaves retVal null, and the method then returns null.
                switch (type)
                {
                    case GetImageType.Image:
                        retVal = axWebMedia.GetImageData(out frameDate, out timeMode);
                        break;
                    case GetImageType.DecodeImage:
                        retVal = axWebMedia.GetDecodeImageData(out frameDate, out timeMode);
                        break;
                    case GetImageType.FishEyeDecodeImage:
                        retVal = axWebMedia.GetFishEyeDecodeImageData(out frameDate, out timeMode, size, size);
                        break;
                    case GetImageType.VisibilityEnhancementDecodeImage:
                        // This call fills the date and mode through ref rather than out
                        // parameters, so they start from the empty string and 0 set above.
                        retVal = axWebMedia.GetDecodeImageData2(ref frameDate, ref timeMode);
                        break;
                    default:
                        retVal = null;
                        break;
                }

                APLog.Print("VI", APLog.LogLevel.Trace, "PrintComponent.GetImageCommon ActiveX GetImage End");

                // 画像取得失敗の場合（正常でもnullが返る場合がある）
                if (retVal == null)
                {
                    return null;
                }

                VideoImage image = new VideoImage();
                // The control's image is returned directly here, not copied.
                image.Image = retVal;

                int offsetTime = axWebMedia.FrameTimeZone;
                int timeZone = 0;  // 画像時刻にTIMEZONEは足さない TZ_CHG20110123
                // PrintDateTime is set only when the control supplied date text; otherwise it is
                // left unset.
                if (!string.IsNullOrEmpty(frameDate))
                {
                    // 映像機材の印字用画像時間から、ASDateTimeを生成する
                    image.PrintDateTime = ChangeAsDateTime(timeZone, frameDate, timeMode);
                }

                return image;
            }
        }

        /// <summary>
        /// 映像機材の印字用画像時間から、ASDateTimeを生成する
        /// </summary>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="frameDate">MonDay DD, YYYY Time の形式の文字列</param>
        /// <param name="timeMode">サマータイムフラグ</param>
        /// <returns>映像機材の印字用画像時間</returns>
        private static AsDateTime ChangeAsDateTime(int timeZone, string frameDate, int timeMode)
        {
            APLog.Print("Nd400", APLog.LogLevel.Trace, "PrintComponent.ChangeAsDateTime()");

            AsDateTime result = null;

            // With the zone of 0 passed in, this produces the same value as GetImageTime.
            if (!string.IsNullOrEmpty(frameDate))
            {
                // 映像機材から取得した文字列を日時に変換
                DateTime dt = AsDateTime.GetDateTimeFromString(frameDate, true);

                // サマータイム機材対応の為、サマータイムの補正
                // ND400:1、ND205＆ASR620:0
                bool isSummerTime = false;
                // Mode 1 marks summer time and moves the parsed time one hour later before
                // conversion. For example, a frame stamped 10:00 with mode 1 is passed on as 11:00
                // with the summer-time flag set. Every other mode leaves both the time and the
                // flag unchanged.
                if (timeMode == 1)
                {
                    isSummerTime = true;
                    dt = dt.AddHours(1);  // 打ち刻判定までに変換だけはしておく。
                }

                // 変換した日時から、画像時刻を生成
                result = AsDateTime.FromLocalTime(dt, timeZone, isSummerTime);
            }

            // Null when frameDate is null or empty.
            return result;
        }

        /// <summary>
        /// デコード画像取得
        /// </summary>
        /// <param name="activeX">アクティブX</param>
        /// <param name="playState">再生状態</param>
        /// <returns>画像データ</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:引数 'activeX' を has null チェックする外部から参照可能なメソッドの検証", Justification = "修正すると影響範囲が大き過ぎるため")]
        public VideoImage GetDecodeImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "Asr500PrintComponent.GetDecodeImageData");
            APLog.Print("VI", APLog.LogLevel.Trace, "Asr500PrintComponent.GetDecodeImageData ■Asr500は未対応の為、GetImageDataを呼び出す");

            // Passes DecodeImage, which selects GetDecodeImageData on the ActiveX path; on the
            // VIVideo path a plain image is returned.
            return this.GetImageCommon(activeX, playState, 0, GetImageType.DecodeImage);
        }

        /// <summary>
        /// 魚眼補正画像取得
        /// </summary>
        /// <param name="activeX">アクティブX</param>
        /// <param name="size">値はレジストリから取得</param>
        /// <param name="playState">再生状態</param>
        /// <returns>画像データ</returns>
        public VideoImage GetFishEyeDecodeImageData(IVideoActiveX activeX, int size, int playState)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "Asr500PrintComponent.GetFishEyeDecodeImageData");

            // size is handed on unchanged and is used only by the ActiveX fisheye call.
            return this.GetImageCommon(activeX, playState, size, GetImageType.FishEyeDecodeImage);
        }

        /// <summary>
        /// 見え易さ向上処理画像取得
        /// </summary>
        /// <param name="activeX">アクティブX</param>
        /// <param name="playState">再生状態</param>
        /// <returns>画像データ</returns>
        public VideoImage GetVisibilityEnhancementDecodeImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "Asr500PrintComponent.GetVisibilityEnhancementDecodeImageData");

            // Selects GetDecodeImageData2 on the ActiveX path.
            return this.GetImageCommon(activeX, playState, 0, GetImageType.VisibilityEnhancementDecodeImage);
        }

        /// <summary>
        /// 映像機材の印字用画像時間から、ASDateTimeを生成する
        /// </summary>
        /// <param name="frameDate">MonDay DD, YYYY Time の形式の文字列</param>
        /// <param name="timeMode">サマータイムフラグ</param>
        /// <returns>映像機材の印字用画像時間</returns>
        private static AsDateTime GetImageTime(string frameDate, int timeMode)
        {
            // Performs the same conversion as ChangeAsDateTime with the zone fixed at 0; it serves
            // the VIVideo path.
            AsDateTime result = null;

            if (!string.IsNullOrEmpty(frameDate))
            {
                // 映像機材から取得した文字列を日時に変換
                DateTime dt = AsDateTime.GetDateTimeFromString(frameDate, true);

                // サマータイム機材対応の為、サマータイムの補正
                // ND400:1、AG-HTS100＆ASR620:0
                bool isSummerTime = false;
                // With mode 1, one hour is added and the summer-time flag is set, as in
                // ChangeAsDateTime.
                if (timeMode == 1)
                {
                    isSummerTime = true;
                    dt = dt.AddHours(1);  // 打ち刻判定までに変換だけはしておく。
                }

                // 変換した日時から、画像時刻を生成
                result = AsDateTime.FromLocalTime(dt, 0, isSummerTime);
            }

            return result;
        }
    }
}
