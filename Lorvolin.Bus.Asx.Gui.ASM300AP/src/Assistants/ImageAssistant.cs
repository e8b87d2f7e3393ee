/*
 * Converts images between GDI+ Bitmap, WPF BitmapImage and encoded bytes, and fetches camera
 * stills over HTTP. Every conversion passes through an encoded byte array:
 * ConvertBitmapToBitmapImage saves the bitmap in the chosen format and feeds the bytes to
 * ConvertBytesToBitmapImage. The snapshot overloads only build a camera CGI URL and a credential.
 * DownloadBitmap does all the network work and turns any failure into null. Null or empty inputs
 * return null rather than throwing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// 画像の変換（GDI ビットマップ、WPF ビットマップ、バイト列）と、カメラの静止画の取得
    /// </summary>
    public static class ImageAssistant
    {
        /// <summary>
        /// 変換する画像形式
        /// </summary>
        public enum ConvertImageFormat
        {
            JPG,
            PNG,
            BMP,
        }

        /// <summary>静止画の幅（カメラの camera CGI の resolution）</summary>
        private const int SNAPSHOT_RESOLUTION = 640;

        /// <summary>静止画取得のタイムアウト（ミリ秒）</summary>
        private const int SNAPSHOT_TIMEOUT = 5000;

        /// <summary>
        /// バイト列（JPEG/PNG/BMP）を WPF の画像にする（null・空の場合は null）
        /// </summary>
        public static BitmapImage ConvertBytesToBitmapImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }
            BitmapImage image = new BitmapImage();
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                image.BeginInit();
                // OnLoad decodes all pixels during EndInit, so disposing the stream right after is
                // allowed. Without it the image would read from a closed stream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            // Freezing makes the image immutable, so it can be used from a thread other than the
            // one that created it.
            image.Freeze();
            return image;
        }

        /// <summary>
        /// GDI ビットマップを指定形式で符号化して WPF の画像にする
        /// </summary>
        public static BitmapImage ConvertBitmapToBitmapImage(Bitmap bitmap, ConvertImageFormat format)
        {
            if (bitmap == null)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                // The bitmap is re-encoded, so choosing JPG loses detail even when the source was
                // lossless.
                bitmap.Save(stream, ToGdiFormat(format));
                return ConvertBytesToBitmapImage(stream.ToArray());
            }
        }

        /// <summary>
        /// WPF の画像を指定形式のバイト列にする（null の場合は null）
        /// </summary>
        public static byte[] ConvertBitmapImageToBytes(BitmapSource image, ConvertImageFormat format)
        {
            if (image == null)
            {
                return null;
            }
            BitmapEncoder encoder;
            switch (format)
            {
                case ConvertImageFormat.PNG:
                    encoder = new PngBitmapEncoder();
                    break;
                case ConvertImageFormat.BMP:
                    encoder = new BmpBitmapEncoder();
                    break;
                // JPG and any unlisted value both get a JPEG encoder.
                default:
                    encoder = new JpegBitmapEncoder();
                    break;
            }
            encoder.Frames.Add(BitmapFrame.Create(image));
            using (MemoryStream stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// カメラの静止画（JPEG）を取得する。カメラに自分のアドレスがあればカメラから、無ければ
        /// 機器（レコーダー）からそのチャンネルの静止画を取得する。取得できない場合は null。
        /// </summary>
        public static Bitmap GetSnapshot(EquipmentModel equipment, CameraModel camera)
        {
            if (equipment == null || camera == null)
            {
                return null;
            }
            string url;
            NetworkCredential credential;
            // Prefers the camera's own address. Its Ssl flag is an int, where any nonzero value
            // means https. Only when the camera has no address does the request go to the
            // recorder, adding the camera's channel as ch.
            if (!string.IsNullOrEmpty(camera.IPAddress))
            {
                url = string.Format(null, "{0}://{1}:{2}/cgi-bin/camera?resolution={3}",
                    camera.Ssl != 0 ? "https" : "http", camera.IPAddress, camera.HttpPortNo, SNAPSHOT_RESOLUTION);
                // Null login fields become empty strings, so a credential is always attached.
                credential = new NetworkCredential(camera.CameraLogId ?? string.Empty, camera.CameraLogPass ?? string.Empty);
            }
            else
            {
                url = string.Format(null, "{0}://{1}:{2}/cgi-bin/camera?resolution={3}&ch={4}",
                    equipment.SslFlag ? "https" : "http", equipment.IPAddress, equipment.HttpPortNo, SNAPSHOT_RESOLUTION, camera.ChannelId);
                credential = new NetworkCredential(equipment.EquipmentLoginId ?? string.Empty, equipment.EquipmentLoginPass ?? string.Empty);
            }
            return DownloadBitmap(url, credential);
        }

        /// <summary>
        /// 装置登録画面の静止画を取得する（機器のアドレスから。レコーダーは ch 1）。取得できない場合は null。
        /// </summary>
        public static Bitmap GetSnapshotForEquipmentSetting(string ipAddress, int httpPort, EquipmentSettingType equipmentType,
            string modelName, string userName, string password, bool ssl)
        {
            // Passes channelId 1 and encChannelId 0. For a recorder, ch=1 is added; for any other
            // type no ch is sent, because getTarget is 0 and encChannelId is not positive.
            return GetSnapshot((int)equipmentType, modelName, ipAddress, httpPort, 1, 0,
                equipmentType == EquipmentSettingType.Recorder ? 1 : 0, userName, password, ssl);
        }

        /// <summary>
        /// 機器の静止画を取得する。取得先がレコーダー（getTarget 1）またはレコーダー機器の場合はその
        /// チャンネル、エンコーダーのチャンネル（encChannelId 1 以上）の場合はそのチャンネルを指定する。
        /// 取得できない場合は null。
        /// </summary>
        public static Bitmap GetSnapshot(int equipmentType, string catalogName, string ipAddress, int httpPort, int channelId,
            int encChannelId, int getTarget, string userName, string password, bool ssl)
        {
            if (string.IsNullOrEmpty(ipAddress))
            {
                return null;
            }
            string url = string.Format(null, "{0}://{1}:{2}/cgi-bin/camera?resolution={3}",
                ssl ? "https" : "http", ipAddress, httpPort, SNAPSHOT_RESOLUTION);
            // The recorder branch wins over the encoder channel. For example, a non-recorder with
            // getTarget 0 and encChannelId 2 gets "&ch=2", while encChannelId 0 adds no channel at
            // all.
            if (getTarget == 1 || equipmentType == (int)EquipmentSettingType.Recorder)
            {
                url += "&ch=" + channelId;
            }
            else if (encChannelId > 0)
            {
                url += "&ch=" + encChannelId;
            }
            return DownloadBitmap(url, new NetworkCredential(userName ?? string.Empty, password ?? string.Empty));
        }

        private static Bitmap DownloadBitmap(string url, NetworkCredential credential)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Credentials = credential;
                // The 5000 ms timeout applies to getting the response. The body is then copied
                // fully into memory before decoding.
                request.Timeout = SNAPSHOT_TIMEOUT;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream body = response.GetResponseStream())
                using (MemoryStream buffer = new MemoryStream())
                {
                    body.CopyTo(buffer);
                    buffer.Position = 0;
                    // Copy so that the bitmap does not depend on the stream after it is closed.
                    using (Bitmap decoded = new Bitmap(buffer))
                    {
                        return new Bitmap(decoded);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including HTTP errors, timeouts and undecodable data, is logged
                // with the URL and returned as null.
                APLog.Print("ImageAssistant.GetSnapshot", APLog.LogLevel.Error, url + " : " + ex.Message);
                return null;
            }
        }

        private static System.Drawing.Imaging.ImageFormat ToGdiFormat(ConvertImageFormat format)
        {
            switch (format)
            {
                case ConvertImageFormat.PNG:
                    return System.Drawing.Imaging.ImageFormat.Png;
                case ConvertImageFormat.BMP:
                    return System.Drawing.Imaging.ImageFormat.Bmp;
                // JPG and any unlisted value map to JPEG, as in ConvertBitmapImageToBytes.
                default:
                    return System.Drawing.Imaging.ImageFormat.Jpeg;
            }
        }
    }
}
