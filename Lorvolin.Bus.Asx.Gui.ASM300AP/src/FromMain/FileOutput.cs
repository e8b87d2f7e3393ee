/*
 * Exports one POS transaction to a folder the user chose, and the constructor does all of the
 * work. It checks the target folder and its free space, creates a subfolder for this output, then
 * writes an optional thumbnail JPEG, a transaction XML file and an optional copy of the viewer
 * program, and shows a completion message. When movie output is requested, it widens the
 * transaction's time range by the chosen margin and caps it at 100 minutes. It then gets the
 * equipment's download command and opens a modeless DownloadForm that receives that command's
 * progress events. Download_RecMovie fills the download arrays and file collection, which are
 * fields, and hands them to that form.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using WinForms = System.Windows.Forms;

using asDBDataContracts = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// POS出力処理クラス
    /// </summary>
    public class FileOutput
    {
        /// <summary>保存フォルダパス保持用</summary>
        private DirectoryInfo _saveDirectory;

        /// <summary>ダウンロードカメラ情報格納用(取得時に使用)</summary>
        private DOWNLOADCAMERA[] _downloadCamera;

        /// <summary>ダウンロード機器情報格納用(取得時に使用)</summary>
        private DOWNLOADEQUIPMENT[] _downloadEquipment;

        /// <summary>ダウンロードファイル情報格納用(取得時に使用)</summary>
        private Collection<DOWNLOADFILE> _downloadFiles;

        /// <summary>フォルダ作成成功保持用</summary>
        private bool _folderOutputSuccessFlag = false;

        /// <summary>
        /// フォルダ作成成功綱紀
        /// </summary>
        public bool FolderOutputSuccessFlag
        {
            // False until the constructor creates the output subfolder; it stays true even if a
            // later step, such as the viewer copy, ends the constructor early.
            get { return _folderOutputSuccessFlag; }
        }

        /// <summary>ダウンロード用コマンドタイプ</summary>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";

        /// <summary>http用ダウンロード用コマンドタイプ</summary>
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";

        /// <summary>ビューワー＿名称</summary>
        private const string VIEWERNAME = "/ND_Viewer.exe";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dc">出力条件</param>
        /// <param name="retModel">出力対象トランザクションモデル</param>
        /// <param name="outputNumber">出力番号</param>
        /// <param name="videoImage">出力サムネール画像</param>
        /// <param name="eqID">機器ID</param>
        /// <param name="eqName">機器名(機器名)</param>
        /// <param name="camID">カメラID</param>
        /// <param name="camCH">チャンネル番号</param>
        /// <param name="camName">カメラ名(拠点名/機器名-カメラ名)</param>
        /// <param name="storeName">拠点名</param>
        /// <param name="transactionInfo">トランザクションデータ</param>
        /// <param name="memoInfo">メモ情報</param>
        /// <param name="downloadOpen">ダウンロード画面オープン時処理デリゲート</param>
        /// <param name="downloadClosed">ダウンロード画面クローズ時処理デリゲート</param>
        public FileOutput(DialogControl dc,
                            asDBDataContracts.POSSearchResultModel retModel,
                            int outputNumber,
                            Logic.Equipments.VideoImage videoImage,
                            int eqID, string eqName,
                            int camID, int camCH, string camName, string storeName,
                            string transactionInfo, string memoInfo,
                            System.EventHandler downloadOpen,
                            WinForms.FormClosedEventHandler downloadClosed)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, "FileOutput.FileOutput()");

            // This is the parent folder. The output subfolder is created inside it only if the
            // folder exists and has enough free room.
            string path = dc.OutputPath;

            // 端末番号、取引番号、オペレータIDが0パディングされているので
            // 先頭0を除去しつつ、数字以外を置換
            Regex rep = new Regex("[^0-9]");

            //店舗ID(5桁)レジ番号(3桁)取引番号(4桁)オペレータID(4桁)
            string storeID = rep.Replace(retModel.StoreID.PadLeft(5, '0'), "0");
            // Each ID is left-padded with zeros, any non-digit becomes '0', and only the last N
            // characters are kept, so every part has a fixed width. Example: StoreID "12" gives
            // "00012", while "A-123456" becomes "00123456" and is cut to "23456".
            storeID = storeID.Substring(storeID.Length - 5, 5);

            string posID = rep.Replace(retModel.TerminalID.PadLeft(3, '0'), "0");
            // The terminal ID is fixed to three digits the same way, e.g. "7" gives "007".
            posID = posID.Substring(posID.Length - 3, 3);

            string transID = rep.Replace(retModel.TransactionID.PadLeft(4, '0'), "0");
            transID = transID.Substring(transID.Length - 4, 4);

            string operatorID = rep.Replace(retModel.OperatorID.PadLeft(4, '0'), "0");
            operatorID = operatorID.Substring(operatorID.Length - 4, 4);

            // Example: output number 7 with parts "00012", "007", "0345" and "0021" gives
            // "POS_0007_0001200703450021".
            string folderName =
                "POS_" + string.Format("{0:D4}", outputNumber) +
               "_" + storeID + posID + transID + operatorID;

            // 保存先フォルダ指定
            _saveDirectory = new DirectoryInfo(path);

            // If the parent folder is missing, a warning is shown and nothing is written, because
            // the success flag stays false.
            if (_saveDirectory.Exists)
            {
                // 出力先メディアのサイズ取得
                DriveInfo di = path.StartsWith(@"\\") ? null : new DriveInfo(path);
                // 200MB
                int borderSize = 200;

                // A UNC path (starting with \\) gets no DriveInfo and skips this check. Free bytes
                // are converted to MB, and at 200 MB or less a warning naming the limit is shown
                // and no subfolder is created.
                if (di != null && di.AvailableFreeSpace / 1024f / 1024f <= borderSize)
                {
                    APLog.Print("MainAp", APLog.LogLevel.INFO, "FileOutput.FileOutput() Under 200MB");
                    //メッセージボックス表示
                    WinForms.MessageBox.Show(
                     string.Format(MainAPResource.POS_OUTPUT_WRITE_ERROR, borderSize.ToString()),
                     MainAPResource.POS_OUTPUT_ERROR_TITLE,
                     WinForms.MessageBoxButtons.OK,
                     WinForms.MessageBoxIcon.Warning,
                     WinForms.MessageBoxDefaultButton.Button1,
                     0);
                }
                else
                {
                    // CreateDirectory also succeeds when the subfolder already exists, so a
                    // repeated output number writes into the same folder. From here on,
                    // _saveDirectory points at the subfolder for every later write.
                    _saveDirectory = Directory.CreateDirectory(path + "\\" + folderName);
                    _folderOutputSuccessFlag = true;
                }
            }
            else
            {
                APLog.Print("MainAp", APLog.LogLevel.INFO, "FileOutput.FileOutput() Path not found");
                //メッセージボックス表示
                WinForms.MessageBox.Show(
                 MainAPResource.POS_OUTPUT_NOT_FOUND_FOLDER,
                 MainAPResource.POS_OUTPUT_ERROR_TITLE,
                 WinForms.MessageBoxButtons.OK,
                 WinForms.MessageBoxIcon.Warning,
                 WinForms.MessageBoxDefaultButton.Button1,
                 0);
            }

            // Every write below needs the subfolder, so after an earlier failure the constructor
            // ends here.
            if (_folderOutputSuccessFlag)
            {
                // 縮小画像出力
                if (videoImage != null && dc.ImageFlag)
                {
                    // The thumbnail is named from the output number and the transaction start in
                    // local time, formatted as yyMMddHHmmss.
                    string fileName = _saveDirectory.FullName + "\\POS_" + string.Format("{0:D4}", outputNumber) + "_" + retModel.StartTime.LocalTime.ToString("yyMMddHHmmss") + ".jpg";
                    videoImage.Image.Save(fileName, ImageFormat.Jpeg);
                }

                // トランザクションデータ及び補足メモ出力
                if (!dc.MovieFlag && !dc.TransactionDataFlag && !dc.NoteFlag && !dc.ImageFlag && !dc.NDViewerFlag
                    || (dc.MovieFlag || dc.TransactionDataFlag || dc.NoteFlag || dc.ImageFlag))
                {
                    string fileName = _saveDirectory.FullName + "\\POS_" + string.Format("{0:D4}", outputNumber) + "_transaction.xml";
                    // Start and end times are formatted with the date format and time notation
                    // read from the registry before they are written.
                    AsDateFormatter formatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);
                    Lorvolin.Bus.Asx.FW.POSTransaction.POSTransactionDataCreate.POSTransactionWrite
                    (
                        fileName, storeName, eqName, camName, formatter.FormatDateTime(retModel.StartTime), formatter.FormatDateTime(retModel.EndTime), dc.TransactionDataFlag, dc.NoteFlag, transactionInfo, memoInfo
                    );
                }
                // 再生プレーヤー出力
                if (dc.NDViewerFlag)
                {
                    // Only the presence of ND_Viewer.exe is tested. The bin folder, manifest and
                    // autorun.inf are then copied from the same Viewer folder under
                    // GetAssemblyPath().
                    if (File.Exists(ConstantManager.GetAssemblyPath() + "\\Viewer\\ND_Viewer.exe"))
                    {
                        // Viewerファイル
                        string sourceViewerPath = ConstantManager.GetAssemblyPath() + "\\Viewer\\ND_Viewer.exe";
                        // Viewerライブラリフォルダ
                        string sourceViewerBinPath = ConstantManager.GetAssemblyPath() + "\\Viewer\\bin";
                        // Viewerマニフェストファイル
                        string sourceViewerManifestPath = ConstantManager.GetAssemblyPath() + "\\Viewer\\ND_Viewer.exe.manifest";
                        // autorunファイル
                        string sourceAutorunPath = ConstantManager.GetAssemblyPath() + "\\Viewer\\autorun.inf";

                        // Viewerファイル
                        string destViewerPath = _saveDirectory.FullName + VIEWERNAME;
                        // Viewerライブラリフォルダ
                        string destViewerBinPath = _saveDirectory.FullName + "\\bin";
                        // Viewerマニフェストファイル
                        string destViewerManifestPath = _saveDirectory.FullName + "\\ND_Viewer.exe.manifest";
                        // autorunファイル
                        string destAutorunPath = _saveDirectory.FullName + "\\autorun.inf";

                        // Overwrite is true, so files left by an earlier output into the same
                        // subfolder are replaced; CopyDirectory copies the bin tree recursively.
                        File.Copy(sourceViewerPath, destViewerPath, true);
                        CopyDirectory(sourceViewerBinPath, destViewerBinPath);
                        File.Copy(sourceViewerManifestPath, destViewerManifestPath, true);
                        File.Copy(sourceAutorunPath, destAutorunPath, true);
                    }
                    else
                    {
                        APLog.Print("FileOutput", APLog.LogLevel.ERROR, "FileOutput() NDViewer output error");
                        //メッセージボックス表示
                        WinForms.MessageBox.Show(
                         MainAPResource.DL_MSG_VIEWER_COPY,
                         MainAPResource.POS_OUTPUT_ERROR_TITLE,
                         WinForms.MessageBoxButtons.OK,
                         WinForms.MessageBoxIcon.Warning,
                         WinForms.MessageBoxDefaultButton.Button1,
                         0);
                        // Returning here skips the completion message and the movie download,
                        // although the thumbnail and XML may already be written.
                        return;
                    }
                }
                //メッセージボックス表示
                WinForms.MessageBox.Show(
                 MainAPResource.POS_OUTPUT_FILE_COMPLETE,
                 MainAPResource.POS_OUTPUT_FILE_COMPLETE_TITLE,
                 WinForms.MessageBoxButtons.OK,
                 WinForms.MessageBoxIcon.Information,
                 WinForms.MessageBoxDefaultButton.Button1,
                 0);


                // 動画出力
                if (dc.MovieFlag && eqID != 0)
                {
                    // With eqID 0 the movie step is skipped without any message.
                    DownloadDataCreate(dc, retModel, outputNumber, eqID, camID, camCH, downloadOpen, downloadClosed);
                }
            }
        }

        /// <summary>
        /// ダウンロード機器情報作成処理
        /// </summary>
        /// <param name="retModel">取引モデル</param>
        /// <param name="eqID">機器ID</param>
        /// <param name="camID">カメラ通し番号</param>
        /// <param name="camCH">カメラチャンネル</param>
        private void DownloadDataCreate(DialogControl dc, asDBDataContracts.POSSearchResultModel retModel, int outputNumber, int eqID, int camID, int camCH, EventHandler downloadOpen, WinForms.FormClosedEventHandler downloadClosed)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, "FileOutput.DownloadDataCreate()");

            // 前後時間対応
            DateTime startTime = retModel.StartTime.LocalTime;
            // Times are taken in local time. The margin is applied to the start only when
            // BeforeFlag is set, and to the end only when AfterFlag is set.
            DateTime endTime = retModel.EndTime.LocalTime;

            int expandTime = 0;
            // ExpandTime is an index: 0 gives 1 minute, 1 gives 2, 2 gives 5 and 3 gives 10; any
            // other value gives no margin.
            switch (dc.ExpandTime)
            {
                case 0:
                    expandTime = 1;
                    break;
                case 1:
                    expandTime = 2;
                    break;
                case 2:
                    expandTime = 5;
                    break;
                case 3:
                    expandTime = 10;
                    break;
                default:
                    expandTime = 0;
                    break;
            }

            if (dc.BeforeFlag)
            {
                startTime = startTime.AddDays(0);
                // Example: a start of 10:00 with ExpandTime 2 becomes 9:55.
                startTime = startTime.AddMinutes(-expandTime);
                startTime = startTime.AddSeconds(0);
            }
            if (dc.AfterFlag)
            {
                endTime = endTime.AddDays(0);
                // Example: an end of 10:03 with ExpandTime 2 becomes 10:08.
                endTime = endTime.AddMinutes(expandTime);
                endTime = endTime.AddSeconds(0);
            }

            // The widened range is passed on, and Download_RecMovie truncates it to whole seconds
            // and caps it at 100 minutes.
            Download_RecMovie(startTime, endTime, eqID, camID, camCH, outputNumber, downloadOpen, downloadClosed);

            return;
        }

        /// <summary>
        /// 録画映像ダウンロード処理
        /// </summary>
        /// <param name="startTime">映像開始時間</param>
        /// <param name="endTime">映像終了時間</param>
        /// <param name="equipID">機器ID</param>
        /// <param name="camID">カメラID(通し番号)</param>
        /// <param name="camCH">カメラCH番号</param>
        /// <param name="outputNumber">出力番号(POSの状態表示で出る ＋1したものを表記する)</param>
        /// <param name="downloadOpen">ダウンロード画面オープン時</param>
        /// <param name="downloadClosed">ダウンロード画面クローズ時</param>
        private void Download_RecMovie(DateTime startTime, DateTime endTime, int equipID, int camID, int camCH, int outputNumber,
            EventHandler downloadOpen, WinForms.FormClosedEventHandler downloadClosed)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, "FileOutput.Download_RecMovie()");

            // One camera entry and one equipment entry are prepared. These fields are later handed
            // to DownloadForm, so they are rebuilt on each call.
            _downloadCamera = new DOWNLOADCAMERA[1];
            _downloadEquipment = new DOWNLOADEQUIPMENT[1];
            _downloadFiles = new Collection<DOWNLOADFILE>();

            int lEquipmentId = equipID;

            // カメラ情報
            _downloadCamera[0].EquipmentID = lEquipmentId;
            // The camera entry is linked to its equipment by EquipmentID; the loop below uses that
            // link to collect the channels for each equipment.
            _downloadCamera[0].CameraCH = camCH;
            _downloadCamera[0].CameraID = camID;
            _downloadCamera[0].ASR500AudioError = false;
            _downloadCamera[0].CheckState = 0;

            // 機器情報
            _downloadEquipment[0].EquipmentID = lEquipmentId;
            // CameraCount sizes the channel array built in the loop, so it must match the number
            // of camera entries that carry this EquipmentID.
            _downloadEquipment[0].CameraCount = _downloadCamera.Count();
            // Hostname starts empty and is filled in later from the first recorded file name.
            _downloadEquipment[0].Hostname = "";
            _downloadEquipment[0].HostSeq = 0;

            // Rebuilding the DateTime drops milliseconds, and the result has
            // DateTimeKind.Unspecified.
            DateTime selectStartTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second);
            DateTime selectEndTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, endTime.Second);
            _downloadEquipment[0].fromDownloadTime = null;
            _downloadEquipment[0].toDownloadTime = null;

            int equipmentId = _downloadEquipment[0].EquipmentID;
            // With equipment ID 0, both download times stay null.
            if (equipmentId != 0)
            {
                _downloadEquipment[0].fromDownloadTime = EquipmentManager.ToAsDateTime(equipmentId, selectStartTime); ;
                _downloadEquipment[0].toDownloadTime = EquipmentManager.ToAsDateTime(equipmentId, selectEndTime); ;
            }

            // 前後時間付きで起算終算を取得(100分以上なら切る処理が必要)
            if (_downloadEquipment[0].CameraCount != 0)
            {
                // Ranges shorter than 100 minutes are kept as they are; otherwise the end is moved
                // to the start plus 100 minutes. Example: 9:55 to 12:00 (125 minutes) becomes 9:55
                // to 11:35, and a range of exactly 100 minutes also takes the else branch and
                // keeps the same end.
                if (selectStartTime.AddMinutes(100) > selectEndTime)
                {
                    _downloadEquipment[0].DLexec = true;
                }
                else
                {
                    APLog.Print("MainAp", APLog.LogLevel.INFO, "FileOutput.Download_RecMovie() Over 100min");
                    _downloadEquipment[0].DLexec = true;

                    _downloadEquipment[0].toDownloadTime = EquipmentManager.ToAsDateTime(equipmentId, selectStartTime.AddMinutes(100)); ;
                }
            }
            else
            {
                APLog.Print("MainAp", APLog.LogLevel.INFO, "FileOutput.Download_RecMovie() Not Camera");
                // カメラチャンネル取得に失敗した場合
                _downloadEquipment[0].DLexec = false;
                // メッセージボックス表示
                WinForms.MessageBox.Show(
                 MainAPResource.MF_MSG_DOWNLOAD_CAMERA_NONE,
                 MainAPResource.MF_MSG_DOWNLOAD_CAMERA_NONE_TITLE,
                 WinForms.MessageBoxButtons.OK,
                 WinForms.MessageBoxIcon.Information,
                 WinForms.MessageBoxDefaultButton.Button1,
                 0);

                // With no cameras the user is told, and no download form opens.
                return;
            }

            // ダウンロード動作
            bool loopFlag = true;
            // _downloadFiles is cleared at the start of each pass, so names from an earlier pass
            // never remain in the list.
            while (loopFlag)
            {
                // 録画されているファイルのリストを取得する
                _downloadFiles.Clear();

                // ダウンロード機器情報作成
                for (int eqIndex = 0; eqIndex < _downloadEquipment.Length; ++eqIndex)
                {
                    // The channels of all camera entries belonging to this equipment are copied
                    // into an array sized by CameraCount. More matching entries than CameraCount
                    // would run past the end of the array.
                    int[] camChArray = new int[_downloadEquipment[eqIndex].CameraCount];

                    int eqID = _downloadEquipment[eqIndex].EquipmentID;
                    int arrayNo = 0;

                    for (int camIndex = 0; camIndex < _downloadCamera.Length; ++camIndex)
                    {
                        if (_downloadCamera[camIndex].EquipmentID == eqID)
                        {
                            camChArray[arrayNo] = _downloadCamera[camIndex].CameraCH;
                            arrayNo++;
                        }
                    }

                    // commandType変数にはデフォルト値のDOWNLOADを格納
                    // ※HSMode=0の場合DOWNLOADを使用、HSMode=1の場合HTTP-DOWNLOADを使用するために変数を作成
                    string commandType = COMMAND_TYPE_DOWNLOAD;

                    // HSModeが１又はレジストリ追加情報にON(1)が設定されている場合
                    if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                    {
                        // HTTPDOWNLOADが指定されている機器の場合はHTTP-Downloadを使う
                        if (EquipmentManager.Instance.IsQueryCommand(lEquipmentId, COMMAND_TYPE_HTTP_DOWNLOAD, null))
                        {
                            // HTTP download is chosen only when HSMode is "1" or the HttpDownload
                            // setting is nonzero, and the equipment also reports support for that
                            // command; otherwise the plain Download command is queried.
                            commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
                        }
                    }

                    // ダウンロードインターフェース
                    CommandInfo ci = EquipmentManager.Instance.QueryCommand(lEquipmentId, commandType, null);
                    // On success the command object is cast to IFtpDownload, which lists the
                    // recorded files and later raises the progress events.
                    if (ci.CommandStatus == CommandStatus.Success)
                    {
                        _downloadEquipment[eqIndex].ftpDownload = (IFtpDownload)ci.Command;
                        if (!_downloadEquipment[eqIndex].DLexec)
                        {
                            continue;
                        }

                        // ダウンロードファイル名をすべて取得
                        Collection<string> names = _downloadEquipment[eqIndex].ftpDownload.GetDownloadFileNames(camChArray, _downloadEquipment[eqIndex].fromDownloadTime, _downloadEquipment[eqIndex].toDownloadTime, false, EXTENSION.FRONT);
                        // When no recorded files are found, the loop ends with an empty file list.
                        // The form still opens, because ftpDownload was already set.
                        if (names.Count == 0)
                        {
                            loopFlag = false;
                            continue;
                        }

                        // ダウンロードファイル情報作成
                        string fileName = names[0];
                        // The host part is taken as everything before the third underscore from
                        // the end. A name with fewer than three underscores makes LastIndexOf or
                        // Substring throw.
                        int niPos = fileName.LastIndexOf("_");
                        niPos = fileName.LastIndexOf("_", niPos - 1);
                        niPos = fileName.LastIndexOf("_", niPos - 1);

                        // Example: in "H_x_1_2_3.dat" the third underscore from the end follows
                        // "H_x", so the hostname is "H_x".
                        string hostname = fileName.Substring(0, niPos);
                        _downloadEquipment[eqIndex].Hostname = hostname;

                        for (int j = 0; j < names.Count; ++j)
                        {
                            // Each name has the first file's hostname length plus one character
                            // cut off and the output prefix added. For example, "H_x_1_2_3.dat"
                            // with output 7 becomes "POS_0007_1_2_3.dat".
                            names[j] = "POS_" + string.Format("{0:D4}", outputNumber) + "_" + names[j].Substring(hostname.Length + 1);
                        }

                        // Every renamed file is recorded against lEquipmentId in _downloadFiles,
                        // which DownloadForm receives.
                        DOWNLOADFILE downloadFile = new DOWNLOADFILE();
                        for (int j = 0; j < names.Count; ++j)
                        {
                            downloadFile.EquipmentID = lEquipmentId;
                            downloadFile.FileName = names[j];

                            _downloadFiles.Add(downloadFile);
                        }
                    }
                    else
                    {
                        // ダウンロードインターフェースをnullに初期化(findWithTimeStampProgress側でnullチェックを行っている)
                        _downloadEquipment[eqIndex].ftpDownload = null;
                    }

                    // 録画データがなくてもダウンロード画面が開くように仕様変更したため1回ループでループを抜ける
                    loopFlag = false;
                }
            }
            // If any equipment has no command, the method stops here with only a log entry, so no
            // form opens and no message is shown.
            if (_downloadEquipment.Any(eq => eq.ftpDownload == null))
            {
                APLog.Print("MainAp", APLog.LogLevel.INFO, "FileOutput.Download_RecMovie() Command not available");
                return;
            }

            // ダウンロード処理
            DownloadForm downloadForm = new DownloadForm(_downloadEquipment, _downloadFiles, _saveDirectory.FullName);
            // オープン時実行処理登録
            downloadForm.Load += downloadOpen;
            // クローズ時実行処理登録
            downloadForm.FormClosed += downloadClosed;

            //ダウンロード状況通知を受け取るハンドラをSDKに登録
            for (int eqIndex = 0; eqIndex < _downloadEquipment.Length; ++eqIndex)
            {
                // Every equipment reports progress to the same form. The final event of each
                // equipment except the last moves the form on to the next one, and only the last
                // one's final event goes to DownloadFinalEvent.
                _downloadEquipment[eqIndex].ftpDownload.DownloadEvent += downloadForm.DownloadEvent;

                if (eqIndex < _downloadEquipment.Length - 1)
                {
                    _downloadEquipment[eqIndex].ftpDownload.DownloadFinalEvent += downloadForm.DownloadNextEquipEvent;
                }
                else
                {
                    _downloadEquipment[eqIndex].ftpDownload.DownloadFinalEvent += downloadForm.DownloadFinalEvent;
                }
            }

            //Viewer作成無し、BK作成無しでダウンロード開始
            downloadForm.DownloadStart(false, false, false, false, _downloadCamera);

            downloadForm.StartPosition = WinForms.FormStartPosition.CenterScreen;
            // Show is modeless, so this method and the constructor return while the download goes
            // on in the form.
            downloadForm.Show();
        }
        /// <summary>
        /// ファイルコピー
        /// </summary>
        /// <param name="sourceDirName">コピー元フォルダパス</param>
        /// <param name="destDirName">コピー先フォルダパス</param>
        private void CopyDirectory(string sourceDirName, string destDirName)
        {
            // The destination's attributes are copied from the source only when this call creates
            // the folder; an existing folder keeps its own attributes.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            // A trailing separator is added if missing, so file and folder names can be appended
            // directly.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
            {
                destDirName = destDirName + Path.DirectorySeparatorChar;
            }

            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                // Existing files at the destination are overwritten.
                File.Copy(file, destDirName + Path.GetFileName(file), true);
            }

            string[] dirs = Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
            {
                // Each subfolder goes through the same steps, so the whole source tree is copied.
                CopyDirectory(dir, destDirName + Path.GetFileName(dir));
            }
        }
    }
}
