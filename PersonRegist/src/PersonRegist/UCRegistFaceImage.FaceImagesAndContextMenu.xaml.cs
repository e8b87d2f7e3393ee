/*
 * Lets the user pick faces for registration from an image and manage the list of registered faces.
 * setRegistFaceImage runs the face detector on an image file, or on imgSrc written to a temporary
 * BMP first. It draws an outline around each face on the picture shown in picBox and fills
 * pictureList with 88x88 crop tiles. The images, borders and detectFacePoses arrays built there
 * share indexes with pictureList's items and are read by the tile selection handler and
 * faceAddButton_Click, which places the chosen tile in slot registFaces of the registered-face
 * list. Context menu handlers on that list use registListSelectedIndex, registFaces, mainFaceIndex
 * and isNewFaceAdd to set the preview face, delete a face, re-check eye positions or save a face.
 * The file also filters age input and checks each configured server for registration and display
 * limits.
 */
namespace PersonRegist
{
    using Lib_CFaceDetect;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Shapes;

    /// <summary>
    /// 画像登録用ユーザーコントロール
    /// </summary>
    public partial class UCRegistFaceImage : ucDateTimeContainWindow
    {
        /// <summary>
        /// 検出顔一覧リストボックスの選択変更イベント
        /// </summary>
        /// <param name="sender">イベント発行制御</param>
        /// <param name="e">イベント引数</param>
        private void pictureList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any exception is passed to ExceptionAfterProc and the event is marked handled so it
            // is not routed further.
            try
            {
                if (pictureList.SelectedItem != null)
                {
                    // Items are always Borders added by setRegistFaceImage. A Border with no Child
                    // is a filler tile, so picking it leaves pictureListIndex, the highlight and
                    // the add button as they were.
                    Border border = (Border)pictureList.SelectedItem;
                    if (border.Child == null)
                    {
                        // 黒ベタ選択時は何もしない
                        return;
                    }
                }

                // borders holds exactly as many entries as pictureList has items, because
                // setRegistFaceImage fills both in the same loop.
                int length = pictureList.Items.Count;
                int selectedindex = pictureList.SelectedIndex;

                // 検出顔一覧リストボックスアイテムインデックスを退避
                pictureListIndex = selectedindex;

                // Every tile is recoloured on each change: lime for the selected index and white
                // for the rest, so only one tile is highlighted at a time.
                for (int i = 0; i < length; i++)
                {
                    Border border = borders[i];
                    if (i == selectedindex)
                    {
                        // ライム色枠線
                        border.BorderBrush = Brushes.Lime;
                    }
                    else
                    {
                        // 白色枠線
                        border.BorderBrush = Brushes.White;
                    }

                    // 枠線色を設定
                    pictureList.SelectionChanged -= pictureList_SelectionChanged;
                    // The tile is removed and reinserted at the same index while this handler is
                    // detached, so the list changes made here do not re-enter this method.
                    pictureList.Items.RemoveAt(i);
                    pictureList.Items.Insert(i, border);
                    pictureList.SelectionChanged += pictureList_SelectionChanged;
                }

                // 登録ボタンを押下可能に
                faceAddButton.IsEnabled = true;
            }
            catch (Exception ex)
            {
                // Errors are reported through the shared handler rather than rethrown from the UI
                // event.
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }
        #region - 見守りフォルダに格納された画像ファイルからライブ画像を準備します -

        /// <summary>
        /// 登録対象のマスター画像を検出顔一覧に表示
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool setRegistFaceImage()
        {
            // ExecDetect in the file-name overload reads from disk, so the in-memory imgSrc is
            // encoded as BMP and written to a fixed temp path. That path is overwritten on every
            // call.
            MemoryStream memoryStream = new MemoryStream();
            BmpBitmapEncoder encoder = new BmpBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(imgSrc as BitmapSource));
            encoder.Save(memoryStream);
            // 一時ファイル名
            string tempFileName = System.IO.Path.GetTempPath() + "tmp.bmp";
            // The BMP stream is decoded with System.Drawing and saved from there. The Bitmap is
            // disposed at once so the temp file is not held open before it is read again.
            System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(memoryStream);
            bmp.Save(tempFileName, System.Drawing.Imaging.ImageFormat.Bmp);
            bmp.Dispose();
            bmp = null;

            // All detection and list building happens in the overload that takes a file name.
            return setRegistFaceImage(tempFileName);
        }

