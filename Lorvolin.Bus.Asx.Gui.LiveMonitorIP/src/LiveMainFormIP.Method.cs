/*
 * Handles notifications pushed to the live monitor form and applies them to the image area control
 * `uiaImageArea` and to related menu items. The notifications cover cropping areas, PC-MOR start,
 * stop, learning and text, sequence state, alarm display, context-menu switching and SD recording.
 * Four handlers queue their work onto the form's UI thread with BeginInvoke; the sequence-state
 * and SD-recording handlers run on the calling thread instead. Results for the main application
 * are built as ReturnInfo objects and passed to NotifyMessageReturn on the "MainAPRemoteObject"
 * client, but only when that client is registered. Every handler logs START and END entries and
 * catches all exceptions, logging only the message, so a bad notification never reaches the
 * caller. The handlers share form state such as `_LiveMonitorIdx`, `_monitaStateType`,
 * `_fullScreenMode` and the selection in `uiaImageArea`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMainFormIPクラス
    /// </summary>
    public partial class LiveMainFormIP : Form
    {

        #region サーバイベント
        /// <summary>
        /// 切り取りエリア要求通知
        /// </summary>
        /// <param name="type">要求種別</param>
        /// <param name="data">要求データ</param>
        /// @ingroup group1
        public void SvCroppingNtyEvent(SvCroppingNtyData.CroppingAreaType type, SvCroppingNtyData data)
        {
            // BeginInvoke queues the lambda on the form's UI thread and returns at once. The
            // sender is not held up, and any exception inside is seen only by the inner catch,
            // never by the caller.
            BeginInvoke(new Action(() =>
            {
                try
                { 
                    APLog.Print("TRACE", APLog.LogLevel.Info, "[WCF] SvCroppingNtyEvent() ");
                    // The END entry further down is written only when the switch finishes
                    // normally; an exception skips it and writes the error entry instead.
                    APLog.Print("WCF   ←", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " START");
                    switch (type)
                    {
                        // Create needs `msgdata` as a comma-separated list: a start point, then an
                        // optional 0/1 fish-eye flag, then the fish-eye x and y. For example,
                        // "5,1,320,240" creates the area at 5 and reports position (320, 240).
                        case SvCroppingNtyData.CroppingAreaType.Create:
                            //切り取りエリア生成
                            if (data != null)
                            {
                                // A non-numeric field makes Convert.ToInt32 throw FormatException,
                                // which the catch below logs. The cropping area is then not
                                // created, because the parse comes before CroppingAreaCreate.
                                string[] arrTemp = data.msgdata.Split(',');
                                int startPoint = Convert.ToInt32(arrTemp[0]);
                                uiaImageArea.CroppingAreaCreate(startPoint);

                                // notification of fish eye position changed
                                if (arrTemp.Length > 1 && ((Convert.ToBoolean(Convert.ToInt32(arrTemp[1])))))
                                {
                                    // fish eye
                                    int fisheye_pos_x = Convert.ToInt32(arrTemp[2]);
                                    // If the flag is set but fewer than four fields arrive,
                                    // indexing throws IndexOutOfRangeException. By then the
                                    // cropping area has already been created, so only the position
                                    // report is lost.
                                    int fisheye_pos_y = Convert.ToInt32(arrTemp[3]);
                                    // Message code 15 carries the fish-eye x in the second
                                    // argument and the y wrapped in a one-element array in the
                                    // last argument.
                                    ReturnInfo ret = new ReturnInfo(15
                                        , fisheye_pos_x
                                        , 0
                                        , null
                                        , new int[] { fisheye_pos_y });
                                    // When no "MainAPRemoteObject" client is registered, the
                                    // ReturnInfo is dropped without any log entry. The other
                                    // notifications in these handlers follow the same pattern.
                                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                    {
                                        MainAPRemoteObject mainAPRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                                        mainAPRemote.NotifyMessageReturn(ret);
                                    }
                                }
                            }
                            break;
                        // Destroy acts only when `_LiveMonitorIdx` is 10 or 11; on other monitors
                        // it is ignored.
                        case SvCroppingNtyData.CroppingAreaType.Destroy:
                            //切り取りエリア破棄
                            if (_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11)
                            {
                                if (data != null)
                                {
                                    // The camera passed is the form's current `_selectCameraID`,
                                    // not a value from the notification. `data` only has to be
                                    // non-null.
                                    uiaImageArea.CheckSelectedAreaCroppingEnable(false, _selectCameraID);
                                }
                            }
                    break;
                        case SvCroppingNtyData.CroppingAreaType.DispMode:
                            //切り取りエリア切り取り範囲識別表示状態
                            if (data != null)
                            {
                                // `msgdata` must be an integer string. "0" gives false and any
                                // other integer, such as "1" or "2", gives true.
                                bool visible = Convert.ToBoolean(Convert.ToInt32(data.msgdata));
                                cmnCroppingRectDisplayMode.Checked = visible;
                            }
                            break;
                        case SvCroppingNtyData.CroppingAreaType.Group:
                            // Like Destroy, the group change is applied only on monitor index 10
                            // or 11, and `msgdata` is parsed as the integer group ID.
                            if (_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11)
                            {
                                if (data != null)
                                {
                                    int groupID = Convert.ToInt32(data.msgdata);
                                    uiaImageArea.GroupID = groupID;
                                    //切り取りエリアグループ
                                }
                            }
                            break;
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged. The lambda then returns, and the UI
                    // thread goes on processing messages.
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvCroppingNtyEvent()" + ex.Message);
                }

            }));
        }

        /// <summary>
	/// MOR/PC領域通知
	/// </summary>
	/// <param name="type">要求種別</param>
	/// <param name="data">要求データ</param>
	/// @ingroup group1
        public void SvMorPcNtyEvent(SvMorPcNtyData.MorPcType type, SvMorPcNtyData data)
        {
            // Queued on the UI thread like the cropping handler, so the PC-MOR steps below run in
            // order, with no other UI message in between.
            BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Info, "[WCF] SvMorPcNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " START");
                    switch (type)
                    {
                        case SvMorPcNtyData.MorPcType.PCMORStart:
                            //PC-MOR開始処理
                            if (data != null)
                            {
                                bool pcMorFlag = data.pcMorFlag;
                                // The flag is stored on the image area first because the per-area
                                // loop below reads `uiaImageArea.PCMORCheckFlag`, not the local
                                // copy.
                                uiaImageArea.PCMORCheckFlag = pcMorFlag;

                                // GetAreaNo can return null; both uses below check for that. A
                                // null array skips all per-area work and sends no failure
                                // notifications.
                                int[] nos = uiaImageArea.GetAreaNo(uiaImageArea.AreaMode);
                                if (pcMorFlag && nos != null)
                                {
                                    for (int i = 0; i < nos.Length; i++)
                                    {
                                        // If the equipment of any displayed area is paused,
                                        // playback restarts once for the whole image area and the
                                        // loop stops at the first hit. The sleep then gives the
                                        // streams time to deliver images before the checks below.
                                        // The form handles no other messages during the wait.
                                        if (uiaImageArea.CheckPlayStatusPausing(uiaImageArea.AreaImageData[nos[i]].imageInfo.equipmentID))
                                        {
                                            this.uiaImageArea.StartPlay();
                                            ClearStreamCheckedFlag();
                                            Thread.Sleep(PCMORComponent.Instance.PC_MOR_GET_IMAGE_WAIT_TIME);
                                            break;
                                        }
                                    }
                                }
                                // The buckets collect area numbers: key 0 holds areas where
                                // StartPCMOR returned non-zero, key 1 areas that failed the
                                // image-format check, and key 2 areas that failed the resolution
                                // check. All three keys are added first, so the lookups below can
                                // never throw.
                                Dictionary<int, List<int>> folderCheckCheckStatus = new Dictionary<int, List<int>>();
                                folderCheckCheckStatus.Add(0, new List<int>());
                                folderCheckCheckStatus.Add(1, new List<int>());
                                folderCheckCheckStatus.Add(2, new List<int>());
                                if (nos != null)
                                {
                                    foreach (int no in nos)
                                    {
                                        IVideoActiveX deviceStatus;
                                        // CheckCroppingAreaEnable returns the area's device
                                        // through the out parameter. A null device skips the area
                                        // without recording it in any bucket.
                                        uiaImageArea.CheckCroppingAreaEnable(no, out deviceStatus);
                                        if (deviceStatus != null)
                                        {
                                            if (uiaImageArea.PCMORCheckFlag)
                                            {
                                                // 取得画像フォーマットチェック
                                                if (!PCMORComponent.Instance.CheckPCMORConditionFromImageFormat(deviceStatus))
                                                {
                                                    // `continue` means an area with the wrong image
                                                    // format is neither checked for resolution nor
                                                    // started.
                                                    folderCheckCheckStatus[1].Add(no);
                                                    continue;
                                                }
                                                // ネットワークカメラ有効画素数チェック
                                                if (!PCMORComponent.Instance.CheckPCMORConditionFromResolution(deviceStatus))
                                                {
                                                    // A resolution failure does not skip the start, so
                                                    // StartPCMOR is still tried. One area can end up in
                                                    // both bucket 2 and bucket 0.
                                                    folderCheckCheckStatus[2].Add(no);
                                                }
                                            }
                                            // The format and resolution checks run only when the
                                            // flag is set; StartPCMOR is called for every area
                                            // with a device either way.
                                            if (uiaImageArea.StartPCMOR(deviceStatus, deviceStatus.CameraId) != 0)
                                            {

                                                folderCheckCheckStatus[0].Add(no);
                                            }
                                        }
                                    }
                                }
                                // Up to three separate code-11 messages are sent, in bucket order
                                // 0, 1, 2. The second argument is the bucket key and the last is
                                // the list of area numbers. For example, if areas 0 and 3 fail the
                                // format check and area 5 fails to start, two messages go out:
                                // (11, 0, [5]) and then (11, 1, [0, 3]).
                                if (folderCheckCheckStatus[0].Count > 0)
                                {

                                    ReturnInfo ret = new ReturnInfo(11
                                        , 0
                                        , 0
                                        , null
                                        , folderCheckCheckStatus[0].ToArray());
                                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                    {
                                        MainAPRemoteObject mainAPRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                                        mainAPRemote.NotifyMessageReturn(ret);
                                    }
                                }
                                if (folderCheckCheckStatus[1].Count > 0)
                                {

                                    ReturnInfo ret = new ReturnInfo(11
                                        , 1
                                        , 0
                                        , null
                                        , folderCheckCheckStatus[1].ToArray());
                                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                    {
                                        MainAPRemoteObject mainAPRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                                        mainAPRemote.NotifyMessageReturn(ret);
                                    }
                                }
                                if (folderCheckCheckStatus[2].Count > 0)
                                {

                                    ReturnInfo ret = new ReturnInfo(11
                                        , 2
                                        , 0
                                        , null
                                        , folderCheckCheckStatus[2].ToArray());
                                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                    {
                                        MainAPRemoteObject mainAPRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                                        mainAPRemote.NotifyMessageReturn(ret);
                                    }
                                }
                            }
                            break;
                        case SvMorPcNtyData.MorPcType.PCMORStop:
                            //PC-MOR停止処理
                            if (data != null)
                            {
                                int fishEyeFlag = 0;
                                ImageAreaUC.FishEyeReceiveModeType receiveMode;
                                ImageAreaUC.FishEyeDecodeModeType decodeMode;
                                // The fish-eye modes are read for the currently selected position
                                // only.
                                uiaImageArea.GetFishEyeMode(uiaImageArea.SelectPositon, out receiveMode, out decodeMode);

                                // The flag is 1 only when the receive mode is FishEyeEmModeMulit
                                // and the decode mode is FishEyeCrop1 or FishEyeCrop4; every other
                                // combination gives 0.
                                if (ImageAreaUC.FishEyeReceiveModeType.FishEyeEmModeMulit == receiveMode)
                                {
                                    if (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == decodeMode ||
                                        ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == decodeMode)
                                    {
                                        fishEyeFlag = 1;
                                    }
                                    else
                                    {
                                        fishEyeFlag = 0;
                                    }
                                }
                                else
                                {
                                    fishEyeFlag = 0;
                                }
                                // Code 10 with that flag is sent on every stop request that has
                                // non-null `data`.
                                ReturnInfo ret = new ReturnInfo(10
                                        , fishEyeFlag
                                        , 0
                                        , null
                                        , null);
                                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                {
                                    MainAPRemoteObject mainAPRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                                    mainAPRemote.NotifyMessageReturn(ret);
                                }
                            }
                            break;
                        case SvMorPcNtyData.MorPcType.PCMORLearn:
                            //PC-MOR学習開始処理
                            if (data != null)
                            {
                                int camId = data.cameraId;

                                var folderCheckCheckStatus = new Dictionary<int, List<int>>();
                                // CheckAreaPCMORCondition replaces the empty dictionary through
                                // the out parameter. Its buckets are reported only when the method
                                // returns false, and only keys 1 and 2 are sent here.
                                if (!uiaImageArea.CheckAreaPCMORCondition(camId, out folderCheckCheckStatus))
                                {
                                    // If the returned dictionary lacks key 1 or 2, the indexer
                                    // throws KeyNotFoundException, which the catch logs. Any
                                    // remaining notification is then not sent.
                                    if (folderCheckCheckStatus[1].Count > 0)
                                    {
                                        var ret = new ReturnInfo(11
                                            , 1
                                            , 0
                                            , null
                                            , folderCheckCheckStatus[1].ToArray());
                                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                        {
                                            MainAPRemoteObject mainAPRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                                            mainAPRemote.NotifyMessageReturn(ret);
                                        }
                                    }
                                    if (folderCheckCheckStatus[2].Count > 0)
                                    {

                                        var ret = new ReturnInfo(11
                                            , 2
                                            , 0
                                            , null
                                            , folderCheckCheckStatus[2].ToArray());
                                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                        {
                                            MainAPRemoteObject mainAPRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                                            mainAPRemote.NotifyMessageReturn(ret);
                                        }
                                    }
                                }
                            }
                            break;
                        case SvMorPcNtyData.MorPcType.PCMORTextDisplay:
                            //枠外テキスト表示へ遷移
                            if (data != null)
                            {
                                // The current culture setting is passed along with the text type,
                                // camera and position from the notification.
                                string culture = SettingData.Instance.Culture;

                                uiaImageArea.PCMORTextDisplay(data.txtType, data.cameraId, data.txtPosition, culture);
                            }
                            break;
                        case SvMorPcNtyData.MorPcType.PCMORInitialize:
                            //学習結果初期化処理
                            if (data != null)
                            {
                                // Learning results are reset only for the camera named in the
                                // notification.
                                uiaImageArea.PCMORLearnInitialization(data.cameraId);
                            }
                            break;
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvMorPcNtyEvent()" + ex.Message);
                }

            }));
        }

        /// <summary>
	/// シーケンス状態通知処理です。
	/// </summary>
	/// <param name="data">要求データ</param>
	/// @ingroup group1
        public void SvSequenceStateNtyEvent(SvSequenceStateNtyData data)
        {
            // This handler does not use BeginInvoke and sets control and menu properties directly,
            // so it must be called on the form's UI thread, as Windows Forms requires.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Info, "[WCF] SvSequenceStateNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " START");
                // A null `data` throws NullReferenceException here, which is caught and logged. A
                // false `statusIndication` means the sequence has stopped.
                if (!data.statusIndication)
                {
                    // On stop, the full-screen play state returns to Live. Frame selection is
                    // turned back on only if `m_focusProc` is set; otherwise SelectFrame stays as
                    // it was.
                    _fullScreenMode = ImageAreaUC.PlayStateType.Live;

                    //シーケンス停止通知
                    uiaImageArea.Sequence = false;
                    if (m_focusProc)
                    {
                        uiaImageArea.SelectFrame = true;
                    }
                }
                else
                {
                    // On start, the state becomes SequenceLive, frame selection is turned off and
                    // the full-screen menu item is checked.
                    _fullScreenMode = ImageAreaUC.PlayStateType.SequenceLive;

                    uiaImageArea.Sequence = true;
                    uiaImageArea.SelectFrame = false;

                    #region 全画面状態変更
                    // シーケンスの開始時に全画面状態に遷移
                    mnuFullScreenToolStripMenuItem.Checked = true;
                    #endregion 全画面状態変更
                }
                APLog.Print("WCF   　", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSequenceStateNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// ライブ画面ALARM表示通知
        /// </summary>
        /// <param name="data">ライブ画面ALARM表示要求データ</param>
        /// @ingroup group1
        public void SvLiveAlarmExecNtyEvent(SvLiveAlarmExecNtyData data)
        {
            // Queued on the UI thread. The early returns below leave the lambda without writing
            // the END log entry.
            BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Info, "[WCF] SvLiveAlarmExecNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " START");
                    
                    ImageAreaUC.AreaModeType alarmMode = ImageAreaUC.AreaModeType.OneMode;
                    int dispScrNo = 0;
                    int equipmentID = 0;
                    int cameraID = 0;
                    int alarmScreenCount = 0;
                    string alarmScreenMessage = "";
                    // The area mode from the notification is used only for ParentImageCount in the
                    // state change below. `alarmMode` is reset to OneMode before the layout
                    // switch, which then chooses the mode from the alarm screen setting.
                    alarmMode = (ImageAreaUC.AreaModeType)data.areaMode;
                    dispScrNo = data.dispScrNo;
                    equipmentID = data.equipmentID;
                    cameraID = data.cameraID;
                    alarmScreenMessage = data.message;

                    // Entering from the Normal, Group or Sequence state switches to AlarmState,
                    // resets the selection to position 0, sizes the parent image count from the
                    // requested mode and closes the popup menu. In any other state, such as an
                    // alarm already showing, only the selection moves to `dispScrNo`.
                    if (_monitaStateType == LiveMainFormIP.MonitaStateType.Normal ||
                        _monitaStateType == LiveMainFormIP.MonitaStateType.GroupState ||
                        _monitaStateType == LiveMainFormIP.MonitaStateType.SequenceState)
                    {
                        ChangeMonitaState(MonitaStateType.AlarmState);
                        //状態別に排他
                        uiaImageArea.SelectPositon = 0;
                        uiaImageArea.ParentImageCount = AreaModeToScreenCnt(alarmMode);
                        mnuLiveMainPopUp.Close();
                    }
                    else
                    {
                        uiaImageArea.SelectPositon = dispScrNo;
                    }

                    // ALARM表示画面（最大）台数取得
                    alarmScreenCount = _systemSettingModel.AutoLiveScreenCount;

                    //ALARM表示画面が3の場合、3A,3Bモードかを判定する
                    if ((alarmScreenCount == 103) || (alarmScreenCount == 203))
                    {
                        //3台モード
                        alarmScreenCount = 3;
                    }

                    // ライブ表示可能最大画面（最大）台数取得（３６か６４）
                    if (_liveMaxScreenNumber <= alarmScreenCount)
                    {
                        // The alarm screen count is capped at the live maximum. For example, a
                        // setting of 64 with a maximum of 36 becomes 36. Setting values 103 and
                        // 203 have already been turned into 3, while values like 201 or 401 are
                        // left as they are. If judgeDispScrNo then rejects `dispScrNo`, the
                        // handler returns without showing the alarm.
                        alarmScreenCount = _liveMaxScreenNumber;
                    }

                    // ALARM表示可能かどうかの判定
                    if (!judgeDispScrNo(alarmScreenCount, dispScrNo))
                    {
                        // ALARM表示非対応
                        return;
                    }

                    // setLiveAlarmLayout
                    alarmMode = ImageAreaUC.AreaModeType.OneMode;
                    // The switch key is the screen count, except that 3 is turned back into a
                    // variant code. A setting of 103 gives 301, which is ThreeAMode; any other
                    // value that ended up as 3, such as 203, gives 302, which is ThreeBMode.
                    int alarmScreenHead = alarmScreenCount;
                    if (alarmScreenHead == 3)
                    {
                        if (_systemSettingModel.AutoLiveScreenCount == 103)
                        {
                            alarmScreenHead = 301;
                        }
                        else
                        {
                            alarmScreenHead = 302;
                        }
                    }
                    // Keys are either plain screen counts or three-digit variant codes. A key with
                    // no case, such as 8, leaves `alarmMode` as OneMode.
                    switch (alarmScreenHead)
                    {
                        case 1:
                            alarmMode = ImageAreaUC.AreaModeType.OneMode;
                            break;

                        // 2画面
                        case 201:
                            alarmMode = ImageAreaUC.AreaModeType.TwoAMode;

                            break;
                        case 202:
                            alarmMode = ImageAreaUC.AreaModeType.TwoBMode;

                            break;

                        // 3画面
                        case 301:
                            alarmMode = ImageAreaUC.AreaModeType.ThreeAMode;

                            break;
                        case 302:
                            alarmMode = ImageAreaUC.AreaModeType.ThreeBMode;

                            break;
                        case 303:
                            alarmMode = ImageAreaUC.AreaModeType.ThreeCMode;

                            break;

                        // 4画面
                        case 4:
                            alarmMode = ImageAreaUC.AreaModeType.FourMode;

                            break;
                        case 401:
                            alarmMode = ImageAreaUC.AreaModeType.FourAMode;

                            break;
                        case 402:
                            alarmMode = ImageAreaUC.AreaModeType.FourBMode;

                            break;
                        case 403:
                            alarmMode = ImageAreaUC.AreaModeType.FourCMode;

                            break;
                        case 404:
                            alarmMode = ImageAreaUC.AreaModeType.FourDMode;

                            break;
                        case 405:
                            alarmMode = ImageAreaUC.AreaModeType.FourEMode;

                            break;

                        // 5画面
                        case 5:
                            alarmMode = ImageAreaUC.AreaModeType.FiveMode;

                            break;

                        // 6画面
                        case 6:
                            alarmMode = ImageAreaUC.AreaModeType.SixMode;

                            break;
                        case 601:
                            alarmMode = ImageAreaUC.AreaModeType.SixAMode;

                            break;
                        case 602:
                            alarmMode = ImageAreaUC.AreaModeType.SixBMode;

                            break;
                        case 603:
                            alarmMode = ImageAreaUC.AreaModeType.SixCMode;
                            break;

                        // 7画面
                        case 7:
                            alarmMode = ImageAreaUC.AreaModeType.SevenMode;
                            break;
                        case 701:
                            alarmMode = ImageAreaUC.AreaModeType.SevenAMode;
                            break;

                        // 9画面
                        case 9:
                            alarmMode = ImageAreaUC.AreaModeType.NineMode;

                            break;
                        case 999:
                            alarmMode = ImageAreaUC.AreaModeType.NineEtcMode;

                            break;

                        // 10画面
                        case 10:
                            alarmMode = ImageAreaUC.AreaModeType.TenMode;
                            break;

                        // 13画面
                        case 13:
                            alarmMode = ImageAreaUC.AreaModeType.ThirteenMode;
                            break;

                        // 16画面
                        case 16:
                            alarmMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;

                        // 25画面
                        case 25:
                            alarmMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                            break;

                        case 36:
                            alarmMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                            break;

                        case 49:
                            alarmMode = ImageAreaUC.AreaModeType.FortyNineMode;
                            break;

                        case 64:
                            alarmMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                            break;
                    }

                    // `dispScrNo` is numbered across the full area and is mapped to a slot in the
                    // chosen child layout. A result of -1 means the number has no slot, and the
                    // handler returns without starting any image.
                    int childLayoutNo = FullAreaNoToChildLayoutNo(alarmMode, dispScrNo);
                    if (childLayoutNo == -1)
                    {
                        return;
                    }



                    // The image description is filled from the equipment and camera IDs through
                    // the form's lookup helpers, marked as a live image, and given the alarm
                    // message to show with it.
                    ImageAreaUC.ImageInfo image = new ImageAreaUC.ImageInfo();
                    image.equipmentID = equipmentID;
                    image.equipmentName = GetEquipmentName(equipmentID);
                    image.equipmentType = GetEquipmentType(equipmentID);

                    image.cameraID = cameraID;
                    image.cameraCH = GetCameraCh(cameraID);
                    image.cameraName = GetCameraName(cameraID);

                    image.type = COMMAND_TYPE_LIVE;
                    image.iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType");
                    image.additionImageInfo.alarmMessage = alarmScreenMessage;

                    // Only the single slot found above is started, so the other slots in the
                    // layout are not touched here.
                    uiaImageArea.StartLiveSingularImage(image, childLayoutNo);

                    APLog.Print("WCF   　", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvLiveAlarmExecNtyEvent()"  + ex.Message);
                }
            }));
        }
        #endregion

        /// <summary>
        /// コンテキストメニュー切替通知
        /// </summary>
        /// <param name="type">種別</param>
        public void SvSetContextMenuNtyEvent(SvSetContextMenuNtyData.ContextMenuType type)
        {
            // Queued on the UI thread, since it replaces the control's ContextMenuStrip.
            BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Info, "[WCF] SvSetContextMenuNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " START");
                    // Each type sets a matching pair: a context menu and the Monitor app type. A
                    // type without a case leaves both unchanged.
                    switch (type)
                    {
                        case SvSetContextMenuNtyData.ContextMenuType.LiveImageArea:       //ライブ画像
                            uiaImageArea.ContextMenuStrip = cmnImageArea;
                            uiaImageArea.Monitor = AsLogicMain.AppType.LiveMonitor;
                            break;
                        case SvSetContextMenuNtyData.ContextMenuType.DialogImageArea:     //ポップアップ表示画像
                            uiaImageArea.ContextMenuStrip = mnuPopUp;
                            uiaImageArea.Monitor = AsLogicMain.AppType.DialogLiveMonitor;
                            break;
                        case SvSetContextMenuNtyData.ContextMenuType.LiveMainForm:     //ライブメインフォーム
                            uiaImageArea.ContextMenuStrip = mnuLiveMainPopUp;
                            uiaImageArea.Monitor = AsLogicMain.AppType.Main;
                            break;
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch(Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSetContextMenuNtyEvent()" + ex.Message);
                }

            }));
        }
        /// <summary>
        /// SD録画制御通知
        /// </summary>
        /// <param name="type">要求種別</param>
        /// <param name="data">要求データ</param>
        public void SvSdRecordingCtlNtyEvent(SvSdRecordingCtlNtyData.SdRecordingType type, SvSdRecordingCtlNtyData data)
        {
            // Like the sequence-state handler, this runs on the calling thread without BeginInvoke
            // and calls the image area directly.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Info, "[WCF] SvSdRecordingCtlNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " START");

                // A null `data` throws NullReferenceException, which the catch logs. Nothing
                // happens unless the area mode compares at or above OneMode by enum value and
                // `selectArea` is not negative.
                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                int selectArea = data.selectArea;

                if ((areaMode >= ImageAreaUC.AreaModeType.OneMode) && (selectArea >= 0))
                {
                    // fullArea -> childLayout
                    int newLayout = this.FullAreaNoToChildLayoutNo(areaMode, selectArea);
                    // -1 from the mapping means the selected area has no child layout slot, so the
                    // request is ignored.
                    if (newLayout != -1)
                    {
                        // Only RecStart and RecEnd act on the camera in that slot; other types
                        // fall through to the empty default.
                        switch (type)
                        {
                            case SvSdRecordingCtlNtyData.SdRecordingType.RecStart:       //録画中(start)
                                uiaImageArea.OperatesCameraSDRedcordingStart(newLayout);
                                break;
                            case SvSdRecordingCtlNtyData.SdRecordingType.RecEnd:         //録画中(end or other)
                                uiaImageArea.OperatesCameraSDRedcordingStop(newLayout);
                        	    break;
                            default: ;
                                break;
                        }
                    }
                }

                // This END entry is written even when a check above skipped the request, so a
                // START/END pair alone does not show that recording changed.
                APLog.Print("WCF   　", APLog.LogLevel.Info, MethodBase.GetCurrentMethod().Name + " END");

            }catch(Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSdRecordingCtlNtyEvent()" + ex.Message);
            }
        }
    }
}
