/*
 * Captures the frame shown by an HD300 video control for printing, scaled onto a fixed 640 by 480
 * bitmap and stamped with the frame's display time. GetImageData casts the control's host to
 * HDVideo and asks it for the image, a time string and a time mode. It then redraws the image
 * scaled and passes the time data to GetImageTime. The decode variant simply delegates to
 * GetImageData.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// 印刷機能を提供します。
    /// </summary>
    public class PrintComponent : IPrint, ICommand
    {
        /// <summary>
        /// デフォルトの画像の幅
        /// </summary>
        private const int DefaultImageWidth = 640;
        /// <summary>
        /// デフォルトの画像の高さ
        /// </summary>
        private const int DefaultImageHeight = 480;

        /// <summary>
        /// PrintComponent クラスを初期化します。 
        /// </summary>
        /// <param name="equipment">機種コントロール</param>
        public PrintComponent(IEquipment equipment)
        {
        }

        #region IPrint メンバ

        /// <summary>
        /// 指定したアクティブＸコントロールから表示例画像を取得します。
        /// </summary>
        /// <param name="activeX">アクティブＸ</param>
        /// <param name="playState">再生状態</param>
        /// <returns>映像画像</returns>
        public VideoImage GetImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print(
                    "Hd300", APLog.LogLevel.DEBUG, "HD300PrintComponent.GetImageData");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The host must be an HDVideo; any other control type makes this cast throw
            // InvalidCastException.
            Logic.Equipments.Common.HDVideo hdVideo = (Logic.Equipments.Common.HDVideo)activeX.AxHost;
            string frameDate = string.Empty;
            // frameDate and timeMode are filled in by the control through ref. They start as empty
            // and zero, which GetImageTime treats as no time and normal time.
            int timeMode = 0;

            // イメージデータを取得する。
            Image orgImage = hdVideo.GetImageData(ref frameDate, ref timeMode);

            if (orgImage == null)
            {
                // When the control returns no image, the result is null rather than a blank
                // VideoImage.
                return null;
            }

            VideoImage image = new VideoImage();

            // リサイズ後の画像データを格納するビットマップオブジェクトを作成する
            image.Image = new Bitmap(DefaultImageWidth, DefaultImageHeight);

            // 倍率を取得
            float x = (float)DefaultImageWidth / orgImage.Width;
            // Width and height are scaled separately, so the aspect ratio is not kept. For
            // example, a 1280 by 720 frame gives x = 640/1280 = 0.5 and y = 480/720 ≈ 0.667.
            float y = (float)DefaultImageHeight / orgImage.Height;

            // 画像を拡大縮小する
            Graphics g = Graphics.FromImage(image.Image);
            g.ResetTransform();
            // The scale transform makes drawing the original at the origin fill the whole 640 by
            // 480 bitmap, even though DrawImage uses the original's own size.
            g.ScaleTransform(x, y);
            g.DrawImage(orgImage, 0, 0);
            // The original image and the Graphics object are released here. The scaled bitmap
            // stays alive inside the returned VideoImage for the caller.
            orgImage.Dispose();
            g.Dispose();

            // HD300の時間はデフォルトがサマータイムありの為、
            // サマータイム特殊処理し表示時間を取得する
            image.PrintDateTime = GetImageTime(frameDate, timeMode);

            return image;
        }

        /// <summary>
        /// 復号された映像を取得します。<br/>
        /// デコード機能のない機種では復号に対応していないため、<br/>
        /// GetImageDataを呼び出します。
        /// </summary>
        /// <param name="activeX">再生中のアクティブＸコントロール</param>
        /// <param name="playState">再生状態</param>
        /// <returns>指定した機器からのデコード済みの映像画像</returns>
        public VideoImage GetDecodeImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print(
                    "Hd300", APLog.LogLevel.DEBUG, "HD300PrintComponent.GetDecodeImageData");
            APLog.Print(
                    "Hd300", APLog.LogLevel.DEBUG, "HD300PrintComponent.GetDecodeImageData ■HD300は未対応の為、GetImageDataを呼び出す");
            // The playback state is passed through unchanged, and no decoding happens for this
            // model.
            return GetImageData(activeX, playState);
        }

        /// <summary>
        /// 復号撮化された魚眼変換済みの映像を取得します。<br/>
        /// デコード機能のない機種では復号に対応していないため、<br/>
        /// 引数、activeX,playStateを設定させないクラスを返します。
        /// </summary>
        /// <param name="activeX">再生中のアクティブＸコントロール</param>
        /// <param name="size">魚眼映像のサイズを設定します</param>
        /// <param name="playState">再生状態</param>
        /// <returns>指定した機器からのデコード、撮化の魚眼変換済みの映像画像</returns>
        public VideoImage GetFishEyeDecodeImageData(IVideoActiveX activeX, int size, int playState)
        {
            VideoImage image = new VideoImage();
            return image;
        }

        /// <summary>
        /// 復号された視認性向上済みの映像を取得します。<br/>
        /// デコード機能のない機種では復号に対応していないため、<br/>
        /// 引数、activeX,playStateを設定させないクラスを返します。
        /// </summary>
        /// <param name="activeX">再生中のアクティブＸコントロール</param>
        /// <param name="playState">再生状態</param>
        /// <returns>指定した機器からのデコード、未使用項目の視認性向上済み画像</returns>
        public VideoImage GetVisibilityEnhancementDecodeImageData(IVideoActiveX activeX, int playState)
        {
            VideoImage image = new VideoImage();
            return image;
        }

        /// <summary>
        /// 指定された表示日時からAsDateTimeを生成します。
        /// </summary>
        /// <param name="frameDate">表示日時</param>
        /// <param name="timeMode">タイムモード（0:通常、1:サマータイム）</param>
        /// <returns>指定された表示日時からAsDateTime</returns>
        private static AsDateTime GetImageTime(string frameDate, int timeMode)
        {
            // The result stays null when frameDate is null or empty, so a frame without a time
            // string gets a null PrintDateTime.
            AsDateTime imageTime = null;

            // 取得した時刻データが不正な場合は取得失敗
            if (!string.IsNullOrEmpty(frameDate))
            {
                // 画像取得時刻を取得する
                DateTime imageDateTime = AsDateTime.GetDateTimeFromString(frameDate, true);

                bool isSummerTimeActive = false;

                // HD300はサマータイムありのみ。
                if (timeMode == 1)
                {
                    // Time mode 1 adds one hour and sets the summer-time flag, so a frame string
                    // for 10:00 becomes 11:00 with isSummerTimeActive true. Any other mode,
                    // including 0, keeps the parsed time and false.
                    isSummerTimeActive = true;
                    imageDateTime = imageDateTime.AddHours(1);
                }

                // 表示時刻を AsDateTimeクラスに格納
                imageTime = AsDateTime.FromLocalTime(imageDateTime, 0, isSummerTimeActive);
            }
            return imageTime;
        }
        #endregion
    }
}
