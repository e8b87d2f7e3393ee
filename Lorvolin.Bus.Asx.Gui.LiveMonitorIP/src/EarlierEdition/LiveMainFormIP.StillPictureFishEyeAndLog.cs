/*
 * Helper routines for the live monitor form, most of which act on the pane selected in
 * uiaImageArea (SelectPositon / SelectAreaInfo). They log send timeouts, convert between camera
 * counts and area layouts, and print or save the selected image. They also open, refresh and
 * auto-close the fish-eye window, which tmrImageUpdate paces and _fishEyeFormCloseCount counts
 * down between calls. The remaining helpers write operation logs, zero the wait flags in the
 * mapped shared memory area, and wrap mutex waits and releases.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Threading;

using Lorvolin.Bus.Asx.APInterface;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using WEB_APLOG = Lorvolin.Bus.Asx.Logic.LogManager.APLogForWEB;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.GuiLib.Image;
using Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC;
using Lorvolin.Bus.Asx.Gui.MainAP.LeftMenuUC;
using Lorvolin.Bus.Asx.Gui.MainAP.GrabTransUC;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        //
        // プライベートメソッド
        //
        #region メイン機能
        /// <summary>
        /// エラーメッセージの表示
        /// </summary>
        /// <param name="Msg">表示テキスト番号</param>
        /// <param name="wParam">応答ステータス</param>
        private void wndMsgTimeoutError(int Msg, int wParam)
        {
            // Only sets the flag; it does not retry or close anything. Monitor and IP indexes are
            // logged plus one, so index 0 appears as MoniNo=1.
            _wndMsgTimeoutError = true;

            // Only the WM_COPYDATA branch logs wParam. Other messages log the message number
            // instead.
            if (Msg == 0x004A)
            {
                // SendMessageString(WM_COPYDATA)によるタイムアウト
                APLog.Print("LiveMainFormIP", APLog.LogLevel.Emergency, "SendMessageString Timeout. wParam=" + wParam + " MoniNo=" + (_LiveMonitorIdx + 1) + " Idx=" + (_LiveMonitorIPIdx + 1));
            }
            else
            {
                // SendMessage Error
                APLog.Print("LiveMainFormIP", APLog.LogLevel.Emergency, "SendMessage Timeout. msg=" + Msg + " MoniNo=" + (_LiveMonitorIdx + 1) + " Idx=" + (_LiveMonitorIPIdx + 1));
            }
        }




        /// <summary>
        /// 在籍カメラ台数をAreaModeTypeに変換する
        /// </summary>
        /// <param name="screenCnt">変換する在籍カメラ台数</param>
        /// <returns>Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.AreaModeTypeの値</returns>
        private AreaModeType ScreenCntToAreaMode(int screenCnt)
        {
            // Any count not listed in the switch, such as 0, 5 or 12, falls back to this default.
            AreaModeType retAreaMode = AreaModeType.NetSpace;

            //在籍カメラ数チェック
            switch (screenCnt)
            {
                case 1: retAreaMode = AreaModeType.NetSpace;  break;
                case 4: retAreaMode = AreaModeType.ShortSide; break;
                case 6: retAreaMode = AreaModeType.AspectSix; break;
                case 7: retAreaMode = AreaModeType.AspectSeven; break;
                case 9: retAreaMode = AreaModeType.AspectNine; break;
                case 10: retAreaMode = AreaModeType.AspectTen; break;
                case 13: retAreaMode = AreaModeType.AspectThirteen; break;
                case 16: retAreaMode = AreaModeType.AspectSixteen; break;
                case 25: retAreaMode = AreaModeType.AspectTwentyFive; break;
                case 36: retAreaMode = AreaModeType.AspectThirtySix; break;
                case 49: retAreaMode = AreaModeType.AspectFourtyNine; break;
                case 64: retAreaMode = AreaModeType.AspectSixtyFour; break;
                // The values 301 and 302 are not camera counts; they select the two DoubleSpace
                // layouts. AreaModeToScreenCnt maps both back to 3, so a round trip does not
                // return 301 or 302.
                case 301: retAreaMode = AreaModeType.DoubleSpace300; break;
                case 302: retAreaMode = AreaModeType.DoubleSpace; break;
            }
            return retAreaMode;
        }

        /// <summary>
        /// AreaModeTypeをカメラ台数に変換する
        /// </summary>
        /// <param name="areaMode">変換するLorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.AreaModeType列挙体の値</param>
        /// <returns>カメラ台数</returns>
        private int AreaModeToScreenCnt(AreaModeType areaMode)
        {
            // Any mode not listed returns 0.
            int screenCnt = 0;

            switch (areaMode)
            {
                case AreaModeType.NetSpace: screenCnt = 1; break;
                case AreaModeType.ShortSide: screenCnt = 4; break;
                // Several modes collapse to the same count, so converting back does not restore
                // them. For example, ShortSideAutoChange → 4 → ShortSide, and ShortSide12 → 12 →
                // NetSpace.
                case AreaModeType.ShortSideAutoChange: screenCnt = 4; break;
                case AreaModeType.ShortSideAutoChangeAuto: screenCnt = 4; break;
                case AreaModeType.ShortSideAutoChangeManual: screenCnt = 4; break;
                case AreaModeType.ShortSide6: screenCnt = 6; break;
                case AreaModeType.AspectSix: screenCnt = 6; break;
                case AreaModeType.AspectNine: screenCnt = 9; break;
                case AreaModeType.ShortSide12: screenCnt = 12; break;
                case AreaModeType.ShortSide12AutoChange: screenCnt = 12; break;
                case AreaModeType.AspectSixteen: screenCnt = 16; break;
                case AreaModeType.AspectTwentyFive: screenCnt = 25; break;
                case AreaModeType.AspectThirtySix: screenCnt = 36; break;
                case AreaModeType.AspectFourtyNine: screenCnt = 49; break;
                case AreaModeType.AspectSixtyFour: screenCnt = 64; break;
                case AreaModeType.DoubleSpace300: screenCnt = 3; break;
                case AreaModeType.DoubleSpace: screenCnt = 3; break;
                case AreaModeType.AspectSeven: screenCnt = 7; break;
                case AreaModeType.AspectTen: screenCnt = 10; break;
                case AreaModeType.AspectThirteen: screenCnt = 13; break;
            }

            return screenCnt;
        }

        /// <summary>
        /// ロックON操作
        /// </summary>
        private void LockOn()
        {
            try
            {
                // Locks the camera in the currently selected pane.
                uiaImageArea.OperatesCameraManualLockOn(uiaImageArea.SelectPositon);
            }
            catch
            {
                throw;
            }
            finally
            {
                // The cursor is reset whether or not the lock succeeds, and any exception still
                // reaches the caller.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 静止画・印刷

        /// <summary>
        /// 印刷処理
        /// </summary>
        private void imagePrint()
        {
            // A new PrinterSettings describes the default printer. IsValid is false when that
            // printer cannot be used.
            PrinterSettings printerSettings = new PrinterSettings();
            if (printerSettings.IsValid == true)
            {
                // A plotter gets the same warning as an invalid printer.
                if (printerSettings.IsPlotter == false)
                {
                    // The image is taken from the selected pane. If it is null, the image-get
                    // warning is shown instead.
                    VideoImage videoImage = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);
                    if (videoImage != null)
                    {
                        string printDateTime = string.Empty;
                        // Without a capture time, an empty date string is passed to PrintForm.
                        if (videoImage.PrintDateTime != null)
                        {
                            printDateTime = _asDateformatter.FormatDateTime(videoImage.PrintDateTime);
                        }

                        PrintForm printForm = new PrintForm(videoImage.Image, uiaImageArea.SelectAreaInfo.equipmentName, uiaImageArea.SelectAreaInfo.cameraName, printDateTime, uiaImageArea.SelectAreaInfo.equipmentID, uiaImageArea.SelectAreaInfo.cameraID, _doubleWindowMode);
                        // The dialog is modal, so the form and the image are disposed only after
                        // the user closes it.
                        printForm.ShowDialog();
                        printForm.Dispose();
                        printForm = null;
                        videoImage.Image.Dispose();
                    }
                    else
                    {
                        MessageBox.Show(_mainRM.GetString("MF_MSG_IMAGE_GET_ERR"), _mainRM.GetString("MF_MSG_PRINT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show(_mainRM.GetString("PRINT_MSG_IMAGE_ERR"), _mainRM.GetString("PRINT_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(_mainRM.GetString("PRINT_MSG_IMAGE_ERR"), _mainRM.GetString("PRINT_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


        }

        /// <summary>
        /// 静止画保存処理
        /// </summary>
        private void stillPicturePreservation()
        {
            // Save type 0 takes the original data. Other types take the raw VI data when save type
            // is 1 and cropping mode is not -1, or when the pane is a VI icon with getTarget 1.
            // Any other case takes the decoded screen image.
            VideoImage videoImage = null;

            // 画像取り込み 
            if (_imageSaveType == 0)
            {
                // オリジナルデータ
                videoImage = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);
            }
            else
            {
                // <修正箇所:S04:RES-3:No6:2009-11-02>
                if ((_imageSaveType == 1 && CroppingComponent.Instance.CroppingMode != -1) ||   //通常 かつカットイン中
                    (uiaImageArea.SelectAreaInfo.iconType == "VI" && uiaImageArea.SelectAreaInfo.getTarget == 1))   //ライブ専用モニタ
                {
                    videoImage = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);    //VIデータ
                }
                else
                {
                    videoImage = uiaImageArea.GetVideoDecodeImage(uiaImageArea.SelectPositon);  //画面
                }
            }

            if (videoImage != null)
            {
                // 保存ファイル名を日付と時刻で自動的に付ける
                AsDateTime date = videoImage.PrintDateTime;
                // Without a capture time, the current time names the file.
                if (date == null)
                {
                    date = AsDateTime.FromNow();
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = _saveFileDialogSaveDirectory;
                // The base name is the local time as a four-digit year followed by two-digit
                // month, day, hour and minute. Seconds and the extension are appended below.
                saveFileDialog.FileName = date.LocalTime.Year.ToString("0000") + date.LocalTime.Month.ToString("00") +
                  date.LocalTime.Day.ToString("00") + date.LocalTime.Hour.ToString("00") + date.LocalTime.Minute.ToString("00");

                // <修正箇所:S04:RES-3:No6:2009-11-02>
                if (_imageSaveType == 0 ||   //jpg保存
                    (uiaImageArea.SelectAreaInfo.iconType == "VI" && uiaImageArea.SelectAreaInfo.getTarget == 1))   //ライブ専用モニタ
                {
                    // JPEG is used for save type 0 or the live VI pane. Every other case,
                    // including the type-1 cropping case that took raw data, is saved as BMP.
                    saveFileDialog.FileName = saveFileDialog.FileName + date.LocalTime.Second.ToString("00") + ".jpg";
                    saveFileDialog.DefaultExt = "jpg";
                    saveFileDialog.Filter = _mainRM.GetString("MF_ETC_FILETYPE") + "|*.jpg";
                }
                else
                {
                    saveFileDialog.FileName = saveFileDialog.FileName + date.LocalTime.Second.ToString("00") + ".bmp";
                    saveFileDialog.DefaultExt = "bmp";
                    saveFileDialog.Filter = _mainRM.GetString("MF_ETC_BMPFILETYPE") + "|*.bmp";
                }
                
                
                
                // AddExtension appends the default extension if the user types none.
                // OverwritePrompt asks before replacing a file, and CheckPathExists rejects a
                // missing folder.
                saveFileDialog.AddExtension = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckPathExists = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen folder becomes the starting folder for the next save dialog.
                    _saveFileDialogSaveDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
                    bool beforeLocalFile = false;
                    try
                    {
                        // Records whether the file existed beforehand, so the failure path deletes
                        // only a file this call created.
                        beforeLocalFile = File.Exists(saveFileDialog.FileName);

                        // <修正箇所:S04:RES-3:No6:2009-11-02>
                        if (_imageSaveType == 0 ||   //jpg保存
                            (uiaImageArea.SelectAreaInfo.iconType == "VI" && uiaImageArea.SelectAreaInfo.getTarget == 1))   //ライブ専用モニタ
                        {
                            // jpgで保存
                            videoImage.Image.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        else
                        {
                            // bmpで保存
                            videoImage.Image.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        }

                        //操作ログ書込み
                        OperationLogWriterLap("OPE_LOG_IMG_SAVE", true, true, false);
                    }
                    catch (Exception ex)
                    {
                        // Logs the failure, removes any partial new file, then shows the
                        // save-error warning.
                        APLog.Print("LiveMainForm", APLog.LogLevel.Error, "mnuStillPicturePreservation_Click ex=" + ex.Message);
                        try
                        {
                            if (beforeLocalFile == false)
                            {
                                // Errors from the delete are swallowed so that the warning still
                                // appears.
                                File.Delete(saveFileDialog.FileName);
                            }
                        }
                        catch { }
                        MessageBox.Show(_mainRM.GetString("MF_MSG_SAVE_ERR"), _mainRM.GetString("MF_MSG_SAVE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // The dialog and the image are disposed whether the user saved, cancelled or hit
                // an error.
                saveFileDialog.Dispose();
                saveFileDialog = null;
                videoImage.Image.Dispose();
            }
            else
            {
                MessageBox.Show(_mainRM.GetString("MF_MSG_IMAGE_GET_ERR"), _mainRM.GetString("MF_MSG_SAVE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 静止画のエラーメッセージ表示
        /// </summary>
        private void stillErrorMessage()
        {
            // Both fields are resource keys looked up in _mainRM. The message is shown only when
            // both are set.
            if (!string.IsNullOrEmpty(_stillErrorMessageCaption) && !string.IsNullOrEmpty(_stillErrorMessageText))
            {
                MessageBox.Show(_mainRM.GetString(_stillErrorMessageText), _mainRM.GetString(_stillErrorMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The keys are cleared unconditionally, so each stored error is shown at most once.
            _stillErrorMessageCaption = string.Empty;
            _stillErrorMessageText = string.Empty;
        }
        #endregion

        #region 魚眼コントロール

        /// <summary>
        /// 魚眼歪曲補正の設定値を保持する
        /// </summary>
        private void SetFishEyeData(int LiveMonitorIdx)
        {
            // The update interval, window size and black-fill setting are read before the license
            // check, so they are set even without the option.
            _fishEyeFormUpdateInterval = ConstantManager.Instance.GetAsInt("FishEyeControlUpdateInterval");
            _fishEyeFormSize = ConstantManager.Instance.GetAsInt("FishEyeControlImageSize");
            uiaImageArea.FishEyeDecodeBlackEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeBlackEnable");

            // 魚眼歪曲補正オプションの確認
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FishEyeDistortionCorrection) == false)
            {
                // 魚眼歪曲補正オプションが無い場合は設定を変更
                cmnFishEyeDecode.Visible = false;
                // Without the licensed option, the menus are hidden and the mode is forced to 0.
                // The early return leaves DistortionCorrectionMonitorEnable unchanged.
                cmnFishEyeDisplay.Visible = false;
                uiaImageArea.FishEyeDecodeModeReg = 0;
                return;
            }
            // 最後に表示した魚眼歪曲補正モードを保持(SettingDataから取得) ⇒　メイン画面の“歪曲補正”スイッチを廃止したため
            uiaImageArea.FishEyeDecodeModeReg = (int)(SettingData.Instance.FishEyeDecodeModeReg);

            // ConstantManagerの「この画面の魚眼歪曲補正モード」を取得 
            int FishEyeDecodeMonitorEnable = 0;
            // Monitor indexes 0–3 read their own Enable key. Any other index keeps the value 0.
            switch (LiveMonitorIdx)
            {
                case 0:
                    FishEyeDecodeMonitorEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor1Enable");
                    break;
                case 1:
                    FishEyeDecodeMonitorEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor2Enable");
                    break;
                case 2:
                    FishEyeDecodeMonitorEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor3Enable");
                    break;
                case 3:
                    FishEyeDecodeMonitorEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor4Enable");
                    break;
            }

            // ConstantManagerの"この画面に魚眼歪曲補正を設定"が有効の場合は、MainFormの歪曲補正が非表示でも常時歪曲補正を動作させる
            if (_LiveMonitorIdx == 10 ||
                _LiveMonitorIdx == 11)
            {
                // Monitor indexes 10 and 11 always keep distortion correction running, whatever
                // the per-monitor setting says.
                uiaImageArea.DistortionCorrectionMonitorEnable = true;
            }
            else
            {
                // For other monitors, correction stays on only when the setting is exactly 1.
                if (FishEyeDecodeMonitorEnable == 1)
                {
                    //歪曲補正が非表示でも常時歪曲補正をさせる
                    uiaImageArea.DistortionCorrectionMonitorEnable = true;
                }
                else
                {
                    uiaImageArea.DistortionCorrectionMonitorEnable = false;
                }
            }



        }

        /// <summary>
        /// 魚眼コントロールの表示
        /// </summary>
        private void DisplayFishEyeControl(System.Drawing.Point lastControlPoint)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "DisplayFishEyeControl()");

            // 更新タイマー停止
            tmrImageUpdate.Enabled = false;

            // 魚眼コントロールの表示
            if (_fishEyeForm == null)
            {
                // The form is created and its events are wired only once. Later calls just focus
                // the existing form, so handlers are never attached twice.
                _fishEyeForm = new FishEyeForm(_doubleWindowMode);
                _fishEyeForm.SelectAreaChanged += new FishEyeForm.SelectAreaChangedEventHandler(_fishEyeForm_SelectAreaChanged);
                _fishEyeForm.CropAreaMoving += new FishEyeForm.CropAreaMovingEventHandler(_fishEyeForm_CropAreaMoving);
                _fishEyeForm.CropAreaMoved += new FishEyeForm.CropAreaMovedEventHandler(_fishEyeForm_CropAreaMoved);
                _fishEyeForm.FormClosed += new FormClosedEventHandler(_fishEyeForm_FormClosed);

                // The stale crop overlay is cleared, and the form is seeded with the selected
                // pane, its crop number and the configured size before it is shown.
                _fishEyeForm.ClearCropInfo();
                _fishEyeForm.SelectPositon = uiaImageArea.SelectPositon;
                _fishEyeForm.SelectedCropNumber = uiaImageArea.FishEyeCropNumber;
                _fishEyeForm.ImageAreaSizeXML = _fishEyeFormSize;
                _fishEyeForm.LastControlPoint = lastControlPoint;
                _fishEyeForm.Show();
            }
            _fishEyeForm.Focus();

            // 更新タイマー起動
            tmrImageUpdate.Interval = _fishEyeFormUpdateInterval;
            // The update timer was stopped above and is restarted here with the fish-eye interval,
            // replacing whatever interval it had before.
            tmrImageUpdate.Enabled = true;
        }

        /// <summary>
        /// 魚眼コントロールの更新
        /// </summary>
        private void UpdateFishEyeControl(bool getType)
        {
            // Requires _fishEyeForm to be non-null, because it is dereferenced without a check.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "UpdateFishEyeControl()");

            // 魚眼コントロールの更新
            if (_fishEyeForm.Image != null)
            {
                // The previous frame is disposed before being replaced, so each update holds only
                // one image.
                _fishEyeForm.Image.Dispose();
                _fishEyeForm.Image = null;
            }

            _fishEyeForm.SelectPositon = uiaImageArea.SelectPositon;
            _fishEyeForm.SelectedCropNumber = uiaImageArea.FishEyeCropNumber;

            // Both modes start as Null and are filled by GetFishEyeMode for the selected pane.
            FishEyeReceiveModeType receiveMode = FishEyeReceiveModeType.Null;
            FishEyeDecodeModeType decodeMode = FishEyeDecodeModeType.Null;

            // モード値を取得
            uiaImageArea.GetFishEyeMode(_fishEyeForm.SelectPositon, out receiveMode, out decodeMode);

            // (受信方式が歪曲補正OFFで受信方式がそれ以外(受信モード 1,4))
            if (receiveMode == FishEyeReceiveModeType.DecodeOFF && ((receiveMode == FishEyeReceiveModeType.DecodeOFF) &&
                (decodeMode == FishEyeDecodeModeType.FullView || decodeMode == FishEyeDecodeModeType.PanoramicView)))
            {
                // クロップ合成表示情報のクリア
                if (getType == true && _fishEyeForm.MovingCropNumber == 0)
                {
                    // The crop overlay is rebuilt only when getType is true and MovingCropNumber
                    // is 0.
                    _fishEyeForm.ClearCropInfo();

                    int loopCount = 0;
                    int imageCropNumber = 0;
                    int CropWidth;
                    int CropHeight;

                    // FullView gives one crop (index 1) and PanoramicView gives four (indexes
                    // 1–4). Any other mode gives a loop count of 0.
                    if (decodeMode == FishEyeDecodeModeType.FullView)
                    {
                        loopCount = 1;
                    }
                    else if (decodeMode == FishEyeDecodeModeType.PanoramicView)
                    {
                        loopCount = 4;
                    }

                    // 最大1+4=5クロップループ処理
                    for (int jLoopIdx = 1; jLoopIdx <= loopCount; jLoopIdx++)
                    {
                        // クロップ合成表示情報の設定
                        if (uiaImageArea.GetFishEyeCropPosFishEyeControl(_fishEyeForm.SelectPositon, jLoopIdx, _fishEyeForm.ImageAreaSize.Width, _fishEyeForm.ImageAreaSize.Height, out CropWidth, out CropHeight) != false)
                        {
                            // Width and height travel in a Point, with X as width and Y as height.
                            // A crop for which the lookup returns false is skipped.
                            System.Drawing.Point controlCropSize = new System.Drawing.Point(CropWidth, CropHeight);
                            _fishEyeForm.AddCropInfo(jLoopIdx, controlCropSize);
                        }
                    }
                }

                // バッファのイメージを取る
                VideoImage videoImage = uiaImageArea.GetVideoFishEyeDecodeImage(_fishEyeForm.SelectPositon, _fishEyeForm.ImageAreaSize.Width);
                if (videoImage != null)
                {
                    // The form keeps its own clone, and the buffer image is disposed at once.
                    _fishEyeForm.Image = (Image)videoImage.Image.Clone();
                    videoImage.Image.Dispose();
                    _fishEyeForm.UpdateImage();
                }
            }

            // 自動で閉じる
            _fishEyeFormCloseCount = CheckDisplayFishEye(_fishEyeFormCloseCount);

        }

        /// <summary>
        /// 魚眼コントロールを閉じるべきかを判定する
        /// </summary>
        /// <returns>次回判定までのカウント</returns>
        private int CheckDisplayFishEye(int closeCount)
        {
            // When no fish-eye form exists, the count is returned unchanged.
            if (_fishEyeForm != null)
            {
                APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "CheckDisplayFishEye() count=" + closeCount);

                FishEyeReceiveModeType receiveMode = FishEyeReceiveModeType.Null;
                FishEyeDecodeModeType decodeMode = FishEyeDecodeModeType.Null;
                int selectPositon = uiaImageArea.SelectPositon;

                // モード値を取得
                uiaImageArea.GetFishEyeMode(selectPositon, out receiveMode, out decodeMode);
                // (受信方式が歪曲補正OFFで受信方式がそれ以外(受信モード 1,4))
                if (receiveMode == FishEyeReceiveModeType.DecodeOFF && ((receiveMode == FishEyeReceiveModeType.DecodeOFF) &&
                    (decodeMode == FishEyeDecodeModeType.FullView || decodeMode == FishEyeDecodeModeType.PanoramicView)))
                {
                    // 閉じない
                    closeCount = 3;

                }
                else if (closeCount == 0 || uiaImageArea.Sequence)
                {
                    APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "CheckDisplayFishEye() Close");

                    // 閉じる
                    _fishEyeForm.Close();
                    // The count resets to 3 both when the form stays open and when it closes.
                    closeCount = 3;
                }
                else
                {
                    // In any other mode, starting from 3, calls return 2, 1 and 0, and the fourth
                    // call closes the form. When uiaImageArea.Sequence is true, the form closes on
                    // the first such call.
                    closeCount--;
                }
            }

            return (closeCount);
        }
        #endregion

        #region 操作ログ

        /// <summary>
        /// 操作ログ書込み
        /// </summary>
        /// <param name="logMasseg">ログ文字列</param>
        /// <param name="equipment">機器ID付与要否</param>
        /// <param name="camera">カメラID付与要否</param>
        /// <param name="allInfo">表示中の機器（カメラ）全て出力要否true:出力する、false:出力しない</param>
        private void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo)
        {
            // An ID stays 0 when its flag is false.
            int equipmentId = 0;
            int cameraId = 0;

            string WndName = "";
            if (_LiveMonitorIdx == 11)
            {
                // Only monitor indexes 11 and 10 get a window-name key. All other monitors log
                // with an empty name.
                WndName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else if (_LiveMonitorIdx == 10)
            {
                WndName = "OPE_LOG_FORMNAME_MAIN";
            }
            else
            {
                WndName = "";
            }

            if (allInfo == true)
            {
                // Writes one record per displayed image, including images whose camera ID is 0.
                foreach (ImageInfo imageInfo in uiaImageArea.DisplayedImageInfoInfo)
                {
                    equipmentId = 0;
                    cameraId = 0;

                    if (equipment == true)
                    {
                        equipmentId = imageInfo.equipmentID;
                    }

                    if (camera == true)
                    {
                        cameraId = imageInfo.cameraID;
                    }

                    OperationLogWriter.Write(logMasseg, equipmentId, cameraId, WndName);
                }
            }
            else
            {
                if (equipment == true)
                {
                    equipmentId = uiaImageArea.SelectAreaInfo.equipmentID;
                }

                if (camera == true)
                {
                    cameraId = uiaImageArea.SelectAreaInfo.cameraID;
                    // When the camera ID is requested and the selected pane's ID is 0, nothing is
                    // written.
                    if (cameraId == 0)
                    {
                        return;
                    }
                }

                OperationLogWriter.Write(logMasseg, equipmentId, cameraId, WndName);
            }
        }

        /// <summary>
        /// popupメニュー：クローズイベント 
        /// </summary>
        private void mnuPopUp_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Moves this window to the top of the Z-order. SWP_NOSIZE and SWP_NOMOVE make the zero
            // position and size arguments ignored.
            SetWindowPos(this.Handle, (IntPtr)(HWND_TOP), 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE);

            // ペイントイベントを発生させ、ダイアログを非表示にする
            this.Refresh();

            // Looks up the main window by its title. When FindWindow finds nothing it returns 0,
            // and focus is not moved.
            _hWnd = FindWindow(null, _mainFromName);
            if (_hWnd != 0)
            {
                SetForegroundWindow((IntPtr)_hWnd);
            }
        }
        #endregion

        #region SharedMemory

        /// <summary>
        /// 機器IDとカメラIDの処理待ち中ビットクリア
        /// ※WebPlugIn用
        /// </summary>
        unsafe private void EquipmentIDProcWaitFlgAllOff()
        {
            try
            {
                int i = 0;
                //初期化
                UnmanagedMemoryStream memStr = new UnmanagedMemoryStream((byte*)((IntPtr)m_memAreaPointer).ToPointer(), 768, 768, FileAccess.ReadWrite);
                byte[] tmpByte = new byte[2];

                // There are 64 entries of 12 bytes each, which fill the 768-byte view exactly. The
                // 2-byte field at offset 8 of each entry is zeroed; for example, entry 2 is
                // written at byte 32. m_memAreaPointer must address at least 768 writable bytes.
                for (i = 0; i < 64; i++)
                {
                    tmpByte = BitConverter.GetBytes((short)0); //短期対策
                    memStr.Position = i * 12 + 8;
                    memStr.Write(tmpByte, 0, 2);			// 機器ID＋ビット
                }
                memStr.Close();
                return;
            }
            catch (Exception ex)
            {
                // Logs the full exception and passes it to ExceptionManager.
                APLog.Print("LiveMainForm", APLog.LogLevel.Error, "EquipmentIDProcWaitFlgAllOff() ★Exception ex=" + ex.ToString());
                // ハンドルできない例外が発生しました。
                ExceptionManager.Instance.ThrowException(ex);
                return;
            }
        }
        #endregion

        #region 相互排他処理
        //	ミューテックスの取得待ち
        private static bool WaitMutex(Mutex mutex, int timeout)
        {
            try
            {
                // Returns true if ownership is acquired within timeout milliseconds and false if
                // the wait times out. A timeout of -1 waits without limit.
                return mutex.WaitOne(timeout, false);
            }
            catch (AbandonedMutexException ex)
            {
                // リリースされないまま終了したミューテックス
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Error, ex.ToString());
                // 破棄されたミューテックスでも所有権は取得済み
                return true;
            }
            return false;
        }
        //	ミューテックスの解放
        private static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                // A null mutex is ignored. ReleaseMutex throws ApplicationException when the
                // calling thread does not own the mutex, and this catch does not handle it, so
                // release only after WaitMutex returned true.
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                    return;
                }
            }
            catch (AbandonedMutexException ex)
            {
                // リリースされないまま終了したミューテックス
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Error, ex.ToString());
            }
        }
        #endregion
    }
}
