/*
 * Runs point detection on a WPF image through the native GetEyesPointDetect routine and stores the
 * returned left, right and mouse coordinates in the public eye object. The constructor converts
 * the ImageSource to a GDI+ Bitmap, and PointDetect builds an 8-bit grayscale buffer, calls the
 * native routine and fills eye on success. Callers read eye.bEyeRegist after construction to learn
 * whether detection succeeded. Failures surface as FaceMatchingException.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.IO;
using System.Drawing;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using System.Windows;

namespace PersonRegist
{
    /// <summary>
    /// 簡易位置検出
    /// 目を検出
    /// </summary>
    public class SimplePRegPointDetectEyes
    {
        Bitmap m_Bmp = null;
        /// <summary>
        /// PointDetect writes the coordinates straight into this object, so it must exist before
        /// PointDetect runs.
        /// </summary>
        public RegEye eye  = null;
        public Rect face = new Rect();

        /// <summary>
        /// Takes a grayscale pixel buffer, its width and height, and an output buffer for 30 ints;
        /// only a return of 0 is treated as success.
        /// </summary>
        [DllImport("Lib_PointDetect.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetEyesPointDetect(IntPtr pImg, int iImgWidth, int iImgHeight, IntPtr pPoint);

        public ImageSource imgSrc { get; set; }
        public string[] EyesPoint { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="imgsrc">処理する画像</param>
        /// <param name="facerect">顔枠</param>
        public SimplePRegPointDetectEyes(ImageSource imgsrc, Rect facerect)
        {
            imgSrc = imgsrc;
            face = facerect;
            m_Bmp = (Bitmap)ImageWpfToGDI(imgSrc);

            eye = new RegEye();
            eye.bEyeRegist = PointDetect(m_Bmp);

            m_Bmp.Dispose();
        }

        /// <summary>
        ///  ImageSourec 　から　Image への変換
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private System.Drawing.Image ImageWpfToGDI(ImageSource image)
        {
            try
            {
                // Encodes the source as BMP in memory and lets GDI+ decode it, which yields a
                // Bitmap the constructor can cast to; any failure is rethrown wrapped.
                MemoryStream ms = new MemoryStream();
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(image as BitmapSource));
                encoder.Save(ms);
                ms.Flush();
                return System.Drawing.Image.FromStream(ms);
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// 画像から左目、右目、口の座標を抽出する
        /// </summary>
        /// <returns></returns>
        private bool PointDetect(Bitmap bmp)
        {
            // 座標取得成功
            bool bRet = false;

            // 顔位置はIndexedPixelFormatで返るが色情報無の8ビット
            // 通常32ビット（4byte)ARGBで呼び出しているので、インデックスカラーにしておく
            Bitmap procBmp = new Bitmap(bmp.Width, bmp.Height, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            // インデックスカラーに適応
            ColorPalette pallet = procBmp.Palette;
            // グレースケールのパレットを設定
            for (int i = 0; i < 256; i++)
            {
                // Entry i is gray level i, so each stored byte equals its brightness.
                pallet.Entries[i] = System.Drawing.Color.FromArgb(255, i, i, i);
            }
            procBmp.Palette = pallet;

            // ビットデータ
            BitmapData bitmapData = procBmp.LockBits(new System.Drawing.Rectangle(0, 0, procBmp.Width, procBmp.Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            // 配列を作成
            int size = bitmapData.Height * bitmapData.Stride;
            // Stride is the row length rounded up to a multiple of 4 bytes, so width 101 gives 104
            // bytes per row, 3 of them padding.
            byte[] pixels = new byte[size];
            Marshal.Copy(bitmapData.Scan0, pixels, 0, pixels.Length);

            // GetPixelは画像を取得する座標のx,y位置指定を都度行ない処理速度が落ちるので配列に書き込む
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    System.Drawing.Color dot = bmp.GetPixel(x, y);

                    // グレースケール値を算出
                    double R = dot.R * 0.299;
                    double G = dot.G * 0.587;
                    double B = dot.B * 0.114;
                    // The weights sum to 1.0, so Y stays within 0–255; R=200, G=100, B=50 gives
                    // 59.8+58.7+5.7 = 124.2, stored as 124 because the cast truncates.
                    double Y = R + G + B;

                    // Rows start at y*Stride, not y*Width, which steps over the padding.
                    pixels[y * bitmapData.Stride + x] = (byte)Y;
                }
            }
            // 書き込み
            Marshal.Copy(pixels, 0, bitmapData.Scan0, pixels.Length);
            procBmp.UnlockBits(bitmapData);

            // DLLから呼ぶ前にポイント列の領域を確保
            int[] iPoint = new int[30];

            int ret = 0;
            int len = pixels.Length;

            int iImgHeight = procBmp.Height;
            int iImgWidth = procBmp.Width;

            // メモリ確保を行なってから呼ぶ
            IntPtr gcHandle1 = Marshal.AllocHGlobal(len);
            Marshal.Copy(pixels, 0, gcHandle1, pixels.Length);
            // Output buffer of 30 ints (120 bytes) that the native routine fills.
            IntPtr gcHandle2 = Marshal.AllocHGlobal(30 * sizeof(int));
            try
            {
                // Dllを呼び出し目,口の位置を抽出
                ret = GetEyesPointDetect(gcHandle1, iImgWidth, iImgHeight, gcHandle2);

                bRet = false;

                // Only 0 counts as success; 2 and every other value leave bRet false and write
                // nothing into eye.
                if (ret == 0)
                {
                    // Of the 30 values, only indices 0–3 and 26–27 are read: 0–1 go to the left
                    // point, 2–3 to the right point, 26–27 to the mouse fields.
                    Marshal.Copy(gcHandle2, iPoint, 0, 30);
                    eye.leftX  = iPoint[0];
                    eye.leftY  = iPoint[1];
                    eye.rightX = iPoint[2];
                    eye.rightY = iPoint[3];
                    eye.mouseX = iPoint[26];
                    eye.mouseY = iPoint[27];

                    eye.facePosX = (int)face.X;
                    eye.facePosY = (int)face.Y;
                    eye.facePosW = (int)face.Width;
                    eye.facePosH = (int)face.Height;

                    bRet = true;
                }
                else if (ret == 2) 
                {
                    bRet = false;
                }
                else
                {
                }

                procBmp.Dispose();

                Marshal.FreeHGlobal(gcHandle1);
                Marshal.FreeHGlobal(gcHandle2);
            }
            catch (Exception e)
            {
                // Cleanup sits in its own try so that a failure there cannot replace the original
                // exception, which is rethrown wrapped.
                try
                {
                    procBmp.Dispose();
                    Marshal.FreeHGlobal(gcHandle1);
                    Marshal.FreeHGlobal(gcHandle2);
                }
                catch { }
                throw new FaceMatchingException(e);
            }
            return bRet;
        }
    }
}
