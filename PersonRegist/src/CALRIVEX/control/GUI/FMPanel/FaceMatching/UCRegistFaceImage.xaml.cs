/*
 * Registers a new person's face record for face matching, or edits an existing one. The caller
 * sets screenClass, imgSrc or uri, and personData, then calls initializeWindow. initializeWindow
 * reads the stored faces from the node that XmlConfig.GetBrokerNode returns (through
 * initializesPersonDetail), fits the incoming image, and fills up to ten registration slots and
 * the form. More faces come from running the detector on a chosen file (setRegistFaceImage fills
 * pictureList, and faceAddButton_Click copies the picked face into a slot) or from a loaded JPEG.
 * Slot state lives in parallel arrays indexed together (registListImages, registListBorders,
 * rtAlarmMatchingInfoId, eye), tracked by registFaces, mainFaceIndex and isNewFaceAdd.
 * okButton_Click checks server limits, posts the JSON to every server, and leaves resOpe and
 * personData for the caller.
 */
using System;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Threading;
using Lib_CFaceDetect;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.IO;
using System.Windows.Input;
using System.Net;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Fw;
using System.Text.RegularExpressions;



namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>顔画像登録画面クラス</summary>
    public partial class UCRegistFaceImage : ucDateTimeContainWindow
    {

        /// <summary>
        /// 登録モード
        /// </summary>
        public enum REGIST_CLASS
        {
            /// <summary>
            /// ディスプレイから、新規登録画面を開く
            /// </summary>
            DISP_NEW,

            /// <summary>
            /// ファイルから、新規登録画面を開く
            /// </summary>
            FILE_NEW,

            /// <summary>
            /// ファイルから、登録済み詳細画面を開く
            /// </summary>
            FILE_ADD,

            /// <summary>
            /// ディスプレイから、登録済み詳細画面を開く
            /// </summary>
            DISP_ADD
        }

        /// <summary>
        /// Result of CheckConnectionServer. okButton_Click posts the registration only on
        /// SERVER_OK. Any other value skips the post, and REGIST_MAX and DISPLAY_MAX choose their
        /// own error text while DISCONNECT gets the generic message.
        /// </summary>
        private enum SERVER_STATUS
        {
            /// <summary>
            /// サーバー接続OK
            /// </summary>
            SERVER_OK,

            /// <summary>
            /// サーバー接続NG
            /// </summary>
            DISCONNECT,

            /// <summary>
            /// 登録上限NG
            /// </summary>
            REGIST_MAX,

            /// <summary>
            /// 公開上限NG
            /// </summary>
            DISPLAY_MAX
        }

        /// <summary>
        /// The registList slot last clicked, saved by registList_SelectionChanged before it clears
        /// the selection. Every context menu handler (main face, delete, eye check, save, load)
        /// acts on this index, because one menu instance is shared by all slots. It stays -1 until
        /// a slot is clicked.
        /// </summary>
        private int registListSelectedIndex = -1;
        /// <summary>
        /// Index into images and borders of the detected face picked in pictureList. -1 means
        /// nothing is picked, and faceAddButton_Click then returns at once. Each new scan and each
        /// call to initializesValues set it back to -1.
        /// </summary>
        private int pictureListIndex = -1;

        /// <summary>
        /// Used both as filter and default extension of the open dialog. textBox1_Drop checks the
        /// same three extensions itself with exact, lower-case comparison.
        /// </summary>
        private const string FileExt = "Images(*.jpg;*.png;*.bmp)|*.jpg;*.png;*.bmp";
        /// <summary>
        /// Minimum number of cells pictureList shows. The constructor adds five empty cells, and
        /// setRegistFaceImage pads a scan with fewer faces up to this count with grey cells.
        /// </summary>
        private const int MinPictureNum = 5;
        /// <summary>
        /// Length of the result buffer handed to the detector. detectResults is filled with this
        /// many empty entries before the call.
        /// </summary>
        private const int MCT_MAX_DETECT_NUM = 256;
        /// <summary>
        /// Number of registration slots and the length of every per-slot array. It also bounds the
        /// face numbers 0..9 that are parsed from stored ids in initializesPersonDetail.
        /// </summary>
        public static readonly int MAX_FACE_REGIST = 10;
        /// <summary>
        /// Cell sizes in device-independent pixels for the detected-face list (84) and the
        /// registration list (85).
        /// </summary>
        private const int FACE_LIST_SIZE = 88;
        private const int FACE_REGIST_SIZE = 88;

        /// <summary>
        /// Holds the number of faces the last scan detected, before padding.
        /// </summary>
        private int dataCnt;

        /// <summary>
        /// 登録からのと詳細からの判分
        /// </summary>
        private bool s_flg;
        /// <summary>
        /// One entry per pictureList cell after a scan, null for grey padding cells.
        /// faceAddButton_Click copies an entry into a slot and uses null to pick the read-only form
        /// state.
        /// </summary>
        private ImageSource[] images;
        /// <summary>
        /// Parallel to images and to pictureList.Items. pictureList_SelectionChanged recolours and
        /// reinserts cells through this array, so it must be rebuilt whenever the list is.
        /// </summary>
        private Border[] borders;
        /// <summary>
        /// The ten registList cells are created once in the constructor and only have their Source,
        /// BorderBrush and ContextMenu changed later. Blue marks the main face, lime a pending new
        /// face, and white the other slots.
        /// </summary>
        private Image[] registListImages;
        private Border[] registListBorders;
        /// <summary>
        /// Images of the stored faces as read from the server. initializesValues uses them to put
        /// the slots back after Clear, so deleted stored faces return.
        /// </summary>
        private BitmapImage[] initRegImage;

        /// <summary>
        /// Server id per slot. A null entry marks a face that is not yet stored, and okButton_Click
        /// sends its image bytes under newRtAlarmMatchingInfoId. orgRtAlarmMatchingInfoId keeps the
        /// loaded ids for Clear.
        /// </summary>
        private string[] rtAlarmMatchingInfoId;
        private string[] orgRtAlarmMatchingInfoId;
        /// <summary>
        /// Id attached to every new face in the request. initializesPersonDetail sets it to the
        /// person id plus the lowest unused face number. For new records okButton_Click sets it to
        /// matching_list_id plus ":0".
        /// </summary>
        public string newRtAlarmMatchingInfoId;

        /// <summary>
        /// Count of filled stored slots. Slot registFaces is where a pending new face sits.
        /// orgRegistFaces keeps the loaded count for Clear and for the projected total in
        /// CheckConnectionServer.
        /// </summary>
        public int registFaces;
        private int orgRegistFaces;
        /// <summary>
        /// True while slot registFaces holds a face to send. It adds one to the face count in
        /// okButton_Click and CheckConnectionServer, and it widens the shift range in
        /// DelRegistFace.
        /// </summary>
        private bool isNewFaceAdd;

        /// <summary>
        /// The slot sent with imgId "0" and shown in the preview. orgMainFaceIndex is the loaded
        /// value that Clear restores.
        /// </summary>
        private int mainFaceIndex;
        private int orgMainFaceIndex;
        /// <summary>
        /// matching_list_id read from the detail response. okButton_Click sends it back unchanged
        /// for FILE_ADD and DISP_ADD.
        /// </summary>
        private string matchingListId;

        public string faceFileName;
        public string outFileName;
        /// <summary>
        /// Category names in ascending key order of CommonUtil.CategoryList, bound to the combo box
        /// through DataContext as Counter. A combo index is therefore a position in that
        /// SortedList, not a category key.
        /// </summary>
        private List<string> ComboItems = new List<string>();
        /// <summary>
        /// initializeWindow only stores the position found for the person's category. The Loaded
        /// handler writes it into ComboCategory.
        /// </summary>
        private int categoryIndex;
        /// <summary>
        /// Eye-position data per slot. Values move with RegEye.Copy, so the array keeps the same
        /// RegEye objects. orgEye holds the positions read from the server.
        /// </summary>
        RegEye[] eye;
        RegEye[] orgEye;
        /// <summary>
        /// cmenu serves stored faces (main, delete, optional eye check and save), cmenuNewFace a
        /// pending new face (optional eye check and save), and cmenuNewArea an empty slot (load
        /// only). cmenuNewArea exists only when FaceSaveLoad is non-zero.
        /// </summary>
        private ContextMenu cmenu;
        private MenuItem item1;
        private MenuItem item2;
        private ContextMenu cmenuNewFace;
        private MenuItem itemNewFace;
        private MenuItem item3;
        private MenuItem itemNew3;
        private ContextMenu cmenuNewArea;
        private MenuItem itemFaceSave;
        private MenuItem itemNewFaceSave;
        private MenuItem itemNewFaceLoad;

        /// <summary>
        /// サーバーから取得した登録顔数
        /// </summary>
        public int totalFaces;
        /// <summary>
        /// Set when the loaded record has display_status "0". CheckConnectionServer then subtracts
        /// this record from the displayed count so that saving it again is not treated as a new
        /// displayed record.
        /// </summary>
        private bool _defaultDispFlg;

        /// <summary>
        ///  sの処理をする
        /// </summary>
        /// <param name="flg"></param>
        public void SetFlg(bool flg)
        {
            // s_flg decides what OK does. When it is true and the preview has an image, OK
            // registers. Otherwise OK closes with resOpe 0. Picking a file clears it, and adding
            // or loading a face sets it again.
            s_flg = flg;
        }

        /// <summary>
        /// 登録したい画像
        /// </summary>
        public ImageSource reSource
        { get; set; }

        /// <summary>
        /// 画面遷移元毎に操作クラスを分ける
        /// </summary>
        public REGIST_CLASS screenClass
        { get; set; }

        /// <summary>
        /// 登録したい画像の画像（イベントログより）
        /// </summary>
        public ImageSource imgSrc
        { get; set; }

        /// <summary>
        /// 親画面のオペレーション結果
        /// </summary>
        public int resOpe
        { get; set; }

        /// <summary>
        /// 既存登録済みの情報を取得する
        /// </summary>
        public PersonData personData
        { get; set; }

        /// <summary>
        /// When this is true and FaceImageEvaluation is 1, the Loaded handler opens the evaluation
        /// dialog for imgSrc, or for uri if imgSrc is null. initializeWindow sets it true only in
        /// the display modes.
        /// </summary>
        public bool evaluation
        { get; set; }

        /// <summary>
        /// When imgSrc is null and this is non-empty, initializeWindow downloads the image from it.
        /// After a successful download imgSrc is set, so the Loaded handler uses imgSrc and not
        /// this value.
        /// </summary>
        public string uri
        { get; set; }

        /// <summary>
        /// Age text captured by ageTB_KeyDown before each key takes effect. ageCheck returns it to
        /// reject a key.
        /// </summary>
        private string _ageTextBoxText = string.Empty;
        
        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCRegistFaceImage()
        {
            // Any failure here is reported through ExceptionAfterProc and does not stop
            // construction, so the remaining steps of the block are skipped and the window is left
            // partly set up.
            try
            {
                //呼び出し
                this.InitializeComponent();

                // 0 tells the caller nothing was registered. okButton_Click sets 1 on success, and
                // initializesPersonDetail sets -1 when the detail request does not return OK.
                resOpe = 0;

                // These empty cells fill the list before any scan. They have no Child, so
                // pictureList_SelectionChanged ignores clicks on them even though borders is still
                // null.
                for (int i = 0; i < MinPictureNum; i++)
                {
                    Border border = new Border { Height = FACE_LIST_SIZE, Width = FACE_LIST_SIZE, BorderBrush = System.Windows.Media.Brushes.White, BorderThickness = new Thickness(1), Padding = new Thickness(1) };
                    pictureList.Items.Add(border);
                }

                // The 0..2 range is the same one used to cap a loaded sensitivity in
                // initializeWindow.
                uc_Sliderbar.SimilaritySlider.Maximum = 2;
                uc_Sliderbar.SliderMaxValue = 2;
                // A configured sensitivity outside the slider range 0..2 falls back to 1.00.
                string a = CommonUtil.GetAsString("AlarmSensitivity");
                // Invariant culture makes "1.5" parse the same under any locale. A value that is
                // not a number throws, and the rest of the constructor is skipped.
                double b = Convert.ToDouble(a, CultureInfo.InvariantCulture);
                if (b > uc_Sliderbar.SimilaritySlider.Maximum || b < uc_Sliderbar.SimilaritySlider.Minimum)
                {
                    uc_Sliderbar.SliderSimilarity ="1.00";
                    uc_Sliderbar.SimilaritySlider.Value = 1;
                }
                else
                {
                    // The setting text is shown as it was read, and the parsed number positions
                    // the slider.
                    uc_Sliderbar.SliderSimilarity = a;
                    uc_Sliderbar.SimilaritySlider.Value = b;
                }
                previewImage.Stretch = Stretch.Uniform;

                // These arrays give direct access to each slot's Border and Image without walking
                // registList.Items.
                registListImages = new Image[MAX_FACE_REGIST];
                registListBorders = new Border[MAX_FACE_REGIST];
                registList.Items.Clear();
                for (int i = 0; i < MAX_FACE_REGIST; i++)
                {
                    Border border = new Border { Height = FACE_REGIST_SIZE, Width = FACE_REGIST_SIZE, BorderBrush = System.Windows.Media.Brushes.White, BorderThickness = new Thickness(1) };
                    Image image = new Image { Height = FACE_REGIST_SIZE, Width = FACE_REGIST_SIZE, Stretch = Stretch.Uniform, Source = null };
                    border.Child = image;
                    registList.Items.Add(border);
                    registListBorders[i] = border;
                    registListImages[i] = image;
                }

                //メニューの作成
                if (this.cmenu == null)
                {
                    // The same menu objects are attached to several slots. Each handler finds its
                    // target slot through registListSelectedIndex.
                    this.cmenu = new ContextMenu();
                    this.item1 = new MenuItem();
                    this.item1.Header = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_030;
                    this.item1.Click += new RoutedEventHandler(SetMainRegistFace);
                    this.cmenu.Items.Add(this.item1);
                    this.item2 = new MenuItem();
                    this.item2.Header = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_031;
                    this.item2.Click += new RoutedEventHandler(DelRegistFace);
                    this.cmenu.Items.Add(this.item2);

                    // The eye-position item appears only when FaceImageEvaluation is non-zero, and
                    // the save/load items only when FaceSaveLoad is non-zero.
                    if (CommonUtil.GetAsInt("FaceImageEvaluation") != 0)
                    {
                        this.item3 = new MenuItem();
                        this.item3.Header = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_038;
                        this.item3.Click += new RoutedEventHandler(EyePosionCheck);
                        this.cmenu.Items.Add(this.item3);
                    }

                    // cmenuNewFace is built whatever the settings are. It can have no items when
                    // both FaceImageEvaluation and FaceSaveLoad are 0.
                    this.cmenuNewFace = new ContextMenu();
                    this.itemNewFace = new MenuItem();

                    if (CommonUtil.GetAsInt("FaceImageEvaluation") != 0)
                    {
                        this.itemNew3 = new MenuItem();
                        this.itemNew3.Header = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_038;
                        this.itemNew3.Click += new RoutedEventHandler(EyePosionCheck);
                        this.cmenuNewFace.Items.Add(this.itemNew3);
                    }
                    if (CommonUtil.GetAsInt("FaceSaveLoad") != 0)
                    {
                        this.itemFaceSave = new MenuItem();
                        this.itemFaceSave.Header = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_039;
                        this.itemFaceSave.Click += new RoutedEventHandler(FaceSave);
                        // The save item goes into cmenu as well as cmenuNewFace, so stored faces
                        // and a pending face can both be exported.
                        this.cmenu.Items.Add(this.itemFaceSave);

                        this.itemNewFaceSave = new MenuItem();
                        this.itemNewFaceSave.Header = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_039;
                        this.itemNewFaceSave.Click += new RoutedEventHandler(FaceSave);
                        this.cmenuNewFace.Items.Add(this.itemNewFaceSave);

                        this.cmenuNewArea = new ContextMenu();
                        this.itemNewFaceLoad = new MenuItem();
                        this.itemNewFaceLoad.Header = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_040;
                        this.itemNewFaceLoad.Click += new RoutedEventHandler(FaceLoad);
                        this.cmenuNewArea.Items.Add(this.itemNewFaceLoad);
                    }
                }

                // Defaults for the caller. The caller can overwrite them before initializeWindow,
                // and initializeWindow sets evaluation again for each mode.
                evaluation = false;
                uri = "";

                ComboItems = new List<string>();
                // SortedList enumerates in ascending key order. For example, keys 0, 3 and 7 give
                // combo positions 0, 1 and 2. okButton_Click therefore maps the chosen name back
                // to its key instead of using the index.
                SortedList<int, string> sortedList = CommonUtil.CategoryList;
                foreach (KeyValuePair<int, string> pair in sortedList)
                {
                    ComboItems.Add(pair.Value);
                }
                // An anonymous object exposes ComboItems as Counter for the XAML binding of the
                // category combo.
                this.DataContext = new {
                    Counter = ComboItems
                };

            }
            catch (Exception exception)
            {
                ExceptionAfterProc.AfterProc(exception);
            }
        }

        /// <summary>
        /// ウインドウの初期化
        /// </summary>
        public void initializeWindow()
        {
            // Failures here are wrapped in FaceMatchingException and rethrown, unlike the event
            // handlers that report them. The caller must catch them.
            try
            {
                if (imgSrc == null && !string.IsNullOrEmpty(uri))
                {
                    // DownloadData blocks the calling thread until the whole image has arrived or
                    // the request fails.
                    using (WebClient webClient = new WebClient())
                    {
                        MemoryStream memoryStream = null;

                        BitmapImage bi = new BitmapImage();
                        try
                        {
                            byte[] data = webClient.DownloadData(uri);
                            memoryStream = new MemoryStream(data);
                            memoryStream.Seek(0, SeekOrigin.Begin);

                            bi.BeginInit();
                            // OnLoad decodes at once so the memory stream can be closed. A failed
                            // download leaves imgSrc null.
                            bi.CacheOption = BitmapCacheOption.OnLoad;
                            bi.StreamSource = memoryStream;
                            bi.EndInit();
                            // Freezing lets the decoded image be shared and used after the stream
                            // is closed.
                            bi.Freeze();

                            memoryStream.Close();
                        }
                        catch (Exception)
                        {
                            bi = null;
                        }
                        imgSrc = bi;

                    }
                }
                if (imgSrc != null)
                {
                    // imgSrc must be a BitmapImage at this point. Any other ImageSource makes the
                    // cast throw, and the failure comes out as FaceMatchingException.
                    int width = ((BitmapImage)imgSrc).PixelWidth;
                    int height = ((BitmapImage)imgSrc).PixelHeight;

                    // 正方形出ない場合や
                    // 径が 480 より大きい場合や
                    // 径が 4 の倍数でない場合
                    if (width != height || width > 480 || width % 4 != 0)
                    {
                        // 最大値を 480 とする
                        int length = Math.Min(width, height);
                        // The side is rounded down to a multiple of 4 before cropping, so the crop
                        // never exceeds the image. For example, a side of 643 becomes 640.
                        length -= length % 4;

                        // The crop starts at the top-left corner. For example, a 640x480 image
                        // becomes the square 0,0,480,480, and the right 160 columns are dropped.
                        CroppedBitmap croppedBitmap = new CroppedBitmap();

                        croppedBitmap.BeginInit();
                        croppedBitmap.Source = (BitmapSource)imgSrc;
                        croppedBitmap.SourceRect = new Int32Rect(0, 0, length, length);
                        croppedBitmap.EndInit();

                        if (croppedBitmap.CanFreeze) { croppedBitmap.Freeze(); }

                        // The clamp to 480 comes after the crop, so a larger square is cropped at
                        // full size and only scaled down when it is decoded.
                        if (length > 480) length = 480;

                        // Re-encoding to PNG and decoding with DecodePixelWidth and
                        // DecodePixelHeight turns the crop into a BitmapImage of the final size.
                        // For example, a 1000x1000 source is cropped at 1000 and decoded at
                        // 480x480.
                        MemoryStream pngMs = new MemoryStream();
                        PngBitmapEncoder encPng = new PngBitmapEncoder();
                        encPng.Frames.Add(BitmapFrame.Create(croppedBitmap));
                        encPng.Save(pngMs);
                        byte[] pngData = pngMs.ToArray();
                        pngMs.Close();
                        pngMs.Dispose();

                        BitmapImage bi = new BitmapImage();

                        bi.BeginInit();
                        // The Base64 encode and decode return the same PNG bytes, so the stream
                        // holds the image as it was encoded.
                        bi.StreamSource = new MemoryStream(System.Convert.FromBase64String(System.Convert.ToBase64String(pngData)));
                        bi.DecodePixelWidth = length;
                        bi.DecodePixelHeight = length;
                        bi.EndInit();

                        if (bi.CanFreeze) { bi.Freeze(); }

                        // The fitted image replaces imgSrc, so the slots, the preview and the
                        // evaluation dialog all see the cropped version.
                        imgSrc = bi;
                    }
                }
                // The per-slot arrays are recreated on every call, so earlier slot ids and eye
                // data do not carry over.
                orgRtAlarmMatchingInfoId = new string[MAX_FACE_REGIST];
                rtAlarmMatchingInfoId = new string[MAX_FACE_REGIST];
                eye = new RegEye[MAX_FACE_REGIST];
                orgEye = new RegEye[MAX_FACE_REGIST];
                for (int i = 0; i < MAX_FACE_REGIST; i++)
                {
                    eye[i] = new RegEye();
                    orgEye[i] = new RegEye();
                }

                // In DISP_NEW the given image is slot 0, the main face and the preview.
                // registFaces stays 0, so the face is counted only through isNewFaceAdd and is
                // sent with bytes because its id is null.
                if (screenClass == REGIST_CLASS.DISP_NEW)
                {
                    previewImage.Source = this.imgSrc;
                    previewBorder.BorderBrush = System.Windows.Media.Brushes.White;
                    previewBorder.BorderThickness = new Thickness(2);
                    s_flg = true;
                    evaluation = true;
                    registListBorders[0].BorderBrush = System.Windows.Media.Brushes.Blue;
                    registListImages[0].Source = this.imgSrc;
                    registListBorders[0].ContextMenu = cmenuNewFace;
                    registFaces = 0;
                    orgRegistFaces = 0;
                    mainFaceIndex = 0;
                    orgMainFaceIndex = 0;
                    isNewFaceAdd = true;
                    rtAlarmMatchingInfoId[0] = null;
                    eye[0].bEyeRegist = false;
                    chk_Disp.IsChecked = false;
                    // In DISP_NEW browsing and dropping are off, so the given image is the face to
                    // register.
                    this.dialogButton.IsEnabled = false;
                    this.dialogTB.AllowDrop = false;
                }
                else if (screenClass == REGIST_CLASS.FILE_ADD)
                {
                    // If personData is null in FILE_ADD, nothing is loaded and only the file
                    // controls below are enabled.
                    if (personData != null)
                    {
                        initRegImage = new BitmapImage[MAX_FACE_REGIST];
                        initializesPersonDetail();
                        isNewFaceAdd = false;
                        // When the detail returns no faces, the person's faceImage fills slot 0
                        // and counts as stored. Its id stays null, so okButton_Click sends its
                        // bytes under newRtAlarmMatchingInfoId.
                        if (registFaces != 0)
                        {
                            for (int i = 0; i < registFaces; i++)
                            {
                                registListImages[i].Source = initRegImage[i];
                                registListBorders[i].ContextMenu = cmenu;
                            }
                        }
                        else
                        {
                            registListImages[0].Source = personData.faceImage;
                            registListBorders[0].ContextMenu = cmenu;
                            registFaces = 1;
                        }
                        if (CommonUtil.GetAsInt("FaceSaveLoad") != 0 && registFaces < MAX_FACE_REGIST)
                        {
                            BitmapImage bi = new BitmapImage(new System.Uri(@"./Transparent8.png", System.UriKind.Relative));
                            // When save/load is enabled, the first free slot gets a transparent
                            // placeholder that carries the load menu.
                            registListImages[registFaces].Source = bi;
                            registListBorders[registFaces].ContextMenu = cmenuNewArea;
                        }

                        // mainFaceIndex is the slot of the lowest img_id found by
                        // initializesPersonDetail, or 0 when no face was read.
                        registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.Blue;
                        // initRegImage has no entry for the main slot when no stored face was
                        // read. personData.faceImage then serves as the preview.
                        if (initRegImage[mainFaceIndex] != null)
                        {
                            previewImage.Source = initRegImage[mainFaceIndex];
                        }
                        else
                        {
                            previewImage.Source = personData.faceImage;
                        }
                        previewBorder.BorderBrush = System.Windows.Media.Brushes.White;
                        previewBorder.BorderThickness = new Thickness(2);

                        s_flg = true;

                        char[] charsToTrim = { ' ' };
                        // Trailing spaces are trimmed because saved names are built as firstName +
                        // " " + lastName, which ends in a space when the last name is empty. The
                        // whole stored name goes into firstNameTB.
                        firstNameTB.Text = personData.name.TrimEnd(charsToTrim);
                        ageTB.Text = personData.age;
                        // personData.sex holds display text that initializesPersonDetail wrote
                        // from the resource strings, so it is compared with those strings and not
                        // with codes. Any other value selects the third button.
                        if (personData.sex == CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_013)
                        {
                            genderRB1.IsChecked = true;
                        }
                        else if (personData.sex == CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_014)
                        {
                            genderRB2.IsChecked = true;
                        }
                        else
                        {
                            genderRB3.IsChecked = true;
                        }
                        remarksTB.Text = personData.remarks;

                        // The loop finds the category's position by name. That position is the
                        // combo index that the Loaded handler applies.
                        SortedList<int, string> sortedList = CommonUtil.CategoryList;
                        categoryIndex = 0;
                        bool flag = false;
                        int i1 = 0;
                        foreach (KeyValuePair<int, string> pair in sortedList)
                        {
                            if (pair.Value == personData.category)
                            {
                                categoryIndex = i1;
                                flag = true;
                                break;
                            }
                            i1++;
                        }
                        // If the category is not found, the first item stays selected. -1 is used
                        // only when the list is empty.
                        if ((false == flag) && (0 == sortedList.Count))
                        {
                            categoryIndex = -1;
                        }

                        // Server display_status "0" means displayed. _defaultDispFlg records this
                        // for the display-limit check.
                        if (personData.display_status == "0")
                        {
                            // Checking the box here also affects CheckConnectionServer, which then
                            // counts displayed records against the display limit.
                            chk_Disp.IsChecked = true;
                            _defaultDispFlg = true;
                        }

                        // sensitivity is stored in thousandths. For example, "1500" gives 1.5, and
                        // values above 2 are capped to the slider maximum.
                        double value = double.Parse(personData.sensitivity) / 1000;
                        if (2 < value)
                        {
                            value = 2;
                        }
                        // The thousandths value was divided by 1000 above, and values above 2 were
                        // capped to the slider maximum.
                        uc_Sliderbar.SliderCurrentValue = value;

                    }
                    //画像変更と画像追加の機能を実装する
                    this.dialogButton.IsEnabled = true;
                    // FILE_ADD enables browsing and dropping, so faces can be added from image
                    // files.
                    this.dialogTB.AllowDrop = true;

                }
                else if (screenClass == REGIST_CLASS.FILE_NEW)
                {
                    // FILE_NEW starts with no face. Slot 0 gets one only through
                    // faceAddButton_Click or FaceLoad, which also set isNewFaceAdd.
                    registFaces = 0;
                    orgRegistFaces = 0;
                    mainFaceIndex = 0;
                    orgMainFaceIndex = 0;
                    isNewFaceAdd = false;
                    rtAlarmMatchingInfoId[0] = null;
                    eye[0].bEyeRegist = false;
                    if (CommonUtil.GetAsInt("FaceSaveLoad") != 0)
                    {
                        BitmapImage bi = new BitmapImage(new System.Uri(@"./Transparent8.png", System.UriKind.Relative));
                        registListImages[0].Source = bi;
                        registListBorders[0].ContextMenu = cmenuNewArea;
                    }
                    // evaluation is false, so the Loaded handler opens no dialog. Eye data for
                    // faces from files is taken in faceAddButton_Click or FaceLoad.
                    evaluation = false;
                    this.dialogButton.IsEnabled = true;
                    this.dialogTB.AllowDrop = true;
                    chk_Disp.IsChecked = false;
                }
                else
                {
                    // Unlike FILE_ADD, this branch does not check personData, so DISP_ADD requires
                    // the caller to set it.
                    initRegImage = new BitmapImage[MAX_FACE_REGIST];
                    initializesPersonDetail();
                    // If ten faces are already stored, the window returns early and shows no new
                    // face or person data.
                    if (registFaces >= MAX_FACE_REGIST)
                    {
                        return;
                    }

                    // The incoming image is counted as a pending new face on top of the stored
                    // ones.
                    isNewFaceAdd = true;
                    for (int i = 0; i < registFaces; i++)
                    {
                        registListImages[i].Source = initRegImage[i];
                        registListBorders[i].ContextMenu = cmenu;
                    }
                    // The incoming face sits in the first free slot with a lime border and is sent
                    // as new, because its id is null.
                    registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.Lime;
                    registListImages[registFaces].Source = imgSrc;
                    registListBorders[registFaces].ContextMenu = cmenuNewFace;
                    rtAlarmMatchingInfoId[registFaces] = null;
                    eye[registFaces].bEyeRegist = false;

                    // The main border is set after the lime one, so it wins if the new face's slot
                    // is also the main slot.
                    registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.Blue;
                    previewImage.Source = initRegImage[mainFaceIndex];
                    previewBorder.BorderBrush = System.Windows.Media.Brushes.White;
                    previewBorder.BorderThickness = new Thickness(2);

                    s_flg = true;

                    evaluation = true;

                    char[] charsToTrim = { ' ' };
                    firstNameTB.Text = personData.name.TrimEnd(charsToTrim);
                    ageTB.Text = personData.age;
                    if (personData.sex == CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_013)
                    {
                        genderRB1.IsChecked = true;
                    }
                    else if (personData.sex == CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_014)
                    {
                        genderRB2.IsChecked = true;
                    }
                    else
                    {
                        genderRB3.IsChecked = true;
                    }
                    remarksTB.Text = personData.remarks;

                    SortedList<int, string> sortedList = CommonUtil.CategoryList;
                    categoryIndex = 0;
                    bool flag = false;
                    int i1 = 0;
                    foreach (KeyValuePair<int, string> pair in sortedList)
                    {
                        if (pair.Value == personData.category)
                        {
                            categoryIndex = i1;
                            flag = true;
                            break;
                        }
                        i1++;
                    }
                    if ((false == flag) && (0 == sortedList.Count))
                    {
                        categoryIndex = -1;
                    }

                    if (personData.display_status == "0")
                    {
                        chk_Disp.IsChecked = true;
                        _defaultDispFlg = true;
                    }

                    double value = double.Parse(personData.sensitivity) / 1000;
                    if (2 < value)
                    {
                        value = 2;
                    }
                    uc_Sliderbar.SliderCurrentValue = value;

                    // In DISP_ADD file browsing and dropping are off, so the faces are the stored
                    // ones plus the given image.
                    this.dialogButton.IsEnabled = false;
                    this.dialogTB.AllowDrop = false;
                }
                // Every mode except FILE_NEW makes the form editable here.
                initializesStatus(screenClass);

                // The add button stays off until a detected face is picked in pictureList.
                faceAddButton.IsEnabled = false;

            }
            catch (Exception exception)
            {
                throw new FaceMatchingException(exception);
            }
        }

        #endregion

        #region イベント（擬似）

        /// <summary>
        /// 参照ボタンクリックイベントのコードビハインド 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The handler is detached while the list is rebuilt by setRegistFaceImage, so
                // clearing Items does not fire a selection change against the stale borders array.
                // It is reattached only on the success path.
                this.pictureList.SelectionChanged -= new SelectionChangedEventHandler(pictureList_SelectionChanged);
                //画像ファイルの参照
                OpenFileDialog ofd = new OpenFileDialog();
                // The dialog starts in the folder taken from dialogTB when that box has text.
                ofd.FileName = "";
                ofd.Filter = FileExt;
                ofd.DefaultExt = FileExt;
                if (dialogTB.Text != "")
                {
                    ofd.InitialDirectory = dialogTB.Text;
                }

                // ShowDialog returns a nullable bool, and only an explicit true continues.
                Nullable<bool> b = ofd.ShowDialog();

                if (b == true)
                {
                    dialogTB.Clear();
                    dialogTB.Text = ofd.FileName;
                    // Choosing a new file turns OK into a plain close until a face from it is
                    // added.
                    s_flg = false;
                    setRegistFaceImage(ofd.FileName);
                }
                this.pictureList.SelectionChanged += new SelectionChangedEventHandler(pictureList_SelectionChanged);
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// TextBoxにファイルを、ドラッグしてきたファイルを受付する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_PreviewDragOver(object sender, DragEventArgs e)
        {
            try
            {
                // GetData returns null when the dragged data has no file list, for example for
                // dragged text.
                if (e.Data.GetData(DataFormats.FileDrop) != null)
                {
                    // ファイルがドロップされたときは、
                    // ドロップ効果をCopyにする。
                    e.Effects = DragDropEffects.Copy;
                }
                else
                {
                    // 文字列などファイル以外がドロップされたときは、何も受け取らない
                    e.Effects = DragDropEffects.None;
                }
                // Handling the event stops the TextBox's built-in drag handling from replacing the
                // effect set here.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// テキストボックスドロップ操作コードビハインド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_Drop(object sender, DragEventArgs e)
        {
            try
            {
                // Only the first dropped file is used. The extension test is case-sensitive, so a
                // file ending ".JPG" is ignored.
                string[] filePath = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (filePath != null)
                {
                    if (System.IO.Path.GetExtension(filePath[0]) == ".jpg"
                        || System.IO.Path.GetExtension(filePath[0]) == ".png"
                        || System.IO.Path.GetExtension(filePath[0]) == ".bmp")
                    {
                        dialogTB.Clear();
                        dialogTB.Text = filePath[0];
                        s_flg = false;
                        setRegistFaceImage(filePath[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 画像を追加する、追加した本数などを管理する
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 年齢の記入が数値以外の場合は、登録できない
                if (string.IsNullOrEmpty(ageTB.Text) == false && string.IsNullOrEmpty(ageTB.Text) == false)
                {
                    // A failed parse gives -1, so text that is not a number is rejected together
                    // with values outside 0..150.
                    int age = -1;
                    if (!int.TryParse(ageTB.Text, out age)) age = -1;
                    if (age < 0 || age > 150)
                    {
                        MessageBox.Show(Properties.Resources.STR_03_024, Properties.Resources.STR_03_001, MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }
                }

                // A missing preview counts as nothing to register, and OK then just closes.
                if (s_flg == true && null != previewImage.Source)
                {
                    // The operation log entry is written before validation against the servers, so
                    // it records the click even when registration fails.
                    CommonUtil.OpLog("OPE_LOG_FACEMATCHING_CLICK_REGIST", "OPE_LOG_FORMNAME_FACEMATCHING");
                    CommonUtil.Log("UCRegistFaceImage", CommonUtil.Level.Debug, "okButton_Click()");
                    RegImageCond regImageCond = new RegImageCond();
                    ArrayList personList = new ArrayList();

                    string szargment;

                    // 第1優先スクリーニングID
                    if (screenClass == REGIST_CLASS.FILE_ADD || screenClass == REGIST_CLASS.DISP_ADD)
                    {
                        // Existing records keep their server id and matching list id.
                        regImageCond.rtAlearmMatchingInfoId = personData.rt_alarm_matching_info_id;
                        regImageCond.matching_list_id = matchingListId;
                    }
                    else
                    {
                        // New records get an id made from the machine MAC and the time to the
                        // millisecond. Both fields are built from separate DateTime.Now reads, so
                        // they can differ in the last digits.
                        regImageCond.rtAlearmMatchingInfoId = GetMacAddress() + ":" + DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
                        regImageCond.matching_list_id = GetMacAddress() + ":" + DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
                        // The first face of a new record is suffixed ":0", in the same form as the
                        // ids parsed in initializesPersonDetail.
                        newRtAlarmMatchingInfoId = regImageCond.matching_list_id + ":0";
                    }
                    // IsNullOrEmpty turns a null box text into "" so that every field of the
                    // request is a string.
                    szargment = string.IsNullOrEmpty(lastNameTB.Text) ? "" : lastNameTB.Text;
                    regImageCond.lastName = szargment;
                    szargment = string.IsNullOrEmpty(firstNameTB.Text) ? "" : firstNameTB.Text;
                    regImageCond.firstName = szargment;
                    szargment = string.IsNullOrEmpty(ageTB.Text) ? "" : ageTB.Text;
                    regImageCond.age = szargment;

                    // Sex codes "0", "1" and "-1" are sent. They are mapped back to display text
                    // through FaceMatchingConst after a successful save.
                    if ((true == this.genderRB1.IsChecked))
                    {
                        regImageCond.sex = "0";
                    }
                    else if (true == this.genderRB2.IsChecked)
                    {
                        regImageCond.sex = "1";
                    }
                    else
                    {
                        regImageCond.sex = "-1";
                    }

                    szargment = string.IsNullOrEmpty(remarksTB.Text) ? "" : remarksTB.Text;
                    regImageCond.remarks = szargment;
                    SortedList<int, string> sortedList = CommonUtil.CategoryList;
                    // The selected name is looked up to get its CategoryList key. No selection, or
                    // a name that is not in the list, sends "0".
                    if (this.ComboCategory.SelectedItem == null)
                    {
                        regImageCond.category = "0";
                    }
                    else
                    {
                        string sitemName = this.ComboCategory.SelectedItem.ToString();
                        int icategory = 0;
                        foreach (KeyValuePair<int, string> pair in sortedList)
                        {
                            if (pair.Value == sitemName)
                            {
                                icategory = pair.Key;
                                break;
                            }
                        }
                        regImageCond.category = icategory.ToString();
                    }

                    // A checked box sends "0" and an unchecked one "1".
                    if (true == this.chk_Disp.IsChecked)
                    {
                        regImageCond.display_status = "0";
                    }
                    else
                    {
                        regImageCond.display_status = "1";
                    }
                    // The slider text is read with en-US rules and sent as thousandths. For
                    // example, "1.25" gives "1250". The same scale is divided back by 1000 when a
                    // record is loaded.
                    regImageCond.sensitivity = ((int)((double.Parse(this.uc_Sliderbar.SliderSimilarity, CultureInfo.GetCultureInfo("en-US")))*1000d)).ToString();

                    // Existing records send no preview bytes and keep their matchingStatus. New
                    // records send the preview image and status "0".
                    if (screenClass == REGIST_CLASS.FILE_ADD || screenClass == REGIST_CLASS.DISP_ADD)
                    {
                        regImageCond.registrationStatus = "0";
                        regImageCond.matchingStatus = personData.matchingStatus;
                        regImageCond.registeredImgBinary = null;
                    }
                    else
                    {
                        regImageCond.registrationStatus = "0";
                        regImageCond.matchingStatus = "0";
                        // The preview must be a BitmapImage here. Every image placed in the
                        // preview by this window is one.
                        regImageCond.registeredImgBinary = (BitmapImage)this.previewImage.Source;
                    }

                    // faces counts the stored faces plus the pending new one in slot registFaces.
                    // Server ids are kept for stored faces, while slots whose id is null send
                    // their image under newRtAlarmMatchingInfoId.
                    int faces = registFaces;
                    // Example: two stored faces, a pending new face and mainFaceIndex 1 give faces
                    // 3. Slot 0 gets imgId "1", slot 1 gets "0", and slot 2 gets "2" and is sent
                    // with its bytes.
                    if (isNewFaceAdd)
                    {
                        faces++;
                    }
                    int id = 1;
                    ArrayList regFaces = new ArrayList();
                    for (int i = 0; i < faces; i++)
                    {
                        RegFaces n = new RegFaces();
                        // The main face always gets imgId "0", and the others get 1,2,... in slot
                        // order, skipping the main one.
                        if (i == mainFaceIndex)
                        {
                            n.imgId = "0";
                        }
                        else
                        {
                            n.imgId = string.Format("{0}", id++);
                        }

                        // A null id marks a face that is not yet on the server. Only such faces
                        // carry image bytes, and existing faces are sent by id only.
                        if (rtAlarmMatchingInfoId[i] == null)
                        {
                            n.imgBinary = (BitmapImage)registListImages[i].Source;
                            n.rtAlarmMatchingInfoId = newRtAlarmMatchingInfoId;
                        }
                        else
                        {
                            n.imgBinary = null;
                            n.rtAlarmMatchingInfoId = rtAlarmMatchingInfoId[i];
                        }
                        // Each face carries its slot's eye data, whether set by the evaluation
                        // dialog or loaded from the server.
                        n.eye.Copy(eye[i]);
                        regFaces.Add(n);
                    }
                    regImageCond.faces = regFaces;

                    personList.Add(regImageCond);

                    JsonUtil instance = new JsonUtil();

                    bool hasErr = false;
                    string dRes = "";
                    string dResId = "";
                    // The limit check runs first. Any result other than SERVER_OK skips the post
                    // and leaves dResId empty, which selects the error branch below.
                    SERVER_STATUS st = CheckConnectionServer();
                    if (st == SERVER_STATUS.SERVER_OK)
                    {
                        // One JSON body with the face count and the single person entry is built
                        // once and reused for every server.
                        string data = instance.CreateJsonForRegistImg2(faces.ToString(), personList);

                        hasErr = false;
                        dRes = "";
                        dResId = "";
                        // All configured servers get the post. In the loop, dRes holds only the
                        // latest response, while dResId keeps the first response that was not NG.
                        foreach (XmlConfig.ServerInfo server in XmlConfig.GetAllServer())
                        {
                            string sInterface = CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_REGISTER_IMG2, server.IpAddr, server.Port);
                            InterfaceHeader iHeader = new InterfaceHeader();
                            dRes = instance.PostJson(sInterface, data, iHeader);
                            // The same JSON is posted to every server. The first response that is
                            // not NG is the one used to build personData, and any NG only adds a
                            // warning dialog.
                            if (FaceMatchingConst.RES_NG == iHeader.XStatus[0])
                            {
                                hasErr = true;
                            }
                            else if ("" == dResId)
                            {
                                dResId = dRes;
                            }
                        }
                    }
                    // An empty dResId means no server accepted the data, or the pre-check failed,
                    // so st picks the error message.
                    if ("" != dResId)
                    {
                        // The scanned picture's bitmap is released before the window closes.
                        if (picBox.Image != null)
                        {
                            picBox.Image.Dispose();
                        }
                        // At least one server accepted the data, so the record counts as saved and
                        // only a warning is shown for the rest.
                        if (hasErr)
                        {
                            UCDialog uidialog = new UCDialog();
                            uidialog.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_056, false);
                            uidialog.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_057, false);
                            uidialog.SetBtnName(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_045);
                            uidialog.Owner = this;
                            uidialog.ShowDialog();
                        }

                        // Only FILE_ADD keeps the existing PersonData. DISP_ADD, DISP_NEW and
                        // FILE_NEW all rebuild it from the first accepted response.
                        if (screenClass == REGIST_CLASS.FILE_ADD)
                        {
                            this.personData = new PersonData(personData);
                            this.personData.name = regImageCond.firstName + " " + regImageCond.lastName;
                            this.personData.faceImage = (BitmapImage)registListImages[mainFaceIndex].Source;
                        }
                        else
                        {
                            // The first entry of sect_result supplies the id and the UTC
                            // registration date, which is converted to local time for display.
                            dynamic resData = instance.JsonToDynamicData(dResId);
                            // A new record's personData is built from the first server's result id
                            // and registration date, with the preview used as the face.
                            this.personData = new PersonData(resData.sect_result[0].rt_alarm_matching_info_id, (BitmapImage)this.previewImage.Source, SaveAsTempJpeg((BitmapImage)this.previewImage.Source), GetFormatedDate(DateTimeUtil.ConvUTCToLocalDateTime(resData.sect_result[0].registration_date), 0), DateTimeUtil.ConvUTCToLocalDateTime(resData.sect_result[0].registration_date), firstNameTB.Text + " " + lastNameTB.Text, regImageCond.category, regImageCond.display_status, true, false, regImageCond.sensitivity);
                        }
                        // The fields are written back as display text for the caller, which reads
                        // personData after resOpe 1.
                        this.personData.age = regImageCond.age;
                        string ssex;
                        // A code that matches none of the three constants leaves the sex text
                        // empty.
                        if (regImageCond.sex == FaceMatchingConst.MAN)
                        {
                            ssex = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_013;
                        }
                        else if (regImageCond.sex == FaceMatchingConst.WOMAN)
                        {
                            ssex = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_014;
                        }
                        else if (regImageCond.sex == FaceMatchingConst.UNKNOWN)
                        {
                            ssex = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_015;
                        }
                        else
                        {
                            ssex = "";
                        }
                        this.personData.sex = ssex;
                        this.personData.remarks = regImageCond.remarks;
                        // The category key is turned back into its name. A key not in CategoryList
                        // leaves the category empty.
                        int icategory = 0;
                        int.TryParse(regImageCond.category, out icategory);
                        this.personData.category = "";
                        foreach (KeyValuePair<int, string> pair in sortedList)
                        {
                            if (pair.Key == icategory)
                            {
                                this.personData.category = pair.Value;
                            }
                        }
                        this.personData.sensitivity = regImageCond.sensitivity;

                        // The form is reset before the window closes, using the same rules as
                        // Clear for the current mode.
                        initializesValues();

                        if (screenClass == REGIST_CLASS.DISP_NEW)
                        {
                            this.dialogButton.IsEnabled = false;
                            this.dialogTB.AllowDrop = false;
                        }
                        else
                        {
                            this.dialogButton.IsEnabled = true;
                            this.dialogTB.AllowDrop = true;
                        }
                        initializesStatus(screenClass);

                        // 1 tells the caller that registration succeeded and that personData holds
                        // the saved record.
                        resOpe = 1;
                        this.Close();
                    }
                    else
                    {
                        UCDialog dialogErr = new UCDialog();
                        // On failure the window stays open, so the user can change the inputs and
                        // press OK again.
                        if (st == SERVER_STATUS.REGIST_MAX)
                        {
                            dialogErr.AddMessage(string.Format(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_04_014, CommonUtil.MaxRegist()), false);
                            dialogErr.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_04_015, false);
                        }
                        else if (st == SERVER_STATUS.DISPLAY_MAX)
                        {
                            dialogErr.AddMessage(string.Format(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.DISPLAY_NUM_OVER_MSG, CommonUtil.GetAsInt("DisplayFaceMaxNum")), false);
                        }
                        else
                        {
                            dialogErr.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_056, false);
                            dialogErr.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_057, false);
                        }
                        dialogErr.SetBtnName(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_045);
                        dialogErr.Owner = this;
                        dialogErr.ShowDialog();
                    }

                }
                else
                {
                    // This path closes without any server call. resOpe 0 tells the caller nothing
                    // was saved.
                    resOpe = 0;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }


        /// <summary>
        /// 画面遷移元に戻る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closing runs ucDateTimeContainWindow_Closing, which releases the picture host.
                // resOpe keeps its current value.
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }

        }

        /// <summary>
        /// TextBoxコマンドハンドラ
        ///  コピー、切り取り、貼り付けの無効化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Marking these three commands handled stops the TextBox from running them. Other
                // commands, such as undo, still run.
                if (e.Command == System.Windows.Input.ApplicationCommands.Copy ||
                    e.Command == System.Windows.Input.ApplicationCommands.Cut ||
                    e.Command == System.Windows.Input.ApplicationCommands.Paste)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 登録情報初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UCRegistFaceImageDialog dialog = new UCRegistFaceImageDialog();
                //dialogのデフォルトを再近に操作しているオーナーにする
                dialog.Owner = this;
                // モーダル表示で実行処理を停止する
                dialog.ShowDialog();
                // Values are reset only when the dialog reports iBtnVal 0. Any other result leaves
                // the form unchanged.
                if (dialog.iBtnVal == 0)
                {
                    //入力値の初期化
                    initializesValues();
                    if (screenClass == REGIST_CLASS.DISP_NEW || screenClass == REGIST_CLASS.DISP_ADD)
                    {
                        this.dialogButton.IsEnabled = false;
                        this.dialogTB.AllowDrop = false;
                    }
                    else
                    {
                        this.dialogButton.IsEnabled = true;
                        this.dialogTB.AllowDrop = true;
                        // In the file modes Clear drops the pending new face. In the display modes
                        // it stays, because initializesValues puts the incoming image back.
                        isNewFaceAdd = false;
                    }
                    // Clear also sets the editable state again, which can undo a read-only state
                    // set by faceAddButton_Click.
                    initializesStatus(screenClass);
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 入力値の初期化
        /// </summary>
        private void initializesValues()
        {
            try
            {
                if (screenClass == REGIST_CLASS.FILE_NEW)
                {
                    // FILE_NEW has at most one face, in slot 0, so only that slot is cleared and
                    // the preview gets the placeholder resource.
                    previewImage.Source = new BitmapImage(new System.Uri("/CALRIVEX.control.GUI.FMPanel.FaceMatching;Component/Resources/gender_unknown_2.png", System.UriKind.Relative));
                    previewBorder.BorderBrush = null;
                    registListImages[0].Source = null;
                    registListBorders[0].BorderBrush = System.Windows.Media.Brushes.White;
                }
                else if (screenClass == REGIST_CLASS.FILE_ADD || screenClass == REGIST_CLASS.DISP_ADD)
                {
                    // Clear restores the faces loaded from the server, including their ids and the
                    // main face.
                    registFaces = orgRegistFaces;
                    mainFaceIndex = orgMainFaceIndex;
                    // Only slots below the restored count are refilled. Slots past the next free
                    // one keep what they showed before.
                    for (int i = 0; i < registFaces; i++)
                    {
                        registListImages[i].Source = initRegImage[i];
                        registListBorders[i].ContextMenu = cmenu;
                        registListBorders[i].BorderBrush = System.Windows.Media.Brushes.White;
                        rtAlarmMatchingInfoId[i] = orgRtAlarmMatchingInfoId[i];
                    }
                    registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.Blue;
                    previewImage.Source = registListImages[mainFaceIndex].Source;

                    // FILE_ADD empties the next free slot. DISP_ADD puts the incoming image back
                    // there with the lime border.
                    if (screenClass == REGIST_CLASS.FILE_ADD)
                    {
                        if (registFaces < MAX_FACE_REGIST)
                        {
                            registListImages[registFaces].Source = null;
                            registListBorders[registFaces].ContextMenu = cmenu;
                            registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.White;
                        }
                    }
                    else
                    {
                        registListImages[registFaces].Source = imgSrc;             
                        registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.Lime;
                    }
                }

                // borders exists only after a file was scanned, and pictureListIndex is -1 until
                // then.
                if (pictureListIndex >= 0)
                {
                    borders[pictureListIndex].BorderBrush = System.Windows.Media.Brushes.White;
                }
                // Any detected-face pick is dropped, so the add button has to be enabled again by
                // a new pick.
                pictureListIndex = -1;
                faceAddButton.IsEnabled = false;

                lastNameTB.Clear();
                firstNameTB.Clear();
                ageTB.Clear();
                genderRB1.IsChecked = false;
                genderRB2.IsChecked = false;
                genderRB3.IsChecked = true;
                remarksTB.Clear();
                // The category goes to the first list entry and the slider to 1, not to the
                // person's loaded values.
                ComboCategory.SelectedIndex = 0;
                uc_Sliderbar.SliderCurrentValue = 1;
                chk_Disp.IsChecked = false;
            }
            catch (Exception exception)
            {
                throw new FaceMatchingException(exception);
            }
        }

        /// <summary>
        /// テキストボックス初期化（編集の可否）
        /// </summary>
        /// <param name="status"></param>
        private void initializesStatus(REGIST_CLASS status)
        {
            try
            {
                // Only FILE_NEW makes the form read-only. It is used when no face is selected or
                // the selected slot is empty.
                if (status == REGIST_CLASS.DISP_NEW || status == REGIST_CLASS.FILE_ADD || status == REGIST_CLASS.DISP_ADD)
                {
                    // Editable state. Name and age stay visible but become read-only in the other
                    // branch, while the other controls are disabled there.
                    lastNameTB.IsReadOnly = false;
                    firstNameTB.IsReadOnly = false;
                    ageTB.IsReadOnly = false;

                    genderRB1.IsEnabled = true;
                    genderRB2.IsEnabled = true;
                    genderRB3.IsEnabled = true;

                    remarksTB.IsEnabled = true;
                    ComboCategory.IsEnabled = true;

                    okButton.IsEnabled = true;
                    clearButton.IsEnabled = true;
                    uc_Sliderbar.IsEnabled = true;
                    chk_Disp.IsEnabled = true;
                }
                else //登録データのみ
                {
                    lastNameTB.IsReadOnly = true;
                    firstNameTB.IsReadOnly = true;
                    ageTB.IsReadOnly = true;

                    genderRB1.IsEnabled = false;
                    genderRB2.IsEnabled = false;
                    genderRB3.IsEnabled = false;

                    remarksTB.IsEnabled = false;
                    ComboCategory.IsEnabled = false;

                    okButton.IsEnabled = false;
                    clearButton.IsEnabled = false;
                    uc_Sliderbar.IsEnabled = false;
                    chk_Disp.IsEnabled = false;

                    // Only the read-only branch clears every lime pick border in pictureList.
                    foreach(Border b in pictureList.Items)
                    {
                        b.BorderBrush = System.Windows.Media.Brushes.White;
                    }
                }

            }
            catch (Exception exception)
            {
                throw new FaceMatchingException(exception);
            }
        }

        /// <summary>
        /// 登録した人物の詳細情報を取得し、初期化する
        /// </summary>
        private void initializesPersonDetail()
        {
            try
            {
                JsonUtil instance = new JsonUtil();
                // The detail request goes only to the broker node, while registration in
                // okButton_Click goes to every server.
                string data = instance.CreateJsonForRegistDetail(personData.rt_alarm_matching_info_id);
                InterfaceHeader iHeader = new InterfaceHeader();
                XmlConfig.ServerInfo server = XmlConfig.GetBrokerNode();
                string dRes = instance.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_DETAIL, server.IpAddr, server.Port), data, iHeader);

                // Any status other than OK flags resOpe -1. The data is still read unless the
                // status is exactly NG.
                if (FaceMatchingConst.RES_OK != iHeader.XStatus[0])
                {
                    // A caller that sees resOpe -1 after initializeWindow knows the detail request
                    // was not fully successful.
                    resOpe = -1;
                }

                if (FaceMatchingConst.RES_NG != iHeader.XStatus[0])
                {
                    dynamic resData = instance.JsonToDynamicData(dRes);

                    // When opened from a display with ten faces already stored, only the counts
                    // are set. initializeWindow then returns early with no faces or person fields
                    // shown.
                    if (this.screenClass == REGIST_CLASS.DISP_ADD && resData.data_count >= MAX_FACE_REGIST)
                    {
                        registFaces = MAX_FACE_REGIST;
                        orgRegistFaces = registFaces;
                        return;
                    }
                    else
                    {
                        // The whole stored name is read from first_name. okButton_Click later
                        // sends the text box contents as first and last name.
                        matchingListId = resData.matching_list_id;
                        personData.name = resData.first_name;
                        personData.age = resData.age;
                        personData.remarks = resData.remarks;
                        personData.sensitivity = resData.threshold;
                        personData.matchingStatus = resData.matching_status;
                        // Anything that is neither FaceMatchingConst.MAN nor WOMAN becomes the
                        // third display text.
                        string sSexData = resData.sex;
                        if (sSexData == FaceMatchingConst.MAN)
                        {
                            personData.sex = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_013;
                        }
                        else if (sSexData == FaceMatchingConst.WOMAN)
                        {
                            personData.sex = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_014;
                        }
                        else
                        {
                            personData.sex = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_015;
                        }
                        // sSexData is reused for the category code. A code that does not parse
                        // gives key 0, and an unknown key leaves the category empty.
                        sSexData = resData.category;
                        SortedList<int, string> categoryList = CommonUtil.CategoryList;
                        int iCategory = 0;
                        int.TryParse(sSexData, out iCategory);
                        personData.category = "";
                        foreach (KeyValuePair<int, string> pair in categoryList)
                        {
                            if (pair.Key == iCategory)
                            {
                                personData.category = pair.Value;
                                break;
                            }
                        }

                        personData.display_status = resData.display_status;
                        // Faces fill the slots in the order of sect_result. minidx starts at 1000
                        // so that the first img_id read is below it.
                        int idx = 0;
                        int minidx = 1000;
                        int id;
                        // flag records which face numbers 0..9 are already used by stored ids.
                        int[] flag = new int[10];
                        foreach (dynamic data1 in resData.sect_result)
                        {
                            initRegImage[idx] = instance.ConvUriToImage(data1.registered_img_binary);
                            orgRtAlarmMatchingInfoId[idx] = data1.rt_alarm_matching_info_id;
                            rtAlarmMatchingInfoId[idx] = orgRtAlarmMatchingInfoId[idx];
                            try
                            {
                                // The face number is the text after the last ':' in its id.
                                // Numbers below MAX_FACE_REGIST are marked as used, and an id that
                                // fails to parse counts as 0.
                                int nidxF = rtAlarmMatchingInfoId[idx].LastIndexOf(":");
                                string strTmp = rtAlarmMatchingInfoId[idx].Substring(nidxF + 1);
                                id = int.Parse(strTmp);
                            }
                            catch
                            {
                                id = 0;
                            }
                            if(id < MAX_FACE_REGIST)
                            {
                                flag[id] = 1;
                            }
                            // The face with the lowest img_id becomes the main face. That is
                            // normally the one stored as "0".
                            int imgId = int.Parse(data1.img_id);
                            if (minidx > imgId)
                            {
                                minidx = imgId;
                                mainFaceIndex = idx;
                            }
                            // The server positions go into orgEye and are copied into eye, so
                            // editing eye leaves the loaded values for Clear.
                            instance.DynamicToPosion(orgEye[idx], data1);
                            eye[idx].Copy(orgEye[idx]);
                            idx++;
                        }
                        registFaces = idx;
                        orgRegistFaces = registFaces;
                        orgMainFaceIndex = mainFaceIndex;
                        int i = 0;
                        // The new face takes the lowest unused number 0..9. If all ten are used, i
                        // ends at 10.
                        for (; i < MAX_FACE_REGIST; i++)
                        {
                            if (flag[i] == 0)
                            {
                                break;
                            }
                        }
                        // Example: stored ids ending ":0", ":1" and ":3" leave 2 as the lowest
                        // free number, so new faces get the person id plus ":2".
                        newRtAlarmMatchingInfoId = personData.rt_alarm_matching_info_id + ":" + i;
                    }
                }
            }
            catch (Exception exception)
            {
                throw new FaceMatchingException(exception);
            }
        }

        /// <summary>
        /// Marks the picked detected face in lime and enables the add button. When the selection is
        /// cleared, SelectedIndex is -1, every border turns white and pictureListIndex becomes -1,
        /// so faceAddButton_Click then returns at once.
        /// </summary>
        private void pictureList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (pictureList.SelectedItem != null)
                {
                    Border selectBorder = pictureList.SelectedItem as Border;
                    // Clicking a grey padding slot (one with no Child) is ignored, so
                    // pictureListIndex and the add button stay unchanged.
                    if (selectBorder.Child == null) 
                    {
                        return;
                    }
                }

                int itemCount = pictureList.Items.Count;
                int selectindex = pictureList.SelectedIndex;
                pictureListIndex = selectindex;
                // After a scan, itemCount equals the length of borders, so every cell is
                // recoloured and reinserted at its place.
                for (int i = 0; i < itemCount; i++)
                {
                    Border listBorder = borders[i];
                    if (i == selectindex)
                    {
                        listBorder.BorderBrush = System.Windows.Media.Brushes.Lime;
                    }
                    else
                    {
                        listBorder.BorderBrush = System.Windows.Media.Brushes.White;
                    }
                    // Each border is removed and reinserted to refresh its colour. The handler is
                    // detached around this so the Items change does not re-enter this method.
                    pictureList.SelectionChanged -= new SelectionChangedEventHandler(pictureList_SelectionChanged);
                    pictureList.Items.RemoveAt(i);
                    pictureList.Items.Insert(i, listBorder);
                    pictureList.SelectionChanged += new SelectionChangedEventHandler(pictureList_SelectionChanged);
                }
                faceAddButton.IsEnabled = true;
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }
        #endregion

        #region 内部メソッド

        /// <summary>
        /// 画像ファイルから顔を検出し、検出した顔を顔リストに表示する
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool setRegistFaceImage(string fileName)
        {
            try
            {
                // The wait cursor and the disabled OK button last through detection and cropping.
                // OK is enabled again through initializesStatus once a face is added.
                Mouse.OverrideCursor = Cursors.Wait;
                okButton.IsEnabled = false;

                DetectResult_ex[] detectResults = new DetectResult_ex[MCT_MAX_DETECT_NUM];
                for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
                {
                    detectResults[i] = new DetectResult_ex();
                }
                int detectNum = 0;
                // The detector is set up with FaceDetectMaxSize for both dimensions. It fills
                // detectResults and returns the count through detectNum, and it is disposed right
                // after the call.
                CFaceDetect faceDetect = new CFaceDetect();
                int detectMaxSize = CommonUtil.GetAsInt("FaceDetectMaxSize");
                faceDetect.init(detectMaxSize, detectMaxSize);
                faceDetect.ExecDetect(fileName, ref detectNum, detectResults, 1, 640);
                faceDetect.Dispose();

                // listCount and faceCount both start as the detected count. Only listCount is
                // padded, and faceCount decides which cells are padding.
                FaceDataList faceList = new FaceDataList(detectResults, detectNum);
                int listCount = faceList.Count;
                int faceCount = faceList.Count;
                dataCnt = listCount;

                // The outlines below are drawn onto this GDI+ bitmap, so the picture box shows the
                // source image with a frame round each detected face.
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(fileName);
                picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                picBox.Image = bitmap;

                if (listCount < MinPictureNum)
                {
                    listCount = MinPictureNum;
                }

                // A separate WPF frame of the same file is the source for the face crops shown in
                // the list.
                BitmapFrame frame = BitmapFrame.Create(new Uri(fileName, UriKind.RelativeOrAbsolute));
                images = new ImageSource[listCount];
                borders = new Border[listCount];

                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);

                // 枠線の太さを表示倍率に合わせる
                double scaleX = graphics.VisibleClipBounds.Size.Width / imageCanvas.Width;
                double scaleY = graphics.VisibleClipBounds.Size.Height / imageCanvas.Height;
                double scale = (scaleX > scaleY) ? scaleY : scaleX;
                // The outline pen scales with how far the bitmap shrinks into the 440x300 canvas.
                // The smaller axis ratio is used, and the width is at least 1. For example, a
                // 1760x1200 image gives 4.
                int penWidth = (int)scale;
                if (penWidth < 1)
                {
                    penWidth = 1;
                }

                System.Drawing.Point[] points = new System.Drawing.Point[4];
                // The list is cleared before refilling. button1_Click detaches the selection
                // handler around this call.
                pictureList.Items.Clear();
                pictureListIndex = -1;
                for (int i = 0; i < listCount; i++)
                {
                    Border border = new Border { Height = FACE_LIST_SIZE, Width = FACE_LIST_SIZE, BorderBrush = System.Windows.Media.Brushes.White, BorderThickness = new Thickness(1), Padding = new Thickness(1) };
                    Image image = new Image { Height = FACE_LIST_SIZE, Width = FACE_LIST_SIZE, Stretch = Stretch.Uniform };

                    // When fewer than MinPictureNum faces are found, the list is padded with grey
                    // empty slots so it always shows at least five cells. Padded slots have no
                    // Child and a null image.
                    if (faceCount < MinPictureNum && i >= faceCount)
                    {
                        // 顔が無い枠はグレーで表示する
                        border.Background = new SolidColorBrush(Color.FromArgb(255, 70, 70, 70));
                        image.Source = null;
                    }
                    else
                    {
                        // 顔の周囲を指定割合だけ広げて切り出す
                        int excessRegion = CommonUtil.GetAsInt("FaceExcessRegion");
                        CroppedBitmap croppedBitmap = new CroppedBitmap();
                        croppedBitmap.BeginInit();
                        croppedBitmap.Source = frame;
                        double rate = excessRegion / 100d;
                        // FaceExcessRegion is a percentage of the face size added on every side.
                        // For example, 20 with W=100 gives a margin of 20 each side, a width of
                        // 140 before clipping.
                        double marginW = Math.Ceiling(rate * faceList[i].W);
                        double marginH = Math.Ceiling(rate * faceList[i].H);
                        int left = faceList[i].X - (int)marginW;
                        int top = faceList[i].Y - (int)marginH;
                        int width = faceList[i].W + (int)marginW * 2;
                        int height = faceList[i].H + (int)marginH * 2;
                        // Example: X=10, W=100 and rate 0.2 give a margin of 20, so left is -10
                        // and is clamped to 0 while the width stays 140.
                        if (left < 0)
                        {
                            left = 0;
                        }
                        if (top < 0)
                        {
                            top = 0;
                        }
                        if (frame.PixelWidth < width + left)
                        {
                            width = frame.PixelWidth - left;
                        }
                        if (frame.PixelHeight < height + top)
                        {
                            height = frame.PixelHeight - top;
                        }
                        // The crop is forced square by taking the shorter side. For example, a
                        // 100x130 rectangle left after clipping at the image edge becomes 100x100,
                        // anchored at left/top.
                        width = Math.Min(width, height);
                        height = Math.Min(width, height);
                        croppedBitmap.SourceRect = new Int32Rect(left, top, width, height);
                        croppedBitmap.EndInit();
                        if (croppedBitmap.CanFreeze) { croppedBitmap.Freeze(); }

                        MemoryStream pngMs = new MemoryStream();
                        PngBitmapEncoder encPng = new PngBitmapEncoder();
                        encPng.Frames.Add(BitmapFrame.Create(croppedBitmap));
                        encPng.Save(pngMs);
                        byte[] pngData = pngMs.ToArray();
                        pngMs.Close();
                        pngMs.Dispose();

                        // 最大値を 480 とし、4 の倍数に揃える
                        BitmapImage bi = new BitmapImage();
                        bi.BeginInit();
                        // Crops larger than 480 on either side decode at 480x480. Smaller crops
                        // keep their size before the rounding to a multiple of 4.
                        if (width > 480 || height > 480)
                        {
                            bi.DecodePixelWidth = 480;
                            bi.DecodePixelHeight = 480;
                        }
                        else
                        {
                            bi.DecodePixelWidth = width;
                            bi.DecodePixelHeight = height;
                        }
                        // The 480 cap is applied first, then each side is rounded down to a
                        // multiple of 4. For example, a 243x243 crop decodes at 240x240.
                        width = bi.DecodePixelWidth;
                        height = bi.DecodePixelHeight;
                        if (width % 4 != 0)
                        {
                            bi.DecodePixelWidth = width - width % 4;
                        }
                        if (height % 4 != 0)
                        {
                            bi.DecodePixelHeight = height - height % 4;
                        }
                        bi.StreamSource = new MemoryStream(pngData);
                        bi.EndInit();
                        if (bi.CanFreeze) { bi.Freeze(); }

                        image.Source = bi;
                        border.Child = image;

                        // 検出した顔を枠で囲む
                        points[0] = new System.Drawing.Point(faceList[i].X, faceList[i].Y);
                        points[1] = new System.Drawing.Point(faceList[i].X + faceList[i].W, faceList[i].Y);
                        points[2] = new System.Drawing.Point(faceList[i].X + faceList[i].W, faceList[i].Y + faceList[i].H);
                        points[3] = new System.Drawing.Point(faceList[i].X, faceList[i].Y + faceList[i].H);
                        System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.White, penWidth);
                        graphics.DrawPolygon(pen, points);
                    }
                    // Padding cells are added too, with a null entry in images, so indexes stay
                    // aligned with pictureList.Items.
                    pictureList.Items.Add(border);
                    images[i] = image.Source;
                    borders[i] = border;
                }
                graphics.Dispose();
                picBox.Refresh();

                // The horizontal scrollbar appears only when there are more than five cells.
                if (listCount <= MinPictureNum)
                {
                    ScrollViewer.SetHorizontalScrollBarVisibility(pictureList, ScrollBarVisibility.Hidden);
                }
                else
                {
                    ScrollViewer.SetHorizontalScrollBarVisibility(pictureList, ScrollBarVisibility.Visible);
                }
                Mouse.OverrideCursor = null;

                if (listCount <= 0)
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                throw new FaceMatchingException(exception);
            }
            return true;
        }

        /// <summary>
        /// 年齢のTextBoxのKeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ageTB_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is excluded so that the snapshot is not taken at that key.
            if (e.Key == Key.Return)
            {
                return;
            }
            else
            {
                // This snapshot is what ageCheck reverts to. Return is excluded so the text is not
                // captured at that key.
                _ageTextBoxText = ageTB.Text;
            }
        }

        /// <summary>
        /// 範囲外入力を超えないように入力制限する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ageTB_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                TextBox textBoxTarget = sender as TextBox;

                // Setting Text moves the caret, so the position is saved here and put back after
                // filtering. ageCheck adjusts it for each removed character.
                int intCursorPosition = textBoxTarget.CaretIndex;

                if (!string.IsNullOrEmpty(textBoxTarget.Text))
                {
                    // Setting Text raises TextChanged again. On that pass the text is already
                    // filtered and comes back unchanged.
                    textBoxTarget.Text = this.ageCheck(textBoxTarget.Text, ref intCursorPosition);
                }

                textBoxTarget.CaretIndex = intCursorPosition;
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// 年齢の入力チェック
        /// </summary>
        /// <param name="input"></param>
        /// <param name="Caret"></param>
        /// <returns></returns>
        private string ageCheck(string input, ref int Caret)
        {
            // Examples: "1a2" becomes "12" with the caret moved back one place. "151" and "00"
            // give back the text from before the key press. "07" is kept as typed.
            Regex regMatch = new Regex("^[0-9]+$");

            List<char> listContents = new List<char>();
            listContents.AddRange(input.ToCharArray());

            string removeWord = string.Empty;

            foreach (char Word in listContents)
            {
                if (regMatch.IsMatch(Word.ToString()))
                {
                    // Digits are added one at a time while the running value stays within 0..150.
                    // For example, "15" followed by "0" gives 150, while "15" followed by "1" is
                    // rejected.
                    if ((int.Parse(removeWord + Word.ToString()) <= 150) &&
                        (int.Parse(removeWord + Word.ToString()) >= 0) &&
                        (removeWord.Length < 3))
                    {
                        removeWord += Word.ToString();
                    }
                    else
                    {
                        // When a digit would make the value exceed 150, exceed three digits, or
                        // become "00", the text from before the key press is restored.
                        Caret = Caret - 1;
                        return _ageTextBoxText;
                    }

                    // 00は変換が0になるので入力させない
                    if (removeWord == "00")
                    {
                        Caret = Caret - 1;
                        return _ageTextBoxText;
                    }
                }
                else
                {
                    // Non-digits are dropped and the caret moves back one place for each.
                    Caret = Caret - 1;

                }

            }
            // An input made only of non-digits returns an empty string, and the box is cleared.
            listContents = null;
            regMatch = null;

            if (string.IsNullOrEmpty(removeWord))
            {
                return string.Empty;
            }
            else
            {
                return removeWord;
            }
        }

        /// <summary>
        /// mac 値を取得する
        /// </summary>
        /// <returns></returns>
        private string GetMacAddress()
        {
            //取得できない場合の初期値
            string macaddress = "000000000000";

            //ネットワークインターフェイスを取得する
            System.Net.NetworkInformation.NetworkInterface[]
                nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

            //nicsの中から、
            //ループバックでもトンネルでもない最初のアダプタを探す
            foreach (System.Net.NetworkInformation.NetworkInterface nic in nics)
            {
                // The first adapter in GetAllNetworkInterfaces order that is neither loopback nor
                // tunnel is used, whether or not it is up. PhysicalAddress.ToString gives its hex
                // digits without separators.
                if (nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback &&
                    nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Tunnel)
                {
                    //MACアドレスを取得する                      
                    macaddress = nic.GetPhysicalAddress().ToString();
                    break;
                }
            }
            return macaddress;
        }

        /// <summary>
        /// サーバー接続可否をチェックする
        /// 
        /// </summary>
        /// <returns></returns>
        private SERVER_STATUS CheckConnectionServer()
        {
            // Each server is checked in turn, and the first failure found is returned. SERVER_OK
            // comes back only when every server passes.
            JsonUtil instance = new JsonUtil();
            SERVER_STATUS status = SERVER_STATUS.SERVER_OK;
            foreach (XmlConfig.ServerInfo server in XmlConfig.GetAllServer())
            {
                string sInterface = CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, server.IpAddr, server.Port);
                // The display filter codes sent here ("1"/"2") differ from the "0"/"1" used for
                // display_status in the registration payload.
                string display_status = "2";
                if (true == chk_Disp.IsChecked)
                {
                    display_status = "1";
                }
                InterfaceHeader iHeader = new InterfaceHeader();
                string sRes = instance.CreateJsonForRegistFaceList(display_status);
                string dRes = instance.PostJson(sInterface, sRes, iHeader);
                // The count about to be sent includes the pending new face, the same way
                // okButton_Click counts faces.
                int addFaces =  registFaces;

                if (isNewFaceAdd)
                {
                    addFaces++;
                }
                // The response is parsed before the status is checked, so a response that is not
                // JSON throws even when the status would have returned DISCONNECT.
                dynamic resData = instance.JsonToDynamicData(dRes);
                if (FaceMatchingConst.RES_OK != iHeader.XStatus[0])
                {
                    // 接続確認NG
                    return SERVER_STATUS.DISCONNECT;
                }

                // data_count and MaxRegist() are both strings and must parse as integers.
                string retRegCount = resData.data_count;
                int regCount = int.Parse(retRegCount);
                // The projected total replaces this person's original face count with the count
                // about to be sent. For example, 500 on the server, 3 originally and 4 now gives
                // 501.
                totalFaces = regCount - orgRegistFaces + addFaces;
                string maxCount = CommonUtil.MaxRegist();
                int max = int.Parse(maxCount);
                if (totalFaces > max)
                {
                    // 登録件数オーバー  
                    return SERVER_STATUS.REGIST_MAX;
                }
                else
                {
                    if (true == chk_Disp.IsChecked)
                    {            
                        // Example: with DisplayFaceMaxNum 10 and 10 displayed records, a record
                        // that was already displayed counts 9 and passes, while a record not yet
                        // displayed counts 10 and gets DISPLAY_MAX.
                        int displayFaces = 0;
                        foreach (dynamic data in resData.sect_result)
                        {
                            if (data.display_status == "0")
                            {
                                displayFaces++;
                            }
                        }
                        // When this record was already displayed, it is not counted against the
                        // limit again.
                        if (_defaultDispFlg)
                        {
                            displayFaces--;
                        }
                        if (displayFaces >= CommonUtil.GetAsInt("DisplayFaceMaxNum"))
                        {
                            // 公開件数オーバー  
                            return SERVER_STATUS.DISPLAY_MAX;
                        }
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// 顔情報を追加ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void faceAddButton_Click(object sender, RoutedEventArgs e)
        {
            // pictureListIndex is -1 when no detected face is picked, and the click then does
            // nothing.
            int index = pictureListIndex;
            
            if (index < 0) { return; }

            UCDialog widnow;
            // All ten slots are used, so a message is shown instead of adding a face.
            if (registFaces >= MAX_FACE_REGIST)
            {
                widnow = new UCDialog();
                widnow.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_035, false);
                widnow.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_036, false);
                widnow.SetBtnName(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_037);
                widnow.Owner = this;
                widnow.ShowDialog();
                return;
            }

            // A padding cell has a null image and makes the form read-only. A real face makes it
            // editable.
            if (images[index] == null)
            {
                initializesStatus(REGIST_CLASS.FILE_NEW);
            }
            else
            {
                initializesStatus(REGIST_CLASS.DISP_NEW);
            }

            // When the main face points at the empty slot, the added face also becomes the preview
            // and gets the blue main border.
            if (registFaces == mainFaceIndex)
            {
                // When the main index points at the free slot, the new face becomes the main face
                // and fills the preview.
                previewImage.Source = images[index];
                previewBorder.BorderBrush = System.Windows.Media.Brushes.White;
                previewBorder.BorderThickness = new Thickness(2);
                registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.Blue;
            }
            else
            {
                registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.Lime;
            }
            // The face always goes into slot registFaces, which does not grow here. A second add
            // replaces the pending face, so only one new face is pending at a time.
            registListImages[registFaces].Source = images[index];
            rtAlarmMatchingInfoId[registFaces] = null;
            registListBorders[registFaces].ContextMenu = cmenuNewFace;

            // The dialog opens only when FaceImageEvaluation is exactly 1, while the menu items
            // appear for any non-zero value.
            int evaluation = CommonUtil.GetAsInt("FaceImageEvaluation");
            if (evaluation == 1)
            {
                UCRegistFaceImageEvaluation dialog = new UCRegistFaceImageEvaluation();
                dialog.imgSrc = images[index];
                dialog.initializeWindow();
                dialog.Owner = this;
                dialog.ShowDialog();
                eye[registFaces].Copy(dialog.eye);
            }

            // These two flags make the face count in okButton_Click and allow OK to register.
            isNewFaceAdd = true;
            s_flg = true;
        }

        /// <summary>
        /// 登録済み顔リストのSelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void registList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Resetting the selection to -1 lets the same slot be clicked again and raise the
            // event. The -1 change comes back into this handler and is skipped by the check.
            if (registList.SelectedIndex >= 0)
            {
                registListSelectedIndex = registList.SelectedIndex;
                registList.SelectedIndex = -1;
            }
        }

        #region コンテキストメニューのイベント処理

        /// <summary>
        /// 登録済み顔リストメニュー
        /// ―メイン顔設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetMainRegistFace(object sender, RoutedEventArgs e)
        {
            // When the old main slot is the pending new-face slot, it goes back to lime rather
            // than white.
            if (mainFaceIndex == registFaces)
            {
                registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.Lime;
            }
            else
            {
                registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.White;
            }
            // The new main index comes from the last clicked slot. The blue border and the preview
            // follow it.
            mainFaceIndex = registListSelectedIndex;
            registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.Blue;
            previewImage.Source = registListImages[mainFaceIndex].Source;
        }

        /// <summary>
        /// 登録済み顔リストメニュー
        /// ―登録解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelRegistFace(object sender, RoutedEventArgs e)
        {
            // Only stored slots can be deleted. A pending new face has no delete item in its menu.
            if (registListSelectedIndex >= registFaces)
            {
                return;
            }
            // The only stored face cannot be deleted while a new face is pending.
            if (registFaces == 1 && isNewFaceAdd)
            {
                return;
            }
            // Example: registFaces 3 with a pending face and slot 0 deleted gives maxIndex 3.
            // Slots 1 to 3 move to 0 to 2, slot 3 is cleared, and registFaces becomes 2, so the
            // pending face sits at registFaces again.
            int maxIndex = registFaces - 1;

            if (isNewFaceAdd)
            {
                //最終の取りうる最大値を登録数とする
                maxIndex = maxIndex + 1;
            }

            // maxIndex 0 means one face in total, so the last remaining face cannot be deleted.
            if (0 >= maxIndex)
            {
                return;
            }

            // Later slots are shifted left over the deleted one. When a new face is pending, its
            // slot (registFaces) is included in the shift.
            for (int i = registListSelectedIndex; i < maxIndex; i++)
            {
                registListImages[i].Source = registListImages[i + 1].Source;
                registListBorders[i].BorderBrush = registListBorders[i + 1].BorderBrush;
                registListBorders[i].ContextMenu = registListBorders[i + 1].ContextMenu;
                rtAlarmMatchingInfoId[i] = rtAlarmMatchingInfoId[i + 1];
                eye[i].Copy(eye[i + 1]);
            }
            registListImages[maxIndex].Source = null;
            registListBorders[maxIndex].BorderBrush = System.Windows.Media.Brushes.White;
            registListBorders[maxIndex].ContextMenu = null;
            rtAlarmMatchingInfoId[maxIndex] = null;
            eye[maxIndex].Clear();

            // Deleting the main face moves the main face to slot 0, and deleting a slot before it
            // shifts the main index down by one.
            if (registListSelectedIndex == mainFaceIndex)
            {
                mainFaceIndex = 0;
                registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.Blue;
                previewImage.Source = registListImages[mainFaceIndex].Source;
            }
            else if (registListSelectedIndex < mainFaceIndex)
            {
                mainFaceIndex--;
            }
            // The deleted face's id leaves the request, so okButton_Click no longer lists that
            // face.
            registFaces--;
        }

        /// <summary>
        /// 登録済み顔リストメニュー
        /// -目頭、目尻の位置設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EyePosionCheck(object sender, RoutedEventArgs e)
        {
            if (registListSelectedIndex > registFaces)
            {
                return;
            }
            UCRegistFaceImageEvaluation dialog = new UCRegistFaceImageEvaluation();
            dialog.Owner = this;
            dialog.imgSrc = registListImages[registListSelectedIndex].Source;
            // Stored eye data is given to the dialog only when it is marked registered. Whatever
            // the dialog holds afterwards is copied back into the slot.
            if (eye[registListSelectedIndex].bRegistered)
            {
                dialog.eye.Copy(eye[registListSelectedIndex]);
            }
            dialog.initializeWindow();
            dialog.ShowDialog();
            eye[registListSelectedIndex].Copy(dialog.eye);
        }

        /// <summary>
        /// 登録済み顔リストメニュー
        /// ―ファイル保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FaceSave(object sender, RoutedEventArgs e)
        {
            if (registListSelectedIndex > registFaces)
            {
                return;
            }

            try
            {
                // The slot image is written as a JPEG to the chosen path. An existing file there
                // is replaced because FileMode.Create is used.
                SaveFileDialog ofd = new SaveFileDialog();
                ofd.FileName = "";

                string ExtString = "Images(*.jpg;*.jpeg)|*.jpg;*.jpeg";
                ofd.Filter = ExtString;
                ofd.DefaultExt = ExtString;

                Nullable<bool> b = ofd.ShowDialog();

                if (b == true)
                {
                    FileStream stream = new FileStream(ofd.FileName, FileMode.Create, FileAccess.Write);
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create((BitmapSource)registListImages[registListSelectedIndex].Source));
                    encoder.Save(stream);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 登録済み顔リストメニュー
        /// ―ファイル読込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FaceLoad(object sender, RoutedEventArgs e)
        {
            if (registListSelectedIndex > registFaces)
            {
                return;
            }

            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.FileName = "";

                string ExtString = "Images(*.jpg;*.jpeg)|*.jpg;*.jpeg";
                ofd.Filter = ExtString;
                ofd.DefaultExt = ExtString;

                Nullable<bool> b = ofd.ShowDialog();

                if (b == true)
                {
                    BitmapImage bi = new BitmapImage();
                    // OnLoad reads the whole stream before EndInit returns, so the file can be
                    // closed right after.
                    FileStream fs = System.IO.File.OpenRead(ofd.FileName);
                    bi.BeginInit();
                    bi.CacheOption = BitmapCacheOption.OnLoad;
                    bi.StreamSource = fs;
                    bi.EndInit();
                    bi.Freeze();
                    fs.Close();

                    // Unlike initializeWindow, which crops, a loaded file that is not square, not
                    // a multiple of 4 or larger than 480 is rejected. For example, 480x480 is
                    // accepted and 500x500 is not.
                    int width = bi.PixelWidth;
                    int height = bi.PixelHeight;

                    // 正方形出ない場合や
                    // 径が 480 より大きい場合や
                    // 径が 4 の倍数でない場合
                    if (width != height || width % 4 != 0 || width > 480)
                    {
                        UCDialog dialog = new UCDialog();
                        dialog.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_03_007, false);
                        dialog.SetBtnName(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_045);
                        dialog.Owner = this;
                        dialog.ShowDialog();
                        return;
                    }
                    // A loaded face always makes the form editable.
                    initializesStatus(REGIST_CLASS.DISP_NEW);

                    if (registFaces == mainFaceIndex)
                    {
                        previewImage.Source = bi;
                        previewBorder.BorderBrush = System.Windows.Media.Brushes.White;
                        previewBorder.BorderThickness = new Thickness(2);
                        registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.Blue;
                    }
                    else
                    {
                        registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.Lime;
                    }
                    // As in faceAddButton_Click, the face takes slot registFaces and replaces any
                    // face already pending there.
                    registListImages[registFaces].Source = bi;
                    rtAlarmMatchingInfoId[registFaces] = null;
                    registListBorders[registFaces].ContextMenu = cmenuNewFace;

                    int evaluation = CommonUtil.GetAsInt("FaceImageEvaluation");
                    if (evaluation == 1)
                    {
                        UCRegistFaceImageEvaluation dialog = new UCRegistFaceImageEvaluation();
                        dialog.imgSrc = bi; 
                        dialog.initializeWindow();
                        dialog.Owner = this;
                        dialog.ShowDialog();
                        eye[registFaces].Copy(dialog.eye);
                    }

                    isNewFaceAdd = true;
                    s_flg = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }
        #endregion


        #endregion

        private void ucDateTimeContainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // categoryIndex is -1 only when CategoryList is empty, and the combo then has no
            // selection.
            this.ComboCategory.SelectedIndex = categoryIndex;

            int evaluation = CommonUtil.GetAsInt("FaceImageEvaluation");
            if (evaluation == 1)
            {
                if (evaluation == 1 && this.evaluation)
                {
                    // The face given on opening is evaluated once when the window loads. imgSrc is
                    // preferred, and the dialog downloads from uri itself otherwise.
                    if (this.imgSrc != null)
                    {
                        UCRegistFaceImageEvaluation dialog = new UCRegistFaceImageEvaluation();
                        dialog.imgSrc = this.imgSrc;
                        dialog.initializeWindow();
                        dialog.Owner = this;
                        dialog.ShowDialog();
                        // The eye data of the face given on opening goes to slot registFaces,
                        // where that face was placed.
                        eye[registFaces].Copy(dialog.eye);
                    }
                    else if (this.uri != "")
                    {
                        UCRegistFaceImageEvaluation dialog = new UCRegistFaceImageEvaluation();
                        dialog.uri = this.uri;
                        dialog.initializeWindow();
                        dialog.Owner = this;
                        dialog.ShowDialog();
                        eye[registFaces].Copy(dialog.eye);
                    }
                }
            }
        }

        private void ucDateTimeContainWindow_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // The WinForms host and its bitmap are released when the window closes, on every
                // close path.
                dialogTB.Clear();
                if (picBox.Image != null)
                {
                    picBox.Image.Dispose();
                }
                picBox.Image = null;
                imageWindowsFormsHost.Child = null;
                imageWindowsFormsHost.Dispose();
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
            }
        }

        /// <summary>
        /// Writes the image to the temp JPEG folder for the new PersonData and returns the file's
        /// URI text. The placeholder resource path comes back when no folder is configured or
        /// saving fails.
        /// </summary>
        private String SaveAsTempJpeg(BitmapImage bi)
        {
            String uri = "/CALRIVEX.control.GUI.FMPanel.FaceMatching;Component/Resources/gender_unknown_2.png";
            try
            {
                String strDir = CommonUtil.GetTempJpegFolder();
                if (!String.IsNullOrEmpty(strDir))
                {
                    if (!Directory.Exists(strDir)) Directory.CreateDirectory(strDir);

                    var encoder = new JpegBitmapEncoder();
                    var guid = Guid.NewGuid();
                    // The UTC timestamp plus a GUID keeps the names unique. The resource path is
                    // returned if saving fails or no folder is configured.
                    var filePath = strDir + DateTime.UtcNow.ToString("yyyyMMddHHmmss") + guid + ".jpg";
                    encoder.Frames.Add(BitmapFrame.Create(bi));
                    using (Stream stream = new FileStream(filePath, FileMode.Create))
                    {
                        encoder.Save(stream);
                    }

                    // Uri turns the absolute path into a file URI string, which PersonData
                    // receives as the image location.
                    uri = new Uri(filePath).ToString();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("### SaveAsTempJpeg(): Exception=" + ex.Message);
            }
            return uri;
        }
    }

}
