/*
 * Sets up and fills the face registration window. The constructor builds the fixed picture and
 * registration slots, the sensitivity slider, the context menus chosen by configuration and the
 * category list. The caller then sets screenClass, imgSrc or uri and personData, and calls
 * initializeWindow, which reads them. initializeWindow decides whether areas are shown, obtains
 * the image and makes it square, allocates the per-slot arrays, fills the slots according to
 * screenClass and sets the expiry controls. The browse button and a drop on the text box both
 * clear s_flg and pass the chosen file to setRegistFaceImage.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

namespace PersonRegist
{
    /// <summary>
    /// The fields, properties, constructor, window set-up and file handlers of the registration
    /// window that the other pieces use. They are taken from the earlier edition of this window
    /// (CALRIVEX\...\FaceMatching\UCRegistFaceImage.xaml.cs) and joined with this edition's areas,
    /// expiry date and face positions.
    /// </summary>
    public partial class UCRegistFaceImage : ucDateTimeContainWindow
    {
        /// <summary>
        /// Both start at -1, meaning no item of registList or pictureList has been chosen yet.
        /// </summary>
        private int registListSelectedIndex = -1;
        private int pictureListIndex = -1;

        /// <summary>
        /// Used both as the dialog's filter and as its DefaultExt.
        /// </summary>
        private const string FileExt = "Images(*.jpg;*.png;*.bmp)|*.jpg;*.png;*.bmp";
        private const int MinPictureNum = 5;
        private const int MCT_MAX_DETECT_NUM = 256;
        /// <summary>
        /// Pixel edge of each slot in pictureList and in registList.
        /// </summary>
        private const int FACE_LIST_SIZE = 88;
        private const int FACE_REGIST_SIZE = 88;

        private int dataCnt;

        /// <summary>
        /// 登録からのと詳細からの判分
        /// </summary>
        private bool s_flg;
        private ImageSource[] images;
        private Border[] borders;
        private Rect[] detectFacePoses;
        /// <summary>
        /// registListImages and registListBorders are parallel arrays: index i of both is the same
        /// registList slot. The constructor fills them once, for MAX_FACE_REGIST slots.
        /// </summary>
        private Image[] registListImages;
        private Border[] registListBorders;
        private BitmapImage[] initRegImage;

        /// <summary>
        /// Per-slot arrays sized MAX_FACE_REGIST in initializeWindow. A new, unsaved face has a
        /// null entry here and bEyeRegist false in eye. The org arrays are allocated alongside
        /// them.
        /// </summary>
        private string[] rtAlarmMatchingInfoId;
        private string[] orgRtAlarmMatchingInfoId;
        public string newRtAlarmMatchingInfoId;

        /// <summary>
        /// Count of faces already stored for the person. In DISP_NEW it stays 0 while the new face
        /// sits in slot 0, and in the detail path the new face goes into slot registFaces.
        /// </summary>
        public int registFaces;
        private int orgRegistFaces;
        private bool isNewFaceAdd;
        private bool isDetectFace1stTime;

        /// <summary>
        /// The slot that gets the blue border and is shown in the preview.
        /// </summary>
        private int mainFaceIndex;
        private int orgMainFaceIndex;
        private string matchingListId;

        public string faceFileName;
        public string outFileName;
        private List<string> ComboItems = new List<string>();
        private int categoryIndex;
        RegEye[] eye;
        RegEye[] orgEye;
        private ContextMenu cmenu;
        private MenuItem item1;
        private MenuItem item2;
        private ContextMenu cmenuNewFace;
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
        /// Set to true only when the stored display_status is "0".
        /// </summary>
        private bool _defaultDispFlg;
        private string _ageTextBoxText = string.Empty;

        /// <summary>Server interface version (CommonUtil.GetServerInfo) and whether areas are used.</summary>
        private float _ver;
        private bool _unreg;
        /// <summary>All areas of the server, and the areas this person is registered in.</summary>
        private List<SaveArea> allarea;
        /// <summary>
        /// Starts empty. allarea is filled only when areas are used and stays null otherwise.
        /// </summary>
        private List<SaveArea> setarea = new List<SaveArea>();
        private bool _changeAreaFlag;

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
        /// Error of the detail request when resOpe is -1.
        /// </summary>
        public ErrResult eResult
        { get; set; }

        /// <summary>
        /// 既存登録済みの情報を取得する
        /// </summary>
        public PersonData personData
        { get; set; }

        public bool evaluation
        { get; set; }

        public string uri
        { get; set; }

        /// <summary>Eye and mouth points (right x, right y, left x, left y, mouth x, mouth y) handed to the eye-point window.</summary>
        public string[] EyesPoint
        { get; set; }

        /// <summary>Face rectangle "x,y,w,h" handed to the eye-point window.</summary>
        public string facePosStr
        { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCRegistFaceImage()
        {
            try
            {
                //呼び出し
                this.InitializeComponent();
                // Loaded and Closing are wired to the base window's handlers.
                this.Loaded += ucDateTimeContainWindow_Loaded;
                this.Closing += ucDateTimeContainWindow_Closing;

                resOpe = 0;

                // pictureList starts with MinPictureNum empty bordered cells.
                for (int i = 0; i < MinPictureNum; i++)
                {
                    Border border = new Border { Height = FACE_LIST_SIZE, Width = FACE_LIST_SIZE, BorderBrush = System.Windows.Media.Brushes.White, BorderThickness = new Thickness(1), Padding = new Thickness(1) };
                    pictureList.Items.Add(border);
                }

                uc_Sliderbar.SimilaritySlider.Maximum = 2;
                uc_Sliderbar.SliderMaxValue = 2;
                // A configured sensitivity outside the slider range 0..2 falls back to 1.00.
                double b = CommonUtil.GetAsDouble("AlarmSensitivity");
                if (b > uc_Sliderbar.SimilaritySlider.Maximum || b < uc_Sliderbar.SimilaritySlider.Minimum)
                {
                    uc_Sliderbar.SliderSimilarity = "1.00";
                    uc_Sliderbar.SimilaritySlider.Value = 1;
                }
                else
                {
                    // Invariant culture keeps a dot as the decimal separator, so 1.5 shows as
                    // "1.50" on any locale.
                    uc_Sliderbar.SliderSimilarity = b.ToString("0.00", CultureInfo.InvariantCulture);
                    uc_Sliderbar.SimilaritySlider.Value = b;
                }
                previewImage.Stretch = Stretch.Uniform;

                // registList gets exactly MAX_FACE_REGIST slots, each a border holding an empty
                // image. The references are kept so that later code can set the Source and border
                // colour by index.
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
                    this.cmenu = new ContextMenu();
                    this.item1 = new MenuItem();
                    this.item1.Header = Properties.Resources.STR_03_030;
                    this.item1.Click += new RoutedEventHandler(SetMainRegistFace);
                    this.cmenu.Items.Add(this.item1);
                    this.item2 = new MenuItem();
                    this.item2.Header = Properties.Resources.STR_03_031;
                    this.item2.Click += new RoutedEventHandler(DelRegistFace);
                    this.cmenu.Items.Add(this.item2);

                    // cmenu serves stored faces: main face, delete, eye check when
                    // FaceImageEvaluation is non-zero, and save when FaceFileSaveLoad is non-zero.
                    // cmenuNewFace serves the unsaved new face and never has the main or delete
                    // items.
                    if (CommonUtil.GetAsInt("FaceImageEvaluation") != 0)
                    {
                        this.item3 = new MenuItem();
                        this.item3.Header = Properties.Resources.STR_03_038;
                        this.item3.Click += new RoutedEventHandler(EyePosionCheck);
                        this.cmenu.Items.Add(this.item3);
                    }

                    this.cmenuNewFace = new ContextMenu();

                    if (CommonUtil.GetAsInt("FaceImageEvaluation") != 0)
                    {
                        this.itemNew3 = new MenuItem();
                        this.itemNew3.Header = Properties.Resources.STR_03_038;
                        this.itemNew3.Click += new RoutedEventHandler(EyePosionCheck);
                        this.cmenuNewFace.Items.Add(this.itemNew3);
                    }
                    if (CommonUtil.GetAsInt("FaceFileSaveLoad") != 0)
                    {
                        this.itemFaceSave = new MenuItem();
                        this.itemFaceSave.Header = Properties.Resources.STR_03_039;
                        this.itemFaceSave.Click += new RoutedEventHandler(FaceSave);
                        this.cmenu.Items.Add(this.itemFaceSave);

                        this.itemNewFaceSave = new MenuItem();
                        this.itemNewFaceSave.Header = Properties.Resources.STR_03_039;
                        this.itemNewFaceSave.Click += new RoutedEventHandler(FaceSave);
                        this.cmenuNewFace.Items.Add(this.itemNewFaceSave);

                        // cmenuNewArea, which holds only the load item, exists only when
                        // FaceFileSaveLoad is non-zero. initializeWindow assigns it under the same
                        // test, so it is never attached while null.
                        this.cmenuNewArea = new ContextMenu();
                        this.itemNewFaceLoad = new MenuItem();
                        this.itemNewFaceLoad.Header = Properties.Resources.STR_03_040;
                        this.itemNewFaceLoad.Click += new RoutedEventHandler(FaceLoad);
                        this.cmenuNewArea.Items.Add(this.itemNewFaceLoad);
                    }
                }

                evaluation = false;
                uri = "";

                ComboItems = new List<string>();
                // Items follow the sorted order of the category keys, so a combo index is a
                // position in CategoryList, not a key.
                SortedList<int, string> sortedList = CommonUtil.CategoryList;
                foreach (KeyValuePair<int, string> pair in sortedList)
                {
                    ComboItems.Add(pair.Value);
                }
                ComboCategory.ItemsSource = ComboItems;
            }
            catch (Exception exception)
            {
                // Errors here are reported through ExceptionAfterProc and not rethrown, so the
                // window may be left partly built.
                ExceptionAfterProc.AfterProc(exception);
            }
        }

        /// <summary>
        /// ウインドウの初期化
        /// </summary>
        public void initializeWindow()
        {
            // Any failure below is wrapped in FaceMatchingException and rethrown, unlike in the
            // constructor, so the caller must handle it.
            try
            {
                // Areas are used as UCFaceSelectList decides: server interface 2 or later that
                // reports unregistered-person detection.
                XmlConfig.ServerInfo broker = XmlConfig.GetBrokerNode();
                _ver = CommonUtil.GetServerInfo(broker.IpAddr, broker.Port);
                _unreg = CommonUtil.GetServerUnRegist(broker.IpAddr, broker.Port, CommonUtil.FMUnitVersion);
                if (_ver >= 2.0 && _unreg)
                {
                    allarea = CommonUtil.GetAreaInfo(broker.IpAddr, broker.Port);
                    areaButton.Visibility = Visibility.Visible;
                }
                else
                {
                    areaButton.Visibility = Visibility.Collapsed;
                }

                // The image is downloaded only when no imgSrc was given and a uri was set.
                if (imgSrc == null && !string.IsNullOrEmpty(uri))
                {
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
                            // OnLoad decodes the whole stream during EndInit, which lets the
                            // stream be closed right after. Freeze makes the bitmap read-only and
                            // usable from other threads.
                            bi.CacheOption = BitmapCacheOption.OnLoad;
                            bi.StreamSource = memoryStream;
                            bi.EndInit();
                            bi.Freeze();

                            memoryStream.Close();
                        }
                        catch (Exception)
                        {
                            // A failed download or decode leaves imgSrc null, so the squaring step
                            // below is skipped.
                            bi = null;
                        }
                        imgSrc = bi;
                    }
                }
                if (imgSrc != null)
                {
                    int width = ((BitmapSource)imgSrc).PixelWidth;
                    int height = ((BitmapSource)imgSrc).PixelHeight;

                    // 正方形出ない場合や
                    // 径が 480 より大きい場合や
                    // 径が 4 の倍数でない場合
                    if (width != height || width > 480 || width % 4 != 0)
                    {
                        // 最大値を 480 とする
                        int length = Math.Min(width, height);
                        // The square's side is the shorter edge rounded down to a multiple of 4,
                        // cut from the top-left corner. For example, 640×500 gives 500, is cropped
                        // to 500×500 and then decoded at 480×480. A 302×302 image fails the test
                        // because 302 % 4 is 2, and becomes 300×300.
                        length -= length % 4;

                        CroppedBitmap croppedBitmap = new CroppedBitmap();

                        croppedBitmap.BeginInit();
                        croppedBitmap.Source = (BitmapSource)imgSrc;
                        croppedBitmap.SourceRect = new Int32Rect(0, 0, length, length);
                        croppedBitmap.EndInit();

                        if (croppedBitmap.CanFreeze) { croppedBitmap.Freeze(); }

                        // Sides over 480 are scaled down, not cut, by decoding the re-encoded PNG
                        // at the capped size.
                        if (length > 480) length = 480;

                        MemoryStream pngMs = new MemoryStream();
                        PngBitmapEncoder encPng = new PngBitmapEncoder();
                        encPng.Frames.Add(BitmapFrame.Create(croppedBitmap));
                        encPng.Save(pngMs);
                        byte[] pngData = pngMs.ToArray();
                        pngMs.Close();
                        pngMs.Dispose();

                        BitmapImage bi = new BitmapImage();

                        bi.BeginInit();
                        bi.StreamSource = new MemoryStream(pngData);
                        bi.DecodePixelWidth = length;
                        bi.DecodePixelHeight = length;
                        bi.EndInit();

                        if (bi.CanFreeze) { bi.Freeze(); }

                        imgSrc = bi;
                    }
                }
                // The per-slot arrays are rebuilt on every call, so any state from an earlier
                // initialization is discarded.
                orgRtAlarmMatchingInfoId = new string[MAX_FACE_REGIST];
                rtAlarmMatchingInfoId = new string[MAX_FACE_REGIST];
                eye = new RegEye[MAX_FACE_REGIST];
                orgEye = new RegEye[MAX_FACE_REGIST];
                for (int i = 0; i < MAX_FACE_REGIST; i++)
                {
                    eye[i] = new RegEye();
                    orgEye[i] = new RegEye();
                }

                // New registration from an event image. The image takes slot 0 as the main face,
                // registFaces stays 0 because nothing is stored yet, and the file inputs are
                // disabled because the picture is fixed.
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
                    this.dialogButton.IsEnabled = false;
                    this.dialogTB.AllowDrop = false;
                }
                else if (screenClass == REGIST_CLASS.FILE_ADD)
                {
                    if (personData != null)
                    {
                        initRegImage = new BitmapImage[MAX_FACE_REGIST];
                        // initializesPersonDetail must fill initRegImage, registFaces and
                        // mainFaceIndex, because they are read right after it.
                        initializesPersonDetail();
                        isNewFaceAdd = false;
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
                            // A person with no per-slot images gets the single faceImage in slot 0
                            // and is counted as one face.
                            registListImages[0].Source = personData.faceImage;
                            registListBorders[0].ContextMenu = cmenu;
                            registFaces = 1;
                        }
                        if (CommonUtil.GetAsInt("FaceFileSaveLoad") != 0 && registFaces < MAX_FACE_REGIST)
                        {
                            // The first free slot carries the load menu.
                            registListBorders[registFaces].ContextMenu = cmenuNewArea;
                        }

                        registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.Blue;
                        if (initRegImage[mainFaceIndex] != null)
                        {
                            // The preview falls back to faceImage when the main slot has no loaded
                            // image.
                            previewImage.Source = initRegImage[mainFaceIndex];
                        }
                        else
                        {
                            previewImage.Source = personData.faceImage;
                        }
                        previewBorder.BorderBrush = System.Windows.Media.Brushes.White;
                        previewBorder.BorderThickness = new Thickness(2);

                        s_flg = true;
                        SetPersonValues();
                    }
                    //画像変更と画像追加の機能を実装する
                    this.dialogButton.IsEnabled = true;
                    this.dialogTB.AllowDrop = true;
                }
                else if (screenClass == REGIST_CLASS.FILE_NEW)
                {
                    // File-based new registration starts with all slots empty. The face comes
                    // later from the browse button or a dropped file.
                    registFaces = 0;
                    orgRegistFaces = 0;
                    mainFaceIndex = 0;
                    orgMainFaceIndex = 0;
                    isNewFaceAdd = false;
                    rtAlarmMatchingInfoId[0] = null;
                    eye[0].bEyeRegist = false;
                    if (CommonUtil.GetAsInt("FaceFileSaveLoad") != 0)
                    {
                        registListBorders[0].ContextMenu = cmenuNewArea;
                    }
                    evaluation = false;
                    this.dialogButton.IsEnabled = true;
                    this.dialogTB.AllowDrop = true;
                    chk_Disp.IsChecked = false;
                }
                else
                {
                    // Remaining case: adding the event image to a stored person. Stored faces fill
                    // slots 0 to registFaces-1, and the new face goes into slot registFaces.
                    initRegImage = new BitmapImage[MAX_FACE_REGIST];
                    initializesPersonDetail();
                    // If ten faces are already stored, the window returns early and shows no new
                    // face or person data.
                    if (registFaces >= MAX_FACE_REGIST)
                    {
                        return;
                    }

                    isNewFaceAdd = true;
                    for (int i = 0; i < registFaces; i++)
                    {
                        registListImages[i].Source = initRegImage[i];
                        registListBorders[i].ContextMenu = cmenu;
                    }
                    // Lime marks the new face, and the main face is then painted blue. The colours
                    // therefore read blue for the main face, lime for the new one and white for
                    // the rest.
                    registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.Lime;
                    registListImages[registFaces].Source = imgSrc;
                    registListBorders[registFaces].ContextMenu = cmenuNewFace;
                    rtAlarmMatchingInfoId[registFaces] = null;
                    eye[registFaces].bEyeRegist = false;

                    registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.Blue;
                    previewImage.Source = initRegImage[mainFaceIndex];
                    previewBorder.BorderBrush = System.Windows.Media.Brushes.White;
                    previewBorder.BorderThickness = new Thickness(2);

                    s_flg = true;

                    evaluation = true;

                    SetPersonValues();

                    // The picture is the event image, so file selection is turned off, as in
                    // DISP_NEW.
                    this.dialogButton.IsEnabled = false;
                    this.dialogTB.AllowDrop = false;
                }

                // Expiry: a stored one (UTC, yyyy-MM-ddTHH:mm) is shown checked; otherwise the
                // calendar proposes now plus VaridityPeriodHours.
                if (personData != null && !string.IsNullOrEmpty(personData.expireDate))
                {
                    checkboxExpireDate.IsChecked = true;
                    calendorExpireDate.SetDateTime(DateTimeUtil.ConvUTCToLocalDateTime(personData.expireDate));
                    // Only deleteType "2" selects deletion; any other value, including null,
                    // selects disabling.
                    radioDeleteTypeDelete.IsChecked = (personData.deleteType == "2");
                    radioDeleteTypeDisable.IsChecked = (personData.deleteType != "2");
                }
                else
                {
                    checkboxExpireDate.IsChecked = false;
                    // For example, with VaridityPeriodHours at 24, the proposed expiry is this
                    // time tomorrow, shown unchecked.
                    calendorExpireDate.SetDateTime(DateTime.Now.AddHours(CommonUtil.GetAsInt("VaridityPeriodHours")));
                    radioDeleteTypeDisable.IsChecked = true;
                }

                // initializesStatus receives the same screenClass that chose the branch above.
                initializesStatus(screenClass);

                faceAddButton.IsEnabled = false;
            }
            catch (Exception exception)
            {
                throw new FaceMatchingException(exception);
            }
        }

        /// <summary>
        /// Shows the stored person's name, age, sex, remarks, category, display state and
        /// sensitivity (FILE_ADD and DISP_ADD).
        /// </summary>
        private void SetPersonValues()
        {
            char[] charsToTrim = { ' ' };
            // Trailing spaces of the stored name are removed before display.
            firstNameTB.Text = personData.name.TrimEnd(charsToTrim);
            ageTB.Text = personData.age;
            // Sex is matched against the two resource strings; any other value, including an empty
            // one, selects the third option.
            if (personData.sex == Properties.Resources.STR_03_013)
            {
                genderRB1.IsChecked = true;
            }
            else if (personData.sex == Properties.Resources.STR_03_014)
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
            bool isCategoryFound = false;
            int categoryPosition = 0;
            // categoryIndex is the position of the matching name in key order, not its key. For
            // example, with keys 1, 3 and 7 named A, B and C, category C gives 2.
            foreach (KeyValuePair<int, string> pair in sortedList)
            {
                if (pair.Value == personData.category)
                {
                    categoryIndex = categoryPosition;
                    isCategoryFound = true;
                    break;
                }
                categoryPosition++;
            }
            // If the category is not found, the first item stays selected. -1 is used only when
            // the list is empty.
            if ((false == isCategoryFound) && (0 == sortedList.Count))
            {
                categoryIndex = -1;
            }

            // Other display_status values leave chk_Disp and _defaultDispFlg as they were.
            if (personData.display_status == "0")
            {
                chk_Disp.IsChecked = true;
                _defaultDispFlg = true;
            }

            // sensitivity is stored in thousandths; values above 2 are capped to the slider maximum.
            double value = double.Parse(personData.sensitivity, CultureInfo.InvariantCulture) / 1000;
            if (2 < value)
            {
                value = 2;
            }
            uc_Sliderbar.SliderCurrentValue = value;
        }

        /// <summary>
        /// 参照ボタンクリックイベントのコードビハインド 
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // pictureList_SelectionChanged is detached while the dialog is open and the chosen
                // file is handled, then attached again afterwards.
                this.pictureList.SelectionChanged -= new SelectionChangedEventHandler(pictureList_SelectionChanged);
                //画像ファイルの参照
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.FileName = "";
                ofd.Filter = FileExt;
                ofd.DefaultExt = FileExt;
                // A path already in the text box becomes the dialog's starting location.
                if (dialogTB.Text != "")
                {
                    ofd.InitialDirectory = dialogTB.Text;
                }

                Nullable<bool> b = ofd.ShowDialog();

                // ShowDialog returns a nullable bool; only an explicit true loads the file, not
                // cancel or null.
                if (b == true)
                {
                    dialogTB.Clear();
                    dialogTB.Text = ofd.FileName;
                    // s_flg is cleared whenever the picture comes from a file. initializeWindow
                    // sets it to true in the person and event image paths.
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
        private void textBox1_PreviewDragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Only file-drop data gets the copy effect; text and other data are refused.
                if (e.Data.GetData(DataFormats.FileDrop) != null)
                {
                    e.Effects = DragDropEffects.Copy;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                }
                // Marking the event handled keeps the TextBox's own drag handling from replacing
                // the effect chosen here.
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
        private void textBox1_Drop(object sender, DragEventArgs e)
        {
            try
            {
                string[] filePath = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (filePath != null)
                {
                    // Only the first dropped path is examined, and the comparison is exact, so the
                    // extension must be one of these three in lower case. Any other drop leaves
                    // the window unchanged.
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
    }
}
