/*
 * Keeps the live-monitor service in step with the operation screen's display settings and reflects
 * the recorder status it reports back onto the screen's status icons. ResetLiveIpForLive builds
 * one closure that sends the display flags, the 64-area layout and a refresh request, and hands it
 * to the WCF controller through SetAction instead of running it at once. ClGetStatusNtyEvent
 * writes play time, cropping and monitor index into the shared _commonData on the calling thread,
 * then posts the icon updates to the dispatcher, where a field of -1 means "leave unchanged". Each
 * icon helper maps one MainFrmImageIdx value onto the Visibility of a fixed group of elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Gui.ASM300AP;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using System.Windows.Threading;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
	/// <summary>
	/// OperationContentControlインタラクション ロジック
	/// </summary>
	public partial class OperationContent : Border, IDisposable
	{
		#region LiveIP
		/// <summary>
		/// maxScreen is compared with the screen count of the current area mode; when the layout
		/// has more screens than allowed, it collapses to one area in live mode before anything is
		/// sent.
		/// </summary>
		public void ResetLiveIpForLive(int maxScreen)
		{
			//Sequenceタイマー起動の可能性があるため、無条件でWCF通信をしない。
			Action svAction = () =>
			{
				try
				{
					// Set when any of the 64 areas has a non-zero equipmentID; it picks the value
					// 1 or 0 for CamLayoutNty further down.
					bool camCheck = false;
					//下記フラグは、リソグループ削除すると、sendNtyしなくなるため、通信前にリングする。
					this._liveIP_Assist.WcfCtl.AreaImageNty(false);
					var svMonitoringGroupCheckNty = new SvMoniCheckNtyData();

					//VideoComで1つのグループに対してViewer4画面表示のため、ライブクライアント接続数が増えると他に影響を出さないため
					//映像表示前処理
					bool forceChangeAreaMode = false;
					//Seqタイマー起動中の場合は、停止して、Seq実行タスクを起動（※LiveIP下位からの応答を受けて画面が追随するため）
					if (displayControl.SequenceTimer != null && displayControl.SequenceTimer.IsEnabled)
					{
						// The timer is stopped and set to null, so a later reset no longer sees a
						// running sequence.
						displayControl.SequenceTimer.Stop();
						displayControl.SequenceTimer = null;
						//button_Stop_Click

						SequenceTreeViewItem svItem = GetSequenceTreeViewItem(SequenceTreeView.Items, _sequenceSeq);
						if (svItem != null)
						{
							//元になったイベント：SequenceListBoxItem_PreviewMouseLeftButtonDown
							//もとの操作を忠実に再現するため
							this.Dispatcher.BeginInvoke(new Action(() => SequenceListBoxItem_PreviewMouseLeftButtonDown(svItem, null)));
						}
						else
						{
							// Without a matching sequence item, the layout reset below is forced
							// even when the screen count fits within maxScreen.
							forceChangeAreaMode = true;
						}
					}
					// Example: an area mode with 4 screens and maxScreen 1 gives 4 > 1, so the
					// layout resets to AREA_MODE_1 and all 64 areas are cleared.
					if (displayControl.AreaModeToScreenCnt(_commonData._areaMode) > maxScreen
					|| forceChangeAreaMode)
					{
						//4->1or2or3画面タッチ4画面動画中->１画面
						InitializeFromResetLiveIP();

						// Clearing both flags skips the group-change and sequence-start
						// notifications below, because the layout they referred to was just
						// discarded.
						_groupStatus = false;
						_sequenceStatus = false;
					}
					//動体検知枠表示
					if (_mnuAvmdFrame_Checked == true)
					{
						// _mnuAvmdFrame_Checked drives both this SVALLFLAME notification and the
						// SVOBJDISP notification further down.
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVALLFLAME, 1);
					}//if(mnuAvmdFrame_Checked == true)
					else
					{
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVALLFLAME, 0);
					}

					//EVモード
					if (_mnuEvmode_Checked == true)
					{
						_liveIP_Assist.WcfCtl.EvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType.EVMODE, 1);
					}//if(mnuEvmode_Checked == true)
					else
					{
						_liveIP_Assist.WcfCtl.EvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType.EVMODE, 0);
					}

					//リソグループ一括リセット指定
					if (_groupStatus == true)
					{
						// The group and sequence notifications are independent checks, so both are
						// sent when both flags are still set.
						_liveIP_Assist.WcfCtl.GroupChangeNty(_groupSeq);
					}
					if (_sequenceStatus == true)
					{
						_liveIP_Assist.WcfCtl.SequenceNty(SvSequenceNtyData.SequenceType.SEQUENCE_ST, _sequenceSeq);
					}

					//グループ情報
					if (_groupInfoCheckStatus == true)
					{
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVGROUPMONITOR, 1);
					}
					else
					{
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVGROUPMONITOR, 0);
					}
					//カメラ情報
					if (_cameraInfoCheckStatus == true)
					{
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVERRORMONITOR, 1);
					}
					else
					{
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVERRORMONITOR, 0);
					}

					//フルスクリーン表示
					if (_fullStatus == true)
					{
						_liveIP_Assist.WcfCtl.FullScreenNty(1);
					}
					else
					{
						_liveIP_Assist.WcfCtl.FullScreenNty(0);
					}

					//動体物のみ表示
					if (_mnuAvmdFrame_Checked == true)
					{
						// SVOBJDISP is 1 when the frame option is checked, otherwise 2 when the
						// second frame option is checked, otherwise 0; the first option wins when
						// both are set.
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVOBJDISP, 1);
					}
					else if (_mnuAvmdFrame2_Checked == true)
					{
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVOBJDISP, 2);
					}
					else
					{
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVOBJDISP, 0);
					}

					//線画表示
					if (_mnuAvmdTraceLine_Checked == true)
					{
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVBOXDISP, 1);
					}
					else
					{
						_liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.SVBOXDISP, 0);
					}

					// The list always gets exactly 64 entries in area index order, used or not, so
					// _areaInfo must hold at least 64 elements.
					var imageArea = new List<ImageAreaInfoData>();

					//wcfでのイメージ情報(grpseq)表示処理の設定
					for (int currentArea = 0; currentArea < 64; currentArea++)
					{
						var areaInfo = new ImageAreaInfoData();
						areaInfo.width = this._commonData._areaInfo[currentArea].width;
						areaInfo.height = this._commonData._areaInfo[currentArea].height;
						areaInfo.locationX = this._commonData._areaInfo[currentArea].locationX;
						areaInfo.locationY = this._commonData._areaInfo[currentArea].locationY;
						areaInfo.equipmentID = this._commonData._areaInfo[currentArea].imageInfo.equipmentID;
						areaInfo.equipmentName = this._commonData._areaInfo[currentArea].imageInfo.equipmentName;
						areaInfo.equipmentType = this._commonData._areaInfo[currentArea].imageInfo.equipmentType;
						areaInfo.cameraID = this._commonData._areaInfo[currentArea].imageInfo.cameraID;
						areaInfo.cameraCH = this._commonData._areaInfo[currentArea].imageInfo.cameraCH;
						areaInfo.cameraName = this._commonData._areaInfo[currentArea].imageInfo.cameraName;
						areaInfo.type = this._commonData._areaInfo[currentArea].imageInfo.type;
						areaInfo.alarmMessage = this._commonData._areaInfo[currentArea].imageInfo.additionImageInfo.alarmMessage;
						areaInfo.iconType = this._commonData._areaInfo[currentArea].imageInfo.iconType;
						areaInfo.getTarget = this._commonData._areaInfo[currentArea].imageInfo.getTarget;
						imageArea.Add(areaInfo);
						// An equipmentID of 0 is treated as an empty area; after
						// InitializeFromResetLiveIP every area is 0, so CamLayoutNty(0) is sent.
						if (this._commonData._areaInfo[currentArea].imageInfo.equipmentID != 0)
						{
							camCheck = true;
						}
					}

					// The resize runs after the area values have been copied and before the layout
					// notifications go out.
					this._displayControl.liveMainFormIP_resize();

					if (camCheck)
					{
						_liveIP_Assist.WcfCtl.CamLayoutNty(1);
					}
					else
					{
						_liveIP_Assist.WcfCtl.CamLayoutNty(0);
					}


					// Holding MutexMessage keeps the stop-all and the new image info together, so
					// no other holder of the mutex sends between them; the areas are stopped
					// before the new layout arrives.
					AsmMutex.MutexMessage.WaitOne();
					{
						_liveIP_Assist.WcfCtl.StopAllAreaNty(0);
						var imgInfo = new SvImageInfoNtyData
						{
							areaMode = (int)_commonData._areaMode,
							area = imageArea
						};
						this._liveIP_Assist.WcfCtl.ImageInfoNty(imgInfo);
					}
					AsmMutex.MutexMessage.ReleaseMutex();

					// The refresh request is sent last, after the receiver already has the new
					// layout.
					this._liveIP_Assist.WcfCtl.AreaRefleshNty(true);
				}
				catch (Exception ex)
				{
					// The exception is logged and swallowed, so any notification after the failing
					// call is not sent for this reset.
					APLog.Print("ERROR", APLog.LogLevel.INFO, "WCFサービスでエラー発生。" + ex);
				}
			};
			//SequenceタイマーイベントからCallbackされた場合は、Queueに詰め込んでおき、Seq停止処理後に実行する。
			_liveIP_Assist.WcfCtl.SetAction(svAction);
		}
		/// <summary>
		/// Switches to single-area live mode and clears the geometry, IDs, target, type and alarm
		/// text of all 64 areas; names and channel fields keep their old values.
		/// </summary>
		private void InitializeFromResetLiveIP()
		{
			_commonData._areaMode = AreaModeType.AREA_MODE_1;
			_commonData.PlayState = PlayStateType.LiveMode;

			//基本画面１開始時のイメージ情報及びカメラコントロールの対象個所をクリアする。
			for (int area = 0; area < 64; area++)
			{
				this._commonData._areaInfo[area].width = 0;
				this._commonData._areaInfo[area].height = 0;
				this._commonData._areaInfo[area].locationX = 0;
				this._commonData._areaInfo[area].locationY = 0;
				this._commonData._areaInfo[area].imageInfo.equipmentID = 0;
				this._commonData._areaInfo[area].imageInfo.cameraID = 0;
				this._commonData._areaInfo[area].imageInfo.getTarget = 0;
				this._commonData._areaInfo[area].imageInfo.type = string.Empty;
				this._commonData._areaInfo[area].imageInfo.additionImageInfo.alarmMessage = string.Empty;
			}

			//Sequence画面の初期化
			Dispatcher.BeginInvoke(new Action(() =>
			{
				this.RecorderAndCamNameTextBlock.Text = " ";				//カメラ名 or レコーダー名
				this.SequenceIconGrid.Visibility = Visibility.Hidden;
				SEC_OFF.Visibility = Visibility.Hidden;
				SEC_ON.Visibility = Visibility.Hidden;
			}));
		}
		#region カメラ映像表示初期化

		/// <summary>
		/// 拡張オーディオアイコン表示初期化
		/// </summary>
		private void mnuExtractionAudioMode()
		{
			// In always-display mode only ALWAYSDISPFLAG "1" is sent; otherwise EXTRACTIONAUDIO
			// "3" clears the previous camera selection first, and "0" follows unless the camera
			// control panel is on page 2 or 3.
			APLog.Print("OperationContent", APLog.LogLevel.INFO, "mnuExtractionAudioMode() : Checked " + _commonData._exAudioIconAlwaysDispleayMode.ToString());

			var liveIPserv = new SvExtractionAudioNtyData();

			// 常時表示が有効の場合
			if (_commonData._exAudioIconAlwaysDispleayMode)
			{
				this._liveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.ALWAYSDISPFLAG, "1");
			}
			else
			{
				this._liveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.EXTRACTIONAUDIO, "3");		//前回選択カメラ情報初期化
				if (_commonData.cameraControlPanelPage != 2 && _commonData.cameraControlPanelPage != 3)
				{
					this._liveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.EXTRACTIONAUDIO, "0");	//拡張オーディオ情報送出
				}
			}
		}


		#endregion

		private void ResetFaceFrame()
		{
			// The face frame is sent as 0 when either the FaceRecognition license option or the
			// "faceOperation" permission is missing; only when both are present is the stored
			// _faceFrameValid sent.
			if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceRecognition) ||
				!PermissionController.Instance.QueryCommandCategory("faceOperation"))
			{
				_liveIP_Assist.WcfCtl.FaceflameCheckNty(0);
			}
			else
			{
				_liveIP_Assist.WcfCtl.FaceflameCheckNty(_commonData._faceFrameValid);
			}
		}

		/// <summary>
		/// EVモード処理
		/// </summary>
		private void ResetEvMode()
		{
			// The setting is copied into _commonData before the checks, so it is stored even when
			// EV mode ends up disabled.
			this._commonData._evModeValid = RegistryAssistant.Instance.OpeData.OpeEvModeDisplay;

			var osMajorVersion = Environment.OSVersion.Version.Major;
			var osMinorVersion = Environment.OSVersion.Version.Minor;

			// Example: OS version 6.1 gives (6*10+1)/10 = 6.1, which passes; 6.0 gives 6.0, which
			// is below 6.1 and disables EV mode.
			double OSVer = (double)((osMajorVersion * 10) + osMinorVersion) / 10.0d;


			// EVACTIONFLAG 0 is sent when the EvMode key is missing or 0, the display method is
			// DotByDot, or the OS is below 6.1; otherwise no EV flag is sent here and the
			// extraction audio setup runs instead.
			if ((ConstantManager.Instance.CheckKey("EvMode") == false)
				|| (ConstantManager.Instance.GetAsInt("EvMode") == 0)
				|| (RegistryAssistant.Instance.ImageDisplayMethod == RegistryAssistant.ImageDisplayMethodType.DotByDot)
				|| (OSVer < 6.1)
				)
			{
				this._liveIP_Assist.WcfCtl.EvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType.EVACTIONFLAG, 0);
			}
			else
			{
				mnuExtractionAudioMode();
			}
		}

		/// <summary>
		/// Only the two buffer indices change the icon; any other value leaves its Visibility as it
		/// was. DellChange and CopyChange work the same way.
		/// </summary>
		private void BuffChange(MainFrmImageIdx buff)
		{
			switch (buff)
			{
				case MainFrmImageIdx.imgIdx3StaBuffOff:
					bk_3_sta_buff.Visibility = Visibility.Hidden;
					break;
				case MainFrmImageIdx.imgIdx3StaBuff:
					bk_3_sta_buff.Visibility = Visibility.Visible;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// A known index shows exactly one of the blue and red buttons; any other value hides both.
		/// </summary>
		private void SdBuckupChange(MainFrmImageIdx sdBuckup)
		{
			switch (sdBuckup)
			{
				case MainFrmImageIdx.imgIdxSDblue:
					SdButtonBlue.Visibility = Visibility.Visible;
					SdButtonRed.Visibility = Visibility.Hidden;
					break;
				case MainFrmImageIdx.imgIdxSDred:
					SdButtonBlue.Visibility = Visibility.Hidden;
					SdButtonRed.Visibility = Visibility.Visible;
					break;
				default:
					SdButtonBlue.Visibility = Visibility.Hidden;
					SdButtonRed.Visibility = Visibility.Hidden;
					break;
			}
		}

		/// <summary>
		/// Only imgIdxERR shows the active error button; imgIdxERRg and any unknown value show the
		/// off button.
		/// </summary>
		private void ErrChange(MainFrmImageIdx err)
		{
			switch (err)
			{
				case MainFrmImageIdx.imgIdxERRg:
					ErrButton.Visibility = Visibility.Hidden;
					ErrButtonOff.Visibility = Visibility.Visible;
					break;
				case MainFrmImageIdx.imgIdxERR:
					ErrButton.Visibility = Visibility.Visible;
					ErrButtonOff.Visibility = Visibility.Hidden;
					break;
				default:
					ErrButton.Visibility = Visibility.Hidden;
					ErrButtonOff.Visibility = Visibility.Visible;
					break;
			}
		}

		/// <summary>
		/// Only imgIdxALM shows the active alarm button; imgIdxALMg and any unknown value show the
		/// off button.
		/// </summary>
		private void AlarmChange(MainFrmImageIdx alarm)
		{
			switch (alarm)
			{
				case MainFrmImageIdx.imgIdxALMg:
					AlarmButton.Visibility = Visibility.Hidden;
					AlarmButtonOff.Visibility = Visibility.Visible;
					break;
				case MainFrmImageIdx.imgIdxALM:
					AlarmButton.Visibility = Visibility.Visible;
					AlarmButtonOff.Visibility = Visibility.Hidden;
					break;
				default:
					AlarmButton.Visibility = Visibility.Hidden;
					AlarmButtonOff.Visibility = Visibility.Visible;
					break;
			}
		}

		private void DellChange(MainFrmImageIdx dell)
		{
			switch (dell)
			{
				case MainFrmImageIdx.imgIdx3StaDeleOff:
					bk_3_sta_dele.Visibility = Visibility.Hidden;
					break;
				case MainFrmImageIdx.imgIdx3StaDele:
					bk_3_sta_dele.Visibility = Visibility.Visible;
					break;
				default:
					break;
			}
		}

		private void CopyChange(MainFrmImageIdx copy)
		{
			switch (copy)
			{
				case MainFrmImageIdx.imgIdx3StaCopyOff:
					bk_3_sta_copy.Visibility = Visibility.Hidden;
					break;
				case MainFrmImageIdx.imgIdx3StaCopy:
					bk_3_sta_copy.Visibility = Visibility.Visible;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// All seven step images are hidden first, so at most one is visible afterwards; Step0 and
		/// unknown values leave all of them hidden.
		/// </summary>
		private void StepChange(MainFrmImageIdx state)
		{
			//Step
			bk_3_sta_step1.Visibility = Visibility.Hidden;
			bk_3_sta_step2.Visibility = Visibility.Hidden;
			bk_3_sta_step3.Visibility = Visibility.Hidden;
			bk_3_sta_step4.Visibility = Visibility.Hidden;
			bk_3_sta_step5.Visibility = Visibility.Hidden;
			bk_3_sta_step6.Visibility = Visibility.Hidden;
			bk_3_sta_step7.Visibility = Visibility.Hidden;

			switch (state)
			{
				case MainFrmImageIdx.imgIdx3StaStep0:
					break;
				case MainFrmImageIdx.imgIdx3StaStep1:
					bk_3_sta_step1.Visibility = Visibility.Visible;
					break;
				case MainFrmImageIdx.imgIdx3StaStep2:
					bk_3_sta_step2.Visibility = Visibility.Visible;
					break;
				case MainFrmImageIdx.imgIdx3StaStep3:
					bk_3_sta_step3.Visibility = Visibility.Visible;
					break;
				case MainFrmImageIdx.imgIdx3StaStep4:
					bk_3_sta_step4.Visibility = Visibility.Visible;
					break;
				case MainFrmImageIdx.imgIdx3StaStep5:
					bk_3_sta_step5.Visibility = Visibility.Visible;
					break;
				case MainFrmImageIdx.imgIdx3StaStep6:
					bk_3_sta_step6.Visibility = Visibility.Visible;
					break;
				case MainFrmImageIdx.imgIdx3StaStep7:
					bk_3_sta_step7.Visibility = Visibility.Visible;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Only imgIdx3StaRec01 shows the active record icon; Off and any other value show the off
		/// icon.
		/// </summary>
		private void RecChange(MainFrmImageIdx state)
		{
			//RE-REC
			switch (state)
			{
				case MainFrmImageIdx.imgIdx3StaRecOff:
					RecordPackIcon.Visibility = Visibility.Hidden;
					RecordPackIconOff.Visibility = Visibility.Visible;
					break;
				case MainFrmImageIdx.imgIdx3StaRec01:
					RecordPackIcon.Visibility = Visibility.Visible;
					RecordPackIconOff.Visibility = Visibility.Hidden;
					break;
				default:
					RecordPackIcon.Visibility = Visibility.Hidden;
					RecordPackIconOff.Visibility = Visibility.Visible;
					break;
			}
		}

		/// <summary>
		/// Stores mode and speed, then toggles enhancement only when the Enhancement license option
		/// is present. Example: mode 2 with speed 1 disables it, and mode 1 with speed 1 enables
		/// it. ALWAYSDISPFLAG "1" is sent in every case, and failures are logged at CRT level.
		/// </summary>
		private void StateChange(int mode, int speed)
		{
			try
			{
				APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] StateChange() ");
				_commonData._currentState = mode;
				_commonData._currentSpeed = speed;

				if (mode > 1 || speed > 1)
				{
					//Lv.6以上はエンハンスメントボタンを無効にする。
					if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhancement))
					{
						commonControl.ChangeEnhancementEnable(false, _commonData._areaMode, this._commonData._selectArea);
					}
				}
				else
				{
					if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhancement))
					{
						commonControl.ChangeEnhancementEnable(true, _commonData._areaMode, this._commonData._selectArea);
					}
				}

				//拡張オーディオ
				this._liveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.ALWAYSDISPFLAG, "1");
			}
			catch (Exception ex)
			{
				APLog.Print("TRACE", APLog.LogLevel.CRT, "[WCF] StateChange()" + ex.Message);
			}
		}
		/// <summary>
		/// Hides all eleven recorder and SD status images, then shows the one that matches state;
		/// an unmatched value leaves all of them hidden. The toolbar layout follows
		/// _commonData.PlayState, not the state argument.
		/// </summary>
		private void StateChange(MainFrmImageIdx state)
		{
			//--Status
			this.bk_3_sta_live.Visibility = Visibility.Hidden;
			this.bk_3_sta_play.Visibility = Visibility.Hidden;
			this.bk_3_sta_play2.Visibility = Visibility.Hidden;
			this.bk_3_sta_ff.Visibility = Visibility.Hidden;
			this.bk_3_sta_ff2.Visibility = Visibility.Hidden;
			this.bk_3_sta_pause.Visibility = Visibility.Hidden;

			this.bk_sd_play.Visibility = Visibility.Hidden;
			this.bk_sd_play2.Visibility = Visibility.Hidden;
			this.bk_sd_ff.Visibility = Visibility.Hidden;
			this.bk_sd_ff2.Visibility = Visibility.Hidden;
			this.bk_sd_pause.Visibility = Visibility.Hidden;
			//--Status
			if (state == MainFrmImageIdx.imgIdx3StaLive)
			{
				this.bk_3_sta_live.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdx3StaPlay)
			{
				this.bk_3_sta_play.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdx3StaPlay2)
			{
				this.bk_3_sta_play2.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdx3StaFf)
			{
				this.bk_3_sta_ff.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdx3StaFf2)
			{
				this.bk_3_sta_ff2.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdx3StaPause)
			{
				this.bk_3_sta_pause.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdxsdPlay)
			{
				this.bk_sd_play.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdxsdPlay2)
			{
				this.bk_sd_play2.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdxsdFf)
			{
				this.bk_sd_ff.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdxsdFf2)
			{
				this.bk_sd_ff2.Visibility = Visibility.Visible;
			}
			else if (state == MainFrmImageIdx.imgIdxsdPause)
			{
				this.bk_sd_pause.Visibility = Visibility.Visible;
			}

			//添付情報ツールバー用
			if (this._commonData.PlayState == PlayStateType.LiveMode)
			{
				this.userLevelResourceControl.SetLayoutToolBar(false);
			}
			else
			{
				this.userLevelResourceControl.SetLayoutToolBar(true);
			}

		}

		/// <summary>
		/// サーバーからのレコーダーの動作状態通知を受けたとき発生するイベント
		/// </summary>
		/// <param name="res"></param>
		public void ClGetStatusNtyEvent(ClGetStatusNtyData res)
		{
			try
			{
				APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

				// Play time, mode and speed are only replaced when selectFrame is set; a non-zero
				// summertime value becomes true for the AsDateTime.
				if (res.PlaytimeData.selectFrame == true)
				{
					bool summertimeFlg = (res.PlaytimeData.summertime != 0 ? true : false);
					AsDateTime tmpPlayTime = new AsDateTime(res.PlaytimeData.playTime, res.PlaytimeData.timeZone, summertimeFlg);

					this._commonData._playTime = tmpPlayTime;
					this._commonData._playMode = res.PlaytimeData.mode;
					this._commonData._playSpeed = res.PlaytimeData.speed;

				}

				// -2 means "no value" for judgeCropping; every other value, -1 included, is
				// stored.
				if (res.judgeCropping != -2)
				{
					_commonData._judgeCroppingMode = res.judgeCropping;
				}

				// The index is taken only when it is not -1 and the notification refers to the
				// currently selected position, so the selectPositon assignment keeps the same
				// value.
				if (res.liveMonitorIPIdx != -1 && this._commonData.selectPositon == res.selectPositon)
				{
					this._commonData.liveMonitorIPIdx = res.liveMonitorIPIdx;
					this._commonData.selectPositon = res.selectPositon;
				}

				// The fields above are written on the calling thread before the icon updates are
				// posted; a catch around this call does not cover exceptions thrown later inside
				// the posted lambda.
				Dispatcher.BeginInvoke(new Action(() =>
				{
					//初期状態
					if (res != null)
					{
						// StateChange(int, int) needs both playMode and playSpeed; if either is
						// -1, neither is applied.
						if (res.playMode != -1 && res.playSpeed != -1)
						{
							StateChange(res.playMode, res.playSpeed);
						}
						//Status以外のイメージ二情報(copyIndex以降)
						if (res.state != -1)
						{
							// Each non -1 field is cast directly to MainFrmImageIdx and passed to
							// its helper, which decides what an unknown value does.
							StateChange((MainFrmImageIdx)res.state);
						}

						if (res.step != -1)
						{
							StepChange((MainFrmImageIdx)res.step);
						}
						if (res.copy != -1)
						{
							CopyChange((MainFrmImageIdx)res.copy);
						}
						if (res.dell != -1)
						{
							DellChange((MainFrmImageIdx)res.dell);
						}
						if (res.rec != -1)
						{
							RecChange((MainFrmImageIdx)res.rec);
						}
						if (res.alarm != -1)
						{
							AlarmChange((MainFrmImageIdx)res.alarm);
						}
						if (res.err != -1)
						{
							ErrChange((MainFrmImageIdx)res.err);
						}
						if (res.SdBuckup != -1)
						{
							SdBuckupChange((MainFrmImageIdx)res.SdBuckup);
						}
						if (res.buff != -1)
						{
							BuffChange((MainFrmImageIdx)res.buff);
						}
						//緊急録画
						if (res.emr != -1)
						{
							// emr 0 clears the emergency recording flag, and any other value
							// except -1 sets it.
							if (res.emr == 0)
							{
								_commonData._isEmergencyRecording = false;
							}
							else
							{
								_commonData._isEmergencyRecording = true;
							}
						}
					}

					// END is logged inside the posted lambda, so it appears after the icon updates
					// have run, not when the method returns.
					APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
				}));
			}
			catch (Exception ex)
			{
				APLog.Print("ERROR", APLog.LogLevel.INFO, "WCFサービスでエラー発生。" + ex);
			}
		}

		public void ClPresetSuccessNtyEvent(ClPresetSuccessNtyData res)
		{
			try
			{

				APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

				// The preset controls are refreshed from the currently selected area's info only
				// when the preset succeeded.
				if (res.presetSuccess == true)
				{
					_cameraControl.SetPresetControl(_commonData._areaInfo[_commonData._selectArea]);
				}
				APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
			}
			catch (Exception ex)
			{
				APLog.Print("ERROR", APLog.LogLevel.INFO, "WCFサービスでエラー発生。" + ex);
			}
		}

		public void ClCamTextReqNtyEvent(ClCamTextReqNtyData res)
		{
			try
			{

				APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

				// The notification is passed on to hddControl unchanged.
				hddControl.ReturnInputTextData(res);

				APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
			}
			catch (Exception ex)
			{
				APLog.Print("ERROR", APLog.LogLevel.INFO, "WCFサービスでエラー発生。" + ex);
			}
		}
		#endregion LiveIP

		#region ツールバー追加
		/// <summary>
		/// シーケンスの間隔指定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SequenceIntervalComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The selected value is cast to int and stored; a null selection leaves the stored
			// interval as it was.
			if (this.SequenceIntervalComboBox.SelectedValue != null)
			{
				RegistryAssistant.Instance.OpeData.SequenceInterval = (int)this.SequenceIntervalComboBox.SelectedValue;
			}
		}

		/// <summary>
		/// 最新画像のチェック状態に応じて最新画像ボタンの有効状態を切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SdPlayCheckBox_Click(object sender, RoutedEventArgs e)
		{
			// Senders that are not CheckBox are ignored.
			CheckBox cBox = sender as CheckBox;
			if (cBox == null)
			{
				return;
			}
			// Checked disables LatestVideoButton and unchecked enables it; the indeterminate state
			// (no value) leaves the button unchanged.
			if (cBox.IsChecked.HasValue == true)
			{
				if (cBox.IsChecked.Value == true)
				{
					this.LatestVideoButton.IsEnabled = false;
				}
				else
				{
					this.LatestVideoButton.IsEnabled = true;
				}
			}
		}
		#endregion
	}
}
