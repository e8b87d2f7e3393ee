/*
 * Handles the fish-eye and playback side of the image area control: it applies a camera's new
 * fish-eye receive or decode mode to its area, saves and adjusts crop positions and zoom, and
 * restarts playback of one or many areas from a common time. ChangeFishEyeReceiveMode reads the
 * mode through GetFishEyeMode, resets electronic zoom and calls SetVMDEnable to turn the area's
 * zoom, drag and detection-area menus on or off. Crop movement goes from GetWayForCU950 (click
 * vector to direction) to GetPosRateForFishEyeDecodeMode, which shifts and clamps the angles of
 * the crop held in _fishEyeCropNumber. The two StartPlayContinue methods return mode and speed
 * through out parameters for a later call to SendCommandAfterPlayContinue, which resumes the same
 * kind of play.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using LineupKindType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.LineupValue;
using Common = Lorvolin.Bus.Asx.Logic.Equipments.Common;
using AppType = Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain.AppType;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
	public partial class ImageAreaUC : UserControl
	{
		/// <summary>
		/// Applies the current fish-eye mode to the first area showing cameraId; a cameraId of 0
		/// does nothing.
		/// </summary>
		public void ChangeFishEyeReceiveMode(int cameraId)
		{
			if (cameraId != 0)
			{
				for (int positon = 0; positon < _area.Length; positon++)
				{
					if (cameraId == _area[positon].imageInfo.cameraID)
					{
						// The loop stops at the first area with a matching camera even when its
						// icon type is not one of the fish-eye types, so later areas with the same
						// camera are never looked at.
						if (!(_area[positon].imageInfo.iconType == "ND400" || _area[positon].imageInfo.iconType == "NV200" || _area[positon].imageInfo.iconType == "FishEyeCamera" || _area[positon].imageInfo.iconType == "NX400"))
						{
							break;
						}

						FishEyeReceiveModeType receiveModeType;
						FishEyeDecodeModeType decodeModeType;
						// When the mode can't be read, the area is left as it is.
						if (GetFishEyeMode(positon, out receiveModeType, out decodeModeType))
						{
							if (_selectFrame && positon == _selectPositon)
							{
								// In any cropped mode (cropped by the camera or by local
								// decoding), the selected frame's active crop goes back to crop 1.
								if (receiveModeType == FishEyeReceiveModeType.FishEyeCrop1 || receiveModeType == FishEyeReceiveModeType.FishEyeCrop4 || (receiveModeType == FishEyeReceiveModeType.FishEye && decodeModeType == FishEyeDecodeModeType.FishEyeCrop1) || (receiveModeType == FishEyeReceiveModeType.FishEye && decodeModeType == FishEyeDecodeModeType.FishEyeCrop4))
								{
									_fishEyeCropNumber = 1;
								}
							}
							// The zoom is reset before SetVMDEnable, whose fish-eye section runs
							// only when the control's ElectronicZoom reads OneTimes.
							OperatesCameraElectronicZoom(positon, ElectronicZoomType.OneTimes);
							SetVMDEnable(positon, receiveModeType, decodeModeType);
							// Redraws only for four-crop modes and only when no sequence is
							// running.
							if (_sequence == false && (receiveModeType == FishEyeReceiveModeType.FishEyeCrop4 || (receiveModeType == FishEyeReceiveModeType.FishEye && decodeModeType == FishEyeDecodeModeType.FishEyeCrop4)))
							{
								//Aur_LiveMonitorIP_Mainmsg_0008
								Refresh();
							}
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Saves the area's fish-eye crop layout under the pair (play state, camera id) so it can
		/// be restored later. areaNo must be a valid index into _area. A camera id of 0 saves
		/// nothing. Only receive mode FishEye, where cropping is done by local decoding, writes
		/// anything.
		/// </summary>
		public void KeepFishEyeCropInfo(int areaNo, bool keepPtzInfo)
		{
			APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "KeepFishEyeCropInfo() areaNo=" + areaNo);

			int id = _area[areaNo].imageInfo.cameraID;
			if (id != 0)
			{
				// An earlier saved entry is reused and updated, so slots this call does not fill
				// keep their old values.
				FishEyeCropPosData fishEyeCropPosData = FishEyeCropPosManager.Instance.GetCropPos((int)_playState, id);
				if (fishEyeCropPosData == null)
				{
					fishEyeCropPosData = new FishEyeCropPosData();
				}

				FishEyeReceiveModeType receiveModeType;
				FishEyeDecodeModeType decodeModeType;
				// The return value is ignored here; only the mode values that come back are used.
				GetFishEyeMode(areaNo, out receiveModeType, out decodeModeType);

				if (receiveModeType == FishEyeReceiveModeType.FishEye)
				{
					int cropNum = 0;
					// Decode FishEye stores Type 0 and copies no slots, Crop1 stores Type 1 and
					// copies one slot, Crop4 stores Type 2 and copies four slots. Any other decode
					// mode leaves Type unchanged but still saves with a new SaveTime.
					switch (decodeModeType)
					{
						case FishEyeDecodeModeType.FishEye:
							fishEyeCropPosData.Type = 0;
							cropNum = 0;
							break;
						case FishEyeDecodeModeType.FishEyeCrop1:
							fishEyeCropPosData.Type = 1;
							cropNum = 1;
							break;
						case FishEyeDecodeModeType.FishEyeCrop4:
							fishEyeCropPosData.Type = 2;
							cropNum = 4;
							break;
					}
					if (keepPtzInfo)
					{
						// Crop numbers passed to the control start at 1, while the X/Y/Z arrays
						// start at 0, so crop i+1 goes into slot i.
						for (int i = 0; i < cropNum; i++)
						{
							double roll, pitch, zoom;
							// If reading a crop fails, that slot keeps the value it had before.
							if (GetFishEyeCropPosRate(areaNo, i + 1, out roll, out pitch, out zoom))
							{
								fishEyeCropPosData.X[i] = roll;
								fishEyeCropPosData.Y[i] = pitch;
								fishEyeCropPosData.Z[i] = zoom;
							}
						}
					}
					// SaveTime and Type are updated even when keepPtzInfo is false and no
					// positions were copied.
					fishEyeCropPosData.SaveTime = DateTime.Now;
					FishEyeCropPosManager.Instance.SetCropPos((int)_playState, id, fishEyeCropPosData);
				}
			}
		}

		/// <summary>
		/// Sends a fish-eye zoom ratio for one crop and returns true only when the control reports
		/// 0. When type is true, setRate is added to the current ratio. When type is false, the sum
		/// starts at 0, so setRate is used as the absolute ratio. The result is always clamped to
		/// 1..16: a current 15.5 plus 1 gives 16, and an absolute 0.5 gives 1. With no video
		/// control for the area, nothing is sent and the method returns false.
		/// </summary>
		private bool SetFishEyeZoomRate(int areaNo, int cropNumber, double setRate, bool type)
		{
			bool ret = false;
			double zoom = 0;

			IVideoActiveX videoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (videoActiveX != null)
			{
				if (type)
				{
					zoom = videoActiveX.GetFishEyeZoomRatio(cropNumber);
				}
				zoom = zoom + setRate;
				if (zoom < 1)
				{
					zoom = 1;
				}
				else if (16 < zoom)
				{
					zoom = 16;
				}

				APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "SetFishEyeZoomRatio() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", z=" + zoom);
				int err = videoActiveX.SetFishEyeZoomRatio(cropNumber, zoom);
				if (err == 0)
				{
					ret = true;
				}
				else
				{
					//Auw_LiveMonitorIP_Mainmsg_0014
					APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "SetFishEyeZoomRate() ★★★拡大縮小倍率指定エラー");
				}
			}
			return ret;
		}

		/// <summary>
		/// Moves one crop and sets its zoom in a single call. The zoom follows the same
		/// relative/absolute rule and 1..16 clamp as SetFishEyeZoomRate. The click point (x, y) is
		/// converted by ChangeCropPos against the control's current view size and sent with the
		/// LocalScreen flag.
		/// </summary>
		private bool SetFishEyeCropPosAndZoom(int areaNo, int cropNumber, int x, int y, double setRate, bool type)
		{
			bool ret = false;
			double zoom = 0;

			IVideoActiveX videoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (videoActiveX != null)
			{
				int width = videoActiveX.ViewWidth;
				int height = videoActiveX.ViewHeight;

				if (type)
				{
					zoom = videoActiveX.GetFishEyeZoomRatio(cropNumber);
				}
				zoom = zoom + setRate;
				if (zoom < 1)
				{
					zoom = 1;
				}
				else if (16 < zoom)
				{
					zoom = 16;
				}

				APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "SetFishEyeZoomRatio() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", z=" + zoom);
				// A zero or negative view size means nothing is sent to the control and the method
				// returns false, even though the zoom was already computed and logged.
				if (width > 0 && height > 0)
				{
					System.Drawing.Point points = ChangeCropPos(cropNumber, x, y, width, height);
					x = points.X;
					y = points.Y;

					APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "SetFishEyeCropPos() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + x + ", " + y + "), view=(" + width + ", " + height + "), mode=切り出し画像上指定");
					int err = videoActiveX.SetFishEyeCropPosAndZoom(cropNumber, x, y, (int)SetCropPosFlagType.LocalScreen, zoom);
					if (err == 0)
					{
						ret = true;
					}
					else
					{
						//Auw_LiveMonitorIP_Mainmsg_0015
						APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "SetFishEyeCropPos() ★★★座標・拡大縮小倍率設定エラー");
					}
				}
				else
				{
					//Auw_LiveMonitorIP_Mainmsg_0016
					//描画サイズエラー
					APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "SetFishEyeCropPos() ★★★描画サイズエラー view=(" + width + ", " + height + ")");
				}
			}
			return ret;
		}
		/// <summary>
		/// Turns one pan/tilt step into new angles for the crop in _fishEyeCropNumber, using the
		/// crop's current roll, pitch and yaw from the control. The method returns true only when
		/// the step was applied. Outputs are clamped only in that case; otherwise they hold the
		/// values read from the control without changes, or zeros if the read failed.
		/// </summary>
		private bool GetPosRateForFishEyeDecodeMode(int areaNo, out double roll, out double pitch, out double yaw, PanTiltType panTiltType, FishEyeDecodeModeType decodeModeType)
		{
			bool ret = false;
			int coordinatesMode = 0;
			roll = pitch = yaw = 0;

			if (GetFishEyeCropPitching(areaNo, _fishEyeCropNumber, out roll, out pitch, out yaw, out coordinatesMode))
			{
				// Mode 0 moves pitch and roll. Mode 180 does the same with the direction reversed.
				// Mode 90 moves pitch and yaw. Any other value fails without a move.
				switch(coordinatesMode)
				{
					case 0://ceilingSetting=FALSE、rotation=0
						ret = CalculateMovedPitchingInfo(panTiltType, decodeModeType, ref pitch, ref roll);
						break;
					case 180://ceilingSetting=FALSE、rotation=1
                        ReversePanTiltType(ref panTiltType);
						ret = CalculateMovedPitchingInfo(panTiltType, decodeModeType, ref pitch, ref roll);
						break;
					case 90://ceilingSetting=TRUE、rotation=1
						ret = CalculateMovedPitchingInfo(panTiltType, decodeModeType, ref pitch, ref yaw);
						break;
					default: 
						ret = false;
						break;
				}
				if (ret)//処理に失敗した場合は値を正規化しない。
				{
					//rollは0~2πの範囲に納める。数学的な値がマイナスだったときなどに正規化する
					if (roll < 0)
					{
						roll = roll + System.Math.PI * 2;
					}
					else if (roll > System.Math.PI * 2)
					{
						roll = roll - System.Math.PI * 2;
					}

					//pitchとyawは-π/2(-90度)~π/2(90度)の範囲に納める
					if (coordinatesMode == 0 || coordinatesMode == 180)
					{
						if (pitch < 0)
						{
							pitch = 0.0;
						}
						else if (pitch > System.Math.PI / 2)
						{
							pitch = System.Math.PI / 2;
							// Only the clamped bounds are truncated to five decimals, toward zero:
							// π/2 is stored as 1.57079 and -π/2 as -1.57079, just inside the exact
							// limit. Values already in range keep their full precision.
							pitch = System.Math.Truncate(pitch * 100000) / 100000;
						}
					}
					else
					{
						if (pitch < -(System.Math.PI / 2))
						{
							pitch = -(System.Math.PI / 2);
							pitch = System.Math.Truncate(pitch * 100000) / 100000;
						}
						else if (pitch > System.Math.PI / 2)
						{
							pitch = System.Math.PI / 2;
							pitch = System.Math.Truncate(pitch * 100000) / 100000;
						}
					}
					if (yaw < -(System.Math.PI / 2))
					{
						yaw = -(System.Math.PI / 2);
						yaw = System.Math.Truncate(yaw * 100000) / 100000;
					}
					else if (yaw > System.Math.PI / 2)
					{
						yaw = System.Math.PI / 2;
						yaw = System.Math.Truncate(yaw * 100000) / 100000;
					}
				}


				// Logged whenever the angles were read, including when the move failed.
				Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "GetPosRateForFishEyeDecodeMode() rpy=(" + roll + ", " + pitch + ", " + yaw + ")");
			}

			return ret;
		}
        /// <summary>
        /// Reflects a direction through the centre, so diagonals flip both ways (RightUp becomes
        /// LeftDown). Non and any other value stay unchanged.
        /// </summary>
        private void ReversePanTiltType(ref PanTiltType panTiltType)
        {
            switch (panTiltType)
            {
                case PanTiltType.Up: panTiltType = PanTiltType.Down; break;
                case PanTiltType.RightUp: panTiltType = PanTiltType.LeftDown; break;
                case PanTiltType.Right: panTiltType = PanTiltType.Left; break;
                case PanTiltType.RightDown: panTiltType = PanTiltType.LeftUp; break;
                case PanTiltType.Down: panTiltType = PanTiltType.Up; break;
                case PanTiltType.LeftDown: panTiltType = PanTiltType.RightUp; break;
                case PanTiltType.Left: panTiltType = PanTiltType.Right; break;
                case PanTiltType.LeftUp: panTiltType = PanTiltType.RightDown; break;
            }
        }
		/// <summary>
		/// Adds one fixed step to pitch and/or the second angle according to the direction. Up adds
		/// to pitch and Right adds to the second angle, while Down and Left subtract. Diagonals
		/// change both angles. Decode modes other than Crop1 and Crop4, and directions such as Non,
		/// return false and leave both angles untouched.
		/// </summary>
		private bool CalculateMovedPitchingInfo(PanTiltType panTiltType, FishEyeDecodeModeType decodeModeType, ref double pitch, ref double rollOrYaw)
		{
			// Step size is (π/2)·devideNum/1024: Crop1 gives (π/2)·68/1024 ≈ 0.10431 rad, and
			// Crop4 gives half of that, ≈ 0.05216 rad.
			int devideNum = 0;
			switch (decodeModeType)
			{
				case FishEyeDecodeModeType.FishEyeCrop1:
					devideNum = 68;
					break;
				case FishEyeDecodeModeType.FishEyeCrop4:
					devideNum = 34;
					break;
				default:
					return false;
			}

            switch (panTiltType)
            {
                case PanTiltType.Up:
					pitch = pitch + (System.Math.PI / 2) * devideNum / 1024.0;
                    break;
                case PanTiltType.RightUp:
                    rollOrYaw = rollOrYaw + (System.Math.PI / 2) * devideNum / 1024.0;
					pitch = pitch + (System.Math.PI / 2) * devideNum / 1024.0;
                    break;
                case PanTiltType.Right:
					rollOrYaw = rollOrYaw + (System.Math.PI / 2) * devideNum / 1024.0;
                    break;
                case PanTiltType.RightDown:
					rollOrYaw = rollOrYaw + (System.Math.PI / 2) * devideNum / 1024.0;
					pitch = pitch - (System.Math.PI / 2) * devideNum / 1024.0;
                    break;
                case PanTiltType.Down:
					pitch = pitch - (System.Math.PI / 2) * devideNum / 1024.0;
                    break;
                case PanTiltType.LeftDown:
					rollOrYaw = rollOrYaw - (System.Math.PI / 2) * devideNum / 1024.0;
					pitch = pitch - (System.Math.PI / 2) * devideNum / 1024.0;
                    break;
                case PanTiltType.Left:
					rollOrYaw = rollOrYaw - (System.Math.PI / 2) * devideNum / 1024.0;
                    break;
                case PanTiltType.LeftUp:
					rollOrYaw = rollOrYaw - (System.Math.PI / 2) * devideNum / 1024.0;
					pitch = pitch + (System.Math.PI / 2) * devideNum / 1024.0;
                    break;
				default:
					return false;
            }
			return true;
		}

		/// <summary>
		/// Sorts the vector (coordinatesX, coordinatesY) into one of eight 45° sectors centred on
		/// the axes. (0, 0) returns Non.
		/// </summary>
		private PanTiltType GetWayForCU950(int coordinatesX, int coordinatesY)
		{
			PanTiltType panTiltType = PanTiltType.Non;
			double pos = 0;

			if (coordinatesX == 0 && coordinatesY == 0)
			{
				//pos（pitching）は0のままnonで返す。
			}
			else
			{
				// Acos gives 0..π from X alone, and vectors with Y ≤ 0 in the middle band get π
				// added. Examples: (0, 5) gives π/2, which is Down. (0, -5) gives 3π/2, which is
				// Up. (-5, 0) gives π, which is Left. (5, -1) gives about 0.197, which is below
				// π/8 and so Right.
				pos = System.Math.Acos(coordinatesX / System.Math.Sqrt(System.Math.Pow(coordinatesX, 2) + System.Math.Pow(coordinatesY, 2)));

                //＃３３４６　第３＆４象限の時、pos += Math.PI するひつようがありました。
				if (System.Math.PI / 8 <= pos && pos < System.Math.PI / 8 * 7 && coordinatesY <= 0)
				{
					pos += System.Math.PI;
				}
				// Each sector is checked as a half-open range, so an angle exactly on a boundary
				// such as π/8 goes to the higher sector (RightDown).
				if ((0 <= pos && pos < System.Math.PI / 8) || (2 * System.Math.PI - System.Math.PI / 8 <= pos && pos <= 2 * System.Math.PI))
				{
					panTiltType = PanTiltType.Right;
				}
				else if (System.Math.PI / 8 <= pos && pos < System.Math.PI / 8 * 3)
				{
					panTiltType = PanTiltType.RightDown;
				}
				else if (System.Math.PI / 8 * 3 <= pos && pos < System.Math.PI / 8 * 5)
				{
					panTiltType = PanTiltType.Down;
				}
				else if (System.Math.PI / 8 * 5 <= pos && pos < System.Math.PI / 8 * 7)
				{
					panTiltType = PanTiltType.LeftDown;
				}
				else if (System.Math.PI / 8 * 7 <= pos && pos < System.Math.PI / 8 * 9)
				{
					panTiltType = PanTiltType.Left;
				}
				else if (System.Math.PI / 8 * 9 <= pos && pos < System.Math.PI / 8 * 11)
				{
					panTiltType = PanTiltType.RightUp;
				}
				else if (System.Math.PI / 8 * 11 <= pos && pos < System.Math.PI / 8 * 13)
				{
					panTiltType = PanTiltType.Up;
				}
				else if (System.Math.PI / 8 * 13 <= pos && pos < System.Math.PI / 8 * 15)
				{
					panTiltType = PanTiltType.LeftUp;
				}
			}

			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "GetWayForCU950() coordinatesX = " + coordinatesX + ", coordinatesY = " + coordinatesY + ", pos = " + pos);

			return panTiltType;
		}
		/// <summary>
		/// Turns the area's electronic zoom, drag zoom and detection-area menus on or off and sets
		/// how many detection areas (VMDAreaMax) are allowed. The first block covers still-image
		/// playback in one-area mode. The second block runs separately and may overwrite what the
		/// first one set. In extraction audio icon mode nothing is changed.
		/// </summary>
		private void SetVMDEnable(int areaNo, FishEyeReceiveModeType receiveModeType, FishEyeDecodeModeType decodeModeType)
		{
			Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "SetVMDEnable()");
			if (CheckExtractionAudioIconMode())
			{
				Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "SetVMDEnable() ExAudioIconMode...");
				return;
			}
            
			IVideoActiveX videoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (videoActiveX != null)
			{
                //video area
                if ((_areaMode == AreaModeType.OneMode) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
                    && (videoActiveX.DotByDotMode != (int)DotByDotFlag.Decimate)
                    && (videoActiveX.GetType() == typeof(Common.WebMediaActiveX))
                    && (_area[areaNo].imageInfo.equipmentType == Lorvolin.Bus.Asx.FW.Equipments.EquipmentType.StillImage)
                    && (_playState == PlayStateType.Play))
                {
                    if (videoActiveX.Monitor == (int)AppType.AllSeatMonitor || ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0)
                    {
						Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "MonitorTypeNumber[" + videoActiveX.Monitor + "]SeqFlag[" + videoActiveX.Sequence + "]:LiveMonitorPTZEnable[" + ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") + "]");
                        if (videoActiveX.Sequence == false)
                        {
                            // Menus open only on lineup ASM300, or on ASM290 with ASM20PTZEnable
                            // set, and only when the control's FishEyeReceiveMode is negative.
                            if ((int)ConstantManager.Lineup == (int)LineupKindType.ASM300 || (((int)ConstantManager.Lineup == (int)LineupKindType.ASM290) && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                            {
                                //現在画像の電子ズームレート
                                if (videoActiveX.FishEyeReceiveMode < 0)
                                {
                                    videoActiveX.FixedEleZoomEnable = true; //動体検知エリアのメニュー表示可能とする ←CU成功したら表示が可能とする
                                    videoActiveX.DragZoomEnable = true; //動体検知エリアのメニュー表示可能とする ←CU成功したら表示が可能とする
                                    videoActiveX.VmdEnable = 1; //動体検知エリアのメニュー表示可能とする ←CU成功したら表示が可能とする
                                    if ((int)ConstantManager.Lineup == (int)LineupKindType.ASM290)//HC-010マシン仕様
                                    {
                                        //通常画像_正面エリア(HDの場合はワイドエリア)
                                        videoActiveX.VMDAreaMax = 2;
                                    }
                                    else
                                    {
                                        //通常画像_正面エリア(HDの場合はワイドエリア)
                                        videoActiveX.VMDAreaMax = 1; //動体検知エリアは1個まで可能とする
                                    }
                                }
                                else
                                {
                                    videoActiveX.VmdEnable = 0;
                                    videoActiveX.FixedEleZoomEnable = false;
                                    videoActiveX.DragZoomEnable = false;
                                }
                            }
                            else
                            {
                                videoActiveX.VmdEnable = 0;
                                videoActiveX.FixedEleZoomEnable = false;
                                videoActiveX.DragZoomEnable = false;
                            }
                        }
                        else
                        {
                            videoActiveX.VmdEnable = 0;
                            videoActiveX.FixedEleZoomEnable = false;
                            videoActiveX.DragZoomEnable = false;
                        }
                    }
                    else
                    {
                        videoActiveX.VmdEnable = 0;
                        videoActiveX.FixedEleZoomEnable = false;
                        videoActiveX.DragZoomEnable = false;
                    }
                    videoActiveX.SetVMDAreaPattern(0, 1, 0, 0);
                }
                // The fish-eye settings below apply only at one-times electronic zoom. A decode
                // mode not listed in the switch changes nothing.
                if (videoActiveX.ElectronicZoom == ElectronicZoomValue.OneTimes)
				{
					//Auw_LiveMonitorIP_Mainmsg_0017
					//1倍速の場合（ビデオが表示されていない状態も含む）
					if (receiveModeType == FishEyeReceiveModeType.FishEye)
					{
						switch (decodeModeType)
						{
							case FishEyeDecodeModeType.FishEye:
								//Auw_LiveMonitorIP_Mainmsg_0018
								//通常デコードの場合
								if (videoActiveX.FrameBorder == false)
								{
									//OFF
									videoActiveX.VmdEnable = 0;
								}
								videoActiveX.VMDAreaMax = 0;
								videoActiveX.Delete4PtzFrame();
								break;
							case FishEyeDecodeModeType.FishEyeCrop1:
								//Auw_LiveMonitorIP_Mainmsg_0019
								//切り出し処理1つ　：　移動、ズーム可能とする。
								videoActiveX.VmdEnable = 1;

								//MT(99S)WebM001 ２クロス以上表示時はEntryか判定せずにPTZ禁止
								if ((_parentimageCount == 1) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && (_sequence == false))
								{
									if ((_monitor == AppType.AllSeatMonitor) || (_monitor == AppType.SeatingMonitor) || GetLiveMonitorOperation())
									{
                                        if ((int)ConstantManager.Lineup == (int)LineupKindType.ASM300 || (((int)ConstantManager.Lineup == (int)LineupKindType.ASM290) && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                                        {
                                            if ((int)ConstantManager.Lineup == (int)LineupKindType.ASM290)//HC-010マシン仕様
                                            {
                                                //通常画像_正面エリア(HDの場合はワイドエリア)
                                                videoActiveX.VMDAreaMax = 2;
                                            }
                                            else
                                            {
                                                //Auw_LiveMonitorIP_Debugmsg_0030
                                                //通常画像_（ASM300のHDの場合はワイドエリア）
                                                videoActiveX.VMDAreaMax = 1; //動体検知エリアは1個まで可能とする
                                            }
                                        }
                                        else
                                        {
                                            videoActiveX.VMDAreaMax = 0;
                                        }
									}
									else
									{
										videoActiveX.VMDAreaMax = 0;
									}
								}
								else
								{
									videoActiveX.VMDAreaMax = 0;
								}
								videoActiveX.Delete4PtzFrame();
                                break;
							case FishEyeDecodeModeType.FishEyeCrop4:
								//Auw_LiveMonitorIP_Mainmsg_0020
								//切り出し処理4つ　：　画面クリックで切り出し枠を移動
								videoActiveX.VmdEnable = 1;

								//MT(99S)WebM001 ２クロス以上表示時はEntryか判定せずにPTZ禁止
								if ((_parentimageCount == 1) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && (_sequence == false))
								{
									if ((_monitor == AppType.AllSeatMonitor) || (_monitor == AppType.SeatingMonitor) || GetLiveMonitorOperation())
									{
                                        if ((int)ConstantManager.Lineup == (int)LineupKindType.ASM300 || (((int)ConstantManager.Lineup == (int)LineupKindType.ASM290) && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                                        {
                                            if ((int)ConstantManager.Lineup == (int)LineupKindType.ASM290)//HC-010マシン仕様
                                            {
                                                //通常画像_4分割PTZ
                                                videoActiveX.VMDAreaMax = 3;
                                            }
                                            else
                                            {
                                                //Auw_LiveMonitorIP_Mainmsg_0022
                                                //通常画像_4分割PTZ（ASM300のHDの場合はワイドエリア）
                                                videoActiveX.VMDAreaMax = 2; //動体検知エリアは2個まで可能とする
                                            }
                                        }
                                        else
                                        {
                                            videoActiveX.VMDAreaMax = 0;
                                        }
									}
									else
									{
										videoActiveX.VMDAreaMax = 0;
									}
								}
								else
								{
									videoActiveX.VMDAreaMax = 0;
								}

								//MT(99S)FisheyePTZ001 枠更新
								Draw4PtzFrame(areaNo);
								// Stop followed by Start restarts the redraw timer's full interval
								// from now.
								if (_draw4PtzFrameTimer != null)
								{
									_draw4PtzFrameTimer.Stop();
									_draw4PtzFrameTimer.Start();
								}
								break;
						}
					}
					else if (receiveModeType == FishEyeReceiveModeType.FishEyeCrop1)
					{
						//Auw_LiveMonitorIP_Mainmsg_0024
						videoActiveX.VmdEnable = 1;

						// When the camera itself sends the crop, detection areas are allowed only
						// in live state with drag zoom already on.
						if(_playState == PlayStateType.Live && videoActiveX.DragZoomEnable == true)
						{
							if ((int)ConstantManager.Lineup == (int)LineupKindType.ASM290)//HC-010マシン仕様
							{
								//通常画像_正面エリア(HDの場合はワイドエリア)
								videoActiveX.VMDAreaMax = 2;
							}
							else
							{
								//通常画像_正面エリア(HDの場合はワイドエリア)
								videoActiveX.VMDAreaMax = 1; //動体検知エリアは1個まで可能とする
							}
						}
						else
						{
							videoActiveX.VMDAreaMax = 0;
						}
                        videoActiveX.Delete4PtzFrame();
					}
					else if (receiveModeType == FishEyeReceiveModeType.FishEyeCrop4)
					{
						//Auw_LiveMonitorIP_Mainmsg_0026
						videoActiveX.VmdEnable = 1;

						if(_playState == PlayStateType.Live && videoActiveX.DragZoomEnable == true)
						{
							if ((int)ConstantManager.Lineup == (int)LineupKindType.ASM290)//HC-010マシン仕様
							{
								//通常画像_4分割PTZ
								videoActiveX.VMDAreaMax = 3;
							}
							else
							{
								//通常画像_4分割PTZ
								videoActiveX.VMDAreaMax = 2; //動体検知エリアは2個まで可能とする
							}
						}
						else
						{
							videoActiveX.VMDAreaMax = 0;
						}
						Draw4PtzFrame(areaNo);
						if (_draw4PtzFrameTimer != null)
						{
							_draw4PtzFrameTimer.Stop();
							_draw4PtzFrameTimer.Start();
						}
					}
					else
					{
						//Auw_LiveMonitorIP_Mainmsg_0029
						//原則、切り出しON/OFFボタンのON/OFF連動に基づいて
						//リプレイ時以外はここに来ない
						if(videoActiveX.DragZoomEnable == true)
						{
							//Auw_LiveMonitorIP_Mainmsg_0017
							videoActiveX.VmdEnable = 1;

							if ((int)ConstantManager.Lineup == (int)LineupKindType.ASM290)//HC-010マシン仕様
							{
								//通常画像_正面エリア(HDの場合はワイドエリア)
								videoActiveX.VMDAreaMax = 2;
							}
							else
							{
								//通常画像_正面エリア(HDの場合はワイドエリア)
								videoActiveX.VMDAreaMax = 1; //動体検知エリアは1個まで可能とする
							}
						}
						else
						{
							//Auw_LiveMonitorIP_Mainmsg_0018
							if (videoActiveX.FrameBorder == false)
							{
								//OFF
								videoActiveX.VmdEnable = 0;
							}
							videoActiveX.VMDAreaMax = 0;
						}
                        videoActiveX.Delete4PtzFrame();
					}
				}
			}
		}

		/// <summary>
		/// Returns the equipment id of the first video control set whose first control is playing,
		/// or -1 if none is playing. Each set must hold at least one control.
		/// </summary>
		public int GetPlayEquipmentID()
		{
			int equipmentId = -1;
			foreach (VideoCtrs videoCtrs in GetVideoCtrList())
			{
				//再生中の機器を探す
				if (videoCtrs.iVideoActiveX[0].Status == VideoActiveXStatus.Play)
				{
					equipmentId = videoCtrs.EquipmentId;
					break;
				}
			}
			return equipmentId;
		}

		/// <summary>
		/// Restarts playback with a new image in one area while keeping the current playback
		/// position. mode and speed come from the equipment's current play status and are meant for
		/// SendCommandAfterPlayContinue.
		/// </summary>
		public void StartPlayContinueSingularImage(ImageInfo imageInfo, int areaNo, out int mode, out int speed)
		{
			APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "StartPlayContinueSingularImage() Start area=" + areaNo.ToString());
			mode = -1;
			speed = -1;
			GetPlayStatus(imageInfo.equipmentID, out mode, out speed);
			// For modes 2 and 4 (the ones SendCommandAfterPlayContinue maps to BackPlay and
			// BackFastPlay) the newest area time is used, and for any other mode the oldest. If
			// neither can be found, the current time is used. The time is read before the areas
			// are deleted and stopped.
			if (mode == 2 || mode == 4)
			{
				_playBackTime = AcquiresMostRecentAreaTime();
			}
			else
			{
				_playBackTime = AcquiresSlowestAreaTime();
			}
			if (_playBackTime == null)
			{
				_playBackTime = AsDateTime.FromNow();
			}
			DeleteImageArea(areaNo, NetworkErrorStatus.PlayContinue);
			StopAllImage(NetworkErrorStatus.PlayContinue);
			SetCameraInfo(imageInfo, areaNo);
			_playState = PlayStateType.Play;
			// A non-zero result from CreateArea is reported to the main application, but only when
			// its remote client is registered. Playback is restarted either way.
			if (CreateArea(areaNo, imageInfo.streamType) != 0)
			{
				ReturnInfo returnInfo = new ReturnInfo(11, 0, 0, (OperationDataModel.EquipmentModel)null, new int[] { areaNo });
				if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
				{
					MainAPRemoteObject mainAPRemoteObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
					mainAPRemoteObject.NotifyMessageReturn(returnInfo);
				}
			}
			AxChangeASR500();
			RestartAllArea(false);
			UpdatesInfoBar();
			APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "StartPlayContinueSingularImage() End area=" + areaNo.ToString());
		}

		/// <summary>
		/// Restarts playback with a whole new layout. The array length picks the area mode, so
		/// layout codes such as 201 or 999 are passed as lengths.
		/// </summary>
		public void StartPlayContinueMultitudeImage(ImageInfo[] imageInfo, out int mode, out int speed)
		{
			APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "StartPlayContinueMultitudeImage() Start");
			mode = -1;
			speed = -1;
			// mode and speed end up holding the status of the last entry with a non-zero equipment
			// id. If every id is 0 they stay -1, and the oldest area time is used.
			for (int i = 0; i < imageInfo.Length; i++)
			{
				if (imageInfo[i].equipmentID != 0)
				{
					GetPlayStatus(imageInfo[i].equipmentID, out mode, out speed);
				}
			}
			if (mode == 2 || mode == 4)
			{
				_playBackTime = AcquiresMostRecentAreaTime();
			}
			else
			{
				_playBackTime = AcquiresSlowestAreaTime();
			}
			if (_playBackTime == null)
			{
				_playBackTime = AsDateTime.FromNow();
			}
			ClearAllImageInfo();
			SetCameraInfo(imageInfo);
			_playState = PlayStateType.Play;
			// A length not listed leaves _areaMode unchanged before ChangesAreaMode runs.
			switch (imageInfo.Length)
			{
				case 1: _areaMode = AreaModeType.OneMode; break;
				case 201: _areaMode = AreaModeType.TwoAMode; break;
				case 202: _areaMode = AreaModeType.TwoBMode; break;
				case 4: _areaMode = AreaModeType.FourMode; break;
				case 401: _areaMode = AreaModeType.FourAMode; break;
				case 402: _areaMode = AreaModeType.FourBMode; break;
				case 403: _areaMode = AreaModeType.FourCMode; break;
				case 404: _areaMode = AreaModeType.FourDMode; break;
				case 405: _areaMode = AreaModeType.FourEMode; break;
				case 5: _areaMode = AreaModeType.FiveAMode; break;
				case 6: _areaMode = AreaModeType.SixMode; break;
				case 8: _areaMode = AreaModeType.EightAMode; break;
				case 9: _areaMode = AreaModeType.NineMode; break;
				case 999: _areaMode = AreaModeType.NineEtcMode; break;
				case 12: _areaMode = AreaModeType.TwelveAMode; break;
				case 16: _areaMode = AreaModeType.SixteenMode; break;
				case 25: _areaMode = AreaModeType.TwentyFiveMode; break;
				case 36: _areaMode = AreaModeType.ThirtySixMode; break;
				case 49: _areaMode = AreaModeType.FortyNineMode; break;
				case 64: _areaMode = AreaModeType.SixtyFourMode; break;
				case 20: _areaMode = AreaModeType.HimaMode; break;
				case 301: _areaMode = AreaModeType.ThreeAMode; break;
				case 302: _areaMode = AreaModeType.ThreeBMode; break;
				case 303: _areaMode = AreaModeType.ThreeCMode; break;
				case 601: _areaMode = AreaModeType.SixAMode; break;
				case 603: _areaMode = AreaModeType.SixCMode; break;
				case 602: _areaMode = AreaModeType.SixBMode; break;
				case 7: _areaMode = AreaModeType.SevenMode; break;
				case 701: _areaMode = AreaModeType.SevenAMode; break;
				case 10: _areaMode = AreaModeType.TenMode; break;
				case 13: _areaMode = AreaModeType.ThirteenMode; break;
			}
			ChangesAreaMode();
			RestartAllArea(false);
			APLog.Print("ImageAreaUC", APLog.LogLevel.Status, "StartPlayContinueMultitudeImage() End");
		}

		/// <summary>
		/// Repeats the play kind that was running before the restart. For modes 3 and 4, a speed
		/// above 1 is set directly (forward for 3, backward for 4); otherwise the plain fast
		/// command is used. Modes such as -1 or 1 send nothing.
		/// </summary>
		public void SendCommandAfterPlayContinue(int mode, int speed)
		{
			switch (mode)
			{
				case 2:
					BackPlay();
					break;
				case 3:
					if (speed > 1)
					{
						DirectFastPlaySetting(true, speed);
					}
					else
					{
						FastPlay();
					}
					break;
				case 4:
					if (speed > 1)
					{
						DirectFastPlaySetting(false, speed);
					}
					else
					{
						BackFastPlay();
					}
					break;
				case 5:
					StartPlay();
					break;
			}
		}
    }
}
