/*
 * Exports one POS search result into a new folder under the chosen output path. The constructor
 * builds the folder name from the output number and four zero-padded IDs. It checks that the path
 * exists and, for a local drive, that more than 200 MB is free, then writes an optional JPEG still
 * and a transaction XML, and can copy a viewer program. If recorded video is wanted and an
 * equipment ID is given, DownloadDataCreate widens the time range and Download_RecMovie fills the
 * download fields, renames the files and opens a DownloadForm wired to the download command's
 * events. Each failed check in the constructor shows a warning and returns early, so the steps
 * after it never run.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Resources;
using System.Text.RegularExpressions;
using System.Linq;
using System.Drawing.Imaging;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.POSTransaction;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public class FileOutput
    {
        /// <summary>
        /// Name of the default download command. The HTTP name below is used both as a command name
        /// and as a setting key.
        /// </summary>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";
        /// <summary>
        /// Appended directly to the output folder path, so it carries its own leading separator.
        /// </summary>
        private const string VIEWERNAME = "/ND_Viewer.exe";

        /// <summary>
        /// Holds the user's path at first, then the created subfolder, whose FullName is the
        /// destination for every later file.
        /// </summary>
        private DirectoryInfo _saveDirectory = null;
        /// <summary>
        /// Filled only by Download_RecMovie, and each array there has exactly one element.
        /// </summary>
        private DOWNLOADCAMERA[] _downloadCamera;
        private DOWNLOADEQUIPMENT[] _downloadEquipment;
        private Collection<DOWNLOADFILE> _downloadFiles;

        // フォルダ作成成功フラグをpublicプロパティ化
        private bool _folderOutputSuccessFlag;
        /// <summary>
        /// True once the output subfolder has been created, and false if the path was missing or
        /// space was low. It is set before the later steps run, so a failed viewer copy still
        /// leaves it true.
        /// </summary>
        public bool FolderOutputSuccessFlag
        {
            get { return _folderOutputSuccessFlag; }
        }

        /// <summary>
        /// Supplies the message box texts by resource key.
        /// </summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Runs the whole export at construction time. Its outcome is visible to the caller only
        /// through FolderOutputSuccessFlag, the message boxes and the download form events.
        /// </summary>
        public FileOutput(DialogControl dc, POSSearchResultModel retModel, int outputNumber, VideoImage videoImage,
            int eqID, string eqName, int camID, int camCH, string camName, string storeName, string transactionInfo, string memoInfo,
            EventHandler downloadOpen, System.Windows.Forms.FormClosedEventHandler downloadClosed)
        {
            APLog.Print(APLog.LogLablel.MainAp, APLog.LogLevel.Verbose, "FileOutput.FileOutput()");
            string outputPath = dc.OutputPath;
            // 品番を5桁にして出力先フォルダへ作成
            Regex regex = new Regex(@"[^*0-9]");
            // Padding comes before replacing, so the value has at least five characters. For
            // example, StoreID "A12" pads to "00A12" and becomes "00012".
            string hallID = regex.Replace(retModel.StoreID.PadLeft(5, '0'), "0");
            // Keeps only the rightmost five characters. For example, "1234567" gives "34567".
            hallID = hallID.Substring(hallID.Length - 5, 5);
            // 端末IDを3桁にして出力先フォルダへ作成
            string forID = regex.Replace(retModel.TerminalID.PadLeft(3, '0'), "0");
            // Same scheme at three characters. For example, "7" gives "007".
            forID = forID.Substring(forID.Length - 3, 3);
            // TransactionIDを4桁にして出力先フォルダへ作成
            string transactionID = regex.Replace(retModel.TransactionID.PadLeft(4, '0'), "0");
            // Same scheme at four characters, keeping the rightmost digits of longer IDs.
            transactionID = transactionID.Substring(transactionID.Length - 4, 4);
            // オペレーターIDを4桁にして出力先フォルダへ作成
            string operatorID = regex.Replace(retModel.OperatorID.PadLeft(4, '0'), "0");
            // Same scheme at four characters for the operator.
            operatorID = operatorID.Substring(operatorID.Length - 4, 4);

            ///出力ディレクトリ名に出力Noと各IDを設定
            string outputDirectory = "POS_" + string.Format("{0:D4}", outputNumber) + "_" + hallID + forID + transactionID + operatorID;

            //入力されたパスのフォルダが存在するかを判定する。
            _saveDirectory = new DirectoryInfo(outputPath);
            if (_saveDirectory.Exists)
            {

                //入力されたドライブの空き容量をMB単位で取得
                DriveInfo drive = outputPath.StartsWith(@"\\") ? null : new DriveInfo(outputPath);
                Int32 freeMB = 200;
                // Converts bytes to MB. For example, 150 MB free is at or under 200, so the export
                // stops before any folder is made.
                if (drive != null && drive.AvailableFreeSpace / 1024.0f / 1024 <= freeMB)
                {
                    APLog.Print(APLog.LogLablel.MainAp, APLog.LogLevel.Verbose, "FileOutput.FileOutput() Under 200MB");
                    System.Windows.Forms.MessageBox.Show(string.Format(_mainRM.GetString("POS_OUTPUT_WRITE_ERROR"), freeMB.ToString()), _mainRM.GetString("POS_OUTPUT_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ///出力ファイル名用のディレクトリ作成
                _saveDirectory = Directory.CreateDirectory(outputPath + "\\" + outputDirectory);
                // 作成がパスしたというフラグをクラスで持っておく
                this._folderOutputSuccessFlag = true;
            }
            else
            {
                APLog.Print(APLog.LogLablel.MainAp, APLog.LogLevel.Verbose, "FileOutput.FileOutput() Path not found");
                System.Windows.Forms.MessageBox.Show(_mainRM.GetString("POS_OUTPUT_NOT_FOUND_FOLDER"), _mainRM.GetString("POS_OUTPUT_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 静止画ファイル作成&出力
            if ((videoImage != null) && (dc.ImageFlag))
            {
                // The name uses the local start time in yyMMddHHmmss form after the output-number
                // prefix.
                string jpgFileName = _saveDirectory.FullName + "\\POS_" + string.Format("{0:D4}", outputNumber) + "_" + retModel.StartTime.LocalTime.ToString("yyMMddHHmmss") + ".jpg";
                videoImage.Image.Save(jpgFileName, ImageFormat.Jpeg);
            }

            // トランザクションデータ作成
            if ((dc.MovieFlag == false && dc.TransactionDataFlag == false && dc.NoteFlag == false && dc.ImageFlag == false && dc.NDViewerFlag == false) ||
                (dc.MovieFlag == true || dc.TransactionDataFlag == true || dc.NoteFlag == true || dc.ImageFlag == true))
            {
                string transactionDataFile = _saveDirectory.FullName + "\\POS_" + string.Format("{0:D4}", outputNumber) + "_" + "transaction.xml";
                // Start and end times are formatted with the date format and time notation from
                // the settings.
                AsDateFormatter dateFormatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);
                // Passes both the transaction and note flags along with their texts to the writer.
                POSTransactionDataCreate.POSTransactionWrite(transactionDataFile, storeName, eqName, camName, dateFormatter.FormatDateTime(retModel.StartTime), dateFormatter.FormatDateTime(retModel.EndTime), dc.TransactionDataFlag, dc.NoteFlag, transactionInfo, memoInfo);
            }

            // ND_Viewer.exeを出力先フォルダへコピー
            if (dc.NDViewerFlag == true)
            {
                // Only the executable's presence is checked. The manifest, autorun file and bin
                // folder are copied on the assumption they are there too.
                if (File.Exists(ConstantManager.GetAssemblyPath() + "\\Viewer\\ND_Viewer.exe"))
                {
                    string srcPath = ConstantManager.GetAssemblyPath() + "\\Viewer\\ND_Viewer.exe";
                    string binSrcPath = ConstantManager.GetAssemblyPath() + "\\Viewer\\bin";
                    string srcManifestPath = ConstantManager.GetAssemblyPath() + "\\Viewer\\ND_Viewer.exe.manifest";
                    string srcAutorunPath = ConstantManager.GetAssemblyPath() + "\\Viewer\\autorun.inf";
                    string copyPath = _saveDirectory.FullName + VIEWERNAME;
                    string binCopyPath = _saveDirectory.FullName + "\\bin";
                    string manifestCopyPath = _saveDirectory.FullName + "\\ND_Viewer.exe.manifest";
                    string autorunCopyPath = _saveDirectory.FullName + "\\autorun.inf";
                    // The true argument overwrites files left by an earlier export into the same
                    // folder.
                    System.IO.File.Copy(srcPath, copyPath, true);
                    CopyDirectory(binSrcPath, binCopyPath);
                    System.IO.File.Copy(srcManifestPath, manifestCopyPath, true);
                    System.IO.File.Copy(srcAutorunPath, autorunCopyPath, true);
                }
                else
                {
                    APLog.Print(APLog.LogLablel.FileOutput, APLog.LogLevel.Normal, "FileOutput() NDViewer output error");
                    System.Windows.Forms.MessageBox.Show(_mainRM.GetString("DL_MSG_VIEWER_COPY"), _mainRM.GetString("POS_OUTPUT_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning here skips the completion message and the video download, but
                    // files already written stay in place.
                    return;
                }
            }
            // Shown before any video download starts, because that download runs afterwards in its
            // own form.
            System.Windows.Forms.MessageBox.Show(_mainRM.GetString("POS_OUTPUT_FILE_COMPLETE"), _mainRM.GetString("POS_OUTPUT_FILE_COMPLETE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            // 録画データを出力 : (録画データ出力 かつ 機器情報がある場合)
            if (dc.MovieFlag == true && eqID != 0)
            {
                DownloadDataCreate(dc, retModel, outputNumber, eqID, camID, camCH, downloadOpen, downloadClosed);
            }
        }

        /// <summary>
        /// Widens the transaction's time range by the minutes chosen in the dialog, then hands it
        /// to Download_RecMovie.
        /// </summary>
        private void DownloadDataCreate(DialogControl dc, POSSearchResultModel retModel, int outputNumber, int eqID, int camID, int camCH,
            EventHandler downloadOpen, System.Windows.Forms.FormClosedEventHandler downloadClosed)
        {
            APLog.Print(APLog.LogLablel.MainAp, APLog.LogLevel.Verbose, "FileOutput.DownloadDataCreate()");
            //開始、終了時刻の取得。
            DateTime startTime = retModel.StartTime.LocalTime;
            DateTime endTime = retModel.EndTime.LocalTime;
            int searchTargetTime = 0;

            // Maps the ExpandTime index 0–3 to 1, 2, 5 or 10 minutes. Any other index gives 0, so
            // the before and after options then change nothing.
            switch (dc.ExpandTime)
            {
                case 0:
                    searchTargetTime = 1;
                    break;
                case 1:
                    searchTargetTime = 2;
                    break;
                case 2:
                    searchTargetTime = 5;
                    break;
                case 3:
                    searchTargetTime = 10;
                    break;
                default:
                    searchTargetTime = 0;
                    break;
            }

            if (dc.BeforeFlag)
            {
                // The AddDays(0) and AddSeconds(0) calls leave the value as is. With index 2, a
                // 10:00 start becomes 9:55.
                startTime = startTime.AddDays(0).AddMinutes(-(searchTargetTime)).AddSeconds(0);
            }
            if (dc.AfterFlag)
            {
                // Extends the end by the same minutes. With index 3, an 10:20 end becomes 10:30.
                endTime = endTime.AddDays(0).AddMinutes(searchTargetTime).AddSeconds(0);
            }

            //再生確認用データ録画開始処理へ
            Download_RecMovie(startTime, endTime, eqID, camID, camCH, outputNumber, downloadOpen, downloadClosed);
        }

        /// <summary>
        /// Sets up a one-camera, one-equipment download for the range, gets the recorded file names
        /// from the device command and opens the download form.
        /// </summary>
        private void Download_RecMovie(DateTime startTime, DateTime endTime, int equipID, int camID, int camCH, int outputNumber,
            EventHandler downloadOpen, System.Windows.Forms.FormClosedEventHandler downloadClosed)
        {
            APLog.Print(APLog.LogLablel.MainAp, APLog.LogLevel.Verbose, "FileOutput.Download_RecMovie()");
            // Fresh arrays and file list on every call, replacing any earlier download state in
            // the fields.
            _downloadCamera = new DOWNLOADCAMERA[1];
            _downloadEquipment = new DOWNLOADEQUIPMENT[1];
            _downloadFiles = new Collection<DOWNLOADFILE>();

            int key = equipID;

            // 機器（カメラ）情報の確認
            _downloadCamera[0].EquipmentID = key;
            _downloadCamera[0].CameraCH = camCH;
            _downloadCamera[0].CameraID = camID;
            _downloadCamera[0].ASR500AudioError = false;
            _downloadCamera[0].CheckState = 0;

            _downloadEquipment[0].EquipmentID = key;
            // One camera element, so this is 1.
            _downloadEquipment[0].CameraCount = _downloadCamera.Count();
            _downloadEquipment[0].Hostname = "";
            _downloadEquipment[0].HostSeq = 0;


            //日付情報に変換
            DateTime DTStart = new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second);
            DateTime DTEnd = new DateTime(endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, endTime.Second);

            _downloadEquipment[0].fromDownloadTime = null;
            _downloadEquipment[0].toDownloadTime = null;
            int EQID = _downloadEquipment[0].EquipmentID;
            // Converts to the device's own time type per equipment. The constructor only calls
            // this path with a nonzero ID.
            if (EQID != 0)
            {
                _downloadEquipment[0].fromDownloadTime = EquipmentManager.ToAsDateTime(EQID, DTStart);
                _downloadEquipment[0].toDownloadTime = EquipmentManager.ToAsDateTime(EQID, DTEnd);
            }

            //ダウンロード対象カメラが選択されている場合
            if (_downloadEquipment[0].CameraCount != 0)
            {
                //時刻チェック(100分を超えていたら100分までをダウンロード対象に)
                //ダウンロード対象機器を取得
                if (DTStart.AddMinutes(100) > DTEnd)
                {
                    _downloadEquipment[0].DLexec = true;
                }
                else
                {
                    APLog.Print(APLog.LogLablel.MainAp, APLog.LogLevel.Verbose, "FileOutput.Download_RecMovie() Over 100min");
                    _downloadEquipment[0].DLexec = true;
                    _downloadEquipment[0].toDownloadTime = EquipmentManager.ToAsDateTime(EQID, DTStart.AddMinutes(100));
                }
            }
            else
            {
                APLog.Print(APLog.LogLablel.MainAp, APLog.LogLevel.Verbose, "FileOutput.Download_RecMovie() Not Camera");
                _downloadEquipment[0].DLexec = false;
                System.Windows.Forms.MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_CAMERA_NONE"), _mainRM.GetString("MF_MSG_DOWNLOAD_CAMERA_NONE_TITLE"), MessageBoxButtons.OK);
                return;
            }

            //ダウンロードファイル名の取得
            bool itEnds = true;
            // The loop body runs once, because itEnds is cleared at the end of the first pass over
            // the equipment.
            while (itEnds)
            {
                _downloadFiles.Clear();
                for (int i = 0; i < _downloadEquipment.Length; i++)
                {
                    //機器単一ファイル名を取得(機器単位でダウンロードするため)
                    int[] targetCh = new int[_downloadEquipment[i].CameraCount];
                    int eqid = _downloadEquipment[i].EquipmentID;
                    int chCnt = 0;
                    for (int j = 0; j < _downloadCamera.Length; j++)
                    {
                        if (_downloadCamera[j].EquipmentID == eqid)
                        {
                            targetCh[chCnt] = _downloadCamera[j].CameraCH;
                            chCnt++;
                        }
                    }
                    //IPC通信で分けているのでコマンドを分ける
                    string commandType = COMMAND_TYPE_DOWNLOAD;
                    // HTTP download is used when HSMode is "1" or the HttpDownload setting is
                    // nonzero, and only if the device supports that command. Otherwise the plain
                    // Download command is used.
                    if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                    {
                        if (EquipmentManager.Instance.IsQueryCommand(key, COMMAND_TYPE_HTTP_DOWNLOAD))
                        {
                            commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
                        }
                    }

                    CommandInfo info = EquipmentManager.Instance.QueryCommand(key, commandType);
                    // On failure the command stays null, which the check after the loop turns into
                    // a silent stop.
                    if (info.CommandStatus == CommandStatus.Successful)
                    {
                        _downloadEquipment[i].ftpDownload = (IFtpDownload)info.Command;
                        //ダウンロードが実行の場合
                        if (_downloadEquipment[i].DLexec)
                        {
                            //フォルダ名を取得(MediaStreamerから出力されるファイル名の一部までが出力されるはず)
                            Collection<string> targetFileNames = _downloadEquipment[i].ftpDownload.GetDownloadFileNames(targetCh, _downloadEquipment[i].fromDownloadTime, _downloadEquipment[i].toDownloadTime);
                            //ダウンロードが存在する場合、ファイル名フォルダ名を決定
                            if (targetFileNames.Count > 0)
                            {
                                string DownloadFoloder = targetFileNames[0];
                                // The host name is whatever comes before the last three '_'-separated
                                // fields, so underscores inside the host name are kept. For example,
                                // "rec_01_3_D_T" gives "rec_01". The name needs at least three
                                // underscores, or this parsing throws.
                                int lastLength = DownloadFoloder.LastIndexOf("_");
                                // Steps back to the second-to-last underscore.
                                lastLength = DownloadFoloder.LastIndexOf("_", lastLength - 1); // Date
                                // Steps back to the third-to-last underscore, which ends the host
                                // name.
                                lastLength = DownloadFoloder.LastIndexOf("_", lastLength - 1); // Ch
                                string Hostname = DownloadFoloder.Substring(0, lastLength);
                                _downloadEquipment[i].Hostname = Hostname;
                                for (int j = 0; j < targetFileNames.Count; j++)
                                {
                                    // Replaces the host prefix with the output prefix. For
                                    // example, "rec_01_3_D_T" with output number 7 becomes
                                    // "POS_0007_3_D_T".
                                    targetFileNames[j] = "POS_" + string.Format("{0:D4}", outputNumber) + "_" + targetFileNames[j].Substring(Hostname.Length + 1);
                                }
                                DOWNLOADFILE downloadFile = new DOWNLOADFILE();
                                // Each renamed file is added under the equipment key.
                                for (int j = 0; j < targetFileNames.Count; j++)
                                {
                                    // 機器情報のセット
                                    downloadFile.EquipmentID = key;
                                    // ファイル名のセット
                                    downloadFile.FileName = targetFileNames[j];
                                    _downloadFiles.Add(downloadFile);
                                }
                            }
                        }
                    }
                    else
                    {
                        _downloadEquipment[i].ftpDownload = null;
                    }
                    itEnds = false;
                }
            }

            // A missing command only logs and returns, with no message and no form.
            if (_downloadEquipment.Any(eq => eq.ftpDownload == null))
            {
                APLog.Print(APLog.LogLablel.MainAp, APLog.LogLevel.Verbose, "FileOutput.Download_RecMovie() Command not available");
                return;
            }

            //フォームに対応するデータを作成する
            DownloadForm form = new DownloadForm(_downloadEquipment, _downloadFiles, _saveDirectory.FullName);
            // The caller's handlers let it react when the form opens and closes.
            form.Load += new EventHandler(downloadOpen);
            form.FormClosed += new System.Windows.Forms.FormClosedEventHandler(downloadClosed);

            //イベントハンドラ作成
            for (int i = 0; i < _downloadEquipment.Length; i++)
            {
                _downloadEquipment[i].ftpDownload.DownloadEvent +=
                        new EventHandler<DownloadEventArgs>(form.DownloadEvent);
                // The final event of every equipment but the last moves the form to the next one,
                // and only the last ends the download. With one element, only the final handler is
                // attached.
                if (i < _downloadEquipment.Length - 1)
                {
                    _downloadEquipment[i].ftpDownload.DownloadFinalEvent +=
                        new EventHandler<DownloadFinalEventArgs>(form.DownloadNextEquipEvent);
                }
                else
                {
                    _downloadEquipment[i].ftpDownload.DownloadFinalEvent +=
                        new EventHandler<DownloadFinalEventArgs>(form.DownloadFinalEvent);
                }
            }
            // Called after every handler is attached, so events raised once the download starts
            // reach the form.
            form.DownloadStart(false, false, false, false, _downloadCamera);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Show();
        }

        /// <summary>
        /// Recursively copies a folder tree, overwriting files that already exist. Attributes are
        /// copied only onto folders it creates itself.
        /// </summary>
        private void CopyDirectory(string sourceDirName, string destDirName)
        {
            //コピー先のディレクトリがなければ作成する
            if (Directory.Exists(destDirName) == false)
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }
            // Ensures a trailing separator so file names can be appended. For example, "X\bin"
            // becomes "X\bin\".
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                destDirName = destDirName + Path.DirectorySeparatorChar;

            //コピー元のディレクトリのファイルをコピー
            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                File.Copy(file, destDirName + Path.GetFileName(file), true);
            }

            //コピー元のディレクトリのディレクトリについて、再帰を呼び出す。
            string[] dirs = Directory.GetDirectories(sourceDirName);
            // Recurses into each subfolder, so the copy follows the full depth of the source tree.
            foreach (string dir in dirs) CopyDirectory(dir,destDirName + Path.GetFileName(dir));
        }
    }
}