        /// <summary>
        /// 登録対象のマスター画像を検出顔一覧に表示
        /// </summary>
        /// <param name="fileName">入力画像ファイル名</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool setRegistFaceImage(string fileName)
        {
            // On failure the wait cursor is cleared and the exception is rethrown wrapped in
            // FaceMatchingException. On the normal path the cursor is cleared before returning.
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // 検出顔一覧以外の登録ボタンを押下不可に
                okButton.IsEnabled = false;
                // Set here and cleared in faceAddButton_Click, so it is true only between loading
                // an image and adding a face from it.
                isDetectFace1stTime = true;

                // 検出数
                DetectResult_ex[] stResult = new DetectResult_ex[MCT_MAX_DETECT_NUM];

                // 初期化
                for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
                    stResult[i] = new DetectResult_ex();

                // The detector writes its face count into length by ref and fills the preallocated
                // stResult entries. That is why all MCT_MAX_DETECT_NUM slots are constructed
                // beforehand.
                int length = 0;
                // 画像から顔を検出
                CFaceDetect faceDetect = new CFaceDetect();

                // ライブラリ初期化
                int dimension = CommonUtil.GetAsInt("FaceDetectMaxSize");

                // The configured FaceDetectMaxSize value is passed as both init arguments.
                bool isInitialized = faceDetect.init(dimension, dimension);

                faceDetect.ExecDetect(fileName, ref length, stResult, 1, 640);
                // Only stResult and length are needed after detection, so the detector is disposed
                // straight away.
                faceDetect.Dispose();

                // 顔検出
                FaceDataList faces = new FaceDataList(stResult, length);

                // 表示画像数(5個以下だった場合、5に統一)
                int detectImageNum = faces.Count;

                // 顔表示個数
                int detectFaceCnt = faces.Count;

                // dataCnt keeps the real number of detected faces, before padding to five tiles.
                dataCnt = detectImageNum;

                // A Bitmap built from a file keeps that file open while the Bitmap is alive, so
                // the one that stays in picBox is a copy and the file is released here.
                System.Drawing.Bitmap img;
                using (System.Drawing.Bitmap fileImg = new System.Drawing.Bitmap(fileName))
                {
                    img = new System.Drawing.Bitmap(fileImg);
                }
                // Zoom keeps the whole image visible in picBox at its aspect ratio. The outlines
                // drawn later go onto this same img.
                this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.picBox.Image = img;

                // The tile list always has at least five slots. For example, two faces give five
                // tiles, three of them grey fillers.
                if (detectImageNum < 5)
                {
                    detectImageNum = 5;
                }

                // OnLoad decodes the whole file now. This frame is the crop source for every tile
                // and supplies PixelWidth and PixelHeight for the edge clamps.
                BitmapFrame frame = BitmapFrame.Create(new System.Uri(fileName, UriKind.RelativeOrAbsolute), BitmapCreateOptions.None, BitmapCacheOption.OnLoad);

                // 画像ソース配列
                images = new ImageSource[detectImageNum];
                // All three arrays are indexed the same as pictureList items, and filler slots
                // keep a null image.
                borders = new Border[detectImageNum];
                detectFacePoses = new Rect[detectImageNum];

                // 画像描画インスタンス生成
                System.Drawing.Graphics imgCanvas = this.picBox.CreateGraphics();

                // Drawing targets img itself, the bitmap shown in picBox, so the outlines appear
                // when picBox.Refresh is called after the loop.
                imgCanvas = System.Drawing.Graphics.FromImage(img);

                if (detectFaceCnt != 0)
                {
                    imgCanvas = System.Drawing.Graphics.FromImage(img);
                }

                // These are the image-to-canvas size ratios on each axis, and the smaller one sets
                // the outline width. For example, a 1920x1080 image on a 640x480 canvas gives 3.0
                // and 2.25, so the lines are 2 pixels wide.
                double heightMagni = imgCanvas.VisibleClipBounds.Size.Width / this.imageCanvas.Width;
                double widthMagni = imgCanvas.VisibleClipBounds.Size.Height / this.imageCanvas.Height;

                double fvaMagni = 0;

                if (heightMagni > widthMagni)
                    fvaMagni = widthMagni;
                else
                    fvaMagni = heightMagni;

                int lineWidth = (int)fvaMagni;

                // The width is truncated, so images smaller than the canvas would give 0. The
                // minimum of 1 keeps the outline visible.
                if (lineWidth < 1)
                    lineWidth = 1;

                System.Drawing.Point[] points = new System.Drawing.Point[4];

                // リストをクリア
                pictureList.Items.Clear();
                // No tile is selected after reloading. While the index is -1, faceAddButton_Click
                // does nothing.
                pictureListIndex = -1;

                // When detectFaceCnt is 5 or more, detectImageNum equals it, so every slot is a
                // detected face. Otherwise only indexes below detectFaceCnt are faces.
                for (int i = 0; i < detectImageNum; ++i)
                {
                    // 枠
                    Border border = new Border();
                    border.Height = 88;
                    border.Width = 88;
                    border.BorderBrush = Brushes.White;
                    border.BorderThickness = new Thickness(1); ;
                    border.Padding = new Thickness(1);

                    Image detectImage = new Image();
                    detectImage.Height = 88;
                    detectImage.Width = 88;
                    detectImage.Stretch = Stretch.Uniform;

                    // ソフトの人物検出枚数超の場合、黒ベタを入れる
                    if (detectFaceCnt >= 5 || i < detectFaceCnt)
                    {
                        // A face with a negative X or Y gets the grey filler look instead of a
                        // crop.
                        if (faces[i].X >= 0 && faces[i].Y >= 0)
                        {
                            // FaceExcessRegion is a percentage of the face size added as a margin
                            // on each side of the crop.
                            int excessDetectRegion = CommonUtil.GetAsInt("FaceExcessRegion");

                            CroppedBitmap cb = new CroppedBitmap();
                            cb.BeginInit();
                            cb.Source = frame;

                            int width;
                            int height;
                            int overWidth;
                            int overHeight;

                            // For example, with a margin of 20 and a face at X=100, Y=80, W=50,
                            // H=60, the margins are ceil(10)=10 and ceil(12)=12. That gives a crop
                            // origin of (90,68) and a size of 70x84.
                            double excessDetectRegionRate = excessDetectRegion / 100.0;
                            double excessDetectRegionWidth = Math.Ceiling(excessDetectRegionRate * faces[i].W);
                            double excessDetectRegionHeight = Math.Ceiling(excessDetectRegionRate * faces[i].H);

                            // 一覧画像切り出し
                            width = faces[i].X - (int)excessDetectRegionWidth;
                            height = faces[i].Y - (int)excessDetectRegionHeight;

                            overWidth = faces[i].W + (int)excessDetectRegionWidth * 2;
                            overHeight = faces[i].H + (int)excessDetectRegionHeight * 2;

                            // マイナス対応
                            if (width < 0)
                            {
                                // Only the origin is clamped at the left or top edge. The size
                                // stays the same, so the crop shifts right or down.
                                width = 0;
                            }
                            if (height < 0)
                            {
                                height = 0;
                            }

                            // 切り取り幅を画像幅からはみでないように調整
                            if (frame.PixelWidth < overWidth + width)
                            {
                                // Near the right or bottom edge, the size is cut so the crop ends
                                // at the image border.
                                overWidth = frame.PixelWidth - width;
                            }

                            // 切り取り高さを画像高さからはみでないように調整
                            if (frame.PixelHeight < overHeight + height)
                            {
                                overHeight = frame.PixelHeight - height;
                            }

                            // The crop is made square using the shorter side while keeping the
                            // same origin. In the example above, 70x84 becomes 70x70, cut from the
                            // top of the margin box.
                            overWidth = Math.Min(overWidth, overHeight);
                            overHeight = Math.Min(overWidth, overHeight);

                            // SourceRect is set between BeginInit and EndInit. Freezing makes the
                            // crop immutable and usable from other threads.
                            cb.SourceRect = new Int32Rect(width, height, overWidth, overHeight);
                            cb.EndInit();

                            if (cb.CanFreeze)
                            {
                                cb.Freeze();
                            }

                            // The crop is re-encoded as PNG into memory so a BitmapImage can
                            // decode it again with a chosen pixel size.
                            MemoryStream memoryStream = new MemoryStream();
                            PngBitmapEncoder encoder = new PngBitmapEncoder();
                            encoder.Frames.Add(BitmapFrame.Create(cb));
                            encoder.Save(memoryStream);

                            BitmapImage _tempImage = new BitmapImage();
                            _tempImage.BeginInit();
                            double widthRate = 1;
                            double heightRate = 1;

                            // 縮小可能です。
                            if (overWidth > 480 || overHeight > 480)
                            {
                                // Crops over 480 pixels are decoded at 480x480, and the rates
                                // record the scale. For example, a 600x600 crop gives a rate of
                                // 0.8 on both axes, since the crop is square.
                                _tempImage.DecodePixelWidth = 480;
                                _tempImage.DecodePixelHeight = 480;
                                widthRate = (double)_tempImage.DecodePixelWidth / overWidth;
                                heightRate = (double)_tempImage.DecodePixelHeight / overHeight;
                            }
                            else
                            {
                                _tempImage.DecodePixelWidth = overWidth;
                                _tempImage.DecodePixelHeight = overHeight;
                            }
                            // From here on, overWidth and overHeight mean the decode size, not the
                            // crop size.
                            overWidth = _tempImage.DecodePixelWidth;
                            overHeight = _tempImage.DecodePixelHeight;

                            // Decode sizes are rounded down to a multiple of 4, and the rate is
                            // replaced by the rounding ratio. 480 is already a multiple of 4, so
                            // this only changes crops of 480 or less. For example, 70 becomes 68,
                            // giving a rate of about 0.971.
                            if (overWidth % 4 != 0)
                            {
                                _tempImage.DecodePixelWidth = overWidth - overWidth % 4;
                                widthRate = (double)_tempImage.DecodePixelWidth / overWidth;
                            }
                            if (overHeight % 4 != 0)
                            {
                                _tempImage.DecodePixelHeight = overHeight - overHeight % 4;
                                heightRate = (double)_tempImage.DecodePixelHeight / overHeight;
                            }
                            memoryStream.Flush();
                            _tempImage.StreamSource = memoryStream;
                            // EndInit decodes the PNG from memoryStream at the decode size set
                            // above.
                            _tempImage.EndInit();

                            if (_tempImage.CanFreeze)
                            {
                                _tempImage.Freeze();
                            }

                            detectImage.Source = _tempImage;

                            // 枠線内
                            border.Child = detectImage;

                            // 顔座標(検出枠表示用)
                            points[0] = new System.Drawing.Point(faces[i].X, faces[i].Y);
                            // The outline corners are in full-image pixels and cover the detected
                            // face only, without the margin.
                            points[1] = new System.Drawing.Point(faces[i].X + faces[i].W, faces[i].Y);
                            points[2] = new System.Drawing.Point(faces[i].X + faces[i].W, faces[i].Y + faces[i].H);
                            points[3] = new System.Drawing.Point(faces[i].X, faces[i].Y + faces[i].H);

                            System.Drawing.Pen pent = new System.Drawing.Pen(System.Drawing.Brushes.White, lineWidth);

                            imgCanvas.DrawPolygon(pent, points);

                            // 枠位置
                            detectFacePoses[i].X = (faces[i].X - width) * widthRate;
                            // The face rectangle is converted to the tile image's coordinates: its
                            // offset from the crop origin times the rate. In the example that
                            // gives about (9.7, 11.7, 48.6, 58.3). faceAddButton_Click passes it
                            // to the evaluation window.
                            detectFacePoses[i].Y = (faces[i].Y - height) * heightRate;
                            detectFacePoses[i].Width = faces[i].W * widthRate;
                            detectFacePoses[i].Height = faces[i].H * heightRate;
                        }
                        else
                        {
                            border.Background = new SolidColorBrush(Color.FromArgb(255, 70, 70, 70));
                            // A null source leaves images[i] null. faceAddButton_Click treats that
                            // as FILE_NEW.
                            detectImage.Source = null;
                        }

                    }
                    else
                    {
                        // ベタ枠線
                        border.Background = new SolidColorBrush(Color.FromArgb(255, 70, 70, 70));
                        // Padding tiles beyond the detected count look the same as faces with
                        // negative coordinates, and they are skipped by
                        // pictureList_SelectionChanged.
                        detectImage.Source = null;
                    }

                    // Items, images and borders are filled in the same iteration, which keeps
                    // their indexes aligned.
                    pictureList.Items.Add(border);

                    images[i] = detectImage.Source;
                    borders[i] = border;
                }

                // 描画
                picBox.Refresh();

                // 表示個数が5個以下だった場合、横スクロールバーを非表示
                if (detectImageNum <= 5)
                {
                    // Five tiles fit without scrolling. A sixth or later tile makes the horizontal
                    // scrollbar visible.
                    ScrollViewer.SetHorizontalScrollBarVisibility(pictureList, ScrollBarVisibility.Hidden);
                }
                else
                {
                    ScrollViewer.SetHorizontalScrollBarVisibility(pictureList, ScrollBarVisibility.Visible);
                }

                Mouse.OverrideCursor = null;

                if (detectImageNum <= 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                throw new FaceMatchingException(ex);
            }

            return true;
        }

