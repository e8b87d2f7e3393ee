/*
 * Handles WCF notifications from the clip-creation side, and sets up the operation tab's toolbar
 * and its lower control tabs. Each notification handler logs START and END around its work. The
 * work is done in one of four ways: setting controls directly, queueing it on the UI dispatcher,
 * registering it through the WCF controller's SetAction, or handing it to the display, camera,
 * common-control or status-timer helpers. Clearing an area resets the selected area's image info
 * in the shared _commonData, then refreshes division, play state and the timeline fetch. Toolbar
 * setup removes buttons by licensed option for the OPE tab and fixed buttons for the SEQ tab, and
 * can rebuild the POS and MOR panels. SetHddPanel chooses which of the timeline, HDD and SD tabs
 * is visible.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Timer;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class OperationContent : Border, IDisposable
    {
        #region Event

        #region Event - WCF NotifyEvent

        /// <summary>
        /// クリップ作成通信通知(ダウンロード情報要求)
        /// Clip creation communication notification (download information request)
        /// </summary>
        /// <param name="data">クリップ作成通信通知(ダウンロード情報)/</param>
        public void ClDownloadNtyEvent( ClDownloadNtyData data )
        {
            // Any exception, including one rethrown by the inner block, ends up here: it is logged
            // at ERROR with its message and swallowed, so the notifying side never sees a failure.
            try
            {
                APLog.Print( "TRACE", APLog.LogLevel.TRACE, "[WCF] ClDownloadNtyEvent() " );
                APLog.Print( "WCF   ←", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod( ).Name + " START" );

                // Stays 0 unless data is non-null; it is later used to pick which camera is
                // checked in the download tree.
                int cameraID = 0;

                // With null data nothing is done at all, not even the END trace.
                if ( data != null )
                {
                    int equipmentId = data.equipmentID;
                    cameraID = data.cameraID;
                    int cameraCh = data.cameraCH;
                    // The selected time is rebuilt with its time zone and summertime flag, and its
                    // LocalTime anchors every download range below.
                    AsDateTime selectAreaTime = new AsDateTime( data.selectAreaTime, data.timeZone, data.summertime );

                    try
                    {
                        // Queued asynchronously to the UI thread, so the mic setup handler may run
                        // after the download fields below have already been set. It is called with
                        // null sender and args, and only while the mic setting grid is visible.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                if( this.MicSettingGrid.IsVisible )
                                {
                                    this.MicSetupButton_Click(null, null);
                                }
                            }));

                        if ( selectAreaTime != null )
                        {
                            //ダウンロード設定の画面でカメラを選択する
                            this.SetTreeViewCheckState( this._bindingDownloadSouceList, cameraID );

                            //ダウンロードボタンが押された場合
                            if ( data.downloadType == ClDownloadNtyData.DownloadType.Normal )
                            {
                                bool isChecked = false;

                                // A playState of 2 is treated as reserved SD, as the inline note
                                // says. Any other value leaves the Reserved SD box unchecked.
                                if ( data.playState == 2 )	// Reserved SD
                                {
                                    isChecked = true;
                                }

                                // The normal download range runs from 5 seconds before the
                                // selected time to 590 seconds after it, 595 seconds in all. For a
                                // selected time of 10:00:00, the start is 09:59:55 and the end is
                                // 10:09:50. Setting SelectedIndex to the hour, minute and second
                                // assumes each combo box lists its values from 0 upward, so that
                                // index equals value.
                                System.DateTime startDateTime = selectAreaTime.LocalTime.AddSeconds( -5 );
                                this.DLStartDatePicker.SelectedDate = startDateTime;
                                this.DLStartHourComboBox.SelectedIndex = startDateTime.Hour;
                                this.DLStartMinComboBox.SelectedIndex = startDateTime.Minute;
                                this.DLStartSecComboBox.SelectedIndex = startDateTime.Second;

                                // The end is offset from the selected time itself, not from
                                // startDateTime, so the window is 595 seconds wide.
                                System.DateTime endDateTime = selectAreaTime.LocalTime.AddSeconds( 590 );
                                this.DLEndDatePicker.SelectedDate = endDateTime;
                                this.DLEndHourComboBox.SelectedIndex = endDateTime.Hour;
                                this.DLEndMinComboBox.SelectedIndex = endDateTime.Minute;
                                this.DLEndSecComboBox.SelectedIndex = endDateTime.Second;

                                //ReservedSDにチェックする
                                this.DLReservedSDCheckBox.IsChecked = isChecked;

                                //ダウンロード設定画面を、自動で表示する
                                this.DownloadExpander.IsExpanded = true;

                            }
                            else
                            {
                                //DB取得
                                DownLoadSettingModel downloadSetting = null;
                                // Quick download: instead of filling in the form, it reads the
                                // stored quick-download settings through the ref parameter and
                                // starts the download right away.
                                ASDBRemoteObjectManager.Instance.ASDB.GetDownLoadSetting( ref downloadSetting );

                                //パス取得
                                string loadPath = ConstantManager.Instance.GetAsString("QuickDownloadPath");
                                //環境変数を展開
                                loadPath = Environment.ExpandEnvironmentVariables( loadPath );

                                // The start is QuickDlPreDlTime seconds before the selected time,
                                // and the end is QuickDlDlTime seconds after that start, not after
                                // the selected time. With a pre time of 10, a length of 60 and a
                                // selected time of 12:00:30, the range is 12:00:20 to 12:01:20.
                                System.DateTime startDateTime = selectAreaTime.LocalTime.AddSeconds( downloadSetting.QuickDlPreDlTime * -1 );
                                System.DateTime endDateTime = startDateTime.AddSeconds( downloadSetting.QuickDlDlTime );

                                // Runs the download with the tree view whose check state was just
                                // set for cameraID, the computed range, the settings' file format
                                // and the environment-expanded quick download path. The expander
                                // is not opened in this branch.
                                this._downloadCommonControl.DownloadProcess
                                ( 
                                     this.DownloadTreeView,
                                     startDateTime,
                                     endDateTime,
                                     false,
                                     true,
                                     false,
                                     false,
                                     downloadSetting.QuickDlFileFormat,
                                     loadPath,
                                     true
                                );
                            }
                        }
                    }
                    catch
                    {
                        // Rethrows unchanged to the outer catch, which logs the error and returns.
                        throw;
                    }

                    // Reached only when data is non-null and no exception occurred.
                    APLog.Print("WCF   　", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " END");
                }
            }
            catch ( Exception err )
            {
                APLog.Print( "TRACE", APLog.LogLevel.ERROR, "[WCF] ClDownloadNtyEvent()" + err.Message );
                return;
            }
        }

        /// <summary>
        /// クリップ作成通信通知(エリア情報消去要求)
        /// Clip creation communication notification (area information erase request)
        /// </summary>
        public void ClAreaClearNtyEvent()
        {
            // Only building and registering the action are guarded here. The action itself runs
            // later through SetAction, so errors raised while it runs are not caught by this
            // block.
            try
            {
                APLog.Print( "TRACE", APLog.LogLevel.TRACE, "[WCF] ClAreaClearNtyEvent() " );
                APLog.Print( "WCF   ←", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " START" );

                // The steps are ordered. DataMode is switched off first and back on near the end,
                // the camera ID is read for the cropping lookup before imageInfo is zeroed, and
                // play state is reset to live before the timeline fetch is restarted.
                Action areaClear = () =>
                {
                    // DataMode禁止
                    if(this._cu950Control.cu950ControllerEventManager != null)
                    {
                        // Paired with setting DisposeDataMode back to false at the end of this
                        // action, so the clearing runs between the two.
                        this._cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                    }

                    // 音声停止 : 制御元へ計音停止状態を送信する。
                    this._liveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.Stop, "0");

                    //切り消し通知
                    this._liveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.ALL, "0");

                    // 選択エリアのグループIDをクリア
                    this._commonData._lastGroupID = 0;

                    // 音声モード解除
                    if( this._commonData.cameraControlPanelPage == 2
                     || this._commonData.cameraControlPanelPage == 3 )
                    {
                        // Camera control panel pages 2 and 3 are treated as audio mode. The mic
                        // return handler is called with null arguments to leave that mode.
                        this.commonControl.picMicReturn_MouseClick( null, null );
                    }

                    // エリアモードがコンテントでクロッピングの制御モードが設定されていない場合はDataBaseから種別を取得する
                    if( ( this._commonData._areaMode == AreaModeType.Contents ) && ( this._commonData._croppingMode != Lorvolin.Bus.Asx.Logic.Equipments.Common.CroppingComponent.CroppingType.Equipment ) )
                    {
                        // Starts at -1 and is overwritten through the ref parameter when
                        // JudgeAndGetCroppingType returns true.
                        int croppingType = -1;
                        // DBからクロッピングの制御種別を取得
                        if( ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType( this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.cameraID, ref croppingType ) )
                        {
                            // When the DB reports a cropping type for the selected area's camera,
                            // the mode becomes Equipment and the type is written back keyed by
                            // that camera ID. This must run before the camera ID is reset to 0
                            // below.
                            this._commonData._croppingMode = Logic.Equipments.Common.CroppingComponent.CroppingType.Equipment;
                            // ASDB通信
                            var croppingResolutionModel = new CroppingResolutionModel 
                            {
                                CameraID = this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.cameraID,
                                CroppingType = croppingType
                            };
                            ASDBRemoteObjectManager.Instance.ASDB.SetCroppingType( croppingResolutionModel );
                        }
                    }

                    //バーチャルPTZ情報を初期に戻す
                    this._liveIP_Assist.WcfCtl.FisheyeCtlNty( SvFisheyeCtlNtyData.FisheyeCtlDataType.All, 0,0 );
                    
                    // Sent after the fisheye reset, as the last of the outgoing clear
                    // notifications before local state is reset.
                    this._liveIP_Assist.WcfCtl.VideoClearNty( 0 );

                    // Zeroes or empties the selected area's image info so it no longer refers to
                    // any equipment or camera. Every read of these fields above must come before
                    // this step.
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.equipmentID = 0;
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.equipmentName = "";
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.equipmentType = 0;
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.cameraID = 0;
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.cameraName = "";
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.cameraCH = 0;
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.getTarget = 0;
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.iconType = "";
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.type = "";
                    this._commonData._areaInfo[ this._commonData._selectArea ].imageInfo.additionImageInfo.alarmMessage = "";

                    // 縦横分割数の更新
                    this._displayControl.ChangeRaiseNumberOfArea( this._commonData._areaMode, this._commonData._selectArea );

                    // 取得した拡張データ一覧を空にする
                    if( this._cu950Control.cu950ControllerEventManager != null )
                    {
                        // The event manager can be null, so its extension-data list is cleared
                        // only when it exists.
                        this._cu950Control.cu950ControllerEventManager.Clear();
                    }

                    // カメラ名コメント表示を削除
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Queued to the dispatcher because this action may not be on the UI
                        // thread. The label is set to a single space rather than an empty string.
                        this.RecorderAndCamNameTextBlock.Text = " ";
                    }));
                    
                    // HDrec/SdRec削除
                    DisplayPartialHddPanel();

                    // SDカードのPlayMode終了
                    this._commonData.PlayState = PlayStateType.LiveMode;
                    // PlayState is set to LiveMode first, then the SD play display is set to None,
                    // leaving SD playback.
                    this.commonControl.SetDisplaySdPlayMode( SdSearchStatus.None );

                    // タイムライン更新スレッド稼動
                    DateTime setDT = this.TimeLine.DisplayDate;
                    // Fetches timeline data from one day before DisplayDate to one second before
                    // two days after it. If DisplayDate is midnight of day D, that is D-1 00:00:00
                    // to D+1 23:59:59, three full days.
                    this._displayControl.StartTimeLineDataGetThread( setDT.AddDays( -1 )      // 取得開始日
                        , setDT.AddDays( 2 ).AddSeconds( -1 ) ); // 取得終了日

                    // DataMode解除
                    if(cu950Control.cu950ControllerEventManager != null)
                    {
                        cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                    }

                    // Only a non-zero TabId hides the sequence icon grid and both SEC indicators.
                    // Tab 0 leaves them as they are.
                    if (TabId != 0)
                    {
                        SequenceIconGrid.Visibility = Visibility.Hidden;
                        SEC_OFF.Visibility = Visibility.Hidden;
                        SEC_ON.Visibility = Visibility.Hidden;
                    }
                };

                // WCF通知イベントの実行(メインスレッドのはず)をActionに登録
                this._liveIP_Assist.WcfCtl.SetAction( areaClear ) ;

                // Logged once the action is registered, which can be before the clearing has
                // actually run.
                APLog.Print( "WCF   　", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " END" );
            }
            catch ( Exception err )
            {
                APLog.Print( "TRACE", APLog.LogLevel.ERROR, "[WCF] ClAreaClearNtyEvent()" + err.Message );
                return;
            }
        }

        /// <summary>
        /// クリップ作成通信通知(エリア選択情報処理要求)
        /// Clip creation communication notification (handling of area selection information)
        /// </summary>
        /// <param name="data">クリップ作成通信通知情報</param>
        public void ClAreaSelectNtyEvent( ClAreaSelectNtyData data )
        {
            try
            {
                APLog.Print( "TRACE", APLog.LogLevel.TRACE, "[WCF] ClAreaSelectNtyEvent() " );
                APLog.Print( "WCF   ←", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " START" );

                // All the work, including any use of data, is done by the display control. Its
                // exceptions are logged and swallowed here.
                this._displayControl.ClAreaSelectNtyEvent( data );

                APLog.Print( "WCF   　", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " END" );
            }
            catch ( Exception err )
            {
                APLog.Print( "TRACE", APLog.LogLevel.ERROR, "[WCF] ClAreaSelectNtyEvent()" + err.Message );
                return;
            }
        }

        /// <summary>
        /// クリップ作成通信通知(SDストリーム発生通知)
        /// Clip creation communication notification(SD Stream Error)
        /// </summary>
        /// <param name="data">クリップ作成通信通知(SDストリーム発生通知)</param>
        /// <param name="type">エラー発生ソース種別</param>
        public void ClSdStreamErrorNtyEvent( ClSdStreamErrorNtyData data, ClSdStreamErrorNtyData.SdStreamErrType type )
        {
            // A null data throws on the first field read; that exception is logged and swallowed
            // here like any other.
            try
            {
                APLog.Print( "TRACE", APLog.LogLevel.TRACE, "[WCF] ClSdStreamErrorNtyEvent() " );
                APLog.Print( "WCF   ←", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " START" );

                int equipmentId = data.equipmentID;
                int cameraId = data.cameraId;
                string messageId = data.messageID;
                int networkErrorInfo = data.networkErrorInfo;
                AsDateTime occurTime = new AsDateTime( data.occurTime, data.timeZone, data.summertime );
                bool appExeState = data.appExeState;

                APLog.Print( "WCF   　", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " END" );
            }
            catch ( Exception err )
            {
                APLog.Print( "TRACE", APLog.LogLevel.ERROR, "[WCF] ClSdStreamErrorNtyEvent()" + err.Message );
                return;
            }
        }

        /// <summary>
        /// クリップ作成通信通知(Sequenceポップアップ画面制御)
        /// Clip creation communication notice (Sequence pop-up screen control)
        /// </summary>
        public void ClSequenceCloseNtyEvent()
        {
            // The whole handler is queued to the UI dispatcher, so the caller returns at once, and
            // logging and error handling happen later on the UI thread.
            this.Dispatcher.BeginInvoke( new Action(() =>
            {
                try
                {
                    APLog.Print( "TRACE", APLog.LogLevel.TRACE, "[WCF] ClSequenceCloseNtyEvent() " );
                    APLog.Print( "WCF   ←", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " START" );

                    // フルスクリーンモード解除
                    if( Window.GetWindow( this ) is MasterWindow masterWindow )
                    {
                        // Fullscreen is left only when the hosting window is a MasterWindow. Any
                        // other window, or none, skips this.
                        masterWindow.IsFullscreenMode = false;
                    }

                    // 制御元へ音声停止要求を送信する。
                    if( 1 == ConstantManager.Instance.GetAsInt( "SequenceAudioStop" ) )
                    {
                        // The stop request is sent only when the SequenceAudioStop constant equals
                        // 1.
                        this._liveIP_Assist.WcfCtl.AudioStopNty( SvAudioStopNtyData.AudioStatus.Stop );
                    }

                    // フルスクリーン配下の透明ウィンドウを削除する
                    this._displayControl.FullScreenFormHide();

                    //タイムライン画像が赤くなってしまうので。
                    if( null != this.StatusTimer && false == this.StatusTimer.IsEnabled )
                    {
                        // Restarts the status timer only if it exists and is stopped, so a running
                        // timer is not restarted. Per the note above, this keeps the timeline
                        // image from turning red.
                        this.StatusTimer.Start();
                    }

                    APLog.Print( "WCF   　", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " END" );
                }
                catch ( Exception err )
                {
                    APLog.Print( "TRACE", APLog.LogLevel.ERROR, "[WCF] ClSequenceCloseNtyEvent()" + err.Message );
                    return;
                }
            } ) );
        }

        /// <summary>
        /// ec通信通知(エリア分割数変更通知)
        /// Area division number change notification
        /// </summary>
        /// <param name="data">ec通信通知(エリア分割数変更通知)/ec notification communication notification (area division number change notification)</param>
        public void ClChangeRaiseNumberOfAreaNtyEvent( ClChangeRaiseNumberOfAreaData data )
        {
            APLog.Print( "WCF   ←", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod( ).Name + " START" );

            // The division-change response is handled entirely by the display control. Unlike the
            // handlers above, this method has no try block.
            this._displayControl.ChangeRaiseNumberOfAreaRes( data );

            APLog.Print( "WCF   　", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod( ).Name + " END" );
        }

        /// <summary>
        /// カメラ日時通知
        /// </summary>
        /// <param name="data"></param>
        public void ClCamDateTimeNtyEvent( ClCamDateTimeNtyData data )
        {
            APLog.Print( "WCF   ←", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod( ).Name + " START" );

            // 操作状態判定のためのカメラ時刻登録
            if( null != this._statusTimer )
            {
                // Registers the camera time used to judge the operation state. Without a status
                // timer, the notification is dropped.
                this._statusTimer.CamDateTimeNty( data );
            }

            APLog.Print( "WCF   　", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod( ).Name + " END" );
        }

        /// <summary>
        /// Forwards the enhancement notification, which carries the dynamic-information on/off
        /// state, to the common control when one exists. Otherwise it only writes the two trace
        /// lines.
        /// </summary>
        public void ClGetEnhancementNtyEvent( ClGetEnhancementNtyData data )
        {
            APLog.Print( "WCF   ←", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " START" );

            //ダイナミック情報のON/OFFの取得
            if( null != this._commonControl )
            {
                this._commonControl.GetEnhancementNtyEvent( data );
            }

            APLog.Print( "WCF   　", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().Name + " END" );
        }

        /// <summary>
        /// カメラの状態通知
        /// </summary>
        /// <param name="type"></param>
        public void ClCamCtlJudgeImaegNtyEvent( ClCamCtlJudgeImaegNtyData.MethodType type, ClCamCtlJudgeImaegNtyData data)
        {  

            APLog.Print("WCF   ←", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod( ).Name + " START");

            if (null != this._cameraControl)
            {
                // Passes both the method type and the data unchanged. The call is skipped when no
                // camera control exists.
                _cameraControl.CamCtlJudgeImaegNtyEvent(type, data);
            }
        
            APLog.Print("WCF   　", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod( ).Name + " END");
            
        }
        #endregion

        #endregion

        #region WCF NotifyEvent

        /// <summary>
        /// 親TabItem取得
        /// </summary>
        private TabItem GetParentTabItem( FrameworkElement fe )
        {
            // Walks up the logical Parent chain one level per recursive call. Reaching an element
            // with no parent returns null.
            if( null == fe.Parent )
            {
                return null;
            }

            // The nearest TabItem ancestor wins, so nested tab items resolve to the innermost one.
            if( fe.Parent is TabItem child )
            {
                return child;
            }
            else
            {
                return GetParentTabItem( fe.Parent as FrameworkElement );
            }
        }

        #endregion

        #region Normal Method

        /// <summary>
        /// ツールバー初期化処理
        /// </summary>
        /// <param name="tabName"></param>
        private void InitializeToolbar( TabNameType tabName, SettingsType type )
        {
            // OPE/SEQ画面ごとに表示非表示を制御
            if( tabName == TabNameType.OPE )
            {
                // On the OPE tab, each option-bound button is removed from the list box items when
                // its licence option is missing. Removal is permanent for this list box instance.
                if( true != ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.Decoder ) )
                {
                    // ツールバー非表示
                    this.ToolBarListBox.Items.Remove( this.ToolbarDecorder );
                }

                if( true != ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.Visibilityenhancement ) )
                {
                    // ツールバー非表示
                    this.ToolBarListBox.Items.Remove( this.ToolbarVisibilityEnhancement );
                }

                if( true != ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.FaceMatching ) )
                {
                    // ツールバー非表示
                    this.ToolBarListBox.Items.Remove( this.ToolbarFaceMonitor );
                }
                else
                {
                    // With face matching licensed, the previous-tab value is read from the
                    // registry assistant before FaceMonitorDataSetup runs.
                    this._fmWinPrevTab = RegistryAssistant.Instance.FSMonitorStarter;
                    this.FaceMonitorDataSetup();
                }

                // POS setup is guarded separately: its errors are logged, and ReturnMainForm still
                // runs through finally.
                try
                {
                    if( true != ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.POS ) )
                    {
                        this.ToolBarListBox.Items.Remove( this.ToolbarPos );
                        this.ToolBarListBox.Items.Remove( this.ToolbarHome );
                    }
                    else
                    {
                        Collection<EquipmentModel> equipmentList = null;
                        bool posFlag = false;
                        // The equipment list is scanned only when GetEquipmentList returns 0; any
                        // other result leaves the POS control and grid untouched.
                        if( 0 == ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList( ref equipmentList ) )
                        {
                            foreach( EquipmentModel model in equipmentList )
                            {
                                //POS機器が登録
                                if( model.EquipmentType == 6 )
                                {
                                    // The first equipment of type 6 is used as the POS device and
                                    // the loop stops there. A new control is built only when none
                                    // exists yet or the settings type is Pos; otherwise the
                                    // existing one is kept.
                                    if( null == this._posControl || type == SettingsType.Pos )
                                    {
                                        // When the POS view is showing, Home_Click runs with
                                        // _changePosSetting set to true around the call, so the
                                        // view is left before the control is replaced.
                                        if( true == this._isPosVisible )
                                        {
                                            this._changePosSetting = true;
                                            this.Home_Click( null, null );
                                            this._changePosSetting = false;
                                        }

                                        // The new control gets the equipment model, the
                                        // PlayStarted member and a Home_Click handler, plus the
                                        // shared-memory mutex and name from AsmMutex.
                                        this._posControl = new PosListControl( model, this.PlayStarted, new RoutedEventHandler( Home_Click ) );
                                        this._posControl.SetImageInformationBar( RegistryAssistant.Instance.OpeData.InformationBar );
                                        this._posControl.ShareMemMutex = AsmMutex.Mutex;
                                        this._posControl.ShareMemName = AsmMutex.MemName;

                                        // Clearing first keeps the grid holding a single POS
                                        // control.
                                        this.PosGrid.Children.Clear();
                                        this.PosGrid.Children.Add( this._posControl );
                                    }

                                    posFlag = true;
                                    break;
                                }
                            }

                            //POS機器が登録されていない場合
                            if( false == posFlag )
                            {
                                // No POS equipment found: the POS view is left the same way, the
                                // control is dropped and the grid emptied. The POS and Home
                                // buttons stay in the toolbar in this case.
                                if( true == this._isPosVisible )
                                {
                                    //コンテンツから削除
                                    this._changePosSetting = true;
                                    this.Home_Click( null, null );
                                    this._changePosSetting = false;
                                }

                                this._posControl = null;

                                this.PosGrid.Children.Clear();
                            }
                        }
                    }
                }
                catch( Exception ex )
                {
                    APLog.Print( "TRACE", APLog.LogLevel.ERROR, "[Init ] InitializeToolbar() : " + ex.Message );
                }
                finally
                {
                    // Runs after the POS block whether it succeeded, failed, or was skipped
                    // because POS is not licensed.
                    ReturnMainForm( );
                }

                // MOR領域：PC側で設定・編集できるようにする機能
                if( ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.MORRECTEDIT ) )
                {
                    UserDataModel userInfo = null;
                    // Looks up the logged-on user by sequence number to check the admin flag
                    // below.
                    ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo( PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo );
                    // 管理者ユーザのみ有効
                    if( userInfo.AdminFlag == 1 )
                    {
                        Size windowSize = RegistryAssistant.Instance.OpeData.MainFormWindowSize;
                        // The PC-side MOR edit part is created only for users whose AdminFlag is
                        // 1. It gets the main form window size truncated to int, plus fixed
                        // numeric arguments, and the MOR control's return callback.
                        this._pcMorRectEditControl = new MORDisplayPart( this._morControl.ReturnMainFormFromPcMorRectEditForm, (int)windowSize.Width, (int)windowSize.Height, 317, 134, 640, 480, 104, false );
                        // Any earlier child is cleared so the grid holds only this edit part.
                        if( this.MORGrid.Children.Count > 0 )
                        {
                            this.MORGrid.Children.Clear();
                        }

                        this.MORGrid.Children.Add( this._pcMorRectEditControl );
                    }
                }

                // The Reporting button is removed only when the option is unlicensed and the
                // Reporting constant is not 1, so either one keeps it.
                if( false == ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.Reporting ) &&
                    false == ( ConstantManager.Instance.GetAsInt( "Reporting" ) == 1 ) )
                {
                    // ツールバー非表示
                    this.ToolBarListBox.Items.Remove( this.ToolbarReporting );
                }

                //ヒートマップメモ
                if( false == ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.HeatMap ) )
                {
                    //toolbar非表示
                    this.ToolBarListBox.Items.Remove( this.ToolbarHeatmapButton );
                }

                // After the removals, more than 12 remaining buttons sets the list box Tag to
                // null. With 12 or fewer, the Tag is left as it was.
                if( this.ToolBarListBox.Items.Count > 12 )
                {
                    this.ToolBarListBox.Tag = null;
                }
            }
            else // SEQ
            {
                // The SEQ tab removes these buttons unconditionally, whatever the licence options.
                this.ToolBarListBox.Items.Remove( this.ToolbarCropping05 );
                this.ToolBarListBox.Items.Remove( this.ToolbarCropping01 );

                // ツールバー非表示
                this.ToolBarListBox.Items.Remove( this.ToolbarDecorder );

                // 以下はフルスクリーンモードで使用しないので非表示にする
                this.ToolBarListBox.Items.Remove( this.ToolbarFaceMonitor );
                this.ToolBarListBox.Items.Remove( this.ToolbarHeatmapButton );
                this.ToolBarListBox.Items.Remove( this.ToolbarHome );
                this.ToolBarListBox.Items.Remove( this.ToolbarPos );
                this.ToolBarListBox.Items.Remove( this.ToolbarReporting );
                this.ToolBarListBox.Items.Remove( this.ToolbarVisibilityEnhancement );
            }
        }

        /// <summary>
        /// メニューパース高さ設定
        /// </summary>
        private void SetMenuPanelContentSize()
        {
            // Before the control is in a window there is nothing to measure, so the stored height
            // is left unchanged.
            System.Windows.Window window = System.Windows.Window.GetWindow( this );
            if( null == window )
            {
                return;
            }

            AsmWindowViewModel vm = window.DataContext as AsmWindowViewModel;

            // For tab group 0, the button count is the menu grid's current number of children; any
            // other group assumes 4 buttons.
            int cnt = this._tabGrpId == 0 ? this.MenuPanelGrid.Children.Count : 4;
            //                          メニュー高さ               - ボタン高さ    * ボタン数        * ズーム率
            double menuHegiht = ( this.MenuPanelGrid.ActualHeight * vm.ScaleX ) - 30 * cnt * vm.ScaleX;
            // Dividing by the scale cancels it, leaving ActualHeight minus 30 per button. For a
            // height of 400, 5 buttons and a scale of 1.5: (600 - 225) / 1.5 = 250 = 400 - 150. A
            // scale of 0 gives 0/0, which is NaN.
            menuHegiht = menuHegiht / vm.ScaleX;
 
            // Only a positive, non-NaN height is stored in the Tag. Otherwise the previous value
            // remains.
            if( menuHegiht > 0 && false == double.IsNaN( menuHegiht ) )
            {
                this.MenuPanelGrid.Tag = menuHegiht;
            }
        }

        #endregion

        /// <summary>
        /// タイムラインTabItemとHDDTabItem表示可否
        /// </summary>
        private void SetHddPanel( bool isTimeline, bool sd, bool hdd )
        {

            // The HSMode constant equal to 1 counts as player mode, which forces the HDD tab in
            // place of the timeline tab.
            bool isPlayerMode = ConstantManager.Instance.GetAsInt( "HSMode" ) == 1;

            // SD wins over everything else: only the SD tab is shown and enabled, and isTimeline
            // and hdd are ignored.
            if ( sd == true )
            {
                // Scrolled to the bottom so the latest SD recordings are in view when the tab
                // appears.
                this.SdRecScroller.ScrollToBottom();
                this.ControlTimeLineTabItem.Visibility = System.Windows.Visibility.Collapsed;
                this.ControlTimeLineTabItem.IsEnabled = false;
                this.ControlHddTabItem.Visibility = System.Windows.Visibility.Collapsed;
                this.ControlHddTabItem.IsEnabled = false;
                this.ControlSdTabItem.Visibility = System.Windows.Visibility.Visible;
                this.ControlSdTabItem.IsEnabled = true;
                // The SD tab is selected only if the camera tab is not the current selection, so
                // the user stays on the camera tab.
                if( this.ControlCameraTabItem.IsSelected == false )
                {
                    this.ControlSdTabItem.IsSelected = true;
                }
            }
            else
            {
                // By default the timeline tab is the candidate and the HDD tab is hidden. A
                // non-timeline request or player mode swaps the roles. For example, isTimeline
                // true with HSMode 1 shows HDD and hides the timeline tab.
                TabItem normalTabItem = this.ControlTimeLineTabItem;
                TabItem hddTabItem = this.ControlHddTabItem;
                if ( !isTimeline || isPlayerMode )
                {
                    this.HddRecScroller.ScrollToBottom();
                    normalTabItem = this.ControlHddTabItem;
                    hddTabItem = this.ControlTimeLineTabItem;
                }
                // In the non-SD path, the tab not chosen and the SD tab are both always collapsed
                // and disabled.
                hddTabItem.Visibility = System.Windows.Visibility.Collapsed;
                hddTabItem.IsEnabled = false;
                
                this.ControlSdTabItem.Visibility = System.Windows.Visibility.Collapsed;
                this.ControlSdTabItem.IsEnabled = false;

                // The hdd flag decides whether the chosen tab is shown at all. Selection again
                // leaves the camera tab alone.
                if( hdd == true )
                {
                    normalTabItem.Visibility = Visibility.Visible;
                    normalTabItem.IsEnabled = true;
                    if( this.ControlCameraTabItem.IsSelected == false )
                    {
                        normalTabItem.IsSelected = true;
                    }
                }
                else
                {
                    normalTabItem.Visibility = Visibility.Collapsed;
                    normalTabItem.IsEnabled = false;
                    // When the chosen tab is hidden, the camera tab is selected so the selection
                    // does not stay on a collapsed tab.
                    this.ControlCameraTabItem.IsSelected = true;
                }
            }
        }
   }
}
