/*
 * Takes the current frame from a video ActiveX control and wraps it, with a print timestamp, in a
 * VideoImage. The four public getters only log and choose a GetImageType, then hand off to
 * GetImageCommon. GetImageCommon casts the control's host to AxWebMedia and calls the matching
 * capture method. It then sets the timestamp from the frame's date string and summer-time mode
 * through AsDateTimeChange, choosing how from the control's status and the equipment's
 * DisplayImage entry for the camera. The Nd400Component given to the constructor is read only for
 * that DisplayImage lookup.
 */
using System;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// 印刷機能を実装するクラス。
    /// </summary>
    public class PrintComponent : IPrint, ICommand
    {
        /// <summary>
        /// どの情報を返すかを決めるEnum変数
        /// </summary>
        private enum GetImageType
        {
            /// <summary>
            /// Each value selects one capture call on the control in GetImageCommon; only
            /// FishEyeDecodeImage makes use of the size argument.
            /// </summary>
            Image = 0, 
            DecodeImage = 1,
            FishEyeDecodeImage = 2,
            VisibilityEnhancementDecodeImage = 3,
        }

        /// <summary>
        /// 本クラスが利用する機器情報クラスのインスタンスへの参照を保持するフィールド。
        /// </summary>
        private Nd400Component _equipment;

        /// <summary>
        /// インスタンスを初期化するコンストラクタ。
        /// </summary>
        /// <param name="equipment">このクラスが利用する機器情報クラスのインスタンスへの参照。</param>
        public PrintComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException if any other IEquipment is passed, so a wrong
            // equipment type fails at construction rather than at the first capture.
            _equipment = (Nd400Component)equipment;
        }

        /// <summary>
        /// 同時通信機器から送られてきたRTP情報を画像に変換して表示を行う。
        /// </summary>
        /// <param name="activeX">動画表示用のActiveXクラスのインスタンスへの参照。</param>
        /// <param name="playState">表示機器の状態遷移Ver2/Ver3。</param>
        /// <returns>変換した画像。</returns>
        public VideoImage GetImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "PrintComponent.GetImageData()");
            // Size matters only for the fish-eye capture, so 0 is passed here.
            return GetImageCommon(activeX, GetImageType.Image, 0);
        }

        /// <summary>
        /// 同時通信機器から送られてきたRTP情報を画像に変換して表示を行う。
        /// </summary>
        /// <param name="activeX">動画表示用のActiveXクラスのインスタンスへの参照。</param>
        /// <param name="playState">表示機器の状態遷移Ver2/Ver3。</param>
        /// <returns>変換した画像。</returns>
        public VideoImage GetDecodeImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "PrintComponent.GetDecodeImageData()");
            return GetImageCommon(activeX, GetImageType.DecodeImage, 0);
        }

        /// <summary>
        /// 同時通信機器から送られてきたRTP情報を画像に変換して表示を行う。
        /// </summary>
        /// <param name="activeX">動画表示用のActiveXクラスのインスタンスへの参照。</param>
        /// <param name="playState">表示機器の状態遷移Ver2/Ver3。</param>
        /// <returns>変換した画像。</returns>
        public VideoImage GetFishEyeDecodeImageData(IVideoActiveX activeX, int size, int playState)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "PrintComponent.GetFishEyeDecodeImageData()");
            // The one size value is passed twice to the control's fish-eye call.
            return GetImageCommon(activeX, GetImageType.FishEyeDecodeImage, size);
        }

        public VideoImage GetVisibilityEnhancementDecodeImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print("Common", APLog.LogLevel.Debug, "CameraPrintComponent.GetVisibilityEnhancementDecodeImageData()");
            // Goes through the control's GetDecodeImageData2, which returns the date string and
            // time mode by ref instead of out.
            return GetImageCommon(activeX, GetImageType.VisibilityEnhancementDecodeImage, 0);
        }

        /// <summary>
        /// 同時通信機器から送られてきたRTP情報を画像に変換して表示を行う。
        /// </summary>
        /// <param name="activeX">動画表示用のActiveXクラスのインスタンスへの参照。</param>
        /// <param name="type">動画表示タイプ。</param>
        /// <param name="size">GetFishEyeDecodeImageDataで使用するサイズ</param>
        /// <returns>変換した画像。</returns>
        private VideoImage GetImageCommon(IVideoActiveX activeX, GetImageType type, int size)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "PrintComponent.GetImageCommon()");

            if (activeX == null)
            {
                // Checked before the AxHost cast below, which would otherwise fail with a
                // NullReferenceException.
                throw new ArgumentNullException("activeX");
            }

            // Throws InvalidCastException if the host is not an AxWebMedia control; the capture
            // calls and FrameTimeZone go through this reference, while Status and CameraId are
            // read from the interface.
            var activex = ((AxWEBMEDIALib.AxWebMedia)activeX.AxHost);

            // Both start initialised because the visibility-enhancement call passes them by ref,
            // which requires definite assignment; the other calls overwrite them through out.
            string imageDate = string.Empty;
            int timeMode = 0;

            APLog.Print("Nd400", APLog.LogLevel.Debug, "PrintComponent.GetImageCommon() ActiveX GetImage Start");
            Image image = null;
            // Image, Decode, FisheyeDecodeの切り替え
            switch (type)
            {
                case GetImageType.Image :
                    image = activex.GetImageData(out imageDate, out timeMode);
                    break;

                case GetImageType.DecodeImage :
                    image = activex.GetDecodeImageData(out imageDate, out timeMode);
                    break;

                case GetImageType.FishEyeDecodeImage:
                    image = activex.GetFishEyeDecodeImageData(out imageDate, out timeMode, size, size);
                    break;

                case GetImageType.VisibilityEnhancementDecodeImage:
                    image = activex.GetDecodeImageData2(ref imageDate, ref timeMode);
                    break;

                default:
                    // Reached only for a value outside the enum; the null image then makes the
                    // method return null.
                    image = null;
                    break;
            }

            APLog.Print("Nd400", APLog.LogLevel.Debug, "PrintComponent.GetImageCommon ActiveX GetImage End");

            if (image == null)
            {
                // A failed capture yields null rather than an empty VideoImage, so callers must
                // check the result before using it.
                return null;
            }

            VideoImage videoImage = new VideoImage();
            videoImage.Image = image;

            // Read only after a successful capture; used for Ready and Stopped frames, and for
            // Playing frames whose camera DisplayImage entry is 1.
            var timeZone = activex.FrameTimeZone;

            switch (activeX.Status)
            {
                case VideoActiveXStatus.Playing:
                    // When the entry is 1 the frame time is converted in the equipment time zone,
                    // and an empty date string then gives a null PrintDateTime. Otherwise a
                    // non-empty date string is converted with time zone 0, and only an empty one
                    // falls back to the current time.
                    if (_equipment.DisplayImage[activeX.CameraId] == 1)
                    {
                        videoImage.PrintDateTime = AsDateTimeChange(timeZone, imageDate, timeMode);
                    }
                    else if (!string.IsNullOrEmpty(imageDate))
                    {
                        videoImage.PrintDateTime = AsDateTimeChange(0, imageDate, timeMode);
                    }
                    else
                    {
                        videoImage.PrintDateTime = AsDateTime.FromNow();
                    }
                    break;

                // この2種類のステートのいずれかであれば日時データを反映させる。
                case VideoActiveXStatus.Ready:
                case VideoActiveXStatus.Stopped:
                    // An empty date string gives a null PrintDateTime here, since there is no
                    // current-time fallback; any status not listed leaves PrintDateTime at its
                    // default.
                    videoImage.PrintDateTime = AsDateTimeChange(timeZone, imageDate, timeMode);
                    break;
            }

            return videoImage;
        }

        /// <summary>
        /// 文字列の日時データを変換してAsDateTimeにして戻す。
        /// 日時データが空の場合はnullを戻す。
        /// </summary>
        /// <param name="timeZone">各機器のタイムゾーン値。</param>
        /// <param name="frameDate">変換する文字列データ。</param>
        /// <param name="timeMode">サマータイムフラグ。</param>
        /// <returns></returns>
        private static AsDateTime AsDateTimeChange(int timeZone, string frameDate, int timeMode)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "PrintComponent.ChangeAsDateTime()");

            AsDateTime printDateTime = null;
            // A null or empty string skips parsing, and the method returns null.
            if (!string.IsNullOrEmpty(frameDate))
            {
                DateTime frameDateTime = AsDateTime.GetDateTimeFromString(frameDate, true);
                bool isSummerTime = false;
                // Only timeMode 1 counts as summer time: the parsed time is moved forward one hour
                // and the flag is passed on, so a frame stamped 10:00 becomes 11:00 before
                // conversion; any other value leaves the parsed time unchanged.
                if (timeMode == 1)
                {
                    isSummerTime = true;
                    frameDateTime = frameDateTime.AddHours(1.0);
                }

                // The time zone argument is used as received; GetImageCommon passes 0 for Playing
                // frames whose camera DisplayImage entry is not 1.
                printDateTime = AsDateTime.FromLocalTime(frameDateTime, timeZone, isSummerTime);
            }
            return printDateTime;
        }
    }
}
