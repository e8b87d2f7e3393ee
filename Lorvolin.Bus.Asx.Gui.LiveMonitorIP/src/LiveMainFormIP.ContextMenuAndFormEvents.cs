/*
 * Handles the live monitor window's context-menu commands and its load, show, close and key
 * events. Many commands act on the selected image area through uiaImageArea, write an
 * operation-log entry through OperationLogWriterLap, and send a notification to every entry in
 * ServerImpl.Clients. Each client call is wrapped in its own try/catch, so a failing client is
 * logged and the loop goes on to the next one. Slow broadcasts run on new threads, and the cursor
 * reset they need afterward is sent back to the form with BeginInvoke. Several branches depend on
 * the shared fields _LiveMonitorIdx and _LiveMonitorIPIdx, with special cases for the index values
 * 10 and 11.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Drawing.Printing;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        ///		プリントボタンのクリックイベント
        /// </summary>
        private void cmnPrint_Click(object sender, EventArgs e)
        {
            // プリンタが使用可能か確認する。
            PrinterSettings ret = new PrinterSettings();
            // A PrinterSettings made with no arguments describes the default printer. Printing
            // goes ahead only when that printer is valid and is not a plotter; otherwise the
            // printer-unavailable message at the end is shown.
            if (ret.IsValid == true && ret.IsPlotter == false)
            {
                // 印刷する画像を取得する
                VideoImage printImg = this.uiaImageArea.GetVideoImage(this.uiaImageArea.SelectPositon);
                // GetVideoImage for the selected position can return null, and then the image-get
                // error message is shown instead of printing.
                if (printImg != null)
                {
                    string imageTiem = string.Empty;
                    // When the image has no print time, the time text passed to the print form
                    // stays empty; otherwise the form's shared date formatter turns it into text.
                    if (printImg.PrintDateTime != null)
                    {
                        imageTiem = this._asDateformatter.FormatDateTime(printImg.PrintDateTime);
                    }

                    //処理時間がかかるため待機

                    Thread thread_sendcout = new Thread(new ThreadStart(() =>
                    {
                        // Each client is told to disable its form (enabledFlag false) while
                        // printing. This runs on a separate thread, so the UI thread does not wait
                        // on these remote calls.
                        foreach (IClient set in ServerImpl.Clients)
                        {
                            ClFormEnableSetNtyData cdata = new ClFormEnableSetNtyData();
                            cdata.enabledFlag = false;
                            try
                            {
                                set.ClFormEnableSetNty(cdata);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnPrint_Click()" + ex.Message);
                            }
                        }
                    }));

                    // The disable thread is kept in thread_sendcout so the re-enable thread
                    // further down can Join it and send its notifications only after these.
                    thread_sendcout.Start();

                    //印刷ダイアログを表示
                    this.Focus();
                    // This window stays disabled for as long as the print dialog is open. It is
                    // enabled again only after Join returns.
                    Enabled = false;
                    // The print form is built and shown modally on its own thread. It receives the
                    // captured image, the selected area's equipment and camera names and IDs, the
                    // time text and the image area's current scale.
                    Thread thread = new Thread(new ThreadStart(() =>
                    {
                        /// 印刷するフォームを作る
                        PrintForm pFrm = new PrintForm(printImg.Image, this.uiaImageArea.SelectAreaInfo.equipmentName, this.uiaImageArea.SelectAreaInfo.cameraName, imageTiem, uiaImageArea.SelectAreaInfo.equipmentID, uiaImageArea.SelectAreaInfo.cameraID, uiaImageArea.ControlScale);
                        /// 印刷フォームの表示
                        pFrm.ShowDialog();

                        // The print form is disposed on the same thread that showed it, once its
                        // modal dialog has closed.
                        pFrm.Dispose();
                    }));
                    thread.Start();
                    // Join makes this handler wait until the print dialog closes. Because of that,
                    // the image below is disposed only after the print form is done with it, and
                    // Enabled is restored only then.
                    thread.Join();

                    // 画像データ使用完了したので、公開をやめる
                    printImg.Image.Dispose();
                    // This window is enabled before the clients are told, so it accepts input even
                    // while the enable notifications are still being sent.
                    Enabled = true;
                    // 呼出元を伝えて、ライブモニタへ連絡する。
                    Thread thread_sendcin = new Thread(new ThreadStart(() =>
                    {
                        // This mirrors the disable loop above and lets the other monitor windows
                        // take input again once printing ends; it waits for that loop first.
                        thread_sendcout.Join();
                        foreach(IClient set in ServerImpl.Clients)
                        {
                            ClFormEnableSetNtyData cdata = new ClFormEnableSetNtyData();
                            cdata.enabledFlag = true;
                            try
                            {
                                set.ClFormEnableSetNty(cdata);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnPrint_Click()" + ex.Message);
                            }
                        }
                    }));

                    // This thread is not joined, so the handler returns while the enable
                    // notifications may still be going out.
                    thread_sendcin.Start();
                }
                else
                {
                    // 表示している画像取得エラー
                    MessageBox.Show(this.LocRM.GetString("MF_MSG_IMAGE_GET_ERR"), this.LocRM.GetString("MF_MSG_PRINT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                // プリンタが使用不可
                MessageBox.Show(this.LocRM.GetString("PRINT_MSG_IMAGE_ERR"), this.LocRM.GetString("PRINT_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        ///		[メイン電子ズーム] - [1倍]
        /// </summary>
        private void cmnElectronicZoom1_Click(object sender, EventArgs e)
        {
            // Each zoom handler writes its own log key and applies the zoom to the selected
            // position. It then sets the four zoom items so that only the chosen one is checked.
            OperationLogWriterLap("OPE_LOG_ZOOM_1", true, true, false);
            this.uiaImageArea.OperatesCameraElectronicZoom(this.uiaImageArea.SelectPositon, Gui.LiveMonitorIP.FromMain.ImageAreaUC.ElectronicZoomType.OneTimes);
            this.cmnElectronicZoom1.Checked = true;
            this.cmnElectronicZoom2.Checked = false;
            this.cmnElectronicZoom4.Checked = false;
            this.cmnElectronicZoom8.Checked = false;
            // The extraction-audio check runs only when the monitor index is 10 and the IP index
            // is 0. In that case it runs even when always-display mode is off, but its result is
            // applied to the icon mode only when that mode is on.
            if (((_LiveMonitorIdx == 10)) && ((_LiveMonitorIPIdx == 0)))
            {
                bool isEnabled = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode == true)
                {
                    this.uiaImageArea.SetExtractionAudioMode(isEnabled);
                }
            }
        }

        /// <summary>
        ///		[メイン電子ズーム] - [2倍]
        /// </summary>
        private void cmnElectronicZoom2_Click(object sender, EventArgs e)
        {
            OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true, false);
            // Unlike the 1x handler, zooming in first removes the face frame. This happens only
            // when the FaceMatching option is licensed, the face-operation permission category is
            // granted and the monitor index is 10; all three must hold.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceMatching)
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                && _LiveMonitorIdx == 10)
            {
                uiaImageArea.DeleteFaceFrame();
            }
            this.uiaImageArea.OperatesCameraElectronicZoom(this.uiaImageArea.SelectPositon, Gui.LiveMonitorIP.FromMain.ImageAreaUC.ElectronicZoomType.TwoTimes);
            this.cmnElectronicZoom1.Checked = false;
            this.cmnElectronicZoom2.Checked = true;
            this.cmnElectronicZoom4.Checked = false;
            this.cmnElectronicZoom8.Checked = false;
            if (((_LiveMonitorIdx == 10)) && ((_LiveMonitorIPIdx == 0)))
            {
                bool isEnabled = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode == true)
                {
                    this.uiaImageArea.SetExtractionAudioMode(isEnabled);
                }
            }
        }

        /// <summary>
        ///		[メイン電子ズーム] - [4倍]
        /// </summary>
        private void cmnElectronicZoom4_Click(object sender, EventArgs e)
        {
            OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true, false);
            // Same condition and order as the 2x handler, with FourTimes as the zoom type.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceMatching)
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                && _LiveMonitorIdx == 10)
            {
                uiaImageArea.DeleteFaceFrame();
            }
            this.uiaImageArea.OperatesCameraElectronicZoom(this.uiaImageArea.SelectPositon, Gui.LiveMonitorIP.FromMain.ImageAreaUC.ElectronicZoomType.FourTimes);
            this.cmnElectronicZoom1.Checked = false;
            this.cmnElectronicZoom2.Checked = false;
            this.cmnElectronicZoom4.Checked = true;
            this.cmnElectronicZoom8.Checked = false;
            if (((_LiveMonitorIdx == 10)) && ((_LiveMonitorIPIdx == 0)))
            {
                bool isEnabled = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode == true)
                {
                    this.uiaImageArea.SetExtractionAudioMode(isEnabled);
                }
            }
        }

        /// <summary>
        ///		[メイン電子ズーム] - [8倍]
        /// </summary>
        private void cmnElectronicZoom8_Click(object sender, EventArgs e)
        {
            OperationLogWriterLap("OPE_LOG_ZOOM_8", true, true, false);
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceMatching)
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                && _LiveMonitorIdx == 10)
            {
                uiaImageArea.DeleteFaceFrame();
            }
            this.uiaImageArea.OperatesCameraElectronicZoom(this.uiaImageArea.SelectPositon, Gui.LiveMonitorIP.FromMain.ImageAreaUC.ElectronicZoomType.EightTimes);
            this.cmnElectronicZoom1.Checked = false;
            this.cmnElectronicZoom2.Checked = false;
            this.cmnElectronicZoom4.Checked = false;
            this.cmnElectronicZoom8.Checked = true;
            if (((_LiveMonitorIdx == 10)) && ((_LiveMonitorIPIdx == 0)))
            {
                bool isEnabled = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode == true)
                {
                    this.uiaImageArea.SetExtractionAudioMode(isEnabled);
                }
            }
        }

        /// <summary>
        ///		[ストリーム制御] - [MAIN]
        /// </summary>
        private void cmnStreamControl1_Click(object sender, EventArgs e)
        {
            OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_1", true, true, false);
            // While the image area is stopped, the selected area's live image is restarted with
            // streamType 2. In every other play state the current playback is restarted from its
            // current time instead.
            if (this.uiaImageArea.PlayState == Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.Stop)
            {
                //停止中の場合
                ImageAreaUC.ImageInfo selectAreaImageInfo = this.uiaImageArea.SelectAreaInfo;
                // The stream type reaches StartLiveSingularImage only through the info passed to
                // it.
                selectAreaImageInfo.streamType = 2;
                this.uiaImageArea.StartLiveSingularImage(selectAreaImageInfo);
            }
            else
            {
                //停止中以外の場合

                // 時間取得
                AsDateTime dt = this.uiaImageArea.Playtime;

                // Playback is restarted only when a play time is available. The time is read
                // before StopPlay, then GoToPlay resumes from it with false as its last argument,
                // where the Sub handler passes true. Only the other stream item is unchecked here.
                if (dt != null)
                {
                    // 再生停止
                    this.uiaImageArea.StopPlay();

                    // GoToPlay
                    this.uiaImageArea.GoToPlay(dt, Logic.Equipments.SdSearchStatus.None, false);

                    // 待機画面処理
                    this.cmnStreamControl2.Checked = false;
                }
            }
        }

        /// <summary>
        ///		[ストリーム制御] - [Sub]
        /// </summary>
        private void cmnStreamControl2_Click(object sender, EventArgs e)
        {
            OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_2", true, true, false);
            // This follows the MAIN handler but uses streamType 3. Its playback branch acts only
            // in the Play state; any other non-stopped state leaves everything as it is.
            if (this.uiaImageArea.PlayState == Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.Stop)
            {
                //停止中の場合
                ImageAreaUC.ImageInfo selectAreaImageInfo = this.uiaImageArea.SelectAreaInfo;
                selectAreaImageInfo.streamType = 3;
                this.uiaImageArea.StartLiveSingularImage(selectAreaImageInfo);
            }
            else
            {
                if (this.uiaImageArea.PlayState == Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.Play)
                {
                    // 時間取得
                    AsDateTime dt = this.uiaImageArea.Playtime;

                    if (dt != null)
                    {
                        // 再生停止
                        this.uiaImageArea.StopPlay();

                        // GoToPlay
                        this.uiaImageArea.GoToPlay(dt, Logic.Equipments.SdSearchStatus.None, true);

                        // 待機画面処理
                        this.cmnStreamControl1.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        ///		[ストリーム制御] - [Sub2]
        /// </summary>
        private void cmnStreamControl3_Click(object sender, EventArgs e)
        {
            OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_3", true, true, false);
            // Sub2 and Sub3 do not check the play state. They always restart the selected area's
            // live image, with streamType 4 and 5 respectively.
            ImageAreaUC.ImageInfo selectAreaImageInfo = this.uiaImageArea.SelectAreaInfo;
            selectAreaImageInfo.streamType = 4;
            this.uiaImageArea.StartLiveSingularImage(selectAreaImageInfo);
        }

        /// <summary>
        ///		[ストリーム制御] - [Sub3]
        /// </summary>
        private void cmnStreamControl4_Click(object sender, EventArgs e)
        {
            OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_4", true, true, false);
            ImageAreaUC.ImageInfo selectAreaImageInfo = this.uiaImageArea.SelectAreaInfo;
            selectAreaImageInfo.streamType = 5;
            this.uiaImageArea.StartLiveSingularImage(selectAreaImageInfo);
        }

        /// <summary>
        /// [ストリーム制御] - [Original]
        /// </summary>
        private void cmnStreamControlorg_Click(object sender, EventArgs e)
        {
            OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_ORG", true, true, false);
            if (this.uiaImageArea.PlayState == Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.Stop)
            {
                //停止中の場合
                ImageAreaUC.ImageInfo selectAreaImageInfo = this.uiaImageArea.SelectAreaInfo;

                // カメラ情報の取得
                CameraModel camera = null;
                // GetCameraInfo fills camera through the ref argument. camera starts as null so
                // that a failed lookup can be detected below.
                Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(selectAreaImageInfo.cameraID, ref camera);

                if( camera != null )
                {
                    // A camera stream type other than 1 is used as it is. For 1, the Stream_auto_1
                    // setting plus one is used: a setting of 1, for example, gives streamType 2.
                    if (camera.StreamType != 1)
                    {
                        selectAreaImageInfo.streamType = camera.StreamType;
                    }
                    else
                    {
                        int originalstream = ConstantManager.Instance.GetAsInt("Stream_auto_1"); // オリジナル自動の設定値を取得
                        selectAreaImageInfo.streamType = originalstream + 1;
                    }
                }
                else
                {
                    selectAreaImageInfo.streamType = 0; // カメラ情報が取得できなかった場合は0に戻す
                }

                this.uiaImageArea.StartLiveSingularImage(selectAreaImageInfo);
            }
            else
            {
                if (this.uiaImageArea.PlayState == Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.Play)
                {
                    // 時間取得
                    AsDateTime dt = this.uiaImageArea.Playtime;

                    if (dt != null)
                    {
                        // 再生停止
                        this.uiaImageArea.StopPlay();
                        // playStreamMode becomes true only when the area mode is not One and the
                        // PlayStreamMode setting equals 1. For example, in a multi-area layout
                        // with the setting at 1, GoToPlay gets true, MAIN is unchecked and Sub is
                        // checked. In the One mode, every setting gives false, with MAIN checked.
                        bool playStreamMode = false;

                        if (ImageAreaUC.AreaModeType.One != this.uiaImageArea.AreaMode)
                        {//１画面選択選択 以外
                            if (1 == SettingData.Instance.PlayStreamMode)
                            {
                                playStreamMode = true;
                            }
                        }

                        // GoToPlay
                        this.uiaImageArea.GoToPlay(dt, Logic.Equipments.SdSearchStatus.None, playStreamMode);

                        // 待機画面処理
                        this.cmnStreamControl1.Checked = !playStreamMode;
                        this.cmnStreamControl2.Checked = playStreamMode;
                    }
                }
            }
        }

        /// <summary>
        ///		[静止画取得] - [指定エリア]
        /// </summary>
        private void cmnDownload_Click(object sender, EventArgs e)
        {
            // The wait cursor is set on the UI thread. It is put back either on the early return
            // or, after the broadcast, through BeginInvoke, because the worker thread does not
            // change the form directly.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            
            // A normal download uses the selected area's time. If that time is null, nothing is
            // sent.
            Lorvolin.Bus.Asx.FW.DateLib.AsDateTime selectAreaTime = this.uiaImageArea.SelectAreaTime;
            if (selectAreaTime == null)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }

            Thread thread = new Thread(new ThreadStart(() =>
            {
                ClDownloadNtyData nData = new ClDownloadNtyData();
                nData.equipmentID = this.uiaImageArea.SelectAreaInfo.equipmentID;
                nData.cameraID = this.uiaImageArea.SelectAreaInfo.cameraID;
                nData.cameraCH = this.uiaImageArea.SelectAreaInfo.cameraCH;
                nData.playState = (int)this.uiaImageArea.PlayState;
                // The time is sent as its GMT value, time zone and summer-time flag, all taken
                // from the time captured before the thread started. The area info and play state,
                // by contrast, are read when the worker runs.
                nData.selectAreaTime = selectAreaTime.Gmt;
                nData.timeZone = selectAreaTime.TimeZone;
                nData.summertime = selectAreaTime.Summertime;
                nData.downloadType = ClDownloadNtyData.DownloadType.Normal;

                foreach (IClient set in ServerImpl.Clients)
                {
                    try
                    {
                        set.ClDownloadNty(nData);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnDownload_Click()" + ex.Message);
                    }
                }

                this.BeginInvoke((Action)(() =>
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }));
            }));

            thread.Start();
        }

        /// <summary>
        ///		[クイック静止画取得] - [指定エリア]
        /// </summary>
        private void cmnQuickDownload_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // A quick download differs from the normal one only in two ways: it takes its time
            // from Playtime instead of SelectAreaTime, and it sends DownloadType.Quick.
            AsDateTime selectAreaTime = this.uiaImageArea.Playtime;
            if (selectAreaTime == null)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }

            Thread thread = new Thread(new ThreadStart(() =>
            {
                ClDownloadNtyData nData = new ClDownloadNtyData();
                nData.equipmentID = this.uiaImageArea.SelectAreaInfo.equipmentID;
                nData.cameraID = this.uiaImageArea.SelectAreaInfo.cameraID;
                nData.cameraCH = this.uiaImageArea.SelectAreaInfo.cameraCH;
                nData.playState = (int)this.uiaImageArea.PlayState;
                nData.selectAreaTime = selectAreaTime.Gmt;
                nData.timeZone = selectAreaTime.TimeZone;
                nData.summertime = selectAreaTime.Summertime;
                nData.downloadType = ClDownloadNtyData.DownloadType.Quick;

                foreach (IClient set in ServerImpl.Clients)
                {
                    try
                    {
                        set.ClDownloadNty(nData);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnQuickDownload_Click()" + ex.Message);
                    }
                }

                this.BeginInvoke((Action)(() =>
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }));
            }));

            thread.Start();
        }

        /// <summary>
        /// [クイック静止画取得]全表示エリア
        /// </summary>
        private void cmnQuickDownloadAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // One Playtime value is captured for all areas, so every request this handler sends
            // carries the same time.
            AsDateTime playTime = this.uiaImageArea.Playtime;
            if (playTime == null)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            Thread thread = new Thread(new ThreadStart(() =>
            {
                // GetAreaNo yields the area numbers for the current area mode, and each of those
                // numbers indexes AreaImageData.
                foreach (int i in this.uiaImageArea.GetAreaNo(this.uiaImageArea.AreaMode))
                {
                    IVideoActiveX cropageVideoActiveX;
                    // An area gets a request only when three things hold: its equipment ID is
                    // nonzero, its equipment type is Camera, and CheckCroppingAreaEnable returns
                    // false. For example, with four areas of which one is empty and one is a crop
                    // area, each client receives two requests.
                    if (this.uiaImageArea.AreaImageData[i].imageInfo.equipmentID != 0 && this.uiaImageArea.AreaImageData[i].imageInfo.equipmentType == EquipmentType.Camera
                        && !this.uiaImageArea.CheckCroppingAreaEnable(i, out cropageVideoActiveX))
                    {//固定エリアの時は何もしない

                        ClDownloadNtyData nData = new ClDownloadNtyData();
                        nData.equipmentID = this.uiaImageArea.AreaImageData[i].imageInfo.equipmentID;
                        nData.cameraID = this.uiaImageArea.AreaImageData[i].imageInfo.cameraID;
                        nData.cameraCH = this.uiaImageArea.AreaImageData[i].imageInfo.cameraCH;
                        nData.playState = (int)this.uiaImageArea.PlayState;
                        nData.selectAreaTime = playTime.Gmt;
                        nData.timeZone = playTime.TimeZone;
                        nData.summertime = playTime.Summertime;
                        nData.downloadType = ClDownloadNtyData.DownloadType.Quick;
                        foreach (IClient set in ServerImpl.Clients)
                        {
                            try
                            {
                                set.ClDownloadNty(nData);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnQuickDownloadAll_Click()" + ex.Message);
                            }
                        }
                    }
                }
                
                this.BeginInvoke((Action)(() =>
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }));
            }));

            thread.Start();
        }

        /// <summary>
        /// [初期化] - [画面が選択されている場合]
        /// </summary>
        private void cmnClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // This is the only call here that passes false, false, false; every other
                // OperationLogWriterLap call passes true, true, false.
                OperationLogWriterLap("OPE_LOG_CLEAR", false, false, false);

                //処理時間がかかるため待機
                Thread thread = new Thread(new ThreadStart(() =>
                {
                    foreach (IClient set in ServerImpl.Clients)
                    {
                        try
                        {
                            set.ClAreaClearNty();
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnClear_Click()" + ex.Message);
                        }
                    }
                }));

                // The handler only starts the clear broadcast and does not wait for it. As a
                // result, the finally block puts the default cursor back as soon as Start returns,
                // not after the clients have been notified.
                thread.Start();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// [中央(×)と表示] - [選択一画面]
        /// </summary>
        private void cmnLockOn_Click(object sender, EventArgs e)
        {
            try
            {
                // Lock-on is applied before the log entry is written. If the operation throws, no
                // log entry is written, the exception is rethrown, and the cursor is still reset
                // in finally.
                this.uiaImageArea.OperatesCameraManualLockOn(this.uiaImageArea.SelectPositon);
                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// [魚眼画像制御] - [一画面選択中]
        /// </summary>
        private void cmnFishEyeDisplay_Click(object sender, EventArgs e)
        {
            // The fish-eye control window opens at the position stored in MaintenanceData. The top
            // on/off button is then updated to on, and only after that is the log entry written.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "★★★cmnFishEyeDisplay_Click()");

            // 魚眼画像制御設定画面を表示する
            this.DisplayFishEyeControl(MaintenanceData.Instance.FishEyeFormWindowPoint);

            // ライブ画面上部[魚眼画像制御]の有/無ボタン更新
            this.UpdateFishEyeControl(true);


            OperationLogWriterLap("OPE_LOG_FISHEYE_CONTROL", true, true, false);
        }

        /// <summary>
        /// [魚眼画像制御] - [魚眼展開]
        /// </summary>
        private void cmnFishEyeDecodeFishEye_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "★★★cmnFishEyeDecodeFishEye_Click()");

            // ライブ画像を魚眼展開モードにして表示するように依頼する
            this.uiaImageArea.OperatesCameraFishEyeDecodeMode(this.uiaImageArea.SelectPositon, Gui.LiveMonitorIP.FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEye);
            OperationLogWriterLap("OPE_LOG_FISHEYE_DEC_FISHEYE", true, true, false);
            if (((_LiveMonitorIdx == 10)) && ((_LiveMonitorIPIdx == 0)))
            {
                // Full fish-eye mode sets the extraction-audio icon from the check's result, as
                // the zoom handlers do. The 1-PTZ and 4-PTZ modes below also run the check but set
                // the mode to false.
                bool isEnabled = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode == true)
                {
                    this.uiaImageArea.SetExtractionAudioMode(isEnabled);
                }
            }
        }

        /// <summary>
        /// [魚眼画像制御] - [1画面PTZ]
        /// </summary>
        private void cmnFishEyeDecode1PTZ_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "★★★cmnFishEyeDecode1PTZ_Click()");

            // ライブ画像を魚眼展開モードにして表示するように依頼する
            this.uiaImageArea.OperatesCameraFishEyeDecodeMode(this.uiaImageArea.SelectPositon, Gui.LiveMonitorIP.FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1);
            OperationLogWriterLap("OPE_LOG_FISHEYE_DEC_1PTZ", true, true, false);
            if (((_LiveMonitorIdx == 10)) && ((_LiveMonitorIPIdx == 0)))
            {
                // In this crop mode, the extraction-audio mode is set to false whenever
                // always-display mode is on, whatever the check returns.
                this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode == true)
                {
                    this.uiaImageArea.SetExtractionAudioMode(false);
                }
            }
        }

        /// <summary>
        /// [魚眼画像制御] - [4画面PTZ]
        /// </summary>
        private void cmnFishEyeDecode4PTZ_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "★★★cmnFishEyeDecode4PTZ_Click()");

            // ライブ画像を魚眼展開モードにして表示するように依頼する
            this.uiaImageArea.OperatesCameraFishEyeDecodeMode(this.uiaImageArea.SelectPositon, Gui.LiveMonitorIP.FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4);
            OperationLogWriterLap("OPE_LOG_FISHEYE_DEC_4PTZ", true, true, false);
            if (((_LiveMonitorIdx == 10)) && ((_LiveMonitorIPIdx == 0)))
            {
                this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode == true)
                {
                    this.uiaImageArea.SetExtractionAudioMode(false);
                }
            }
        }

        /// <summary>
        /// [顔画像切り出し] - [中央(×)と表示]
        /// </summary>
        private void cmnFaceImageSelect_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "★★★cmnFaceImageSelect_Click()");

            // Face tracking is announced to every client on the UI thread. Tracking is started
            // locally and logged only after all of those calls have returned or failed.
            foreach (IClient set in ServerImpl.Clients)
            {
                try
                {
                    set.ClFaceTrackStartNty();
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnFaceImageSelect_Click()" + ex.Message);
                }
            }
            this.uiaImageArea.StartFaceTrack();

            OperationLogWriterLap("OPE_LOG_FACE_IMAGE_SELECT", true, true, false);
        }
        
        /// <summary>
        /// [LiveMonitor]ロードイベント
        /// </summary>
        private void LiveMainFormIP_Load(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "LiveMainFormIP_Load()");
            // The title shows both zero-based indexes as one-based numbers: a monitor index of 10
            // and an IP index of 0, for example, append (11-1).
            int id = (_LiveMonitorIdx) + 1;
            int opeIdx = (_LiveMonitorIPIdx) + 1;
            this.Text += "(";
            this.Text += id.ToString("d");
            this.Text += "-";
            this.Text += opeIdx.ToString("d");
            this.Text += ")";

            // The group and sequence menus are filled only when the default permission category is
            // granted.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
            {
                SetGroupList();  // グループ選択メニューの表示
                SetSequenceList();  // グループ順序選択メニューの表示
            }
        }

        /// <summary>
        /// [LineupにしたがってにMenu非表示設定]デフォルトは非表示
        /// </summary>
        private void LiveMainFormIP_Shown(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "LiveMainFormIP_Shown()");
            // The AIO lineup hides the close item; every other lineup hides the exit and
            // full-screen items instead.
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupType.AIO:
                    mnuCloseToolStripMenuItem.Visible = false;

                    break;

                default:
                    mnuExitToolStripMenuItem.Visible = false;
                    mnuFullScreenToolStripMenuItem.Visible = false;

                    break;
            }
        }

        private void LiveMainFormIP_FormClosed(object sender, FormClosedEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "LiveMainFormIP_FormClosed()");

            // Only monitor indexes 10 and 11 delete the fish-eye crop position registry when the
            // form closes.
            if (_LiveMonitorIdx == 10 ||
                _LiveMonitorIdx == 11)
            {
                //魚眼切り出し管理クラスのレジストリを削除する
                FishEyeCropPosManager.Instance.DeleteRegistry();
            }
            // メモリ解放タイマーを無効化
            _releaseMemorytimer.Stop();
            _releaseMemorytimer.Dispose();

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // リモートオブジェクトの解放
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                // When a MainAPRemoteObject client is registered, its DisplayLiveMonitorState is
                // set to false. Any exception from that call is logged, and closing continues.
                MainAPRemoteObject mainAPRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                try
                {
                    mainAPRemote.DisplayLiveMonitorState = false;
                }
                catch (Exception)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Info, "LiveMonitor.LiveMainFormIP_FormClosed(){MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAPRemoteObject)}でエラー");
                }
            }

            // _wcfCtl is closed last, after the remote flag has been cleared and while the wait
            // cursor is still shown.
            _wcfCtl.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void LiveMainFormIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "LiveMainFormIP_KeyPress()");
            // When Escape arrives while maximized, the full-screen check mark is cleared. The
            // AIO lineup uses a different menu item for it.
            if (e.KeyChar == (char)Keys.Escape)
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    // Only the check mark changes here; the window state itself is left as it is.
                    switch (ConstantManager.Lineup)
                    {
                        case ConstantManager.LineupType.AIO:
                            mnuFullScreenToolStripMenuItem.Checked = false;
                            break;

                        default:
                            mnuAllScreenToolStripMenuItem.Checked = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// [ライブモニタ終了]時、終了方法による分岐、終了方法が想定外、エラーが発生の場合、従来通り表示
        /// </summary>
        private void LiveMainFormIP_KeyDown(object sender, KeyEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "LiveMainFormIP_KeyDown()");
            // Alt+F4 is handled according to the monitor index. Index 10 broadcasts a main-exit
            // notice on a background thread, and index 11 sends nothing. Every other index
            // broadcasts a live-close notice on the UI thread and waits for each client call.
            if (e.KeyData == (Keys.F4 | Keys.Alt))
            {
                if (_LiveMonitorIdx == 10)
                {
                    Thread thread = new Thread(new ThreadStart(() =>
                    {
                        foreach (IClient set in ServerImpl.Clients)
                        {
                            try
                            {
                                set.ClMainExitNty();
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] LiveMainFormIP_KeyDown()" + ex.Message);
                            }
                        }
                    }));

                    thread.Start();
                }
                else if (_LiveMonitorIdx != 11)
                {
                    foreach (IClient set in ServerImpl.Clients)
                    {
                        try
                        {
                            set.ClLiveCloseNty();
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] LiveMainFormIP_KeyDown()" + ex.Message);
                        }
                    }
                }
                // The key is marked handled in all three cases, including index 11, where nothing
                // is sent.
                e.Handled = true;
            }
        }

        private void mnuLiveMainPopUp_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ②全表示解除メニュー制御
            if (cameraExists)
            {
                // The clear-all-screen item is enabled exactly when cameraExists is true.
                mnuAllScreenClearToolStripMenuItem.Enabled = true;
            }
            else
            {
                mnuAllScreenClearToolStripMenuItem.Enabled = false;
            }

            // EV mode is offered only while the displayed image count is at most
            // EvModeScreenNumber. With a limit of 4, for example, four images enable the item and
            // nine disable it.
            if (this.uiaImageArea.ImageCount <= this.uiaImageArea.EvModeScreenNumber)
            {
                mnuEvMode.Enabled = true;               
            }
            else
            {
                mnuEvMode.Enabled = false;
            }            
            
            // While EvModeValid is 1, the face-frame and AVMD-info items are disabled; any other
            // value enables both.
            if (this.uiaImageArea.EvModeValid == 1)
            {
                mnuFaceFrame.Enabled = false;
                mnuAvmdInfo.Enabled = false;
            }
            else
            {
                mnuFaceFrame.Enabled = true;
                mnuAvmdInfo.Enabled = true;
            }
        }

        /// <summary>
        /// [グループ切替]
        /// </summary>
        private void mnuGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checks in both the group menu and the sequence menu are cleared first, and then the
            // clicked item alone is checked.
            ClearsCheckingOfGroupMenu();

            ClearsCheckingOfGroupSequence();

            (sender as ToolStripMenuItem).Checked = true;

            string titleText = this.Text;
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiMonitor))
            {
                titleText = titleText.Substring(0, titleText.IndexOf("-")) + ")";
            }
            else
            {
                titleText = titleText.Substring(0, titleText.IndexOf("("));
            }

            // デリゲートの内容を取り出す
            GroupListMenuItem item = sender as GroupListMenuItem;
            // Only a GroupListMenuItem sender carries a GroupSeq. That value is sent to every
            // client as GroupNo; any other sender sends nothing.
            if (item != null)
            {
                ClGroupChangeNtyData nData = new ClGroupChangeNtyData();
                nData.GroupNo = item.GroupSeq;
                foreach (IClient set in ServerImpl.Clients)
                {
                    try
                    {
                        set.ClGroupChangeNty(nData);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] mnuGroupToolStripMenuItem_Click()" + ex.Message);
                    }
                }
            }
        }
    }
}
