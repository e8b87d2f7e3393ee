/*
 * Receives WCF notifications for the live monitor window and turns each one into a call on
 * uiaImageArea. The notifications cover edge recording playback and its speed controls, track
 * play-continue, per-area camera operations (privacy mode, auto back focus, super dynamic,
 * backlight compensation, pan/tilt), area selection and area stop. The edge, direct-play, pan/tilt
 * and stop-area handlers run their work on the form's UI thread through BeginInvoke. The
 * play-continue, privacy, back-focus, super-dynamic, compensation and area-select handlers run on
 * the calling thread; play-continue queues only its final command. The camera-operation handlers
 * share one path: the sender's display mode and full-area number go through
 * FullAreaNoToChildLayoutNo, and a layout number of -1 means nothing is sent. Each handler's work
 * is wrapped in try/catch, which writes START and END trace lines and logs any exception message
 * at Fatal level instead of passing it on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// メインFormクラス
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region 再生プレピュー表示エリア上のカメラ制御要求通知

        /// <summary>
        /// エッジスピードプレー再生要求通知
        /// ※開局したエッジの映像の再生方法を指定する
        /// </summary>
        /// <param name="data">再生データ</param>
        public void SvEdgeRecordingCtlNtyEvent(SvEdgeRecordingCtlNtyData data)
        {
            // Queues the work onto the form's UI thread and returns at once, so the WCF caller
            // does not wait for playback control. The try/catch sits inside the delegate, so
            // exceptions raised while it runs are logged there.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvEdgeRecordingCtlNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " START");


                    // Only the process with index 0 applies edge playback control. Other indexes
                    // and a null notification fall through to the END log without touching the
                    // image area.
                    if (this._LiveMonitorIPIdx == 0 && data != null)
                    {
                        //子エリアNO
                        int iAreaNo = data.areaNo;

                        //画面制御内容(0:一時停止1:再生2:二倍速3:倍速4:コマ送り5:逆再生6:戻し7:逆コマ送り)
                        int iCtrlType = data.ctrlType;
                        //コマ送り間隔
                        int iDirectStep = data.directStep;
                        //進み/戻し秒数
                        int iAddSeconds = data.addSeconds;
                        //再生時間
                        AsDateTime playTime = null;
                        //サマータイム
                        // TZがサーバの値か非サーバの値か判定していない理由
                        // TZとサマータイム情報を一緒に格納して送信しているため
                        bool bSummertime = false;

                        // The summer-time flag arrives as an integer: any non-zero value, for
                        // example 1, sets bSummertime to true, while 0 leaves it false.
                        if (data.summertime != 0)
                        {
                            bSummertime = true;
                        }

                        // Play time is rebuilt from the raw time, its time zone and the
                        // summer-time flag together. It is then handed to PlayControlForEdge along
                        // with the area number, control type, step interval and seconds offset,
                        // all taken unchanged from the notification.
                        playTime = new AsDateTime(data.playTime, data.TimeZone, bSummertime);

                        // ImageAreaUCにエッジ再生要求通知
                        this.uiaImageArea.PlayControlForEdge(iAreaNo, iCtrlType, iDirectStep, iAddSeconds, playTime);

                    }

                    APLog.Print("WCF   　", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    // A failure from AsDateTime construction or from PlayControlForEdge ends here
                    // as a Fatal entry holding only the exception message. The END trace line is
                    // not written on this path.
                    APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvEdgeRecordingCtlNtyEvent()" + ex.Message);
                }
            }
            ));
        }

        /// <summary>
        /// エッジ映像の再生要求通知（開局時にエッジ映像の再生方法を指定した場合に通知が来る）
        /// </summary>
        /// <param name="data">再生データ</param>
        public void SvEdgeRecordingNtyEvent(SvEdgeRecordingNtyData data)
        {
            // The whole edge-start sequence is marshalled onto the UI thread, because it stops,
            // clears and relayouts uiaImageArea before starting playback.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    // エッジ映像の再生要求通知
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvEdgeRecordingNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // 日誌サーチ実施状態
                    SdSearchStatus sdSearchStatus = SdSearchStatus.None;


                    // As with playback control, only process index 0 starts edge playback. In any
                    // other process the notification is only logged.
                    if (this._LiveMonitorIPIdx == 0)
                    {
                        ImageAreaUC.ImageInfo stInfo;


                        // ImageAreaUC.ImageInfo構造体内容設定
                        stInfo = new ImageAreaUC.ImageInfo();
                        // With a null notification, stInfo is left unused and no area is stopped
                        // or started. Otherwise the equipment name, equipment type, icon type and
                        // camera name are looked up locally from the IDs in the notification, and
                        // the image type is set to live.
                        if (data != null)
                        {
                            //日誌画像判断区分
                            int diaryFlg = 0;
                            //保存先タイプ
                            int dstType = 0;

                            // 機器ID
                            stInfo.equipmentID = data.equipmentID;
                            // 機器名称
                            stInfo.equipmentName = this.GetEquipmentName(stInfo.equipmentID);
                            // 機器タイプ
                            stInfo.equipmentType = this.GetEquipmentType(stInfo.equipmentID);
                            //カメラCH
                            stInfo.cameraCH = data.cameraCH;
                            //カメラID
                            stInfo.cameraID = data.cameraID;
                            //カメラ名
                            stInfo.cameraName = this.GetCameraName(stInfo.cameraID);
                            //ライブ画像
                            stInfo.type = COMMAND_TYPE_LIVE;

                            // 機器種別
                            stInfo.iconType = EquipmentManager.Instance.GetInfo(stInfo.equipmentID, "IconType", null);

                            stInfo.additionImageInfo.alarmMessage = "";

                            //取得対象
                            stInfo.getTarget = 0;

                            //日誌サーチ日時
                            AsDateTime sdSearchTime = null;
                            //サマータイム
                            // TZがサーバの値か非サーバの値か判定していない理由
                            // TZとサマータイム情報を一緒に格納して送信しているため
                            bool bSummertime = false;

                            // Same integer-to-flag rule as in SvEdgeRecordingCtlNtyEvent: any
                            // non-zero summertime value means summer time.
                            if (data.summertime != 0)
                            {
                                bSummertime = true;
                            }

                            // The search time is composed in the same way as the play time in
                            // SvEdgeRecordingCtlNtyEvent. It is passed to
                            // StartPlaySingularImageForEdge together with the search status.
                            sdSearchTime = new AsDateTime(data.searchTime, data.TimeZone, bSummertime);


                            // 下記の関数に合せるための変換
                            sdSearchStatus = (SdSearchStatus)data.sdSearchStatus;
                            // The SD stream and destination type arrive as plain integers and are
                            // forwarded without range checks as diaryFlg and dstType. The status
                            // integer just above is cast to SdSearchStatus in the same unchecked
                            // way.
                            diaryFlg = data.sdStream;
                            // The calls that follow run in a fixed order: all areas are stopped,
                            // the area is cleared, and the layout is switched to a single area.
                            // Only then does StartPlaySingularImageForEdge run, so edge playback
                            // starts in an emptied one-area layout.
                            dstType = data.sdDstType;



                            // ImageAreaUCのStopAllArea()メソッド呼出し
                            this.uiaImageArea.StopAllArea();
                            // ImageAreaUCのClear()メソッド呼出し
                            this.uiaImageArea.Clear();
                            // ImageAreaUCのAreaMode設定
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            // ImageAreaUCのStartPlaySingularImageForEdge()メソッド呼出し
                            this.uiaImageArea.StartPlaySingularImageForEdge(stInfo, sdSearchTime, sdSearchStatus, 0, diaryFlg, dstType);
                        }
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvEdgeRecordingNtyEvent()" + ex.Message);
                }
            }));
        }
        #endregion

        #region トラック操作の再生要求通知

        /// <summary>
        /// トラック操作の再生要求通知
        /// </summary>
        /// <param name="data">通知データ</param>
        public void SvPlayContinueNtyEvent(SvPlayContinueNtyData data)
        {
            // Unlike the edge handlers, this method runs on the calling thread and queues only the
            // final command to the UI thread. The checks and the trace line below therefore happen
            // before that command executes.
            try
            {
                // トラック操作の再生要求通知
                APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvPlayContinueNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                if (data != null)
                {
                    // playMode and playSpeed are copied into locals so the queued delegate
                    // captures fixed values.
                    int mode = data.playMode;
                    int speed = data.playSpeed;

                    // The current playback equipment ID is read only for the trace line below. It
                    // has no effect on which command is sent.
                    int unifiedEquipmentID_Continue = this.uiaImageArea.GetPlayEquipmentID();

                    // A value of -1 in either mode or speed suppresses the command. For example,
                    // mode 1 with speed -1 sends nothing but is still traced.
                    if (mode != -1 && speed != -1)
                    {
                        // 再生応答
                        this.BeginInvoke(new Action(() =>
                        {
                            // This line runs asynchronously on the UI thread, possibly after this
                            // method has already logged END.
                            this.uiaImageArea.SendCommandAfterPlayContinue(mode, speed);

                        }));

                       
                    }

                    // The trace keeps the WM_MAIN_P_PLAY_CONTINUE label. It records mode and speed
                    // even when the command was suppressed.
                    APLog.Print("TRACE", APLog.LogLevel.Trace,
                        "LiveMainFormIP.WndProc.WM_MAIN_P_PLAY_CONTINUE unifiedEquipmentID_Continue = " + unifiedEquipmentID_Continue + " , mode = " + mode + " , speed = " + speed);
                }


                APLog.Print("WCF   　", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvPlayContinueNtyEvent()" + ex.Message);
            }
        }
        #endregion

        #region カメラプライバシーモード操作

        /// <summary>
        /// カメラプライバシーモード操作
        /// </summary>
        /// <param name="type"></param>
        public void SvCamPrivacyModeNtyEvent(SvCamPrivacyModeNtyData.PrivacyModeType type,SvCamPrivacyModeNtyData data)
        {
            // This handler runs on the calling thread without BeginInvoke. data is read without a
            // null check, so a null notification raises an exception that the catch below logs as
            // Fatal.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvCamPrivacyModeNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                //表示モード
                var areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                //エリア番号
                var selectArea = data.selectArea;

                // A negative display mode or a negative area number skips the operation entirely.
                if (areaMode >= 0 &&
                    selectArea >= 0)
                {
                    //初期表示エリア番号
                    var layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, selectArea);
                    //特殊依存関係にNoがない場合
                    if (layoutNo != -1)
                    {
                        // FullAreaNoToChildLayoutNo has mapped the sender's mode and area number
                        // to a layout number, and only a value other than -1 reaches this switch.
                        // Here the privacy type chooses On or Off; any other value is ignored.
                        switch (type)
                        {
                            case SvCamPrivacyModeNtyData.PrivacyModeType.On:
                                this.uiaImageArea.OperatesCameraPrivacyModeOn(layoutNo);
                                break;
                            case SvCamPrivacyModeNtyData.PrivacyModeType.Off:
                                this.uiaImageArea.OperatesCameraPrivacyModeOff(layoutNo);
                                break;
                            default:
                                break;
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvCamPrivacyModeNtyEvent()" + ex.Message);
            }
        }

        #endregion

        #region エリア選択または解除の通知

        /// <summary>
        /// エリア選択または解除の通知
        /// </summary>
        /// <param name="data"></param>
        public void SvAreaSelectNtyEvent(SvAreaSelectNtyData data)
        {
            // Area selection runs on the calling thread. It is the only handler here that sets
            // m_focusProc.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvAreaSelectNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // A null notification changes no focus or frame state and sends no ASR500 notice.
                if (data != null)
                {
                    //表示モード
                    var areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                    //エリア番号
                    var selectArea = data.selectArea;

                    //リクエストを受け取ったプロセスがフォーカスされたプロセス以外
                    if (data.procIdx != this._LiveMonitorIPIdx)
                    {
                        // The request carries a process index different from this window's, so
                        // this window marks itself as not focused.
                        this.m_focusProc = false;

                        // If a selection frame is still shown, the ASR500 pan/tilt standby display
                        // is switched off before SelectFrame is cleared, and the change is traced.
                        if (this.uiaImageArea.SelectFrame)
                        {
                            // ASR500のパンチルト操作可能画面をOFFにする
                            this.uiaImageArea.Asr500PanTiltStandbyOff();

                            this.uiaImageArea.SelectFrame = false;
                            APLog.Print("TRACE", APLog.LogLevel.Trace,
                                    "LiveMainFormIP.WndProc.WMP_MAIN_P_AREA_SELECT(selectframe=false)");
                        }

                        // AroundFrameInfoSet is asked to set the surrounding frame for the
                        // sender's mode and area. A -1 result leads to the reset call below, which
                        // passes -1 for both position arguments.
                        if (this.AroundFrameInfoSet(areaMode, selectArea, 0, true, 0) == -1)
                        {
                            this.uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                        }
                    }
                    else
                    {
                        // The request came from this same process, so the window takes focus and
                        // resets its surrounding frame with the same -1 arguments.
                        this.m_focusProc = true;
                        this.uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                    }

                    // ASR500のPanTilt操作
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PTZ_ASR500))
                    {
                        // The ASR500 branch runs for both focus cases, but only when that licence
                        // option is present. CheckCroppingAreaEnable is given the current
                        // SelectPositon and fills videoActiveX through its out parameter.
                        IVideoActiveX videoActiveX;
                        // ASR500のパンチルト操作可能へ
                        this.uiaImageArea.CheckCroppingAreaEnable(this.uiaImageArea.SelectPositon, out videoActiveX);
                        // When videoActiveX comes back null, no notice is sent.
                        if (videoActiveX != null)
                        {
                            // The ASR_PTZ_ENABLE_EXIST code is paired with the control's
                            // PCMORLearnStat. It is sent only if a MainAPRemoteObject client is
                            // registered; otherwise it is dropped without logging.
                            ReturnInfo info = new ReturnInfo(
                                    ReturnInfo.ReturnCode.ASR_PTZ_ENABLE_EXIST,
                                    videoActiveX.PCMORLearnStat);

                            // ASR500が存在し、パンチルト操作可能であることを通知する。
                            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                            {
                                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(info);
                            }
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvAreaSelectNtyEvent()" + ex.Message);
            }
        }
        #endregion

        #region カメラオートバックフォーカス操作

        /// <summary>
        /// カメラオートバックフォーカス操作
        /// </summary>
        /// <param name="type"></param>
        public void SvCamAutoBackForcusNtyEvent(SvCamAutoBackForcusNtyData data)
        {
            // This handler follows the same path as the privacy handler but has no type parameter.
            // It runs on the calling thread and reads data without a null check.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvCamAutoBackForcusNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                //表示モード
                var areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                //エリア番号
                var selectArea = data.selectArea;

                // Same gate as the privacy handler: a negative mode or area, or a layout number of
                // -1, skips the back-focus operation.
                if (areaMode >= 0 &&
                    selectArea >= 0)
                {
                    //初期表示エリア番号
                    var layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, selectArea);
                    //特殊依存関係にNoがない場合
                    if (layoutNo != -1)
                    {
                        // The operation is sent to the mapped layout number in this window, not to
                        // the sender's full-area number.
                        this.uiaImageArea.OperatesCameraAutoBackFocus(layoutNo);
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvCamAutoBackForcusNtyEvent()" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// カメラスーパーダイナミック操作
        /// </summary>
        /// <param name="data"></param>
        public void SvCamSuperdynamicNtyEvent(SvCamSuperdynamicNtyData.SuperdynamicType type, SvCamSuperdynamicNtyData data)
        {
            // This handler runs on the calling thread and uses the same area-to-layout mapping and
            // gate as the privacy handler.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvCamSuperdynamicNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                //表示モード
                var areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                //エリア番号
                var selectArea = data.selectArea;

                if (areaMode >= 0 &&
                    selectArea >= 0)
                {
                    //初期表示エリア番号
                    var layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, selectArea);
                    //特殊依存関係にNoがない場合
                    if (layoutNo != -1)
                    {
                        // The super-dynamic type chooses the ON or OFF call on the mapped layout;
                        // any other value does nothing.
                        switch (type)
                        {
                            case SvCamSuperdynamicNtyData.SuperdynamicType.On:
                                this.uiaImageArea.OperatesCameraSuperDynamicON(layoutNo);
                                break;
                            case SvCamSuperdynamicNtyData.SuperdynamicType.Off:
                                this.uiaImageArea.OperatesCameraSuperDynamicOFF(layoutNo);
                                break;
                            default:
                                break;
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvCamSuperdynamicNtyEvent()" + ex.Message);
            }
        }

        #region カメラ逆光補正操作

        /// <summary>
        /// カメラ逆光補正操作
        /// </summary>
        /// <param name="type"></param>
        public void SvCamCompensationNtyEvent(SvCamCompensationNtyData.CompensationType type, SvCamCompensationNtyData data)
        {
            // Backlight compensation follows the same mapping and gate, and it also carries
            // compensationValue from the notification.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvCamCompensationNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                //表示モード
                var areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                //エリア番号
                var selectArea = data.selectArea;

                if (areaMode >= 0 &&
                    selectArea >= 0)
                {
                    //初期表示エリア番号
                    var layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, selectArea);
                    //特殊依存関係にNoがない場合
                    if (layoutNo != -1)
                    {
                        // On and Off both pass compensationValue along with the layout number.
                        // SetValue applies compensationValue through
                        // OperatesCameraSetCompensationValue. Any other type does nothing.
                        switch (type)
                        {
                            case SvCamCompensationNtyData.CompensationType.On:
                                this.uiaImageArea.OperatesCameraCompensationOn(layoutNo, data.compensationValue);
                                break;
                            case SvCamCompensationNtyData.CompensationType.Off:
                                this.uiaImageArea.OperatesCameraCompensationOff(layoutNo, data.compensationValue); 
                                break;
                            case SvCamCompensationNtyData.CompensationType.SetValue:
                                this.uiaImageArea.OperatesCameraSetCompensationValue(layoutNo, data.compensationValue);
                                break;
                            default:
                                break;
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.Trace,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvCamCompensationNtyEvent()" + ex.Message);
            }
        }

        #endregion

        #region エッジスピードプレーの開始

        /// <summary>
        /// エッジスピードプレーの開始
        /// </summary>
        /// <param name="data"></param>
        public void SvDirectFirstPlayNtyEvent(SvDirectFirstPlayNtyData data)
        {
            // The direct-play start is marshalled onto the UI thread like the edge handlers.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvDirectFirstPlayNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " START");
                        // Processes other than index 0 stop all their areas and return early,
                        // without examining data. On that path the END trace line is never
                        // written.
                        if (_LiveMonitorIPIdx != 0)
                        {
                            // ImageAreaUCのStopAllArea()メソッド呼出し
                            this.uiaImageArea.StopAllArea();
                            return;
                        }
                        
                        if (data != null)
                        {
                            // playFlags and directStep are forwarded unchanged to
                            // DirectFastPlaySetting. In process 0, a null notification does
                            // nothing.
                            this.DirectFastPlaySetting(data.playFlags, data.directStep);
                        }

                    APLog.Print("WCF   　", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvDirectFirstPlayNtyEvent()" + ex.Message);
                }
            }
            ));
        }

        #endregion

        /// <summary>
        /// カメラパンチルト操作要求通知
        /// </summary> 
        /// <param name="data"></param>
        public void SvCtrlerPantiltNtyEvent(SvCtrlerPantiltNtyData.PantiltType type, SvCtrlerPantiltNtyData data)
        {
            // Unlike the other camera operations, pan/tilt is marshalled onto the UI thread. A
            // null data throws inside the delegate and is logged by its catch.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvCtrlerPantiltNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    //表示モード
                    var areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                    //エリア番号
                    var selectArea = data.selectArea;

                    // The same negative-value and -1 layout gate as the other camera operations
                    // applies before any pan/tilt command.
                    if (areaMode >= 0 &&
                        selectArea >= 0)
                    {
                        //初期表示エリア番号
                        var layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, selectArea);
                        //特殊依存関係にNoがない場合
                        if (layoutNo != -1)
                        {
                            // Start passes the pan, tilt, zoom and direct values from the
                            // notification, while End needs only the layout number. Other types
                            // are ignored.
                            switch (type)
                            {
                                case SvCtrlerPantiltNtyData.PantiltType.Start:
                                    this.uiaImageArea.ControllerCameraPanTiltStart(layoutNo, data.pan, data.tilt, data.zoom, data.direct);
                                    break;
                                case SvCtrlerPantiltNtyData.PantiltType.End:
                                    this.uiaImageArea.ControllerCameraPanTiltEnd(layoutNo);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvCtrlerPantiltNtyEvent()" + ex.Message);
                }
            }
            ));
        }

        #region エリアの停止通知

        /// <summary>
        /// エリアの停止通知
        /// </summary>
        /// <param name="data"></param>
        public void SvStopAreaNtyEvent(SvStopAreaNtyData data)
        {
            // The area stop is marshalled onto the UI thread.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvStopAreaNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // StopArea receives the equipment and camera IDs, the network error info cast
                    // to NetworkErrorStatus, and the statusReset flag. After that, the face frame
                    // is deleted only when three conditions hold: the elevator search option is
                    // licensed, the face-operation command category is permitted, and
                    // _LiveMonitorIdx, a field separate from _LiveMonitorIPIdx, equals 10.
                    if (data != null)
                    {
                        // ImageAreaUCのStopArea()メソッド呼出し
                        this.uiaImageArea.StopArea(data.equipmentId, data.cameraId, (NetworkErrorStatus)data.networkErrorInfo, data.statusReset);
                        //エレベータアプリ起動確認
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ELEVATOR_SEARCH)
                            && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                            && this._LiveMonitorIdx == 10)
                        {
                            //LiveMonitor(10)=エレベータアプリにて顔枠削除
                            this.uiaImageArea.DeleteFaceFrame();
                        }
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.Trace,
                            System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    // As in every handler here, only the exception message is logged at Fatal
                    // level, and the exception is not rethrown to the WCF caller.
                    APLog.Print("TRACE", APLog.LogLevel.Fatal, "[WCF] SvStopAreaNtyEvent()" + ex.Message);
                }
            }
            ));
        }
        #endregion
    }
}
