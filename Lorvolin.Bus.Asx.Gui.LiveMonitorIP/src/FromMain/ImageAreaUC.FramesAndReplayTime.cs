/*
 * Draws selection frames on the image area, trims panel sizes to 16:9, and keeps the selected
 * panel and the replay time in step with the current multi-screen layout. GetScreenCount turns a
 * panel count plus an AreaModeType into a numeric layout code, and _screenComponent.GetAreaNo
 * turns that code into the list of area positions the layout shows. AdjustsSelectFramePosition
 * uses that list to pull _selectPositon back into the layout, and raises SelectAreaChanging and
 * SelectAreaChanged around the move. AcquiresReplayTime walks a per-mode position list and returns
 * the first frame time it can read, converted to the equipment's time zone. _areaMode, _imageCount
 * and _selectPositon are the state these methods share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using APLog = Lorvolin.Bus.Asx.FW.APLogLib.APLog;
using ConstantManager = Lorvolin.Bus.Asx.FW.Common.ConstantManager;
using AsDateTime = Lorvolin.Bus.Asx.FW.DateLib.AsDateTime;
using IVideoActiveX = Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX;
using EquipmentModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 画像表示エリア
    /// </summary>
	public partial class ImageAreaUC : UserControl
	{
        /// <summary>
        /// 表示エリアの枠線を描画する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="lineWidth"></param>
        /// <param name="lineColor"></param>
		private void DrawFrame(int x, int y, int width, int height, int lineWidth, uint lineColor)
		{ 
			// Draws one rectangular outline just around the area (x, y, width, height) with a pen
			// lineWidth pixels wide, straight onto the control surface.
			APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DrawFaram()");

            Rectangle Rect = new Rectangle();

			// The top-left corner moves out by half the line width so that the stroke, which is
			// centred on the rectangle edge, falls around the area. For example, x = 10 with
			// lineWidth 4 gives Rect.X = 8; with lineWidth 3, integer division gives 1, and the
			// extra -1 makes Rect.X = 8 as well.
			if (lineWidth % 2 == 0)
			{
				// 枠線の幅が偶数の時
				Rect.X = x - (lineWidth / 2);
				Rect.Y = y - (lineWidth / 2);
			}
			else
			{

				// 枠線の幅が奇数の時
				Rect.X = x - (lineWidth / 2) - 1;
				Rect.Y = y - (lineWidth / 2) - 1;
			}
			// The size grows by the full line width so the outline reaches past both opposite
			// edges; width 100 with lineWidth 4 gives 104.
			Rect.Width = width + lineWidth;
			Rect.Height = height + lineWidth;

            // CreateGraphics paints directly on the control as it is now; the drawing is not kept
            // and is lost on the control's next repaint.
            Graphics gSubImage = CreateGraphics();
            // lineColor is cast to a signed int and read as ARGB, so its top byte is alpha; for
            // example 0xFFFF0000 gives opaque red.
            Pen pen = new Pen(Color.FromArgb((int)lineColor), lineWidth);

            gSubImage.DrawRectangle(pen, Rect);
            // The pen and the Graphics are created on every call, so both are disposed here before
            // returning.
            pen.Dispose();
            gSubImage.Dispose();

            pen = null;
            Rect = Rectangle.Empty;
		}

        /// <summary>
        /// Draws one edge of a frame around the area. By the coordinates, side 0 is the top, 1 the
        /// bottom, 2 the left and 3 the right; any other value leaves both points at the origin and
        /// draws a zero-length line there. Horizontal edges run lineWidth past each end so they
        /// cover the corners where they meet the vertical edges.
        /// </summary>
        private void DrawAroundFrame(int x, int y, int width, int height, int lineWidth, uint lineColor, int side)
		{
			APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DrawAroundFrame()");

            Point lineStart = new Point();
            Point lineEnd = new Point();

            switch (side)
			{
				case 0:
					// Top edge, centred half a line width above y. With x = 10, y = 20, width 100
					// and lineWidth 4, the line runs from (6, 18) to (114, 18), so the stroke
					// covers rows 16 to 20.
					lineStart.X = x - lineWidth;
					lineStart.Y = y - (lineWidth / 2);
					lineEnd.X = x + width + lineWidth;
					lineEnd.Y = y - (lineWidth / 2);
					break;
				case 1:
					// Bottom edge, centred half a line width below y + height, spanning the same
					// extended x range as the top edge.
					lineStart.X = x - lineWidth;
					lineStart.Y = y + height + (lineWidth / 2);
					lineEnd.X = x + width + lineWidth;
					lineEnd.Y = y + height + (lineWidth / 2);
					break;
				case 2:
				case 3:
					// The vertical edges are centred half a line width outside the left or right
					// side, and extend lineWidth past the top and bottom.
					if (side == 2)
					{
                        lineStart.X = x - (lineWidth / 2);
                        lineStart.Y = y - lineWidth;
                        lineEnd.X = x - (lineWidth / 2);
                        lineEnd.Y = y + height + lineWidth;
					}
					else
					{
                        lineStart.X = x + width + (lineWidth / 2);
                        lineStart.Y = y - lineWidth;
                        lineEnd.X = x + width + (lineWidth / 2);
                        lineEnd.Y = y + height + lineWidth;
					}
					break;
			}

            // As in DrawFrame, a throwaway Graphics and Pen are created for this single line and
            // disposed right after drawing.
            Graphics gSubImage = CreateGraphics();
            Pen pen = new Pen(Color.FromArgb((int)lineColor), lineWidth);
			
            gSubImage.DrawLine(pen, lineStart, lineEnd);
            pen.Dispose();
            gSubImage.Dispose();

            pen = null;
            lineStart = Point.Empty;
            lineEnd = Point.Empty;
		}

        /// <summary>
        /// 表示サイズを16：9の比率に合わせる計算
        /// </summary>
        /// <param name="inX">入力 幅</param>
        /// <param name="inY">入力 高さ</param>
        /// <param name="outX">出力 幅</param>
        /// <param name="outY">出力 高さ</param>
        private bool CalculateRatioOfThreeFour(int inX, int inY, ref int outX, ref int outY)
		{
			// Picks the output size from three cases: dot-by-dot keeps the input size, clip mode
			// trims it to 16:9, and every other case passes it through. It returns false only when
			// an exception is thrown.
			APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CalculateRatioOfThreeFour()");
			try
			{
				// Dot-by-dot applies only when the configured DotByDot_PanelNumber is at least
				// _parentimageCount. For example, a setting of 4 covers 1 to 4 panels but not 9.
				if (_dotBydot == 1 && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= _parentimageCount)
				{
					// ドットバイドットの場合
					outX = inX;
					outY = inY;
				}
                //↓↓----- CI-CD-013_2 切り出し処理
                else if (_imageDisplayMethod == 1 && CroppingComponent.Instance.CroppingMode == -1)
                //↑↑----- CI-CD-013_2 切り出し処理
                {
					// 通常でフルのイメージタイプがクリップの場合
					if ((inX * 1000 / 16) > (inY * 1000 / 9))
					{
						// The area is wider than 16:9, so the height is rounded down to a multiple
						// of 9 and the width is derived from it. For example, 1920x1000 compares
						// 120000 > 111111, then 1000 / 9 * 9 = 999 and 999 * 16 / 9 = 1776.
						outY = (inY / 9) * 9;
						outX = (outY * 16) / 9;
					}
					else
					{
						// The area is 16:9 or taller, so the width is rounded down to a multiple
						// of 16. For example, 1000x1000 gives outX 992 and outY 992 * 9 / 16 =
						// 558.
						outX = (inX / 16) * 16;
						outY = (outX * 9) / 16;
                    }
				}
				else
				{
					// 上記以外の場合
					outX = inX;
					// Cropping active, another display method, or dot-by-dot not applying: the
					// size passes through unchanged.
					outY = inY;
				}
				APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "◎◎◎CalculateRatioOfThreeFour() width:" + inX.ToString("d") + "→" + outX.ToString("d") + ", height:" + inY.ToString("d") + "→" + outY.ToString("d"));
				// Callers only get false when an exception is thrown; all three branches succeed
				// otherwise.
				return true;
			}
			catch
			{
				// Any exception from the config lookup or CroppingComponent ends here. outX and
				// outY keep whatever they held before the throw, and the caller sees false.
				APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CalculateRatioOfThreeFour()　ERROR 0割り発生");
				return false;
			}
		}


        #region 公開メソッド
		/// <summary>
        /// 映像のスクリーン数取得処理
		/// </summary>
        public static int GetScreenCount(int screenCount, AreaModeType areaModeIP)
        {
			// Encodes a panel count plus layout mode as count*100 + variant, which is the key
			// _screenComponent.GetAreaNo expects. For example, 4 with FourCMode gives 403. The
			// plain modes FourMode, SixMode and NineMode keep their bare count, and NineEtcMode
			// gives 999.
			if (screenCount == 2)
			{
				if (areaModeIP == AreaModeType.TwoAMode)
					screenCount = 201;
				else if (areaModeIP == AreaModeType.TwoBMode) // 2,3画面
					screenCount = 202;
			}
			else if (screenCount == 3)
			{
				if (areaModeIP == AreaModeType.ThreeAMode) // 3,2画面
					screenCount = 301;
				else if (areaModeIP == AreaModeType.ThreeBMode)
					screenCount = 302;
				else if (areaModeIP == AreaModeType.ThreeCMode) // 3,4画面
					screenCount = 303;
			}
			else if (screenCount == 4)
			{
				if (areaModeIP == AreaModeType.FourMode)
					screenCount = 4;
				else if (areaModeIP == AreaModeType.FourAMode)  // 4,3画面
					screenCount = 401;
				else if (areaModeIP == AreaModeType.FourBMode)  // 4,4画面
					screenCount = 402;
				else if (areaModeIP == AreaModeType.FourCMode)  // 4,4画面
					screenCount = 403;
				else if (areaModeIP == AreaModeType.FourDMode)  // 4,4画面
					screenCount = 404;
				else if (areaModeIP == AreaModeType.FourEMode)  // 4,4画面
					screenCount = 405;
			}
			else if (screenCount == 6)
			{
				// These are separate ifs rather than else-ifs, but areaModeIP holds a single
				// value, so at most one of them assigns.
				if (areaModeIP == AreaModeType.SixAMode)    // 6,2画面
					screenCount = 601;
				if (areaModeIP == AreaModeType.SixCMode)    // 6,6画面
					screenCount = 603;
				if (areaModeIP == AreaModeType.SixBMode)    // 6,5画面
					screenCount = 602;
				if (areaModeIP == AreaModeType.SixMode)     // 6画面
					screenCount = 6;
			}
			else if (screenCount == 7)
			{
				if (areaModeIP == AreaModeType.SevenAMode)
					screenCount = 701;
			}
			else if (screenCount == 9)
			{
				if (areaModeIP == AreaModeType.NineMode)
					screenCount = 9;
				if (areaModeIP == AreaModeType.NineEtcMode)
					screenCount = 999;
			}

            // A count or mode with no match comes back unchanged. For example, 5, 8 or 16, or 2
            // paired with FourMode, is returned as is.
            return screenCount;
        }

		/// <summary>
        /// 画面追加の際の追加分の選択枠表示位置調整処理
		/// </summary>
        private void AdjustsSelectFramePosition()
        {
            // Moves _selectPositon back inside the current layout when it points to an area the
            // layout no longer shows. Events and ASR500 standby switching fire only if the
            // position actually changes.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AdjustsSelectFaramPosition()");
            int oldSelectPosition, newSelectPosition;
            oldSelectPosition = newSelectPosition = _selectPositon;
            int imageCount = _imageCount;
            // _imageCount must agree with _areaMode; otherwise the code, and so the area list,
            // belongs to a different layout.
            imageCount = GetScreenCount(imageCount, _areaMode);
            // The cases below index areaNumber up to the layout's panel count minus one, so
            // GetAreaNo must return at least that many entries. The list is fetched even for modes
            // that only test fixed numbers.
            int[] areaNumber = _screenComponent.GetAreaNo(imageCount);

            switch (_areaMode)
            {
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    // Both the else and the trailing break leave the switch. The position is kept
                    // when it is in the list; otherwise it moves to the first listed area.
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1])
                        newSelectPosition = areaNumber[0];
                    else
                        break;
                    break;
                case AreaModeType.FourAMode:
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1] && _selectPositon != areaNumber[2] && _selectPositon != areaNumber[3])
                        newSelectPosition = areaNumber[0];
                    else
                        break;
                    break;
                case AreaModeType.FourBMode:
                    // FourB, FourC and FourD test fixed positions instead of the area list. An
                    // outside position jumps to the first of the four, for example 2 here.
                    if (_selectPositon != 2 && _selectPositon != 3 && _selectPositon != 10 && _selectPositon != 11)
                        newSelectPosition = 2;
                    else
                        break;
                    break;
                case AreaModeType.FourCMode:
                    if (_selectPositon != 16 && _selectPositon != 17 && _selectPositon != 24 && _selectPositon != 25)
                        newSelectPosition = 16;
                    else
                        break;
                    break;
                case AreaModeType.FourDMode:
                    if (_selectPositon != 18 && _selectPositon != 19 && _selectPositon != 26 && _selectPositon != 27)
                        newSelectPosition = 18;
                    else
                        break;
                    break;
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                    // Unlike most list-based cases, FourMode, FourEMode and FiveMode reset an
                    // outside position to 0, not to areaNumber[0].
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1] && _selectPositon != areaNumber[2] && _selectPositon != areaNumber[3])
                        newSelectPosition = 0;
                    else
                        break;
                    break;
                case AreaModeType.FiveMode:
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1] && _selectPositon != areaNumber[2] && _selectPositon != areaNumber[3] && _selectPositon != areaNumber[4])
                        newSelectPosition = 0;
                    else
                        break;
                    break;
                case AreaModeType.FiveAMode:
                    if (_selectPositon != 0 && _selectPositon != 1 && _selectPositon != 2 && _selectPositon != 3 && _selectPositon != 4)
                        newSelectPosition = 0;
                    else
                        break;
                    break;
                case AreaModeType.SixAMode:
                    if (_selectPositon != 0 && _selectPositon != 1 && _selectPositon != 8 && _selectPositon != 9 && _selectPositon != 16 && _selectPositon != 17)
                        newSelectPosition = 0;
                    else
                        break;
                    break;
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1] && _selectPositon != areaNumber[2] && _selectPositon != areaNumber[3] && _selectPositon != areaNumber[4] && _selectPositon != areaNumber[5])
                        newSelectPosition = areaNumber[0];
                    else
                        break;
                    break;
                case AreaModeType.EightAMode:
                    // The Eight and ThirteenA/B cases list the positions to leave rather than the
                    // ones to keep. Each list is exactly what AcquiresReplayTime's fixed array for
                    // the same mode leaves out of 0 to 15; for example, EightBMode's array
                    // {0,3,7,11,12,13,14,15} leaves out 1,2,4,5,6,8,9,10.
                    if (_selectPositon == 8 || _selectPositon == 9 || _selectPositon == 10 || _selectPositon == 11 || _selectPositon == 12 || _selectPositon == 13 || _selectPositon == 14 || _selectPositon == 15)
                        newSelectPosition = 0;
                    else
                        break;
                    break;
                case AreaModeType.EightBMode:
                    if (_selectPositon == 1 || _selectPositon == 2 || _selectPositon == 4 || _selectPositon == 5 || _selectPositon == 6 || _selectPositon == 8 || _selectPositon == 9 || _selectPositon == 10)
                        newSelectPosition = 0;
                    else
                        break;
                    break;
                case AreaModeType.EightCMode:
                    if (_selectPositon == 5 || _selectPositon == 6 || _selectPositon == 7 || _selectPositon == 9 || _selectPositon == 10 || _selectPositon == 11 || _selectPositon == 13 || _selectPositon == 14)
                        newSelectPosition = 0;
                    else
                        break;
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1] && _selectPositon != areaNumber[2] && _selectPositon != areaNumber[3] && _selectPositon != areaNumber[4] && _selectPositon != areaNumber[5] && _selectPositon != areaNumber[6] && _selectPositon != areaNumber[7] && _selectPositon != areaNumber[8])
                        newSelectPosition = areaNumber[0];
                    else
                        break;
                    break;
                case AreaModeType.TwelveAMode:
                    // Valid positions here form runs that restart every 8 numbers. TwelveAMode
                    // keeps 0–2, 8–10, 16–18 and 24–26, and anything else, such as 3 or 27, resets
                    // to 0. The larger grid modes below follow the same pattern with longer runs.
                    if ((_selectPositon >= 0 && _selectPositon <= 2) || (_selectPositon >= 8 && _selectPositon <= 10)
                        || (_selectPositon >= 16 && _selectPositon <= 18) || (_selectPositon >= 24 && _selectPositon <= 26))
                        break;
                    else
                        newSelectPosition = 0;
                    break;
                case AreaModeType.TwelveBMode:
                    if ((_selectPositon >= 0 && _selectPositon <= 3) || (_selectPositon >= 8 && _selectPositon <= 11)
                        || (_selectPositon >= 16 && _selectPositon <= 19))
                        break;
                    else
                        newSelectPosition = 0;
                    break;
                case AreaModeType.ThirteenAMode:
                    // Only 1, 4 and 5 are outside this layout within 0 to 15, matching the
                    // positions missing from its AcquiresReplayTime array.
                    if (_selectPositon == 1 || _selectPositon == 4 || _selectPositon == 5)
                        newSelectPosition = 0;
                    else
                        break;
                    break;
                case AreaModeType.ThirteenBMode:
                    if (_selectPositon == 10 || _selectPositon == 11 || _selectPositon == 14)
                        newSelectPosition = 0;
                    else
                        break;
                    break;
                case AreaModeType.SixteenMode:
                    if ((_selectPositon >= 0 && _selectPositon <= 3) || (_selectPositon >= 8 && _selectPositon <= 11)
                        || (_selectPositon >= 16 && _selectPositon <= 19) || (_selectPositon >= 24 && _selectPositon <= 27))
                        break;
                    else
                        newSelectPosition = 0;
                    break;
                case AreaModeType.TwentyFiveMode:
                    if ((_selectPositon >= 0 && _selectPositon <= 4) || (_selectPositon >= 8 && _selectPositon <= 12)
                        || (_selectPositon >= 16 && _selectPositon <= 20) || (_selectPositon >= 24 && _selectPositon <= 28)
                        || (_selectPositon >= 32 && _selectPositon <= 36))
                        break;
                    else
                        newSelectPosition = 0;
                    break;
                case AreaModeType.ThirtySixMode:
                    if ((_selectPositon >= 0 && _selectPositon <= 5) || (_selectPositon >= 8 && _selectPositon <= 13)
                        || (_selectPositon >= 16 && _selectPositon <= 21) || (_selectPositon >= 24 && _selectPositon <= 29)
                        || (_selectPositon >= 32 && _selectPositon <= 37) || (_selectPositon >= 40 && _selectPositon <= 45))
                        break;
                    else
                        newSelectPosition = 0;
                    break;
                case AreaModeType.FortyNineMode:
                    if ((_selectPositon >= 0 && _selectPositon <= 6) || (_selectPositon >= 8 && _selectPositon <= 14)
                        || (_selectPositon >= 16 && _selectPositon <= 22) || (_selectPositon >= 24 && _selectPositon <= 30)
                        || (_selectPositon >= 32 && _selectPositon <= 38) || (_selectPositon >= 40 && _selectPositon <= 46)
                        || (_selectPositon >= 48 && _selectPositon <= 54))
                        break;
                    else
                        newSelectPosition = 0;
                    break;
				// HimaMode always resets the selection to 0, so any other current position
				// triggers the change events.
				case AreaModeType.HimaMode:
					// マルチ画面当面モード
					newSelectPosition = 0;
					break;
                case AreaModeType.ThreeAMode://3,2画面
                case AreaModeType.ThreeBMode://3,2画面
                case AreaModeType.ThreeCMode://3,4画面
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1] && _selectPositon != areaNumber[2])
                        newSelectPosition = areaNumber[0];
                    else
                        break;
                    break;
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1] && _selectPositon != areaNumber[2] && _selectPositon != areaNumber[3] && _selectPositon != areaNumber[4] && _selectPositon != areaNumber[5] && _selectPositon != areaNumber[6])
                        newSelectPosition = areaNumber[0];
                    else
                        break;
                    break;
                case AreaModeType.TenMode:
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1] && _selectPositon != areaNumber[2] && _selectPositon != areaNumber[3] && _selectPositon != areaNumber[4]
                        && _selectPositon != areaNumber[5] && _selectPositon != areaNumber[6] && _selectPositon != areaNumber[7] && _selectPositon != areaNumber[8] && _selectPositon != areaNumber[9])
                        newSelectPosition = areaNumber[0];
                    else
                        break;
                    break;
                case AreaModeType.ThirteenMode:
                    if (_selectPositon != areaNumber[0] && _selectPositon != areaNumber[1] && _selectPositon != areaNumber[2] && _selectPositon != areaNumber[3] && _selectPositon != areaNumber[4] && _selectPositon != areaNumber[5] && _selectPositon != areaNumber[6] && _selectPositon != areaNumber[7] && _selectPositon != areaNumber[8] && _selectPositon != areaNumber[9] && _selectPositon != areaNumber[10] && _selectPositon != areaNumber[11] && _selectPositon != areaNumber[12])
                        newSelectPosition = areaNumber[0];
                    else
                        break;
                    break;
                // OneMode and SixtyFourMode keep the position as it is.
                case AreaModeType.OneMode:
                    break;
                case AreaModeType.SixtyFourMode:
                    break;
                default:
					// エリアモードによる切り替えに漏れが無いか？
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AdjustsSelectFaramPosition ERROR()");
                    // An unhandled mode is logged and the selection is forced to 0.
                    newSelectPosition = 0;
                    break;
            }


            // サイズ変更したとき
            if (oldSelectPosition != newSelectPosition)
            {
                // ストリーミング映像選択位置チェンジ中イベント
                if (SelectAreaChanging != null)
                {
                    // Handlers of this event still see the old _selectPositon. Both events pass
                    // null EventArgs, so handlers must not read it.
                    SelectAreaChanging(this, null);
                }

                // ASR500のフリーズ再生解除
                Asr500PanTiltStandby(_selectPositon, asr500StandbyOnOff.OFF);

                // The standby OFF call just above runs with the old position, before this
                // assignment, so it releases the old area. Reversing the two would release the new
                // area instead.
                _selectPositon = newSelectPosition;

                // 映像選択位置変更完了
                if (SelectAreaChanged != null)
                {
                    // Handlers see the new position. Standby is then switched ON for that new
                    // position.
                    SelectAreaChanged(this, null);
                }
                
                // ASR500のフリーズ再生中判定
                Asr500PanTiltStandby(_selectPositon, asr500StandbyOnOff.ON);
            }
        }

		/// <summary>
        /// 再生時刻取得処理
		/// </summary>
		/// <returns></returns>
		private AsDateTime AcquiresReplayTime()
		{
			// Builds the position list for the current layout and returns the frame time of the
			// first area whose video control yields one. ASR500 and VI equipment times are rebuilt
			// with a time zone offset and a daylight-saving flag. It returns null on any exception
			// or when no area yields a time.
			APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AcquiresReplayTime()");
			IVideoActiveX viuc = null;
			int[] areaNumber;
			
			switch (_areaMode)
			{
				// 1画面
				case AreaModeType.OneMode:
					// In single-screen mode only the selected area is consulted.
					areaNumber = new int[] { _selectPositon };
					break;
				// 2画面
				case AreaModeType.TwoAMode:
					areaNumber = _screenComponent.GetAreaNo(201);
					break;
				case AreaModeType.TwoBMode:
					areaNumber = _screenComponent.GetAreaNo(202);
					break;
				// 4画面
				case AreaModeType.FourMode:
					areaNumber = _screenComponent.GetAreaNo(4);
					break;
				case AreaModeType.FourAMode:
					areaNumber = _screenComponent.GetAreaNo(401);
					break;
				case AreaModeType.FourBMode:
					areaNumber = _screenComponent.GetAreaNo(402);
					break;
				case AreaModeType.FourCMode:
					areaNumber = _screenComponent.GetAreaNo(403);
					break;
				case AreaModeType.FourDMode:
					areaNumber = _screenComponent.GetAreaNo(404);
					break;
				case AreaModeType.FourEMode:
					areaNumber = _screenComponent.GetAreaNo(405);
					break;
				// 5画面
				case AreaModeType.FiveMode:
				case AreaModeType.FiveAMode:
					// FiveMode and FiveAMode share layout code 5, so both read the same positions.
					areaNumber = _screenComponent.GetAreaNo(5);
					break;
				// 6画面
				case AreaModeType.SixAMode:
					areaNumber = _screenComponent.GetAreaNo(601);
					break;
				case AreaModeType.SixBMode:
					areaNumber = _screenComponent.GetAreaNo(602);
					break;
				case AreaModeType.SixMode:
					areaNumber = _screenComponent.GetAreaNo(6);
					break;
				case AreaModeType.SixCMode:
					areaNumber = _screenComponent.GetAreaNo(603);
					break;
				// 8画面
				case AreaModeType.EightAMode:
					// The eight-panel and some other layouts use fixed positions instead of
					// GetAreaNo. Their order decides which area is tried first.
					areaNumber = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
					break;
				case AreaModeType.EightBMode:
					areaNumber = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
					break;
				case AreaModeType.EightCMode:
					areaNumber = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
					break;
				// 9画面
				case AreaModeType.NineMode:
					areaNumber = _screenComponent.GetAreaNo(9);
					break;
				case AreaModeType.NineEtcMode:
					areaNumber = _screenComponent.GetAreaNo(999);
					break;
				// 12
				case AreaModeType.TwelveAMode:
					areaNumber = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
					break;
				case AreaModeType.TwelveBMode:
					areaNumber = new int[] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
					break;
				// 13画面
				case AreaModeType.ThirteenAMode:
					areaNumber = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
					break;
				case AreaModeType.ThirteenBMode:
					areaNumber = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
					break;
				// 16画面
				case AreaModeType.SixteenMode:
					areaNumber = _screenComponent.GetAreaNo(16);
					break;
				// 25画面
				case AreaModeType.TwentyFiveMode:
					areaNumber = _screenComponent.GetAreaNo(25);
					break;
				// 36画面
				case AreaModeType.ThirtySixMode:
					areaNumber = _screenComponent.GetAreaNo(36);
					break;
				// 49画面
				case AreaModeType.FortyNineMode:
					areaNumber = _screenComponent.GetAreaNo(49);
					break;
				// 64画面
				case AreaModeType.SixtyFourMode:
					areaNumber = _screenComponent.GetAreaNo(64);
					break;
				case AreaModeType.HimaMode:
					// HimaMode scans positions 0 to 19 in order.
					areaNumber = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
					break;
				case AreaModeType.ThreeAMode: // 3,2画面
					areaNumber = _screenComponent.GetAreaNo(301);
					break;
				case AreaModeType.ThreeBMode: // 3,2画面
					areaNumber = _screenComponent.GetAreaNo(302);
					break;
				case AreaModeType.ThreeCMode: // 3,4画面
					areaNumber = _screenComponent.GetAreaNo(303);
					break;
				case AreaModeType.SevenMode:
					areaNumber = _screenComponent.GetAreaNo(7);
					break;
				case AreaModeType.SevenAMode:
					areaNumber = _screenComponent.GetAreaNo(701);
					break;
				case AreaModeType.TenMode:
					areaNumber = _screenComponent.GetAreaNo(10);
					break;
				case AreaModeType.ThirteenMode:
					areaNumber = _screenComponent.GetAreaNo(13);
					break;
				default:
					// エリアモードによる切り替えに漏れが無いか？
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AcquiresReplayTime() ERROR");
					areaNumber = null;
					break;
			}
			
			// Areas are tried in list order, and the first one that produces a non-null time ends
			// the search.
			foreach (int areaNo in areaNumber)
			{
				// An area without a video control gives null and is skipped.
				viuc = GetIVideoActiveXOfSpecifiedArea(areaNo);

				if (viuc != null)
				{
					try
					{
						AsDateTime result = viuc.FrameDate;
						// A null FrameDate also moves on to the next area.
						if(result != null)
						{
							//asr500の場合
							String iconType = "";
							// The equipment's IconType decides the time zone handling. Any other
							// type returns FrameDate as read.
							iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(viuc.EquipmentId, "IconType", null);
							if (iconType == "ASR500")
							{
								EquipmentModel equipmentModel = getEquipmentModelInfo(viuc.EquipmentId);
								if (null != equipmentModel)
								{
									// For ASR500, equipmentModel.TimeZone is matched against
									// RegistIdx to find the system time zone id to use.
									for (int loopTimezoneInfos = 0; loopTimezoneInfos < timeZoneInfos.Length; loopTimezoneInfos++)
									{
										if(timeZoneInfos[loopTimezoneInfos].RegistIdx == equipmentModel.TimeZone)
										{
											TimeZoneInfo timeZoneId = TimeZoneInfo.FindSystemTimeZoneById(timeZoneInfos[loopTimezoneInfos].TimeZoneID);
											// Only the hours and minutes of the base offset are
											// kept. This is standard time, without daylight
											// saving.
											TimeSpan timeSpanId = new TimeSpan(timeZoneId.BaseUtcOffset.Hours, timeZoneId.BaseUtcOffset.Minutes, 0);

											System.DateTime standardTime = viuc.FrameDate.Gmt + timeSpanId;

											System.DateTime convertedTime = TimeZoneInfo.ConvertTimeFromUtc(viuc.FrameDate.Gmt, timeZoneId);

											bool isDst = false;
											// Daylight saving is inferred when the zone's real
											// conversion differs from GMT plus the base offset.
											// For example, with base +1:00 and 12:00 GMT in
											// summer, the standard time is 13:00 but the converted
											// time is 14:00, so isDst becomes true.
											if ( standardTime.CompareTo(convertedTime) != 0 )
												isDst = true;

											// The offset is stored in minutes: +9:00 gives 540,
											// and −5:30 gives −300 + −30 = −330.
											Int32 setTimeZoneValue = timeZoneId.BaseUtcOffset.Hours * 60 + timeZoneId.BaseUtcOffset.Minutes;

											result = new AsDateTime(viuc.FrameDate.Gmt, setTimeZoneValue, isDst);

											// Only the first matching entry is used. If no entry
											// matches, result keeps the raw FrameDate.
											break;
										}
									}
								}
							}else if (iconType == "VI")
							{
								EquipmentModel equipmentModel = getEquipmentModelInfo(viuc.EquipmentId);
								if (null != equipmentModel)
								{
                                    Boolean isDst = false;
                                    // For VI, equipmentModel.TimeZone is used directly as an
                                    // offset in minutes. For example, 540 adds 9 hours to the GMT
                                    // time.
                                    TimeSpan timeSpanId = new TimeSpan(0, equipmentModel.TimeZone, 0);
                                    System.DateTime offsetLocalTime = viuc.NowFrameDate.Gmt + timeSpanId;
                                    // The daylight-saving test runs only when TimeZoneArea names a
                                    // system zone. A null or empty name leaves isDst false.
                                    if (equipmentModel.TimeZoneArea != null && equipmentModel.TimeZoneArea != "")
                                    {
                                        isDst = TimeZoneInfo.FindSystemTimeZoneById(equipmentModel.TimeZoneArea).IsDaylightSavingTime(offsetLocalTime);
                                    }

                                    // The VI result is built from NowFrameDate; FrameDate only
                                    // decides whether this branch is entered.
                                    result = new AsDateTime(viuc.NowFrameDate.Gmt, equipmentModel.TimeZone, isDst);
								}
							}
							// The first non-null time is returned at once, and later areas are not
							// consulted.
							return result;
						}
					}
					catch (Exception ex)
					{
						// Any exception here, including an unknown time zone id from
						// FindSystemTimeZoneById, is logged. The method then returns null without
						// trying the remaining areas.
						APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "iVideoActiveX.FrameDateでエラー " + ex.Message);
						return null;
					}
				}
			}

			if (areaNumber != null)
			{
				areaNumber.Initialize();
				areaNumber = null;
			}

			// Reached when every listed area either has no control or returns a null FrameDate.
			return null;
		}
        #endregion
	}
}
