/*
 * Turns playback, recording, text and alarm controls from the owner's buttons and timeline panel
 * into notifications sent through the LiveIP WCF controller, most of them by handing a closure to
 * WcfCtl.SetAction. Init must run first: it stores the owner and assistant that the handlers
 * dereference and, unless reboot is set, wires the events. Most pic* workers follow one pattern:
 * skip when PlayState is RealTime, post a wait cursor, clear the cu950 JudgmentFlag, send an HDD
 * command (or, for a reversed area of equipment type 1, an edge recording message), write an
 * operation log, then restore cursor and flag in finally. All play state lives in the shared
 * OperationContentData.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using CommandType = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvHddCommandNtyData.CommandType;
using SearchPlayType = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvSearchPlayNtyData.SearchPlayType;

/// <summary>
/// Constructed with three null base arguments, so _owner and LiveIP_Assist stay unset until Init
/// assigns them. A handler that fires before Init would dereference null.
/// </summary>
public class HddControl : WcfCall
{
    #region Private field

    /// <summary>
    /// Operation state that every playback handler reads and writes. It holds PlayState, the area
    /// mode, the selected area index into _areaInfo, the area list and several one-shot flags such
    /// as _goToDate and _forceSyncMove. It is the only state the constructor sets.
    /// </summary>
    OperationContentData _commonData;

    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        internal static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
    }

    private const int GWL_STYLE = -16;
    private const int WS_VISIBLE = 0x10000000;
    private const int WS_CLIPSIBLINGS = 0x04000000;
    private const int SW_HIDE = 0;
    private const int SW_SHOW = 5;
    private const int SW_SHOWNA = 8;
    private const UInt32 SWP_NOSIZE = 0x0001;
    private const UInt32 SWP_NOMOVE = 0x0002;
    private const UInt32 TOPMOST_FLAGS = SWP_NOMOVE | SWP_NOSIZE;

    private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";
    private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";
    private const int SMTO_NORMAL = 0x0;
    private const int SMTO_BLOCK = 0x1;
    private const int SMTO_ABORTIFHUNG = 0x2;
    private const int SMTO_NOTIMEOUTIFNOTHUNG = 0x8;

    private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

    #endregion

    #region Public constant field
    /// <summary>
    /// Works out to 120 × 1000 = 120000 milliseconds, that is two minutes, expressed as a tick
    /// count.
    /// </summary>
    public const int SEND_MESSAGE_TIMEOUT_TICK = (120 * 1000);
    #endregion

    #region Constructor

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public HddControl(OperationContentData operationContentData)
        : base(null, null, null)
    {
        // Keeps the caller's OperationContentData object itself rather than a copy, so changes
        // made here and changes made by the owner are seen by both.
        this._commonData = operationContentData;
    }
    #endregion

    #region Public method

    /// <summary>
    /// 初期化処理
    /// </summary>
    /// <param name="owner"></param>
    public void Init(OperationContent owner, LiveIpProcessAssistant liveIP_Assist, bool isTimeline, bool reboot) 
    {
        APLog.Print("TRACE", APLog.LogLevel.DEBUG, "CameraControl.Init");

        // The owner and assistant are stored before any event is wired, because each wired handler
        // reaches the buttons, cursor and WCF controller through these two references.
        this._owner = owner;
        this.LiveIP_Assist = liveIP_Assist;
        // ClientWcfCtlDic receives the same WcfCtl object that the handlers later reach through
        // LiveIP_Assist.WcfCtl.
        this.ClientWcfCtlDic = liveIP_Assist.WcfCtl;

        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SystemSettingModel setting = new Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SystemSettingModel();
        ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref setting);

        // The background timeline health check starts only when the owner already has a data-get
        // thread manager; with none, no background timeline fetch is started here.
        if (this._owner.TlDataGetThreadManager is not null)
        {
            // TimeLinePanelのデータを裏で取る。
            this._owner.TlDataGetThreadManager.StartTimeLineHelthCheck();
        }

        // With reboot true nothing is subscribed, which keeps the earlier subscriptions as they
        // were. Each call with reboot false adds every handler again, and a C# event invokes a
        // handler once per subscription, so a second such call would send each command twice per
        // click.
        if (!reboot)
        {
            // The timeline's own playback controls are routed only when the HSMode constant is 0.
            // They go to the same handlers as the on-screen buttons below, so both paths end in
            // the same pic* worker.
            if (ConstantManager.Instance.GetAsInt("HSMode") == 0)
            {
                // Go-to-date is the only timeline event bound to a handler that does not also
                // serve a button. It queues a seek to the requested time.
                this._owner.TimeLine.ControlGoToDate += this.TimeLinePanel_GoToDate_Click;
                this._owner.TimeLine.ControlPlay += this.picHdPlay_MouseClick;
                this._owner.TimeLine.ControlReversePlay += this.picHdReversePlay_MouseClick;
                this._owner.TimeLine.ControlHighSpeedPlay += this.picHdHighSpeedPlay_MouseClick;
                this._owner.TimeLine.ControlReverseHighSpeedPlay += this.picHdReverseHighSpeedPlay_MouseClick;
                this._owner.TimeLine.ControlSkip += this.picHdSkip_MouseClick;
                this._owner.TimeLine.ControlReverseSkip += this.picHdReverseSkip_MouseClick;
                this._owner.TimeLine.ControlJump += this.picHdJump_MouseClick;
                this._owner.TimeLine.ControlReverseJump += this.picHdReverseJump_MouseClick;
                this._owner.TimeLine.ControlNextFrame += this.picHdSceneSending_MouseClick;
                this._owner.TimeLine.ControlPrevFrame += this.picHdReverseSceneSending_MouseClick;
                this._owner.TimeLine.ControlTemporaryStop += this.picHdTemporaryStop_MouseClick;
                this._owner.TimeLine.ControlStop += this.picHdStop_MouseClick;
            }

            // Each button is bound to a picHd* wrapper. The wrapper queues the matching pic*
            // worker through SetAction and logs any exception it throws instead of letting it
            // escape.
            this._owner.HdReverseSkipButton.Click += this.picHdReverseSkip_MouseClick;
            this._owner.HdReverseJumpButton.Click += this.picHdReverseJump_MouseClick;
            this._owner.HdReverseHighSpeedPlayButton.Click += this.picHdReverseHighSpeedPlay_MouseClick;
            this._owner.HdReverseSceneSendingButton.Click += this.picHdReverseSceneSending_MouseClick;
            this._owner.HdReversePlayButton.Click += this.picHdReversePlay_MouseClick;
            this._owner.HdTemporaryStopButton.Click += this.picHdTemporaryStop_MouseClick;
            this._owner.HdPlayButton.Click += this.picHdPlay_MouseClick;
            this._owner.HdStopButton.Click += this.picHdStop_MouseClick;
            this._owner.HdHighSpeedPlayButton.Click += this.picHdHighSpeedPlay_MouseClick;
            this._owner.HdSceneSendingButton.Click += this.picHdSceneSending_MouseClick;
            this._owner.HdSkipButton.Click += this.picHdSkip_MouseClick;
            this._owner.HdJumpButton.Click += this.picHdJump_MouseClick;
            // The speed buttons send AddMoveSpeed and SubMoveSpeed with the selected area index as
            // the parameter; they have no picHd* wrapper.
            this._owner.HdPlaySpeedPlus.Click += this.picSpeedup_MouseClick;
            this._owner.HdPlaySpeedMinus.Click += this.picSpeedDown_MouseClick;
            // The text button starts the camera text round trip. It disables the owner, and
            // ReturnInputTextData enables it again when the reply arrives.
            this._owner.picHdText.Click += this.picInputText_MouseClick;
            this._owner.ManualAlarmButton.Click += this.picManualAlarm_MouseClick;
            // Both recording buttons queue their work themselves and send nothing when the
            // selected area has equipment type 1.
            this._owner.RecStartButton.Click += this.picRecordingStart_MouseClick;
            this._owner.RecStopButton.Click += this.picRecordingStop_MouseClick;
            this._owner.RecStartButton.MouseLeftButtonDown += this.picRecording_MouseDown;
            this._owner.RecStopButton.MouseLeftButtonUp += this.picRecording_MouseDown;


        }

    }

    /// <summary>
    /// 指定時刻一覧表示イベント
    /// </summary>
    private void TimeLinePanel_GoToDate_Click(object sender, TimeLineControlEventArgs e)
    {
        // Runs inside a queued closure, so every check below reads TimeLineData and _commonData
        // when the action executes, not when the timeline raised the event.
        Action action = (() =>
        {
            // An event with no timeline data is dropped without a seek or a log entry.
            if (e.TimeLineData is null)
            {
                return;
            }

            // A camera ID of -1 skips both the filter and the camera selection and goes straight
            // to the seek.
            if (e.TimeLineData.CameraID != -1)
            {
                // The request is ignored when the camera's equipment type is not 0 or its IconType
                // is HD300. These are the same two tests TimeLinePanel_SelectedCameraChange_Event
                // uses to decide whether a camera may be selected.
                if ((DisplayControl.GetEquipmentType(DisplayControl.GetEquipmentID(e.TimeLineData.CameraID)) != 0 ||
                        EquipmentManager.Instance.GetInfo(DisplayControl.GetEquipmentID(e.TimeLineData.CameraID), "IconType") == "HD300"))
                {
                    return;
                }
            }

            if (e.TimeLineData.CameraID != -1)
            {
                // Selecting the camera on the timeline first makes the timeline show the camera
                // that the seek below is aimed at.
                this._owner.TimeLine.SelectCamera(e.TimeLineData.CameraID);
            }
            // Passes the requested time together with its time zone and summer-time flag.
            // PlayControl_GoToDate uses all three to build the search time.
            this.PlayControl_GoToDate(e.RequestTime, e.TimeZone, e.SummerTime);

            // Logged only after the seek returns. PlayControl_GoToDate catches its own exceptions,
            // so this line runs even when the WCF send failed.
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_TIME_LINE_GO_TO_DATE", true, true, true, this._commonData);
        });
        // The whole go-to-date sequence is handed to the controller as one action rather than run
        // inside the timeline event.
        this.LiveIP_Assist.WcfCtl.SetAction(action);
    }


    /// <summary>
    /// 拡張ボタンB（記録専用）操作
    /// </summary>
    public void TimeLinePanel_SetupB_Click(object sender, TimeLineControlEventArgs e)
    {
        // Passes null sender and arguments; picManualAlarm_MouseClick reads neither, so the manual
        // alarm is sent exactly as from the button.
        this.picManualAlarm_MouseClick(null, null);
    }

    /// <summary>
    /// キャンセルイベント
    /// </summary>
    public void TimeLinePanel_GoToUnknownRecEvent(object sender, TimeLineControlEventArgs e)
    {
    }

    /// <summary>
    /// タイムラインパネルから日付変更されたイベント
    /// </summary>
    public void TimeLinePanel_DateChange_Event(object sender, TimeLineControlEventArgs e)
    {
        // Requests three whole days around the new date. For a request at 10:30 on day D, the
        // range runs from 00:00:00 on D-1 to 23:59:59 on D+1, because Date drops the time,
        // AddDays(2) gives 00:00 on D+2 and one second is subtracted.
        this._owner.displayControl.StartTimeLineDataGetThread(e.RequestTime.Date.AddDays(-1), e.RequestTime.Date.AddDays(2).AddSeconds(-1));
    }

    /// <summary>
    /// ログ出力イベント
    /// </summary>
    public void TimeLinePanel_WriteLog_Event(object sender, OutputLogEventArgs e)
    {
        // Builds "Class.Method message", or "Class.Method" when Message is null. For example,
        // ClassName "A", MethodName "B" and Message "x" give "A.B x".
        if (e.Message is not null)
        {
            APLog.Print("HddControl", APLog.LogLevel.DEBUG, e.ClassName + "." + e.MethodName + " " + e.Message);
        }
        else
        {
            APLog.Print("HddControl", APLog.LogLevel.DEBUG, e.ClassName + "." + e.MethodName);
        }
    }

    /// <summary>
    /// カメラ変更イベント
    /// </summary>
    public void TimeLinePanel_SelectedCameraChange_Event(object sender, TimeLineControlEventArgs e)
    {
        // areaIndex counts the position in _areaInfo, so it equals the area index that is compared with
        // _selectArea.
        int areaIndex = 0;
        // Only the first area whose camera matches decides the outcome, since each matching branch
        // either breaks or returns. When no area shows the camera, nothing is sent and the
        // timeline keeps the user's choice.
        foreach (AreaInfo tmpArea in this._commonData._areaInfo)
        {
            var area = tmpArea;
            if (area.imageInfo.cameraID == e.TimeLineData.CameraID)
            {
                // IconType is looked up by the area's equipment ID. It is compared with "HD300"
                // exactly as in the go-to-date filter.
                var iconType = EquipmentManager.Instance.GetInfo(area.imageInfo.equipmentID, "IconType");
                if (area.imageInfo.equipmentType == 0 &&
                    (iconType != "HD300"))
                {
                    // The camera is already in the selected area, so no selection notification is
                    // needed.
                    if (this._commonData._selectArea == areaIndex)
                    {
                        break;
                    }

                    // Asks the controller to move the area selection to this camera. The timeline
                    // is not reset here; the selection change is left to that notification.
                    this.LiveIP_Assist.WcfCtl.ChangeSelectAreaNty(e.TimeLineData.CameraID);
                    return;
                }
                else
                {
                    // The camera cannot be selected from the timeline. The timeline is pointed
                    // back at the camera of the currently selected area, undoing the user's pick;
                    // this reads _areaInfo[_selectArea], so _selectArea must be a valid index.
                    this._owner.TimeLine.SelectCamera(this._commonData._areaInfo[this._commonData._selectArea].imageInfo.cameraID);
                    return;
                }
            }

            areaIndex++;
        }
    }

    /// <summary>
    /// 逆スキップ ボタン操作
    /// </summary>
    public void picReverseSkip(object sender, RoutedEventArgs e)
    {
        // In RealTime state the button does nothing at all: no command, no log and no cursor
        // change.
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picReverseSkip_MouseClick()");

            try
            {
                // JudgmentFlag is cleared while the command is in flight and set true again in
                // finally, whether or not the send throws.
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                //HDDロール中 かつ CSV(PC Output)選択中は録画CSVへ伝送
                if (this._commonData.PlayState != PlayStateType.Reverse || this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
                {
                    // A default IntPtr equals IntPtr.Zero, so REV_SKIP carries no parameter.
                    SvHddCommandNtyData hddData = new SvHddCommandNtyData();
                    hddData.IParam = new System.IntPtr();
                    this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.REV_SKIP, hddData.IParam);

                }
                else
                {
                    DateTime prevTime;
                    // The previous time is looked up from the current play time in GMT. When
                    // GetPrevDateTime returns false no edge message is sent, but the operation log
                    // below is still written.
                    if (EdgeCommonManager.Instance.GetPrevDateTime(this._commonData._playTime.Gmt, out prevTime))
                    {
                        // The found time is wrapped with time zone 0 and summer time off before it
                        // goes into the SD reverse-play message for the selected area.
                        AsDateTime dt = new AsDateTime(prevTime, 0, false);
                        this.LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(this._commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.SD_ReversePlay, -1, 0, dt));
                    }
                }
                // Written on both branches, including the edge branch when no previous time was
                // found.
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Cursor changes are posted with BeginInvoke, which returns without waiting. The
                // arrow request is posted after the earlier wait request, so it follows it in the
                // dispatcher queue.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));

                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
    }

    /// <summary>
    /// 逆転 ボタン操作
    /// </summary>
    public void picReverseJump(object sender, RoutedEventArgs e, int index)
    {
        // index is the jump interval index captured by picHdReverseJump_MouseClick at click time.
        // Only the HDD branch uses it.
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picReverseJump_MouseClick()");

            try
            {
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                //HDDロール中 かつ CSV(PC Output)選択中は録画CSVへ伝送
                if (this._commonData.PlayState != PlayStateType.Reverse || this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
                {
                    SvHddCommandNtyData hddData = new SvHddCommandNtyData();
                    // The interval index is cast straight to IntPtr for REV_SEEK; a selected index
                    // of 2, for example, is sent as (IntPtr)2.
                    hddData.IParam = (IntPtr)index;
                    this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.REV_SEEK, hddData.IParam);

                }
                else
                {
                    // The edge branch sends an SD reverse seek with a null time and does not pass
                    // the interval index.
                    this.LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(this._commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.SD_ReverseSeek, -1, 0, null));
                }

                // ログファイルに出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));

                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        // Runs after the guarded block in every state, including RealTime, and only writes an info
        // log line.
        this.ReverseJumpForPOS(null, null);
    }

    /// <summary>
    /// 逆高速再生 ボタン操作
    /// </summary>
    public void picReverseHighSpeedPlay(object sender, RoutedEventArgs e)
    {
        // The early exits are checked in order: RealTime state, then a reversed area of equipment
        // type 1, then PC MOR mode. Each exit returns before any cursor change or command.
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picReverseHighSpeedPlay_MouseClick()");

            // Unlike skip and jump, no edge message exists for reverse fast play, so a reversed
            // area of equipment type 1 just returns.
            if (this._commonData.PlayState == PlayStateType.Reverse && _commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentType == 1)
            {
                return;
            }

            // The controller is queried only when _pcMorCheckFlag is set. When it reports PC MOR
            // mode, a warning is shown and no command is sent.
            if (this._commonData._pcMorCheckFlag)
            {
                if (this.JudgeAllLiveIPPCMORMode())
                {
                    this.PCMORErrorMassageDisplay();
                    return;
                }
            }

            // When option E1 is licensed, enhancement is switched off for the selected area before
            // the command. Play, stop and go-to-date switch it on instead.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
            {
                this._owner.commonControl.ChangeEnhancementEnable(false, this._commonData._areaMode, this._commonData._selectArea);
            }

            try
            {
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                SvHddCommandNtyData hddData = new SvHddCommandNtyData();
                hddData.IParam = new System.IntPtr();
                // REV_REPLAY_FAST carries a zero parameter. This handler never touches
                // JudgmentFlag, unlike the skip, jump and frame handlers.
                this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.REV_REPLAY_FAST, hddData.IParam);

                // ログファイルに出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Only the cursor is restored here, because this method never changed JudgmentFlag
                // or DisposeDataMode.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));
            }
        }
    }

    /// <summary>
    /// 逆コマ送り ボタン操作
    /// </summary>
    public void picReverseSceneSending(object sender, RoutedEventArgs e)
    {
        // Follows the same early exits as reverse fast play (RealTime, reversed type-1 area, PC
        // MOR) but also clears JudgmentFlag around the command.
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picReverseSceneSending_MouseClick()");

            if (this._commonData.PlayState == PlayStateType.Reverse && this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType == 1)
            {
                return;
            }

            if (this._commonData._pcMorCheckFlag)
            {
                if (this.JudgeAllLiveIPPCMORMode())
                {
                    this.PCMORErrorMassageDisplay();
                    return;
                }
            }

            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
            {
                this._owner.commonControl.ChangeEnhancementEnable(false, this._commonData._areaMode, this._commonData._selectArea);
            }

            try
            {
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                SvHddCommandNtyData hddData = new SvHddCommandNtyData();
                hddData.IParam = new System.IntPtr();
                // REV_FRAME carries no parameter, and the frame step applies to whatever the
                // controller has as the current target.
                this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.REV_FRAME, hddData.IParam);

                // ログファイルに出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));

                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
    }

    /// <summary>
    /// 逆再生 ボタン操作
    /// </summary>
    public void picReversePlay(object sender, RoutedEventArgs e)
    {
        // Same guard sequence as reverse fast play. It sends REV_PLAY and leaves JudgmentFlag
        // untouched.
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picReversePlay_MouseClick()");

            if (this._commonData.PlayState == PlayStateType.Reverse && this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType == 1)
            {
                return;
            }

            if (this._commonData._pcMorCheckFlag)
            {
                if (this.JudgeAllLiveIPPCMORMode())
                {
                    this.PCMORErrorMassageDisplay();
                    return;
                }
            }

            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
            {
                this._owner.commonControl.ChangeEnhancementEnable(false, this._commonData._areaMode, this._commonData._selectArea);
            }

            try
            {
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                SvHddCommandNtyData hddData = new SvHddCommandNtyData();
                hddData.IParam = new System.IntPtr();
                this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.REV_PLAY, hddData.IParam);

                // ログファイルに出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));
            }
        }
    }

    /// <summary> 
    /// 一時停止 ボタン操作
    /// </summary>
    public void picTemporaryStop(object sender, RoutedEventArgs e)
    {
        // The whole body, including the RealTime check, is deferred into an action, so the state
        // test uses PlayState at execution time.
        Action action = (() =>
        {
            if (this._commonData.PlayState != PlayStateType.RealTime)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picTemporaryStop_MouseClick()");

                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                // Enhancement is switched off before the try, so this call is not covered by the
                // finally that restores JudgmentFlag.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
                {
                    this._owner.commonControl.ChangeEnhancementEnable(false, this._commonData._areaMode, this._commonData._selectArea);
                }

                try
                {
                    this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;

                    // Pausing a reversed area of equipment type 1 uses an edge recording message
                    // instead of the HDD PAUSE command.
                    if (this._commonData.PlayState != PlayStateType.Reverse || this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
                    {
                        LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.PAUSE, IntPtr.Zero);
                    }
                    else
                    {
                        // The edge pause names the selected area as areaNo and uses control type
                        // 2.
                        var param = new SvEdgeRecordingCtlNtyData();
                        param.areaNo = this._commonData._selectArea;
                        param.ctrlType = 2;
                        LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(param);
                    }

                    // ログファイルに出力
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
                }
                catch (System.Exception ex)
                {
                    // The exception is logged under ERROR before it is rethrown out of the queued
                    // action.
                    APLog.Print("ERROR", APLog.LogLevel.DEBUG, "picTemporaryStop() " + ex);
                    throw;
                }
                finally
                {
                    // Restores JudgmentFlag on both success and failure.
                    _owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;

                }

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));
            }
        });
        // picHdTemporaryStop_MouseClick already queues a call to this method, so a button press
        // queues one action that in turn queues this pause body.
        this.LiveIP_Assist.WcfCtl.SetAction(action);
    }

    /// <summary>
    /// 再生 ボタン操作
    /// </summary>
    public void picPlay(object sender, RoutedEventArgs e)
    {
        // There is no RealTime guard here. Play is the control that leaves RealTime, by setting
        // Stop before sending PLAY.
        APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picPlay_MouseClick()");
        try
        {
            //ロックする
            _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
            // DisposeDataMode is set true and the control timer stopped before anything else.
            // finally sets DisposeDataMode false again, even on the early POS return below.
            _owner.displayControl.StopControlTimer();

            // While the POS search monitor is shown, play does nothing beyond the lock already
            // taken. finally still posts the arrow cursor and resets both cu950 flags.
            if (_commonData._isPOSSearchMonitorDisplay)
            {
                return;
            }


            // 2014/12/25 付箋対応 ADD Start
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
            {
                // Play switches enhancement on when option E1 is licensed; the trick-play handlers
                // switch it off.
                this._owner.commonControl.ChangeEnhancementEnable(true, this._commonData._areaMode, this._commonData._selectArea);
            }
            // 2014/12/25 付箋対応 ADD End

            this._owner.displayControl.StopImageAreaReportEntry();

            // Any of these four modes is replaced by Area8_8 and the full 64-area layout is resent
            // before playback starts. In every other mode the layout is left as it is.
            if (this._commonData._areaMode == AreaModeType.Area4_4 ||
                this._commonData._areaMode == AreaModeType.Area3_3 ||
                this._commonData._areaMode == AreaModeType.Area2_2 ||
                this._commonData._areaMode == AreaModeType.Area_1)
            {
                //画像更新をストップして、映像情報Nty送信後に、画像更新をスタートさせる
                LiveIP_Assist.WcfCtl.AreaImageNty(false);

                // The mode is changed before the resize and the selection check, because both read
                // the new mode.
                this._commonData._areaMode = AreaModeType.Area8_8;
                this._owner.AdjustLiveIpSize();
                // _selectArea is passed by ref, so it may be changed to an index that is valid for
                // Area8_8 before it is copied into the notification.
                this._owner.displayControl.selectAreaNoCheck(this._commonData._areaMode, ref this._commonData._selectArea);
                this._owner.displayControl.ChangeRaiseNumberOfArea(this._commonData._areaMode, this._commonData._selectArea);

                List<ImageAreaInfoData> imageArea = new List<ImageAreaInfoData>();

                // ImageAreaInfoを情報NTY送信用のデータに変換する。
                for (int areaIndex = 0; areaIndex < 64; areaIndex++)
                {
                    // The loop reads entries 0 to 63 of _areaInfo, so the list must hold at least
                    // 64 areas or an index exception ends play here.
                    ImageAreaInfoData tempImageAreaInfoData = new ImageAreaInfoData();
                    tempImageAreaInfoData.width = this._commonData._areaInfo[areaIndex].width;
                    tempImageAreaInfoData.height = this._commonData._areaInfo[areaIndex].height;
                    tempImageAreaInfoData.locationX = this._commonData._areaInfo[areaIndex].locationX;
                    tempImageAreaInfoData.locationY = this._commonData._areaInfo[areaIndex].locationY;
                    tempImageAreaInfoData.equipmentID = this._commonData._areaInfo[areaIndex].imageInfo.equipmentID;
                    tempImageAreaInfoData.cameraID = this._commonData._areaInfo[areaIndex].imageInfo.cameraID;
                    // Cu950制御用
                    tempImageAreaInfoData.cameraCH = this._commonData._areaInfo[areaIndex].imageInfo.cameraCH;
                    tempImageAreaInfoData.getTarget = this._commonData._areaInfo[areaIndex].imageInfo.getTarget;
                    // Cu950制御用
                    tempImageAreaInfoData.type = this._commonData._areaInfo[areaIndex].imageInfo.type;
                    // Each copy takes the area's size, position, equipment, camera, channel,
                    // target, type and alarm message.
                    tempImageAreaInfoData.alarmMessage = this._commonData._areaInfo[areaIndex].imageInfo.additionImageInfo.alarmMessage;
                    imageArea.Add(tempImageAreaInfoData);
                }
                // 情報NTY送信用のデータに映像領域設定情報を格納。
                SvImageInfoNtyData areaInfo = new SvImageInfoNtyData();
                // The enum value of Area8_8 is sent as an int together with the possibly adjusted
                // selected area.
                areaInfo.areaMode = (int)this._commonData._areaMode;
                areaInfo.selectArea = this._commonData._selectArea;

                areaInfo.area = imageArea;

                // StopAllAreaNty and ImageInfoNty are sent while the shared message mutex is held,
                // with -1 as the wait argument, so no other holder of that mutex sends between the
                // two.
                AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);
                // All areas are stopped with argument 0 before the new layout is sent, so the
                // layout is not applied over running areas.
                LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                // 情報NTY送信

                LiveIP_Assist.WcfCtl.ImageInfoNty(areaInfo);

                AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);
                // Runs after the mutex is released so that the area click handling works with the
                // new layout.
                this._owner.displayControl.imageArea_AreaClick();

            }

            // 動作が連続している時、スキップ、逆スキップ、WCF通信直後に再生の応答が帰ってこず未検出のまま再生中となる事がある
            // 再生状態を未検出に設定する前に、再生停止応答を受取るためのフラグを未検出に設定する
            this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;

            // JudgmentFlag is cleared before the wait cursor and before the event manager is
            // cleared, following the order in the comment above.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this._owner.Cursor = Cursors.Wait;
            }));

            // Clears the cu950 event manager before the play command goes out.
            this._owner.cu950Control.cu950ControllerEventManager.Clear();

            if (this._commonData.PlayState != PlayStateType.Reverse || this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
            {
                //View側も再生状態にする
                if (this._commonData.PlayState == PlayStateType.RealTime)
                {
                    // Coming from RealTime, the state becomes Stop before PLAY is sent. From then
                    // on the RealTime guards of the other buttons let them act.
                    this._commonData.PlayState = PlayStateType.Stop;
                }

                SvHddCommandNtyData hddData = new SvHddCommandNtyData();
                hddData.IParam = new System.IntPtr();
                this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.PLAY, hddData.IParam);
                // Image updates are restarted only on this branch; the edge branch does not call
                // AreaImageNty(true).
                LiveIP_Assist.WcfCtl.AreaImageNty(true);
            }
            else
            {
                // A reversed area of equipment type 1 is played through an SD play message with -1
                // for both numeric arguments and no time.
                this.LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.
                    GetCameraSDPlayControlMessage2(this._commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.SD_Play, -1, -1, null));
            }

            //ログファイルに出力
            if (this._commonData._outputAplLogFlg)
            {
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, this._commonData);
                // _goToDate is set only when _outputAplLogFlg is on and the state is Stop after
                // the send. This includes a start from RealTime, which was changed to Stop above.
                if (this._commonData.PlayState == PlayStateType.Stop)
                {
                    //再生後にGoto Dateを押したくて、最大化化解除を行いたい場合に使用
                    this._owner._commonData._goToDate = true;
                }
            }

            // ログファイルに出力
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, this._commonData);
        }
        catch
        {
            throw;
        }
        finally
        {
            //カーソル変更
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Posts the arrow cursor, then releases both cu950 flags, on success, on the POS
                // return and on failure.
                this._owner.Cursor = Cursors.Arrow;
            }));

            //ロック解除する
            this._owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
            this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
        }
    }

    /// <summary>
    /// 再生 ボタン 送信
    /// </summary>
    /// <param name="gmtTime">行先時刻　UTC</param>
    /// <param name="timeZone">タイムゾーン</param>
    /// <param name="summerTime">サマータイム</param>
    private void PlayControl_GoToDate(DateTime gmtTime, int timeZone, bool summerTime)
    {
        // Shared by the timeline go-to-date path. Unlike the button handlers, it catches and logs
        // every exception instead of rethrowing.
        APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.PlayControl_GoToDate)}()");

        try
        {
            // ロックする
            this._owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
            // Takes the same DisposeDataMode lock as play, and the same finally releases it.
            this._owner.displayControl.StopControlTimer();

            // 2014/12/25 付箋対応 ADD Start
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
            {
                this._owner.commonControl.ChangeEnhancementEnable(true, this._commonData._areaMode, this._commonData._selectArea);
            }
            // 2014/12/25 付箋対応 ADD End

            this._owner.displayControl.StopImageAreaReportEntry();


            // 1組映像／2組映像／3組映像／4組映像の場合は、1カメラ映像に変更
            if (this._commonData._areaMode == AreaModeType.Area4_4 ||
                this._commonData._areaMode == AreaModeType.Area3_3 ||
                this._commonData._areaMode == AreaModeType.Area2_2 ||
                this._commonData._areaMode == AreaModeType.Area_1)
            {
                //画像更新をストップして、映像情報Nty送信後に、画像更新をスタートさせる
                this.LiveIP_Assist.WcfCtl.AreaImageNty(false);

                // Area-mode switch identical to picPlay: Area8_8, resize, selection check, then
                // the 64-area layout sent under the mutex.
                this._commonData._areaMode = AreaModeType.Area8_8;
                this._owner.AdjustLiveIpSize();
                this._owner.displayControl.selectAreaNoCheck(this._commonData._areaMode, ref this._commonData._selectArea);
                this._owner.displayControl.ChangeRaiseNumberOfArea(this._commonData._areaMode, this._commonData._selectArea);

                List<ImageAreaInfoData> imageArea = new List<ImageAreaInfoData>();

                // ImageAreaInfoを情報NTY送信用のデータに変換する。
                for (int areaIndex = 0; areaIndex < 64; areaIndex++)
                {
                    // Needs at least 64 entries in _areaInfo, the same as picPlay.
                    ImageAreaInfoData tempImageAreaInfoData = new ImageAreaInfoData();
                    tempImageAreaInfoData.width = this._commonData._areaInfo[areaIndex].width;
                    tempImageAreaInfoData.height = this._commonData._areaInfo[areaIndex].height;
                    tempImageAreaInfoData.locationX = this._commonData._areaInfo[areaIndex].locationX;
                    tempImageAreaInfoData.locationY = this._commonData._areaInfo[areaIndex].locationY;
                    tempImageAreaInfoData.equipmentID = this._commonData._areaInfo[areaIndex].imageInfo.equipmentID;
                    tempImageAreaInfoData.cameraID = this._commonData._areaInfo[areaIndex].imageInfo.cameraID;
                    tempImageAreaInfoData.cameraCH = this._commonData._areaInfo[areaIndex].imageInfo.cameraCH;
                    tempImageAreaInfoData.getTarget = this._commonData._areaInfo[areaIndex].imageInfo.getTarget;
                    tempImageAreaInfoData.type = this._commonData._areaInfo[areaIndex].imageInfo.type;
                    tempImageAreaInfoData.alarmMessage = this._commonData._areaInfo[areaIndex].imageInfo.additionImageInfo.alarmMessage;
                    imageArea.Add(tempImageAreaInfoData);
                }

                // 映像領域設定を検索結果映像のＮｔｙ送信
                AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);

                // 情報NTY送信用のデータに映像領域設定情報を格納。
                SvImageInfoNtyData areaInfo = new SvImageInfoNtyData();
                // The layout notification is built after the mutex is taken here, whereas picPlay
                // builds it before; only the sends need the mutex.
                areaInfo.areaMode = (int)this._commonData._areaMode;
                areaInfo.selectArea = this._commonData._selectArea;

                areaInfo.area = imageArea;

                // Stop-all is sent before the layout, in the same order as picPlay.
                LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                // 情報NTY送信
                LiveIP_Assist.WcfCtl.ImageInfoNty(areaInfo);

                AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);

                // Area click handling runs after the mutex has been released.
                this._owner.displayControl.imageArea_AreaClick();

            }

            // 動作が連続している時、スキップ、逆スキップ、WCF通信直後に再生の応答が帰ってこず未検出のまま再生中となる事がある
            // 再生状態を未検出に設定する前に、再生停止応答を受取るためのフラグを未検出に設定する
            this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
            //カーソル変更
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The wait cursor is posted after JudgmentFlag is cleared, then the cu950 event
                // manager is cleared.
                this._owner.Cursor = Cursors.Wait;
            }));
            this._owner.cu950Control.cu950ControllerEventManager.Clear();
            // Image updates are stopped in every area mode before the search. They are started
            // again only after SearchPlayNty is sent.
            LiveIP_Assist.WcfCtl.AreaImageNty(false);


            //再生状態を再生中に設定
            if (this._commonData.PlayState != PlayStateType.Stop)
            {
                // Whatever the current state (RealTime, Reverse or any other state except Stop),
                // the SD display mode is reset to Normal and the state becomes Stop before the
                // search.
                this._owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.Normal);
                this._commonData.PlayState = PlayStateType.Stop;
            }

            // AsDateTime変換したものを用意
            AsDateTime syncGmtTime = new AsDateTime(gmtTime, timeZone, summerTime);

            // A target within three seconds of the timeline's display end, or past it, is pulled
            // back. For an end of 12:00:00 and a requested 11:59:58 the gap is 2 s, so the request
            // is rebuilt from 11:59:57 with time zone 0 and summer time off.
            if (this._owner.TimeLine.DisplayEndDateTime - syncGmtTime.LocalTime <= new TimeSpan(0, 0, 3))
            {
                syncGmtTime = new AsDateTime(this._owner.TimeLine.DisplayEndDateTime.AddSeconds(-3), 0, false);
            }

            // 正常検索再生要求NTY送信
            SvSearchPlayNtyData dataModel = new SvSearchPlayNtyData();
            // The search sends the local time and time zone of the possibly clamped value with the
            // Normal SD status.
            dataModel.searchTime = syncGmtTime.LocalTime;
            dataModel.sdSearchStatus = (int)SdSearchStatus.Normal;
            dataModel.TimeZone = syncGmtTime.TimeZone;

            // SEARCH_TYPE_PLAY starts playback at searchTime. Image updates are turned back on
            // only after this send.
            this.LiveIP_Assist.WcfCtl.SearchPlayNty(SearchPlayType.SEARCH_TYPE_PLAY, dataModel);

            //画像更新スタート
            LiveIP_Assist.WcfCtl.AreaImageNty(true);
        }
        catch (Exception ex)
        {
            // Any failure in the sequence above, including in the mutex section, ends here and is
            // only logged.
            APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + ex);
        }
        finally
        {
            // _goToDate is set true on every path, whether or not the search was sent.
            this._owner._commonData._goToDate = true;

            //カーソル変更
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this._owner.Cursor = Cursors.Arrow;
            }));

            //ロック解除する
            this._owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
            this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
        }
    }

    /// <summary>
    /// 停止 ボタン操作
    /// </summary>
    public void picStop(object sender, RoutedEventArgs e)
    {
        // Stop acts only outside RealTime. Both branches below leave PlayState at RealTime.
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picStop_MouseClick()");

            try
            {
                //ロックする
                _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                // Takes the same DisposeDataMode lock as play and releases it in finally.
                _owner.displayControl.StopControlTimer();

                // 2014/12/25 付箋対応 ADD Start
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
                {
                    this._owner.commonControl.ChangeEnhancementEnable(true, this._commonData._areaMode, this._commonData._selectArea);
                }
                // 2014/12/25 付箋対応 ADD End

                //カーソル変更
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                // The SD display mode is reset to Normal before either branch.
                this._owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.Normal);

                // The HDD branch goes through StopPlay. A reversed area of equipment type 1 gets
                // an SD stop message for the selected area instead.
                if (this._commonData.PlayState != PlayStateType.Reverse || this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
                {
                    // 再生停止処理
                    this.StopPlay();
                }
                else
                {
                    this.LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(
                            EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(this._commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.SD_Stop, -1, -1, null));
                    // The state is set to RealTime directly, matching what StopPlay does on the
                    // other branch.
                    this._commonData.PlayState = PlayStateType.RealTime;
                    this._owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.Normal);
                }

                // ログファイルに出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY_STOP", true, true, true, this._commonData);

                // Refreshes the area display for the current mode and selection once the stop has
                // been sent.
                this._owner.displayControl.ChangeRaiseNumberOfArea(this._commonData._areaMode, this._commonData._selectArea);
            }
            catch
            {
                throw;
            }
            finally
            {
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));

                //ロック解除する
                this._owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
    }

    /// <summary>
    /// 高速再生 ボタン操作
    /// </summary>
    public void picHighSpeedPlay(object sender, RoutedEventArgs e)
    {
        // There is no reversed-area early return here. For a reversed type-1 area nothing is sent,
        // yet the operation log below is still written.
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picHighSpeedPlay_MouseClick()");

            if (this._commonData._pcMorCheckFlag)
            {
                if (this.JudgeAllLiveIPPCMORMode())
                {
                    this.PCMORErrorMassageDisplay();
                    return;
                }
            }

            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
            {
                this._owner.commonControl.ChangeEnhancementEnable(false, this._commonData._areaMode, this._commonData._selectArea);
            }

            try
            {
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                // フルフレーム
                // Nomal Rec以外の動作を行う場合は、フルフレームを切り替える
                if (this._commonData.PlayState != PlayStateType.Reverse || this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
                {
                    SvHddCommandNtyData hddData = new SvHddCommandNtyData();
                    hddData.IParam = new System.IntPtr();
                    // FAST carries a zero parameter and, like reverse fast play, leaves
                    // JudgmentFlag untouched.
                    this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.FAST, hddData.IParam);
                }

                // ログファイルに出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
            }
            catch
            {
                throw;
            }
            finally
            {
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));
            }
        }
    }

    /// <summary>
    /// コマ送り ボタン操作
    /// </summary>
    public void picSceneSending(object sender, RoutedEventArgs e)
    {
        // Forward frame stepping returns for a reversed type-1 area but skips the PC MOR check
        // that the reverse frame button makes.
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picSceneSending_MouseClick()");

            if (this._commonData.PlayState == PlayStateType.Reverse && this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType == 1)
            {
                return;
            }

            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
            {
                this._owner.commonControl.ChangeEnhancementEnable(false, this._commonData._areaMode, this._commonData._selectArea);
            }

            try
            {
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                // FRAME_ADVANCE carries no parameter.
                LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.FRAME_ADVANCE, IntPtr.Zero);

                // ログファイルに出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));

                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
    }

    /// <summary>
    /// スキップ ボタン操作
    /// </summary>
    public void picSkip(object sender, RoutedEventArgs e)
    {
        // Skip mirrors picReverseSkip. The HDD branch sends SKIP, and the edge branch seeks to the
        // next recorded time.
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picSkip_MouseClick()");

            try
            {
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                //HDDロール中 かつ CSV(PC Output)選択中は録画CSVへ伝送
                if (this._commonData.PlayState != PlayStateType.Reverse || this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
                {
                    SvHddCommandNtyData hddData = new SvHddCommandNtyData();
                    hddData.IParam = new System.IntPtr();
                    this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.SKIP, hddData.IParam);
                }
                else
                {
                    DateTime nextTime;
                    // When GetNextDateTime finds no time after the current GMT play time, nothing
                    // is sent but the log is still written.
                    if (EdgeCommonManager.Instance.GetNextDateTime(this._commonData._playTime.Gmt, out nextTime))
                    {
                        // The next time is wrapped with time zone 0 and summer time off for the SD
                        // play-skip message.
                        AsDateTime dt = new AsDateTime(nextTime, 0, false);
                        this.LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(this._commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.SD_PlaySkip, -1, 0, dt));
                    }
                }

                // ログファイルに出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));

                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
    }

    /// <summary>
    /// 転送 ボタン操作
    /// </summary>
    public void picJump(object sender, RoutedEventArgs e, int index)
    {
        if (this._commonData.PlayState != PlayStateType.RealTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picJump_MouseClick()");

            try
            {
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                //HDDロール中 かつ CSV(PC Output)選択中は録画CSVへ伝送
                if (this._commonData.PlayState != PlayStateType.Reverse || this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
                {
                    SvHddCommandNtyData hddData = new SvHddCommandNtyData();
                    // The interval index captured at click time is sent as the SEEK parameter.
                    hddData.IParam = (IntPtr)index;
                    this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.SEEK, hddData.IParam);
                }
                else
                {
                    // The edge branch sends an SD seek with no time and no interval index.
                    this.LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(this._commonData._selectArea,
                                                                                                                                EdgeCommonManager.CameraSDPalyModeType.SD_Seek, -1, 0, null));
                }

                // ログファイルに出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._commonData);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));

                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        // The POS hook is called only while the POS search monitor is shown, and it runs even in
        // RealTime state.
        if (this._commonData._isPOSSearchMonitorDisplay)
        {
            this.JumpForPOS(null, null);
        }
    }

    /// <summary>
    /// 再生停止処理
    /// </summary>
    private void StopPlay()
    {
        // The fisheye extraction is stopped first. PlayState is then set to RealTime before STOP
        // is sent, so guards that run later already see the new state.
        LiveIP_Assist.WcfCtl.FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType.EXTRACT_NORMAL_STOP, -1, -1);
        //再生状態を未検出に設定する。
        this._commonData.PlayState = PlayStateType.RealTime;

        SvHddCommandNtyData hddData = new SvHddCommandNtyData();
        hddData.IParam = new System.IntPtr();
        // STOP carries a zero parameter.
        this.LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.STOP, hddData.IParam);
    }

    /// <summary>
    /// ＋ボタン操作
    /// </summary>
    private void picSpeedup_MouseClick(object sender, RoutedEventArgs e)
    {
        // Deferred like pause; the RealTime check runs when the queued action executes.
        Action action = (() =>
        {
            if (this._commonData.PlayState != PlayStateType.RealTime)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.picSpeedup_MouseClick)}()");

                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
                {
                    this._owner.commonControl.ChangeEnhancementEnable(false, this._commonData._areaMode, this._commonData._selectArea);
                }

                try
                {
                    //カーソル変更（マウスオーバー時）
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this._owner.Cursor = Cursors.Wait;
                    }));

                    // The parameter is the selected area index; with area 3 selected, the call
                    // sends (IntPtr)3.
                    LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.AddMoveSpeed, (IntPtr)this._commonData._selectArea);

                    // ログファイルに出力
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false, this._commonData);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    //カーソル変更
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this._owner.Cursor = Cursors.Arrow;
                    }));
                }
            }
        });
        LiveIP_Assist.WcfCtl.SetAction(action);
    }

    /// <summary>
    /// －ボタン操作
    /// </summary>
    private void picSpeedDown_MouseClick(object sender, RoutedEventArgs e)
    {
        // Same flow as speed up, with SubMoveSpeed instead of AddMoveSpeed.
        Action action = (() =>
        {
            if (this._commonData.PlayState != PlayStateType.RealTime)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.picSpeedDown_MouseClick)}()");

                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.E1))
                {
                    this._owner.commonControl.ChangeEnhancementEnable(false, this._commonData._areaMode, this._commonData._selectArea);
                }

                try
                {
                    //カーソル変更
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this._owner.Cursor = Cursors.Wait;
                    }));

                    // Sends the selected area index as the parameter, as speed up does.
                    LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.SubMoveSpeed, (IntPtr)this._commonData._selectArea);

                    // ログファイルに出力
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false, this._commonData);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    //カーソル変更
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this._owner.Cursor = Cursors.Arrow;
                    }));
                }
            }
        });
        LiveIP_Assist.WcfCtl.SetAction(action);
    }


    /// <summary>
    /// 記録ボタン 押下
    /// </summary>
    public void picRecordingStart_MouseClick(object sender, RoutedEventArgs e)
    {
        // There is no PlayState guard, so recording can be started in RealTime as well as during
        // playback.
        Action action = (() =>
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.picRecordingStart_MouseClick)}()");

            try
            {
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                // A selected area of equipment type 1 sends nothing and writes no log. Only the
                // cursor and JudgmentFlag are touched.
                if (this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
                {
                    // The recording log is written before the start command is sent, so a failed
                    // send still leaves a log entry.
                    CommonControlEvent.OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START", this._commonData);

                    //カメラに設定記録開始依頼
                    LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.HDD_REC_START, IntPtr.Zero);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {

                    this._owner.Cursor = Cursors.Arrow;
                }));

                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        });

        LiveIP_Assist.WcfCtl.SetAction(action);
    }
    /// <summary>
    /// 記録停止ボタン 押下
    /// </summary>
    public void picRecordingStop_MouseClick(object sender, RoutedEventArgs e)
    {
        // Same flow as recording start, with HDD_REC_STOP.
        Action action = (() =>
        {

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.picRecordingStop_MouseClick)}()");

            try
            {
                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                //カーソル変更
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Wait;
                }));

                // As with start, a selected area of equipment type 1 gets neither the log nor the
                // command.
                if (this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType != 1)
                {

                    CommonControlEvent.OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP", this._commonData);

                    // 録画中処理
                    LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.HDD_REC_STOP, IntPtr.Zero);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._owner.Cursor = Cursors.Arrow;
                }));

                this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        });

        LiveIP_Assist.WcfCtl.SetAction(action);
    }


    /// <summary>
    /// Only writes a debug line; it changes no state.
    /// </summary>
    private void picRecording_MouseDown(object sender, MouseEventArgs e)
    {
        APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.picRecording_MouseDown)}()");
    }

    private void picRecording_MouseUp(object sender, MouseEventArgs e)
    {
        APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.picRecording_MouseUp)}()");
    }

    /// <summary>
    /// 最新映像表示 ボタン操作
    /// </summary>
    public void picGoToLast(object sender, RoutedEventArgs e)
    {
        // Jumping to the latest image has no PlayState guard. It works from RealTime as well as
        // from playback.
        APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picGoToLast_MouseClick()");

        try
        {
            // ロックする
            this._owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
            // Takes the DisposeDataMode lock, stops the control timer and stops image-area
            // reporting before anything is sent.
            this._owner.displayControl.StopControlTimer();

            this._owner.displayControl.StopImageAreaReportEntry();

            // 音声再生停止
            LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.PLAYBACK_OFF, "0");

            // パン・チルト・ズーム・フォーカス・拡大・逆光補正は行わない
            // 切り出し解除
            LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.RELEASE, "0");
            // On camera control panel pages 2 and 3, the panel's return action is run before the
            // jump.
            if (_commonData.cameraControlPanelPage == 2
                || _commonData.cameraControlPanelPage == 3)
            {
                //手動パトロール中であれば処理中止
                _owner.commonControl.picMicReturn_MouseClick(null, null);
            }

            // 正常検索画面表示
            if (this._commonData._areaMode == AreaModeType.Area4_4 ||
                this._commonData._areaMode == AreaModeType.Area3_3 ||
                this._commonData._areaMode == AreaModeType.Area2_2 ||
                this._commonData._areaMode == AreaModeType.Area_1)
            {
                //画像更新をストップして、映像情報Nty送信後に、画像更新をスタートさせる
                LiveIP_Assist.WcfCtl.AreaImageNty(false);

                // Same area-mode switch as play, except that the resize goes through
                // liveMainFormIP_resize.
                this._commonData._areaMode = AreaModeType.Area8_8;
                this._owner.displayControl.liveMainFormIP_resize();
                this._owner.displayControl.selectAreaNoCheck(this._commonData._areaMode, ref this._commonData._selectArea);
                this._owner.displayControl.ChangeRaiseNumberOfArea(this._commonData._areaMode, this._commonData._selectArea);

                List<ImageAreaInfoData> imageArea = new List<ImageAreaInfoData>();

                // ImageAreaInfoを情報NTY送信用のデータに変換する。
                for (int areaIndex = 0; areaIndex < 64; areaIndex++)
                {
                    // Requires at least 64 entries in _areaInfo, as in picPlay.
                    ImageAreaInfoData tempImageAreaInfoData = new ImageAreaInfoData();
                    tempImageAreaInfoData.width = this._commonData._areaInfo[areaIndex].width;
                    tempImageAreaInfoData.height = this._commonData._areaInfo[areaIndex].height;
                    tempImageAreaInfoData.locationX = this._commonData._areaInfo[areaIndex].locationX;
                    tempImageAreaInfoData.locationY = this._commonData._areaInfo[areaIndex].locationY;
                    tempImageAreaInfoData.equipmentID = this._commonData._areaInfo[areaIndex].imageInfo.equipmentID;
                    tempImageAreaInfoData.cameraID = this._commonData._areaInfo[areaIndex].imageInfo.cameraID;
                    tempImageAreaInfoData.cameraCH = this._commonData._areaInfo[areaIndex].imageInfo.cameraCH;
                    tempImageAreaInfoData.getTarget = this._commonData._areaInfo[areaIndex].imageInfo.getTarget;
                    tempImageAreaInfoData.type = this._commonData._areaInfo[areaIndex].imageInfo.type;
                    tempImageAreaInfoData.alarmMessage = this._commonData._areaInfo[areaIndex].imageInfo.additionImageInfo.alarmMessage;
                    imageArea.Add(tempImageAreaInfoData);
                }
                // The mutex covers building the notification and both sends.
                AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);
                // 情報NTY送信用のデータに映像領域設定情報を格納。
                SvImageInfoNtyData areaInfo = new SvImageInfoNtyData();
                areaInfo.areaMode = (int)this._commonData._areaMode;
                areaInfo.selectArea = this._commonData._selectArea;

                areaInfo.area = imageArea;

                LiveIP_Assist.WcfCtl.StopAllAreaNty(0);

                // 情報NTY送信
                LiveIP_Assist.WcfCtl.ImageInfoNty(areaInfo);

                AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);
                this._owner.displayControl.imageArea_AreaClick();

            }


            //全体を制御状態にする
            this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
            //カーソル変更
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this._owner.Cursor = Cursors.Wait;
            }));
            // The SD display is reset to Normal and the state set to Stop before LATEST_PLAY goes
            // out, so the other buttons act on the result.
            this._owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.Normal);

            //再生状態を再生中に設定する。
            this._commonData.PlayState = PlayStateType.Stop;

            // 最新再生を送信
            LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.LATEST_PLAY, IntPtr.Zero);
            // Image updates restart right after the latest-play command, in every area mode.
            LiveIP_Assist.WcfCtl.AreaImageNty(true);

            // 最新映像表示 ログ出力
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE", true, true, true, this._commonData);

            // Refetches timeline data for the displayed date from 00:00 the day before to 23:59:59
            // the day after, as the date-change event does.
            this._owner.displayControl.StartTimeLineDataGetThread(this._owner.TimeLine.DisplayDate.AddDays(-1), this._owner.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));

            // 映像領域設定を検索結果映像のＮｔｙ送信
            // 正常時間検索時に、ジャンプ1.秒への移動等を行い、画像要求Ntyを送-信する為、その後にシーク可能時刻範囲要求を行うため、
            // ここで予めフラグを立てておき、ImageInfo送信後に送信する。
            this._commonData._forceSyncMove = true;
        }
        catch
        {
            throw;
        }
        finally
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this._owner.Cursor = Cursors.Arrow;
            }));

            //ロック解除する
            this._owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
            this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
        }
    }
    #endregion

    #region Private method

    /// <summary>
    /// テキスト入力開始処理
    /// </summary>
    private void picInputText_MouseClick(object sender, RoutedEventArgs e)
    {
        // Starts the text round trip only outside RealTime. The answer arrives later in
        // ReturnInputTextData.
        Action action = (() =>
        {
            if (this._commonData.PlayState != PlayStateType.RealTime)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.picInputText_MouseClick)}()");

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The owner stays disabled until ReturnInputTextData posts IsEnabled = true,
                    // which it does whatever textRet says.
                    this._owner.IsEnabled = false;
                }));

                LiveIP_Assist.WcfCtl.CamTextReq(0);
            }
        });
        LiveIP_Assist.WcfCtl.SetAction(action);
    }

    /// <summary> テキスト入力処理
    /// ID2-7016 HD700 再生制御GUI仕様変更 ADD By 2014/09/16
    /// </summary>
    public void ReturnInputTextData(ClCamTextReqNtyData res)
    {
        // When result is false the text stays empty, so a NORMALLY_ENDED reply then opens an empty
        // editor.
        string strCameraText = "";

        // 処理結果がOK
        if (res.result == true)
        {
            // カメラから、取得した入力テキストをセット
            strCameraText = res.cameraText;
        }

        // 転送処理結果を取得 
        switch (res.textRet)
        {
            // The editor is opened through the dispatcher as a topmost modal window. The edited
            // text is sent back with CamTextNty only when the dialog returns true.
            case (int)TextRet.NORMALLY_ENDED:
                // メッセージボックス表示、入力テキストTextBoxに設定
                this.Dispatcher.BeginInvoke(new Action(() =>
                {

                    var displayText = new TextWindow(true);
                    displayText.Topmost = true;
                    displayText.TextBox.Text = strCameraText;
                    displayText.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    var dialogResult = displayText.ShowDialog();
                    if (dialogResult == true)
                    {
                        // テキスト送信
                        LiveIP_Assist.WcfCtl.CamTextNty(displayText.TextBox.Text);

                        // ログファイルに出力
                        CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_TEXT", true, true, false, this._commonData);
                    }
                }));
                break;
            // This message box is shown directly on the calling thread, not through the
            // dispatcher, with the DefaultDesktopOnly option.
            case (int)TextRet.CAMERA_STOPPING:
                // メッセージボックス表示（カメラ停止）
                MessageBox.Show(
                    MainAPResource.MF_MSG_HDDTEXT_STOP,
                    MainAPResource.MF_MSG_HDDTEXT_STOP_TITLE,
                    MessageBoxButton.OK,
                    MessageBoxImage.Information,
                    MessageBoxResult.OK,
                    MessageBoxOptions.DefaultDesktopOnly);
                break;
            // An unknown error is only logged; the owner is still re-enabled below.
            case (int)TextRet.ERR_UNKNOWN:
                // エラー処理
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "CamTextReq()で他のエラー");
                break;
            // Any other return code shows nothing, but the owner is still re-enabled.
            default:
                break;
        }
        // Runs for every textRet value, balancing the disable posted by picInputText_MouseClick.
        this.Dispatcher.BeginInvoke(new Action(() =>
        {
            this._owner.IsEnabled = true;
        }));
    }

    /// <summary>
    /// 手動アラーム設定処理
    /// </summary>
    private void picManualAlarm_MouseClick(object sender, RoutedEventArgs e)
    {
        // Runs inline rather than through SetAction, has no PlayState guard and ignores both
        // arguments, which is why the timeline button can pass nulls.
        APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.picManualAlarm_MouseClick)}()");

        try
        {
            //カーソル変更
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this._owner.Cursor = Cursors.Wait;
            }));

            // A reset-select notification of type MANUAL_ALARM with parameter 0.
            LiveIP_Assist.WcfCtl.ResetSelNty(SvResetSelNtyData.ResetType.MANUAL_ALARM, 0);

            // ログファイルに出力
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_MANUAL_ALARM", true, true, false, this._commonData);
        }
        catch
        {
            throw;
        }
        finally
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this._owner.Cursor = Cursors.Arrow;
            }));
        }
    }

    /// <summary>
    /// Live（クロス通信の影響を受けるのでジャッジのみ担当）
    /// PCMOR機能は起動しているかどうかをジャッジ
    /// </summary>
    public bool JudgeAllLiveIPPCMORMode()
    {
        // Each call asks the controller afresh, but a false reply cannot clear an earlier true.
        APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.JudgeAllLiveIPPCMORMode)}()");

        bool returnValue = LiveIP_Assist.WcfCtl.JudgePcMorModeReq();

        // 送られて来たデータが TRUE の場合だけ戻り値にTRUEを返すようにする
        // FALSEの場合もいるため,単数端末にてPCMOR使用不可の場合もTRUEを返してしまう対策
        if (returnValue == true)
        {
            // Once the controller reports true, _judgePcMorMode stays true. A later false reply
            // returns the stored true, and nothing in this class sets it back to false.
            this._commonData._judgePcMorMode = returnValue;
        }

        return this._commonData._judgePcMorMode;
    }

    /// <summary>
    /// PCMOR設定中エラーメッセージ表示
    /// </summary>
    public void PCMORErrorMassageDisplay()
    {
        // Offers OK and Cancel but the result is ignored; callers return without sending after it
        // whichever button is pressed.
        APLog.Print("MainForm", APLog.LogLevel.DEBUG, $"{nameof(this.PCMORErrorMassageDisplay)}()");
        MessageBox.Show(
            MainAPResource.COM_MSG_ERROR_PC_MOR_PLAYBACK_CONTROL,
            MainAPResource.MF_MSG_PC_MOR_PLAYBACK_CONTROL_ERROR_TITLE,
            MessageBoxButton.OKCancel,
            MessageBoxImage.Warning,
            MessageBoxResult.OK,
            MessageBoxOptions.None);
    }

    /// <summary>
    /// インターバル設定イベント
    /// </summary>
    private void JumpForPOS(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // Only writes an info log line. picJump calls it with null arguments while the POS search
        // monitor is shown.
        APLog.Print("MainForm", APLog.LogLevel.INFO, $"{nameof(this.JumpForPOS)}()");
    }

    /// <summary>
    /// インターバル設定イベント
    /// </summary>
    private void ReverseJumpForPOS(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // Only writes an info log line. picReverseJump calls it after every reverse jump click, in
        // every state.
        APLog.Print("MainForm", APLog.LogLevel.INFO, $"{nameof(this.ReverseJumpForPOS)}()");
    }

    /// <summary>
    /// 逆スキップ ボタン操作
    /// </summary>
    private void picHdReverseSkip_MouseClick(object sender, RoutedEventArgs e)
    {
        // The controller is read once here, and the queued closure catches every exception from
        // picReverseSkip and logs it, so a rethrow from the worker ends inside the action.
        ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
        Action action = (() =>
        {
            try
            {
                this.picReverseSkip(sender, e);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary>
    /// 逆インターバル ボタン操作
    /// </summary>
    public void picHdReverseJump_MouseClick(object sender, RoutedEventArgs e)
    {
        ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
        // The jump interval is read at click time, before queuing. When the timeline panel is
        // hidden it comes from the interval button, otherwise from the timeline.
        int index = 0;

        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SystemSettingModel setting = new Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SystemSettingModel();
        // The system setting is fetched from the remote database on every click, so a change to
        // TimelinePannelDisp takes effect on the next press.
        ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref setting);

        if (!setting.TimelinePannelDisp)
        {
            index = this._owner.HdJumpIntervalButton.SelectedIndex;
        }
        else
        {
            index = this._owner.TimeLine.JumpIntervalIndex;
        }

        Action action = (() =>
        {
            try
            {

                // The closure captures the index chosen above, so later changes to the interval
                // control do not affect this request.
                this.picReverseJump(sender, e, index);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary>
    /// 逆高速再生 ボタン操作
    /// </summary>
    public void picHdReverseHighSpeedPlay_MouseClick(object sender, RoutedEventArgs e)
    {
        // The same wrapper pattern as the other picHd* handlers, around picReverseHighSpeedPlay.
        var wcfCtlClient = LiveIP_Assist.WcfCtl;
        Action action = (() =>
        {
            try
            {

                this.picReverseHighSpeedPlay(sender, e);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary>
    /// 逆再生 ボタン操作
    /// </summary>
    private void picHdReversePlay_MouseClick(object sender, RoutedEventArgs e)
    {
        // Queues picReversePlay and logs any exception it throws.
        var wcfCtlClient = LiveIP_Assist.WcfCtl;
        Action action = (() =>
        {
            try
            {
                this.picReversePlay(sender, e);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary> 
    /// 一時停止 ボタン操作
    /// </summary>
    private void picHdTemporaryStop_MouseClick(object sender, RoutedEventArgs e)
    {
        // picTemporaryStop queues its own body as well, so a click here passes through SetAction
        // twice before the pause is sent.
        ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
        Action action = (() =>
        {
            try
            {

                this.picTemporaryStop(sender, e);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary>
    /// 再生 ボタン操作
    /// </summary>
    public void picHdPlay_MouseClick(object sender, RoutedEventArgs e)
    {
        // The wait cursor and cleared JudgmentFlag here last only while the action is being
        // queued. finally restores them right after SetAction returns, and picPlay sets them again
        // when it runs.
        try
        {
            this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
            //カーソル変更
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this._owner.Cursor = Cursors.Wait;
            }));
            ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
            // The queued picPlay call is wrapped so that its rethrown exceptions are logged rather
            // than escaping the action.
            Action action = (() =>
            {
                try
                {

                    this.picPlay(sender, e);
                }
                catch (Exception exception)
                {
                    APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
                }
            });
            wcfCtlClient.SetAction(action);
        }
        catch
        {
            throw;
        }
        finally
        {
            //カーソル変更
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this._owner.Cursor = Cursors.Arrow;
            }));

            // Reached as soon as queuing finishes, usually before picPlay has run.
            this._owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
        }
    }

    /// <summary>
    /// 停止 ボタン操作
    /// </summary>
    public void picHdStop_MouseClick(object sender, RoutedEventArgs e)
    {
        // Queues picStop and logs any exception it throws.
        ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
        Action action = (() =>
        {
            try
            {

                this.picStop(sender, e);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary>
    /// 高速再生 ボタン操作
    /// </summary>
    public void picHdHighSpeedPlay_MouseClick(object sender, RoutedEventArgs e)
    {
        // Queues picHighSpeedPlay and logs any exception it throws.
        ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
        Action action = (() =>
        {
            try
            {

                this.picHighSpeedPlay(sender, e);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary>
    /// コマ送り ボタン操作
    /// </summary>
    public void picHdSceneSending_MouseClick(object sender, RoutedEventArgs e)
    {
        // Queues picSceneSending and logs any exception it throws.
        ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
        Action action = (() =>
        {
            try
            {

                this.picSceneSending(sender, e);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary>
    /// 逆コマ送り ボタン操作
    /// </summary>
    public void picHdReverseSceneSending_MouseClick(object sender, RoutedEventArgs e)
    {
        // Queues picReverseSceneSending and logs any exception it throws.
        ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
        Action action = (() =>
        {
            try
            {
                this.picReverseSceneSending(sender, e);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary>
    /// スキップ ボタン操作
    /// </summary>
    private void picHdSkip_MouseClick(object sender, RoutedEventArgs e)
    {
        // Queues picSkip and logs any exception it throws.
        ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
        Action action = (() =>
        {
            try
            {

                this.picSkip(sender, e);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }

    /// <summary>
    /// インターバル ボタン操作
    /// </summary>
    public void picHdJump_MouseClick(object sender, RoutedEventArgs e)
    {
        ClientWcfCtrl wcfCtlClient = LiveIP_Assist.WcfCtl;
        // Chooses the interval index the same way as picHdReverseJump_MouseClick, reading the
        // setting on each click and capturing the value before queuing picJump.
        int index = 0;

        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SystemSettingModel setting = new Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SystemSettingModel();
        ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref setting);

        if (!setting.TimelinePannelDisp)
        {
            index = this._owner.HdJumpIntervalButton.SelectedIndex;
        }
        else
        {
            index = this._owner.TimeLine.JumpIntervalIndex;
        }

        Action action = (() =>
        {
            try
            {

                this.picJump(sender, e, index);
            }
            catch (Exception exception)
            {
                APLog.Print("ERROR", APLog.LogLevel.DEBUG, "WCFサービスでエラー発生。" + exception);
            }
        });
        wcfCtlClient.SetAction(action);
    }
    #endregion

    /// <summary>
    /// Delegate type for a callback that receives a collection of TimeLineDataModel entries.
    /// </summary>
    public delegate void DelegateSetTimeLineData(Collection<TimeLineDataModel> tlDataList);
}
