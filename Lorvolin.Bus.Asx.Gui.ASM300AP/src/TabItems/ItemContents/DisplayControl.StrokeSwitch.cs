/*
 * Switches the live monitor's screen layout (split mode) and pushes the new layout to the viewer.
 * mnuStrokesSwitch builds an action, hands it to LiveIP_Assist.WcfCtl, and that action queues the
 * real work on the owner's UI dispatcher. The queued body runs in this order: stop pan/tilt, start
 * cropping if the selected camera has a cropping type, record the new mode in the shared _G state,
 * and build a 64-entry area list. It then sends that list under a mutex, resumes playback when not
 * live, refreshes the display, writes an operation log and reloads timeline data. The controller
 * event manager's DisposeDataMode stays true while the body runs, and the finally block resets it
 * on every exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using System.Windows;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents {
	public partial class DisplayControl : WcfCall {
		#region "画面モードの切り替え処理"
		/// <summary>
		/// 画面モードの切り替え処理
		/// </summary>
		public void mnuStrokesSwitch( AreaModeType tagNo, bool logOut = true ) {
			// Nothing runs at call time. act is only registered through SetAction at the end, and
			// invoking act just queues the body with BeginInvoke, so the body runs later on
			// _owner's UI thread, not on the thread that invokes act.
			Action act = () => {
				_owner.Dispatcher.BeginInvoke( new Action( () => {
					try {
						// This return is inside the try, so the finally block still resets
						// DisposeDataMode even though no switch happens.
						if ( LiveIP_Assist == null ) {
							return;
						}
						{
							int ocx;
							int ocy;
							LiveIpProcessAssistant.GetProcessDisplayArea( Window.GetWindow( _owner ), _owner.ImageAreaGrid, out ocx, out ocy );
						}

						//2文字情報消去
						if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
							// Stays true for the whole switch; every exit path, including early
							// returns and exceptions, sets it back to false.
							_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
						}

						// Clears queued controller events and stops any pan/tilt before the layout
						// changes, so no camera movement carries over into the new layout.
						StopControlTimer();
						string logID = null;

						// -1 is the "no type" sentinel. Cropping starts only when
						// JudgeAndGetCroppingType returns true and also writes a value other than
						// -1 through the ref argument.
						int videoType = -1;
						//ライブCropping検索
						if ( ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType( _G._areaInfo[_G._selectArea].imageInfo.cameraID, ref videoType ) ) {
							if ( videoType != -1 ) {
								//これからクロッピングする。
								//ただしデジタルモードの場合と、モードがスーパーデジタル（JPEGと同じ）の場合はデジタルモードのパターンにする
								bool digitalType = false;
								// Uses the digital pattern when the requested mode's underlying
								// value is nonzero, or when the current mode is SuperDigital.
								if ( tagNo != 0 || _G._areaMode == AreaModeType.SuperDigital ) {
									digitalType = true;
								}
								// Stores -1 cast to CroppingType in shared _G state, and that same
								// value becomes the first field of the message below.
								_G._croppingMode = (CroppingComponent.CroppingType) ( -1 );
								SvCroppingNtyData croppingData = new SvCroppingNtyData();
								// Comma-separated fields: cropping mode, digital flag as 0/1
								// (Convert.ToUInt32 of a bool), video type, selected area.
								// Example: mode -1, digital true, video type 3, area 2 gives
								// "-1,1,3,2".
								croppingData.msgdata = ( ( int ) _G._croppingMode ).ToString() + "," + Convert.ToUInt32( digitalType ).ToString() + "," + videoType.ToString() + "," + _G._selectArea.ToString();
								//ビューワにクロッピングコマンドを送る
								ClientWcfCtlDic.CroppingNty( SvCroppingNtyData.CroppingAreaType.START, croppingData.msgdata );

								// Runs before the switch below updates _G._areaMode, so
								// enhancement is enabled with the mode that was active before this
								// change.
								if ( ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.ASM300ENH_L ) ) {
									_owner.commonControl.ChangeEnhancementEnable( true, _G._areaMode, _G._selectArea );
								}
							}
						}
						// A tag not listed here leaves logID null and _G._areaMode unchanged, yet
						// the rest of the body still runs. The layout is then re-sent for the
						// current mode and no operation log is written.
						switch ( tagNo ) {
							case AreaModeType.S1PX1:
								// Picking the mode already shown does nothing: the flag is reset
								// and the body returns before any audio, layout or playback
								// notification. Every case below follows the same pattern.
								if ( _G._areaMode == AreaModeType.S1PX1 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_1";
								_G._areaMode = AreaModeType.S1PX1;
								break;
							case AreaModeType.S2PX1A:
								if ( _G._areaMode == AreaModeType.S2PX1A ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_2A";
								_G._areaMode = AreaModeType.S2PX1A;
								break;
							case AreaModeType.S2PX1B:
								if ( _G._areaMode == AreaModeType.S2PX1B ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_2B";
								_G._areaMode = AreaModeType.S2PX1B;
								break;
							case AreaModeType.S3PX1A:
								if ( _G._areaMode == AreaModeType.S3PX1A ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_3A";
								_G._areaMode = AreaModeType.S3PX1A;
								break;
							case AreaModeType.S3PX1B:
								if ( _G._areaMode == AreaModeType.S3PX1B ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_3B";
								_G._areaMode = AreaModeType.S3PX1B;
								break;
							case AreaModeType.S3PX1C:
								if ( _G._areaMode == AreaModeType.S3PX1C ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_3C";
								_G._areaMode = AreaModeType.S3PX1C;
								break;
							case AreaModeType.S7PX1:
								if ( _G._areaMode == AreaModeType.S7PX1 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_7";
								_G._areaMode = AreaModeType.S7PX1;
								break;
							case AreaModeType.S7PX1A:
								if ( _G._areaMode == AreaModeType.S7PX1A ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_7A";
								_G._areaMode = AreaModeType.S7PX1A;
								break;
							case AreaModeType.S10PX1:
								if ( _G._areaMode == AreaModeType.S10PX1 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_10";
								_G._areaMode = AreaModeType.S10PX1;
								break;
							case AreaModeType.S13PX1:
								if ( _G._areaMode == AreaModeType.S13PX1 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_13";
								_G._areaMode = AreaModeType.S13PX1;
								break;
							case AreaModeType.S4PX1:
								if ( _G._areaMode == AreaModeType.S4PX1 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_4";
								_G._areaMode = AreaModeType.S4PX1;
								break;
							case AreaModeType.S4PX4_1:
								if ( _G._areaMode == AreaModeType.S4PX4_1 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								// The log ID depends on the configured screen maximum. For
								// example, 9 logs "OPE_LOG_DISP_SCREEN_4", while 16 logs
								// "OPE_LOG_DISP_SCREEN_4A".
								if ( _G._operationMaxScreenNumber <= 9 ) {
									logID = "OPE_LOG_DISP_SCREEN_4";
								}
								else if ( _G._operationMaxScreenNumber > 9 ) {
									logID = "OPE_LOG_DISP_SCREEN_4A";
								}
								_G._areaMode = AreaModeType.S4PX4_1;
								break;
							case AreaModeType.S4PX4_2:
								if ( _G._areaMode == AreaModeType.S4PX4_2 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_4B";
								_G._areaMode = AreaModeType.S4PX4_2;
								break;
							case AreaModeType.S4PX4_3:
								if ( _G._areaMode == AreaModeType.S4PX4_3 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_4C";
								_G._areaMode = AreaModeType.S4PX4_3;
								break;
							case AreaModeType.S4PX4_4:
								if ( _G._areaMode == AreaModeType.S4PX4_4 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_4D";
								_G._areaMode = AreaModeType.S4PX4_4;
								break;
							case AreaModeType.S4PX4_5:
								if ( _G._areaMode == AreaModeType.S4PX4_5 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_4E";
								_G._areaMode = AreaModeType.S4PX4_5;
								break;
							case AreaModeType.S5PX1:
								if ( _G._areaMode == AreaModeType.S5PX1 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_5";
								_G._areaMode = AreaModeType.S5PX1;
								break;
							case AreaModeType.S6PX1:
								if ( _G._areaMode == AreaModeType.S6PX1 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_6";
								_G._areaMode = AreaModeType.S6PX1;
								break;
							// All three tags end up as S6PX_4_16.
							case AreaModeType.S6PX_64:
							case AreaModeType.S6PX_2_32:
							case AreaModeType.S6PX_4_16:
								// Only S6PX_4_16 counts as already active. Requesting S6PX_64
								// while S6PX_4_16 is shown therefore returns early as well.
								if ( _G._areaMode == AreaModeType.S6PX_4_16 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_6A";
								_G._areaMode = AreaModeType.S6PX_4_16;
								break;
							case AreaModeType.S9PX1:
								if ( _G._areaMode == AreaModeType.S9PX1 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_9";
								_G._areaMode = AreaModeType.S9PX1;
								break;
							case AreaModeType.S16PX_2_25:
								if ( _G._areaMode == AreaModeType.S16PX_2_25 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_16";
								_G._areaMode = AreaModeType.S16PX_2_25;
								break;
							case AreaModeType.S25PX_1_2_5_3:
								if ( _G._areaMode == AreaModeType.S25PX_1_2_5_3 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_25";
								_G._areaMode = AreaModeType.S25PX_1_2_5_3;
								break;
							case AreaModeType.S36PX_2_6_6:
								if ( _G._areaMode == AreaModeType.S36PX_2_6_6 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_36";
								_G._areaMode = AreaModeType.S36PX_2_6_6;
								break;
							case AreaModeType.S49PX_1_4_9_4:
								if ( _G._areaMode == AreaModeType.S49PX_1_4_9_4 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_49";
								_G._areaMode = AreaModeType.S49PX_1_4_9_4;
								break;
							case AreaModeType.S64PX_2_8_8_2_8_8:
								if ( _G._areaMode == AreaModeType.S64PX_2_8_8_2_8_8 ) {
									if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
										_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
									}
									return;
								}
								logID = "OPE_LOG_DISP_SCREEN_64";
								_G._areaMode = AreaModeType.S64PX_2_8_8_2_8_8;
								break;
						}
						//ライブIPのときは音声の送信を止める
						ClientWcfCtlDic.ExtractionAudioNty( SvExtractionAudioNtyData.AudioType.STOP, "0" );
						//モードが変わったら常に音声は先頭をとる
						ClientWcfCtlDic.ExtractionAudioNty( SvExtractionAudioNtyData.AudioType.STOP, "0" );
						// Runs for every switch that reaches this point, right after the two audio
						// STOP notices, so group tracking restarts at 0 in the new layout.
						_G._lastGroupID = 0;
						//マイクが押されている可能性がある
						//押されていたら押されていないことにする
						if ( _G.cameraControlPanelPage == 002 || _G.cameraControlPanelPage == 003 ) {
							// Only when the camera control panel is on page 2 or 3; 002 and 003
							// are ordinary decimal literals in C#. The mic-return click handler is
							// called with null sender and arguments to put the mic back to not
							// pressed.
							_owner.commonControl.picMicReturn_MouseClick( null, null );
						}

						//一旦クリアする
						ClientWcfCtlDic.AreaImageNty( false );
						// The selected area reported to the viewer: 0 in single-screen mode,
						// otherwise _G._selectArea after it has been adjusted for the new mode.
						int sa = 0;
						var varrea = new List<ImageAreaInfoData>();
						// Decided by the requested tag, not by _G._areaMode. Both are S1PX1 here,
						// because the case for an already active S1PX1 returns earlier.
						if ( tagNo == AreaModeType.S1PX1 ) { //1画面の場合はPSS非依存で全部クリアする
															 //シングルモードフラグ
															 _singleAreaMode = true;

							// Exactly 64 entries are built in both branches, so the viewer always
							// receives a full area list whatever the layout.
							for ( int ari = 0 ; ari < 64 ; ari++ )
							{
								var orea = new ImageAreaInfoData();
								// Entry 0 takes area 0's position and size but the selected area's
								// camera and alarm data. For example, with area 5 selected, area
								// 5's camera fills area 0's rectangle.
								if ( ari == 0 ) { //0だけは最初だけ動く
									orea.width = _G._areaInfo[0].width;
									orea.height = _G._areaInfo[0].height;
									orea.locationX = _G._areaInfo[0].locationX;
									orea.locationY = _G._areaInfo[0].locationY;
									orea.equipmentID = _G._areaInfo[_G._selectArea].imageInfo.equipmentID;
									orea.cameraID = _G._areaInfo[_G._selectArea].imageInfo.cameraID;
									orea.cameraCH = _G._areaInfo[_G._selectArea].imageInfo.cameraCH;
									orea.getTarget = _G._areaInfo[_G._selectArea].imageInfo.getTarget;
									orea.type = _G._areaInfo[_G._selectArea].imageInfo.type;
									orea.alarmMessage = _G._areaInfo[_G._selectArea].imageInfo.additionImageInfo.alarmMessage;
									varrea.Add( orea );
								}
								else {//0以外は初期化
									// The other 63 entries are sent zeroed, with empty type and
									// alarm strings, so the viewer shows nothing in them.
									orea.width = 0;
									orea.height = 0;
									orea.locationX = 0;
									orea.locationY = 0;
									orea.equipmentID = 0;
									orea.cameraID = 0;
									orea.cameraCH = 0;
									orea.getTarget = 0;
									orea.type = string.Empty;
									orea.alarmMessage = string.Empty;
									varrea.Add( orea );
								}
							}
							sa = 0;
						}
						else {
							// Given the new mode, this may change _G._selectArea through the ref
							// argument before the areas are copied; sa is read from it afterwards.
							selectAreaNoCheck( _G._areaMode, ref _G._selectArea );

							//シングルモードフラグ
							_singleAreaMode = false;

							// Each of the 64 slots is copied as stored in _G._areaInfo, including
							// its current camera assignment.
							for ( int ari = 0 ; ari < 64 ; ari++ ) {
								var orea = new ImageAreaInfoData();
								orea.width = _G._areaInfo[ari].width;
								orea.height = _G._areaInfo[ari].height;
								orea.locationX = _G._areaInfo[ari].locationX;
								orea.locationY = _G._areaInfo[ari].locationY;
								orea.equipmentID = _G._areaInfo[ari].imageInfo.equipmentID;
								orea.cameraID = _G._areaInfo[ari].imageInfo.cameraID;
								orea.cameraCH = _G._areaInfo[ari].imageInfo.cameraCH;
								orea.getTarget = _G._areaInfo[ari].imageInfo.getTarget;
								orea.type = _G._areaInfo[ari].imageInfo.type;
								orea.alarmMessage = _G._areaInfo[ari].imageInfo.additionImageInfo.alarmMessage;

								varrea.Add( orea );
							}
							sa = _G._selectArea;
						}

						//描画
						liveMainFormIP_resize();

						//プロセス待ち
						AsmMutex.WaitMutex( AsmMutex.MutexMessage, -1 );

						//画像情報ののraise数も変えないと反映されないので変えておく
						var imageInfoNty = new SvImageInfoNtyData();
						// After the switch this is the new mode, or the unchanged mode for an
						// unlisted tag.
						imageInfoNty.areaMode = ( int ) _G._areaMode;
						imageInfoNty.selectArea = sa;
						imageInfoNty.area = varrea;

						// The stop-all notice and the new layout are sent while MutexMessage is
						// held, between WaitMutex and ReleaseMutex. The viewer stops every area
						// before it gets the new area list.
						ClientWcfCtlDic.StopAllAreaNty( 0 );
						ClientWcfCtlDic.ImageInfoNty( imageInfoNty );
						AsmMutex.ReleaseMutex( AsmMutex.MutexMessage );
						//再生状態であれば
						if ( _G.PlayState != PlayStateType.LIVE ) {
							// Covers every play state other than LIVE: areas are stopped again,
							// the play time is set, then areas restart.
							var playTime = new SvPlayTimeNtyData();

							ClientWcfCtlDic.StopAllAreaNty( 0 );

							// When _playTime is null, the notice is sent with the default field
							// values of a new SvPlayTimeNtyData.
							if ( _G._playTime != null ) {
								playTime.searchTime = _G._playTime.Gmt;
								playTime.TimeZone = _G._playTime.TimeZone;

								// The daylight-saving flag goes out as an integer: true becomes 1
								// and false becomes 0.
								if ( _G._playTime.Summertime ) {
									playTime.summertime = 1;
								}
								else {
									playTime.summertime = 0;
								}
							}

							ClientWcfCtlDic.PlayTimeNty( playTime.searchTime, playTime.TimeZone, playTime.summertime );
							// Sent after PlayTimeNty so that the areas restart from the time just
							// set, using the current play state as its integer value.
							ClientWcfCtlDic.RestartAllAreaNty( ( int ) _G.PlayState );
						}

						//ライブIP再描画
						ChangeRaiseNumberOfArea( _G._areaMode, sa );
						// The popup is sent back before the area refresh notice and brought
						// forward again after it.
						popupMsgSendToBack();

						// ライブIPにメッセージを送ります, ビューワのOSDのバグ
						//エリア情報で迂回して修正する
						ClientWcfCtlDic.AreaRefleshNty( true );

						popupMsgBringToFront();
						// Runs after the refresh, so the selection handling sees the new layout
						// and selected area.
						imageArea_AreaClick();
						// A log entry is written only when a listed mode actually changed and the
						// caller passed logOut true.
						if ( logID != null && logOut ) {
							CommonControlEvent.OperationLogWriterLap( logID, false, false, false, _G );
						}
						// Timeline data is reloaded for the day before the display date through
						// the end of the day after it.
						DateTime nTime = _owner.TimeLine.DisplayDate;
						DateTime preTime = nTime.AddDays( -1 );
						// With the display date at midnight of day D, the range runs from D−1
						// 00:00:00 to D+1 23:59:59, because one second is subtracted from D+2
						// 00:00:00.
						DateTime lastTime = nTime.AddDays( 2 );
						StartTimeLineDataGetThread( preTime, lastTime.AddSeconds( -1 ) );
					}
					catch ( Exception ex ) {
						// The error is shown, logged and rethrown. Because this body runs from
						// BeginInvoke, the exception surfaces on the dispatcher, not to whoever
						// called mnuStrokesSwitch.
						MessageBox.Show( ex.ToString(), "mnuStrokesSwitch" );
						APLog.Print( "ERROR", APLog.LogLevel.ERROR, "WCFサービスでエラー発生。" + ex );
						throw;
					}
					finally {
						// Runs on every exit from the try, so DisposeDataMode never stays true
						// after a switch attempt.
						if ( _owner.cu950Control.cu950ControllerEventManager != null ) {
							_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
						}
					}
				} ) );
			};

			// The only step taken synchronously; the switch itself happens whenever WcfCtl invokes
			// act.
			LiveIP_Assist.WcfCtl.SetAction( act );

		}
		#endregion
		#region "固定系の処理"
		/// <summary>
		/// Stops all controller-driven camera motion: pending controller events are cleared when an
		/// event manager exists, then pan/tilt is ended on both the controller and the camera
		/// control.
		/// </summary>
		public void StopControlTimer() {
			if ( _owner.cu950Control.cu950ControllerEventManager != null )
				_owner.cu950Control.cu950ControllerEventManager.Clear();
			// These two calls run even when there is no event manager.
			_owner.cu950Control.ControllerPanTiltEnd();
			_owner.cameraControl.StopPanTilt();

		}

		#endregion



	}
}
