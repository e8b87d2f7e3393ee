/*
 * Captures the currently shown video frame and its time for printing. Each public getter traces
 * and calls GetImageCommon with an image type. That method uses the EvVideo control when the
 * ActiveX wrapper holds one, copying its frame into a new bitmap; otherwise it asks the WebMedia
 * ActiveX for the frame kind the type names. Frame time text becomes an AsDateTime with zone 0,
 * and the clock moves one hour ahead when the recording mode is 1. The constructor's equipment
 * must be an Asr500Component, which supplies the live multi-view control for the EvVideo path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// VideoImage。
    /// </summary>
    public class PrintComponent : IPrint, ICommand
    {
        /// <summary>
        /// デフォルトイメージサイズ(横)。
        /// </summary>
        private const int DefaultImageWidth = 640;

        /// <summary>
        /// デフォルトイメージサイズ(縦)。
        /// </summary>
        private const int DefaultImageHeight = 480;


        /// <summary>
        /// 機器コンポーネント。
        /// </summary>
        private Asr500Component _equipment;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="equipment">機器コンポーネント</param>
        public PrintComponent(IEquipment equipment)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "PrintComponent.PrintComponent()");
            // The cast throws InvalidCastException for any other equipment type.
            _equipment = (Asr500Component)equipment;
        }


        #region IPrint メンバ

        /// <summary>
        /// (PrintInterface) 取得処理。
        /// 画像データは1FPS毎、装置上の記録画像を取得します。
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="playState">再生状態</param>
        /// <returns>
        /// VideoImage
        /// </returns>
        public VideoImage GetImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "Asr500PrintComponent.GetImageData");

            // Size 0 is passed because only the fish-eye type reads it.
            return this.GetImageCommon(activeX, playState, 0, GetImageType.Image);
        }

        /// <summary>
        /// 画像取得の共通処理。
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="playState">再生状態</param>
        /// <param name="size">画像の1辺の長さ</param>
        /// <param name="type">画像取得種別</param>
        /// <returns>
        /// VideoImage
        /// </returns>
        private VideoImage GetImageCommon(IVideoActiveX activeX, int playState, int size, GetImageType type)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "Asr500PrintComponent.GetImageCommon");
            // 引数の検証。
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // EvVideoの場合は、EvVideoから画像を取得する。
            EvVideo evVideo = (EvVideo)activeX.UserControl;
            // A null UserControl falls through to the WebMedia path, while a UserControl of
            // another type throws InvalidCastException at the cast. On the EvVideo path the type
            // and size arguments are not used.
            if (evVideo != null)
            {
                string evFrameDate = string.Empty;
                int evPlayType = 0;
                Image evImage = null;
                // Play state 0 makes this control's window current and reads the frame from the
                // equipment's live multi-view control. A SetCurrentMonitor result of -1 is only
                // traced, and the frame is still read. Any other state reads from this EvVideo
                // control.
                if (playState == 0)
                {
                    if (_equipment.SetCurrentMonitor(evVideo.Handle) == -1)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "Multi UserEvAPI SetCurrentMonitor error(GetVideoImage)");
                    }
                    IVideoActiveX multiLiveUC = _equipment.getMultiLiveUC();
                    if (multiLiveUC != null)
                    {
                        evImage = ((EvVideo)multiLiveUC).GetImageData(out evFrameDate, out evPlayType);
                    }
                }
                else
                {
                    evImage = evVideo.GetImageData(out evFrameDate, out evPlayType);
                }

                // No frame from either source returns null with no VideoImage.
                if (evImage == null)
                {
                    return null;
                }

                VideoImage evVideoImage = new VideoImage();
                // The frame is copied into a new bitmap of the same size so the source image can
                // be disposed at once; the copy belongs to the returned VideoImage.
                evVideoImage.Image = new Bitmap(evImage.Width, evImage.Height);
                Graphics graphics = Graphics.FromImage(evVideoImage.Image);
                graphics.ResetTransform();
                graphics.DrawImage(evImage, 0, 0);
                evImage.Dispose();
                graphics.Dispose();
                // GetImageTime leaves PrintDateTime null when the frame time text is empty.
                evVideoImage.PrintDateTime = GetImageTime(evFrameDate, evPlayType);
                return evVideoImage;
            }

            // WebMediaActiveXを取得する。
            AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

            string frameDate = string.Empty;
            int playType = 0;
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "PrintComponent.GetImageCommon() ActiveX GetImage Start");
            Image image = null;
            // The type picks the WebMedia call. Only the fish-eye call uses size, as both width
            // and height, and any unlisted value yields no image.
            switch (type)
            {
                case GetImageType.Image:
                    image = media.GetImageData(out frameDate, out playType);
                    break;
                case GetImageType.DecodeImage:
                    image = media.GetDecodeImageData(out frameDate, out playType);
                    break;
                case GetImageType.FishEyeDecodeImage:
                    image = media.GetFishEyeDecodeImageData(out frameDate, out playType, size, size);
                    break;
                case GetImageType.VisibilityEnhancementDecodeImage:
                    image = media.GetDecodeImageData2(ref frameDate, ref playType);
                    break;
                default:
                    image = null;
                    break;
            }

            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "PrintComponent.GetImageCommon ActiveX GetImage End");
            if (image == null)
            {
                return null;
            }

            VideoImage videoImage = new VideoImage();
            // Unlike the EvVideo path, the WebMedia image is stored as returned, without copying.
            videoImage.Image = image;

            int timeZone = media.FrameTimeZone;
            // PrintDateTime stays null when the frame carries no time text; the zone passed is 0.
            if (!string.IsNullOrEmpty(frameDate))
            {
                videoImage.PrintDateTime = ChangeAsDateTime(
                    0, frameDate, playType);
            }

            return videoImage;
        }

        /// <summary>
        /// フレーム内付加情報の日時をDateTime型へ変換する。
        /// YYYY/MM/DD HH:mm:ss
        ///                        サマータイムフラグ
        ///                           |
        /// 例  ：2006/07/07 09:53:32 1
        /// 長さ：19文字              1
        /// </summary>
        /// <param name="timeZone">
        /// [timeZone]
        /// タイムゾーン
        /// </param>
        /// <param name="frameDate">
        /// [frameDate]
        /// フレーム内付加情報の日時
        /// </param>
        /// <param name="timeMode">
        /// [timeMode]
        /// 記録時刻モード
        /// </param>
        /// <returns>
        /// [AsDateTime]
        /// 表示時刻
        /// </returns>
        private static AsDateTime ChangeAsDateTime(
            int timeZone, string frameDate, int timeMode)
        {
            APLog.Print("Nd400", APLog.LogLevel.Trace, "PrintComponent.ChangeAsDateTime()");
            // Stays null, and is returned as null, when frameDate is empty.
            AsDateTime displayTime = null;

            if (!string.IsNullOrEmpty(frameDate))
            {
                DateTime frameDateTime = AsDateTime.GetDateTimeFromString(frameDate, true);

                bool summerflag = false;

                // Only mode 1 counts as summer time. "2006/07/07 09:53:32" with mode 1 becomes
                // 10:53:32 with the flag set, while any other mode keeps 09:53:32 with the flag
                // clear.
                if (timeMode == 1)
                {
                    summerflag = true;
                    // nativeExceptionの発生を回避する。
                    frameDateTime = frameDateTime.AddHours(1);
                }
                displayTime = AsDateTime.FromLocalTime(frameDateTime, timeZone, summerflag);
            }
            return displayTime;
        }

        /// <summary>
        /// CDD禁則エンコード画像の復元取得。
        /// 本メソッドを利用するには、WebMediaV29以降が必要です。
        /// 表示されているプレビュー画像について、表解像度に方向へ復元した画像を取得します。
        /// 復元条件はCDD禁則エンコードヘッダに従います。
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="playState">再生状態</param>
        /// <returns>
        /// VideoImage
        /// </returns>
        public VideoImage GetDecodeImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "Asr500PrintComponent.GetDecodeImageData");
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "Asr500PrintComponent.GetDecodeImageData ■Asr500は未対応の為、GetImageDataを呼び出す");

            // The WebMedia path therefore calls GetDecodeImageData, while the EvVideo path gives
            // the same frame as GetImageData.
            return this.GetImageCommon(activeX, playState, 0, GetImageType.DecodeImage);
        }

        /// <summary>
        /// (PrintInterface) バタフライ表示用画像の取得処理。
        /// ライブ再生中および録画再生中、バタフライ表示させているプレビュー画像を取得。（アスペクト比やデコードには非対応）
        /// 本メソッドを利用するには、WebMediaV29以降が必要です。
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="size">画像の1辺の長さ</param>
        /// <param name="playState">再生状態</param>
        /// <returns>
        /// VideoImage
        /// </returns>
        public VideoImage GetFishEyeDecodeImageData(IVideoActiveX activeX, int size, int playState)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "Asr500PrintComponent.GetFishEyeDecodeImageData");

            // size becomes both sides of the fish-eye image on the WebMedia path.
            return this.GetImageCommon(activeX, playState, size, GetImageType.FishEyeDecodeImage);
        }

        /// <summary>
        /// (PrintInterface) GetDecodeImageData2メソッドを使うことにより、現在表示されているプレビュー画像について、
        /// 画面サイズへ、禁則エンコードを適用した疑似拡大画像を取得することができる。
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="playState">再生状態</param>
        /// <returns>VideoImage</returns>
        public VideoImage GetVisibilityEnhancementDecodeImageData(IVideoActiveX activeX, int playState)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "Asr500PrintComponent.GetVisibilityEnhancementDecodeImageData");

            // Leads to GetDecodeImageData2 on the WebMedia path.
            return this.GetImageCommon(activeX, playState, 0, GetImageType.VisibilityEnhancementDecodeImage);
        }

        /// <summary>
        /// フレーム内付加情報の時刻をDateTime形式に変換する。
        /// </summary>
        /// <param name="frameDate">フレーム内付加情報の時刻</param>
        /// <param name="timeMode">記録時刻モード</param>
        /// <returns>変換結果</returns>
        private static AsDateTime GetImageTime(string frameDate, int timeMode)
        {
            // Same conversion as ChangeAsDateTime with the zone fixed at 0, and empty text gives
            // null. With mode 1, "2006/07/07 23:30:00" becomes 2006/07/08 00:30:00 with the summer
            // flag set.
            AsDateTime dt = null;

            if (!string.IsNullOrEmpty(frameDate))
            {
                DateTime tempdt = AsDateTime.GetDateTimeFromString(frameDate, true);
                bool summerTime = false;
                if (timeMode == 1)
                {
                    summerTime = true;
                    // nativeExceptionの発生を回避する。
                    tempdt = tempdt.AddHours(1);
                }
                dt = AsDateTime.FromLocalTime(tempdt, 0, summerTime);
            }

            return dt;
        }
        #endregion

        /// <summary>
        /// 画像取得種別。
        /// </summary>
        private enum GetImageType
        {
            /// <summary>
            /// The values select the WebMedia call in GetImageCommon; the EvVideo path returns the
            /// same frame for all four.
            /// </summary>
            Image = 0,
            DecodeImage = 1,
            FishEyeDecodeImage = 2,
            VisibilityEnhancementDecodeImage = 3,
        }
    }
}
