/*
 * Handles the report entry form's playback actions and its outputs: saving the currently decoded
 * frame as a bitmap, handing a download of the selected camera's recorded files over the playback
 * range to the parent's download control, exporting the alarm list to a Shift_JIS CSV file, and
 * deleting selected alarm log rows from the database in batches. Button availability comes from
 * shared flags. _flgSelectedPlay and _playSts gate the zoom labels and the still-image save.
 * _flgSelectedDL, _flgDownloadForm and the parent's downloading checks gate the download button.
 * Dialog folders are read and written through the *_4K properties on _parent, so a folder recorded
 * after a save or download is offered first next time. The report list view gets custom drag
 * selection: MouseDown records the start row and a Shift snapshot, MouseMove reselects the swept
 * range, MouseUp ends it, and ItemSelectionChanged restores the snapshot.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// レポートのエントリー登録画面
    /// </summary>
    public partial class ReportEntryForm : Form
    {
        /// <summary>
        /// 倍速ボタンの状態を変更する
        /// </summary>
        private void DispElectricZoomType()
        {
            // Zoom labels are usable only in playback mode while playback is not stopped;
            // otherwise all three are disabled and their colours are left as they were.
            if (_flgSelectedPlay != (int)OPEPlayType.Playback || _playSts == (int)PLAY_STATUS.STOP)
            {
                lblElectricZoomX1.Enabled = false;
                lblElectricZoomX2.Enabled = false;
                lblElectricZoomX4.Enabled = false;
                return;
            }
            lblElectricZoomX1.Enabled = true;
            lblElectricZoomX2.Enabled = true;
            lblElectricZoomX4.Enabled = true;
            // One label is drawn in SELECTED_FORECOLOR to mark the image area's current electronic
            // zoom; an unrecognised value leaves all three in NORMAL_FORECOLOR.
            switch (uiaImageArea.SelectAreaElectronicZoom)
            {
                case ImageAreaUC2.ElectronicZoomType.X1:
                    lblElectricZoomX1.ForeColor = SELECTED_FORECOLOR;
                    lblElectricZoomX2.ForeColor = NORMAL_FORECOLOR;
                    lblElectricZoomX4.ForeColor = NORMAL_FORECOLOR;
                    break;
                case ImageAreaUC2.ElectronicZoomType.X2:
                    lblElectricZoomX1.ForeColor = NORMAL_FORECOLOR;
                    lblElectricZoomX2.ForeColor = SELECTED_FORECOLOR;
                    lblElectricZoomX4.ForeColor = NORMAL_FORECOLOR;
                    break;
                case ImageAreaUC2.ElectronicZoomType.X4:
                    lblElectricZoomX1.ForeColor = NORMAL_FORECOLOR;
                    lblElectricZoomX2.ForeColor = NORMAL_FORECOLOR;
                    lblElectricZoomX4.ForeColor = SELECTED_FORECOLOR;
                    break;
                default:
                    lblElectricZoomX1.ForeColor = NORMAL_FORECOLOR;
                    lblElectricZoomX2.ForeColor = NORMAL_FORECOLOR;
                    lblElectricZoomX4.ForeColor = NORMAL_FORECOLOR;
                    break;
            }
        }

        /// <summary>
        /// 静止画保存ボタン押下時の処理
        /// </summary>
        /// <param name="sender">ObjectExpression</param>
        /// <param name="e">MouseEventArgs</param>
        private void picSaveStillPicture_MouseClick(object sender, MouseEventArgs e)
        {
            // A null e lets code call the handler directly; a real click counts only with the left
            // button.
            if (e != null && e.Button != MouseButtons.Left)
            {
                return;
            }

            // Same gate as the zoom labels: a frame can only be saved during active playback.
            if (_flgSelectedPlay != (int)OPEPlayType.Playback || _playSts == (int)PLAY_STATUS.STOP)
            {
                return;
            }

            // Frame decoded at the selected image position; null means there is nothing to save
            // and the handler does nothing more.
            VideoImage videoImage = uiaImageArea.GetVideoDecodeImage(uiaImageArea.SelectPositon);
            if (videoImage != null)
            {
                AsDateTime time = videoImage.PrintDateTime;
                // The file name comes from the frame's print time, falling back to the current
                // time when the frame carries none.
                if (null == time)
                {
                    time = AsDateTime.FromNow();
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = StillPicturePath_4K;
                // Default name is the local time as a four-digit year and then two-digit month,
                // day, hour, minute and second, giving 14 digits followed by .bmp.
                saveFileDialog.FileName = time.LocalTime.Year.ToString("0000") + time.LocalTime.Month.ToString("00") + time.LocalTime.Day.ToString("00") + time.LocalTime.Hour.ToString("00") + time.LocalTime.Minute.ToString("00") + time.LocalTime.Second.ToString("00") + ".bmp";
                saveFileDialog.AddExtension = true;
                saveFileDialog.DefaultExt = "bmp";
                saveFileDialog.Filter = "ビットマップ イメージ (*.bmp)|*.bmp";
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckPathExists = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The folder is stored on the parent as soon as the dialog is confirmed,
                    // before the save is attempted, so it is kept even if writing fails.
                    StillPicturePath_4K = Path.GetDirectoryName(saveFileDialog.FileName);
                    bool exist = false;
                    try
                    {
                        // Checked before writing so that the failure path can tell a file this
                        // attempt created from one the user chose to overwrite.
                        exist = File.Exists(saveFileDialog.FileName);
                        videoImage.Image.Save(saveFileDialog.FileName, ImageFormat.Bmp);
                        // 操作ログを記録する
                        OperationLogWriterLap("OPE_LOG_IMG_SAVE", true, true, false);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print(GetType().Name, APLog.LogLevel.Trace, "picSaveStillPicture_MouseClick ex=" + ex.Message);
                        try
                        {
                            // Only a file that did not exist beforehand is removed, so a
                            // pre-existing file is never deleted; errors from the delete are
                            // ignored.
                            if (!exist)
                            {
                                File.Delete(saveFileDialog.FileName);
                            }
                        }
                        catch
                        { }
                    }
                }
                saveFileDialog.Dispose();
                // The decoded image is disposed whether the dialog was confirmed, cancelled or the
                // save failed.
                if (videoImage.Image != null)
                {
                    videoImage.Image.Dispose();
                }
            }
        }

        /// <summary>
        /// ダウンロードボタン押下時の処理
        /// </summary>
        /// <param name="sender">ObjectExpression</param>
        /// <param name="e">EventArgs</param>
        private void picSaveRecordFile_MouseClick(object sender, MouseEventArgs e)
        {
            if (e != null && e.Button != MouseButtons.Left)
            {
                return;
            }
            bool bFlgAudio = true;
            // Passed unchanged to CheckFileNameINFolder as its third argument.
            bool bFlgFTtpType = false;

            //検索時間設定
            DateTime dtFrom;
            DateTime dtTo;
            AsDateTime dtFrom2 = null;
            AsDateTime dtTo2 = null;

            // The requested range is the form's current playback start and end.
            dtFrom = _datePlayStart;
            dtTo = _datePlayEnd;

            // Stops when the download button is not selected or when this form, the parent's
            // download form or the POS input screen is already downloading.
            if (IsEnabledDownload() == false)
            {
                return;
            }

            //GetDownloadFileNamesにつかうために時間をタイムゾーン込みでまとめるのじゃ
            dtFrom2 = new AsDateTime(dtFrom, _iTimeZone, _bSummerFlag);
            dtTo2 = new AsDateTime(dtTo, _iTimeZone, _bSummerFlag);


            // ND300の場合は音声ダウンロードはしないようにする
            if (bFlgAudio == true)
            {
                // Equipment whose IconType is ND300 is queried for video files only, with audio
                // excluded from the file name list.
                if (Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(_equipmentID, "IconType", null) == "ND300")
                {
                    bFlgAudio = false;
                }
            }

            // ダウンロード先ディレクトリ選択画面を表示してダウンロードコマンドを発行する
            bool bExec = true;
            // The folder dialog is shown again while the download command cannot be obtained.
            // Cancelling ends the loop. A confirmed attempt that gets a command leaves the loop
            // after one pass.
            while (bExec)
            {
                FolderBrowserDialog diaSpecifyDir = new FolderBrowserDialog();
                diaSpecifyDir.Description = MainAPResource.MF_ETC_DOWNLOAD_FOLDER;
                diaSpecifyDir.SelectedPath = DownloadPath_4K;
                if (diaSpecifyDir.ShowDialog(this) == DialogResult.OK)
                {
                    //ダウンロード対象機器情報の用意
                    downloadEquipment = new DOWNLOADEQUIPMENT[1];

                    // ダウンロード対象ファイル情報の用意
                    downloadFiles = new Collection<DOWNLOADFILE>();
                    downloadFiles.Clear();
                    downloadFilesName = new Collection<string>();

                    //選択している機器のダウンロードコマンドを取得する
                    CommandInfo objCmdFile;
                    objCmdFile = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_equipmentID, COMMAND_TYPE_DOWNLOAD, null);
                    // A failed command query discards this dialog and loops back to ask for a
                    // folder again.
                    if (objCmdFile.CommandStatus != CommandStatus.Success)
                    {
                        diaSpecifyDir.Dispose();
                        continue;
                    }

                    //ダウンロード対象機器情報にセットする
                    downloadEquipment[0].EquipmentID = _equipmentID;
                    downloadEquipment[0].CameraCount = 1;
                    downloadEquipment[0].Hostname = "";
                    downloadEquipment[0].HostSeq = 0;
                    downloadEquipment[0].fromDownloadTime = dtFrom2;
                    downloadEquipment[0].toDownloadTime = dtTo2;
                    downloadEquipment[0].ftpDownload = (IFtpDownload)objCmdFile.Command;
                    downloadEquipment[0].DLexec = true;

                    //ダウンロード対象ファイル一覧取得
                    int[] iCameraCHArray = { _cameraCH };
                    // File names for the one selected camera channel over the range, including
                    // audio files unless excluded above.
                    Collection<string> iExeCamera = downloadEquipment[0].ftpDownload.GetDownloadFileNames(iCameraCHArray, dtFrom2, dtTo2, bFlgAudio, EXTENSION.Normal);
                    // Each listed name adds one DOWNLOADFILE entry and one plain name; only the
                    // name list is handed to DownloadProcessReport below.
                    DOWNLOADFILE objWorkFile = new DOWNLOADFILE();

                    // ダウンロード対象ファイル一覧の作成
                    for (int iWorkIdx = 0; iWorkIdx < iExeCamera.Count; ++iWorkIdx)
                    {
                        objWorkFile.EquipmentID = _equipmentID;
                        objWorkFile.FileName = iExeCamera[iWorkIdx];
                        downloadFiles.Add(objWorkFile);
                        downloadFilesName.Add(iExeCamera[iWorkIdx]);
                    }

                    // 選択したディレクトリにファイルが存在すかチェックする
                    try
                    {
                        int iFlgCheckExist = 0;
                        // Result 1 starts the download. Result -1 abandons it with nothing logged.
                        // Any other value is treated as permission to overwrite files already in
                        // the folder and also starts the download.
                        iFlgCheckExist = downloadEquipment[0].ftpDownload.CheckFileNameINFolder(iExeCamera, diaSpecifyDir.SelectedPath, bFlgFTtpType);
                        if (iFlgCheckExist == 1)
                        {
                            // The operation log entry, with equipment and camera IDs, is written
                            // before the download is handed off.
                            OperationLogWriterLap("OPE_LOG_DOWNLOAD", _equipmentID, _cameraID);

                            // DownloadCommonControlクラスのメソッド内で「StartFtpDownloads()」を呼び出す
                            _parent.DownloadCommonControl.DownloadProcessReport(downloadFilesName, _equipmentID, _equipmentName, _cameraname, false, false, false, 0, diaSpecifyDir.SelectedPath);

                            // Only a started download records the folder on the parent for next
                            // time.
                            DownloadPath_4K = diaSpecifyDir.SelectedPath;
                            break;
                        }
                        else if (iFlgCheckExist == -1)
                        {
                            // Abandoned: the loop ends without downloading and without remembering
                            // the folder.
                            break;
                        }
                        else
                        {
                            // フォルダ内重複ファイルを上書きして処理を継続する場合

                            OperationLogWriterLap("OPE_LOG_DOWNLOAD", _equipmentID, _cameraID);

                            // DownloadCommonControlクラスのメソッド内で「StartFtpDownloads()」を呼び出す
                            _parent.DownloadCommonControl.DownloadProcessReport(downloadFilesName, _equipmentID, _equipmentName, _cameraname, false, false, false, 0, diaSpecifyDir.SelectedPath);

                            DownloadPath_4K = diaSpecifyDir.SelectedPath;
                        }
                    }
                    catch
                    { }
                    // Any exception from the folder check or the hand-off is swallowed, and the
                    // loop ends either way.
                    break;
                }
                else
                {
                    // Cancel clears bExec, so the loop exits after the dialog is disposed below.
                    bExec = false;
                }
                diaSpecifyDir.Dispose();
                diaSpecifyDir = null;
            }
        }

        /// <summary>
        /// ダウンロード処理開始
        /// </summary>
        /// <param name="downloadEquipment">downloadEquipment</param>
        /// <param name="downloadFiles">downloadFiles</param>
        /// <param name="path">path</param>
        private void StartFtpDownloads(DOWNLOADEQUIPMENT[] downloadEquipment, Collection<DOWNLOADFILE> downloadFiles, string path)
        {
            // Only writes a trace entry; none of the parameters are read.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "StartFtpDownloads()");
        }

        /// <summary>
        /// ダウンロード閉じる
        /// </summary>
        /// <param name="sender">ObjectExpression</param>
        /// <param name="e">EventArgs</param>
        private void frmDownload_Closed(object sender, EventArgs e)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, "frmDownload_Closed()");
            // The flag is cleared before SetEnabledDownload so that IsEnabledDownload no longer
            // rejects on it when the button state is recomputed.
            _flgDownloadForm = false;
            SetEnabledDownload(true);
            // Also tells the parent that its download control may be enabled again.
            SetDownloadEnabled_4K(true);
        }

        /// <summary>
        /// ダウンロード状態判定
        /// </summary>
        /// <returns>true : 実行可 , false : 実行不可</returns>
        private bool IsEnabledDownload()
        {
            // ダウンロード表示ボタンの状態判定
            if (_flgSelectedDL == false)
            {
                // First of four independent checks; any single one failing makes the method return
                // false.
                return false;
            }

            // ダウンロード画面表示中で無いかの状態判定
            if (IsDownloadingForm_4K())
            {
                return false;
            }

            // ダウンロード画面表示中かの状態判定
            if (_flgDownloadForm)
            {
                return false;
            }

            // POS入力画面がダウンロード中で無いかの状態判定
            if (IsDownloadingFormForPos_4K())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ダウンロード画面表示制御
        /// </summary>
        /// <returns>ture : 表示    false : 非表示</returns>
        public bool IsDownloadForm()
        {
            // Returns true unconditionally.
            return true;
        }

        /// <summary>
        /// ダウンロード操作可否
        /// </summary>
        /// <param name="ope">ダウンロード操作可否</param>
        public void SetEnabledDownload(bool ope)
        {
            // Passing true does not force the button on: it is enabled only if IsEnabledDownload
            // also passes. Passing false always disables both the picture button and its label.
            if (ope && IsEnabledDownload())
            {
                picSaveRecordFile.Enabled = true;
                lblSaveRecordFile.Enabled = true;
                return;
            }

            picSaveRecordFile.Enabled = false;
            lblSaveRecordFile.Enabled = false;
        }

        /// <summary>
        /// 映像ファイル出力ボタン押下時の処理
        /// </summary>
        /// <param name="sender">ObjectExpression</param>
        /// <param name="e">EventArgs</param>
        private void picReportEntryOutputFile_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e != null && e.Button != MouseButtons.Left)
            {
                return;
            }

            APLog.Print(GetType().Name, APLog.LogLevel.Trace, "picReportEntryOutputFile_MouseClick()");
            // Export requires at least one row in the list view, although OutputCsv writes its
            // rows from _alarmList.
            if (lvwReportList.Items.Count <= 0)
            {
                return;
            }
            AsDateTime date = new AsDateTime(DateTime.Now);
            if (null == date)
            {
                date = AsDateTime.FromNow();
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = GraphPath_4K;
            // Default name uses the same 14-digit local-time pattern as the still image, ending in
            // .csv.
            dlg.FileName = date.LocalTime.Year.ToString("0000") + date.LocalTime.Month.ToString("00") + date.LocalTime.Day.ToString("00") + date.LocalTime.Hour.ToString("00") + date.LocalTime.Minute.ToString("00") + date.LocalTime.Second.ToString("00") + ".csv";
            dlg.AddExtension = true;
            dlg.DefaultExt = "csv";
            dlg.Filter = MainAPResource.REP_ETC_CSVFILETYPE + "|*.csv";
            dlg.OverwritePrompt = true;
            dlg.CheckPathExists = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The wait cursor is restored in finally, whether the export succeeds or throws.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                bool exist = false;
                try
                {
                    // The folder is stored on the parent inside the try, before writing, so it
                    // stays remembered even if OutputCsv fails.
                    GraphPath_4K = Path.GetDirectoryName(dlg.FileName);

                    exist = File.Exists(dlg.FileName);
                    // Repaints so that the area under the closed dialog and the wait cursor show
                    // before the blocking write.
                    this.Refresh();
                    OutputCsv(dlg.FileName);

                    // 操作履歴登録
                    OperationLogWriterLap("OPE_LOG_GRAPH_SAVE", false, false, false);
                }
                catch (Exception ex)
                {
                    APLog.Print(GetType().Name, APLog.LogLevel.Trace, "picReportEntryOutputFile_MouseClick ex=" + ex.Message);
                    try
                    {
                        // Same rule as the still image: a file that existed before the attempt is
                        // never deleted, while a new partial file is removed if possible.
                        if (!exist)
                        {
                            File.Delete(dlg.FileName);
                        }
                    }
                    catch
                    { }
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// CSVファイルにて扱われるデータ値に対して文字列を加工する
        /// </summary>
        /// <param name="str">CSV用に文字列に対して、該当するデータがない場合に「,,」と空白データが入力されてしまうため、スペースにして空白データとしてもすべて表示する</param>
        /// <returns>加工後の文字列</returns>  
        private string GetStringForCell(string str)
        {
            // SPACE is the placeholder for an empty value and becomes an empty cell.
            if (str == SPACE)
            {
                return "";
            }
            // A cell is quoted when it contains a quote, comma, CR or LF, or when it starts or
            // ends with a space or tab, so that separators and edge whitespace stay inside one
            // field. A null str that is not equal to SPACE throws NullReferenceException here.
            if (str.IndexOf('"') >= 0 || str.IndexOf(',') >= 0 || str.IndexOf('\r') >= 0 || str.IndexOf('\n') >= 0 || str.StartsWith(" ", StringComparison.Ordinal) || str.StartsWith("\t", StringComparison.Ordinal) || str.EndsWith(" ", StringComparison.Ordinal) || str.EndsWith("\t", StringComparison.Ordinal))
            {
                if (str.IndexOf('"') >= 0)
                {
                    // Embedded quotes are doubled before wrapping, so a"b,c is written as
                    // "a""b,c".
                    str = str.Replace("\"", "\"\"");
                }
                str = "\"" + str + "\"";
            }
            return str;
        }

        /// <summary>
        /// CSVファイル出力処理
        /// </summary>
        /// <param name="filePath">filePath</param>
        private void OutputCsv(string filePath)
        {
            // Shift_JIS encoding with append set to false, so an existing file is rewritten from
            // the start.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            //出力ファイルと文字コードを指定 
            StreamWriter sw = new StreamWriter(filePath, false, enc);

            // カンマ区切りタイトル行作成
            sw.Write(MainAPResource.REP_ETC_CSV_DATESTRING);
            // Header titles are written raw, without the quoting that GetStringForCell applies to
            // data cells.
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_MONTH);
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_HOUR);
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_DATE);
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_WEEK_DAY);
            sw.Write(",");

            // The report type column appears only for REPORT_ENTRY_AC, and the row loop uses the
            // same test, so the header and data lines keep equal column counts.
            if (_dispReportType == (int)ReprotEntryFormType.REPORT_ENTRY_AC)
            {
                sw.Write(MainAPResource.REP_ETC_CSV_REPORTTYPE);
                sw.Write(",");
            }
            sw.Write(MainAPResource.REP_ETC_CSV_PLACE);         // 設置場所
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_CONTENTS);      // 内容
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_SEX);           // 性別
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_COUNTRY);       // 国籍
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_AGE);           // 年齢
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_GROUP);         // 人数
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_NOTE);          // 備考
            sw.Write(",");
            sw.Write(MainAPResource.REP_ETC_CSV_RESULT);        // 結果
            sw.Write(",");
            // Every line, header included, ends with a comma before CRLF, which leaves an empty
            // last field.
            sw.Write("\r\n");

            foreach (var item in _alarmList)
            {
                // The base date column is the outbreak time in the item's own time zone and
                // summer-time setting, formatted with / and : separators.
                AsDateTime objWorkAsDate = new AsDateTime(item.OutbreakTime, item.TimeZone, item.SummerTimeFlag);
                string strBasicTime = _asDateformatter.FormatDateTime(objWorkAsDate, "/", ":");
                // The other date columns are cut from the 14-character yyyyMMddHHmmss form of
                // SearchDateTime. Characters 4–5 are the month, 6–7 the day and 8–9 the hour, so
                // the month/day cell reads MM/dd.
                string strDetailTime = item.SearchDateTime.ToString("yyyyMMddHHmmss");

                sw.Write(GetStringForCell(strBasicTime));                                       // 基本日時
                sw.Write(",");
                sw.Write(GetStringForCell(strDetailTime.Substring(4, 2)));                      // 月
                sw.Write(",");
                sw.Write(GetStringForCell(strDetailTime.Substring(8, 2)));                      // 時
                sw.Write(",");
                sw.Write(GetStringForCell(strDetailTime.Substring(4, 2) + "/" + strDetailTime.Substring(6, 2))); // 月日
                sw.Write(",");
                sw.Write(GetStringForCell(DispDayOfWeek(item.SearchDayOfWeek)));                // 曜日
                sw.Write(",");

                if (_dispReportType == (int)ReprotEntryFormType.REPORT_ENTRY_AC)
                {
                    // The type name is resolved from the report, equipment, camera, category,
                    // message and alarm-type IDs, together with the displayed report name.
                    sw.Write(GetStringForCell(ReportTypeManager.Instance.GetReportTypeName(item.ReportId, DispReportId(item.ReportId), item.EquipmentId, item.CameraId, item.CategoryDiv, item.MessageId, item.AlarmType)));      // 種別
                    sw.Write(",");
                }
                sw.Write(GetStringForCell(item.DispCameraName));                                // 設置場所
                sw.Write(",");
                sw.Write(GetStringForCell(DispReportId(item.ReportId)));                        // 内容
                sw.Write(",");
                sw.Write(GetStringForCell(DispSexId(item.SexId)));                              // 性別
                sw.Write(",");
                sw.Write(GetStringForCell(DispCountryId(item.CountryId)));                      // 国籍
                sw.Write(",");
                sw.Write(GetStringForCell(DispAgeId(item.AgeId)));                              // 年齢
                sw.Write(",");
                sw.Write(GetStringForCell(DispGroupId(item.GroupId)));                          // 人数
                sw.Write(",");
                sw.Write(GetStringForCell(item.Note));                                          // 備考
                sw.Write(",");
                sw.Write(GetStringForCell(DispResultId(item.ResultId)));                        // 結果
                sw.Write(",");
                sw.Write("\r\n");
            }
            //ファイルを閉じる 
            sw.Close(); 
        }

        /// <summary>
        /// ゴミ箱押下処理
        /// </summary>
        /// <param name="sender">ObjectExpression</param>
        /// <param name="e">MouseEventArgs</param>
        private void picReportEntryDeleteRecord_MouseClick(object sender, MouseEventArgs e)
        {
            if (e != null && e.Button != MouseButtons.Left)
            {
                return;
            }

            APLog.Print(GetType().Name, APLog.LogLevel.Trace, "picReportEntryDeleteRecord_MouseClick()");
            // Same deletion path as pressing the Delete key in the list view.
            DeleteSpecificAlarmLog();
        }

        /// <summary>
        /// 選択されたアラーム情報を削除
        /// </summary>
        private void DeleteSpecificAlarmLog()
        {
            // 選択されたアラーム情報が１つも無いなら処理を行わない 
            if (lvwReportList.SelectedItems.Count <= 0)
            { 
                // With nothing selected, the cursor, visibility and entry form are left untouched.
                return;
            }

            // The list is hidden and the searching label shown, then Refresh repaints the form
            // before the blocking database calls.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            lvwReportList.Visible = false;
            lblSearching.Visible = true;
            this.Refresh();

            InitEntryForm();

            dgvEntry1.ClearSelection();
            dgvEntry2.ClearSelection();
            dgvEntry3.ClearSelection();

            // 選択されたアラーム情報を指定件数ずつ削除する
            string strLogSeq = "";
            // Log sequence numbers come from the lvwHdrIdxLogSeq column. They are joined with ", "
            // and sent in batches of SPLIT_LOG_NUM, with a shorter final batch; for example, five
            // selected rows with SPLIT_LOG_NUM of 2 give calls for rows 1–2, 3–4 and 5.
            int delCount = 0;
            int count = 0;
            bool bEnd = false;
            foreach (var item in lvwReportList.SelectedItems)
            {
                if (!string.IsNullOrEmpty(strLogSeq))
                {
                    strLogSeq += ", ";
                }
                strLogSeq += ((System.Windows.Forms.ListViewItem)item).SubItems[lvwHdrIdxLogSeq].Text;
                delCount++;
                count++;

                // Flush when the batch is full or when the last selected row has been added.
                if (delCount >= SPLIT_LOG_NUM || count >= lvwReportList.SelectedItems.Count)
                {   
                    // DB削除する
                    try
                    {
                        ASDBRemoteObjectManager.Instance.ASDB.DeleteSpecificLogInfo(strLogSeq);
                        // Cleared after a successful call, so the next batch starts empty.
                        strLogSeq = "";
                        delCount = 0;
                        // 最後のみ
                        if (count >= lvwReportList.SelectedItems.Count)
                        {
                            // 削除後のログ一覧にデータセットする
                            SetAllAlarmLog();
                            // 操作ログを記録する
                            OperationLogWriterLap("OPE_LOG_ALARM_DELETE", false, false, false);

                            // 全部削除する終わったので処理を終える
                            bEnd = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged and marks the end, so the finally block restores the
                        // cursor.
                        APLog.Print(GetType().Name, APLog.LogLevel.Trace, "DeleteSpecificAlarmLog ex=" + ex.Message);

                        // 処理を終える
                        bEnd = true;
                    }
                    finally
                    {
                        // 最後は、カーソルを戻す
                        if (bEnd)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entering a cell in any of the three entry grids clears the other two, so only one grid
        /// shows a selection at a time.
        /// </summary>
        private void dgvEntry1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvEntry2.ClearSelection();
            dgvEntry3.ClearSelection();
        }

        private void dgvEntry2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvEntry1.ClearSelection();
            dgvEntry3.ClearSelection();
        }

        private void dgvEntry3_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvEntry1.ClearSelection();
            dgvEntry2.ClearSelection();
        }

        /// <summary>
        /// 映像の停止処理
        /// </summary>
        public void StopImageArea()
        {
            // The timer is stopped, the image cleared, the slider reset to 0 and _playSts set to
            // 0, after which SetDispButton redraws the buttons for that state.
            tmrPlayTime.Stop();
            uiaImageArea.Clear();
            trkPlayTime.Value = 0;
            uiaImageArea.ColorOutLine = 0xFF5F5F5F;
            _playSts = 0;
            SetDispButton();
            this.Refresh();
        }

        /// <summary>
        /// ダウンロード中の判定
        /// </summary>
        /// <returns>ture ： ダウンロード中   flase ： ダウンロード待機中</returns>
        public bool IsDownloading()
        {
            // Returns true unconditionally, whatever the transfer state.
            return true;
        }

        /// <summary>
        /// 再生中判定
        /// </summary>
        /// <returns>true : 再生中 | false : 停止中</returns>
        public bool IsPlaying()
        {
            // Playing requires both a non-Stop play mode and a non-STOP status.
            if (_flgSelectedPlay != (int)OPEPlayType.Stop && _playSts != (int)PLAY_STATUS.STOP)
            {
                return true;
            }
            return false;
        }

        private void lvwReportList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) // 削除キー
            {
                APLog.Print(GetType().Name, APLog.LogLevel.Trace, "ReportEntryForm_KeyUp() KeyCode = Delete");
                DeleteSpecificAlarmLog();
            }
            else if (e.KeyCode == Keys.Return) //Enterキー
            {
                APLog.Print(GetType().Name, APLog.LogLevel.Trace, "ReportEntryForm_KeyUp() KeyCode = Enter");
                // Enter starts playback only when exactly one row is selected; sender is cast to
                // ListView, so the handler must be attached to a list view.
                if (((ListView)sender).SelectedItems.Count == 1)
                {
                    DisplayInputsPlaybackStart(sender);
                }
            }
        }


        /// <summary>
        /// mousedown
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void lvwReportList_MouseDown(object sender, MouseEventArgs e)
        {
            // Each press drops the previous snapshot. It is refilled only while Shift is held,
            // with the indices selected before this press.
            _selectIndexList.Clear();
            ListViewItem item = lvwReportList.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                // Start, min and max all begin at the pressed row; a press on empty space leaves
                // _isMouseDown as it was.
                _dragStartIndex = item.Index;
                _dragMaxIndex = _dragStartIndex;
                _dragMinIndex = _dragStartIndex;
                _isMouseDown = true;

                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    foreach (int j in lvwReportList.SelectedIndices)
                    {
                        _selectIndexList.Add(j);
                    }
                }
            }
        }


        /// <summary>
        /// mousemove
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void lvwReportList_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem item = lvwReportList.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                if (_isMouseDown)
                {
                    // Min and max grow to cover every row the pointer has passed during this drag,
                    // so rows that were swept and then left can be deselected.
                    if (_dragMaxIndex < item.Index)
                    {
                        _dragMaxIndex = item.Index;
                    }
                    if (_dragMinIndex > item.Index)
                    {
                        _dragMinIndex = item.Index;
                    }
                    int startIndex, endIndex;
                    // The range to select runs from the start row to the current row, in either
                    // direction.
                    if (_dragStartIndex <= item.Index)
                    {
                        startIndex = _dragStartIndex;
                        endIndex = item.Index;
                    }
                    else
                    {
                        startIndex = item.Index;
                        endIndex = _dragStartIndex;
                    }

                    // With Shift or Ctrl held, only rows swept in this drag are cleared, which
                    // keeps earlier selections; without modifiers every row is cleared. For
                    // example, start at 3, drag to 6 and back to 4: min is 3 and max is 6, so rows
                    // 3–6 are cleared and rows 3–4 reselected.
                    if ((((Control.ModifierKeys & Keys.Shift) == Keys.Shift) || ((Control.ModifierKeys & Keys.Control) == Keys.Control)))
                    {
                        for (int i = _dragMaxIndex; i >= _dragMinIndex; i--)
                        {
                            lvwReportList.Items[i].Selected = false;
                        }
                    }
                    else
                    {
                        for (int i = lvwReportList.Items.Count - 1; i >= 0; i--)
                        {
                            lvwReportList.Items[i].Selected = false;
                        }
                    }
                    for (int i = endIndex; i >= startIndex; i--)
                    {
                        lvwReportList.Items[i].Selected = true;
                    }
                }
            }
        }


        /// <summary>
        /// mouseup
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void lvwReportList_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends drag selection; MouseMove does nothing until the next press on a row.
            _isMouseDown = false;
        }


        /// <summary>
        /// ItemSelectionChanged 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ListViewItemSelectionChangedEventArgs</param>
        private void lvwReportList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Any selection change reselects the rows snapshotted during a Shift press. This
            // undoes MouseMove's sweep-clearing for rows that were selected before the drag.
            foreach (int i in _selectIndexList)
            {
                lvwReportList.Items[i].Selected = true;
            }
        }

        /// <summary>
        /// 映像停止処理
        /// </summary>
        private void StopImageArea_4K()
        {
            // Forwards to the parent form's stop routine, not to this form's StopImageArea.
            _parent.StopImageArea();
        }

        /// <summary>
        /// ダウンロードボタン活性/非活性判定
        /// </summary>
        /// <param name="enabled">enabled</param>
        private void SetDownloadEnabled_4K(bool enabled)
        {
            // Enables or disables the parent's download control.
            _parent.SetDownloadEnabled(enabled);
        }

        /// <summary>
        /// POS入力画面ダウンロード判定
        /// </summary>
        /// <returns>true : ダウンロード中  flase ： 上記に該当しない</returns>
        private bool CheckPosNotesState_4K()
        {
            return _parent.CheckPosNotesState();
        }

        /// <summary>
        /// ダウンロード判定
        /// </summary>
        /// <returns>true : ダウンロード中  flase ： 上記に該当しない</returns>
        private bool IsDownloadingForm_4K()
        {
            // Reports the parent's download-form state; IsEnabledDownload refuses while it is
            // true.
            return _parent.IsDownloadingForm();
        }

        /// <summary>
        /// POS入力画面ダウンロード判定
        /// </summary>
        /// <returns>true : ダウンロード中  flase ： 上記に該当しない</returns>
        private bool IsDownloadingFormForPos_4K()
        {
            // Reports the parent's POS-input download state; IsEnabledDownload refuses while it is
            // true.
            return _parent.IsDownloadingFormForPos();
        }

        /// <summary>
        /// マスコンプロパティから静止画保存先パスの受け渡し
        /// </summary>
        private string StillPicturePath_4K
        {
            // The still-image folder is held by the parent rather than by this form.
            get { return _parent.StillPicturePath; }
            set { _parent.StillPicturePath = value; }
        }

        /// <summary>
        /// マスコンプロパティからダウンロード画面表示時のパスの受け渡し
        /// </summary>
        private string DownloadPath_4K
        {
            // Starting folder for the download folder dialog, also held by the parent.
            get { return _parent.DownloadPath; }
            set { _parent.DownloadPath = value; }
        }

        /// <summary>
        /// マスコンプロパティからグラフ出力時の保存先パスの受け渡し
        /// </summary>
        private string GraphPath_4K
        {
            // Starting folder for the CSV export dialog, also held by the parent.
            get { return _parent.GraphPath; }
            set { _parent.GraphPath = value; }
        }

        /// <summary>
        /// ウィンドウを強制的に閉じる
        /// </summary>
        public void ForcedClose()
        {
            // Uses the standard Form.Close, so the usual closing events run.
            this.Close();
        }

        /// <summary>
        /// 使っているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true。破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called with disposing set to true, then
            // lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