        /// <summary>
        /// 年齢テキストボックス入力処理
        /// </summary>
        /// <param name="sender">イベント発行制御</param>
        /// <param name="e">イベント引数</param>
        private void ageTB_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The caret position is passed to ageCheck by ref so it can be moved back one step
                // for each rejected character. It is restored after Text is replaced.
                TextBox tb = sender as TextBox;
                int caret = tb.CaretIndex;
                if (!string.IsNullOrEmpty(tb.Text))
                {
                    // １５０歳を超える場合、入力禁止
                    tb.Text = this.ageCheck(tb.Text, ref caret);
                }
                // カーソル位置を変更する
                tb.CaretIndex = caret;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 年齢入力判定
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>判定済みの値</returns>
        private string ageCheck(string input, ref int Caret)
        {
            // Digits are appended one by one while the value stays at 150 or below and under three
            // digits. Non-digits are dropped and the caret moves left. For example, "15a0" becomes
            // "150", while "151" reverts to the text captured in ageTB_KeyDown.
            System.Text.RegularExpressions.Regex regexObj = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
            List<char> chars = new List<char>();
            chars.AddRange(input.ToCharArray());
            string returnValue = string.Empty;

            foreach (char item in chars)
            {
                if (regexObj.IsMatch(item.ToString()))
                {
                    // The number is parsed from at most four characters here, so int.Parse cannot
                    // overflow.
                    if (int.Parse(returnValue + item.ToString()) <= 150 && int.Parse(returnValue + item.ToString()) >= 0 && returnValue.Length < 3)
                    {
                        returnValue += item.ToString();
                    }
                    else
                    {
                        // カーソル位置を変更する(カーソル位置をひとつ左にずらす)
                        Caret = Caret - 1;
                        // 未入力の場合は過去未年齢テキストボックスに設定されていた値に戻す
                        return this._ageTextBoxText;
                    }

                    // Exactly "00" is rejected and the text reverts, just like an out-of-range
                    // value.
                    if (returnValue == "00")
                    {
                        // 0で始まる数字が入力された場合
                        // カーソル位置を変更する
                        Caret = Caret - 1;
                        // 未入力の場合は過去未年齢テキストボックスに設定されていた値に戻す
                        return this._ageTextBoxText;
                    }
                }
                else
                {
                    // カーソル位置を変更する
                    Caret = Caret - 1;
                }
            }

            chars = null;
            regexObj = null;

            // Input with no digits becomes an empty box.
            if (string.IsNullOrEmpty(returnValue))
            {
                return string.Empty;
            }
            else
            {
                return returnValue;
            }
        }

