/*
 * Captures a still frame from an Nd300 video ActiveX control for printing and attaches the time at
 * which it should be stamped. The four public getters differ only in the GetImageType they pass,
 * and the fish-eye getter also passes a size. All of them funnel into GetImageCommon, which calls
 * the matching WebMedia control method, wraps the picture in a VideoImage, and chooses a print
 * time from the control status and the camera's DisplayImage setting. ChangeAsDateTime turns the
 * frame's date string and time mode into an AsDateTime, applying a one-hour summer-time shift.
 */
using System;
using Lorvolin.Bus.Asx.FW.DateLib;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System.Drawing;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// Nd300印刷モジュールクラス
    /// </summary>
    public class PrintComponent : IPrint
    {
        /// <summary>
        /// Set once from the constructor and read in GetImageCommon to look up DisplayImage by the
        /// control's camera ID.
        /// </summary>
        private Nd300Component _equipment = null;
        /// <summary>
        /// Selects which WebMedia capture method GetImageCommon calls.
        /// </summary>
        private enum GetImageType {
            Image,
            DecodeImage,
            FishEyeDecodeImage,
            VisibilityEnhancementDecodeImage
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintComponent(IEquipment equipment)
        {
            _equipment = (Nd300Component)equipment;
        }

        #region metho
        /// <summary>
        /// Nd300印刷情報取得
        /// </summary>
        /// <param name="activeX">ActiveX情報</param>
        /// <returns>印刷情報</returns>
        public VideoImage GetImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "PrintComponent.GetImageData()");
            
            //イメージ取得
            return GetImageCommon(activeX, GetImageType.Image, 0);
        }
        
        /// <summary>
        /// Nd300印刷情報取得(デコードイメージ)
        /// </summary>
        /// <param name="activeX">ActiveX情報</param>
        /// <returns>印刷情報</returns>
        public VideoImage GetDecodeImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "PrintComponent.GetDecodeImageData()");

            //デコードイメージ取得
            return GetImageCommon(activeX, GetImageType.DecodeImage, 0);
        }
        
        /// <summary>
        /// Nd300印刷情報取得(魚眼デコードイメージ)
        /// </summary>
        /// <param name="activeX">ActiveX情報</param>
        /// <param name="size">魚眼画像サイズ</param>
        /// <returns>印刷情報</returns>
        public VideoImage GetFishEyeDecodeImageData(IVideoActiveX activeX, int size, int playState)
        {
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "PrintComponent.GetFishEyeDecodeImageData()");

            //魚眼デコードイメージ取得
            return GetImageCommon(activeX, GetImageType.FishEyeDecodeImage, size);
        }

        /// <summary>
        /// Nd300印刷情報取得(高級デコードイメージ)
        /// </summary>
        /// <param name="activeX">ActiveX情報</param>
        /// <returns>印刷情報</returns>
        public VideoImage GetVisibilityEnhancementDecodeImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print("Common", APLog.LogLevel.TRACE, "CameraPrintComponent.GetVisibilityEnhancementDecodeImageData()");
            //高級デコードイメージ取得
            return GetImageCommon(activeX, GetImageType.VisibilityEnhancementDecodeImage, 0);
        }
        
        /// <summary>
        /// Nd300印刷情報取得共通
        /// </summary>
        /// <param name="activeX">ActiveX情報</param>
        /// <param name="type">取得画像種別</param>
        /// <param name="size">魚眼画像サイズ</param>
        /// <returns>印刷情報</returns>
        private VideoImage GetImageCommon(IVideoActiveX activeX, GetImageType type, int size)
        {
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "PrintComponent.GetImageCommon()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The host must be an AxWebMedia; any other control makes this cast throw
            // InvalidCastException.
            AxWebMedia axWmb = (AxWebMedia)activeX.AxHost;
            // Both variables start assigned because the visibility-enhancement call passes them by
            // ref, which C# requires to be definitely assigned; the other three captures overwrite
            // them as out parameters.
            string frameDate = string.Empty;
            int timeMode = 0;

            /* 印刷用イメージデータ取得 */
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "PrintComponent.GetImageCommon() ActiveX GetImage Start");
            System.Drawing.Image image = null;
            switch (type)
 	     	{
                case GetImageType.Image:
                    image = axWmb.GetImageData(out frameDate, out timeMode);
                    break;
                case GetImageType.DecodeImage:
                    image = axWmb.GetDecodeImageData(out frameDate, out timeMode);
                    break;
                case GetImageType.FishEyeDecodeImage:
                    // The single size value is passed twice, as both size arguments of the
                    // fish-eye capture call.
                    image = axWmb.GetFishEyeDecodeImageData(out frameDate, out timeMode, size, size);
                    break;
                case GetImageType.VisibilityEnhancementDecodeImage:
                    // Unlike the other captures, this one uses ref parameters, so frameDate and
                    // timeMode keep their initial empty and 0 values unless the control writes
                    // them.
                    image = axWmb.GetDecodeImageData2(ref frameDate, ref timeMode);
                    break;
                default:
                    image = null;
                    break; 
 	     	}
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "PrintComponent.GetImageCommon ActiveX GetImage End");
            // With no picture there is no VideoImage at all, so callers get null rather than an
            // object without an image.
            if (image == null)
            {
                return null;
            }
            VideoImage videoImage = new VideoImage();
            videoImage.Image = image;
            int timezone = axWmb.FrameTimeZone;
            // Statuses other than these three leave PrintDateTime unset. In the Normal case with
            // DisplayImage other than 1, an empty frame date falls back to the current time. In
            // the other two branches an empty frame date makes ChangeAsDateTime return null, so
            // PrintDateTime becomes null.
            switch (activeX.Status)
            {
                case VideoActiveXStatus.Normal:  // NORMAL
                    // Only DisplayImage 1 and the two display-off statuses apply the control's
                    // FrameTimeZone; the other Normal branch passes 0 as the time zone.
                    if (this._equipment.DisplayImage[activeX.CameraId] == 1) {
                        videoImage.PrintDateTime = ChangeAsDateTime(timezone, frameDate, timeMode);
                    } else {
                        if (!string.IsNullOrEmpty(frameDate))
                        {
                            videoImage.PrintDateTime = ChangeAsDateTime(0, frameDate, timeMode);
                        }
                        else
                        {
                            videoImage.PrintDateTime = AsDateTime.FromNow();
                        }
                   }
                    break;
                case VideoActiveXStatus.VideoDisplayOff:  // VIDEO_DISPLAY_OFF
                case VideoActiveXStatus.OperationDisplayOff:  // OPEATION_DISPLAY_OFF
                    //撮影時刻を取得して判定する
                    videoImage.PrintDateTime = ChangeAsDateTime(timezone, frameDate, timeMode);
                    break;
            }
            return videoImage;
        }

        /// <summary>
        /// 表示時間帯、夏時間補正処理
        /// </summary>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="frameDate">表示時間帯</param>
        /// <param name="timeMode">補正モード</param>
        /// <returns></returns>
        private static FW.DateLib.AsDateTime ChangeAsDateTime(int timeZone, string frameDate, int timeMode)
        {
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "ChangeAsDateTime");
            AsDateTime printDateTime = null;
            // An empty or null frameDate yields null, which GetImageCommon stores as is, except in
            // the Normal branch that checks for an empty date first.
            if (!string.IsNullOrEmpty(frameDate))
            {
                // 表示時間帯を取得
                DateTime frameDataTime = AsDateTime.GetDateTimeFromString(frameDate, true );
                // Only the Summer time mode shifts the time: a frame date parsed as 10:00 becomes
                // 11:00 and is flagged as summer time for FromLocalTime; any other mode leaves
                // both the time and the flag unchanged.
                bool isSummerTime = false;
                // 夏時間補正
                if (timeMode == (int)WebMediaDef.TimeModeDef.Summer)
                {
                    isSummerTime = true;
                    frameDataTime = frameDataTime.AddHours(1);
                }

                // 時刻クラスへ
                printDateTime = AsDateTime.FromLocalTime(frameDataTime, timeZone, isSummerTime);
            }
            return printDateTime;
        }

        #endregion
    }
}
