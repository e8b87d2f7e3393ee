/*
 * Lays out the image tiles of the control. For the current control size, area mode, alignment and
 * live index, it writes a width, height and top-left position into slots of _area. The method
 * resets _area first, asks GetScreenCount for a screen count from _imageCount and _areaMode, and
 * fetches the matching slot-number table from _screenComponent. Each mode branch passes the room
 * left for one grid cell, after 2-pixel borders and gaps, to CalculateRatioOfThreeFour. It then
 * turns the cell size that comes back into a left, centred or right offset and places slots either
 * by index arithmetic or through the table entries. Nothing is returned, so callers see the result
 * only through _area.
 */
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        #region メソッド

        /// <summary>
        /// エリアのサイズと位置を算出する。
        /// </summary>
        private void CalculateAreaSizeAndPosition()
        {
            // Runs on every recalculation, before anything is read. This message carries no
            // values; the two traces after the size copies are the ones that show the numbers this
            // call works from.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CalculateAreaSizeAndPosition()");
            // Receives one grid cell's size from CalculateRatioOfThreeFour in each mode branch.
            // Modes that build large tiles multiply it (for example width * 2 + 2), so it is not
            // always the size a slot ends up with.
            int width = 0;                      // 横幅
            // Paired with width through ref. Every vertical offset below is built from it as x +
            // (height + 2) * r + 2 for row r, or the equivalent x + r * height + 2r + 2.
            int height = 0;                     // 縦幅
            // column and row are shared by every grid loop below. row only ever counts upward, and
            // it starts at 0 on each call because it is a local.
            int column = 0;                     // 列
            int row = 0;                        // 行
            // In every case, y is added to locationX (horizontal) and x to locationY (vertical).
            // Keep that pairing when editing any branch.
            int y = 0;                          // 座標
            // If _areaPosition matches none of Left, Center or Right inside a branch, both offsets
            // stay 0 and the layout comes out the same as for Left.
            int x = 0;                          // 座標

            // Size is the whole control, borders included, as opposed to ClientSize. Every
            // division below is integer division, so leftover pixels are dropped. In FourMode a
            // width of 805 gives (805 - 6) / 2 = 399 per cell, and one pixel goes unused.
            int areaWidth = Size.Width;
            int areaHeight = Size.Height;
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "◎◎◎CalculateAreaSizeAndPosition() this.Size.Width=" + this.Size.Width.ToString("d") + ", this.Size.Height=" + this.Size.Height.ToString("d"));
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "◎◎◎CalculateAreaSizeAndPosition() areaWidth=" + areaWidth.ToString("d") + ", areaHeight=" + areaHeight.ToString("d"));

            // This must run before the switch. Modes that set only some slots rely on the rest
            // being reset here rather than keeping the previous layout.
            _area.Initialize();

            // Holds the raw image count only until GetScreenCount, which also takes _areaMode,
            // replaces it with the count used to pick the table.
            int screenCount = _imageCount;			// 画像数

            //
            // モードと画像数から画面数を求め、該当するエリア番号をテーブルから取ってくる
            //
            screenCount = GetScreenCount(screenCount, _areaMode);
            // area maps a position in the layout (top-left first, as used below) to a slot index
            // in _area. Each mode reads as many entries as it has tiles, so the table for that
            // screen count must be at least that long.
            int[] area = _screenComponent.GetAreaNo(screenCount);

            // There is no default case. A mode not listed below leaves every slot as Initialize()
            // left it, and the fetched area table goes unused.
            switch (_areaMode)
            {
                    #region 1

                // The area table is not read here, and _liveIPIndex makes no difference. Every
                // slot of _area ends up with one and the same rectangle.
                case AreaModeType.OneMode:
                    // A single tile gets 2 pixels of border on each side, hence the 4 pixels taken
                    // from both dimensions.
                    CalculateRatioOfThreeFour(areaWidth - 4, areaHeight - 4, ref width, ref height);

                    // Left leaves both offsets at 0, so the tiles hug the top-left corner. Right
                    // shifts only horizontally, and the vertical offset stays 0. Center splits the
                    // leftover space in both directions.
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            // Left assigns the 0 that y already holds. In every branch, Left and
                            // Right set only y and never x, so with those alignments tiles always
                            // start 2 pixels below the top edge.
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            // Leftover width after the tile and its borders, halved. With
                            // areaWidth 804 and width 600, that is (804 - 600 - 4) / 2 = 100.
                            y = (areaWidth - width - 4) / 2;
                            // Vertical counterpart of the line above. With areaHeight 604 and
                            // height 450, the result is (604 - 450 - 4) / 2 = 75, so together with
                            // y = 100 the tile's top-left lands at (102, 77).
                            x = (areaHeight - height - 4) / 2;
                            break;
                        case AreaPositionType.Right:
                            // All spare width goes to the left of the tile. With areaWidth 804 and
                            // width 600, y = 200 and the tile runs from 202 to 802, leaving
                            // exactly the 2-pixel border at the right edge.
                            y = (areaWidth - width - 4);
                            break;
                    }

                    // Every slot gets the same rectangle, so whichever slot is shown fills the
                    // single tile.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;

                        // The + 2 is the outer border only. y and x carry nothing but the
                        // alignment offset, so Left puts the tile at (2, 2).
                        _area[i].locationX = y + 2;
                        _area[i].locationY = x + 2;
                    }

                    break;

                    #endregion 1

                    #region 2A

                // Two tiles stacked in one column. When _liveIPIndex is zero, positions come from
                // the first two table entries. Otherwise each slot is positioned from its own
                // index.
                case AreaModeType.TwoAMode:
                    // Two tiles stacked vertically: three 2-pixel spacings (6) come out of the
                    // height, and the rest is split between two rows.
                    CalculateRatioOfThreeFour(areaWidth - 4, (areaHeight - 6) / 2, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - width - 4) / 2;
                            // Two tile heights plus three spacings are subtracted before halving.
                            // With areaHeight 604 and height 296, that is (604 - 592 - 6) / 2 = 3.
                            x = (areaHeight - (height * 2) - 6) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - width - 4);
                            break;
                    }

                    // Width and height are written to every slot whatever _liveIPIndex is. Only
                    // the position assignment depends on it.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;

                        // ライブオンリーの場合はそれぞれの画面を既定位置に配置する
                        if (_liveIPIndex != 0)
                        {
                            // Single column: only the outer border (+ 2) is added.
                            _area[i].locationX = y + 2;

                            // Only slot 0 takes the upper tile. Every index from 1 up gets the
                            // lower tile's position, so all those slots share one rectangle.
                            if (i == 0)
                            {
                                _area[i].locationY = x + 2;
                            }
                            else
                            {
                                // x + height + 4 equals x + (height + 2) + 2: one tile height plus
                                // gap, plus the border.
                                _area[i].locationY = x + height + 4;
                            }
                        }
                    }

                    // Runs after the loop, so for these two slots the table placement is the one
                    // that stands.
                    if (_liveIPIndex == 0)
                    {
                        // When _liveIPIndex is zero, slots not named by area[0] or area[1] get a
                        // size from the loop but no position, so they keep the locationX and
                        // locationY that Initialize() left.
                        _area[area[0]].locationX = y + 2;
                        _area[area[0]].locationY = x + 2;

                        _area[area[1]].locationX = y + 2;
                        // This is written in spacing-plus-border form. It is the same value as the
                        // x + height + 4 used for the per-index placement above.
                        _area[area[1]].locationY = x + (height + 2) + 2;
                    }

                    break;

                    #endregion 2A

                    #region 2B

                // Two side-by-side columns. As in 2A, _liveIPIndex chooses between per-index
                // placement and table placement, but only the table branch stretches tiles to full
                // column height.
                case AreaModeType.TwoBMode:
                    // Two columns share the width (6 pixels of spacing). The height is halved
                    // here, but the table tiles below are given height * 2, so each one spans the
                    // full column.
                    CalculateRatioOfThreeFour((areaWidth - 6) / 2, (areaHeight - 4) / 2, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            // Two cells across plus three spacings. With areaWidth 1206 and width
                            // 598, the result is (1206 - 1196 - 6) / 2 = 2.
                            y = (areaWidth - (width * 2) - 6) / 2;
                            // Vertical centering counts height * 2 and only 4 pixels: the
                            // full-column tile with its top and bottom borders.
                            x = (areaHeight - (height * 2) - 4) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 2) - 6);
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;

                        // Per-slot placement: all slots on the top row, with slot 0 in the left
                        // column and the rest in the right column.
                        if (_liveIPIndex != 0)
                        {
                            // In the nonzero case every slot sits on the top edge at half height,
                            // because the height * 2 stretch is applied only in the table branch.
                            _area[i].locationY = x + 2;

                            if (i == 0)
                            {
                                _area[i].locationX = y + 2;
                            }
                            else
                            {
                                // y + width + 4 equals y + (width + 2) + 2: one cell and its gap
                                // to the right, plus the border. Every slot from 1 up lands here.
                                _area[i].locationX = y + width + 4;
                            }
                        }
                    }

                    if (_liveIPIndex == 0)
                    {
                        _area[area[0]].locationX = y + 2;
                        _area[area[0]].locationY = x + 2;
                        _area[area[0]].width = width;
                        // Twice the half height computed above. No gap pixels are added, so this
                        // is 2 pixels shorter than two stacked tiles plus their gap.
                        _area[area[0]].height = height * 2;

                        // Right column: one cell width plus gap, plus the border. area[0] and
                        // area[1] both start at x + 2 and share the stretched height.
                        _area[area[1]].locationX = y + (width + 2) + 2;
                        _area[area[1]].locationY = x + 2;
                        _area[area[1]].width = width;
                        _area[area[1]].height = height * 2;
                    }

                    break;

                    #endregion 2B

                    #region 4A B C D

                // All four-tile variants share one 2 x 2 grid. They differ only in which slots the
                // area table names for the four positions.
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                    // Three 2-pixel spacings come out of each direction before halving. With
                    // areaWidth 806 and areaHeight 606, CalculateRatioOfThreeFour is offered 400
                    // by 300 for one cell.
                    CalculateRatioOfThreeFour((areaWidth - 6) / 2, (areaHeight - 6) / 2, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            // Two cells plus three spacings across. If the cell comes back 400
                            // wide in an 806-pixel control, y = (806 - 800 - 6) / 2 = 0 and the
                            // grid fills the width exactly.
                            y = (areaWidth - (width * 2) - 6) / 2;
                            x = (areaHeight - (height * 2) - 6) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 2) - 6);
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;

                        if (_liveIPIndex != 0)
                        {
                            // i % 2 alternates columns. (i / 8) % 2 puts slots 0-7 on the top row
                            // and 8-15 on the bottom, so slot indices are grouped in blocks of
                            // eight per row.
                            _area[i].locationX = y + (width + 2) * (i % 2) + 2;
                            if ((i / 8) % 2 == 0)
                            {
                                _area[i].locationY = x + 2;
                            }
                            else
                            {
                                _area[i].locationY = x + height + 4;
                            }
                        }
                    }

                    // The table's four entries fill the grid left to right, top to bottom, and
                    // override any per-slot placement above.
                    if (_liveIPIndex == 0)
                    {
                        // This runs only in the zero case. Slots outside the four table entries
                        // then end with the loop's size and no position of their own.
                        _area[area[0]].locationX = y + 2;
                        _area[area[0]].locationY = x + 2;

                        _area[area[1]].locationX = y + (width + 2) + 2;
                        _area[area[1]].locationY = x + 2;

                        _area[area[2]].locationX = y + 2;
                        _area[area[2]].locationY = x + (height + 2) + 2;

                        _area[area[3]].locationX = y + (width + 2) + 2;
                        _area[area[3]].locationY = x + (height + 2) + 2;
                    }

                    break;

                    #endregion 4A B C D

                    #region 4E

                case AreaModeType.FourEMode:
                    // The width is split four ways (10 pixels of spacing). The height is split
                    // into quarters with only 4 pixels taken off, and each tile below is height *
                    // 4 tall, so four full-height columns stand side by side.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 4) / 4, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            // Four cell widths plus five spacings across. Vertically it counts the
                            // stretched height * 4 plus the 4 pixels of top and bottom border.
                            y = (areaWidth - (width * 4) - 10) / 2;
                            x = (areaHeight - (height * 4) - 4) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 4) - 10);
                            break;
                    }

                    // Only the four table slots are sized and placed here. Every other slot keeps
                    // its Initialize() values.
                    _area[area[0]].width = width;
                    _area[area[0]].height = height * 4;
                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;

                    _area[area[1]].width = width;
                    _area[area[1]].height = height * 4;
                    // Column k starts at y + (width + 2) * k + 2, with k = 0 to 3 for area[0] to
                    // area[3]. With width 200 that gives 2, 204, 406 and 608 past y. _liveIPIndex
                    // is not read anywhere in this mode.
                    _area[area[1]].locationX = y + (width + 2) + 2;
                    _area[area[1]].locationY = x + 2;

                    _area[area[2]].width = width;
                    _area[area[2]].height = height * 4;
                    _area[area[2]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[2]].locationY = x + 2;

                    _area[area[3]].width = width;
                    _area[area[3]].height = height * 4;
                    _area[area[3]].locationX = y + (width + 2) * 3 + 2;
                    _area[area[3]].locationY = x + 2;

                    break;

                    #endregion 4E

                    #region 5

                case AreaModeType.FiveMode:
                    // 3 x 3 cell grid. The first two table entries are full-height columns and the
                    // other three are stacked in the third column.
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 8) / 3, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            // Three cells and four spacings each way, the same split NineMode
                            // uses.
                            y = (areaWidth - (width * 3) - 8) / 2;
                            x = (areaHeight - (height * 3) - 8) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 3) - 8);
                            break;
                    }

                    _area[area[0]].width = width;
                    // Three cell heights plus the two 2-pixel gaps they span (3h + 4), so the
                    // column lines up with the bottom of the stacked tiles beside it.
                    _area[area[0]].height = height * 3 + 4;
                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;

                    _area[area[1]].width = width;
                    _area[area[1]].height = height * 3 + 4;
                    _area[area[1]].locationX = y + (width + 2) + 2;
                    _area[area[1]].locationY = x + 2;

                    _area[area[2]].width = width;
                    _area[area[2]].height = height;
                    // area[2] to area[4] share column 2, at (width + 2) * 2 + 2 past y, and step
                    // down by height + 2 each.
                    _area[area[2]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[2]].locationY = x + 2;

                    _area[area[3]].width = width;
                    _area[area[3]].height = height;
                    _area[area[3]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[3]].locationY = x + (height + 2) + 2;

                    _area[area[4]].width = width;
                    _area[area[4]].height = height;
                    _area[area[4]].locationX = y + (width + 2) * 2 + 2;
                    // With height 200, area[4] starts at x + 406 and ends at x + 606. That is the
                    // same bottom edge as the tall tiles, which start at x + 2 and are 604 high.
                    _area[area[4]].locationY = x + (height + 2) * 2 + 2;

                    break;

                    #endregion 5

                    #region 5A

                case AreaModeType.FiveAMode:
                    // The unit here is a fifth of the width by a sixth of the height. Big tiles
                    // are 3 x 3 units on the left and small tiles are 2 x 2 units on the right, so
                    // both columns fill the same six units of height.
                    CalculateRatioOfThreeFour((areaWidth - 6) / 5, (areaHeight - 8) / 6, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 5) - 6) / 2;
                            // Five units across and six down, with the same 6 and 8 pixels that
                            // were taken off before dividing.
                            x = (areaHeight - (height * 6) - 8) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 5) - 6);
                            break;
                    }

                    // This mode writes slots 0-4 directly and never reads the area table.
                    _area[0].width = width * 3;
                    _area[0].height = height * 3;
                    _area[0].locationX = y + 2;
                    // The upper big tile takes the top-left corner, 3 units square.
                    _area[0].locationY = x + 2;

                    _area[1].width = width * 3;
                    // The + 2 makes the lower big tile end at the same bottom edge as the third
                    // small tile on the right.
                    _area[1].height = height * 3 + 2;
                    _area[1].locationX = y + 2;
                    // It starts after the upper big tile and one gap: x + 2 + 3h + 2 = x + 3h + 4.
                    _area[1].locationY = x + (height * 3) + 4;

                    _area[2].width = width * 2;
                    _area[2].height = height * 2;
                    // Three units of width plus border and gap (4) puts the right column just past
                    // the big tiles. No per-unit gaps are counted inside a big tile.
                    _area[2].locationX = y + (width * 3) + 4;
                    _area[2].locationY = x + 2;

                    _area[3].width = width * 2;
                    _area[3].height = height * 2;
                    _area[3].locationX = y + (width * 3) + 4;
                    // One small tile of 2 units below the first, plus the gap: x + 2 + 2h + 2.
                    _area[3].locationY = x + (height * 2) + 4;

                    // With height 100, the lower big tile spans x + 304 to x + 606, and this last
                    // small tile spans x + 406 to x + 606, so the two columns end level.
                    _area[4].width = width * 2;
                    _area[4].height = height * 2;
                    _area[4].locationX = y + (width * 3) + 4;
                    // Two small tiles of 2 units each above this one, plus three 2-pixel spacings:
                    // height * 4 + 6.
                    _area[4].locationY = x + (height * 4) + 6;

                    break;

                    #endregion 5A

                    #region 6A

                case AreaModeType.SixAMode:
                    // Two columns by three rows (6 and 8 pixels of spacing).
                    CalculateRatioOfThreeFour((areaWidth - 6) / 2, (areaHeight - 8) / 3, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            // Two cells and three spacings across; three cells and four spacings
                            // down.
                            y = (areaWidth - (width * 2) - 6) / 2;
                            x = (areaHeight - (height * 3) - 8) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 2) - 6);
                            break;
                    }

                    // Every slot is sized here, but only the six fixed slots below get positions.
                    // Neither the area table nor _liveIPIndex is read in this mode.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;
                    }

                    // Fixed slots 0/1, 8/9 and 16/17 form the three rows. This follows the
                    // blocks-of-eight slot numbering, where slot 8 * r + c is row r, column c.
                    _area[0].locationX = y + 2;
                    _area[0].locationY = x + 2;

                    _area[1].locationX = y + (width + 2) + 2;
                    _area[1].locationY = x + 2;

                    _area[8].locationX = y + 2;
                    // With height 150, slot 8 is at x + 154 and slot 16 at x + 306. Each row steps
                    // down by height + 2.
                    _area[8].locationY = x + (height + 2) + 2;

                    _area[9].locationX = y + (width + 2) + 2;
                    _area[9].locationY = x + (height + 2) + 2;

                    _area[16].locationX = y + 2;
                    _area[16].locationY = x + (height + 2) * 2 + 2;

                    _area[17].locationX = y + (width + 2) + 2;
                    _area[17].locationY = x + (height + 2) * 2 + 2;

                    break;

                    #endregion 6A

                    #region 6B

                case AreaModeType.SixBMode:
                    // Three columns by two rows.
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 6) / 2, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 3) - 8) / 2;
                            x = (areaHeight - (height * 2) - 6) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 3) - 8);
                            break;
                    }

                    // All slots get the cell size, whichever placement branch runs after the loop.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;
                    }

                    // Same blocks-of-eight numbering as other modes: slots 0-2 on the top row and
                    // 8-10 on the second.
                    if (_liveIPIndex != 0)
                    {
                        // Fixed placement when _liveIPIndex is nonzero. Slots other than 0-2 and
                        // 8-10 keep a size but get no position.
                        _area[0].locationX = y + 2;
                        _area[0].locationY = x + 2;

                        _area[1].locationX = y + (width + 2) + 2;
                        _area[1].locationY = x + 2;

                        _area[2].locationX = y + (width + 2) * 2 + 2;
                        _area[2].locationY = x + 2;

                        _area[8].locationX = y + 2;
                        _area[8].locationY = x + (height + 2) + 2;

                        _area[9].locationX = y + (width + 2) + 2;
                        _area[9].locationY = x + (height + 2) + 2;

                        _area[10].locationX = y + (width + 2) * 2 + 2;
                        _area[10].locationY = x + (height + 2) + 2;
                    }
                    else
                    {
                        // Zero case: the six table entries fill the grid left to right across the
                        // top row, then across the bottom row.
                        _area[area[0]].locationX = y + 2;
                        _area[area[0]].locationY = x + 2;

                        _area[area[1]].locationX = y + (width + 2) + 2;
                        _area[area[1]].locationY = x + 2;

                        _area[area[2]].locationX = y + (width + 2) * 2 + 2;
                        _area[area[2]].locationY = x + 2;

                        _area[area[3]].locationX = y + 2;
                        _area[area[3]].locationY = x + (height + 2) + 2;

                        _area[area[4]].locationX = y + (width + 2) + 2;
                        _area[area[4]].locationY = x + (height + 2) + 2;

                        _area[area[5]].locationX = y + (width + 2) * 2 + 2;
                        _area[area[5]].locationY = x + (height + 2) + 2;
                    }

                    break;

                    #endregion 6B

                    #region 6

                case AreaModeType.SixMode:
                    // Same grid as 6B. Here, though, positions always come from the area table,
                    // whatever _liveIPIndex is.
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 6) / 2, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 3) - 8) / 2;
                            x = (areaHeight - (height * 2) - 6) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 3) - 8);
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        // Sizes go to every slot; positions go only to the six table entries.
                        _area[i].width = width;
                        _area[i].height = height;
                    }

                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;

                    _area[area[1]].locationX = y + (width + 2) + 2;
                    _area[area[1]].locationY = x + 2;

                    _area[area[2]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[2]].locationY = x + 2;

                    _area[area[3]].locationX = y + 2;
                    // area[3] to area[5] repeat the top row's horizontal offsets, one cell height
                    // plus gap lower.
                    _area[area[3]].locationY = x + (height + 2) + 2;

                    _area[area[4]].locationX = y + (width + 2) + 2;
                    _area[area[4]].locationY = x + (height + 2) + 2;

                    _area[area[5]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[5]].locationY = x + (height + 2) + 2;

                    break;

                    #endregion 6

                    #region 6C

                case AreaModeType.SixCMode:
                    // _liveIPIndex changes the whole shape. When it is nonzero the layout is a 2 x
                    // 3 grid of equal tiles. When it is zero, three full-height columns sit beside
                    // a column of three small tiles.
                    if (_liveIPIndex != 0)
                    {
                        // Two cells across and three down. Here only the six table slots are
                        // sized, whereas 6A sizes every slot.
                        CalculateRatioOfThreeFour((areaWidth - 6) / 2, (areaHeight - 8) / 3, ref width, ref height);

                        switch (_areaPosition)
                        {
                            case AreaPositionType.Left:
                                y = 0;
                                break;
                            case AreaPositionType.Center:
                                y = (areaWidth - (width * 2) - 6) / 2;
                                x = (areaHeight - (height * 3) - 8) / 2;
                                break;
                            case AreaPositionType.Right:
                                y = (areaWidth - (width * 2) - 6);
                                break;
                        }

                        // Table order fills two per row: area[0] and area[1] on top, area[2] and
                        // area[3] in the middle, area[4] and area[5] at the bottom.
                        _area[area[0]].width = width;
                        _area[area[0]].height = height;
                        _area[area[0]].locationX = y + 2;
                        _area[area[0]].locationY = x + 2;

                        _area[area[1]].width = width;
                        _area[area[1]].height = height;
                        _area[area[1]].locationX = y + (width + 2) + 2;
                        _area[area[1]].locationY = x + 2;

                        _area[area[2]].width = width;
                        _area[area[2]].height = height;
                        _area[area[2]].locationX = y + 2;
                        _area[area[2]].locationY = x + (height + 2) + 2;

                        _area[area[3]].width = width;
                        _area[area[3]].height = height;
                        _area[area[3]].locationX = y + (width + 2) + 2;
                        _area[area[3]].locationY = x + (height + 2) + 2;

                        _area[area[4]].width = width;
                        _area[area[4]].height = height;
                        _area[area[4]].locationX = y + 2;
                        _area[area[4]].locationY = x + (height + 2) * 2 + 2;

                        _area[area[5]].width = width;
                        _area[area[5]].height = height;
                        _area[area[5]].locationX = y + (width + 2) + 2;
                        _area[area[5]].locationY = x + (height + 2) * 2 + 2;
                    }
                    else
                    {
                        // Four cells across and three down. Columns 0-2 take the tall tiles and
                        // column 3 takes the three small ones.
                        CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 8) / 3, ref width, ref height);

                        switch (_areaPosition)
                        {
                            case AreaPositionType.Left:
                                y = 0;
                                break;
                            case AreaPositionType.Center:
                                y = (areaWidth - (width * 4) - 10) / 2;
                                x = (areaHeight - (height * 3) - 8) / 2;
                                break;
                            case AreaPositionType.Right:
                                y = (areaWidth - (width * 4) - 10);
                                break;
                        }

                        _area[area[0]].width = width;
                        // 3h + 4 spans three small-tile heights and their two gaps, so these
                        // columns end level with the bottom small tile in the fourth column.
                        _area[area[0]].height = height * 3 + 4;
                        _area[area[0]].locationX = y + 2;
                        _area[area[0]].locationY = x + 2;

                        _area[area[1]].width = width;
                        _area[area[1]].height = height * 3 + 4;
                        _area[area[1]].locationX = y + (width + 2) + 2;
                        _area[area[1]].locationY = x + 2;

                        _area[area[2]].width = width;
                        _area[area[2]].height = height * 3 + 4;
                        _area[area[2]].locationX = y + (width + 2) * 2 + 2;
                        _area[area[2]].locationY = x + 2;

                        _area[area[3]].width = width;
                        _area[area[3]].height = height;
                        // The fourth column starts (width + 2) * 3 + 2 past y. With width 150 that
                        // is y + 458, and area[3] to area[5] stack there one cell apart.
                        _area[area[3]].locationX = y + (width + 2) * 3 + 2;
                        _area[area[3]].locationY = x + 2;

                        _area[area[4]].width = width;
                        _area[area[4]].height = height;
                        _area[area[4]].locationX = y + (width + 2) * 3 + 2;
                        _area[area[4]].locationY = x + (height + 2) + 2;

                        _area[area[5]].width = width;
                        _area[area[5]].height = height;
                        _area[area[5]].locationX = y + (width + 2) * 3 + 2;
                        _area[area[5]].locationY = x + (height + 2) * 2 + 2;
                    }

                    break;

                    #endregion 6C

                    #region 8A

                case AreaModeType.EightAMode:
                    // Four cells across after five spacings, two down after three. Only slots 0-7
                    // are touched: the table is not read, _liveIPIndex is not checked, and slots
                    // from 8 up keep their Initialize() values.
                    CalculateRatioOfThreeFour(
                        (areaWidth - 10) / 4,
                        (areaHeight - 6) / 2,
                        ref width,       // 横幅
                        ref height);     // 縦幅

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:			//左
                            y = 0;
                            break;
                        case AreaPositionType.Center:		//中央
                            y = (areaWidth - (width * 4) - 10) / 2;
                            x = (areaHeight - (height * 2) - 6) / 2;
                            break;
                        case AreaPositionType.Right:		//右
                            y = (areaWidth - (width * 4) - 10);
                            break;
                    }

                    // Fixed to eight slots in a 4 x 2 grid. row steps up after every fourth slot,
                    // so slots 0-3 form the first row and 4-7 the second.
                    for (int i = 0; i < 8; i++)
                    {
                        // column cycles from 0 to 3. Slot 6 gives column 2, and row is already 1
                        // because it was bumped after slot 3, so slot 6 lands at (y + (width + 2)
                        // * 2 + 2, x + height + 4).
                        column = i % 4;

                        _area[i].width = width;
                        _area[i].height = height;

                        _area[i].locationX = y + (width + 2) * column + 2;
                        // row is still 0 here on entry, because no earlier case runs in the same
                        // call.
                        _area[i].locationY = x + (height + 2) * row + 2;

                        // Bumping row after placing slot 3 makes slot 4 the first slot of the new
                        // row. Moving the increment before the assignments would shift every row
                        // down by one.
                        if (i % 4 == 3)
                        {
                            row++;
                        }
                    }

                    break;

                    #endregion 8A

                    #region 8B C

                case AreaModeType.EightBMode:
                case AreaModeType.EightCMode:
                    // Full 4 x 4 grid of slots 0-15, laid out in plain order. One slot is then
                    // enlarged below.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 4) - 10) / 2;
                            x = (areaHeight - (height * 4) - 10) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 4) - 10);
                            break;
                    }

                    // Plain sequential layout: slot i is at column i % 4, row i / 4. There is no
                    // blocks-of-eight numbering here.
                    for (int i = 0; i < 16; i++)
                    {
                        column = i % 4;

                        _area[i].width = width;
                        _area[i].height = height;

                        _area[i].locationX = y + (width + 2) * column + 2;
                        // row is bumped after slots 3, 7 and 11, so slot 13 ends up in row 3,
                        // column 1.
                        _area[i].locationY = x + (height + 2) * row + 2;

                        if (i % 4 == 3)
                        {
                            row++;
                        }
                    }

                    // The enlarged slot must be resized after the grid loop, because the loop
                    // overwrites every size it reaches.
                    switch (_areaMode)
                    {
                        case AreaModeType.EightBMode:
                            // 3w + 4 covers three cells and the two gaps inside them. Slot 0 stays
                            // at the top-left, so it overlays the top-left 3 x 3 cells.
                            _area[0].width = _area[0].width * 3 + 4;
                            // The loop left slot 0 at the top-left with the cell size, so tripling
                            // here keeps its corner fixed. With width 200 the result is 604, three
                            // cells plus two 2-pixel gaps. The slots under it keep their own
                            // rectangles.
                            _area[0].height = _area[0].height * 3 + 4;
                            break;

                        case AreaModeType.EightCMode:
                            // Slot 15 takes slot 5's position (row 1, column 1) and grows 3 x 3
                            // from there, covering the bottom-right 3 x 3 block. Slot 5 must
                            // already be placed, so this has to follow the loop.
                            _area[15].width = _area[15].width * 3 + 4;
                            _area[15].height = _area[15].height * 3 + 4;
                            // With width 200 and height 150, slot 5 sits at (y + 204, x + 154), so
                            // slot 15 grows from there to 604 by 454.
                            _area[15].locationX = _area[5].locationX;
                            _area[15].locationY = _area[5].locationY;
                            break;
                    }
                    break;

                    #endregion 8B C

                    #region 9

                // Both modes share this branch. Per-index placement runs only when _liveIPIndex is
                // nonzero, while the nine table entries are positioned in every case.
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    // Both nine-tile modes use the same 3 x 3 grid.
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 8) / 3, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 3) - 8) / 2;
                            x = (areaHeight - (height * 3) - 8) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 3) - 8);
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        // rem1 and rem2 are fresh for each slot and are read only in the nonzero
                        // branch.
                        int rem1 = 0;		// 余り
                        int rem2 = 0;		// 余り

                        _area[i].width = width;
                        _area[i].height = height;

                        // ライブオンリーの場合はそれぞれの画面を既定位置に配置する
                        if (_liveIPIndex != 0)
                        {
                            // Column from the slot's place within its block of eight: (i % 8) % 3.
                            // Row from the block number: (i / 8) % 3. For example, slot 10 gives
                            // column 2 and row 1.
                            rem1 = (i % 8) % 3;
                            _area[i].locationX = y + (width + 2) * rem1 + 2;

                            rem2 = (i / 8) % 3;
                            if (rem2 == 0)
                            {
                                _area[i].locationY = x + 2;
                            }
                            else if (rem2 == 1)
                            {
                                // Second row: one cell height, one gap and the border.
                                _area[i].locationY = x + height + 4;
                            }
                            else
                            {
                                // Third row: x + 2h + 6, which is two cells and two gaps plus the
                                // border. Any block number that gives 2 after % 3 lands here, for
                                // example slots 16-23.
                                _area[i].locationY = x + (height * 2) + 6;
                            }
                        }
                    }

                    // The nine table entries are placed for every _liveIPIndex, after the loop, so
                    // they override the per-slot positions for those nine slots.
                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;

                    _area[area[1]].locationX = y + (width + 2) + 2;
                    _area[area[1]].locationY = x + 2;

                    _area[area[2]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[2]].locationY = x + 2;

                    _area[area[3]].locationX = y + 2;
                    _area[area[3]].locationY = x + (height + 2) + 2;

                    _area[area[4]].locationX = y + (width + 2) + 2;
                    _area[area[4]].locationY = x + (height + 2) + 2;

                    _area[area[5]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[5]].locationY = x + (height + 2) + 2;

                    // area[6] to area[8] form the bottom row, above which area[3] to area[5] make
                    // the middle row and area[0] to area[2] the top.
                    _area[area[6]].locationX = y + 2;
                    _area[area[6]].locationY = x + (height + 2) * 2 + 2;

                    _area[area[7]].locationX = y + (width + 2) + 2;
                    _area[area[7]].locationY = x + (height + 2) * 2 + 2;

                    _area[area[8]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[8]].locationY = x + (height + 2) * 2 + 2;

                    break;

                    #endregion 9

                    #region 12A

                case AreaModeType.TwelveAMode:
                    // Three columns by four rows.
                    CalculateRatioOfThreeFour(
                        (areaWidth - 8) / 3,
                        (areaHeight - 10) / 4,
                        ref width,       // 横幅
                        ref height);     // 縦幅

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:			//左
                            y = 0;
                            break;
                        case AreaPositionType.Center:		//中央
                            y = (areaWidth - (width * 3) - 8) / 2;
                            x = (areaHeight - (height * 4) - 10) / 2;
                            break;
                        case AreaPositionType.Right:		//右
                            y = (areaWidth - (width * 3) - 8);
                            break;
                    }

                    // Unlike 9, this branch has no _liveIPIndex check and no table placement;
                    // every slot is positioned from its own index.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        // rema and remb are declared per slot. remb holds i % 8, and rema is
                        // reused, first for the column and then for the row.
                        int rema = 0;
                        int remb = 0;

                        _area[i].width = width;
                        _area[i].height = height;

                        // Column from the slot's place within its block of eight, row from the
                        // block number (mod 4). For example, slot 25 gives column 1 and row 3.
                        remb = i % 8;
                        rema = remb % 3;
                        _area[i].locationX = y + (width + 2) * rema + 2;

                        // The column has already been written to locationX, so rema can now take
                        // the row. Slot 30: 30 % 8 = 6 and 6 % 3 = 0 give column 0, and 30 / 8 = 3
                        // gives the bottom row at x + 3h + 8.
                        rema = (i / 8) % 4;
                        if (rema == 0)
                        {
                            _area[i].locationY = x + 2;
                        }
                        else if (rema == 1)
                        {
                            _area[i].locationY = x + height + 4;
                        }
                        else if (rema == 2)
                        {
                            _area[i].locationY = x + (height * 2) + 6;
                        }
                        else
                        {
                            _area[i].locationY = x + (height * 3) + 8;
                        }
                    }

                    break;

                    #endregion 12A

                    #region 12B

                case AreaModeType.TwelveBMode:
                    // Four columns by three rows.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 8) / 3, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 4) - 10) / 2;
                            x = (areaHeight - (height * 3) - 8) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 4) - 10);
                            break;
                    }

                    // Every slot is sized and positioned from its index; neither the table nor
                    // _liveIPIndex is used.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;

                        // The column is i % 4 over the whole index, while the row comes from the
                        // block of eight. Slots 0-3 and 4-7 therefore share the first row's four
                        // columns.
                        _area[i].locationX = y + (width + 2) * (i % 4) + 2;

                        // Slot 21: 21 % 4 = 1 gives the column and (21 / 8) % 3 = 2 gives the row,
                        // so it lands in column 1 of the bottom row, at x + 2h + 6.
                        int rema = (i / 8) % 3;
                        if (rema == 0)
                        {
                            _area[i].locationY = x + 2;
                        }
                        else if (rema == 1)
                        {
                            _area[i].locationY = x + height + 4;
                        }
                        else
                        {
                            _area[i].locationY = x + (height * 2) + 6;
                        }
                    }

                    break;

                    #endregion 12B

                    #region 13A B

                case AreaModeType.ThirteenAMode:
                case AreaModeType.ThirteenBMode:
                    // 4 x 4 grid in plain order, followed by one double-size tile.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 4) - 10) / 2;
                            x = (areaHeight - (height * 4) - 10) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 4) - 10);
                            break;
                    }

                    // Every _area slot is visited. row rises after every fourth slot, so slot i
                    // lands in row i / 4, column i % 4.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        column = i % 4;

                        _area[i].width = width;
                        _area[i].height = height;

                        _area[i].locationX = y + (width + 2) * column + 2;
                        _area[i].locationY = x + (height + 2) * row + 2;

                        if (i % 4 == 3)
                        {
                            row++;
                        }
                    }

                    switch (_areaMode)
                    {
                        case AreaModeType.ThirteenAMode:
                            // 2w + 2 covers two cells and one gap, so slot 0 overlays the top-left
                            // 2 x 2 cells.
                            _area[0].width = _area[0].width * 2 + 2;
                            _area[0].height = _area[0].height * 2 + 2;
                            break;
                        case AreaModeType.ThirteenBMode:
                            // The resize reads the cell size the loop wrote, and the move below
                            // reads slot 10's loop position. Both steps therefore have to follow
                            // the loop.
                            _area[15].width = _area[15].width * 2 + 2;
                            _area[15].height = _area[15].height * 2 + 2;
                            // Slot 15 moves to slot 10's cell (row 2, column 2) and grows over the
                            // bottom-right 2 x 2 block. This must follow the loop that placed slot
                            // 10.
                            _area[15].locationX = _area[10].locationX;
                            _area[15].locationY = _area[10].locationY;
                            break;
                    }
                    break;

                    #endregion 13A B

                    #region 16

                case AreaModeType.SixteenMode:
                    // Four cells each way after five spacings (10 pixels). This mode uses no table
                    // and no _liveIPIndex check.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 4) - 10) / 2;
                            x = (areaHeight - (height * 4) - 10) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 4) - 10);
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;

                        // The column is i % 4 and the row is (i / 8) % 4, so positions repeat
                        // within each block of eight slots.
                        _area[i].locationX = y + (width + 2) * (i % 4) + 2;

                        // Slot 26: column 26 % 4 = 2 and row (26 / 8) % 4 = 3, so its top is x +
                        // 3h + 8.
                        int rema = (i / 8) % 4;
                        if (rema == 0)
                        {
                            _area[i].locationY = x + 2;
                        }
                        else if (rema == 1)
                        {
                            _area[i].locationY = x + height + 4;
                        }
                        else if (rema == 2)
                        {
                            _area[i].locationY = x + (height * 2) + 6;
                        }
                        else
                        {
                            _area[i].locationY = x + (height * 3) + 8;
                        }
                    }

                    break;

                    #endregion 16

                    #region 25

                case AreaModeType.TwentyFiveMode:
                    // 5 x 5 grid: six 2-pixel spacings (12) in each direction.
                    CalculateRatioOfThreeFour((areaWidth - 12) / 5, (areaHeight - 12) / 5, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            // Five cells plus six spacings in each direction.
                            y = (areaWidth - (width * 5) - 12) / 2;
                            x = (areaHeight - (height * 5) - 12) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 5) - 12);
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;

                        // The column is i % 5 over the whole index, while the row comes from (i /
                        // 8) % 5.
                        _area[i].locationX = y + (width + 2) * (i % 5) + 2;

                        // Slot 13: column 13 % 5 = 3 and row 13 / 8 = 1, so it is placed at x +
                        // height + 4.
                        int rema = (i / 8) % 5;
                        if (rema == 0)
                        {
                            _area[i].locationY = x + 2;
                        }
                        else if (rema == 1)
                        {
                            _area[i].locationY = x + height + 4;
                        }
                        else if (rema == 2)
                        {
                            _area[i].locationY = x + (height * 2) + 6;
                        }
                        else if (rema == 3)
                        {
                            _area[i].locationY = x + (height * 3) + 8;
                        }
                        else
                        {
                            // Fifth row: four cells and four gaps above it, plus the border, give
                            // x + 4h + 10.
                            _area[i].locationY = x + (height * 4) + 10;
                        }
                    }

                    break;

                    #endregion 25

                    #region 36

                case AreaModeType.ThirtySixMode:
                    // 6 x 6 grid: seven spacings (14) in each direction.
                    CalculateRatioOfThreeFour((areaWidth - 14) / 6, (areaHeight - 14) / 6, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 6) - 14) / 2;
                            x = (areaHeight - (height * 6) - 14) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 6) - 14);
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;

                        // The column is i % 6 and the row is (i / 8) % 6.
                        _area[i].locationX = y + (width + 2) * (i % 6) + 2;

                        // Slot 20: column 20 % 6 = 2 and row (20 / 8) % 6 = 2, so its top is at x
                        // + 2h + 6.
                        int rema = (i / 8) % 6;
                        if (rema == 0)
                        {
                            _area[i].locationY = x + 2;
                        }
                        else if (rema == 1)
                        {
                            _area[i].locationY = x + height + 4;
                        }
                        else if (rema == 2)
                        {
                            _area[i].locationY = x + (height * 2) + 6;
                        }
                        else if (rema == 3)
                        {
                            _area[i].locationY = x + (height * 3) + 8;
                        }
                        else if (rema == 4)
                        {
                            _area[i].locationY = x + (height * 4) + 10;
                        }
                        else
                        {
                            // Sixth row: five cells and five gaps above it, plus the border, give
                            // x + 5h + 12.
                            _area[i].locationY = x + (height * 5) + 12;
                        }
                    }

                    break;

                    #endregion 36

                    #region 49

                case AreaModeType.FortyNineMode:
                    // 7 x 7 grid: eight spacings (16) in each direction.
                    CalculateRatioOfThreeFour((areaWidth - 16) / 7, (areaHeight - 16) / 7, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 7) - 16) / 2;
                            x = (areaHeight - (height * 7) - 16) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 7) - 16);
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = width;
                        _area[i].height = height;

                        // The column is i % 7 and the row is (i / 8) % 7.
                        _area[i].locationX = y + (width + 2) * (i % 7) + 2;

                        // Slot 50: column 50 % 7 = 1 and row (50 / 8) % 7 = 6, so its top is at x
                        // + 6h + 14, in the last row.
                        int rema = (i / 8) % 7;
                        if (rema == 0)
                        {
                            _area[i].locationY = x + 2;
                        }
                        else if (rema == 1)
                        {
                            _area[i].locationY = x + height + 4;
                        }
                        else if (rema == 2)
                        {
                            _area[i].locationY = x + (height * 2) + 6;
                        }
                        else if (rema == 3)
                        {
                            _area[i].locationY = x + (height * 3) + 8;
                        }
                        else if (rema == 4)
                        {
                            _area[i].locationY = x + (height * 4) + 10;
                        }
                        else if (rema == 5)
                        {
                            _area[i].locationY = x + (height * 5) + 12;
                        }
                        else
                        {
                            _area[i].locationY = x + (height * 6) + 14;
                        }
                    }

                    break;

                    #endregion 49

                    #region 64

                case AreaModeType.SixtyFourMode:
                    // 8 x 8 grid: nine spacings (18) in each direction. Each row of eight matches
                    // one block of eight slot indices.
                    CalculateRatioOfThreeFour((areaWidth - 18) / 8, (areaHeight - 18) / 8, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 8) - 18) / 2;
                            x = (areaHeight - (height * 8) - 18) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 8) - 18);
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        // Slot 19: column 19 % 8 = 3, and row is 2 after the bumps at slots 7 and
                        // 15, so it is placed at (y + (width + 2) * 3 + 2, x + (height + 2) * 2 +
                        // 2).
                        column = i % 8;

                        _area[i].width = width;
                        _area[i].height = height;

                        _area[i].locationX = y + (width + 2) * column + 2;
                        // row steps after every eighth slot, so slot i is at row i / 8, column i %
                        // 8.
                        _area[i].locationY = x + (height + 2) * row + 2;

                        if (i % 8 == 7)
                        {
                            row++;
                        }
                    }
                    break;

                    #endregion 64

                    #region Hima

                case AreaModeType.HimaMode:
                    // Scratch grid of 11 x 11 cell positions. Tiles are then placed on chosen
                    // cells, so gridArea is only a position lookup and is never shown.
                    ImageAreaUC.AreaInfo[] gridArea = new ImageAreaUC.AreaInfo[121];
                    // Eleven cells each way. The cell size is the unit, and each tile below is two
                    // cells square.
                    CalculateRatioOfThreeFour((areaWidth - 20) / 11, (areaHeight - 20) / 11, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 11) - 20) / 2;
                            x = (areaHeight - (height * 11) - 20) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 11) - 22);
                            break;
                    }

                    // row starts at 0 in this case and rises after every eleventh cell, so cell i
                    // sits at row i / 11, column i % 11. For example, cell 60 is row 5, column 5.
                    for (int i = 0; i < 121; i++)
                    {
                        column = i % 11;

                        // The grid has 121 cells, but only existing slots get a size. The guard
                        // keeps the loop from running past the end of _area.
                        if (i < _area.Length)
                        {
                            // Each tile covers 2 x 2 cells. No gap pixels are added, so the gap
                            // between the two cells is not included in the tile size.
                            _area[i].width = width * 2;
                            _area[i].height = height * 2;
                        }

                        // Every cell's position is recorded, whether or not a slot with that index
                        // exists.
                        gridArea[i].locationX = y + (width + 2) * column + 2;
                        gridArea[i].locationY = x + (height + 2) * row + 2;

                        if (i % 11 == 10)
                        {
                            row++;
                        }
                    }

                    // Slots 0-9 step down the main diagonal (cell index + 12 = one row down and
                    // one column right), from cell 0 to cell 108.
                    _area[0].locationX = gridArea[0].locationX;
                    _area[0].locationY = gridArea[0].locationY;

                    // Cell 12 is row 1, column 1.
                    _area[1].locationX = gridArea[12].locationX;
                    _area[1].locationY = gridArea[12].locationY;

                    _area[2].locationX = gridArea[24].locationX;
                    _area[2].locationY = gridArea[24].locationY;

                    _area[3].locationX = gridArea[36].locationX;
                    _area[3].locationY = gridArea[36].locationY;

                    _area[4].locationX = gridArea[48].locationX;
                    _area[4].locationY = gridArea[48].locationY;

                    _area[5].locationX = gridArea[60].locationX;
                    _area[5].locationY = gridArea[60].locationY;

                    _area[6].locationX = gridArea[72].locationX;
                    _area[6].locationY = gridArea[72].locationY;

                    _area[7].locationX = gridArea[84].locationX;
                    _area[7].locationY = gridArea[84].locationY;

                    _area[8].locationX = gridArea[96].locationX;
                    _area[8].locationY = gridArea[96].locationY;

                    _area[9].locationX = gridArea[108].locationX;
                    _area[9].locationY = gridArea[108].locationY;

                    // Slots 10-19 climb the other diagonal (cell index - 10 = one row up and one
                    // column right), from cell 99 back to cell 9 at the top-right.
                    _area[10].locationX = gridArea[99].locationX;
                    _area[10].locationY = gridArea[99].locationY;

                    // Cell 89 is row 8, column 1. Each step of -10 in the cell index moves up one
                    // row and right one column.
                    _area[11].locationX = gridArea[89].locationX;
                    _area[11].locationY = gridArea[89].locationY;

                    _area[12].locationX = gridArea[79].locationX;
                    _area[12].locationY = gridArea[79].locationY;

                    _area[13].locationX = gridArea[69].locationX;
                    _area[13].locationY = gridArea[69].locationY;

                    _area[14].locationX = gridArea[59].locationX;
                    _area[14].locationY = gridArea[59].locationY;

                    _area[15].locationX = gridArea[49].locationX;
                    _area[15].locationY = gridArea[49].locationY;

                    _area[16].locationX = gridArea[39].locationX;
                    _area[16].locationY = gridArea[39].locationY;

                    _area[17].locationX = gridArea[29].locationX;
                    _area[17].locationY = gridArea[29].locationY;

                    _area[18].locationX = gridArea[19].locationX;
                    _area[18].locationY = gridArea[19].locationY;

                    // Cell 9 is row 0, column 9, so slot 19 ends this diagonal at the top edge.
                    _area[19].locationX = gridArea[9].locationX;
                    _area[19].locationY = gridArea[9].locationY;
                    break;

                    #endregion

                    #region 3A

                case AreaModeType.ThreeAMode:
                    // 3 x 2 cell grid: one 2 x 2 tile plus two single cells.
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 6) / 2, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            // Three cells across after four spacings; two down after three.
                            y = (areaWidth - (width * 3) - 8) / 2;
                            x = (areaHeight - (height * 2) - 6) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 3) - 8);
                            break;
                    }

                    // area[0] takes columns 0-1 across both rows, and area[1] and area[2] stack in
                    // column 2.
                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;
                    // 2w + 2 and 2h + 2 span two cells and the gap between them, so the big tile
                    // lines up with the small tiles' outer edges.
                    _area[area[0]].width = width * 2 + 2;
                    _area[area[0]].height = height * 2 + 2;

                    // With width 300, column 2 starts at y + 606. The big tile starts at y + 2 and
                    // is 602 wide, so it ends at y + 604, and one gap later the column begins.
                    _area[area[1]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[1]].locationY = x + 2;
                    _area[area[1]].width = width;
                    _area[area[1]].height = height;

                    _area[area[2]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[2]].locationY = x + (height + 2) + 2;
                    _area[area[2]].width = width;
                    _area[area[2]].height = height;

                    break;

                    #endregion

                    #region 3B

                case AreaModeType.ThreeBMode:
                    // Same grid as 3A, mirrored: the big tile is on the right.
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 6) / 2, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 3) - 8) / 2;
                            x = (areaHeight - (height * 2) - 6) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 3) - 8);
                            break;
                    }

                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;
                    // area[0] is the top-left single cell, and the big tile takes columns 1-2.
                    _area[area[0]].width = width;
                    _area[area[0]].height = height;

                    // area[2] is the big tile here, and area[1] is the small tile under area[0].
                    // The table order is not left to right.
                    _area[area[2]].locationX = y + (width + 2) + 2;
                    _area[area[2]].locationY = x + 2;
                    _area[area[2]].width = width * 2 + 2;
                    _area[area[2]].height = height * 2 + 2;

                    // area[1] fills the cell under area[0], in row 1 of column 0.
                    _area[area[1]].locationX = y + 2;
                    _area[area[1]].locationY = x + (height + 2) + 2;
                    _area[area[1]].width = width;
                    _area[area[1]].height = height;

                    break;

                    #endregion 3B

                    #region 3C

                case AreaModeType.ThreeCMode:
                    // The width is split three ways. The height uses thirds with only 4 pixels
                    // off, and each tile below is 3 cells tall, so three full-height columns are
                    // formed.
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 4) / 3, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 3) - 8) / 2;
                            // Vertical centering counts height * 3 and 4 pixels: the full-height
                            // tile plus its top and bottom borders.
                            x = (areaHeight - (height * 3) - 4) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 3) - 8);
                            break;
                    }

                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;
                    _area[area[0]].width = width;
                    _area[area[0]].height = height * 3;

                    _area[area[1]].locationX = y + (width + 2) + 2;
                    _area[area[1]].locationY = x + 2;
                    _area[area[1]].width = width;
                    _area[area[1]].height = height * 3;

                    // Columns step by width + 2, as in the other grids, so area[2] is the
                    // rightmost.
                    _area[area[2]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[2]].locationY = x + 2;
                    _area[area[2]].width = width;
                    _area[area[2]].height = height * 3;

                    break;

                    #endregion

                    #region 7

                case AreaModeType.SevenMode:
                    // 4 x 4 cell grid: three 2 x 2 tiles and four single cells in the bottom-right
                    // quarter.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 4) - 10) / 2;
                            x = (areaHeight - (height * 4) - 10) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 4) - 10);
                            break;
                    }

                    // area[0], area[1] and area[2] are 2 x 2 tiles in the top-left, top-right and
                    // bottom-left quarters.
                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;
                    // 2 x 2 cells plus the inner gap. The next tile starts at column 2, right
                    // after it.
                    _area[area[0]].width = width * 2 + 2;
                    _area[area[0]].height = height * 2 + 2;

                    _area[area[1]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[1]].locationY = x + 2;
                    _area[area[1]].width = width * 2 + 2;
                    _area[area[1]].height = height * 2 + 2;

                    _area[area[2]].locationX = y + 2;
                    _area[area[2]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[2]].width = width * 2 + 2;
                    _area[area[2]].height = height * 2 + 2;

                    // The four single cells area[3] to area[6] fill the bottom-right quarter, left
                    // to right, then top to bottom.
                    _area[area[3]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[3]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[3]].width = width;
                    _area[area[3]].height = height;

                    _area[area[4]].locationX = y + (width + 2) * 3 + 2;
                    // With width 200 and height 150, area[4] is at (y + 608, x + 306).
                    _area[area[4]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[4]].width = width;
                    _area[area[4]].height = height;

                    _area[area[5]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[5]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[5]].width = width;
                    _area[area[5]].height = height;

                    _area[area[6]].locationX = y + (width + 2) * 3 + 2;
                    _area[area[6]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[6]].width = width;
                    _area[area[6]].height = height;

                    break;

                    #endregion

                    #region 7A

                case AreaModeType.SevenAMode:
                    // 3 x 3 grid: a single column of three tiles, then one full-height tile, then
                    // another column of three.
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 8) / 3, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 3) - 8) / 2;
                            x = (areaHeight - (height * 3) - 8) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 3) - 8);
                            break;
                    }

                    // area[0] to area[2] fill column 0 from top to bottom, area[3] takes column 1,
                    // and area[4] to area[6] fill column 2.
                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;
                    _area[area[0]].width = width;
                    _area[area[0]].height = height;

                    _area[area[1]].locationX = y + 2;
                    _area[area[1]].locationY = x + (height + 2) + 2;
                    _area[area[1]].width = width;
                    _area[area[1]].height = height;

                    _area[area[2]].locationX = y + 2;
                    _area[area[2]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[2]].width = width;
                    _area[area[2]].height = height;

                    _area[area[3]].locationX = y + (width + 2) + 2;
                    _area[area[3]].locationY = x + 2;
                    _area[area[3]].width = width;
                    // 3h + 4 spans the three rows and their two gaps, matching the stacked tiles
                    // on either side.
                    _area[area[3]].height = height * 3 + 4;

                    _area[area[4]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[4]].locationY = x + 2;
                    _area[area[4]].width = width;
                    _area[area[4]].height = height;

                    _area[area[5]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[5]].locationY = x + (height + 2) + 2;
                    _area[area[5]].width = width;
                    _area[area[5]].height = height;

                    _area[area[6]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[6]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[6]].width = width;
                    _area[area[6]].height = height;

                    break;

                    #endregion

                    #region 10

                case AreaModeType.TenMode:
                    // 4 x 4 grid: two 2 x 2 tiles across the top half and eight single cells
                    // below.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 4) - 10) / 2;
                            x = (areaHeight - (height * 4) - 10) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 4) - 10);
                            break;
                    }

                    // area[0] and area[1] split the top half as two 2 x 2 tiles, each two cells
                    // plus one gap in both directions.
                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;
                    _area[area[0]].width = width * 2 + 2;
                    _area[area[0]].height = height * 2 + 2;

                    _area[area[1]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[1]].locationY = x + 2;
                    _area[area[1]].width = width * 2 + 2;
                    _area[area[1]].height = height * 2 + 2;

                    // area[2] to area[5] fill row 2 and area[6] to area[9] fill row 3, each left
                    // to right.
                    _area[area[2]].locationX = y + 2;
                    _area[area[2]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[2]].width = width;
                    _area[area[2]].height = height;

                    _area[area[3]].locationX = y + (width + 2) + 2;
                    _area[area[3]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[3]].width = width;
                    _area[area[3]].height = height;

                    _area[area[4]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[4]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[4]].width = width;
                    _area[area[4]].height = height;

                    _area[area[5]].locationX = y + (width + 2) * 3 + 2;
                    _area[area[5]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[5]].width = width;
                    _area[area[5]].height = height;

                    _area[area[6]].locationX = y + 2;
                    _area[area[6]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[6]].width = width;
                    _area[area[6]].height = height;

                    _area[area[7]].locationX = y + (width + 2) + 2;
                    _area[area[7]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[7]].width = width;
                    _area[area[7]].height = height;

                    _area[area[8]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[8]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[8]].width = width;
                    _area[area[8]].height = height;

                    _area[area[9]].locationX = y + (width + 2) * 3 + 2;
                    _area[area[9]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[9]].width = width;
                    _area[area[9]].height = height;

                    break;
                    #endregion

                    #region 13

                case AreaModeType.ThirteenMode:
                    // 4 x 4 grid: one 2 x 2 tile at the top-left and twelve single cells filling
                    // the rest, in table order left to right, top to bottom.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref width, ref height);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            y = 0;
                            break;
                        case AreaPositionType.Center:
                            y = (areaWidth - (width * 4) - 10) / 2;
                            x = (areaHeight - (height * 4) - 10) / 2;
                            break;
                        case AreaPositionType.Right:
                            y = (areaWidth - (width * 4) - 10);
                            break;
                    }

                    // Unlike 13A and 13B, here the big tile comes from the table, and only the
                    // thirteen table slots are sized and placed.
                    _area[area[0]].locationX = y + 2;
                    _area[area[0]].locationY = x + 2;
                    _area[area[0]].width = width * 2 + 2;
                    _area[area[0]].height = height * 2 + 2;

                    // area[1] to area[4] fill the 2 x 2 block to the right of the big tile, row by
                    // row.
                    _area[area[1]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[1]].locationY = x + 2;
                    _area[area[1]].width = width;
                    _area[area[1]].height = height;

                    _area[area[2]].locationX = y + (width + 2) * 3 + 2;
                    _area[area[2]].locationY = x + 2;
                    _area[area[2]].width = width;
                    _area[area[2]].height = height;

                    _area[area[3]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[3]].locationY = x + (height + 2) + 2;
                    _area[area[3]].width = width;
                    _area[area[3]].height = height;

                    _area[area[4]].locationX = y + (width + 2) * 3 + 2;
                    _area[area[4]].locationY = x + (height + 2) + 2;
                    _area[area[4]].width = width;
                    _area[area[4]].height = height;

                    // area[5] to area[12] fill rows 2 and 3, four per row.
                    _area[area[5]].locationX = y + 2;
                    _area[area[5]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[5]].width = width;
                    _area[area[5]].height = height;

                    _area[area[6]].locationX = y + (width + 2) + 2;
                    _area[area[6]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[6]].width = width;
                    _area[area[6]].height = height;

                    _area[area[7]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[7]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[7]].width = width;
                    _area[area[7]].height = height;

                    _area[area[8]].locationX = y + (width + 2) * 3 + 2;
                    _area[area[8]].locationY = x + (height + 2) * 2 + 2;
                    _area[area[8]].width = width;
                    _area[area[8]].height = height;

                    _area[area[9]].locationX = y + 2;
                    _area[area[9]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[9]].width = width;
                    _area[area[9]].height = height;

                    _area[area[10]].locationX = y + (width + 2) + 2;
                    _area[area[10]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[10]].width = width;
                    _area[area[10]].height = height;

                    _area[area[11]].locationX = y + (width + 2) * 2 + 2;
                    _area[area[11]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[11]].width = width;
                    _area[area[11]].height = height;

                    // With width 200 and height 150, this last cell sits at (y + 608, x + 458).
                    _area[area[12]].locationX = y + (width + 2) * 3 + 2;
                    _area[area[12]].locationY = x + (height + 2) * 3 + 2;
                    _area[area[12]].width = width;
                    _area[area[12]].height = height;
                    break;
                    #endregion
            }
        }
        #endregion メソッド
    }
}
