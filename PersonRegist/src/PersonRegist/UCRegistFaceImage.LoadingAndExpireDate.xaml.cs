/*
 * Builds the registration window's controls in code and wires their event handlers, then handles
 * loading a face image from a JPEG file, the window's load and close steps, the expiry-date
 * controls, saving a bitmap as a temporary JPEG and choosing areas. FaceLoad reads the chosen file
 * into a frozen bitmap and checks its size. It then resets the screen to a new display
 * registration and writes the image into the slot at registFaces in the list arrays. When the
 * FaceImageEvaluation setting is 1, both FaceLoad and the Loaded handler run the evaluation window
 * and copy its eye result into eye[registFaces]. Fields such as registFaces, setarea and the flags
 * are shared state that these handlers read and update.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Microsoft.CSharp.RuntimeBinder;

namespace PersonRegist
{
    /// <summary>
    /// UCRegistFaceImage.xaml の相互作用ロジック
    /// </summary>
    public partial class UCRegistFaceImage : ucDateTimeContainWindow
    {
        public static readonly int MAX_FACE_REGIST = 10;

        /// <summary>
        /// Controls created and wired in InitializeComponent; grid1 becomes the window's Content.
        /// </summary>
        internal Grid grid1;
        internal Canvas canvas1;
        internal TextBox dialogTB;
        internal Button dialogButton;
        internal TextBlock textBlock15;
        internal TextBlock textBlock1;
        internal TextBox lastNameTB;
        internal TextBox firstNameTB;
        internal TextBox ageTB;
        internal RadioButton genderRB1;
        internal RadioButton genderRB2;
        internal RadioButton genderRB3;
        internal TextBox remarksTB;
        internal ComboBox ComboCategory;
        internal TextBlock textBlock7;
        internal TextBlock textBlock8;
        internal TextBlock textBlock9;
        internal TextBlock textBlock10;
        internal TextBlock textBlock11;
        internal TextBlock textBlock12;
        internal TextBlock textBlock13;
        internal TextBlock textBlock14;
        internal TextBlock textBlock16;
        internal TextBlock textBlock17;
        internal UCSliderbar uc_Sliderbar;
        internal Grid panelExpireDate;
        internal CheckBox checkboxExpireDate;
        internal UCCalendorControl calendorExpireDate;
        internal RadioButton radioDeleteTypeDisable;
        internal RadioButton radioDeleteTypeDelete;
        internal Button areaButton;
        internal Canvas imageCanvas;
        internal Border border1;
        /// <summary>
        /// Hosts the Windows Forms picBox inside WPF; both are released in the Closing handler.
        /// </summary>
        internal System.Windows.Forms.Integration.WindowsFormsHost imageWindowsFormsHost;
        internal System.Windows.Forms.PictureBox picBox;
        internal ListBox pictureList;
        internal Button faceAddButton;
        internal Border previewBorder;
        internal Image previewImage;
        internal CheckBox chk_Disp;
        internal ListBox registList;
        internal Grid grid3;
        internal Button okButton;
        internal Button cancelButton;
        internal Button clearButton;

        /// <summary>
        /// 画面部品の生成とイベントの関連付け
        /// </summary>
        public void InitializeComponent()
        {
            grid1 = new Grid();
            canvas1 = new Canvas();

            dialogTB = new TextBox();
            dialogTB.PreviewDragOver += textBox1_PreviewDragOver;
            dialogTB.Drop += textBox1_Drop;

            dialogButton = new Button();
            dialogButton.Click += button1_Click;

            textBlock15 = new TextBlock();
            textBlock1 = new TextBlock();
            lastNameTB = new TextBox();
            firstNameTB = new TextBox();

            ageTB = new TextBox();
            ageTB.AddHandler(CommandManager.PreviewExecutedEvent, new ExecutedRoutedEventHandler(textBox_PreviewExecuted));
            ageTB.TextChanged += ageTB_TextChanged;
            ageTB.KeyDown += ageTB_KeyDown;

            genderRB1 = new RadioButton();
            genderRB2 = new RadioButton();
            genderRB3 = new RadioButton();
            remarksTB = new TextBox();
            ComboCategory = new ComboBox();
            textBlock7 = new TextBlock();
            textBlock8 = new TextBlock();
            textBlock9 = new TextBlock();
            textBlock10 = new TextBlock();
            textBlock11 = new TextBlock();
            textBlock12 = new TextBlock();
            textBlock13 = new TextBlock();
            textBlock14 = new TextBlock();
            textBlock16 = new TextBlock();
            textBlock17 = new TextBlock();
            uc_Sliderbar = new UCSliderbar();
            panelExpireDate = new Grid();

            checkboxExpireDate = new CheckBox();
            checkboxExpireDate.Checked += checkboxExpireDate_Checked;
            checkboxExpireDate.Unchecked += checkboxExpireDate_Unchecked;

            calendorExpireDate = new UCCalendorControl();
            radioDeleteTypeDisable = new RadioButton();
            radioDeleteTypeDelete = new RadioButton();

            areaButton = new Button();
            areaButton.Click += areaButton_Click;

            imageCanvas = new Canvas();
            border1 = new Border();

            imageWindowsFormsHost = new System.Windows.Forms.Integration.WindowsFormsHost();
            picBox = new System.Windows.Forms.PictureBox();
            imageWindowsFormsHost.Child = picBox;

            pictureList = new ListBox();
            pictureList.SelectionChanged += pictureList_SelectionChanged;

            faceAddButton = new Button();
            faceAddButton.Click += faceAddButton_Click;

            previewBorder = new Border();
            previewImage = new Image();
            chk_Disp = new CheckBox();

            registList = new ListBox();
            registList.SelectionChanged += registList_SelectionChanged;

            grid3 = new Grid();

            okButton = new Button();
            okButton.Click += okButton_Click;

            cancelButton = new Button();
            cancelButton.Click += cancelButton_Click;

            clearButton = new Button();
            clearButton.Click += clearButton_Click;

            Content = grid1;
        }

        /// <summary>
        /// 画像を登録ボタンクリックイベント
        /// </summary>
        private void FaceLoad(object sender, RoutedEventArgs e)
        {
            // Loading is refused when the selected list row lies past registFaces, the slot this
            // method fills; an equal index is allowed.
            if (registListSelectedIndex > registFaces)
            {
                return;
            }
            // Any failure, including a file that cannot be opened or decoded, goes to
            // ExceptionAfterProc and marks the event handled.
            try
            {
                //■画像ファイルを参照
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.FileName = "";                                      //ファイル名
                String filter = "Images(*.jpg;*.jpeg)|*.jpg;*.jpeg";    //拡張子フィルタ
                dlg.Filter = filter;                                    //フィルタの追加
                dlg.DefaultExt = filter;                                //拡張子自動補完
                //OpenFileDialogを表示
                bool? result = dlg.ShowDialog();

                //登録する顔画像の選択
                if (result == true)
                {
                    //■画像ファイルを表示
                    BitmapImage image = new BitmapImage();
                    FileStream stream = File.OpenRead(dlg.FileName);
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;   //直ちにイメージをロードし、Streamの参照を切る
                    image.StreamSource = stream;
                    image.EndInit();
                    image.Freeze(); //クロススレッドで扱う為にFreezeしておく
                    // Closing here works only because OnLoad caching decoded everything during
                    // EndInit; with deferred loading the bitmap would read from a closed stream.
                    stream.Close();

                    //■顔画像のサイズチェック
                    int width = image.PixelWidth;
                    // Example: 240x240 passes; 250x250 fails because 250 % 4 is 2; 484x484 fails
                    // for exceeding 480; 240x320 fails because width and height differ.
                    int height = image.PixelHeight;
                    //指定された画像ファイルの顔画像登録サイズ(幅,高さ)は、
                    //   幅と高さが同一、サイズが幅４の倍数、サイズが１～４８０ピクセルの範囲とあります。
                    if ((width != height) || ((width % 4) != 0) || width > 480)
                    {
                        // On rejection a modal message owned by this window is shown and no state
                        // is changed.
                        UCDialog dialog = new UCDialog();
                        dialog.AddMessage(PersonRegist.Properties.Resources.STR_03_007,false);
                        dialog.SetBtnName(PersonRegist.Properties.Resources.STR_01_045);
                        dialog.Owner = this;
                        dialog.ShowDialog();
                        return;
                    }

                    //初期化
                    initializesStatus(UCRegistFaceImage.REGIST_CLASS.DISP_NEW);

                    //■先行登録以外（顔画像が全て登録されていない）の場合 -> メイン画面の顔画像に表示
                    if (registFaces == mainFaceIndex)
                    {
                        // Only when the slot being filled is the main face slot does the image
                        // also go to the large preview with a white 2-pixel frame, and its list
                        // border turns blue instead of lime.
                        previewImage.Source = image;

                        //枠線（外枠）表示
                        previewBorder.BorderBrush = Brushes.White;
                        previewBorder.BorderThickness = new Thickness(2);

                        //一覧表示の枠色変更
                        registListBorders[registFaces].BorderBrush = Brushes.Blue;
                    }
                    else
                    {
                        //一覧表示の枠色変更
                        registListBorders[registFaces].BorderBrush = Brushes.Lime;
                    }

                    //一覧表示情報
                    registListImages[registFaces].Source = image;

                    //顔画像一致パネルに送信するID
                    rtAlarmMatchingInfoId[registFaces] = null;

                    //一覧表示のコンテキストメニュー表示
                    registListBorders[registFaces].ContextMenu = cmenuNewFace;

                    // With the setting at 1 the evaluation window runs modally on the new image;
                    // any other value skips it and leaves eye untouched.
                    int faceImageEvaluation = CommonUtil.GetAsInt("FaceImageEvaluation");
                    if( faceImageEvaluation == 1 )
                    {
                        UCRegistFaceImageEvaluation win = new UCRegistFaceImageEvaluation();
                        win.imgSrc = image;
                        win.LangType = LangType;
                        win.initializeWindow();
                        win.Owner = this;
                        win.ShowDialog();
                        eye[registFaces].Copy(win.eye);
                    }

                    // These flags are set only after the image is placed, so a cancelled file
                    // dialog or a rejected size leaves them as they were.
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

        /// <summary>
        /// UCRegistFaceImage 画面ロード
        /// </summary>
        private void ucDateTimeContainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Restores the category selection from categoryIndex when the window loads.
            ComboCategory.SelectedIndex = this.categoryIndex;

            //目位置の初期表示
            int faceImageEvaluation = CommonUtil.GetAsInt("FaceImageEvaluation");
            if( faceImageEvaluation == 1 )
            {
                // Eye-position evaluation runs only when the setting is 1 and evaluation is true.
                if( evaluation )
                {
                    Rect r;
                    if (this.facePosStr != null)
                    {
                        // facePosStr must hold four comma-separated integers, e.g. "10,20,100,100"
                        // gives a Rect at (10,20) sized 100x100; int.Parse throws on anything else
                        // and this handler has no catch.
                        string[] pos = this.facePosStr.Split(new[] { ',' });
                        r = new Rect(int.Parse(pos[0]), int.Parse(pos[1]), int.Parse(pos[2]), int.Parse(pos[3]));
                    }
                    else
                    {
                        // Without a stored position an empty Rect at 0,0 with zero size is passed.
                        r = new Rect();
                    }

                    // An in-memory image takes priority over uri, and only this branch passes the
                    // face rectangle to the window.
                    if( imgSrc != null )
                    {
                        UCRegistFaceImageEvaluation win = new UCRegistFaceImageEvaluation();
                        win.imgSrc = imgSrc;
                        win.EyesPoint = EyesPoint;
                        win.face = r;
                        win.LangType = LangType;
                        win.initializeWindow();
                        win.Owner = this;
                        // Topmost is cleared first so the modal evaluation window is not kept
                        // behind this one.
                        if (Topmost == true) Topmost = false;
                        win.ShowDialog();
                        eye[registFaces].Copy(win.eye);
                    }
                    else if ( uri != "" )
                    {
                        UCRegistFaceImageEvaluation win = new UCRegistFaceImageEvaluation();
                        win.uri = uri;
                        win.EyesPoint = EyesPoint;
                        win.LangType = LangType;
                        win.initializeWindow();
                        win.Owner = this;
                        if (Topmost == true) Topmost = false;
                        win.ShowDialog();
                        eye[registFaces].Copy(win.eye);
                    }
                }
            }
        }

        /// <summary>
        /// UCRegistFaceImage 画面クローズ
        /// </summary>
        private void ucDateTimeContainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //ここでdialogTBのNULLを代入すると、エラーが発生する（Calendar画面で、「×」ボタンを押下時）
                dialogTB.Clear();
                // The displayed bitmap is disposed before the host is torn down so its resources
                // are released with the window.
                if (picBox.Image != null)
                {
                    //画像表示用のPictureBoxがdispose出来ないケースがある。あらかじめ登録してある画像は、外部ファイルの場合があるから。
                    picBox.Image.Dispose();
                }
                picBox.Image = null;

                imageWindowsFormsHost.Child = null;
                imageWindowsFormsHost.Dispose();
            }
            catch (Exception ex)
            {
                // Errors here are reported but do not stop the window from closing, since e.Cancel
                // is never set.
                ExceptionAfterProc.AfterProc(ex);
            }

        }

        /// <summary>
        /// BitmapImage を一時ディレクトリにファイル保存して File URI を返す
        /// </summary>
        private string SaveAsTempJpeg(BitmapImage bi)
        {
            // Fallback returned when no temp folder is configured or any step fails: a pack-style
            // resource path rather than a file URI.
            string tempURI = "/PersonRegist;component/Resources/gender_unknown_2.png";
            try
            {
                string tempDir = CommonUtil.GetTempJpegFolder();
                if (!string.IsNullOrEmpty(tempDir))
                {
                    if (!Directory.Exists(tempDir))
                    {
                        Directory.CreateDirectory(tempDir);     //まだディレクトリが無い場合は作る。
                    }

                    //画像ファイルに保存するため、JpegBitmapEncoder オブジェクトを生成
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();

                    Guid guid = System.Guid.NewGuid();
                    // Name is a 14-digit yyyyMMddHHmmss UTC stamp followed by a new GUID; tempDir
                    // is joined without adding a separator, so it needs its own trailing one.
                    string tempImageName = tempDir + DateTime.UtcNow.ToString("yyyyMMddHHmmss") + guid.ToString() + ".jpg";

                    encoder.Frames.Add(BitmapFrame.Create(bi));

                    // FileMode.Create overwrites an existing file of that name; the GUID keeps
                    // names distinct.
                    using (System.IO.FileStream fs = new System.IO.FileStream(tempImageName, System.IO.FileMode.Create))
                    {
                        encoder.Save(fs);
                    }

                    //一時ファイルのURIを返す
                    tempURI = new Uri(tempImageName).ToString();
                }
            }
            catch (Exception)
            {
                //NOP
            }

            return tempURI;
        }

        private void checkboxExpireDate_Checked(object sender, RoutedEventArgs e)
        {
            // Ignored until the window is initialized, so events raised while controls are being
            // set up change nothing.
            if (this.IsInitialized)
            {
                calendorExpireDate.IsEnabled = true;
                radioDeleteTypeDelete.IsEnabled = true;
                radioDeleteTypeDisable.IsEnabled = true;
            }
        }

        /// <summary>
        /// Mirrors the Checked handler: the calendar and both delete-type radios are enabled only
        /// while the expiry checkbox is checked.
        /// </summary>
        private void checkboxExpireDate_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.IsInitialized)
            {
                calendorExpireDate.IsEnabled = false;
                radioDeleteTypeDelete.IsEnabled = false;
                radioDeleteTypeDisable.IsEnabled = false;
            }
        }

        /// <summary>
        /// Hides the base method with new, so a call through a base-class reference skips the
        /// expiry calendar; this version applies the same day and time formats to
        /// calendorExpireDate as well.
        /// </summary>
        public new void SetDayFormat(int dayType, int timeType)
        {
            base.SetDayFormat(dayType, timeType);
            calendorExpireDate.SetDayFormat(dayType, timeType);
        }
        
        // エリアの設定ボタンクリック
        private void areaButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog receives every area and the current selection.
                UCAreaSelectWindow dialog = new UCAreaSelectWindow(allarea, this.setarea);
                dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                dialog.Owner = this;
                // For new registrations, whether from file or display, all areas start switched
                // on.
                if (this.screenClass == REGIST_CLASS.FILE_NEW || this.screenClass == REGIST_CLASS.DISP_NEW)
                {
            		dialog.InitAllAreaOn();
                }
                dialog.ShowDialog();
                // Only a resOpe of 1 adopts the chosen list and marks the areas as changed; any
                // other result keeps setarea unchanged.
                if( dialog.resOpe == 1 )
                {
                    this.setarea = dialog.setarealist;
                    this._changeAreaFlag = true;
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
