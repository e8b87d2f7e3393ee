/*
 * Lays out this control's video areas on a grid chosen by the display mode, draws frames around
 * them, keeps the selection on a cell the mode shows, and reads the replay time from the shown
 * areas. GetModeAreaNumbers is the one place that says which cell numbers a mode shows.
 * CalculateAreaSizeAndPosition, AdjustsSelectFramePosition and AcquiresReplayTime all read it, so
 * a new mode needs an entry there as well as a grid size and any spans in the layout switches.
 * Layout first fixes a base tile size from the control size and the mode's grid, and trims it to
 * 4:3 for the clip display. It then places the tile block by the position setting and writes each
 * listed cell's size and location into _area through SetAreaRectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using APLog = Lorvolin.Bus.Asx.FW.APLogLib.APLog;
using AsDateTime = Lorvolin.Bus.Asx.FW.DateLib.AsDateTime;
using IVideoActiveX = Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// Layout, frame drawing and replay time of the areas, as ImageAreaUC does them, on this
    /// control's cell numbers (a 4-column table: cell = row * 4 + column, as ArrangesArea lists them).
    /// </summary>
    public partial class ImageAreaUC2 : UserControl
    {
        /// <summary>
        /// Cells a mode shows, as ArrangesArea lists them (OneMode shows the selected cell).
        /// </summary>
        private int[] GetModeAreaNumbers()
        {
            // Most lists use the 4-column numbering, so FourBMode's 2, 3, 6, 7 are the top-right
            // quarter of a 4 x 4 table, and the layout later remaps them onto the mode's own grid.
            // The list order is also the order used by the selection fallback and the replay time
            // search.
            switch (_areaMode)
            {
                // The list holds only the current selection, so which cell OneMode shows follows
                // _selectPositon.
                case AreaModeType.OneMode: return new int[] { _selectPositon };
                case AreaModeType.FourAMode: return new int[] { 0, 1, 4, 5 };
                case AreaModeType.FourBMode: return new int[] { 2, 3, 6, 7 };
                case AreaModeType.FourCMode: return new int[] { 8, 9, 12, 13 };
                case AreaModeType.FourDMode: return new int[] { 10, 11, 14, 15 };
                case AreaModeType.FiveAMode: return new int[] { 0, 1, 2, 3, 4 };
                case AreaModeType.SixAMode: return new int[] { 0, 1, 2, 4, 5, 6 };
                case AreaModeType.SixBMode: return new int[] { 0, 2, 6, 8, 9, 10 };
                case AreaModeType.EightAMode: return new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                case AreaModeType.EightBMode: return new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                case AreaModeType.EightCMode: return new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                case AreaModeType.NineMode: return new int[] { 0, 1, 2, 4, 5, 6, 8, 9, 10 };
                case AreaModeType.TwelveAMode: return new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                case AreaModeType.ThirteenAMode: return new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                case AreaModeType.ThirteenBMode: return new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                case AreaModeType.SixteenMode:
                case AreaModeType.ThirtySixMode:
                case AreaModeType.HimaMode:
                    // These modes show plain runs of cells from 0: 16, 36 or 20 of them. The last
                    // two go beyond the 4-column numbering and are placed by their own rules in
                    // the layout.
                    int count = _areaMode == AreaModeType.SixteenMode ? 16 : _areaMode == AreaModeType.ThirtySixMode ? 36 : 20;
                    int[] all = new int[count];
                    for (int i = 0; i < count; i++) all[i] = i;
                    return all;
                default:
                    // An unknown mode gives null, and every caller here checks for it.
                    return null;
            }
        }

        /// <summary>
        /// エリアのサイズと各エリアの位置を計算し、エリア情報配列に格納する
        /// (ImageAreaUC's gap model: a 2-pixel frame around and between the tiles).
        /// </summary>
        private void CalculateAreaSizeAndPosition()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CalculateAreaSizeAndPosition()");
            int areaWidth = Size.Width;
            int areaHeight = Size.Height;
            int width = 0;
            int height = 0;
            _area.Initialize();

            // Grid of base tiles the mode is laid on.
            int columns, rows;
            switch (_areaMode)
            {
                case AreaModeType.OneMode: columns = 1; rows = 1; break;
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode: columns = 2; rows = 2; break;
                case AreaModeType.FiveAMode: columns = 5; rows = 6; break;
                case AreaModeType.SixAMode: columns = 3; rows = 2; break;
                case AreaModeType.SixBMode:
                case AreaModeType.NineMode: columns = 3; rows = 3; break;
                case AreaModeType.EightAMode: columns = 4; rows = 2; break;
                case AreaModeType.TwelveAMode: columns = 4; rows = 3; break;
                case AreaModeType.ThirtySixMode: columns = 6; rows = 6; break;
                case AreaModeType.HimaMode: columns = 11; rows = 11; break;
                // The 4 x 4 default covers SixteenMode, EightBMode, EightCMode and both thirteen
                // modes, whose cells sit on the 4-column numbering directly.
                default: columns = 4; rows = 4; break;
            }

            // The base tile leaves a 2-pixel frame on each side of every tile. For an
            // 800-pixel-wide control on 4 columns, (800 - 2 * 5) / 4 = 197, and the remainder
            // dropped by integer division becomes slack around the block.
            CalculateRatioOfThreeFour((areaWidth - 2 * (columns + 1)) / columns, (areaHeight - 2 * (rows + 1)) / rows, ref width, ref height);

            // The block is the tiles plus their frames and is used only to offset the grid:
            // 197-pixel tiles on 4 columns give 197 * 4 + 10 = 798.
            int blockWidth = width * columns + 2 * (columns + 1);
            int blockHeight = height * rows + 2 * (rows + 1);
            int zeroX = 0;
            int zeroY = 0;
            // Center splits the slack on both axes and Right shifts only horizontally. Any other
            // position leaves the block at the top-left corner.
            switch (_areaPosition)
            {
                case AreaPositionType.Center:
                    zeroX = (areaWidth - blockWidth) / 2;
                    zeroY = (areaHeight - blockHeight) / 2;
                    break;
                case AreaPositionType.Right:
                    zeroX = areaWidth - blockWidth;
                    break;
            }

            // One tile: every cell gets the full rectangle, so whichever cell is shown fills it.
            if (_areaMode == AreaModeType.OneMode)
            {
                for (int i = 0; i < _area.Length; i++)
                {
                    // Span 1 at column 0, row 0 makes each rectangle one base tile just inside the
                    // outer frame.
                    SetAreaRectangle(i, zeroX, zeroY, width, height, 0, 0, 1, 1);
                }
                return;
            }

            int[] areaNumbers = GetModeAreaNumbers();
            if (areaNumbers == null)
            {
                APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CalculateAreaSizeAndPosition() ERROR");
                return;
            }
            for (int k = 0; k < areaNumbers.Length; k++)
            {
                int i = areaNumbers[k];
                // The default placement reads the cell number as a 4-column position. The switch
                // below overrides it for modes on other grids or with larger tiles.
                int column = i % 4;
                int row = i / 4;
                int span = 1;
                int spanRows = 1;
                switch (_areaMode)
                {
                    case AreaModeType.FourAMode:
                    case AreaModeType.FourBMode:
                    case AreaModeType.FourCMode:
                    case AreaModeType.FourDMode:
                        // A quarter of the 16 cells on a 2 x 2 grid.
                        column = i % 2;
                        // Example: FourBMode cell 6 gives column 6 % 2 = 0 and row (6 / 4) % 2 =
                        // 1, the lower-left tile.
                        row = (i / 4) % 2;
                        break;
                    // Trace: cell 3 lands at column 3, row 2, spanning 2 x 2, while cells 0 and 1
                    // span 3 x 3 at rows 0 and 3, so both halves fill the 5 x 6 grid.
                    case AreaModeType.FiveAMode:
                        // Two 3 x 3 tiles on the left, three 2 x 2 tiles on the right.
                        if (i < 2) { column = 0; row = i * 3; span = spanRows = 3; }
                        else { column = 3; row = (i - 2) * 2; span = spanRows = 2; }
                        break;
                    case AreaModeType.SixBMode:
                    case AreaModeType.ThirteenAMode:
                        // Cell 0 takes 2 x 2 base tiles at the top-left, and both lists leave out
                        // 1, 4 and 5, the cells it covers.
                        if (i == 0) { span = spanRows = 2; }
                        break;
                    case AreaModeType.ThirteenBMode:
                        // Cell 15 moves to column 2, row 2 and spans 2 x 2, covering the places of
                        // 10, 11 and 14, which the list leaves out.
                        if (i == 15) { column = 2; row = 2; span = spanRows = 2; }
                        break;
                    case AreaModeType.EightBMode:
                        // Cell 0 spans 3 x 3, so the list uses only the right column (3, 7, 11)
                        // and the bottom row (12 to 15).
                        if (i == 0) { span = spanRows = 3; }
                        break;
                    case AreaModeType.EightCMode:
                        // Cell 15 moves to column 1, row 1 and spans 3 x 3: the lower-right block
                        // framed by the top row 0 to 3 and the left column 4, 8, 12.
                        if (i == 15) { column = 1; row = 1; span = spanRows = 3; }
                        break;
                    case AreaModeType.ThirtySixMode:
                        // ThirtySixMode numbers its cells on 6 columns instead of 4.
                        column = i % 6;
                        row = i / 6;
                        break;
                    case AreaModeType.HimaMode:
                        // 2 x 2 tiles down one diagonal of the 11 x 11 grid (0-9) and up the other (10-19).
                        int cell = i < 10 ? i * 12 : 99 - (i - 10) * 10;
                        column = cell % 11;
                        row = cell / 11;
                        span = spanRows = 2;
                        break;
                }
                SetAreaRectangle(i, zeroX, zeroY, width, height, column, row, span, spanRows);
            }
        }

        /// <summary>
        /// Puts one cell on the grid: spanned tiles take in the frames between their base tiles.
        /// </summary>
        private void SetAreaRectangle(int areaNo, int zeroX, int zeroY, int width, int height, int column, int row, int span, int spanRows)
        {
            // Spanned tiles absorb the 2-pixel frames between their base tiles: span 2 with
            // 197-pixel tiles gives 197 * 2 + 2 = 396.
            _area[areaNo].width = width * span + 2 * (span - 1);
            _area[areaNo].height = height * spanRows + 2 * (spanRows - 1);
            // Each column step is a tile plus one frame, and the extra 2 skips the outer frame:
            // column 1 with 197-pixel tiles starts at zeroX + 199 + 2 = 201.
            _area[areaNo].locationX = zeroX + (width + 2) * column + 2;
            _area[areaNo].locationY = zeroY + (height + 2) * row + 2;
        }

        /// <summary>
        /// 表示サイズを3：4(4:3)の比率に合わせる計算
        /// </summary>
        /// <param name="inX">入力 幅</param>
        /// <param name="inY">入力 高さ</param>
        /// <param name="outX">出力 幅</param>
        /// <param name="outY">出力 高さ</param>
        private bool CalculateRatioOfThreeFour(int inX, int inY, ref int outX, ref int outY)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CalculateRatioOfThreeFour()");
            try
            {
                // As ImageAreaUC: only the clip display (1) trims to the largest exact-ratio box.
                if (_imageDisplayMethod == 1)
                {
                    // Scaling by 1000 before dividing limits truncation when comparing inX / 4
                    // with inY / 3. True means the box is wider than 4:3, so the height is the
                    // limit.
                    if ((inX * 1000 / 4) > (inY * 1000 / 3))
                    {
                        // The height is rounded down to a multiple of 3 so the width comes out
                        // whole. For inX 197 and inY 140 the test compares 49250 with 46666,
                        // giving outY 138 and outX 184.
                        outY = (inY / 3) * 3;
                        outX = (outY * 4) / 3;
                    }
                    else
                    {
                        // The width is rounded down to a multiple of 4 so the height comes out
                        // whole: inX 197 and inY 160 give outX 196 and outY 147.
                        outX = (inX / 4) * 4;
                        outY = (outX * 3) / 4;
                    }
                }
                else
                {
                    // Any other display method keeps the full base tile size.
                    outX = inX;
                    outY = inY;
                }
                return true;
            }
            catch
            {
                APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CalculateRatioOfThreeFour()　ERROR 0割り発生");
                // On an exception it logs and returns false, and outputs assigned before the throw
                // keep their values.
                return false;
            }
        }

        /// <summary>
        /// 表示エリアの枠線を描画する
        /// </summary>
        private void DrawFrame(int x, int y, int width, int height, int lineWidth, uint lineColor)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "DrawFaram()");
            Rectangle rect = new Rectangle();
            // The pen is centred on the edge: pull the origin out so the line sits outside the panel.
            if (lineWidth % 2 == 0)
            {
                // Example: lineWidth 2 at x 10 starts at 9, while lineWidth 3 starts at 8, one
                // pixel further out for the odd width. Both grow the rectangle by lineWidth.
                rect.X = x - (lineWidth / 2);
                rect.Y = y - (lineWidth / 2);
            }
            else
            {
                rect.X = x - (lineWidth / 2) - 1;
                rect.Y = y - (lineWidth / 2) - 1;
            }
            rect.Width = width + lineWidth;
            rect.Height = height + lineWidth;

            // It draws straight onto the control outside a Paint handler, so the frame is not kept
            // and a later repaint of that region can cover it. The using blocks dispose the
            // Graphics and Pen on each call.
            using (Graphics graphics = CreateGraphics())
            using (Pen pen = new Pen(Color.FromArgb((int)lineColor), lineWidth))
            {
                graphics.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// 画面追加の際の追加分の選択枠表示位置調整処理
        /// </summary>
        private void AdjustsSelectFramePosition()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "AdjustsSelectFaramPosition()");
            int newSelectPosition = _selectPositon;
            int[] areaNumbers = GetModeAreaNumbers();

            if (_areaMode == AreaModeType.OneMode)
            {
                // One tile keeps whatever cell was selected.
            }
            else if (_areaMode == AreaModeType.HimaMode || areaNumbers == null)
            {
                // HimaMode, and any mode with no cell list, always resets the selection to cell 0,
                // even when the old selection is among its cells.
                newSelectPosition = 0;
            }
            else if (Array.IndexOf(areaNumbers, _selectPositon) < 0)
            {
                // A selection the new mode does not show moves to its first cell.
                newSelectPosition = areaNumbers[0];
            }

            // Events fire only on a real change, both with null arguments: SelectAreaChanging
            // before the field changes and SelectAreaChanged after it. Example: switching to
            // FourBMode with cell 0 selected moves the selection to cell 2.
            if (newSelectPosition != _selectPositon)
            {
                if (SelectAreaChanging != null)
                {
                    SelectAreaChanging(this, null);
                }
                _selectPositon = newSelectPosition;
                if (SelectAreaChanged != null)
                {
                    SelectAreaChanged(this, null);
                }
            }
        }

        /// <summary>
        /// 再生時刻取得処理: the frame time of the first shown area that has one.
        /// </summary>
        private AsDateTime AcquiresReplayTime()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "AcquiresReplayTime()");
            int[] areaNumbers = GetModeAreaNumbers();
            if (areaNumbers == null)
            {
                APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "AcquiresReplayTime() ERROR");
                return null;
            }
            // Cells are tried in the mode's list order, so the first listed area with a control
            // and a non-null FrameDate decides. Areas with no control or no frame time are
            // skipped.
            foreach (int areaNo in areaNumbers)
            {
                IVideoActiveX viuc = GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (viuc != null)
                {
                    try
                    {
                        AsDateTime result = viuc.FrameDate;
                        if (result != null)
                        {
                            return result;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing FrameDate ends the search with null instead of trying later
                        // areas.
                        APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "iVideoActiveX.FrameDateでエラー " + ex.Message);
                        return null;
                    }
                }
            }
            return null;
        }
    }
}
