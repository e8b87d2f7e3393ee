/*
 * Reads command-line switches and picks the culture from registry settings. It then loads category
 * names from a temp file, sets the broker, parameter and token state, and asks the server for its
 * version and area support. With that it shows one of three windows: the registered-face list,
 * face selection, or face registration. The process exit code comes from the window's resOpe or
 * from fixed codes. Two static helpers read and write face images, either as plain image files or
 * as DES-encrypted JPEG files that share one key and IV.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO;
using PersonRegist.Properties;
using System.Reflection;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Text;
using System.Threading;
using System.Globalization;

namespace PersonRegist
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Trace.WriteLine("☆ PersonRegist Start: " + e.Args.ToString());

            string protocol = null;
            string host = null;
            int locateX = 0;
            int locateY = 0;

            Boolean isPositionChange = false;
            Boolean isProtocol = false;
            Boolean isHost = false;
            Boolean isClearPos = false;
            Boolean isListFaceFlag = false;
            Boolean isSelectFaceFlag = false;
            Boolean isConvenFlag = false;
            Boolean isFaceFileName = false;
            Boolean isCiphFaceFileName = false;
            Boolean isUri = false;
            Boolean isOutFileName = false;
            Boolean isEditSetting = false;
            Boolean isConvention2000 = false;
            String category_txtName = null;
            String faceFileName = null;
            String newUri = null;
            String ciphFaceFileName = null;
            String outFileName = null;
            String editId = null;
            // A switch such as "-a" sets a pending flag, and the next argument is taken as its
            // value. "-s", "-t" and "-m" take no value. Only the second character is compared, so
            // "-abc" acts like "-a". An argument that is neither a switch nor a pending value is
            // ignored. An empty argument, or "-" alone, makes Substring throw.
            foreach (string args in e.Args)
            {

                if (isProtocol)
                {
                    isProtocol = false;
                    protocol = args;
                }
                else if (isHost)
                {
                    isHost = false;
                    host = args;
                }
                else if (isClearPos)
                {
                    isClearPos = false;
                    isPositionChange = true;
                    // "-l 100,200" gives locateX 100 and locateY 200. A value without a comma, or
                    // with non-numeric parts, throws here.
                    string[] pos = (args.Split(','));
                    locateX = Int32.Parse(pos[0]);
                    locateY = Int32.Parse(pos[1]);
                }
                else if (isConvenFlag)
                {
                    isConvenFlag = false;
                    category_txtName = args;
                }
                else if (isFaceFileName)
                {
                    isFaceFileName = false;
                    // The value is a name relative to the temp folder: "face.jpg" becomes <temp
                    // path>face.jpg. GetTempPath ends with a separator, so plain concatenation is
                    // enough. The "-c" value below is used as given.
                    faceFileName = Path.GetTempPath() + args;
                }
                else if (isCiphFaceFileName)
                {
                    isCiphFaceFileName = false;
                    ciphFaceFileName = args;
                }
                else if (isUri)
                {
                    isUri = false;
                    newUri = args;
                }
                else if (isOutFileName)
                {
                    isOutFileName = false;
                    outFileName = args;
                }
                else if (isEditSetting)
                {
                    isEditSetting = false;
                    editId = args;
                }
                else
                {
                    // This branch is reached only when no value is pending, so a value that itself
                    // starts with "-" is taken as a value and not as a switch.
                    if (args.Substring(0, 1) == "-")
                    {
                        if (args.Substring(1, 1) == "a")
                        {
                            isProtocol = true;
                        }
                        else if (args.Substring(1, 1) == "p")
                        {
                            isHost = true;
                        }
                        else if (args.Substring(1, 1) == "l")
                        {
                            isClearPos = true;
                        }
                        else if (args.Substring(1, 1) == "d")
                        {
                            isConvenFlag = true;
                        }
                        else if (args.Substring(1, 1) == "s")
                        {
                            isListFaceFlag = true;
                        }
                        else if (args.Substring(1, 1) == "t")
                        {
                            isSelectFaceFlag = true;
                        }
                        else if (args.Substring(1, 1) == "f")
                        {
                            isFaceFileName = true;
                        }
                        else if (args.Substring(1, 1) == "c")
                        {
                            isCiphFaceFileName = true;
                        }
                        else if (args.Substring(1, 1) == "u")
                        {
                            isUri = true;
                        }
                        else if (args.Substring(1, 1) == "o")
                        {
                            isOutFileName = true;
                        }
                        else if (args.Substring(1, 1) == "i")
                        {
                            isEditSetting = true;
                        }
                        else if (args.Substring(1, 1) == "m")
                        {
                            isConvention2000 = true;
                        }

                    }
                }
            }

            //プロトコルがnullなら終了
            if (protocol == null)
            {
                // "-a" is the only required switch. Without it the process ends with code -3
                // before any registry or server access.
                this.Shutdown(-3);
                return;
            }

            ClsRegAccess clsRegAccess ;
            // "-m" selects ASM200 mode in place of CALRIVEX.
            if(isConvention2000){
                clsRegAccess = new ClsRegAccess(ASM.ASM200);
            }else{
                clsRegAccess = new ClsRegAccess(ASM.CALRIVEX);
            }
            

            int baseMonth, baseDay, myPath;
            string regLang;
            clsRegAccess.getSystem(out regLang, out myPath, out baseMonth, out baseDay);

            // The culture name read from the registry must be one CultureInfo accepts, or this
            // constructor throws.
            CultureInfo ci = new CultureInfo(regLang);
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;

            // Categories always come from the fixed file category.txt in the temp folder.
            SetCategory(Path.GetTempPath() + "category.txt");

            //ブローカーサーバ情報設定
            XmlConfig.SetBrokerNode(protocol, host);

            //パラメータ管理情報更新
            ParameterInfo.FixInitialize();

            // トークン情報設定
            JsonUtil.SetCheckKey(protocol);

            CommonUtil.SetAsInt(category_txtName);

            // Server version and areas, as UCFaceSelectList decides them (interface 2 or later with
            // unregistered-person detection).
            XmlConfig.ServerInfo broker = XmlConfig.GetBrokerNode();
            // Area support needs both checks. Because && short-circuits, GetServerUnRegist is
            // called only when GetServerInfo returns 2 or more. When support is off, allarea stays
            // null.
            CommonUtil.FMUnitVersion = CommonUtil.GetServerVersion(broker.IpAddr, broker.Port);
            bool areaenable = CommonUtil.GetServerInfo(broker.IpAddr, broker.Port) >= 2f
                && CommonUtil.GetServerUnRegist(broker.IpAddr, broker.Port, CommonUtil.FMUnitVersion);
            List<SaveArea> allarea = areaenable ? CommonUtil.GetAreaInfo(broker.IpAddr, broker.Port) : null;

            // If both "-s" and "-t" are given, the list window wins. Only a run with neither flag
            // reaches the registration window.
            if (isListFaceFlag)
            {
                // 登録対象一覧画面
                UCListRegisterdFaceWindow window = new UCListRegisterdFaceWindow(areaenable, allarea);
                window.SetCulture(myPath);
                window.SetDayFormat(baseMonth, baseDay);
                window.Topmost = true;
                // ロケーション指定が指定された場合
                if (isPositionChange == true)
                {
                    // Manual placement lets Left and Top take effect whatever startup location the
                    // window otherwise uses.
                    window.WindowStartupLocation = WindowStartupLocation.Manual;
                    window.Left = locateX;
                    window.Top = locateY;
                }

                window.ShowDialog();

            }
            else if (isSelectFaceFlag)
            {
                // 顔画像選択画面
                UCFaceSelectWindow window = new UCFaceSelectWindow(false, areaenable, allarea,
                    CommonUtil.GetAsInt("FaceMatchingSimilarityVisible") != 0,
                    faceFileName != null || ciphFaceFileName != null || newUri != null);
                window.Topmost = true;
                window.SetCulture(myPath);
                window.SetDayFormat(baseMonth, baseDay);
                window.newUri = newUri;
                window.ciphFaceFileName = ciphFaceFileName;
                window.faceFileName = faceFileName;
                window.outFileName = outFileName;
                // ロケーション指定が指定された場合
                if (isPositionChange == true)
                {
                    window.WindowStartupLocation = WindowStartupLocation.Manual;
                    window.Left = locateX;
                    window.Top = locateY;
                }

                window.ShowDialog();
                App.Current.Shutdown(window.resOpe);
            }
            else
            {
                // 顔画像登録画面
                UCRegistFaceImage window = new UCRegistFaceImage();
                window.Topmost = true;

                window.faceFileName = faceFileName;
                window.outFileName = outFileName;

                // With no "-f", "-c" or "-u", the screen opens for file input: FILE_NEW, or
                // FILE_ADD when "-i" gave an edit id. Otherwise it opens as DISP_NEW or DISP_ADD.
                // For example, "-c x.dat -i 42" gives DISP_ADD with the decrypted image.
                if (faceFileName == null && ciphFaceFileName == null && newUri == null)
                {
                    if (editId == null)
                    {
                        window.screenClass = UCRegistFaceImage.REGIST_CLASS.FILE_NEW;
                    }
                    else
                    {
                        window.screenClass = UCRegistFaceImage.REGIST_CLASS.FILE_ADD;
                    }
                }
                else
                {
                    if (editId == null)
                    {
                        window.screenClass = UCRegistFaceImage.REGIST_CLASS.DISP_NEW;
                    }
                    else
                    {
                        window.screenClass = UCRegistFaceImage.REGIST_CLASS.DISP_ADD;
                    }

                    // When several image sources are given, the encrypted file wins over the URI,
                    // and the URI wins over the plain face file.
                    if (ciphFaceFileName != null)
                    {
                        ImageSource imgSrc = CipherFaceFileRead(ciphFaceFileName, true);
                        window.imgSrc = imgSrc;
                    }
                    else if (newUri != null)
                    {
                        window.uri = newUri;
                    }
                    else
                    {
                        // Both other sources are null here, so faceFileName is the one that was
                        // set.
                        ImageSource imgSrc = CipherFaceFileRead(faceFileName, false);
                        window.imgSrc = imgSrc;
                    }
                }
                window.personData = new PersonData();
                // editId stays null for a new registration.
                window.personData.rt_alarm_matching_info_id = editId;


                // The limit check reads registFaces after initializeWindow.
                window.initializeWindow();

                //情報取得時に超過したらメッセージで終了
                if (window.registFaces >= UCRegistFaceImage.MAX_FACE_REGIST)
                {
                    UCDialog dialog = new UCDialog();
                    dialog.Topmost = true;
                    dialog.AddMessage(PersonRegist.Properties.Resources.STR_03_035, false);
                    dialog.AddMessage(PersonRegist.Properties.Resources.STR_03_036, false);
                    dialog.SetBtnName(PersonRegist.Properties.Resources.STR_03_037);
                    dialog.ShowDialog();
                    //処理断念して終了
                    App.Current.Shutdown(-1);
                    return;
                }

                // ロケーション指定が指定された場合
                if (isPositionChange == true)
                {
                    window.WindowStartupLocation = WindowStartupLocation.Manual;
                    window.Left = locateX;
                    window.Top = locateY;
                }
                window.ShowDialog();

                App.Current.Shutdown(window.resOpe);
            }
            App.Current.Shutdown(1);
        }


        /// <summary>
        /// The plain path returns null on any read error. The encrypted path has no catch, so a
        /// missing file or bad ciphertext throws to the caller.
        /// </summary>
        public static ImageSource CipherFaceFileRead(string fileName, Boolean bCipher)
        {
            if (!bCipher)
            {
                try
                {
                    //まず対立を外さないと、場合によって写真を読み込むことができないケースがある（メモリストリームだとうまくできたけど、、）
                    Thread.Sleep(100);
                    var image = new BitmapImage();
                    var fs = File.OpenRead(fileName);
                    image.BeginInit();
                    // OnLoad decodes the whole stream during EndInit, so closing fs afterwards
                    // leaves the image intact. Freeze makes the image usable from other threads.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = fs;
                    image.EndInit();
                    image.Freeze();
                    fs.Close();
                    return image;
                }
                catch (Exception e)
                {
                    Trace.WriteLine("☆ App File Read Error Plane:" + fileName + " " + e.Message);
                }
                return null;
            }
            else
            {
                FileStream fin = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                byte[] bin = new byte[fin.Length];
                fin.Read(bin, 0, (int)fin.Length);
                fin.Close();

                // The key and IV match those in CipherFaceFileWrite, so a file written there reads
                // back here.
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] desKey = new byte[]{ 0x01, 0x23, 0x45, 0x67, 0x89, 0xab, 0xcd, 0xef };
                des.Key = desKey;
                byte[] desIV = new byte[]{ 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };
                des.IV = desIV;
                ICryptoTransform encryptor = des.CreateDecryptor();
                // DESCryptoServiceProvider defaults to CBC with PKCS7 padding, and
                // TransformFinalBlock strips that padding. Wrong data or a wrong key throws
                // CryptographicException.
                byte[] encrypted = encryptor.TransformFinalBlock(bin, 0, bin.Length);

                //先ずメモリストリーム
                MemoryStream ms = new MemoryStream();
                ms.Write(encrypted, 0, encrypted.Length);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();
                // Closing the stream is possible because the OnLoad cache already holds the
                // decoded pixels. Unlike the plain path, this image is not frozen.
                ms.Close();
                return image;
            }
        }

        /// <summary>
        /// The bitmap is re-encoded as JPEG with default encoder settings, so each save is lossy.
        /// FileMode.Create overwrites an existing file.
        /// </summary>
        public static void CipherFaceFileWrite(string fileName, BitmapImage bmp)
        {
            MemoryStream ms = new MemoryStream();
            BitmapEncoder encorder = new JpegBitmapEncoder();
            encorder.Frames.Add(BitmapFrame.Create(bmp));
            encorder.Save(ms);
            // The stream is rewound after Save, because Read starts at the current position, which
            // Save left at the end.
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            int length = (int)ms.Length;
            byte[] buffer = new byte[length];
            ms.Read(buffer, 0, length);
            ms.Close();

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] desKey = new byte[] {0x01,0x23,0x45,0x67,0x89,0xab,0xcd,0xef};
            des.Key = desKey;
            byte[] desIV = new byte[] {0x12,0x34,0x56,0x78,0x90,0xab,0xcd,0xef};
            des.IV = desIV;
            ICryptoTransform encryptor = des.CreateEncryptor();
            // Padding makes the output longer than the JPEG: a 1000-byte JPEG becomes 1000 bytes
            // plus padding up to the next multiple of 8, which is 1008 bytes.
            byte[] encrypted = encryptor.TransformFinalBlock(buffer, 0, buffer.Length);

            FileStream fout = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            fout.Write(encrypted, 0, encrypted.Length);
            fout.Close();

        }

        /// <summary>
        /// Keys start at 1 and follow line order. At most 10 lines are read, and reading stops at
        /// the first empty line or end of file. A file with lines "A", "B", "" gives {1: A, 2: B}.
        /// An empty file gives an empty list and not the defaults. A missing or unreadable file
        /// gives the three defaults.
        /// </summary>
        private void SetCategory(string fileName){
            //カテゴリリスト取得
            System.Collections.Generic.SortedList<int, string> category_list = new SortedList<int, string>();
            if (String.IsNullOrEmpty(fileName))
            {
                category_list.Add(1, "最重要");
                category_list.Add(2, "重要");
                category_list.Add(3, "注意");
            }
            else
            {
                try
                {
                    using (StreamReader sr = new StreamReader(fileName, Encoding.UTF8))
                    {
                        string line;
                        for (int i = 1; i <= 10; i++)
                        {
                            line = sr.ReadLine();
                            if (String.IsNullOrEmpty(line)) break;
                            category_list.Add(i, line);
                        }
                    }
                }
                catch
                {
                    category_list.Add(1, "最重要");
                    category_list.Add(2, "重要");
                    category_list.Add(3, "注意");
                }
            }
            // The list is published through the static CommonUtil.CategoryList for the windows to
            // read.
            CommonUtil.CategoryList = category_list;
        }
    }
}
