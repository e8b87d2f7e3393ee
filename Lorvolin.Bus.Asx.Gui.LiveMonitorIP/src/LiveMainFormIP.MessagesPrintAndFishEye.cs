/*
 * Formats a layout area's geometry and image data as a delimited string, and converts between
 * numeric screen-count codes and ImageAreaUC layout modes. It also handles the image at
 * uiaImageArea.SelectPositon, printing it in a modal PrintForm or saving it to a JPEG or BMP file,
 * with warnings shown through a message box helper that can be called from any thread. The
 * fish-eye panel is a single FishEyeForm held in _fishEyeForm: SetFishEyeData reads its settings,
 * DisplayFishEyeControl creates it and retimes tmrImageUpdate, and UpdateFishEyeControl refreshes
 * its image and crop markers. Each refresh ends in CheckDisplayFishEye, a countdown that closes
 * the panel once the selected position has stopped using a fish-eye crop mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMonitorIP main
    /// </summary>
    public partial class LiveMainFormIP : Form
    {

        /// <summary>
        /// Builds one record for a layout child as
        /// "AreaNNST:width,height,x,y,equipmentID,cameraID,getTarget,type,alarmMessage:AreaNNED",
        /// where NN is the full area number padded to two digits. For example, full area 3 produces
        /// the prefix "Area03ST:" and the suffix ":Area03ED". areaInfo must have an entry at the
        /// index that childLayoutNoToFullAreaNo returns.
        /// </summary>
        private string imageInfoToString(
            ImageAreaUC.AreaModeType areaMode,int childIdx,
            ImageAreaUC.AreaInfo[] areaInfo)
        {
            string str;
            int[] targetAreaNo;
            bool reverseAreaOrderFlag = false;
            // Only the returned full area number is used here; the targetAreaNo and
            // reverseAreaOrderFlag outputs are ignored.
            int fullAreaNo = childLayoutNoToFullAreaNo(areaMode, childIdx,
                out targetAreaNo, out reverseAreaOrderFlag);

            str = "Area" + fullAreaNo.ToString("d2", null) + "ST:";

            str += areaInfo[fullAreaNo].width.ToString("d",
                null) + ",";

            str += areaInfo[fullAreaNo].height.ToString("d",
                null) + ",";

            str += areaInfo[fullAreaNo].locationX.ToString("d",
                null) + ",";

            str += areaInfo[fullAreaNo].locationY.ToString("d",
                null) + ",";

            str += areaInfo[fullAreaNo].imageInfo.equipmentID.ToString("d",
                null) + ",";

            str += areaInfo[fullAreaNo].imageInfo.cameraID.ToString("d", null) + ",";

            str += areaInfo[fullAreaNo].imageInfo.getTarget.ToString("d", null) + ",";

            str += areaInfo[fullAreaNo].imageInfo.type + ",";
            str += areaInfo[fullAreaNo].imageInfo.additionImageInfo.alarmMessage;
            // The same two-digit area number closes the record, so the start and end markers of
            // one area always match.
            str += ":" + "Area" + fullAreaNo.ToString("d2") + "ED";
            return str;
        }


        private void SendMessageString(int wParam, string msgData)
        {
            int ret_val = 0;
            byte[] sarr = System.Text.Encoding.ASCII.GetBytes(msgData);

            //Marshal the byte array into unmanaged memory, obtaining a pointer
            //  to the unmanaged memory
            IntPtr lptr = Marshal.AllocHGlobal(sarr.Length);
            Marshal.Copy(sarr, 0, lptr, sarr.Length);

            // This is the structure we're sending in the message
            COPYDATASTRUCT cds;
            cds.cbData = sarr.Length;
            cds.dwData = 0;
            cds.lpData = lptr;

            //coyDataStructをポインタに変換
            IntPtr clptr = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, clptr, false);
            //coyDataStructを解放
            Marshal.FreeHGlobal(clptr);

            //unmanaged memoryを解放
            Marshal.FreeHGlobal(lptr);

            if (ret_val == 0)
            {
                wndMsgTimeoutError(WM_COPYDATA, wParam);       
            }

        }

        private int _sendMessage(
            IntPtr hWnd,
            int Msg,
            int wParam,
            IntPtr lParam)
        {
            return 0;
        }


        /// <summary>
        /// WndMsgTimeoutエラー
        /// </summary>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        private void wndMsgTimeoutError(int Msg, int wParam)
        {
            // Sets the flag first, so it is set even if logging throws.
            _wndMsgTimeoutError = true;

            if (Msg == WM_COPYDATA)
            {
                // The monitor and instance indexes are zero-based fields, so one is added to make
                // them one-based in the log: _LiveMonitorIdx 0 is logged as "MoniNo=1".
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error,
                    "SendMessageString Timeout. wParam="
                    + wParam.ToString()+" MoniNo=" + (_LiveMonitorIdx+1).ToString()
                    +" Idx="+(_LiveMonitorIPIdx+1).ToString());
            }
            else
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error,
                    "SendMessage Timeout. msg=" + Msg.ToString()
                    + " MoniNo="+(_LiveMonitorIdx+1).ToString()
                    + " Idx="+(_LiveMonitorIPIdx+1).ToString());
            }
        }

        /// <summary>
        /// ScreenCntをAreaModeに変換する
        /// </summary>
        /// <param name="screenCnt"></param>
        /// <returns></returns>
        private ImageAreaUC.AreaModeType ScreenCntToAreaMode(int screenCnt)
        {
            // Any code that the switch does not list falls back to the single-area layout, so a
            // bad screen count still gives a usable mode.
            ImageAreaUC.AreaModeType areaMode = ImageAreaUC.AreaModeType.OneMode;

            // Plain counts (1, 4, 5, 6, 7, 9, 10, 13, 16, 25, 36, 49, 64) select the basic layout.
            // Three-digit codes hold the pane count in the hundreds digit and a variant in the
            // last two digits, so 402 selects FourBMode. The one exception is 999, which selects
            // NineEtcMode.
            switch (screenCnt)
            {
                case 1:
                areaMode = ImageAreaUC.AreaModeType.OneMode; break;
                case 201:
                areaMode = ImageAreaUC.AreaModeType.TwoAMode; break;
                case 202:
                areaMode = ImageAreaUC.AreaModeType.TwoBMode; break;
                case 4:
                areaMode = ImageAreaUC.AreaModeType.FourMode; break;
                case 401:
                areaMode = ImageAreaUC.AreaModeType.FourAMode; break;
                case 402:
                areaMode = ImageAreaUC.AreaModeType.FourBMode; break;
                case 403:
                areaMode = ImageAreaUC.AreaModeType.FourCMode; break;
                case 404:
                areaMode = ImageAreaUC.AreaModeType.FourDMode; break;
                case 405:
                areaMode = ImageAreaUC.AreaModeType.FourEMode; break;
                case 5:
                areaMode = ImageAreaUC.AreaModeType.FiveMode; break;
                case 6:
                areaMode = ImageAreaUC.AreaModeType.SixMode; break;
                case 601:
                areaMode = ImageAreaUC.AreaModeType.SixAMode; break;
                case 602:
                areaMode = ImageAreaUC.AreaModeType.SixBMode; break;
                case 603:
                areaMode = ImageAreaUC.AreaModeType.SixCMode; break;
                case 9:
                areaMode = ImageAreaUC.AreaModeType.NineMode; break;
                case 999:
                areaMode = ImageAreaUC.AreaModeType.NineEtcMode; break;
                case 16:
                areaMode = ImageAreaUC.AreaModeType.SixteenMode; break;
                case 25:
                areaMode = ImageAreaUC.AreaModeType.TwentyFiveMode; break;
                case 36:
                areaMode = ImageAreaUC.AreaModeType.ThirtySixMode; break;
                case 49:
                areaMode = ImageAreaUC.AreaModeType.FortyNineMode; break;
                case 64:
                areaMode = ImageAreaUC.AreaModeType.SixtyFourMode; break;
                case 301:
                areaMode = ImageAreaUC.AreaModeType.ThreeAMode; break;
                case 302:
                areaMode = ImageAreaUC.AreaModeType.ThreeBMode; break;
                case 303:
                areaMode = ImageAreaUC.AreaModeType.ThreeCMode; break;
                case 7:
                areaMode = ImageAreaUC.AreaModeType.SevenMode; break;
                case 701:
                areaMode = ImageAreaUC.AreaModeType.SevenAMode; break;
                case 10:
                areaMode = ImageAreaUC.AreaModeType.TenMode; break;
                case 13:
                areaMode = ImageAreaUC.AreaModeType.ThirteenMode; break;
                default:
                areaMode = ImageAreaUC.AreaModeType.OneMode; break;
            }
            return areaMode;
        }
        /// <summary>
        /// AreaModeをscreenCntに変換する
        /// </summary>
        /// <param name="areaMode"></param>
        /// <returns></returns>
        private int AreaModeToScreenCnt(ImageAreaUC.AreaModeType areaMode)
        {
            // Not the exact inverse of ScreenCntToAreaMode. Every variant collapses to its pane
            // count, so 402 becomes FourBMode and then 4, and the variant is lost on the way back.
            int screenCnt = 0;

            // FiveAMode, TwelveAMode and TwelveBMode are mapped here even though
            // ScreenCntToAreaMode never produces them.
            switch (areaMode)
            {
                case ImageAreaUC.AreaModeType.OneMode:
                    screenCnt = 1;
                    break;
                case ImageAreaUC.AreaModeType.TwoAMode:
                case ImageAreaUC.AreaModeType.TwoBMode:
                    screenCnt = 2;
                    break;
                case ImageAreaUC.AreaModeType.FourAMode:
                case ImageAreaUC.AreaModeType.FourBMode:
                case ImageAreaUC.AreaModeType.FourCMode:
                case ImageAreaUC.AreaModeType.FourDMode:
                case ImageAreaUC.AreaModeType.FourMode:
                case ImageAreaUC.AreaModeType.FourEMode:
                    screenCnt = 4;
                    break;
                case ImageAreaUC.AreaModeType.FiveAMode:
                case ImageAreaUC.AreaModeType.FiveMode:
                    screenCnt = 5;
                    break;
                case ImageAreaUC.AreaModeType.SixAMode:
                case ImageAreaUC.AreaModeType.SixBMode:
                case ImageAreaUC.AreaModeType.SixCMode:
                case ImageAreaUC.AreaModeType.SixMode:
                    screenCnt = 6;
                    break;
                case ImageAreaUC.AreaModeType.NineMode:
                case ImageAreaUC.AreaModeType.NineEtcMode:
                    screenCnt = 9;
                    break;
                case ImageAreaUC.AreaModeType.TwelveAMode:
                case ImageAreaUC.AreaModeType.TwelveBMode:
                    screenCnt = 12;
                    break;
                case ImageAreaUC.AreaModeType.SixteenMode:
                    screenCnt = 16;
                    break;
                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    screenCnt = 25;
                    break;
                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    screenCnt = 36;
                    break;
                case ImageAreaUC.AreaModeType.FortyNineMode:
                    screenCnt = 49;
                    break;
                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    screenCnt = 64;
                    break;
                case ImageAreaUC.AreaModeType.ThreeAMode:
                case ImageAreaUC.AreaModeType.ThreeBMode:
                case ImageAreaUC.AreaModeType.ThreeCMode:
                    screenCnt = 3;
                    break;
                case ImageAreaUC.AreaModeType.SevenMode:
                case ImageAreaUC.AreaModeType.SevenAMode:
                    screenCnt = 7;
                    break;
                case ImageAreaUC.AreaModeType.TenMode:
                    screenCnt = 10;
                    break;
                case ImageAreaUC.AreaModeType.ThirteenMode:
                    screenCnt = 13;
                    break;
                // Any mode that is not listed gives 0, a count that no layout uses.
                default:
                    screenCnt = 0;
                    break;
            }
            return screenCnt;
        }
        /// <summary>
        /// ロックオン
        /// </summary>
        private void LockOn()
        {
            // Any exception from the lock-on call reaches the caller unchanged.
            try
            {
                uiaImageArea.OperatesCameraManualLockOn(uiaImageArea.SelectPositon);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure, so a busy cursor set before LockOn is always
                // restored.
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// 印刷処理
        /// </summary>
        private void imagePrint()
        {
            // The thread ID is logged because this method can be entered from more than one
            // thread.
            APLog.Print("PrintForm", APLog.LogLevel.Debug, "imagePrint Enter. ThreadID:"+System.Threading.Thread.CurrentThread.ManagedThreadId.ToString());
            System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();
            // PrinterSettings starts from the default printer, so printing needs a valid default
            // printer that is not a plotter.
            if ((settings.IsValid) && (!settings.IsPlotter))
            {
                Logic.Equipments.VideoImage img;
                img = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);

                if (img != null)
                {
                    string imgstr = string.Empty;
                    // The print form receives an empty date string when the image has no capture
                    // time.
                    if (img.PrintDateTime != null)
                    {
                        imgstr = _asDateformatter.FormatDateTime(img.PrintDateTime);
                    }

                    PrintForm frm = new PrintForm(
                        img.Image,
                        uiaImageArea.SelectAreaInfo.equipmentName,
                        uiaImageArea.SelectAreaInfo.cameraName,
                        imgstr,
                        uiaImageArea.SelectAreaInfo.equipmentID,
                        uiaImageArea.SelectAreaInfo.cameraID,
                        uiaImageArea.ControlScale);

                    // Drops the main form out of the topmost band without activating it, so the
                    // print form can come above it.
                    SetWindowPos(Handle, HWND_NOTOPMOST, 0, 0, 0, 0,
                        SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);

                    // The print form is made topmost and brought to the foreground so that the
                    // modal dialog is not hidden behind other topmost windows.
                    SetWindowPos(frm.Handle, HWND_TOPMOST,
                        0, 0, 0, 0,
                        SWP_NOSIZE | SWP_NOMOVE);
                    SetForegroundWindow(frm.Handle);
                    frm.ShowDialog();
                    frm.Dispose();

                    // Runs only after the modal dialog has closed, and puts the main form back
                    // into the topmost band.
                    SetWindowPos(Handle, HWND_TOPMOST, 0, 0, 0, 0,
                        SWP_NOSIZE | SWP_NOMOVE);

                    // The VideoImage returned by GetVideoImage is disposed here after printing.
                    img.Image.Dispose();
                    return;
                }
                else
                {
                    ShowMessageBox(LocRM.GetString("MF_MSG_IMAGE_GET_ERR"),
                        LocRM.GetString("MF_MSG_PRINT_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                ShowMessageBox(LocRM.GetString("PRINT_MSG_IMAGE_ERR"),
                    LocRM.GetString("PRINT_MSG_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        ///  (スレッド対応)MessageBox.Show
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="messageBoxButton"></param>
        /// <param name="messageBoxIcon"></param>
        /// <param name="messageBoxDefaultButton"></param>
        public static void ShowMessageBox(string message, string title, MessageBoxButtons messageBoxButton,
            MessageBoxIcon messageBoxIcon, MessageBoxDefaultButton messageBoxDefaultButton)
        {
            // When called from a worker thread, the call is re-sent to the UI thread with Invoke,
            // which blocks until the user closes the box. LiveMainFormIP.Instance must already be
            // set before any call.
            if (LiveMainFormIP.Instance.InvokeRequired)
            {
                Instance.Invoke(new DelegateShowMessageBox(LiveMainFormIP.ShowMessageBox), message, title, messageBoxButton, messageBoxIcon, messageBoxDefaultButton);
            }
            else
            {
                // Activates the main form and makes it the owner, so the message box opens in
                // front of it.
                LiveMainFormIP.Instance.Activate();
                MessageBox.Show(LiveMainFormIP.Instance, message, title, messageBoxButton, messageBoxIcon, messageBoxDefaultButton);
            }
        }
        /// <summary>
        /// 静止画保存
        /// </summary>
        private void stillPicturePreservation()
        {
            //スレッドのカルチャ情報に言語情報を取り込む
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(
                SettingData.Instance.Culture);
            // Sets both culture settings on the current thread from the configured culture, so
            // number and date formatting on this thread follow that setting.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(
                SettingData.Instance.Culture);
            //スレッドのカルチャ情報に言語情報を取り込み済

            Logic.Equipments.VideoImage img = null;
            // Uses the undecoded video image when the save type is 0, when the save type is 1 with
            // a cropping mode active (CroppingMode is not -1), or when the area is a "VI" icon
            // with getTarget 1. In every other case the decoded image is used.
            if (_imageSaveType == 0
                || (_imageSaveType == 1
                    && CroppingComponent.Instance.CroppingMode != -1)
                || (uiaImageArea.SelectAreaInfo.iconType == "VI"
                    && uiaImageArea.SelectAreaInfo.getTarget == 1))
            {
                img = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);
            }
            else
            {
                img = uiaImageArea.GetVideoDecodeImage(uiaImageArea.SelectPositon);
            }
            if (img != null)
            {
                // Falls back to the current time when the image has no capture time, so a default
                // file name can always be built.
                AsDateTime captureTime = img.PrintDateTime;
                if (captureTime == null)
                {
                    captureTime = AsDateTime.FromNow();
                }

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = _saveFileDialogSaveDirectory;

                // The default name is local year, month, day, hour, minute and then second, each
                // padded with zeros, giving 14 digits. For example, minute 5 is written as "05".
                saveFileDialog1.FileName =
                    captureTime.LocalTime.Year.ToString("0000", null) +
                    captureTime.LocalTime.Month.ToString("00", null) +
                    captureTime.LocalTime.Day.ToString("00", null) +
                    captureTime.LocalTime.Hour.ToString("00", null) +
                    captureTime.LocalTime.Minute.ToString("00", null);
                // Chooses JPEG under a narrower rule than the image choice above. The save-type-1
                // cropping case takes the undecoded image but is still saved as BMP.
                if (_imageSaveType == 0 || (uiaImageArea.SelectAreaInfo.iconType == "VI"
                    && uiaImageArea.SelectAreaInfo.getTarget == 1))
                {
                    saveFileDialog1.FileName += captureTime.LocalTime.Second.ToString("00", null) + @".jpg";
                    saveFileDialog1.DefaultExt = @"jpg";
                    saveFileDialog1.Filter = LocRM.GetString("MF_ETC_FILETYPE") + "|*.jpg";
                }
                else
                {
                    saveFileDialog1.FileName += captureTime.LocalTime.Second.ToString("00", null) + @".bmp";
                    saveFileDialog1.DefaultExt = @"bmp";
                    saveFileDialog1.Filter = LocRM.GetString("MF_ETC_BMPFILETYPE") + "|*.bmp";
                }
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.CheckPathExists = true;

                // All of the file work below runs only when the user confirms the dialog. On
                // cancel the method skips straight to cleanup.
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // Remembers the chosen folder, so the next save dialog opens there.
                    _saveFileDialogSaveDirectory = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);

                    // Records whether the file already existed before saving, so that a failed
                    // save deletes only a file that this call created.
                    bool beginExist = false;
                    try
                    {
                        beginExist = System.IO.File.Exists(saveFileDialog1.FileName);

                        // The format test repeats the one used for the file extension, so the
                        // saved bytes always match the extension that the dialog offered.
                        if (_imageSaveType == 0 || (uiaImageArea.SelectAreaInfo.iconType == "VI"
                            && uiaImageArea.SelectAreaInfo.getTarget == 1))
                        {
                            img.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        else
                        {
                            img.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        OperationLogWriterLap(@"OPE_LOG_IMG_SAVE", true, true, false);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("LiveMainForm", APLog.LogLevel.Debug,
                            "mnuStillPicturePreservation_Click ex=" + ex.Message);

                        // Any error while deleting the partial file is swallowed, so the user
                        // still sees the save error message.
                        try
                        {
                            if (!beginExist)
                            {
                                System.IO.File.Delete(saveFileDialog1.FileName);
                            }
                        }
                        catch
                        {
                            // 無視
                        }

                        ShowMessageBox(LocRM.GetString("MF_MSG_SAVE_ERR"),
                            LocRM.GetString("MF_MSG_SAVE_TITLE"),
                              MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }

                (saveFileDialog1 as Component).Dispose();
                saveFileDialog1 = null;

                // The image is disposed whether the user saved or cancelled.
                img.Image.Dispose();
            }
            else
            {
                ShowMessageBox(LocRM.GetString("MF_MSG_IMAGE_GET_ERR"),
                    LocRM.GetString("MF_MSG_SAVE_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 静止画保存ポジションエラーメッセージ表示
        /// </summary>
        private void stillErrorMessage()
        {
            // Both fields hold resource keys rather than text. The warning is shown only when both
            // keys are set, and it calls MessageBox.Show directly, so it has no owner window and
            // must run on the UI thread.
            if (!string.IsNullOrEmpty(_stillErrorMessageCaption) &&
                  !string.IsNullOrEmpty(_stillErrorMessageText))
            {
                MessageBox.Show(
                    LocRM.GetString(_stillErrorMessageText),
                    LocRM.GetString(_stillErrorMessageCaption),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Both keys are always cleared, so each stored error is shown at most once.
            _stillErrorMessageCaption = string.Empty;
            _stillErrorMessageText = string.Empty;
        }

        /// <summary>
        /// Loads the fish-eye constants and decides whether fish-eye decoding and distortion
        /// correction are available on this monitor. It must run before DisplayFishEyeControl,
        /// which reads _fishEyeFormSize and _fishEyeFormUpdateInterval.
        /// </summary>
        private void SetFishEyeData(int LiveMonitorIdx)
        {
            _fishEyeFormUpdateInterval = ConstantManager.Instance.GetAsInt("FishEyeControlUpdateInterval");
            _fishEyeFormSize = ConstantManager.Instance.GetAsInt("FishEyeControlImageSize");
            uiaImageArea.FishEyeDecodeBlackEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeBlackEnable");

            // Without the Panorama license option, both fish-eye menu items are hidden and the
            // decode mode is set to 0. DistortionCorrectionMonitorEnable is then left as it was.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama))
            {
                cmnFishEyeDecode.Visible = false;
                cmnFishEyeDisplay.Visible = false;
                uiaImageArea.FishEyeDecodeModeReg = 0;
            } else {
                uiaImageArea.FishEyeDecodeModeReg = (int)SettingData.Instance.FishEyeDecodeModeReg;
                // Only parameter values 0 to 3 read a per-monitor enable constant. Any other index
                // leaves the value at 0, which disables correction for that monitor.
                int fishEyeDecodeLiveMonitor = 0;
                switch (LiveMonitorIdx)
                {
                    case 0:
                        fishEyeDecodeLiveMonitor = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor1Enable");
                        break;
                    case 1:
                        fishEyeDecodeLiveMonitor = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor2Enable");
                        break;
                    case 2:
                        fishEyeDecodeLiveMonitor = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor3Enable");
                        break;
                    case 3:
                        fishEyeDecodeLiveMonitor = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor4Enable");
                        break;
                }
                // This check reads the _LiveMonitorIdx field, not the parameter. Monitor indexes
                // 10 and 11 always enable correction, and other monitors enable it only when their
                // constant equals 1.
                if (_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11)         // DistortionCorrectionMonitorの場合
                {
                    uiaImageArea.DistortionCorrectionMonitorEnable = true;
                } else {
                    if (fishEyeDecodeLiveMonitor == 1)
                    {
                        uiaImageArea.DistortionCorrectionMonitorEnable = true;
                    }
                    else
                    {
                        uiaImageArea.DistortionCorrectionMonitorEnable = false;
                    }
                }
            }
        }

        /// <summary>
        /// 魚眼操作パネル表示
        /// </summary>
        private void DisplayFishEyeControl(System.Drawing.Point lastControlPoint)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "DisplayFishEyeControl()");
            // Stops the refresh timer first, so no tick can run while the panel is being created.
            tmrImageUpdate.Enabled = false;

            // Only one panel exists at a time. Later calls reuse the existing form and only focus
            // it, so its position, crop and size are set only when it is created.
            if (_fishEyeForm == null)
            {
                _fishEyeForm = new FishEyeForm(uiaImageArea.ControlScale);
                _fishEyeForm.SelectAreaChanged += new FishEyeForm.SelectAreaChangedEventHandler(_fishEyeForm_SelectAreaChanged);
                _fishEyeForm.CropAreaMoving += new FishEyeForm.CropAreaMovingEventHandler(_fishEyeForm_CropAreaMoving);
                _fishEyeForm.CropAreaMoved += new FishEyeForm.CropAreaMovedEventHandler(_fishEyeForm_CropAreaMoved);
                _fishEyeForm.FormClosed += new FormClosedEventHandler(_fishEyeForm_FormClosed);

                _fishEyeForm.ClearCropInfo();
                _fishEyeForm.SelectPositon = uiaImageArea.SelectPositon;
                _fishEyeForm.SelectedCropNumber = uiaImageArea.FishEyeCropNumber;
                // The configured panel size is multiplied by the current control scale. For
                // example, a size of 400 at scale 1.5 gives 600.
                _fishEyeForm.ImageAreaSizeXML = (int)(_fishEyeFormSize * uiaImageArea.ControlScale);
                _fishEyeForm.LastControlPoint = lastControlPoint;
                _fishEyeForm.Show();
            }
            // After either path, the timer restarts at the fish-eye update interval, which
            // switches image refresh to the panel's rate.
            _fishEyeForm.Focus();
            tmrImageUpdate.Interval = _fishEyeFormUpdateInterval;
            tmrImageUpdate.Enabled = true;
        }

        /// <summary>
        /// 魚眼操作パネル更新
        /// </summary>
        private void UpdateFishEyeControl(bool getType)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateFishEyeControl()");

            // Disposes the previous frame before it is replaced, so each refresh holds only one
            // bitmap. This method expects _fishEyeForm to be non-null.
            if (_fishEyeForm.Image != null)
            {
                _fishEyeForm.Image.Dispose();
                _fishEyeForm.Image = null;
            }

            _fishEyeForm.SelectPositon = uiaImageArea.SelectPositon;
            _fishEyeForm.SelectedCropNumber = uiaImageArea.FishEyeCropNumber;

            ImageAreaUC.FishEyeReceiveModeType receiveType;
            ImageAreaUC.FishEyeDecodeModeType decodeType;
            uiaImageArea.GetFishEyeMode(_fishEyeForm.SelectPositon, out receiveType, out decodeType);

            // The panel shows content only when the position is not in a fish-eye receive mode and
            // its decode mode is one of the two crop modes. In every other case the frame stays
            // cleared and only the close countdown runs.
            if (receiveType == ImageAreaUC.FishEyeReceiveModeType.NONE)
            {
                if (decodeType == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 || decodeType == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                {
                    // Crop markers are rebuilt only when getType is true and the user is not
                    // dragging a crop (MovingCropNumber is 0), so a refresh never moves a marker
                    // out from under the mouse.
                    if (getType && _fishEyeForm.MovingCropNumber == 0)
                    {
                        _fishEyeForm.ClearCropInfo();

                        int cropAreaMax = 0;
                        if (decodeType == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1)
                        {
                            cropAreaMax = 1;
                        }
                        else if (decodeType == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                        {
                            cropAreaMax = 4;
                        }

                        // Crop numbers start at 1: FishEyeCrop1 adds marker 1 and FishEyeCrop4
                        // adds markers 1 to 4. Positions are requested in panel-image pixels, and
                        // a crop whose position lookup fails gets no marker.
                        for (int i = 1; i <= cropAreaMax; i++)
                        {
                            int x, y;
                            if (uiaImageArea.GetFishEyeCropPosFishEyeControl(_fishEyeForm.SelectPositon, i, _fishEyeForm.ImageAreaSize.Width, _fishEyeForm.ImageAreaSize.Height, out x, out y))
                            {
                                System.Drawing.Point cropPos = new System.Drawing.Point(x, y);
                                _fishEyeForm.AddCropInfo(i, cropPos);
                            }
                        }
                    }

                    Logic.Equipments.VideoImage img;

                    // 魚眼操作パネルの表示領域サイズに合わせる
                    img = uiaImageArea.GetVideoFishEyeDecodeImage(_fishEyeForm.SelectPositon, _fishEyeForm.ImageAreaSize.Width);
                    // The panel receives its own clone of the frame and the source image is
                    // disposed at once, so the panel's copy does not depend on the VideoImage.
                    if (img != null)
                    {
                        _fishEyeForm.Image = (Image)img.Image.Clone();
                        img.Image.Dispose();
                        _fishEyeForm.UpdateImage();
                    }
                }
            }

            // Every refresh ends with a countdown step, which can close the panel.
            _fishEyeFormCloseCount = CheckDisplayFishEye(_fishEyeFormCloseCount);
        }

        /// <summary>
        /// 魚眼操作パネル表示チェック
        /// </summary>
        /// <param name="closeCount">前回チェック時点のカウンタの値</param>
        /// <returns>点検後点検後カウンタ値</returns>
        private int CheckDisplayFishEye(int closeCount)
        {
            // With no panel open, the count is returned unchanged.
            if (_fishEyeForm != null)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "CheckDisplayFishEye() count=" + closeCount);
                int position = uiaImageArea.SelectPositon;

                ImageAreaUC.FishEyeReceiveModeType receiveType;
                ImageAreaUC.FishEyeDecodeModeType decodeType;
                uiaImageArea.GetFishEyeMode(position, out receiveType, out decodeType);
                // While the selected position is still in a crop mode with no fish-eye receive
                // mode, the count is reset to 3 and the panel stays open.
                if (receiveType == ImageAreaUC.FishEyeReceiveModeType.NONE)
                {
                    if (decodeType == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 || decodeType == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        closeCount = 3;
                        return closeCount;
                    }
                }
                // A sequence in progress closes the panel at once. Otherwise the count goes down
                // by one on each check. Starting from 3, checks return 2, 1 and 0, and the fourth
                // check closes the panel and resets the count to 3.
                if (closeCount == 0 || uiaImageArea.Sequence)
                {
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "CheckDisplayFishEye() Close");
                    _fishEyeForm.Close();
                    closeCount = 3;
                }
                else
                {
                    closeCount -= 1;
                }
            }
            // The caller must store this value back, because the count persists only through the
            // field it is assigned to.
            return closeCount;

        }


    }
}
