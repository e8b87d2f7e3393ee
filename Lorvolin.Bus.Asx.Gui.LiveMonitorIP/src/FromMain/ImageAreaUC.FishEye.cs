/*
 * Controls the fish-eye behaviour of each video area by reading and writing properties of the
 * area's IVideoActiveX object, which GetIVideoActiveXOfSpecifiedArea looks up by area number.
 * Every method first checks that the object is not null; results from the object are checked for 0
 * (success) or -9999 (read failure). OperatesCameraFishEyeDecodeMode switches the decode mode and
 * then places each crop window. It tries stored position ratios first, then camera presets, then
 * positions computed from the view size. The crop-position readers convert the control's
 * coordinates into ratios or into drawing coordinates and clamp out-of-range values. The frame
 * methods show or hide the 4-PTZ selection frame for an area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
// 20180605 映像認識検査機能 for 3.3G(LiveIP) Start
// 20180605 映像認識検査機能 for 3.3G(LiveIP) End

// 20210914 ASA 関連IPアドレス除外管理機能 for Ver3.4G SR2 Start
// 20210914 ASA 関連IPアドレス除外管理機能 for Ver3.4G SR2 End

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
	/// <summary>
	/// 20120626 映像エリア毎の処理を行うクラス
	/// </summary>
	public partial class ImageAreaUC : System.Windows.Forms.UserControl
	{
		#region 魚眼ルーチン区画
		#region 魚眼制御メソッド
		/// <summary>
		/// 試作15-0000066 検討結果⑥ 現在表示している自動追尾の状態を取得する(静止：0　動体：1)
		/// </summary>
		public int GetAutoTrackSetting()
		{
			// Reads the area held in _selectPositon rather than taking an area number, so the
			// result follows the current selection; 0 is returned when that area has no video
			// object.
			int ret = 0;
			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
			if (axObj != null)
			{
				ret = axObj.AutoTrackSetting;
			}
			return ret;
		}

		/// <summary>
		/// 試作17-0000052 動体マーカ消去を行う
		/// </summary>
		public void MarkerOff()
		{
			// The timer is stopped before the marker is cleared, so it does not keep running after
			// the marker has been turned off.
			tmrMarkerOff.Stop();
			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(_markerOffAreaNo);
			if (axObj != null)
			{
				axObj.MarkerMode = 0;
			}
			// The target area is reset to 0 even when no video object was found; a later call with
			// no new value stored acts on area 0.
			_markerOffAreaNo = 0;
		}

		/// <summary>
		/// 試作15-016 選択したエリアの魚眼モードを変更する　ADD 20131204 試作15-0000025
		/// </summary>
		/// <param name="areaNo"></param>
		/// <param name="fishEyeDecodeModeType"></param>
		public void OperatesCameraFishEyeDecodeMode(int areaNo, FishEyeDecodeModeType fishEyeDecodeModeType)
		{
			FishEyeReceiveModeType receiveType;
			FishEyeDecodeModeType decType;
			// If the mode lookup fails, both outputs come back as Other, so the receive-mode check
			// below rejects the request and nothing is changed.
			GetFishEyeMode(areaNo, out receiveType, out decType);

			// Because of short-circuit evaluation, the crop size is sent only when the stream is
			// received as raw fish-eye and the requested decode mode differs from the current one.
			// A failed size call stops everything else. The crop size stays applied even if
			// placing the crops below fails and the mode is not switched.
			if (receiveType == FishEyeReceiveModeType.FishEye && fishEyeDecodeModeType != decType && SetFishEyeCropSize(areaNo, fishEyeDecodeModeType) == true)
			{
				// isReset is passed to KeepFishEyeCropInfo. It is false for plain fish-eye, where
				// there are no crops to place, and true for both crop modes once their positions
				// were set.
				bool isReset = false;		// 魚眼リセットの要否
				bool ret = false;
				switch (fishEyeDecodeModeType)
				{
					case FishEyeDecodeModeType.FishEye:
						{
							ret = true;
							isReset = false;
							break;
						}
					case FishEyeDecodeModeType.FishEyeCrop1:
						{
							// Crop 1 uses a three-step fallback: the stored ratio for this play
							// state and camera, then camera preset 1, then the default computed
							// from the view size.
							bool retSub = SetFishEyeCropPosRegistry(areaNo, 1);
							if (retSub == false)
							{
								retSub = SetFishEyeCropPitchingPreset(areaNo, 1, 1);
								if (retSub == false)
								{
									retSub = SetFishEyeCropPosDefault(areaNo, 1, 1);
								}
							}
							if (retSub == true)
							{
								ret = true;
								isReset = true;
							}
							break;
						}
					case FishEyeDecodeModeType.FishEyeCrop4:
						{
							// All four crops are first tried from stored data; only the crops that
							// failed go on to presets and then to defaults. In each step the
							// preset number equals the crop number.
							bool retSub1 = SetFishEyeCropPosRegistry(areaNo, 1);
							bool retSub2 = SetFishEyeCropPosRegistry(areaNo, 2);
							bool retSub3 = SetFishEyeCropPosRegistry(areaNo, 3);
							bool retSub4 = SetFishEyeCropPosRegistry(areaNo, 4);
							if (retSub1 == false)
							{
								retSub1 = SetFishEyeCropPitchingPreset(areaNo, 1, 1);
							}
							if (retSub2 == false)
							{
								retSub2 = SetFishEyeCropPitchingPreset(areaNo, 2, 2);
							}
							if (retSub3 == false)
							{
								retSub3 = SetFishEyeCropPitchingPreset(areaNo, 3, 3);
							}
							if (retSub4 == false)
							{
								retSub4 = SetFishEyeCropPitchingPreset(areaNo, 4, 4);
							}
							if (retSub1 == false)
							{
								retSub1 = SetFishEyeCropPosDefault(areaNo, 1, 1);
							}
							if (retSub2 == false)
							{
								retSub2 = SetFishEyeCropPosDefault(areaNo, 2, 2);
							}
							if (retSub3 == false)
							{
								retSub3 = SetFishEyeCropPosDefault(areaNo, 3, 3);
							}
							if (retSub4 == false)
							{
								retSub4 = SetFishEyeCropPosDefault(areaNo, 4, 4);
							}
							// The mode is switched only if all four crops succeeded. If any crop
							// fails, the crops already moved keep their new positions but the
							// decode mode stays as it was.
							if (retSub1 == true && retSub2 == true && retSub3 == true && retSub4 == true)
							{
								ret = true;
								isReset = true;
							}
							break;
						}
					// Reached for Other: no crop is placed and the mode is left unchanged.
					default:
						{
							ret = false;
							isReset = false;
							break;
						}
				}
				if (ret == true)
				{
					// The active crop is reset to the first one before the mode switch, so a crop
					// number from the previous mode does not carry over.
					this.FishEyeCropNumber = 1;
					// 魚眼モードをセットする
					SetFishEyeDecodeMode(areaNo, receiveType, fishEyeDecodeModeType);

					// Refresh repaints immediately, and the call is followed by a 500 ms
					// Thread.Sleep that blocks the calling thread before KeepFishEyeCropInfo runs.
					this.Refresh();

					// 魚眼リセット動作
					Thread.Sleep(500);

					KeepFishEyeCropInfo(areaNo, isReset);
				}
			}
		}

		/// <summary>
		/// 試作15-016 　魚眼の切り出しサイズを設定する
		/// </summary>
		/// <param name="areaNo"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		private bool SetFishEyeCropSize(int areaNo, FishEyeDecodeModeType type)
		{
			APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropSize() areaNo=" + areaNo + ", decType=" + type);
			bool ret = false;

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				// The enum value is passed to the control as its integer value, so
				// FishEyeDecodeModeType's numeric values must match what SetFishEyeCropSizeAll
				// expects. The method returns false when the area has no video object.
				ret = axObj.SetFishEyeCropSizeAll((int)type);
			}
			return ret;
		}

		/// <summary>
		/// 試作15-016 魚眼画像の拡大描画エリアサイズを取得する(仕様⑦対応) MOD 20131222 試作15-0000037
		/// </summary>
		/// <param name="areaNo"></param>
		/// <returns></returns>
		public int GetFishEyeImageSize(int areaNo)
		{
			// Returns the decoded width only when both width and height are positive; otherwise it
			// returns 0. For example, a 1920x1080 decode gives 1920. Height is read only for the
			// log.
			int ret = 0;
			int width = -1;
			int height = -1;

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				width = axObj.FishEyeImageDecodeWidth;	// MOD 20130813 試作15-0000008 MAXr
				height = axObj.FishEyeImageDecodeHeight;// MOD 20130813 試作15-0000008 MAXr
				if (width > 0 && height > 0)
				{
					ret = width;
				}
			}
			APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeImageSize() areaNo=" + areaNo + ", width=" + width + ", height=" + height);
			return ret;
		}

		/// <summary>
		/// 魚眼の特殊設定1画面対応(仕様③対応) ADD 20131115 試作15-0000021
		/// </summary>
		/// <param name="areaNo"></param>
		/// <param name="cropNumber"></param>
		/// <returns></returns>
		private bool SetFishEyeCropPosRegistry(int areaNo, int cropNumber)
		{
			APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosRegistry() areaNo=" + areaNo + ", cropNo=" + cropNumber);

			// cropNumber is 1-based and indexes the stored X/Y/Z arrays, so crop 1 reads index 0.
			// Values below 1 return false. Stored data is keyed by the play state as an int
			// together with the area's camera ID, so each camera keeps separate positions per play
			// state.
			if (cropNumber >= 1)
			{
				FishEyeCropPosData data = FishEyeCropPosManager.Instance.GetCropPos((int)_playState, _area[areaNo].imageInfo.cameraID);
				if (data != null)
				{
					// 値があれば設定する
					double xRate = data.X[cropNumber - 1];
					double yRate = data.Y[cropNumber - 1];
					double zRate = data.Z[cropNumber - 1];
					// A stored triple of all zeros is treated as no entry, which lets the caller
					// fall back to the camera preset.
					if (xRate == 0 && yRate == 0 && zRate == 0)
					{
						// 登録情報が見つからないか値無しエラーの場合
						return false;
					}

					// The position is set before the zoom, and the zoom is attempted only if the
					// position succeeded. A false result can therefore mean the position was
					// already applied but the zoom was not.
					bool ret = false;

					// 魚眼切り抜き位置レシオ取得
					if (SetFishEyeCropPosRate(areaNo, cropNumber, xRate, yRate) == true)
					{
						// ズームレシオ取得
						if (SetFishEyeZoomRate(areaNo, cropNumber, zRate, false) == true)
						{
							ret = true;
						}
					}

					return ret;
				}
			}
			return false;
		}
		/// <summary>
		/// 魚眼の特殊設定1画面対応(仕様③対応) ADD 20131115 試作15-0000021
		/// </summary>
		/// <param name="areaNo"></param>
		/// <param name="presetNo"></param>
		/// <param name="cropNumber"></param>
		/// <returns></returns>
		private bool SetFishEyeCropPitchingPreset(int areaNo, int presetNo, int cropNumber)
		{
			bool ret = false;

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				// A null preset from the camera means false. Otherwise roll/pitch/yaw are sent and
				// then the zoom; the zoom is sent only if the angle call returned 0, and both must
				// return 0 for success.
				PresetInfo presetInfo = axObj.GetFishEyePresetInfo(presetNo);
				if (presetInfo != null)
				{
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPitchingPreset() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", rpyz=(" + presetInfo.Roll + ", " + presetInfo.Pitch + ", " + presetInfo.Yaw + ", " + presetInfo.Zoom + ")");
					// 座標とズームレシオを設定
					if (axObj.SetFishEyeCropPitching(cropNumber,
													 presetInfo.Roll,
													 presetInfo.Pitch,
													 presetInfo.Yaw) == 0 &&
						axObj.SetFishEyeZoomRatio(cropNumber,
												  presetInfo.Zoom) == 0)
					{
						ret = true;
					}
					else
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPitchingPreset() ★★★座標設定エラー");
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// パイプライン制御座標指定ON(仕様⑪対応) ADD 20131217 試作15-0000031
		/// </summary>
		/// <param name="areaNo"></param>
		/// <param name="cropNumber"></param>
		/// <param name="roll"></param>
		/// <param name="pitch"></param>
		/// <param name="yaw"></param>
		/// <returns></returns>
		private bool SetFishEyeCropPitchingPTZ(int areaNo, int cropNumber, double roll, double pitch, double yaw)
		{
			// Sets only the roll/pitch/yaw angles of one crop; the zoom is left as it is. A return
			// value of 0 from the control counts as success.
			bool ret = false;

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPitchingPTZ() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", rpy=(" + roll + ", " + pitch + ", " + yaw + ")");
				if (axObj.SetFishEyeCropPitching(cropNumber,
												 roll,
												 pitch,
												 yaw) == 0)
				{
					ret = true;
				}
				else
				{
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPitchingPTZ() ★★★座標設定エラー");
				}
			}
			return ret;
		}

		/// <summary>
		/// 魚眼の切り出し座標の設定を行う
		/// </summary>
		/// <param name="areaNo"></param>
		/// <param name="cropNumber"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private bool SetFishEyeCropPos(int areaNo, int cropNumber, int x, int y)
		{
			bool ret = false;

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				// The view size must be positive because ChangeCropPos converts the caller's
				// coordinates using it. The final argument 1 passed to SetFishEyeCropPos differs
				// from the 0 used by the other setters; the logs label these as "position on the
				// cropped image" and "position on the fish-eye image".
				int viewWidth = axObj.ViewWidth;					// 現ソースかつ現在の表示枠サイズによって変わる実数値
				int viewHeight = axObj.ViewHeight;					// 現ソースかつ現在の表示枠サイズによって変わる実数値
				if (viewWidth > 0 &&  viewHeight > 0)
				{
					Point point = ChangeCropPos(cropNumber, x, y, viewWidth, viewHeight);
					x = point.X;
					y = point.Y;
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPos() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + x + ", " + y + "), view=(" + viewWidth + ", " + viewHeight + "), mode=切り出し画像上指定");
					if (axObj.SetFishEyeCropPos(cropNumber,
												x,
												y,
												1) == 0)
					{
						ret = true;
					}
					else
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPos() ★★★座標設定エラー");
					}
				}
				else
				{
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPos() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
				}
			}
			return ret;
		}
		/// <summary>
		/// 魚眼の切り出し座標の初期値をセットする。
		/// </summary>
		/// <param name="areaNo"></param>
		/// <param name="presetNo"></param>
		/// <param name="cropNumber"></param>
		/// <returns></returns>
		private bool SetFishEyeCropPosDefault(int areaNo, int presetNo, int cropNumber)
		{
			bool ret = false;

			// Preset numbers outside 1..4 return false without touching the control.
			if (presetNo >= 1 && presetNo <= 4)
			{
				// 表示エリアのVideoActiveXオブジェクトを取得する
				IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
				if (axObj != null)
				{
					int x = 0;
					int y = 0;
					double zoom = 0.0;

					int viewWidth = axObj.ViewWidth;					// 現ソースかつ現在の表示枠サイズによって変わる実数値
					int viewHeight = axObj.ViewHeight;					// 現ソースかつ現在の表示枠サイズによって変わる実数値
					if (viewWidth > 0 &&  viewHeight > 0)
					{
						// Each default is a fixed fraction of the view at zoom 1.0, computed with
						// integer division. For a 1920x1080 view: preset 1 is (960,270), preset 2
						// is (1320,540), preset 3 is (960,810) and preset 4 is (600,540). Presets
						// 2 and 4 sit symmetrically at 11/16 and 5/16 of the width.
						switch (presetNo)
						{
							case 1:
								x = viewWidth / 2;
								y = viewHeight / 4;
								zoom = 1.0;
								break;
							case 2:
								// 20140514 試作15-0000071 試験ラボ26795 サイズは画面の3/16大きいので位置も3/16を足して調整してあげる。
								x = viewWidth * 11 / 16;
								y = viewHeight / 2;
								zoom = 1.0;
								break;
							case 3:
								x = viewWidth / 2;
								y = viewHeight * 3 / 4;
								zoom = 1.0;
								break;
							case 4: //20140514 試作15-0000071 試験ラボ26795
								x = viewWidth * 5 / 16;
								y = viewHeight / 2;
								zoom = 1.0;
								break;
						}

						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosDefault() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xyz=(" + x + ", " + y + ", " + zoom + "), view=(" + viewWidth + ", " + viewHeight + "), mode=魚眼上指定"); // 20140427 試験ラボ 26744
						if (axObj.SetFishEyeCropPos(cropNumber,
													x,
													y,
													0) == 0 &&
							axObj.SetFishEyeZoomRatio(cropNumber,
													  zoom) == 0)
						{
							// Reached only when both calls return 0; the zoom is not attempted if
							// the position call fails.
							ret = true;
						}
						else
						{
							APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosDefault() ★★★座標設定エラー");
						}
					}
					else
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosDefault() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")"); // MOD 20140427 試験ラボ 26744
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// 魚眼の切り出し座標の設定を行う
		/// </summary>
		/// <param name="areaNo"></param>
		/// <param name="cropNumber"></param>
		/// <param name="xRate"></param>
		/// <param name="yRate"></param>
		/// <returns></returns>
		private bool SetFishEyeCropPosRate(int areaNo, int cropNumber, double xRate, double yRate)
		{
			bool ret = false;

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				int viewWidth = axObj.ViewWidth;					// 現ソースかつ現在の表示枠サイズによって変わる実数値
				int viewHeight = axObj.ViewHeight;					// 現ソースかつ現在の表示枠サイズによって変わる実数値
				if (viewWidth > 0 &&  viewHeight > 0)
				{
					// Ratios are fractions of the current view, truncated to int. For example,
					// xRate 0.5 on a 1920-wide view gives 960. This is the inverse of
					// GetFishEyeCropPosRate, so positions saved as ratios survive a change of view
					// size.
					int x = (int)(xRate * viewWidth);
					int y = (int)(yRate * viewHeight);
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosRate() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + x + ", " + y + "), view=(" + viewWidth + ", " + viewHeight + "), mode=魚眼上指定");

					if (axObj.SetFishEyeCropPos(cropNumber,
												x,
												y,
												0) == 0)
					{
						ret = true;
					}
					else
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosRate() ★★★座標設定エラー");
					}
				}
				else
				{
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosRate() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
				}
			}
			return ret;
		}

		/// <summary>
		/// イベント制御からの拡大座標計算用
		/// </summary>
		/// <param name="areaNo"></param>
		/// <param name="cropNumber"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		public bool SetFishEyeCropPosFishEyeControl(int areaNo, int cropNumber, int x, int y, int width, int height)
		{
			bool ret = false;

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				int viewWidth = axObj.ViewWidth;					// 現ソースかつ現在の表示枠サイズによって変わる実数値
				int viewHeight = axObj.ViewHeight;					// 現ソースかつ現在の表示枠サイズによって変わる実数値
				int fishEyeWidth = axObj.FishEyeImageDecodeWidth;	// MOD 20130813 試作15-0000008 MAXr
				int fishEyeHeight = axObj.FishEyeImageDecodeHeight;	// MOD 20130813 試作15-0000008 MAXr
				if (viewWidth > 0 &&  viewHeight > 0 && fishEyeWidth > 0 && fishEyeHeight > 0)
				{
					// The caller's x/y are in a width×height drawing scaled from a square the
					// height of the decoded image. divHos is the side margin of the decoded frame
					// outside that square, rescaled to the drawing. For example, with decode
					// 1920x1080 and a 480x480 drawing, divHos is (1920-1080)/2 = 420, which
					// becomes 420*480/1080 = 186.
					int divHos = (fishEyeWidth - fishEyeHeight) / 2;	// 黒布部中央線のマイナスオフセット座標
					divHos = (divHos * width) / fishEyeHeight;			// 描画場で黒帯幅(taikaku枠からはみよう)

					// 座標を算出する
					int newX = x + divHos;
					// Adding the margin on both sides widens the drawing to the full frame width.
					// Continuing the example, x=240 gives newX 426 and a width of 852. With a
					// 1920x1080 view, cameraX = 426*1920/852 = 960 and cameraY = 240*1080/480 =
					// 540, so the drawing centre maps to the view centre.
					int taikakuWidth = width + divHos * 2;
					//世界座標比率これだけでできたわ！！！
					int cameraX = (newX * viewWidth) / taikakuWidth;
					int cameraY = (y * viewHeight) / height;
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosFishEyeControl() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + cameraX + ", " + cameraY + "), view=(" + viewWidth + ", " + viewHeight + "), fishEye=(" + fishEyeWidth + ", " + fishEyeHeight + "), mode=魚眼上指定");

					if (axObj.SetFishEyeCropPos(cropNumber,
												cameraX,
												cameraY,
												0) == 0)
					{
						ret = true;
					}
					else
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosFishEyeControl() ★★★座標設定エラー");
					}
				}
				else
				{
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosFishEyeControl() ★★★描画サイズor魚眼サイズ取得エラー view=(" + viewWidth + ", " + viewHeight + "), fishEye=(" + fishEyeWidth + ", " + fishEyeHeight + ")");
				}
			}
			return ret;
		}
		/// <summary>
		/// （ActiveXより得られた値の評価について）
		///  イニシャライズ実行前（VideoPlay実行前）に２週以上実行した場合、実行すると描画に使用した場所が記録されるため、
		///  座標値は、４方に１８％の空白が空いた座標値を描画前にストアしたあとに取得された値が返却される。
		///  このためチェック評価では、４方の１８％までは範囲内として扱う。また、倍率についても１６倍を目安にやっていく。
		///  また、本メソッドは4画切り出しで有効となる。
		/// </summary>
		/// <param name="cropNumber"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private bool GetFishEyeCropPosCommon(int areaNo, int cropNumber, out int x, out int y, out double z, out int viewWidth, out int viewHeight, out int fishEyeWidth, out int fishEyeHeight)
		{
			// All outputs start at -1 so callers see a recognisable value when the area has no
			// video object. The control reports an unreadable position as -9999.
			bool ret = false;
			x = -1;
			y = -1;
			z = -1;
			viewWidth = -1;
			viewHeight = -1;
			fishEyeWidth = -1;
			fishEyeHeight = -1;

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				x = axObj.GetFishEyeCropPos(cropNumber, 0, 0);
				y = axObj.GetFishEyeCropPos(cropNumber, 1, 0);
				z = axObj.GetFishEyeZoomRatio(cropNumber);
				viewWidth = axObj.ViewWidth;
				viewHeight = axObj.ViewHeight;
				fishEyeWidth = axObj.FishEyeImageDecodeWidth;
				fishEyeHeight = axObj.FishEyeImageDecodeHeight;
				// Once the reads are valid the result is true even when the values are out of
				// range. x is clamped to 0..viewWidth, y to 0..viewHeight and the zoom to 1..16.
				if (x != -9999 && y != -9999 && viewWidth > 0 && viewHeight > 0 && fishEyeWidth > 0 && fishEyeHeight > 0)
				{
					ret = true;
					bool isOkX = true;
					bool isOkY = true;
					bool isOkZ = true;
					bool isNgRate = true;
					if (x < 0)
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 x=" + x);
						// A coordinate more than 18% of the view size outside the range clears
						// isNgRate; a false value means "beyond the allowed margin". For example,
						// on a 1920 view, x=-300 is 15.6% and stays within the margin, while
						// x=-400 is 20.8% and does not.
						if (Math.Abs((double)x / (double)viewWidth) > 0.18)
						{
							// ここへ来た場合は完全に計算間違いをしており範囲外すぎる数値を取得した
							isNgRate = false;
						}
						x = 0;
						isOkX = false;
					}
					if (x > viewWidth)
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 x=" + x);
						if (Math.Abs((double)(x - viewWidth) / (double)viewWidth) > 0.18)
						{
							// ここへ来た場合は完全に計算間違いをしており範囲外すぎる数値を取得した
							isNgRate = false;
						}
						x = viewWidth;
						isOkX = false;
					}
					if (y < 0)
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 y=" + y);
						if (Math.Abs((double)y / (double)viewHeight) > 0.18)
						{
							// ここへ来た場合は完全に計算間違いをしており範囲外すぎる数値を取得した
							isNgRate = false;
						}
						y = 0;
						isOkY = false;
					}
					if (y > viewHeight)
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 y=" + y);
						if (Math.Abs((double)(y - viewHeight) / (double)viewHeight) > 0.18)
						{
							// ここへ来た場合は完全に計算間違いをしており範囲外すぎる数値を取得した
							isNgRate = false;
						}
						y = viewHeight;
						isOkY = false;
					}
					if (z < 1)
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 z=" + z);
						z = 1;
						isOkZ = false;
					}
					if (z > 16)
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 z=" + z);
						z = 16;
						isOkZ = false;
					}
					// The clamped values are written back to the control only when both x and y
					// were out of range, or any coordinate was beyond the 18% margin, or the zoom
					// was out of range. A single axis slightly out of range is clamped in the
					// outputs but not written back.
					if ((isOkX == false && isOkY == false) || isNgRate == false || isOkZ == false)
					{
						APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の為再設定 xyz=(" + x + ", " + y + ", " + z + "), mode=魚眼上指定");
						// The return values of these two setters are ignored, so ret stays true
						// even if the rewrite fails.
						axObj.SetFishEyeCropPos(cropNumber, x, y, 0);
						axObj.SetFishEyeZoomRatio(cropNumber, z);
					}
				}
				else
				{
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★★★座標or描画or魚眼サイズ取得エラー");
				}
			}
			// Logged in every case, including when the area has no video object and all outputs
			// are still -1.
			APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xyz=(" + x + ", " + y + ", " + z + "), view=(" + viewWidth + ", " + viewHeight + "), fishEye=(" + fishEyeWidth + ", " + fishEyeHeight + ")");
			return ret;
		}
		/// <summary>
		/// 切り出し時サイズも含めた魚眼事故対応(仕様④対応) 20140116 試作15-0000042
		/// </summary>
		/// <param name="cropNumber"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public bool GetFishEyeCropPosFishEyeControl(int areaNo, int cropNumber, int width, int height, out int x, out int y)
		{
			int cropX = -1;
			int cropY = -1;
			double cropZ = -1;
			int cameraViewWidth = -1;
			int cameraViewHeight = -1;
			int fishEyeWidth = -1;
			int fishEyeHeight = -1;
			x = -1;
			y = -1;

			bool ret = GetFishEyeCropPosCommon(areaNo, cropNumber, out cropX, out cropY, out cropZ, out cameraViewWidth, out cameraViewHeight, out fishEyeWidth, out fishEyeHeight);
			if (ret == true)
			{
				// Reverses SetFishEyeCropPosFishEyeControl. View coordinates are scaled to decode
				// pixels, the side margin (unscaled here, since the values are already in decode
				// pixels) is removed, x is clamped to 0..fishEyeHeight, and both values are scaled
				// to the drawing. For example, view (960,540) with view and decode both 1920x1080
				// gives (960,540), then x 540, then (240,240) in a 480x480 drawing. y is not
				// clamped.
				x = (cropX * fishEyeWidth) / cameraViewWidth;
				y = (cropY * fishEyeHeight) / cameraViewHeight;

				int divHos = (fishEyeWidth - fishEyeHeight) / 2; // 横幅で847マイナスして、左のオフセットをなくす
				x = x - divHos;
				if (x > fishEyeHeight)
				{
					x = fishEyeHeight;
				}
				else if (x < 0)
				{
					x = 0;
				}
				x = (x * width) / fishEyeHeight;
				y = (y * height) / fishEyeHeight;
			}
			return ret;
		}

		/// <summary>
		/// 魚眼の切り抜き位置レシオ取得
		/// </summary>
		/// <param name="cropNumber"></param>
		/// <param name="xRate"></param>
		/// <param name="yRate"></param>
		/// <returns></returns>
		private bool GetFishEyeCropPosRate(int areaNo, int cropNumber, out double xRate, out double yRate, out double zoom)
		{
			int cropX = -1;
			int cropY = -1;
			double cropZ = -1;
			int cameraViewWidth = -1;
			int cameraViewHeight = -1;
			int fishEyeWidth = -1;
			int fishEyeHeight = -1;
			xRate = -1;
			yRate = -1;
			zoom = -1;

			bool ret = GetFishEyeCropPosCommon(areaNo, cropNumber, out cropX, out cropY, out cropZ, out cameraViewWidth, out cameraViewHeight, out fishEyeWidth, out fishEyeHeight);
			if (ret == true)
			{
				// Produces ratios of the view size in the same form that SetFishEyeCropPosRate
				// takes. For example, 960 on a 1920 view gives 0.5. The zoom is passed through
				// after clamping to 1..16.
				xRate = (double)cropX / (double)cameraViewWidth;
				yRate = (double)cropY / (double)cameraViewHeight;
				zoom = cropZ;
			}
			return ret;
		}

		/// <summary>
		/// 魚眼のピッチングを取得する
		/// </summary>
		/// <param name="cropNumber"></param>
		/// <param name="roll"></param>
		/// <param name="pitch"></param>
		/// <param name="yaw"></param>
		/// <param name="fishEyeInstallationStyle">動画像の歪み補正を行うカメラの取り付け(0.カメラ回転, 1.180度ビュー, 2.壁面対に)を取得する</param>
		/// <returns></returns>
		private bool GetFishEyeCropPitching(int areaNo, int cropNumber, out double roll, out double pitch, out double yaw, out int fishEyeInstallationStyle)
		{
			bool ret = false;
			roll = 0;
			pitch = 0;
			yaw = 0;
			fishEyeInstallationStyle = 0;

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				// Indices 0, 1 and 2 select roll, pitch and yaw. A -9999 in any of them gives
				// false, but the angles and the installation style are still returned as read.
				roll = axObj.GetFishEyeCropPitching(cropNumber, 0);
				pitch = axObj.GetFishEyeCropPitching(cropNumber, 1);
				yaw = axObj.GetFishEyeCropPitching(cropNumber, 2);
				fishEyeInstallationStyle = axObj.FishEyeInstallationStyle;

				APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPitching() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", rpy=(" + roll + ", " + pitch + ", " + yaw + "), FishEyeInstallationStyle=" + fishEyeInstallationStyle); // 20121108 試作15-00025 ログ ADD 
				if (roll != -9999 && pitch != -9999 && yaw != -9999)
				{
					ret = true;
				}
				else
				{
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPitching() ★★★ピッチング情報取得エラー");
				}
			}
			return ret;
		}

		/// <summary>
		/// 魚眼モードを取得する
		/// </summary>
		/// <param name="receiveType"></param>
		/// <param name="decodeType"></param>
		/// <returns></returns>
		public bool GetFishEyeMode(int areaNo, out FishEyeReceiveModeType receiveType, out FishEyeDecodeModeType decodeType)
		{
			receiveType = FishEyeReceiveModeType.Other;
			decodeType = FishEyeDecodeModeType.Other;
			bool ret = false;

			// Any exception from the control is caught, and both modes are reported as Other with
			// false. Callers such as OperatesCameraFishEyeDecodeMode then make no change.
			try
			{
				string receiveText = "";
				string decodeText = "";

				// 表示エリアのVideoActiveXオブジェクトを取得する
				IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
				if (axObj != null)
				{
					// Receive values 1 to 6 all map to a single crop, 7 to four crops, and 9 and
					// 10 to the two panorama types. Value 8 and any unlisted value map to Other.
					switch (axObj.FishEyeReceiveMode)
					{
						case 0:			// 魚眼
							receiveType = FishEyeReceiveModeType.FishEye;
							receiveText = "魚眼";
							break;
						case 1:
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:			// 1画PTZ
							receiveType = FishEyeReceiveModeType.FishEyeCrop1;
							receiveText = "1画PTZ";
							break;
						case 7:			// 4画PTZ
							receiveType = FishEyeReceiveModeType.FishEyeCrop4;
							receiveText = "4画PTZ";
							break;
						case 9:			// パノラマ
							receiveType = FishEyeReceiveModeType.Panorama;
							receiveText = "パノラマ";
							break;
						case 10:		// Wパノラマ
							receiveType = FishEyeReceiveModeType.PanoramaW;
							receiveText = "Wパノラマ";
							break;
						default:
							receiveType = FishEyeReceiveModeType.Other;
							receiveText = "その他";
							break;
					}

					// 受信した画像の展開モードを取得する
					switch (axObj.FishEyeDecodeMode)
					{
						case 0:			// 魚眼
							decodeType = FishEyeDecodeModeType.FishEye;
							decodeText = "魚眼";
							break;
						case 1:
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:			// 1画PTZ
							decodeType = FishEyeDecodeModeType.FishEyeCrop1;
							decodeText = "1画PTZ(歪補正)";
							break;
						case 7:			// 4画PTZ
							decodeType = FishEyeDecodeModeType.FishEyeCrop4;
							decodeText = "4画PTZ(歪補正)";
							break;
						default:
							decodeType = FishEyeDecodeModeType.Other;
							decodeText = "その他";
							break;
					}
					ret = true;
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeMode() areaNo=" + areaNo + ", rcv=" + receiveText + ", decode=" + decodeText + ", cropNo=" + _fishEyeCropNumber); // 20121108 試作15-0000025 ログ ADD 
				}
				else
				{
					APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeMode() areaNo=" + areaNo + ", ★ActiveXが見つからない為その他とする"); // 20121108 試作15-0000025 ログ ADD 
					receiveType = FishEyeReceiveModeType.Other;
					decodeType = FishEyeDecodeModeType.Other;
					ret = false;
				}
			}
			catch
			{
				APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeMode() areaNo=" + areaNo + ", ★ActiveXエラーが発生した為その他とする"); // 20121108 試作15-0000025 ログ ADD 
				receiveType = FishEyeReceiveModeType.Other;
				decodeType = FishEyeDecodeModeType.Other;
				ret = false;
			}
			return ret;
		}
		#endregion 魚眼制御メソッド

		#region 枠表示制御メソッド
		/// <summary>
		/// 4PTZ枠の枠表示を行う
		/// </summary>
		/// <param name="areaNo"></param>
		public void Draw4PtzFrame(int areaNo)
		{
			APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "Draw4PtzFrame areaNo=" + areaNo.ToString());

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				bool drawFrameFlg = false;

				// ドットバイドット時は表示数が親画面の分割数より少ない場合のみ枠表示する
				if (_dotBydot != 1 ||
					ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") < _parentimageCount)
				{
					// 枠表示フラグONのとき
					if (_selectFrame == true && _selectFrameDisp == 1 && _selectPositon == areaNo)
					{
						// Crop number 0 is promoted to 1 so the control is always given a real
						// crop to outline.
						if (_fishEyeCropNumber == 0)
						{
							_fishEyeCropNumber = 1;
						}
						drawFrameFlg = true;
					}
				}
				// Always called when the object exists; a false flag tells the control not to show
				// the frame, so a previously drawn frame follows the current state.
				axObj.Draw4PtzFrame(_fishEyeCropNumber, drawFrameFlg, false);
			}
		}

		/// <summary>
		/// 指定したエリアのエリア枠表示を削除する
		/// </summary>
		/// <param name="areaNo"></param>
		private void Delete4PtzFrame(int areaNo)
		{
			APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "Delete4PtzFrame areaNo=" + areaNo.ToString());

			// 表示エリアのVideoActiveXオブジェクトを取得する
			IVideoActiveX axObj = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (axObj != null)
			{
				// Delegates entirely to the control; nothing happens when the area has no video
				// object.
				axObj.Delete4PtzFrame();
			}
		}
		#endregion 枠表示制御メソッド
		#endregion 魚眼ルーチン区画
	}
}