        /// <summary>
        /// 年齢テキストボックスキー押下検知
        /// </summary>
        /// <param name="sender">イベント発行制御</param>
        /// <param name="e">イベント引数</param>
        private void ageTB_KeyDown(object sender, KeyEventArgs e)
        {
            // The pre-keystroke text saved here is what ageCheck returns when it rejects the new
            // text. Return is excluded, so pressing Enter does not overwrite the saved value.
            if (e.Key != Key.Return)
            { 
                // 押下されたキーがリターンでない場合、キー押下前の値格納
                this._ageTextBoxText = this.ageTB.Text;
            }
        }
        #endregion

        /// <summary>
        /// MACアドレスを取得
        /// </summary>
        /// <returns></returns>
        private string GetMacAddress()
        {
            // Twelve zeros are returned when every adapter is loopback or tunnel. Otherwise the
            // result is the first other adapter in enumeration order, whatever its state, as
            // PhysicalAddress.ToString gives it: hex digits without separators.
            string result = "000000000000";

            // インターフェイスの個数文ループ
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface adapter in adapters)
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback || adapter.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                {
                    continue;
                }
                result = adapter.GetPhysicalAddress().ToString();
                break;
            }
            return result;
        }
        /// <summary>
        /// 接続先サーバー状態確認
        /// </summary>
        /// <param name="header">インターフェースヘッダー</param>
        /// <returns>サーバー状態</returns>
        private SERVER_STATUS CheckConnectionServer(InterfaceHeader header)
        {
            JsonUtil ju = new JsonUtil();

            // FMUnitVersion is global state and is overwritten for each server so the interface
            // calls match that server. The original value is restored after the loop, including
            // when the loop ends early with break.
            int infLang = CommonUtil.FMUnitVersion;

            SERVER_STATUS ret = SERVER_STATUS.SERVER_OK;

            // サーバー数で繰返ｆ
            foreach (XmlConfig.ServerInfo serverInfo in XmlConfig.GetAllServer())
            {
                // IFのためにバージョン取得
                CommonUtil.FMUnitVersion = CommonUtil.GetServerVersion(serverInfo.IpAddr, serverInfo.Port);

                string url = CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, serverInfo.IpAddr, serverInfo.Port);

                // 登録画像数取得
                string type = "2";

                // チェック確認用チェックボックスの取得
                if (this.chk_Disp.IsChecked == true)
                {
                    // 人物登録と本IF専用の表示情報登録データ　両方取得するか？
                    if (CommonUtil.IsOverFMVer5_00())
                    {
                        // V5対応
                        type = "4";
                    }
                    else
                    {
                        type = "1";
                    }
                }

                // type starts as "2" and changes to "4" or "1" only when chk_Disp is checked. "4"
                // is used when the version check passes.
                string data = ju.CreateJsonForRegistFaceList(type, 0, false);
                string resultJson = ju.PostJson(url, data, header);

                // The count includes this person's registered faces plus one for a new face that
                // has not been saved yet.
                int registFaceCnt = this.registFaces;

                if (this.isNewFaceAdd)
                    registFaceCnt++;

                dynamic rObj = ju.JsonToDynamicData(resultJson);
                // A non-OK first status in the header stops the check with DISCONNECT, and the
                // remaining servers are not queried.
                if (FaceMatchingConst.RES_OK != header.XStatus[0])
                {
                    ret = SERVER_STATUS.DISCONNECT;
                    break;
                }

                string registedCntStr = rObj.data_count;
                int registedCnt = int.Parse(registedCntStr);

                // The server total is adjusted to this edit: the faces this person had at load are
                // removed and the current count is added. For example, 1000 - 3 + 5 = 1002, which
                // is then compared with MaxRegist.
                totalFaces = registedCnt - orgRegistFaces + registFaceCnt;

                // 総件数を超えていないか？
                string maxReg = CommonUtil.MaxRegist();
                int maxRegInt = int.Parse(maxReg);
                if (totalFaces > maxRegInt)
                {
                    ret = SERVER_STATUS.REGIST_MAX;
                    break;
                }

                // チェック確認用チェックボックスの取得
                if (this.chk_Disp.IsChecked == true)
                {
                    int displayCnt = 0;
                    // Entries whose display_status is "0" are counted. _defaultDispFlg lowers the
                    // count by one, and a count at or above DisplayFaceMaxNum gives DISPLAY_MAX.
                    foreach (dynamic aresult in rObj.sect_result)
                    {
                        if (aresult.display_status == "0")
                        {
                            displayCnt++;
                        }
                    }

                    if (this._defaultDispFlg)
                    {
                        displayCnt--;
                    }

                    // 表示件数MAXと比較
                    if (displayCnt >= CommonUtil.GetAsInt("DisplayFaceMaxNum"))
                    {
                        ret = SERVER_STATUS.DISPLAY_MAX;
                        break;
                    }
                }
            }

            // IFのためにもと戻す
            CommonUtil.FMUnitVersion = infLang;
            // The first server that fails a check decides the result. SERVER_OK means every server
            // passed.
            return ret;
        }

        /// <summary>
        /// 顔検出枠線クリックイベント
        /// </summary>
        /// <param name="sender">イベント発行制御</param>
        /// <param name="e">イベント引数</param>
        private void faceAddButton_Click(object sender, RoutedEventArgs e)
        {
            // クリックされた位置からindex割り出し
            int clickIndex = pictureListIndex;
            // pictureListIndex is -1 until a face tile has been selected since the last load.
            if (clickIndex < 0)
                return;

            // The add is blocked once the saved faces reach MAX_FACE_REGIST, and a dialog explains
            // why.
            if (registFaces >= MAX_FACE_REGIST)
            {
                // 登録可能画像数を超えている場合はエラーを発生
                // 登録可能な人物画像は{0}枚まで登録可能です。
                // 顔検出画像の登録を中止します。
                UCDialog messageDialog = new UCDialog();
                messageDialog.AddMessage(PersonRegist.Properties.Resources.STR_03_035, false);
                messageDialog.AddMessage(PersonRegist.Properties.Resources.STR_03_036, false);
                messageDialog.SetBtnName(PersonRegist.Properties.Resources.STR_03_037);
                messageDialog.Owner = this;
                messageDialog.ShowDialog();
                return;
            }

            // 顔登録後続けて乳児顔登録ボタンが押される可能性があるのでここで初期化
            this.isDetectFace1stTime = false;
            // Filler tiles have a null image and choose FILE_NEW. Face tiles choose DISP_NEW.
            if (images[clickIndex] == null)
                this.initializesStatus(REGIST_CLASS.FILE_NEW);
            else
                this.initializesStatus(REGIST_CLASS.DISP_NEW);

            // The new face always goes into slot registFaces, just after the saved ones.
            // registFaces itself is not incremented; isNewFaceAdd marks that extra slot, so adding
            // again overwrites it. If it is also the main face, it becomes the preview with a blue
            // border; otherwise a lime border marks it as new.
            if (registFaces == mainFaceIndex)
            {
                // プレビュー表示
                previewImage.Source = images[clickIndex];

                // 枠線設定
                previewBorder.BorderBrush = Brushes.White;
                previewBorder.BorderThickness = new Thickness(2);

                // 登録顔リスト一番左の枠線の色を変更
                this.registListBorders[registFaces].BorderBrush = Brushes.Blue;
            }
            else
            {
                // 登録顔リスト一番左の枠線の色を変更
                this.registListBorders[registFaces].BorderBrush = Brushes.Lime;
            }

            // 新規登録顔プレビュー領域画像入れ替え
            this.registListImages[registFaces].Source = images[clickIndex];

            // 任意番号は未設定で登録
            this.rtAlarmMatchingInfoId[registFaces] = null;

            // コンテキストメニュー
            this.registListBorders[registFaces].ContextMenu = this.cmenuNewFace;

            // 登録顔の位置チェック
            int imgEval = CommonUtil.GetAsInt("FaceImageEvaluation");
            // When FaceImageEvaluation is 1, the evaluation window opens with the tile image and
            // its face rectangle. The eye data it returns is copied into the new slot.
            if (imgEval == 1)
            {
                UCRegistFaceImageEvaluation _registFaceImageEvaluation = new UCRegistFaceImageEvaluation();
                _registFaceImageEvaluation.imgSrc = images[clickIndex];
                _registFaceImageEvaluation.face = detectFacePoses[clickIndex];
                _registFaceImageEvaluation.LangType = this.LangType;
                _registFaceImageEvaluation.initializeWindow();
                _registFaceImageEvaluation.Owner = this;
                _registFaceImageEvaluation.ShowDialog();
                this.eye[registFaces].Copy(_registFaceImageEvaluation.eye);
            }

            this.isNewFaceAdd = true;

            s_flg = true;
        }

        /// <summary>
        /// リストボックス選択変更時のイベント
        /// </summary>
        /// <param name="sender">イベント発行制御</param>
        /// <param name="e">イベント引数</param>
        private void registList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 元々選択されていない場合は何もしない
            if (this.registList.SelectedIndex >= 0)
            {
                // The index is kept and the selection is cleared at once, so the list never shows
                // a selection and clicking the same item fires again. The re-raised event with -1
                // is ignored by the guard above.
                this.registListSelectedIndex = this.registList.SelectedIndex;
                this.registList.SelectedIndex = -1;
            }
        }
        #region コンテキストメニューイベント
        /// <summary>
        /// プレビュー設定
        /// </summary>
        /// <param name="sender">イベント発行制御</param>
        /// <param name="e">イベント引数</param>
        private void SetMainRegistFace(object sender, RoutedEventArgs e)
        {
            // 選択していたプレビュー枠線の色を元に戻す
            if (this.mainFaceIndex == this.registFaces)
                this.registListBorders[this.mainFaceIndex].BorderBrush = Brushes.Lime;
            else
                this.registListBorders[this.mainFaceIndex].BorderBrush = Brushes.White;

            // プレビュー画像を変更
            this.mainFaceIndex = this.registListSelectedIndex;

            // 枠線を青に設定
            this.registListBorders[this.mainFaceIndex].BorderBrush = Brushes.Blue;
            // The old main face's border goes back to lime if it was the unsaved new slot, or
            // white otherwise. The chosen slot then turns blue and becomes the preview.
            this.previewImage.Source = this.registListImages[this.mainFaceIndex].Source;
        }

        /// <summary>
        /// 登録顔画像削除
        /// </summary>
        /// <param name="sender">イベント発行制御</param>
        /// <param name="e">イベント引数</param>
        private void DelRegistFace(object sender, RoutedEventArgs e)
        {
            // Only saved faces (index below registFaces) can be deleted, not the pending new one.
            if (this.registListSelectedIndex >= this.registFaces)
                return;

            if (this.registFaces == 1 && this.isNewFaceAdd)
                return;

            // roopMax is the last occupied slot, which includes the pending new face. For example,
            // with registFaces=3 and a new face, slots 0 to 3 are in use. Deleting slot 1 shifts
            // slots 2 and 3 down, clears slot 3 and leaves registFaces at 2, so the new face again
            // sits at slot registFaces.
            int roopMax = this.registFaces - 1;

            if (this.isNewFaceAdd)
                roopMax++;

            // With one saved face and no new one, roopMax is 0 and the delete is refused, so at
            // least one face always remains.
            if (roopMax <= 0)
                return;

            for (int i = this.registListSelectedIndex; i < roopMax; i++)
            {
                this.registListImages[i].Source = registListImages[i + 1].Source;
                this.registListBorders[i].BorderBrush = registListBorders[i + 1].BorderBrush;
                this.registListBorders[i].ContextMenu = registListBorders[i + 1].ContextMenu;
                this.rtAlarmMatchingInfoId[i] = this.rtAlarmMatchingInfoId[i + 1];
                this.eye[i].Copy(this.eye[i + 1]);
            }
            this.registListImages[roopMax].Source = null;
            this.registListBorders[roopMax].BorderBrush = Brushes.White;
            this.registListBorders[roopMax].ContextMenu = null;
            this.rtAlarmMatchingInfoId[roopMax] = null;
            this.eye[roopMax].Clear();

            // When the main face is deleted, slot 0 becomes main and is previewed. When a slot
            // before it is deleted, mainFaceIndex is decremented so it follows the shifted image.
            if (this.registListSelectedIndex == this.mainFaceIndex)
            {
                this.mainFaceIndex = 0;

                // プレビュー領域に登録顔画像を表示
                this.registListBorders[this.mainFaceIndex].BorderBrush = Brushes.Blue;
                this.previewImage.Source = registListImages[this.mainFaceIndex].Source;
            }
            else if (this.registListSelectedIndex < this.mainFaceIndex)
            {
                this.mainFaceIndex--;
            }

            this.registFaces--;
        }

        /// <summary>
        /// 表情チェック
        /// </summary>
        /// <param name="sender">イベント発行制御</param>
        /// <param name="e">イベント引数</param>
        private void EyePosionCheck(object sender, RoutedEventArgs e)
        {
            // The index may equal registFaces, so the pending new face can also be checked.
            if (this.registListSelectedIndex > this.registFaces)
                return;

            // 画像評価のウィンドウ生成
            UCRegistFaceImageEvaluation _registFaceImageEvaluation = new UCRegistFaceImageEvaluation();

            _registFaceImageEvaluation.Owner = this;
            _registFaceImageEvaluation.imgSrc = this.registListImages[this.registListSelectedIndex].Source;

            // Existing eye data is passed in only if it was registered. Whatever the window
            // returns is copied back.
            if (this.eye[this.registListSelectedIndex].bRegistered)
            {
                _registFaceImageEvaluation.eye.Copy(this.eye[this.registListSelectedIndex]);
            }

            _registFaceImageEvaluation.LangType = this.LangType;
            _registFaceImageEvaluation.initializeWindow();
            _registFaceImageEvaluation.ShowDialog();

            this.eye[this.registListSelectedIndex].Copy(_registFaceImageEvaluation.eye);
        }

        /// <summary>
        /// 顔画像保存
        /// </summary>
        /// <param name="sender">イベント発行制御</param>
        /// <param name="e">イベント引数</param>
        private void FaceSave(object sender, RoutedEventArgs e)
        {
            if (this.registListSelectedIndex > this.registFaces)
                return;

            try
            {
                // インスタンス生成
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();

                saveFileDialog.FileName = "";
                string filter = "Images(*.jpg;*.jpeg)|*.jpg;*.jpeg";
                saveFileDialog.Filter = filter;
                saveFileDialog.DefaultExt = filter;

                if (saveFileDialog.ShowDialog() == true)
                {
                    // FileMode.Create replaces an existing file with the chosen name.
                    FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();

                    BitmapImage _image;
                    // Saved faces are written from initRegImage. The pending new face is written
                    // from its displayed tile, which setRegistFaceImage built as a BitmapImage.
                    if (this.registListSelectedIndex < this.registFaces)
                        _image = this.initRegImage[this.registListSelectedIndex];
                    else
                        _image = (BitmapImage)this.registListImages[this.registFaces].Source;
                    encoder.Frames.Add(BitmapFrame.Create(_image));

                    // エンコード
                    encoder.Save(fs);

                    fs.Close();

                    // ログ出力
                    CommonUtil.OpLog("OPE_LOG_FACEMATCHING_SAVE_IMAGE", "OPE_LOG_FORMNAME_FACEMATCHING", string.IsNullOrEmpty(this.rtAlarmMatchingInfoId[this.registListSelectedIndex]) ? "Unregistered Image" : this.rtAlarmMatchingInfoId[this.registListSelectedIndex]);
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }
    }
    #endregion
}
