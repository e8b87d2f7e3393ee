/*
 * A window that shows one face image for registration, marks the eyes, the "mouse" point and the
 * face rectangle on a canvas, and lets the user drag the marks before accepting them. The caller
 * fills imgSrc or uri, and optionally face, EyesPoint, eye and LangType, then calls
 * initializeWindow before the window loads, because WindowLoaded works on the bitmap that
 * initializeWindow decodes into m_Bmp. WindowLoaded picks the point source in this order:
 * coordinates already in eye, the EyesPoint strings, or native eye detection on a grayscale copy
 * (PointDetect). SetEyeMark turns image pixels into canvas units through scaleX/scaleY, and
 * okButton_Click divides the dragged positions by the same factors to get image pixels back. All
 * results are left in the shared eye object, whose bEyeRegist and bRegistered flags are set when
 * the window closes through OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Expression.Interactivity.Layout;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using Lib_CFaceDetect;
using System.Windows.Input;
using Size = System.Windows.Size;
using Color = System.Windows.Media.Color;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace PersonRegist
{
    /// <summary>
    /// UCRegistFaceImageEvaluation.xaml の相互作用ロジック
    /// </summary>
    public partial class UCRegistFaceImageEvaluation : Window
    {
        /// <summary>
        /// Native detector used by PointDetect: it receives an 8bpp grayscale buffer with its width
        /// and height, plus a buffer of 30 ints for the points. A return of 0 means the points were
        /// written, 2 makes PointDetect return false, and any other value is handled as a detection
        /// miss whose marks can still be dragged.
        /// </summary>
        [DllImport("Lib_PointDetect.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetEyesPointDetect(IntPtr pImg, int iImgWidth, int iImgHeight, IntPtr pPoint);
        /// <summary>
        /// Releases the GDI bitmap handle made by GetHbitmap in ToBitmapSource; without it each
        /// conversion would leave a GDI object allocated.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        ///<summary>        
        /// プロパティ宣言
        ///</summary> 

        // 顔画像
        public ImageSource imgSrc { get; set; }

        // 顔画像パス
        public string uri { get; set; }

        // 両目
        public RegEye eye;

        // 顔の位置
        public Rect face;

        // 両目座標リスト
        public string[] EyesPoint { get; set; }

        /// <summary>
        /// When false, initializeWindow attaches no drag behaviors and okButton_Click keeps the
        /// coordinates in eye as they are; the constructor sets it from the "EyeMove" setting.
        /// </summary>
        public bool bEyeMove = true;

        // 顔画像サイズ保存用
        private Bitmap m_Bmp;

        // テスト表示時の顔画像のサイズに対する実際の画像サイズ
        private double scaleX, scaleY;

        // 両目、マウスドラッグ用プロパティ
        private MouseDragElementBehavior leftBehavior;
        /// <summary>
        /// Drag behaviors for the right eye and mouse marks, paired with leftBehavior;
        /// okButton_Click reads their X/Y. They exist only when bEyeMove is true, so they stay null
        /// otherwise.
        /// </summary>
        private MouseDragElementBehavior rightBehavior;
        private MouseDragElementBehavior mouseBehavior;

        // 言語プロパティ
        public int LangType { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCRegistFaceImageEvaluation()
        {
            // Any exception is handed to ExceptionAfterProc.AfterProc instead of being rethrown,
            // so the caller still gets an instance even if a later step here failed.
            try
            {
                // eye is created before InitializeComponent so it is never null, even if the XAML
                // load throws.
                eye = new RegEye();
                this.InitializeComponent();
                uri = "";
                int bEyeMoveFlg = CommonUtil.GetAsInt("EyeMove");
                // Only an exact 0 turns dragging off; any other value, negative ones included,
                // leaves it on.
                if (bEyeMoveFlg == 0)
                {
                    bEyeMove = false;
                }
                else
                {
                    bEyeMove = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
            }
        }

        /// <summary>
        /// ウインドウ初期化処理
        /// </summary>
        /// <returns></returns>
        public bool initializeWindow()
        {
            bool bResult = false;

            // 両目、マウスドラッグ用ビヘイビアー
            if (bEyeMove)
            {
                // ConstrainToParentBounds keeps each mark inside its parent while dragged. Until a
                // mark is moved, its behavior's X/Y read as NaN, and okButton_Click uses that to
                // keep the original coordinate.
                this.leftBehavior = new MouseDragElementBehavior();
                this.leftBehavior.ConstrainToParentBounds = true;
                System.Windows.Interactivity.Interaction.GetBehaviors(this.leftEllipse).Add(
                this.leftBehavior);

                this.rightBehavior = new MouseDragElementBehavior();
                this.rightBehavior.ConstrainToParentBounds = true;
                System.Windows.Interactivity.Interaction.GetBehaviors(this.rightEllipse).Add(
                this.rightBehavior);

                this.mouseBehavior = new MouseDragElementBehavior();
                this.mouseBehavior.ConstrainToParentBounds = true;
                System.Windows.Interactivity.Interaction.GetBehaviors(this.mouseEllipse).Add(
                this.mouseBehavior);
            }

            // Guide text is chosen by the version check first, then by "MouseDisp", then by
            // bEyeMove, giving four possible pairs of texts.
            if (CommonUtil.IsOverFMVer5_00())
            {
                this.textBlock1.Text = Properties.Resources.STR_EVALUATION_GUIDE6;
                this.textBlock2.Text = Properties.Resources.STR_EVALUATION_GUIDE7;
            }
            else
            {
                if (CommonUtil.GetAsInt("MouseDisp") == 0)
                {
                    this.textBlock1.Text = Properties.Resources.STR_EVALUATION_GUIDE1;
                    this.textBlock2.Text = Properties.Resources.STR_EVALUATION_GUIDE2;
                }
                else
                {
                    this.textBlock1.Text = Properties.Resources.STR_EVALUATION_GUIDE3;

                    if (bEyeMove)
                    {
                        this.textBlock2.Text = Properties.Resources.STR_EVALUATION_GUIDE4;
                    }
                    else
                    {
                        this.textBlock2.Text = Properties.Resources.STR_EVALUATION_GUIDE5;
                    }
                }
            }

            // When both are given, uri wins and imgSrc is only used when uri is empty. With
            // neither, no image is loaded here.
            if (imgSrc != null || uri != "")
            {
                try
                {
                    // The wait cursor is cleared on both the success path and the exception path,
                    // so a failed download does not leave it stuck.
                    Mouse.OverrideCursor = Cursors.Wait;
                    if (uri != "")
                    {
                        // URIから登録画像を読み込む
                        WebClient wc = new WebClient();
                        Stream stream = wc.OpenRead(uri);

                        // URIから登録画像のFMのエンドポイントリスト確認
                        JsonUtil json = new JsonUtil();
                        Uri laUri = new Uri(uri);
                        string encyptKey = null;

                        // Finds the key for the host of the image URI. A server with a node list
                        // matches when any node equals the host; a server without one matches on
                        // IpAddr. The first match ends both loops, so of two servers listing the
                        // same host, the earlier one's key is used.
                        foreach(XmlConfig.ServerInfo stInfo in XmlConfig.GetAllServer())
                        {
                            if (stInfo.FMNodeList != null && stInfo.FMNodeList.Count > 0)
                            {
                                foreach (string node in stInfo.FMNodeList)
                                {
                                    if (node == laUri.Host)
                                    {
                                        encyptKey = (json.createEncryptKey(stInfo.EncryptionKey));
                                        break;
                                    }
                                }
                                // The inner break only leaves the node loop; this check stops the
                                // server loop once a key was found.
                                if (encyptKey != null)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if(stInfo.IpAddr == laUri.Host)
                                {
                                    encyptKey = (json.createEncryptKey(stInfo.EncryptionKey));
                                    break;
                                }
                            }
                        }

                        // 取得した登録画像のFMのエンドポイントがXMLの中あったら復号化する
                        if (!string.IsNullOrEmpty(encyptKey))
                        {
                            // The whole response is copied into memory first because the decrypt
                            // call takes a MemoryStream rather than the network stream.
                            using (MemoryStream ms = new MemoryStream())
                            {
                                stream.CopyTo(ms);
                                m_Bmp = new Bitmap(CryptgraphyAES.Decrypt(ms, encyptKey));
                            }
                        }
                        else
                        {
                            m_Bmp = new Bitmap(stream);
                        }
                        // The preview is built from the decoded Bitmap, so it shows the same
                        // pixels later used for detection and scaling.
                        previewImage.Source = ToBitmapSource(m_Bmp);
                        stream.Close();
                    }
                    else
                    {
                        previewImage.Source = imgSrc;
                        // An ImageSource has no GDI pixel data, so it is re-encoded to get a
                        // Bitmap whose Width and Height drive the canvas scale.
                        m_Bmp = (Bitmap)ImageWpfToGDI(imgSrc);
                    }
                    Mouse.OverrideCursor = null;
                }
                catch (Exception ex)
                {
                    Mouse.OverrideCursor = null;
                    // Any load failure, download, decryption or decoding alike, reaches the caller
                    // as a FaceMatchingException.
                    throw new FaceMatchingException(ex);
                }
            }
            // LangType 2 swaps the example button for its alternate, exampleButton2.
            if (LangType == 2)
            {
                this.exampleButton.Visibility = Visibility.Hidden;
                this.exampleButton2.Visibility = Visibility.Visible;
            }

            return bResult;
        }

        /// <summary>
        /// 表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            // A true bRegistered means the coordinates in eye are already final, such as after an
            // earlier OK or Cancel, so they are only drawn again.
            if (eye.bRegistered)
            {
                SetEyeMark(m_Bmp);
            }
            else
            {
                // 両目座標リストが存在する場合
                int iRightX, iRightY, iLeftX, iLeftY;
                // EyesPoint is read as right X, right Y, left X, left Y, mouse X, mouse Y. The
                // first four must parse, or detection runs instead. It needs at least six entries,
                // because indexes 4 and 5 are read once this branch is taken.
                if ((EyesPoint != null) &&
                    (int.TryParse(EyesPoint[0], out iRightX)) &&
                    (int.TryParse(EyesPoint[1], out iRightY)) &&
                    (int.TryParse(EyesPoint[2], out iLeftX)) &&
                    (int.TryParse(EyesPoint[3], out iLeftY)))
                {
                    eye.rightX = iRightX;
                    eye.rightY = iRightY;
                    eye.leftX = iLeftX;
                    eye.leftY = iLeftY;

                    int iMouseX;
                    int iMouseY;
                    // A mouse value that fails to parse becomes 0 through TryParse, which puts the
                    // mark at the image's left or top edge.
                    int.TryParse(EyesPoint[4], out iMouseX);
                    int.TryParse(EyesPoint[5], out iMouseY);
                    eye.mouseX = iMouseX;
                    eye.mouseY = iMouseY;
                    eye.facePosX = (int)face.X;
                    eye.facePosY = (int)face.Y;
                    eye.facePosW = (int)face.Width;
                    eye.facePosH = (int)face.Height;
                    // Straight-line distance between the eyes in image pixels. Example: right
                    // (100,120) and left (160,120) give sqrt(3600) = 60; with "EyesDistance" at
                    // 64, 60 < 64 shows the too-close message, but only below version 5.00.
                    double dlengthX = Math.Pow(eye.leftX - eye.rightX, 2);
                    double dlengthY = Math.Pow(eye.leftY - eye.rightY, 2);
                    double ddistance = Math.Sqrt(dlengthX + dlengthY);
                    int detectDensity = CommonUtil.GetAsInt("EyesDistance");
                    CommonUtil.Log("Ctrl_FMPanel",CommonUtil.Level.Debug,"UCRegistFaceImageEvaluation.WindowLoaded() "
                        +"EyesDistance = " + detectDensity + ", DetectDistance = " + ddistance);
                    if (ddistance < detectDensity)
                    {
                        if( ! CommonUtil.IsOverFMVer5_00())
                        {
                            textBlock3.Text = PersonRegist.Properties.Resources.STR_EVALUATION_MESSAGE1;
                        }
                    }
                    DispRecommendedMessage();
                    SetEyeMark(m_Bmp);

                    // Supplied coordinates count as a completed eye registration; on the detection
                    // path the flag comes from PointDetect's result instead.
                    eye.bEyeRegist = true;
                }
                else
                {
                    // 両目座標リストが存在しない場合
                    // 両目検出を行う
                    eye.bEyeRegist = PointDetect(m_Bmp);
                }
            }
            // The bitmap is disposed after its single use, so a second Loaded or a later
            // SetEyeMark(m_Bmp) cannot use it.
            m_Bmp.Dispose();
        }

        /// <summary>
        /// Only from version 5.00 does this compare the face size with
        /// "RegistFaceWidth"/"RegistFaceHeight"; below that it hides the size labels. A face
        /// smaller in either dimension gets MESSAGE4, otherwise one larger in either gets MESSAGE5,
        /// and an exact match leaves textBlock3 as it is. Example: recommended 200x200 and face
        /// 180x220 gives MESSAGE4, because 180 &lt; 200 is tested first. Errors are swallowed so
        /// the dialog still opens.
        /// </summary>
        private void DispRecommendedMessage()
        {
            try
            {
                if (CommonUtil.IsOverFMVer5_00() == false)
                {
                    txtFaceWidth.Visibility = Visibility.Hidden;
                    txtFaceHeight.Visibility = Visibility.Hidden;
                    return;
                }

                int iRecWidth = CommonUtil.GetAsInt("RegistFaceWidth");
                int iRecHeight = CommonUtil.GetAsInt("RegistFaceHeight");
                if (eye.facePosW < iRecWidth || eye.facePosH < iRecHeight)
                {
                    textBlock3.Text = string.Format(PersonRegist.Properties.Resources.STR_EVALUATION_MESSAGE4, iRecWidth, eye.facePosW);
                }
                else if (eye.facePosW > iRecWidth || eye.facePosH > iRecHeight)
                {
                    textBlock3.Text = string.Format(PersonRegist.Properties.Resources.STR_EVALUATION_MESSAGE5, iRecWidth, eye.facePosW);
                }
                txtFaceWidth.Text = eye.facePosW.ToString();
                txtFaceHeight.Text = eye.facePosH.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 両目検出処理
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        private bool PointDetect(Bitmap bmp)
        {
            // The grayscale copy uses an 8bpp indexed format whose palette entry i is gray level
            // i, so each stored byte is also the pixel's luminance.
            Bitmap grayImg = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format8bppIndexed);
            ColorPalette pal = grayImg.Palette;
            for (int i = 0; i < 256; i++)
            {
                pal.Entries[i] = System.Drawing.Color.FromArgb(255, i, i, i);
            }
            grayImg.Palette = pal;
            BitmapData bmpData = grayImg.LockBits(new Rectangle(0, 0, grayImg.Width, grayImg.Height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            // Rows are Stride bytes apart, padded past Width, so the buffer is Height*Stride long
            // and each pixel goes to y*Stride+x. Example: width 101 gives a stride of 104 with
            // three padding bytes per row. The locked bits are read first so the padding bytes are
            // copied back unchanged.
            byte[] pBuff = new byte[bmpData.Height * bmpData.Stride];
            Marshal.Copy(bmpData.Scan0, pBuff, 0, pBuff.Length);
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    System.Drawing.Color pcolor = bmp.GetPixel(x, y);
                    // Standard luma weights; the cast truncates. Example: pure red (255,0,0) gives
                    // 76.245, stored as 76.
                    double gray = pcolor.R * 0.299 + pcolor.G * 0.587 + pcolor.B * 0.114;
                    pBuff[y * bmpData.Stride + x] = (byte)gray;
                }
            }
            // The converted bytes are written back so grayImg holds the same data that goes to the
            // native detector.
            Marshal.Copy(pBuff, 0, bmpData.Scan0, pBuff.Length);
            grayImg.UnlockBits(bmpData);

            int[] intArray = new int[30];
            int nResult = 0;
            int iBuff = pBuff.Length;
            int iHeight = grayImg.Height;
            int iWidth = grayImg.Width;
            // The native call needs unmanaged memory: one copy of the gray buffer, with its stride
            // padding, and 30 four-byte ints for the returned points. Both are freed on the
            // success path and in the catch.
            IntPtr unmanagedImgPointer = Marshal.AllocHGlobal(iBuff);
            Marshal.Copy(pBuff, 0, unmanagedImgPointer, pBuff.Length);
            IntPtr unmanagedPointPointer = Marshal.AllocHGlobal(30 * 4);

            try
            {
                CommonUtil.Log("Ctrl_FMPanel", CommonUtil.Level.Debug, "UCRegistFaceImageEvaluation.PointDetect() " +
                    "source width = " + bmp.Width + ", height = " + bmp.Height + "/ GlayImg Width = " + grayImg.Width + ", height = " + grayImg.Height);

                bool bRet = true;
                // From version 5.00, an empty face rectangle is filled by running face detection
                // on the image. The first result found becomes face; with no result, face stays
                // empty.
                if (CommonUtil.IsOverFMVer5_00() == true)
                {
                    // 登録顔画像から顔検出
                    if (face.Width == 0 || face.Height == 0)
                    {
                        // The detector takes a file path, so the bitmap is saved under a fixed
                        // name in the temp folder and deleted once detection ends.
                        string sTmpRegistFile = "RegistFaceImageEvaluation.tmp";
                        string sSaveTmpRegistFile = System.IO.Path.GetTempPath() + sTmpRegistFile;
                        bmp.Save(sSaveTmpRegistFile);
                        DetectResult_ex[] detRes = new DetectResult_ex[256];
                        for (int i = 0; i < 256; i++)
                        {
                            detRes[i] = new DetectResult_ex();
                        }
                        int nDetectNum = 0;
                        int nFDMaxSize = CommonUtil.GetAsInt("FaceDetectMaxSize");
                        CFaceDetect cface = new CFaceDetect();
                        cface.init(nFDMaxSize, nFDMaxSize);
                        cface.ExecDetect(sSaveTmpRegistFile, ref nDetectNum, detRes, 1, 640);
                        cface.Dispose();
                        File.Delete(sSaveTmpRegistFile);
                        // Only nDetectNum of the 256 preallocated slots count as results; fdl[0]
                        // is used as the face.
                        FaceDataList fdl = new FaceDataList(detRes, nDetectNum);
                        if (fdl.Count > 0)
                        {
                            face.X = fdl[0].X;
                            face.Y = fdl[0].Y;
                            face.Width = fdl[0].W;
                            face.Height = fdl[0].H;
                        }
                    }
                }

                // Width and height are passed separately from the buffer, so the detector must
                // step through rows by the padded stride, since the buffer holds Height*Stride
                // bytes.
                nResult = GetEyesPointDetect(unmanagedImgPointer, iWidth, iHeight, unmanagedPointPointer);

                if (nResult == 0)
                {
                    // 両目検出成功の場合
                    Marshal.Copy(unmanagedPointPointer, intArray, 0, 30);
                    // Result layout used here: ints 0-1 left eye, 2-3 right eye, 26-27 mouse; the
                    // other entries are not read.
                    eye.leftX = intArray[0];
                    eye.leftY = intArray[1];
                    eye.rightX = intArray[2];
                    eye.rightY = intArray[3];
                    eye.mouseX = intArray[26];
                    eye.mouseY = intArray[27];
                    eye.facePosX = (int)face.X;
                    eye.facePosY = (int)face.Y;
                    eye.facePosW = (int)face.Width;
                    eye.facePosH = (int)face.Height;
                    SetEyeMark(bmp);

                    // These canvas-unit values are only logged; SetEyeMark above already placed
                    // the marks with clamped values.
                    double dLeftX = intArray[0] * (imageCanvas.Width / bmp.Width);
                    double dLeftY = intArray[1] * (imageCanvas.Height / bmp.Height);
                    double dRightX = intArray[2] * (imageCanvas.Width / bmp.Width);
                    double dRightY = intArray[3] * (imageCanvas.Height / bmp.Height);

                    CommonUtil.Log("Ctrl_FMPanel", CommonUtil.Level.Debug,
                        "UCRegistFaceImageEvaluation.PointDetect() LeftEyePos = ("
                        + intArray[0] + ", " + intArray[1]
                        + "), RightEyePos = (" + intArray[2] + ", " + intArray[3]
                        + "), left = (" + dLeftX + ", " + dLeftY
                        + "), right = (" + dRightX + ", " + dRightY + ")");

                    // Same eye-distance check as in WindowLoaded, on the detected pixels.
                    double dlengthX = Math.Pow(intArray[0] - intArray[2], 2);
                    double dlengthY = Math.Pow(intArray[1] - intArray[3], 2);
                    double ddistance = Math.Sqrt(dlengthX + dlengthY);
                    int detectDensity = CommonUtil.GetAsInt("EyesDistance");
                    CommonUtil.Log("Ctrl_FMPanel", CommonUtil.Level.Debug,
                        "UCRegistFaceImageEvaluation.PointDetect() EyesDistance = " + detectDensity +
                        ", DetectDistance = " + ddistance);
                    if (ddistance < detectDensity)
                    {
                        if (!CommonUtil.IsOverFMVer5_00())
                        {
                            textBlock3.Text = PersonRegist.Properties.Resources.STR_EVALUATION_MESSAGE1;
                        }
                    }
                }
                else if (nResult == 2)
                {
                    bRet = false;
                }
                else
                {
                    // The marks can still be dragged, so OK needs the scale SetEyeMark would set.
                    scaleX = imageCanvas.Width / bmp.Width;
                    scaleY = imageCanvas.Height / bmp.Height;
                    // 両目検出失敗の場合
                    // Comboxの選択マウス有り無しによって、表示メッセージを切り変える
                    if (CommonUtil.GetAsInt("MouseDisp") == 0)
                    {
                        if (!CommonUtil.IsOverFMVer5_00())
                        {
                            textBlock3.Text = PersonRegist.Properties.Resources.STR_EVALUATION_MESSAGE2;
                        }
                    }
                    else
                    {
                        if (!CommonUtil.IsOverFMVer5_00())
                        {
                            textBlock3.Text = PersonRegist.Properties.Resources.STR_EVALUATION_MESSAGE3;
                        }
                    }
                }
                // Runs for every detector result, so size labels and messages are refreshed even
                // when detection failed.
                DispRecommendedMessage();

                grayImg.Dispose();
                Marshal.FreeHGlobal(unmanagedImgPointer);
                Marshal.FreeHGlobal(unmanagedPointPointer);

                return bRet;
            }
            catch (Exception ex)
            {
                grayImg.Dispose();
                Marshal.FreeHGlobal(unmanagedImgPointer);
                Marshal.FreeHGlobal(unmanagedPointPointer);
                throw new FaceMatchingException(ex);
            }
        }

        // BitmapをBitmapSourceに変換
        private BitmapSource ToBitmapSource(System.Drawing.Bitmap source)
        {
            BitmapSource bitSrc = null;
            // The HBITMAP created here is released in finally, on both the success and the
            // exception path.
            var hBitmap = source.GetHbitmap();
            try
            {
                bitSrc = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                return bitSrc;
            }
            catch(Exception e){
                throw new FaceMatchingException(e);
            }
            finally { DeleteObject(hBitmap); }
        }
        /// <summary>
        /// Encodes the WPF image as BMP and decodes it with GDI+. The stream is not closed because
        /// a GDI+ Image built from a stream needs it for the image's lifetime.
        /// </summary>
        private System.Drawing.Image ImageWpfToGDI(ImageSource image)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(image as BitmapSource));
                encoder.Save(memoryStream);
                memoryStream.Flush();
                return System.Drawing.Image.FromStream(memoryStream);
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// 両目、マスク位置設定
        /// </summary>
        /// <param name="bmp"></param>
        private void SetEyeMark(Bitmap bmp)
        {
            // From version 5.00 the eye and mouse ellipses are hidden and the face rectangle with
            // its size labels is the visible feedback; below that the ellipses stay and the
            // rectangle depends on "FacePosDisp".
            if (CommonUtil.IsOverFMVer5_00() == true)
            {
                leftEllipse.Visibility = Visibility.Hidden;
                rightEllipse.Visibility = Visibility.Hidden;
                mouseEllipse.Visibility = Visibility.Hidden;
            }

            // Canvas units per image pixel. Example: a 320-wide canvas over a 640-pixel image
            // gives 0.5, so an eye at x = 200 is drawn at 100. okButton_Click divides by the same
            // value.
            scaleX = imageCanvas.Width / bmp.Width;
            scaleY = imageCanvas.Height / bmp.Height;

            double dLeftX = eye.leftX * scaleX;
            double dLeftY = eye.leftY * scaleY;
            double dRightX = eye.rightX * scaleX;
            double dRightY = eye.rightY * scaleY;
            double dMouseX = eye.mouseX * scaleX;
            double dMouseY = eye.mouseY * scaleY;
            double dFacePosX = eye.facePosX * scaleX;
            double dFacePosY = eye.facePosY * scaleY;
            double dFacePosW = eye.facePosW * scaleX;
            double dFacePosH = eye.facePosH * scaleY;

            // 左目座標が画像表示サイズ範囲外の場合、補正してセットする
            if (dLeftX < 0)
                dLeftX = 0;
            else if (dLeftX > imageCanvas.Width)
                dLeftX = imageCanvas.Width;

            // Each eye and face coordinate is clamped to [0, canvas size] so marks are never
            // placed off the visible image.
            if (dLeftY < 0)
                dLeftY = 0;
            else if (dLeftY > imageCanvas.Height)
                dLeftY = imageCanvas.Height;

            // 右目座標が画像表示サイズ範囲外の場合、補正してセットする
            if (dRightX < 0)
                dRightX = 0;
            else if (dRightX > imageCanvas.Width)
                dRightX = imageCanvas.Width;

            if (dRightY < 0)
                dRightY = 0;
            else if (dRightY > imageCanvas.Height)
                dRightY = imageCanvas.Height;

            // 顔位置座標が画像表示サイズ範囲外の場合、補正してセットする
            if (dFacePosX < 0)
                dFacePosX = 0;
            else if (dFacePosX > imageCanvas.Width)
                dFacePosX = imageCanvas.Width;

            if (dFacePosY < 0)
                dFacePosY = 0;
            else if (dFacePosY > imageCanvas.Height)
                dFacePosY = imageCanvas.Height;

            // 顔位置サイズが画像表示サイズ範囲外の場合、補正してセットする
            if (dFacePosW < 0)
                dFacePosW = 0;
            else if ((dFacePosX + dFacePosW) > imageCanvas.Width)
                dFacePosW = imageCanvas.Width - dFacePosX;

            if (dFacePosH < 0)
                dFacePosH = 0;
            else if ((dFacePosY + dFacePosH) > imageCanvas.Height)
                dFacePosH = imageCanvas.Height - dFacePosY;

            SolidColorBrush eyesBrush = new SolidColorBrush();
            eyesBrush.Color = Color.FromArgb(255, 255, 0, 0);
            // Subtracting half the ellipse size centers the mark on the point rather than placing
            // its top-left corner there.
            Canvas.SetLeft(leftEllipse, dLeftX - (leftEllipse.Width / 2));
            Canvas.SetTop(leftEllipse, dLeftY - (leftEllipse.Height / 2));
            leftEllipse.Fill = eyesBrush;
            leftEllipse.StrokeThickness = 1;
            leftEllipse.Stroke = System.Windows.Media.Brushes.Black;
            leftEllipse.ToolTip = PersonRegist.Properties.Resources.STR_EVALUATION_TTIP_REYE;

            Canvas.SetLeft(rightEllipse, dRightX - (rightEllipse.Width / 2));
            Canvas.SetTop(rightEllipse, dRightY - (rightEllipse.Height / 2));
            rightEllipse.Fill = eyesBrush;
            rightEllipse.StrokeThickness = 1;
            rightEllipse.Stroke = System.Windows.Media.Brushes.Black;
            rightEllipse.ToolTip = PersonRegist.Properties.Resources.STR_EVALUATION_TTIP_LEYE;

            if (CommonUtil.IsOverFMVer5_00() == true)
            {
                faceRecTangle.Height = dFacePosH;
                faceRecTangle.Width = dFacePosW;
                faceRecTangle.Stroke = System.Windows.Media.Brushes.White;
                faceRecTangle.StrokeThickness = 1;
                Canvas.SetLeft(faceRecTangle, dFacePosX);
                Canvas.SetTop(faceRecTangle, dFacePosY);
                txtFaceWidth.Width = dFacePosW;
                boderTxtFaceHeight.Height = dFacePosH;
                Canvas.SetLeft(txtFaceWidth, dFacePosX);
                Canvas.SetTop(txtFaceWidth, dFacePosY + dFacePosH + 2);
                Canvas.SetLeft(boderTxtFaceHeight, dFacePosX + dFacePosW + 2);
                Canvas.SetTop(boderTxtFaceHeight, dFacePosY);

                // The width label is measured with txtFaceHeight's font. If the height label,
                // right of the rectangle, would pass the canvas right edge, it moves left of the
                // rectangle, no less than 0. If the width label below would pass the bottom, it
                // moves above. Example: canvas 320, rectangle x 200 w 110, label 30 wide: 312 + 30
                // > 320, so it goes to 200 - 30 - 2 = 168.
                Size size = GetStringSize(eye.facePosW.ToString(), txtFaceHeight);
                double dRight = Canvas.GetLeft(boderTxtFaceHeight) + size.Width;
                if(dRight > imageCanvas.Width)
                {
                    double dValue = dFacePosX - size.Width - 2;
                    if (dValue < 0)
                        dValue = 0;
                    Canvas.SetLeft(boderTxtFaceHeight, dValue);
                }
                double dBottom = Canvas.GetTop(txtFaceWidth) + size.Height;
                if (dBottom > imageCanvas.Height)
                {
                    double dValue = dFacePosY - size.Height - 2;
                    if (dValue < 0)
                        dValue = 0;
                    Canvas.SetTop(txtFaceWidth, dValue);
                }
                // The labels are filled only when empty, so text already set by
                // DispRecommendedMessage is kept.
                if (string.IsNullOrEmpty(txtFaceWidth.Text) ||string.IsNullOrEmpty(txtFaceHeight.Text))
                {
                    txtFaceWidth.Text = eye.facePosW.ToString();
                    txtFaceHeight.Text = eye.facePosH.ToString();
                }
                txtFaceWidth.Visibility = Visibility.Visible;
                txtFaceHeight.Visibility = Visibility.Visible;

            }
            else
            {
                // EvaluationDialog表示位置設定ファイルの設定によって、位置マスクが表示/非表示決定
                if (CommonUtil.GetAsInt("FacePosDisp") == 1)
                {
                    // This path scales face directly, without the clamping applied in the version
                    // 5.00 path.
                    faceRecTangle.Height = face.Height * scaleY;
                    faceRecTangle.Width = face.Width * scaleX;
                    faceRecTangle.Stroke = System.Windows.Media.Brushes.White;
                    faceRecTangle.StrokeThickness = 1;
                    Canvas.SetLeft(faceRecTangle, face.X * scaleX);
                    Canvas.SetTop(faceRecTangle, face.Y * scaleY);
                }
                else
                {
                    faceRecTangle.Visibility = Visibility.Hidden;
                }
            }

            // Comboxの選択マウス有り無しによって、位置マスクが表示/非表示決定
            if (CommonUtil.GetAsInt("MouseDisp") == 0)
            {
                mouseEllipse.Visibility = Visibility.Hidden;
            }
            else
            {
                SolidColorBrush mouseBrush = new SolidColorBrush();
                mouseBrush.Color = Color.FromArgb(255, 255, 255, 0);
                Canvas.SetLeft(mouseEllipse, dMouseX - (mouseEllipse.Width / 2));
                Canvas.SetTop(mouseEllipse, dMouseY - (mouseEllipse.Height / 2));
                mouseEllipse.Fill = mouseBrush;
                mouseEllipse.StrokeThickness = 1;
                mouseEllipse.Stroke = System.Windows.Media.Brushes.Black;
                mouseEllipse.ToolTip = PersonRegist.Properties.Resources.STR_EVALUATION_TTIP_ULIP;
            }
        }

        /// <summary>
        /// 文字列の表示サイズ取得
        /// </summary>
        /// <param name="anytext"></param>
        /// <param name="txtblock"></param>
        /// <returns></returns>
        private Size GetStringSize(string anytext, TextBlock txtblock)
        {
            // Measures the text as the given TextBlock would render it; any measuring error yields
            // 0x0, which never triggers a label move.
            FormattedText formattedText = null;
            Size strsize;
            try
            {
                formattedText = new FormattedText(anytext, System.Globalization.CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, new Typeface(txtblock.FontFamily, txtblock.FontStyle, txtblock.FontWeight, txtblock.FontStretch), txtblock.FontSize, System.Windows.Media.Brushes.Black);
                strsize = new Size(formattedText.Width, formattedText.Height);
            }
            catch
            {
                strsize = new Size(0, 0);
            }
            return strsize;
        }

        /// <summary>
        /// 適した画像事例ダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exampleButton_Click(object sender, RoutedEventArgs e)
        {
            // Modal with this window as owner, so it stays in front and blocks input here until
            // closed.
            UCSuitableExampleWindow uc = new UCSuitableExampleWindow();
            uc.Owner = this;
            uc.ShowDialog();
        }

        /// <summary>
        /// OKボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // 顔座標ドラッグ後のマーカ座標を座標情報に反映する
            if (bEyeMove)
            {
                // Behavior positions are relative to the window, so the canvas origin is
                // subtracted: the left margin, and the two grid rows above plus the top margin.
                // The code expects both rows to have fixed heights.
                double X = this.imageCanvas.Margin.Left;
                double Y = this.grRow1.Height.Value + this.grRow2.Height.Value + this.imageCanvas.Margin.Top;

                if (!double.IsNaN(this.leftBehavior.X))
                {
                    // Reverses SetEyeMark: add half the ellipse size to get its center, then
                    // divide by the scale. Example: margin 10, ellipse width 10, behavior X 105
                    // and scale 0.5 give (105 - 10 + 5) / 0.5 = 200 image pixels. A NaN axis,
                    // never dragged, keeps its value.
                    double dValue = this.leftBehavior.X - X + this.leftEllipse.Width / 2;
                    dValue /= scaleX;
                    this.eye.leftX = (int)dValue;
                }
                if (!double.IsNaN(this.leftBehavior.Y))
                {
                    double dValue = this.leftBehavior.Y - Y + this.leftEllipse.Height / 2;
                    dValue /= scaleY;
                    this.eye.leftY = (int)dValue;
                }
                if (!double.IsNaN(this.rightBehavior.X))
                {
                    double dValue = this.rightBehavior.X - X + this.rightEllipse.Width / 2;
                    dValue /= scaleX;
                    this.eye.rightX = (int)dValue;
                }
                if (!double.IsNaN(this.rightBehavior.Y))
                {
                    double dValue = this.rightBehavior.Y - Y + this.rightEllipse.Height / 2;
                    dValue /= scaleY;
                    this.eye.rightY = (int)dValue;
                }
                if (!double.IsNaN(this.mouseBehavior.X))
                {
                    double dValue = this.mouseBehavior.X - X + this.mouseEllipse.Width / 2;
                    dValue /= scaleX;
                    this.eye.mouseX = (int)dValue;
                }
                if (!double.IsNaN(this.mouseBehavior.Y))
                {
                    double dValue = this.mouseBehavior.Y - Y + this.mouseEllipse.Height / 2;
                    dValue /= scaleY;
                    this.eye.mouseY = (int)dValue;
                }
            }
            // With both flags set, a later WindowLoaded on the same eye object redraws these
            // coordinates instead of detecting again.
            eye.bEyeRegist = true;
            eye.bRegistered = true;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel sets the same flags as OK but skips reading the dragged marks, so eye keeps
            // the coordinates it had before any dragging.
            eye.bEyeRegist = true;
            eye.bRegistered = true;
            this.Close();
        }
    }
}
