/*
 * Routes clicks on the main window's status-bar icons, view menu items, operation-panel tabs and
 * camera zoom, focus and auto buttons into broadcasts through allIP_SendMessage and
 * allIP_SendMessageString, usually adding an operation-log entry through OperationLogWriterLap.
 * Most camera handlers build an "areaMode,area" string from _areaMode and _selectArea, so the
 * shared _selectArea must point at the area being operated on. Many handlers also require
 * _playState to be Playing and JudgeLiveIPCroppingMode() to return -1. Several clear
 * _cu950ControllerEventManager.JudgmentFlag while sending and restore it in a finally block, so
 * the flag comes back even when a send throws.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using PlayState = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	public partial class MainForm_4K : Form
	{
		/// <summary>
		/// Stores the face-frame menu state as 1 or 0 in _faceFrameValid, logs the change and
		/// broadcasts that same value, so the stored field and the broadcast always agree.
		/// </summary>
		private void mnuFaceFrame_CheckedChanged(object sender, EventArgs e)
		{
			APLog.Print("MainForm", APLog.LogLevel.Info, "mnuFaceFrame_CheckedChanged");
			if (this.mnuFaceFrame.Checked)
			{
				this._faceFrameValid = 1;
				this.OperationLogWriterLap("OPE_LOG_FACE_FRAME", false, false, false);
			}
			else
			{
				this._faceFrameValid = 0;
				this.OperationLogWriterLap("OPE_LOG_FACE_NOT_FRAME", false, false, false);
			}
			this.allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, this._faceFrameValid, IntPtr.Zero);
		}

		/// <summary>
		/// Opens at most one enhancement window from here: a new select form only when neither
		/// _ieSelectForm nor _ieForm exists, otherwise the existing one is restored from minimized
		/// or maximized and brought to front, preferring _ieSelectForm if both are set.
		/// </summary>
		private void tbrVisibilityEnhancement_Click(object sender, EventArgs e)
		{
			APLog.Print("MainForm", APLog.LogLevel.Info, "tbrEnhancement_Click()");
			try
			{
				if (this._ieSelectForm == null && this._ieForm == null)
				{
					// The select form gets six callbacks into this form for setting, clearing and
					// logging enhancement and its exclusion area, so its work is done through
					// these methods and not by the form itself.
					this._ieSelectForm = new VisibilityEnhancementSelectForm(
						new VisibilityEnhancementSelectForm.SetVisibilityEnhancementDelegate(this.SetVisibilityEnhancement),
						new VisibilityEnhancementSelectForm.ClearVisibilityEnhancementDelegate(this.ClearVisibilityEnhancement),
						new VisibilityEnhancementSelectForm.SetEnhancementInfoDelegate(this.SetEnhancementInfo),
						new VisibilityEnhancementSelectForm.SetEnhancementExclusionAreaDelegate(this.SetEnhancementExclusionArea),
						new VisibilityEnhancementSelectForm.ClearEnhancementExclusionAreaDelegate(this.ClearEnhancementExclusionArea),
						new VisibilityEnhancementSelectForm.WriteImgaeEnhancementLogDelegate(this.WriteVisibilityEnhancementLog));
					// Subscribed before Show so the closing of this select form always reaches
					// VisibilityEnhancementSelectForm_Closed.
					this._ieSelectForm.Closed += new EventHandler(this.VisibilityEnhancementSelectForm_Closed);
					this._ieSelectForm.Show(this);
				}
				else if (this._ieSelectForm != null)
				{
					if (this._ieSelectForm.WindowState != FormWindowState.Normal)
					{
						this._ieSelectForm.WindowState = FormWindowState.Normal;
					}
					this._ieSelectForm.Activate();
				}
				else if (this._ieForm != null)
				{
					if (this._ieForm.WindowState != FormWindowState.Normal)
					{
						this._ieForm.WindowState = FormWindowState.Normal;
					}
					this._ieForm.Activate();
				}
			}
			catch
			{
				// Any exception while creating or activating a window is swallowed and only
				// logged, so a click never raises an error out of this handler.
				APLog.Print("MainForm", APLog.LogLevel.Info, "tbrEnhancement_Click() ERROR");
			}
		}

		/// <summary>
		/// Rebuilds every area's display for the new EvMode setting; the steps run in a fixed
		/// order: images off and all areas stopped, new state sent, per-camera and overlay settings
		/// resent, then areas restarted with the current play state and images turned back on.
		/// </summary>
		private void mnuEvMode_CheckedChanged(object sender, EventArgs e)
		{
			// Called from a thread other than the UI thread, the handler re-enters itself through
			// Invoke with the same arguments and returns, so the rest always runs on the UI
			// thread.
			if (base.InvokeRequired)
			{
				MainForm_4K.DelegatemnuEvMode_CheckedChanged d = new MainForm_4K.DelegatemnuEvMode_CheckedChanged(this.mnuEvMode_CheckedChanged);
				this.Invoke(d, new object[]
				{
					sender,
					e
				});
				return;
			}
			APLog.Print("MainForm", APLog.LogLevel.Info, "mnuEvMode_CheckedChanged");
			// Called with the current _areaMode before the checked state is read.
			this.ChangeRaiseNumberOfArea(this._areaMode);
			if (this.mnuEvMode.Checked)
			{
				this._evModeValid = 1;
			}
			else
			{
				this._evModeValid = 0;
			}
			// Images are hidden and all areas stopped before any setting is changed, so no area
			// shows output while it is reconfigured.
			this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
			this.allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
			this.allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, this._evModeValid, IntPtr.Zero);
			if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FishEye))
			{
				// index counts every entry of _areaInfo, not only fisheye ones, so the string sent
				// is the area's position; for example, if only the third area's camera is in
				// MODE2, the message carries "2".
				int index = 0;
				foreach (ImageAreaUC.AreaInfo areaInfo in this._areaInfo)
				{
					if (this.GetCameraFourStreamMode(areaInfo.imageInfo.cameraID) == FourStreamModeType.MODE2)
					{
						this.allIP_SendMessageString(WMP_MAIN_P_CLEAR_FISHEYE_DECODE_MODE, index.ToString());
					}
					index++;
				}
			}
			if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceFrame))
			{
				// With EvMode on, face frame, AVMD frame and AVMD trace overlays are all forced
				// off with 0, while their menu check marks stay as they are.
				if (this.mnuEvMode.Checked)
				{
					this.allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, 0, IntPtr.Zero);
					this.allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, 0, IntPtr.Zero);
					this.allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, 0, IntPtr.Zero);
				}
				else
				{
					// With EvMode off, each overlay that is still checked is switched back on. If
					// both AVMD frame items are checked, 1 is sent and then 2, so 2 arrives last.
					if (this.mnuFaceFrame.Checked)
					{
						this.allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, 1, IntPtr.Zero);
					}
					if (this.mnuAvmdFrame.Checked)
					{
						this.allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, 1, IntPtr.Zero);
					}
					if (this.mnuAvmdFrame2.Checked)
					{
						this.allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, 2, IntPtr.Zero);
					}
					if (this.mnuAvmdTraceLine.Checked)
					{
						this.allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, 1, IntPtr.Zero);
					}
				}
			}
			if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancement))
			{
				// With the licence option present, enhancement is cleared when EvMode turns on and
				// the previous setting is resent when it turns off.
				if (this.mnuEvMode.Checked)
				{
					this.ClearVisibilityEnhancementForNWError();
				}
				else
				{
					this.SendPrevVisibilityEnhancementSetting();
				}
			}
			this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
			// Areas restart with _playState cast to int, so they resume in whatever play state the
			// form is in, then images are shown again.
			this.allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)this._playState, IntPtr.Zero);
			this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
		}

		/// <summary>
		/// Runs as the menu opens, so EvMode's Enabled state is decided each time from the current
		/// layout and play state.
		/// </summary>
		private void mnuIndication_DropDownOpening(object sender, EventArgs e)
		{
			// When _isPOSSearchMonitorDisplay is set, the EvMode item keeps whatever Enabled state
			// it already had.
			if (!this._isPOSSearchMonitorDisplay)
			{
				// EvMode is offered only while playing and when the layout's screen count is at
				// most the configured "EvModeScreenNumber"; for example, with a limit of 4, a
				// 4-screen layout enables it and a 9-screen layout disables it.
				if (this.AreaModeToScreenCnt(this._areaMode) <= ConstantManager.Instance.GetAsInt("EvModeScreenNumber") && this._playState == PlayState.Playing)
				{
					this.mnuEvMode.Enabled = true;
				}
				else
				{
					this.mnuEvMode.Enabled = false;
				}
			}
			// With the PcMonitor option, a play-status request and a PC monitor menu check are
			// broadcast as the menu opens.
			if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PcMonitor))
			{
				this.allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);
				this.allIP_SendMessageString(WMP_MAIN_P_PC_MOR_MENU_CHECK, "0");
			}
		}

		private void pnlStatusBar_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Public and accepts a null MouseEventArgs, so other code can trigger an alarm reset
		/// without a real click; a real click must be the left button.
		/// </summary>
		public void picAlarm_MouseClick(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				// The reset is sent only if the current user's permissions allow the alarm-reset
				// category; without it the click does nothing.
				if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
				{
					try
					{
						// JudgmentFlag is cleared and the wait cursor shown while the reset is
						// logged and broadcast; the finally block restores both even if either
						// step throws.
						this._cu950ControllerEventManager.JudgmentFlag = false;
						this.Cursor = Cursors.WaitCursor;
						this.OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ALARM", true, false, false);
						this.allIP_SendMessage(WM_MAIN_P_ALARM_RESET_SEL, 0, IntPtr.Zero);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}

		/// <summary>
		/// Error reset reuses the alarm-reset permission category; the click is logged before the
		/// reset is broadcast.
		/// </summary>
		private void picError_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
			{
				this.OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ERROR", true, false, false);
				this.allIP_SendMessage(WM_MAIN_P_ERROE_RESET_SEL, 0, IntPtr.Zero);
			}
		}

		/// <summary>
		/// Needs left click plus the manual-recording permission. SD backup is allowed when no
		/// emergency recording is running, or when the selected area's iconType is "ND400";
		/// otherwise only a notice is shown.
		/// </summary>
		private void picSdBackup_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
			{
				if (!this._isEmergencyRecording || this._areaInfo[this._selectArea].imageInfo.iconType == "ND400")
				{
					// With SD data present, a confirmation is shown with Cancel as the default
					// button; only OK sends 0 and logs, Cancel sends nothing.
					if (this._hasSdData)
					{
						DialogResult result = MessageBox.Show(this._mainRM.GetString("MF_MSG_SD_BACKUP"), this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2, (MessageBoxOptions)0);
						if (result == DialogResult.OK)
						{
							this.allIP_SendMessage(WM_MAIN_P_SD_BACKUP, 0, IntPtr.Zero);
							this.OperationLogWriterLap("OPE_LOG_STATUS_CLICK_SD-MEMORY", true, false, false);
							return;
						}
					}
					else
					{
						// Without SD data, 1 is sent at once with no confirmation and no
						// operation-log entry.
						this.allIP_SendMessage(WM_MAIN_P_SD_BACKUP, 1, IntPtr.Zero);
						return;
					}
				}
				else
				{
					MessageBox.Show(this._mainRM.GetString("MF_MSG_URGENT_RECORDING"), this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0);
				}
			}
		}

		/// <summary>
		/// Works only when live audio playback is enabled; which action is taken depends on the
		/// clicked control's Name, compared with SOUND_ON and SOUND_OFF.
		/// </summary>
		private void picSound_MouseClick(object sender, MouseEventArgs e)
		{
			if (SettingData.Instance.AudioLivePlay && e.Button == MouseButtons.Left)
			{
				string value = Convert.ToString(((Control)sender).Name, null);
				// Clicking the sound-on icon mutes: it sends 0, swaps which icon is visible and
				// sets _soundState to Mute and _mute to 1. The sound-off branch does the reverse
				// with 1, On and 0.
				if (value == SOUND_ON)
				{
					this.allIP_SendMessage(WM_MAIN_P_SOUND_RECEIVE, 0, IntPtr.Zero);
					this.picSoundMute.Visible = true;
					this.picSound.Visible = false;
					this._soundState = MainForm_4K.SoundState.Mute;
					this._mute = 1;
					this.OperationLogWriterLap("OPE_LOG_SOUND_OFF", true, true, false);
					return;
				}
				if (value == SOUND_OFF)
				{
					this.allIP_SendMessage(WM_MAIN_P_SOUND_RECEIVE, 1, IntPtr.Zero);
					this.picSound.Visible = true;
					this.picSoundMute.Visible = false;
					this._soundState = MainForm_4K.SoundState.On;
					this._mute = 0;
					this.OperationLogWriterLap("OPE_LOG_SOUND_ON", true, true, false);
				}
			}
		}

		/// <summary>
		/// Needs the audio permission, live audio playback and a left click; like picSound, the
		/// action depends on the sender's Name, here compared with MIC_ON and MIC_OFF.
		/// </summary>
		private void picMic_MouseClick(object sender, MouseEventArgs e)
		{
			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) && SettingData.Instance.AudioLivePlay && e.Button == MouseButtons.Left)
			{
				string value = Convert.ToString(((Control)sender).Name, null);
				// No icon is changed here, unlike picSound; only the send command and the log
				// entry go out.
				if (value == MIC_ON)
				{
					this.allIP_SendMessage(WM_MAIN_P_SOUND_SEND, 0, IntPtr.Zero);
					this.OperationLogWriterLap("OPE_LOG_MIC_OFF", true, true, false);
					return;
				}
				if (value == MIC_OFF)
				{
					// In Inout camera audio mode, starting the mic needs confirmation with Cancel
					// as default; in any other mode it starts at once.
					if (this._cameraAudioMode == MainForm_4K.CameraAudioMode.Inout)
					{
						if (MessageBox.Show(this._mainRM.GetString("MF_MSG_MICSTART"), this._mainRM.GetString("MF_MSG_MICSTART_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
						{
							this.allIP_SendMessage(WM_MAIN_P_SOUND_SEND, 1, IntPtr.Zero);
							this.OperationLogWriterLap("OPE_LOG_MIC_ON", true, true, false);
							return;
						}
					}
					else
					{
						this.allIP_SendMessage(WM_MAIN_P_SOUND_SEND, 1, IntPtr.Zero);
						this.OperationLogWriterLap("OPE_LOG_MIC_ON", true, true, false);
					}
				}
			}
		}

		/// <summary>
		/// The clicked item's Tag selects the volume; tags 8, 9 and 10 each check exactly one of
		/// the three items and store that number in _volume.
		/// </summary>
		private void cmnVolume_Click(object sender, EventArgs e)
		{
			if (SettingData.Instance.AudioLivePlay)
			{
				int volumeTag = Convert.ToInt32(((ToolStripMenuItem)sender).Tag, null);
				// Any other Tag, including a null Tag that converts to 0, matches no case, so the
				// check marks and _volume stay as they were, yet the previous _volume is still
				// sent below.
				switch (volumeTag)
				{
				case 8:
					this.cmnVolumeUp.Checked = false;
					this.cmnVolumeNormal.Checked = false;
					this.cmnVolumeDown.Checked = true;
					this._volume = 8;
					break;
				case 9:
					this.cmnVolumeUp.Checked = false;
					this.cmnVolumeNormal.Checked = true;
					this.cmnVolumeDown.Checked = false;
					this._volume = 9;
					break;
				case 10:
					this.cmnVolumeUp.Checked = true;
					this.cmnVolumeNormal.Checked = false;
					this.cmnVolumeDown.Checked = false;
					this._volume = 10;
					break;
				}
				this.allIP_SendMessage(WM_MAIN_P_SET_VOLUME, this._volume, IntPtr.Zero);
			}
		}

		/// <summary>
		/// Acts only when the camera tab is showing its off image; the check compares Image
		/// references, so it depends on picCamTab.Image being one of the stored tab image fields.
		/// </summary>
		private void picCamTab_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (this.picCamTab.Image == this.imgTab01CamOff)
				{
					// Leaving pages 2 or 3 of the camera control panel resets it to page 0 and
					// resends the extraction-audio state, either the check message with "1" or the
					// mode message with "0", depending on _exAudioIconAlwaysDispleayMode.
					if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
					{
						this.cameraControlPanelPage = 0;
						if (this._exAudioIconAlwaysDispleayMode)
						{
							this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
						}
						else
						{
							this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
						}
					}
					this.ChangeOperationPanelVisible(true, false, false);
					this.picCamTab.Image = this.imgTab01CamOn;
					// The second tab is set to whichever off image matches its current on image,
					// HDD or SD, so it keeps its kind.
					if (this.picHddTab.Image == this.imgTab02HddOn)
					{
						this.picHddTab.Image = this.imgTab02HddOff;
					}
					else if (this.picHddTab.Image == this.imgTab02SdOn)
					{
						this.picHddTab.Image = this.imgTab02SdOff;
					}
					// Tab order moves to the preset, auto and aux boxes of the camera panel; the
					// jump-interval box is left out.
					this.cboPreset.TabStop = true;
					this.cboAuto.TabStop = true;
					this.cboAux.TabStop = true;
					this.cboJumpInterval.TabStop = false;
				}
			}
		}

		/// <summary>
		/// Which panel the second tab opens depends on the selected area's equipmentType: 0 opens
		/// only the HDD panel, 1 can open the SD panel or the HDD panel, and any other value does
		/// nothing.
		/// </summary>
		private void picHddTab_MouseClick(object sender, MouseEventArgs e)
		{
			if (this._areaInfo[this._selectArea].imageInfo.equipmentType == 0)
			{
				if (e.Button == MouseButtons.Left)
				{
					if (this.picHddTab.Image == this.imgTab02HddOff)
					{
						if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
						{
							this.cameraControlPanelPage = 0;
							if (this._exAudioIconAlwaysDispleayMode)
							{
								this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
							}
							else
							{
								this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
							}
						}
						this.ChangeOperationPanelVisible(false, true, false);
						this.picHddTab.Image = this.imgTab02HddOn;
						if (this.picCamTab.Image == this.imgTab01CamOn)
						{
							this.picCamTab.Image = this.imgTab01CamOff;
						}
						// In the equipmentType 0 case the jump-interval box becomes a tab stop; in
						// both equipmentType 1 branches below no combo box is.
						this.cboPreset.TabStop = false;
						this.cboAuto.TabStop = false;
						this.cboAux.TabStop = false;
						this.cboJumpInterval.TabStop = true;
					}
				}
			}
			else if (this._areaInfo[this._selectArea].imageInfo.equipmentType == 1)
			{
				if (e.Button == MouseButtons.Left)
				{
					// For equipmentType 1 the tab's current image decides the panel: the SD off
					// image opens the SD panel, the HDD off image opens the HDD panel.
					if (this.picHddTab.Image == this.imgTab02SdOff)
					{
						if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
						{
							this.cameraControlPanelPage = 0;
							if (this._exAudioIconAlwaysDispleayMode)
							{
								this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
							}
							else
							{
								this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
							}
						}
						this.ChangeOperationPanelVisible(false, false, true);
						this.picHddTab.Image = this.imgTab02SdOn;
						if (this.picCamTab.Image == this.imgTab01CamOn)
						{
							this.picCamTab.Image = this.imgTab01CamOff;
						}
						this.cboPreset.TabStop = false;
						this.cboAuto.TabStop = false;
						this.cboAux.TabStop = false;
						this.cboJumpInterval.TabStop = false;
					}
					else if (this.picHddTab.Image == this.imgTab02HddOff)
					{
						if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
						{
							this.cameraControlPanelPage = 0;
							if (this._exAudioIconAlwaysDispleayMode)
							{
								this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
							}
							else
							{
								this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
							}
						}
						this.ChangeOperationPanelVisible(false, true, false);
						this.picHddTab.Image = this.imgTab02HddOn;
						if (this.picCamTab.Image == this.imgTab01CamOn)
						{
							this.picCamTab.Image = this.imgTab01CamOff;
						}
						this.cboPreset.TabStop = false;
						this.cboAuto.TabStop = false;
						this.cboAux.TabStop = false;
						this.cboJumpInterval.TabStop = false;
					}
				}
			}
		}

		/// <summary>
		/// Starts a zoom-out on mouse down; picZoom_MouseUp later sends the matching end. Nothing
		/// is sent unless JudgeLiveIPCroppingMode() returns -1.
		/// </summary>
		public void picMinusZoom_MouseDown(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				if (this.JudgeLiveIPCroppingMode() == -1)
				{
					APLog.Print("MainForm", APLog.LogLevel.Info, "picMinusZoom_MouseDown()");
					try
					{
						this.Cursor = Cursors.WaitCursor;
						// The parameter is "areaMode,area" in decimal; in area mode 0 the area is
						// always 0, so _selectArea is ignored. For example, mode 4 with area 2
						// selected gives "4,2", and mode 0 gives "0,0".
						int areaMode = (int)this._areaMode;
						string areaParameter = areaMode.ToString("d", null);
						areaParameter += ",";
						if (this._areaMode == 0)
						{
							areaParameter += "0";
						}
						else
						{
							areaParameter += this._selectArea.ToString("d", null);
						}
						this.allIP_SendMessageString(WMP_MAIN_P_CAM_ZOOM_MINUS, areaParameter);
						this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_MINUS", true, true, false);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
		}

		/// <summary>
		/// Zoom-in counterpart of picMinusZoom_MouseDown, with the same cropping-mode gate and the
		/// same parameter format.
		/// </summary>
		public void picPlusZoom_MouseDown(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				if (this.JudgeLiveIPCroppingMode() == -1)
				{
					APLog.Print("MainForm", APLog.LogLevel.Info, "picPlusZoom_MouseDown()");
					try
					{
						this.Cursor = Cursors.WaitCursor;
						int areaMode = (int)this._areaMode;
						string areaParameter = areaMode.ToString("d", null);
						areaParameter += ",";
						if (this._areaMode == 0)
						{
							areaParameter += "0";
						}
						else
						{
							areaParameter += this._selectArea.ToString("d", null);
						}
						this.allIP_SendMessageString(WMP_MAIN_P_CAM_ZOOM_PLUS, areaParameter);
						this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_PLUS", true, true, false);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
		}

		/// <summary>
		/// Sends the zoom end for whatever area is selected. It has no cropping-mode check and no
		/// log entry, so it goes out on every left-button release.
		/// </summary>
		public void picZoom_MouseUp(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				APLog.Print("MainForm", APLog.LogLevel.Info, "picZoom_MouseUp()");
				try
				{
					this.Cursor = Cursors.WaitCursor;
					int areaMode = (int)this._areaMode;
					string areaParameter = areaMode.ToString("d", null);
					areaParameter += ",";
					if (this._areaMode == 0)
					{
						areaParameter += "0";
					}
					else
					{
						areaParameter += this._selectArea.ToString("d", null);
					}
					this.allIP_SendMessageString(WMP_MAIN_P_CAM_ZOOM_END, areaParameter);
				}
				catch
				{
					throw;
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Resets zoom for the selected area with the same cropping-mode gate and "areaMode,area"
		/// parameter as the zoom buttons.
		/// </summary>
		private void picResetZoom_MouseDown(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				if (this.JudgeLiveIPCroppingMode() == -1)
				{
					APLog.Print("MainForm", APLog.LogLevel.Info, "picResetZoom_MouseDown()");
					try
					{
						this.Cursor = Cursors.WaitCursor;
						int areaMode = (int)this._areaMode;
						string areaParameter = areaMode.ToString("d", null);
						areaParameter += ",";
						if (this._areaMode == 0)
						{
							areaParameter += "0";
						}
						else
						{
							areaParameter += this._selectArea.ToString("d", null);
						}
						this.allIP_SendMessageString(WMP_MAIN_P_CAM_ZOOM_RESET, areaParameter);
						this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_RESET", true, true, false);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
		}

		/// <summary>
		/// Focus commands require _playState to be Playing as well as JudgeLiveIPCroppingMode()
		/// returning -1.
		/// </summary>
		public void picAutoFocus_MouseClick(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				if (this._playState == PlayState.Playing && this.JudgeLiveIPCroppingMode() == -1)
				{
					APLog.Print("MainForm", APLog.LogLevel.Info, "picAutoFocus_MouseClick()");
					try
					{
						// JudgmentFlag stays cleared only while the auto-focus command is built,
						// sent and logged; the finally block restores it and the cursor.
						this._cu950ControllerEventManager.JudgmentFlag = false;
						this.Cursor = Cursors.WaitCursor;
						int areaMode = (int)this._areaMode;
						string areaParameter = areaMode.ToString("d", null);
						areaParameter += ",";
						if (this._areaMode == 0)
						{
							areaParameter += "0";
						}
						else
						{
							areaParameter += this._selectArea.ToString("d", null);
						}
						this.allIP_SendMessageString(WMP_MAIN_P_CAM_FOCUS_AUTO, areaParameter);
						this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO", true, true, false);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}

		/// <summary>
		/// Starts focusing near on mouse down; picFocus_MouseUp sends the end that stops it.
		/// </summary>
		public void picNearFocus_MouseDown(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				if (this._playState == PlayState.Playing && this.JudgeLiveIPCroppingMode() == -1)
				{
					APLog.Print("MainForm", APLog.LogLevel.Info, "picNearFocus_MouseDown()");
					try
					{
						this._cu950ControllerEventManager.JudgmentFlag = false;
						this.Cursor = Cursors.WaitCursor;
						int areaMode = (int)this._areaMode;
						string areaParameter = areaMode.ToString("d", null);
						areaParameter += ",";
						if (this._areaMode == 0)
						{
							areaParameter += "0";
						}
						else
						{
							areaParameter += this._selectArea.ToString("d", null);
						}
						this.allIP_SendMessageString(WMP_MAIN_P_CAM_FOCUS_NEAR, areaParameter);
						this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_NEAR", true, true, false);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}

		/// <summary>
		/// Starts focusing far on mouse down, sending WMP_MAIN_P_CAM_FOCUS_FAR; picFocus_MouseUp
		/// ends it.
		/// </summary>
		public void picFarFocus_MouseDown(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				if (this._playState == PlayState.Playing && this.JudgeLiveIPCroppingMode() == -1)
				{
					APLog.Print("MainForm", APLog.LogLevel.Info, "picFarFocus_MouseDown()");
					try
					{
						this._cu950ControllerEventManager.JudgmentFlag = false;
						this.Cursor = Cursors.WaitCursor;
						int areaMode = (int)this._areaMode;
						string areaParameter = areaMode.ToString("d", null);
						areaParameter += ",";
						if (this._areaMode == 0)
						{
							areaParameter += "0";
						}
						else
						{
							areaParameter += this._selectArea.ToString("d", null);
						}
						this.allIP_SendMessageString(WMP_MAIN_P_CAM_FOCUS_FAR, areaParameter);
						this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_LONG", true, true, false);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}

		/// <summary>
		/// Ends near or far focus. It checks only that playback is running, not the cropping mode,
		/// and writes no log entry.
		/// </summary>
		public void picFocus_MouseUp(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				if (this._playState == PlayState.Playing)
				{
					APLog.Print("MainForm", APLog.LogLevel.Info, "picFocus_MouseUp()");
					try
					{
						this._cu950ControllerEventManager.JudgmentFlag = false;
						this.Cursor = Cursors.WaitCursor;
						int areaMode = (int)this._areaMode;
						string areaParameter = areaMode.ToString("d", null);
						areaParameter += ",";
						if (this._areaMode == 0)
						{
							areaParameter += "0";
						}
						else
						{
							areaParameter += this._selectArea.ToString("d", null);
						}
						this.allIP_SendMessageString(WMP_MAIN_P_CAM_FOCUS_END, areaParameter);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}

		/// <summary>
		/// Sends the auto action chosen in cboAuto to the selected area, once playback is running
		/// and JudgeLiveIPCroppingMode() returns -1.
		/// </summary>
		public void picStartAuto_MouseClick(object sender, MouseEventArgs e)
		{
			if (e == null || e.Button == MouseButtons.Left)
			{
				if (this._playState == PlayState.Playing && this.JudgeLiveIPCroppingMode() == -1)
				{
					APLog.Print("MainForm", APLog.LogLevel.Info, "picStartAuto_MouseClick()");
					try
					{
						// The area parameter is built before JudgmentFlag is cleared, in the same
						// "areaMode,area" format as the zoom and focus buttons.
						int areaMode = (int)this._areaMode;
						string areaParameter = areaMode.ToString("d", null);
						areaParameter += ",";
						if (this._areaMode == 0)
						{
							areaParameter += "0";
						}
						else
						{
							areaParameter += this._selectArea.ToString("d", null);
						}
						this._cu950ControllerEventManager.JudgmentFlag = false;
						this.Cursor = Cursors.WaitCursor;
						// Indexes 0 to 7 map to track, auto start, preset sequence, sort and
						// patrols 1 to 4. Any other index, such as -1 with nothing selected, sends
						// nothing, though the flag and cursor are still set and restored.
						switch (this.cboAuto.SelectedIndex)
						{
						case 0:
							this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_TRACK, areaParameter);
							this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true, false);
							break;
						case 1:
							this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_START, areaParameter);
							this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PAN", true, true, false);
							break;
						case 2:
							this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PRESET_SEQ, areaParameter);
							this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_SEQUENCE", true, true, false);
							break;
						case 3:
							this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_SORT, areaParameter);
							this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_SORT", true, true, false);
							break;
						case 4:
							this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL, areaParameter);
							this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL1", true, true, false);
							break;
						case 5:
							this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL2, areaParameter);
							this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL2", true, true, false);
							break;
						case 6:
							this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL3, areaParameter);
							this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL3", true, true, false);
							break;
						case 7:
							this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL4, areaParameter);
							this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL4", true, true, false);
							break;
						}
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}
	}
}
