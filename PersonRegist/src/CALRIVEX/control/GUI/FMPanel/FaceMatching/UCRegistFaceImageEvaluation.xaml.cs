/*
 * Shows a face photo in a window, places two markers on the eyes, and lets the user confirm or
 * drag them before the coordinates are written back to the shared RegEye object. The caller sets
 * uri or imgSrc and fills eye, then calls initializeWindow. That loads the picture into
 * previewImage and either plots coordinates already held in eye (when bRegistered is set) or runs
 * the native GetEyesPointDetect on a grayscale copy. Eye coordinates are kept in image pixels
 * while the markers live in imageCanvas units. scaleX and scaleY convert between the two, and
 * okButton_Click uses them to map dragged positions back to pixels.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Expression.Interactivity.Layout;
using System.Net;
using System.IO;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Drawing;
using System.Windows.Interactivity;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// UCRegistFaceImageEvaluation.xaml の相互作用ロジック
    /// </summary>
    public partial class UCRegistFaceImageEvaluation : Window
    {
        #region Extern DLL

        /// <summary>
        /// 読み込んだイメージ画像ファイルから瞳位置を取得するDLL
        /// </summary>
        /// <param name="pImg"></param>
        /// <param name="iImgWidth"></param>
        /// <param name="iImgHeight"></param>
        /// <param name="pPoint"></param>
        /// <returns></returns>
        [DllImport("Lib_PointDetect.dll", EntryPoint = "GetEyesPointDetect", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetEyesPointDetect(IntPtr pImg, int iImgWidth, int iImgHeight, IntPtr pPoint);

        /// <summary>
        /// 指定されたオブジェクトを削除する
        /// </summary>
        /// <param name="hObject"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        #endregion

        #region メンバー

        /// <summary>
        /// プレビュー用
        /// </summary>
        public ImageSource imgSrc { get; set; }

        /// <summary>
        /// イメージの指定場所
        /// </summary>
        public string uri { get; set; }

        /// <summary>
        /// 目の位置指定
        /// </summary>
        public RegEye eye;

        /// <summary>
        /// 目動かしチェック
        /// </summary>
        public bool bEyeMove = true;

        /// <summary>
        /// X軸の倍率
        /// </summary>
        private double scaleX;

        /// <summary>
        /// Y軸の倍率
        /// </summary>
        private double scaleY;

        /// <summary>
        /// 左目ビヘイビア
        /// </summary>
        MouseDragElementBehavior leftBehavior;

        /// <summary>
        /// 右目ビヘイビア
        /// </summary>
        MouseDragElementBehavior rightBehavior;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCRegistFaceImageEvaluation()
        {
            try
            {
                //目登録のデータ作成
                eye = new RegEye();

                InitializeComponent();

                this.uri = "";

                // A setting of 0 fixes the markers in place, and any other value allows dragging
                // them. initializeWindow and okButton_Click both branch on the resulting flag.
                int iChk = CommonUtil.GetAsInt("EyeMove");
                if (iChk == 0)
                {
                    bEyeMove = false;
                }
                else
                {
                    bEyeMove = true;
                }

            }
            catch (Exception ce)
            {
                // Errors here are reported through ExceptionAfterProc instead of being thrown, so
                // construction still completes; eye is assigned before InitializeComponent runs.
                ExceptionAfterProc.AfterProc(ce);
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ウィンドウを初期化する
        /// </summary>
        /// <returns>true : 正常 / false : 異常</returns>
        public bool initializeWindow()
        {
            // 眼位置検出結果
            bool bPointDetect = false;

            // Drag behaviours are attached only when moving is allowed, so leftBehavior and
            // rightBehavior stay null otherwise; okButton_Click reads them only under the same
            // flag. ConstrainToParentBounds keeps each ellipse inside its parent element while it
            // is dragged.
            if (bEyeMove)
            {
                leftBehavior = new MouseDragElementBehavior();
                leftBehavior.ConstrainToParentBounds = true;
                Interaction.GetBehaviors(leftEllipse).Add(leftBehavior);

                rightBehavior = new MouseDragElementBehavior();
                rightBehavior.ConstrainToParentBounds = true;
                Interaction.GetBehaviors(rightEllipse).Add(rightBehavior);
            }

            // 画像のセット
            if (imgSrc != null || uri != "")
            {
                // With neither a uri nor an image source, the picture is left empty and the method
                // returns false. When both are set, uri wins.
                try
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    if (uri != "")
                    {
                        //パス指定の場合

                        WebClient wc = new WebClient();
                        // The picture is read as a stream through WebClient and decoded into a
                        // GDI+ Bitmap. The stream stays open until detection has finished.
                        System.IO.Stream strm = wc.OpenRead(uri);
                        Bitmap bmpPhoto = new Bitmap(strm);

                        this.previewImage.Source = ToBitmapSource(bmpPhoto);

                        // Coordinates already in eye, such as ones loaded from the database or
                        // confirmed earlier with OK, are drawn as they are. Detection is skipped
                        // and the result counts as success.
                        if (eye.bRegistered == true)
                        {
                            //DBからデータを取得している場合は瞳位置検索を行わない

                            //目位置プロット
                            SetEyeMark(bmpPhoto);

                            bPointDetect = true;
                        }
                        else
                        {
                            //瞳位置検出
                            bPointDetect = PointDetect(bmpPhoto);

                            // The detection result becomes eye.bEyeRegist, so a return code of 2
                            // leaves the eye unregistered until the OK or none button sets the
                            // flag.
                            eye.bEyeRegist = bPointDetect;
                        }

                        strm.Close();
                        bmpPhoto.Dispose();
                    }
                    else
                    {
                        //ソースの場合

                        //GDI+Image型に変換
                        Bitmap bmpPhoto = (System.Drawing.Bitmap)(ImageWpfToGDI(imgSrc));

                        this.previewImage.Source = ToBitmapSource(bmpPhoto);

                        if (eye.bRegistered == true)
                        {
                            //DBからデータを取得している場合は瞳位置検索を行わない

                            //目位置プロット
                            SetEyeMark(bmpPhoto);

                            bPointDetect = true;
                        }
                        else
                        {
                            //瞳位置検出
                            bPointDetect = PointDetect(bmpPhoto);

                            eye.bEyeRegist = bPointDetect;
                        }

                        // Only the GDI+ copy is disposed; imgSrc itself is left to the caller.
                        bmpPhoto.Dispose();
                    }
                    Mouse.OverrideCursor = null;
                }
                catch (Exception ue)
                {
                    // Any load or detection error is rethrown wrapped in FaceMatchingException, so
                    // callers see one exception type.
                    throw new FaceMatchingException(ue);
                }
            }

            // The result is true when stored coordinates were plotted or when detection returned
            // any code other than 2. It is false for code 2 or when no image was given.
            return (bPointDetect);
        }

        /// <summary>
        /// 瞳位置検出
        /// </summary>
        /// <returns></returns>
        private bool PointDetect(System.Drawing.Bitmap bmp)
        {
            Trace.WriteLine("PointDetect 1");

            // Builds an 8-bit indexed copy whose palette maps index i to the grey (i, i, i), so
            // each byte written below is directly a brightness level from 0 to 255.
            Bitmap bmpGrayscale = new System.Drawing.Bitmap(bmp.Width, bmp.Height, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            ColorPalette colorPalette = bmpGrayscale.Palette;
            for (int i = 0; i < 256; i++)
            {
                colorPalette.Entries[i] = System.Drawing.Color.FromArgb(255, i, i, i);
            }
            bmpGrayscale.Palette = colorPalette;

            //画像アクセスのためロック開始
            BitmapData lockbits = bmpGrayscale.LockBits(new System.Drawing.Rectangle(0, 0, bmpGrayscale.Width, bmpGrayscale.Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            //カラー画像のデータ格納用byte配列を宣言
            byte[] bmpBytes = new byte[lockbits.Height * lockbits.Stride];
            //画像データ(bitmapData)をbyte配列にコピー
            System.Runtime.InteropServices.Marshal.Copy(lockbits.Scan0, bmpBytes, 0, bmpBytes.Length);

            /*
             * 画像をグレースケール化する
             */
            int width = 0;
            int height = 0;
            System.Drawing.Color imgColor;
            double imgPixel = 0;
            for (height = 0; height < bmp.Height; height++)
            {
                for (width = 0; width < bmp.Width; width++)
                {
                    //ピクセルの色取得
                    imgColor = bmp.GetPixel(width, height);
                    //RGBからグレースケールを計算
                    imgPixel = imgColor.R * 0.299 + imgColor.G * 0.587 + imgColor.B * 0.114;

                    // Rows in the locked buffer are Stride bytes apart, which is the row width
                    // rounded up to a multiple of four, so pixel (x, y) sits at y*Stride + x. For
                    // example, a 101-pixel row has a stride of 104. The standard luma weights
                    // 0.299, 0.587 and 0.114 are applied: pure red (255, 0, 0) gives 76.245, which
                    // the byte cast truncates to 76, and the sum never exceeds 255.
                    bmpBytes[height * lockbits.Stride + width] = (byte)(imgPixel);
                }
            }

            //グレースケールを格納
            Marshal.Copy(bmpBytes, 0, lockbits.Scan0, bmpBytes.Length);
            //画像アクセスのためロック解除
            bmpGrayscale.UnlockBits(lockbits);

            /*
             * 瞳位置検出
             */
            int[] ptArray = new int[30];
            int ans = 0;

            int nImgSize = bmpBytes.Length;
            int nHeight = bmpGrayscale.Height;
            int nWidth = bmpGrayscale.Width;

            // The grayscale bytes, including each row's stride padding, are copied into unmanaged
            // memory for the native call.
            IntPtr pImg = Marshal.AllocHGlobal(nImgSize);

            Marshal.Copy(bmpBytes, 0, pImg, bmpBytes.Length);

            // 120 bytes hold 30 32-bit ints, matching the 30-element ptArray copied back on
            // success; only the first four are read.
            IntPtr pPoint = Marshal.AllocHGlobal(120);

            try
            {
                CommonUtil.Log("Ctrl_FMPanel", CommonUtil.Level.Debug, "UCRegistFaceImageEvaluation.PointDetect() source width = " + bmp.Width + ", height = " + bmp.Height + "/ GlayImg Width = " + bmpGrayscale.Width + ", height = " + bmpGrayscale.Height);

                // Return code 0 means the eyes were found and code 2 produces a false result.
                // Every other code is handled as a completed search without eyes.
                ans = GetEyesPointDetect(pImg, nWidth, nHeight, pPoint);

                bool bResult = true;

                if (ans == 0)
                {
                    Marshal.Copy(pPoint, ptArray, 0, 30);

                    // ptArray[0..3] are left x, left y, right x and right y in image pixels,
                    // stored unscaled in eye. SetEyeMark then scales them onto the canvas.
                    eye.leftX = ptArray[0];
                    eye.leftY = ptArray[1];
                    eye.rightX = ptArray[2];
                    eye.rightY = ptArray[3];

                    SetEyeMark(bmp);

                    // These canvas-space values are computed only for the debug log.
                    double x1 = ptArray[0] * (imageCanvas.Width / bmp.Width);
                    double y1 = ptArray[1] * (imageCanvas.Height / bmp.Height);
                    double x2 = ptArray[2] * (imageCanvas.Width / bmp.Width);
                    double y2 = ptArray[3] * (imageCanvas.Height / bmp.Height);

                    CommonUtil.Log("Ctrl_FMPanel", CommonUtil.Level.Debug, "UCRegistFaceImageEvaluation.PointDetect() LeftEyePos = (" + ptArray[0] + ", " + ptArray[1] +
                                                                                              "), RightEyePos = (" + ptArray[2] + ", " + ptArray[3] +
                                                                                              "), left = (" + x1 + ", " + y1 +
                                                                                              "), right = (" + x2 + ", " + y2 + ")");

                    // This is the Euclidean pixel distance between the eyes. For example, (100,
                    // 120) and (160, 120) give 60, and with an EyesDistance setting of 70 the
                    // warning text is shown while detection still counts as success.
                    double x = Math.Pow(ptArray[0] - ptArray[2], 2);
                    double y = Math.Pow(ptArray[1] - ptArray[3], 2);
                    double distance = Math.Sqrt(x + y);

                    int eyesDistance = CommonUtil.GetAsInt("EyesDistance");

                    CommonUtil.Log("Ctrl_FMPanel", CommonUtil.Level.Debug, "UCRegistFaceImageEvaluation.PointDetect() " +
                                                          "EyesDistance = " + eyesDistance + ", " +
                                                          "DetectDistance = " + distance);

                    if (distance < eyesDistance)
                    {
                        //目位置が近い場合はメッセージ表示
                        textBlock3.Text = Properties.Resources.STR_EVALUATION_MESSAGE1;
                    }
                }
                else if (ans == 2)
                {
                    // Exception対応のため、再度呼び出し
                    bResult = false;
                }
                else
                {
                    // When no eyes are found, the scale factors are still set so that
                    // okButton_Click can convert dragged markers, and a message is shown. The
                    // method still returns true here.
                    this.scaleX = (double)this.imageCanvas.Width / (double)bmp.Width;
                    this.scaleY = (double)this.imageCanvas.Height / (double)bmp.Height;
                    textBlock3.Text = Properties.Resources.STR_EVALUATION_MESSAGE2;
                }

                 
                // Cleanup is repeated in the catch block because there is no finally block; both
                // paths dispose the grayscale bitmap and free the two unmanaged buffers.
                bmpGrayscale.Dispose();

                //領域開放
                Marshal.FreeHGlobal(pImg);
                Marshal.FreeHGlobal(pPoint);

                return bResult;

            }
            catch (Exception ue)
            {
                bmpGrayscale.Dispose();

                //領域開放
                Marshal.FreeHGlobal(pImg);
                Marshal.FreeHGlobal(pPoint);

                throw new FaceMatchingException(ue);
            }

        }

        #endregion

        #region private メソッド

        /// <summary>
        /// System.DrawingのBitmapをWPFのBitmapSouceに変換する
        /// </summary>
        /// <param name="source">System.DrawingのBitmap</param>
        /// <returns>WPFのBitmapSouce</returns>
        private BitmapSource ToBitmapSource(System.Drawing.Bitmap source)
        {
            BitmapSource bitSrc = null;

            // GetHbitmap creates a GDI bitmap that the caller must release. The finally block
            // deletes it whether or not the conversion succeeds, so repeated calls do not pile up
            // GDI handles.
            var hBitmap = source.GetHbitmap();

            try
            {
                // Int32Rect.Empty takes the whole bitmap, and no palette handle is passed.
                bitSrc = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                    hBitmap,
                    IntPtr.Zero,
                    System.Windows.Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
            }
            catch (Exception ce)
            {
                throw new FaceMatchingException(ce);
            }
            finally
            {
                DeleteObject(hBitmap);
            }

            return bitSrc;
        }

        /// <summary>
        ///ImageWpfからImageクラスに変換
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Image ImageWpfToGDI(System.Windows.Media.ImageSource image)
        {
            try
            {
                //メモリストリームにBMPで出力
                var ms = new System.IO.MemoryStream();
                // Round-trips through an in-memory BMP so that GDI+ can read the WPF pixels. The
                // stream is left undisposed, which Image.FromStream needs for as long as the
                // returned image is used.
                var encoder = new BmpBitmapEncoder();
                // image as BitmapSource yields null for a source that is not a bitmap;
                // BitmapFrame.Create then throws, and the error surfaces as FaceMatchingException.
                encoder.Frames.Add(BitmapFrame.Create(image as BitmapSource));
                encoder.Save(ms);
                ms.Flush();
                //System.Drawing.Imageに変換
                return (System.Drawing.Image.FromStream(ms));
            }
            catch (Exception ce)
            {
                throw new FaceMatchingException(ce);
            }
        }

        /// <summary>
        /// 目印を付ける
        /// </summary>
        /// <param name="bmp"></param>
        private void SetEyeMark(System.Drawing.Bitmap bmp)
        {
            // Scales image pixels to canvas units. For example, a 600-pixel-wide photo on a canvas
            // 300 wide gives 0.5, so an eye at x = 400 lands at 200.
            this.scaleX = (double)this.imageCanvas.Width / (double)bmp.Width;
            this.scaleY = (double)this.imageCanvas.Height / (double)bmp.Height;

            double x1 = this.eye.leftX * this.scaleX;
            double y1 = this.eye.leftY * this.scaleY;
            double x2 = this.eye.rightX * this.scaleX;
            double y2 = this.eye.rightY * this.scaleY;

            // Each coordinate is clamped to the canvas, so an out-of-range stored or detected
            // point puts its marker on the nearest edge instead of off the canvas.
            if (x1 < 0)
            {
                x1 = 0;
            }
            else if (x1 > this.imageCanvas.Width)
            {
                x1 = (double)this.imageCanvas.Width;
            }

            if (y1 < 0)
            {
                y1 = 0;
            }
            else if (y1 > this.imageCanvas.Height)
            {
                y1 = (double)this.imageCanvas.Height;
            }

            if (x2 < 0)
            {
                x2 = 0;
            }
            else if (x2 > this.imageCanvas.Width)
            {
                x2 = (double)this.imageCanvas.Width;
            }

            if (y2 < 0)
            {
                y2 = 0;
            }
            else if (y2 > this.imageCanvas.Height)
            {
                y2 = (double)this.imageCanvas.Height;
            }

            SolidColorBrush mySolidColorBrush = new SolidColorBrush();

            mySolidColorBrush.Color = System.Windows.Media.Color.FromArgb(255, 255, 0, 0);

            // A canvas position is the marker's top-left corner, so half the ellipse size is
            // subtracted to centre it on the eye. okButton_Click adds the same half back.
            Canvas.SetLeft(this.leftEllipse, x1 - (this.leftEllipse.Width / 2));
            Canvas.SetTop(this.leftEllipse, y1 - (this.leftEllipse.Height / 2));
            this.leftEllipse.Fill = (System.Windows.Media.SolidColorBrush)mySolidColorBrush;
            this.leftEllipse.StrokeThickness = 1;
            this.leftEllipse.Stroke = System.Windows.Media.Brushes.Black;

            Canvas.SetLeft(this.rightEllipse, x2 - (this.rightEllipse.Width / 2));
            Canvas.SetTop(this.rightEllipse, y2 - (this.rightEllipse.Height / 2));
            this.rightEllipse.Fill = (System.Windows.Media.SolidColorBrush)mySolidColorBrush;
            this.rightEllipse.StrokeThickness = 1;
            this.rightEllipse.Stroke = System.Windows.Media.Brushes.Black;

        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 指定完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // When dragging is disabled, eye keeps its detected or stored values unchanged.
            if (bEyeMove)
            {
                // The code treats the behaviour's X and Y as measured from an outer origin, so it
                // subtracts the canvas margin and, vertically, the height of the first grid row to
                // get canvas coordinates.
                double left = imageCanvas.Margin.Left;
                double top = grRow1.Height.Value + imageCanvas.Margin.Top;

                // A marker the user never dragged reports NaN, and that coordinate keeps its
                // value. Example: X 180, left margin 30 and marker width 10 give 155 on the
                // canvas; at scale 0.5 this becomes image x 310, truncated to an int.
                if (!double.IsNaN(leftBehavior.X))
                {
                    double x = leftBehavior.X - left + leftEllipse.Width / 2;
                    x = x / scaleX;
                    eye.leftX = (int)x;
                }

                if (!double.IsNaN(leftBehavior.Y))
                {
                    double y = leftBehavior.Y - top + leftEllipse.Height / 2;
                    y = y / scaleY;
                    eye.leftY = (int)y;
                }

                if (!double.IsNaN(rightBehavior.X))
                {
                    double x = rightBehavior.X - left + rightEllipse.Width / 2;
                    x = x / scaleX;
                    eye.rightX = (int)x;
                }
                if (!double.IsNaN(rightBehavior.Y))
                {
                    double y = rightBehavior.Y - top + rightEllipse.Height / 2;
                    y = y / scaleY;
                    eye.rightY = (int)y;
                }
            }

            // Setting both flags means a later initializeWindow with this eye plots these
            // coordinates instead of running detection again.
            eye.bEyeRegist = true;
            eye.bRegistered = true;
            this.Close();
        }

        /// <summary>
        /// なし選択時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The none choice sets bEyeRegist but leaves bRegistered and the coordinates as they
            // were.
            eye.bEyeRegist = true;
            this.Close();
        }

        #endregion

    }
}
