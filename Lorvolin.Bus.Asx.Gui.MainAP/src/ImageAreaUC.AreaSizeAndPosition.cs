/*
 * Computes, for the current area mode and alignment, the pixel size and top-left position of each
 * display area and writes them into the _area array. The method reads the control's Size and
 * subtracts a 2-pixel gap before, between and after the cells. It hands the remaining per-cell
 * space to CalculateRatioOfThreeFour for a cell width and height, picks a block origin from
 * _areaPosition, then places cells on a grid whose step is cell size plus 2. Some modes address
 * _area by fixed index, others through the index list _screenComponent.GetAreaNo returns for the
 * image count, and some choose between the two on _liveIPIndex.
 */
using System.Security.Cryptography;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

// ASM400 CSS

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        // ------------------------------------------------------------------------
        // Brief : エリアのサイズと各エリアの位置を計算し、
        //         エリア情報配列に位置、サイズを格納、
        //         実画像表示、静止画画像表示エリアのサイズ、位置を決定する
        // Date  : 2008/04/18
        // Return: void
        // Update:  2009/01/14 FMPassiveProject 初回出動 課題管理番号「視覚01-05-0014」
        // Update:  2009/01/20 FMPassiveProject 課題管理番号「視覚01-07-0008」
        // Update:  2009/01/31 FMPassiveProject 課題管理番号「視覚05-06-0001-0007-視覚01-05-0013」
        // ------------------------------------------------------------------------
        private void CalculateAreaSizeAndPosition()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DebugInfo, "CalculateAreaSizeAndPosition()");

            // エリアの幅、高さの倍率(実画像、静止画画像)
            int imageWidth = 0;                 // イメージエリアの幅
            int imageHeight = 0;                // イメージエリアの高さ
            // In the loops that use them, setRowNo holds the horizontal cell index (i % columns)
            // and setColumnNo counts finished rows, stepping up after the last column of each row.
            // Both start at 0, and only one mode case runs per call, so each grid count starts
            // fresh.
            int setRowNo = 0;                   // 設定する列(×)番号
            int setColumnNo = 0;                // 設定する行(↓)番号
            // Top-left corner of the whole block of cells inside the control. Only
            // AreaPositionType.Center sets zeroLocationY; Left, Right and any other value leave it
            // 0, so those alignments keep the block against the top edge.
            int zeroLocationX = 0;              // でっかい方のエリアのスタートX座標
            int zeroLocationY = 0;              // でっかい方のエリアのスタートY座標

            // 縦外しサイズは縦1:1 モニタサイズ変更対応
            int areaWidth = Size.Width;         // エリアの幅
            int areaHeight = Size.Height;		// エリアの高さ

            // Both traces log the same numbers, because areaWidth and areaHeight are copied
            // unchanged from Size.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DebugInfo, "◎◎◎CalculateAreaSizeAndPosition() this.Size.Width=" + Size.Width.ToString("d") + ", this.Size.Height=" + Size.Height.ToString("d"));
            APLog.Print("ImageAreaUC", APLog.LogLevel.DebugInfo, "◎◎◎CalculateAreaSizeAndPosition() areaWidth=" + areaWidth.ToString("d") + ", areaHeight=" + areaHeight.ToString("d"));

            // エリア情報配列を初期化
            // Add 2009/01/31 視覚05-06-0001-0007-視覚01-05-0013
            _area.Initialize();

            // エリア番号取得
            int imageCount2 = _imageCount;
            // A count of 3 becomes 301 when the mode is ThreeAMode and 302 for any other mode, so
            // GetAreaNo can hand back a different index list for each three-area layout; every
            // other count is passed on unchanged.
            if (imageCount2 == 3)
            {
                // Add 2009/01/14 FMPassiveProject 初回出動
                if (_areaMode == AreaModeType.ThreeAMode)
                {
                    imageCount2 = 301;
                }
                else
                {
                    imageCount2 = 302;
                }
            }
            // areaNo lists indices into _area in screen reading order. The 3, 7, 10 and 13 area
            // modes use it always, and the four-area, SixB and Nine modes use it when _liveIPIndex
            // is 0. A mode with n areas reads areaNo[0] through areaNo[n-1], so the list must hold
            // at least that many valid indices into _area or the indexing throws.
            int[] areaNo = _screenComponent.GetAreaNo(imageCount2);

            // Every case follows one pattern: the control size minus one 2-pixel gap per edge and
            // per gap between cells is divided by the number of columns and rows; the origin comes
            // from _areaPosition; cell k starts at origin + (cell size + 2) * k + 2. For n cells
            // in a line the block spans n * cell + 2 * (n + 1) pixels, the amount Center and Right
            // subtract. No default case exists, so a mode not listed writes nothing into _area.
            switch (_areaMode)
            {
                // One cell fills the control. The budget is the size minus 4, a 2-pixel gap on
                // each side, and every entry of _area gets the same size and position, so
                // whichever entry is shown sits in the same spot.
                case AreaModeType.OneMode:
                    // エリアのサイズと各エリアの位置を計算し、
                    // エリア情報配列に位置、サイズを格納、
                    // 実画像表示、静止画画像表示エリアのサイズ、位置を決定する

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    CalculateRatioOfThreeFour((areaWidth - 4), (areaHeight - 4), ref imageWidth, ref imageHeight);

                    // Left pins the block to x = 0. Center splits the leftover space evenly on
                    // both axes, with integer division dropping an odd pixel. Right puts all
                    // leftover width before the block, so its trailing gap ends at the control's
                    // right edge. With a 660-pixel-wide control and a returned cell width of 640,
                    // Center gives (660 - 640 - 4) / 2 = 8 and Right gives 16.
                    switch (_areaPosition)
                    {
                        // エリア表示位置（左寄せ）
                        case ImageAreaUC.AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        // エリア表示位置（真ん中）
                        case ImageAreaUC.AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth - 4) / 2;
                            zeroLocationY = (areaHeight - imageHeight - 4) / 2;
                            break;

                        // エリア表示位置（右寄せ）
                        case ImageAreaUC.AreaPositionType.Right:
                            zeroLocationX = (areaWidth - imageWidth - 4);
                            break;

                        // Any other position value leaves the origin at 0,0, the same as Left on
                        // both axes.
                        default:
                            break;
                    }

                    // 1画面ブロックの場合、同じエリアサイズを設定する
                    // ⊿2の幅を足して起点位置を決定する
                    for (int i = 0; i < _area.Length; i++)
                    {
                        // The +2 steps past the leading gap, so the single cell starts 2 pixels in
                        // from the origin on both axes.
                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;
                        _area[i].locationX = zeroLocationX + 2;
                        _area[i].locationY = zeroLocationY + 2;
                    }
                    break;

                // All four 2x2 variants share one layout. The per-cell budget is (size - 6) / 2 on
                // each axis, because three 2-pixel gaps surround and separate two cells.
                case ImageAreaUC.AreaModeType.FourAMode:
                case ImageAreaUC.AreaModeType.FourBMode:
                case ImageAreaUC.AreaModeType.FourCMode:
                case ImageAreaUC.AreaModeType.FourDMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*4画面ブロック(= 上画面枠の幅-⊿6)÷2の値を⊿3, ⊿4フレームに丸める*/
                    CalculateRatioOfThreeFour((areaWidth - 6) / 2, (areaHeight - 6) / 2, ref imageWidth, ref imageHeight);

                    // The block here is imageWidth * 2 + 6 wide. With areaWidth 660 and a returned
                    // cell width of 320, Center gives (660 - 640 - 6) / 2 = 7 and Right gives 14.
                    switch (_areaPosition)
                    {
                        // エリア表示位置（左寄せ）
                        case  ImageAreaUC.AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        // エリア表示位置（真ん中）
                        case ImageAreaUC.AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 2 - 6) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 2 - 6) / 2;
                            break;

                        // エリア表示位置（右寄せ）
                        case ImageAreaUC.AreaPositionType.Right:
                            zeroLocationX = (areaWidth - imageWidth * 2 - 6);
                            break;

                        default:
                            break;
                    }

                    // 4分割
                    for (int i = 0; i < _area.Length; i++)
                    {
                        // Every entry gets the cell size, but positions depend on _liveIPIndex.
                        // When it is 0, the continue skips placement and the four entries named in
                        // areaNo are positioned after the loop; otherwise each entry is placed by
                        // its own index.
                        int locationYTimes = 0;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;

                        if (_liveIPIndex==0)
                        {
                            continue;
                        }
                        {
                            // Entries are addressed as if _area were rows of 8 slots: the column
                            // is i % 2 and the row is (i / 8) % 2, so slots 0 and 1 form the top
                            // row and slots 8 and 9 the bottom row. Slot 9, for example, lands at
                            // x = origin + imageWidth + 4 and y = origin + imageHeight + 4.
                            _area[i].locationX = zeroLocationX + (imageWidth + 2) * (i % 2) + 2;
                            locationYTimes = (i / 8) % 2;
                            if (locationYTimes == 0)
                            {
                                _area[i].locationY = zeroLocationY + 2;
                            }
                            else if (locationYTimes == 1)
                            {
                                // imageHeight + 4 equals (imageHeight + 2) + 2: one cell height
                                // plus the gap between rows, plus the leading gap.
                                _area[i].locationY = zeroLocationY + imageHeight + 4;
                            }
                        }
                    }
                    // With _liveIPIndex 0, the entries named by areaNo[0] to areaNo[3] fill the
                    // 2x2 grid in reading order: top-left, top-right, bottom-left, bottom-right.
                    // Their sizes were already set in the loop above.
                    if (_liveIPIndex==0)
                    {
                        _area[areaNo[0]].locationX = zeroLocationX + 2;
                        _area[areaNo[0]].locationY = zeroLocationY + 2;

                        // (imageWidth + 2) + 2 is the second column: one cell and the gap between
                        // columns past the leading gap.
                        _area[areaNo[1]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                        _area[areaNo[1]].locationY = zeroLocationY + 2;

                        _area[areaNo[2]].locationX = zeroLocationX + 2;
                        _area[areaNo[2]].locationY = zeroLocationY + imageHeight + 4;

                        _area[areaNo[3]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                        _area[areaNo[3]].locationY = zeroLocationY + imageHeight + 4;
                    }
                    break;

                // The budget is based on a 5 by 6 grid of small cells. The left column is 3 cells
                // wide and holds two 3x3-cell areas stacked; the right column is 2 cells wide and
                // holds three 2x2-cell areas stacked. Entries 0 to 4 are placed by fixed index,
                // and later entries are not written here.
                case ImageAreaUC.AreaModeType.FiveAMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*5画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 6) / 5, (areaHeight - 8) / 6, ref imageWidth, ref imageHeight);

                    // エリア表示位置
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // Width and height subtract the gaps of this layout: three across (6)
                            // and, on the right column, four down (8).
                            zeroLocationX = (areaWidth - imageWidth * 5 - 6) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 6 - 8) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = (areaWidth - imageWidth * 5 - 6);
                            break;

                        default:
                            break;
                    }

                    // 位置、サイズ設定
                    _area[0].width = imageWidth * 3;
                    _area[0].height = imageHeight * 3;
                    _area[0].locationX = zeroLocationX + 2;
                    _area[0].locationY = zeroLocationY + 2;

                    _area[1].width = imageWidth * 3;
                    // The extra 2 pixels make the left column end where the right one does. Left
                    // is 2 + 3h + 2 + (3h + 2) + 2 = 6h + 8 and right is 2 + 2h + 2 + 2h + 2 + 2h
                    // + 2 = 6h + 8, the height Center subtracts.
                    _area[1].height = imageHeight * 3 + 2;
                    _area[1].locationX = zeroLocationX + 2;
                    // 3h + 4 puts the second area under the first: the leading gap, the first
                    // area's 3h, and the 2-pixel gap between them.
                    _area[1].locationY = zeroLocationY + imageHeight * 3 + 4;

                    _area[2].width = imageWidth * 2;
                    _area[2].height = imageHeight * 2;
                    // The right column starts 3w + 4 past the origin: the leading gap, the left
                    // column's 3w and the gap between columns. Its three areas share this x.
                    _area[2].locationX = zeroLocationX + imageWidth * 3 + 4;
                    _area[2].locationY = zeroLocationY + 2;

                    _area[3].width = imageWidth * 2;
                    _area[3].height = imageHeight * 2;
                    _area[3].locationX = zeroLocationX + imageWidth * 3 + 4;
                    // Each 2x2 area of the right column steps down by 2h + 2, giving y offsets of
                    // 2, 2h + 4 and 4h + 6.
                    _area[3].locationY = zeroLocationY + imageHeight * 2 + 4;

                    _area[4].width = imageWidth * 2;
                    _area[4].height = imageHeight * 2;
                    _area[4].locationX = zeroLocationX + imageWidth * 3 + 4;
                    _area[4].locationY = zeroLocationY + imageHeight * 4 + 6;

                    break;

                // Two columns by three rows, with a budget of (width - 6) / 2 and (height - 8) /
                // 3. All entries get the cell size, but only slots 0, 1, 8, 9, 16 and 17 get
                // positions, treating _area as rows of 8 slots and using the first two slots of
                // the first three rows.
                case ImageAreaUC.AreaModeType.SixAMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*6画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 6) / 2, (areaHeight - 8) / 3, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // The block is 2 cells plus 3 gaps wide and 3 cells plus 4 gaps high,
                            // matching the divisors of the budget.
                            zeroLocationX = (areaWidth - imageWidth * 2 - 6) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 3 - 8) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 2 - 6;
                            break;
                        default:
                            break;
                    }

                    // サイズ設定
                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;
                    }

                    // 位置設定
                    _area[0].locationX = zeroLocationX + 2;
                    _area[0].locationY = zeroLocationY + 2;

                    _area[1].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[1].locationY = zeroLocationY + 2;

                    _area[8].locationX = zeroLocationX + 2;
                    // (imageHeight + 2) + 2 is one cell and one gap down plus the leading gap; the
                    // third row below adds a second (imageHeight + 2).
                    _area[8].locationY = zeroLocationY + (imageHeight + 2) + 2;

                    _area[9].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[9].locationY = zeroLocationY + (imageHeight + 2) + 2;

                    _area[16].locationX = zeroLocationX + 2;
                    _area[16].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;

                    _area[17].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[17].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;

                    break;

                // Three columns by two rows, with a budget of (width - 8) / 3 and (height - 6) /
                // 2. ThreeAMode and ThreeBMode use the same grid.
                case ImageAreaUC.AreaModeType.SixBMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*6画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 6) / 2, ref imageWidth, ref imageHeight);
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case ImageAreaUC.AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 3 - 8) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 2 - 6) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 3 - 8;
                            break;
                        default:
                            break;
                    }

                    // サイズ設定
                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;
                    }
                    // When _liveIPIndex is not 0, fixed slots 0 to 2 and 8 to 10 form the two
                    // rows, and the break leaves the whole mode switch. The areaNo placement below
                    // therefore runs only when _liveIPIndex is 0.
                    if (_liveIPIndex!=0)
                    {
                        // 位置設定
                        _area[0].locationX = zeroLocationX + 2;
                        _area[0].locationY = zeroLocationY + 2;

                        _area[1].locationX = zeroLocationX + (imageWidth + 2) + 2;
                        _area[1].locationY = zeroLocationY + 2;

                        // (imageWidth + 2) * 2 + 2 is the third column: two cells and two gaps
                        // past the leading gap.
                        _area[2].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                        _area[2].locationY = zeroLocationY + 2;

                        _area[8].locationX = zeroLocationX + 2;
                        _area[8].locationY = zeroLocationY + (imageHeight + 2) + 2;

                        _area[9].locationX = zeroLocationX + (imageWidth + 2) + 2;
                        _area[9].locationY = zeroLocationY + (imageHeight + 2) + 2;

                        _area[10].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                        _area[10].locationY = zeroLocationY + (imageHeight + 2) + 2;
                        break;
                    }

                    // Same 3x2 grid, filled in reading order with the entries named by areaNo[0]
                    // to areaNo[5]; their sizes come from the loop above.
                    _area[areaNo[0]].locationX = zeroLocationX + 2;
                    _area[areaNo[0]].locationY = zeroLocationY + 2;

                    _area[areaNo[1]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[areaNo[1]].locationY = zeroLocationY + 2;

                    _area[areaNo[2]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[2]].locationY = zeroLocationY + 2;

                    _area[areaNo[3]].locationX = zeroLocationX + 2;
                    _area[areaNo[3]].locationY = zeroLocationY + (imageHeight + 2) + 2;

                    _area[areaNo[4]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[areaNo[4]].locationY = zeroLocationY + (imageHeight + 2) + 2;

                    _area[areaNo[5]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[5]].locationY = zeroLocationY + (imageHeight + 2) + 2;

                    break;

                // Four columns by two rows, with a budget of (width - 10) / 4 and (height - 6) /
                // 2. Only entries 0 to 7 are written, laid out in index order; later entries are
                // not touched here.
                case ImageAreaUC.AreaModeType.EightAMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*8画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 6) / 2, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 4 - 10) / 2; 
                            zeroLocationY = (areaHeight - imageHeight * 2 - 6) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 4 - 10;
                            break;

                        default:
                            break;
                    }

                    // 設定

                    for (int i = 0; i < 8; i++)
                    {
                        // setRowNo is the column (i % 4). setColumnNo starts at 0 and rises after
                        // i = 3, so entries 0 to 3 take row 0 and 4 to 7 row 1. Entry 6, for
                        // example, sits at x = origin + (w + 2) * 2 + 2 and y = origin + h + 4.
                        setRowNo = i % 4;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * setRowNo + 2;
                        _area[i].locationY = zeroLocationY + (imageHeight + 2) * setColumnNo + 2;
                        if ((i % 4) == 3)
                        {
                            setColumnNo += 1;
                        }
                    }
                    break;

                // Both variants lay out entries 0 to 15 in a 4x4 grid in index order, then grow
                // one entry to cover a 3x3 block of cells. Three cells plus the two gaps between
                // them make 3 * size + 4, so the grown entry's edges line up with the cells beside
                // it.
                case ImageAreaUC.AreaModeType.EightBMode:
                case ImageAreaUC.AreaModeType.EightCMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*8画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref imageWidth, ref imageHeight);
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 4 - 10) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 4 - 10) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 4 - 10;
                            break;

                        default:
                            break;
                    }

                    // 設定
                    for (int i = 0; i < 16; i++)
                    {
                        setRowNo = i % 4;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;
                        // The same row-counting scheme as EightAMode, run over 16 entries, so
                        // entries 12 to 15 land in row 3.
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * setRowNo + 2;
                        _area[i].locationY = zeroLocationY + (imageHeight + 2) * setColumnNo + 2;

                        if ((i % 4) == 3)
                        {
                            setColumnNo += 1;
                        }
                    }

                    // 小さい(EightB,C)方4画面目に大きい方の画面を置く(大きさを3倍にし、位置を4画面目と同じにする)
                    switch (_areaMode)
                    {
                        // EightB keeps entry 0 at the top-left cell, so its 3x3 block covers rows
                        // 0 to 2 and columns 0 to 2; the seven cells outside the block are in
                        // column 3 and row 3.
                        case ImageAreaUC.AreaModeType.EightBMode:
                            _area[0].width = _area[0].width * 3 + 4;
                            _area[0].height = _area[0].height * 3 + 4;
                            break;

                        // EightC moves entry 15 to the position of entry 5 (column 1, row 1), so
                        // its block covers rows and columns 1 to 3. Entry 5's position is read
                        // from the loop above, which is why this step comes after it.
                        case ImageAreaUC.AreaModeType.EightCMode:
                            _area[15].width = _area[15].width * 3 + 4;
                            _area[15].height = _area[15].height * 3 + 4;
                            _area[15].locationX = _area[5].locationX;
                            _area[15].locationY = _area[5].locationY;
                            break;

                        default:
                            break;
                    }
                    break;

                    // Add Start 2009/01/14 FMPassiveProject 初回出動

                case ImageAreaUC.AreaModeType.NineMode:

                    // Three by three grid, with a budget of (size - 8) / 3 on each axis: three
                    // cells separated and bounded by four 2-pixel gaps.
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 8) / 3, ref imageWidth, ref imageHeight);
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;
                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 3 - 8) / 2; 
                            zeroLocationY = (areaHeight - imageHeight * 3 - 8) / 2;
                            break;
                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 3 - 8;
                            break;
                        default:
                            break;
                    }
                    // Update Start 2009/03/12 FMPassiveProject 3月ドロップ障害修正

                    // 計算
                    for (int i = 0; i < _area.Length; i++)
                    {
                        int locationYTimes = 0;
                        int locationXTimes = 0;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;

                        // With _liveIPIndex not 0, each entry is placed by index: the column is (i
                        // % 8) % 3 and the row is (i / 8) % 3, treating _area as rows of 8 slots.
                        // Slot 10, for example, gives column 2, row 1. With _liveIPIndex 0 the
                        // loop sets sizes only.
                        if (_liveIPIndex!=0)
                        {
                        locationXTimes = ((i % 8) % (3));
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * locationXTimes + 2;

                        locationYTimes = (i / 8) % 3;
                        if (locationYTimes == 0)
                        {
                            _area[i].locationY = zeroLocationY + 2;
                        }
                        else if (locationYTimes == 1)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight + 4;
                        }
                        else
                        {
                        // imageHeight * 2 + 6 equals (imageHeight + 2) * 2 + 2, the start of the
                        // third row.
                        _area[i].locationY = zeroLocationY + (imageHeight) * 2 + 6;
                        }
                     }
                    }
                    // The break leaves the mode switch, so the areaNo placement below applies only
                    // when _liveIPIndex is 0.
                    if (_liveIPIndex!=0)
                    {
                        break;
                    }
                    // 位置設定
                    _area[areaNo[0]].locationX = zeroLocationX + 2;
                    // areaNo[0] to areaNo[8] fill the 3x3 grid in reading order, three per row;
                    // sizes were already set in the loop.
                    _area[areaNo[0]].locationY = zeroLocationY + 2;

                    _area[areaNo[1]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[areaNo[1]].locationY = zeroLocationY + 2;

                    _area[areaNo[2]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[2]].locationY = zeroLocationY + 2;

                    _area[areaNo[3]].locationX = zeroLocationX + 2;
                    _area[areaNo[3]].locationY = zeroLocationY + (imageHeight + 2) + 2;

                    _area[areaNo[4]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[areaNo[4]].locationY = zeroLocationY + (imageHeight + 2) + 2;

                    _area[areaNo[5]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[5]].locationY = zeroLocationY + (imageHeight + 2) + 2;

                    _area[areaNo[6]].locationX = zeroLocationX + 2;
                    _area[areaNo[6]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;

                    _area[areaNo[7]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[areaNo[7]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;

                    _area[areaNo[8]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[8]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    // Update End 2009/03/12 FMPassiveProject 3月ドロップ障害修正

                    break;

                // Three columns by four rows, with a budget of (width - 8) / 3 and (height - 10) /
                // 4. Every entry of _area is sized and placed by its index.
                case ImageAreaUC.AreaModeType.TwelveAMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    //12画面ブロック（1行
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 10) / 4, ref imageWidth, ref imageHeight);
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:      // エリア表示位置（左寄せ）
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:    // エリア表示位置（中）
                            zeroLocationX = (areaWidth - imageWidth * 3 - 8) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 4 - 10) / 2;
                            break;

                        case AreaPositionType.Right:    // エリア表示位置（右寄せ）
                            zeroLocationX = areaWidth - imageWidth * 3 - 8;
                            break;

                        default:
                            break;
                    }
                    //サイズ設定・位置設定
                    for (int i = 0; i < _area.Length; i++)
                    {
                        int setWidthNo = 0;
                        setColumnNo = 0;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;

                        // The column is the slot's offset within its group of 8, taken mod 3, and
                        // the row is the group number (i / 8) mod 4. Slot 17, for example, is
                        // offset 1 in group 2, giving column 1, row 2.
                        setWidthNo = (i % 8) % 3;
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * setWidthNo + 2;

                        setColumnNo = (i / 8) % 4;
                        // Row k sits imageHeight * k + 2 * (k + 1) below the origin, which is the
                        // same as (imageHeight + 2) * k + 2. The branches spell this out for k = 0
                        // to 3, and the last branch takes row 3.
                        if (setColumnNo == 0)
                        {
                            _area[i].locationY = zeroLocationY + 2;
                        }
                        else if (setColumnNo == 1)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight + 4;
                        }
                        else if (setColumnNo == 2)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 2 + 6;
                        }
                        else
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 3 + 8;
                        }
                    }
                    break;

                // Four columns by three rows, with a budget of (width - 10) / 4 and (height - 8) /
                // 3. Every entry is sized and placed by its index.
                case ImageAreaUC.AreaModeType.TwelveBMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    //12画面ブロック（1列
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 8) / 3, ref imageWidth, ref imageHeight);
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:    // エリア表示位置（左寄せ）
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:    // エリア表示位置（中）
                            zeroLocationX = (areaWidth - imageWidth * 4 - 10) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 3 - 8) / 2;
                            break;

                        case AreaPositionType.Right:    // エリア表示位置（右寄せ）
                            zeroLocationX = areaWidth - imageWidth * 4 - 10;
                            break;

                        default:
                            break;
                    }
                    //サイズ設定・位置設定
                    for (int i = 0; i < _area.Length; i++)
                    {
                        int setRowNo1=0;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;

                        // The column is i % 4 of the whole index, while the row is (i / 8) % 3;
                        // slot 9, for example, gives column 1, row 1 at x = origin + w + 4, y =
                        // origin + h + 4.
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * (i % 4) + 2;
                        
                        setRowNo1 = (i/8) % 3 ;
                        if (setRowNo1 == 0)
                        {
                            _area[i].locationY = zeroLocationY + 2;
                        }
                        else if (setRowNo1 == 1)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight + 4;
                        }
                        else
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 2 + 6 ;
                        }
                    }
                    break;

                // Both variants use a 4x4 grid with a budget of (size - 10) / 4, laid out in index
                // order. One entry is then grown to cover 2x2 cells; 2 * size + 2 is two cells and
                // the gap between them.
                case ImageAreaUC.AreaModeType.ThirteenAMode:
                case ImageAreaUC.AreaModeType.ThirteenBMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*13画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 4 - 10) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 4 - 10) / 2; 
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 4 - 10;
                            break;

                        default:
                            break;
                    }

                    // 設定
                    for (int i = 0; i < _area.Length; i++)
                    {
                        // setRowNo is the column and setColumnNo counts rows, rising after every
                        // fourth entry. Entry 10, for example, comes out at column 2, row 2.
                        setRowNo = i % 4;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * setRowNo + 2;
                        _area[i].locationY = zeroLocationY + (imageHeight + 2) * setColumnNo + 2;

                        if ((i % 4) == 3)
                        {
                            setColumnNo += 1;
                        }
                    }

                    switch (_areaMode)
                    {
                        // 大きい方を1画面目に置く(幅を2倍+2, 高さを2倍+2)
                        case ImageAreaUC.AreaModeType.ThirteenAMode:
                            // ThirteenA grows entry 0 in place, so it covers rows 0 and 1 and
                            // columns 0 and 1 of the grid.
                            _area[0].width = _area[0].width * 2 + 2;
                            _area[0].height = _area[0].height * 2 + 2;
                            break;

                        // 大きい方を置く(幅を2倍+2, 高さを2倍+2、位置を11画面目と同じにする)
                        case ImageAreaUC.AreaModeType.ThirteenBMode:
                            // ThirteenB grows entry 15 and moves it to entry 10's cell (column 2,
                            // row 2), so it covers the bottom-right 2x2 block. Entry 10's position
                            // comes from the loop above, so this step must follow it.
                            _area[15].width = _area[15].width * 2 + 2;
                            _area[15].height = _area[15].height * 2 + 2;
                            _area[15].locationX = _area[10].locationX;
                            _area[15].locationY = _area[10].locationY;
                            break;

                        default:
                            break;
                    }
                    break;

                // Four by four grid, with a budget of (size - 10) / 4 on each axis: four cells and
                // five 2-pixel gaps.
                case ImageAreaUC.AreaModeType.SixteenMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*16画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref imageWidth, ref imageHeight);
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 4 - 10) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 4 - 10) / 2; 
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 4 - 10;
                            break;

                        default:
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        setColumnNo = 0;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;
                        // The column is i % 4 of the whole index and the row is (i / 8) % 4,
                        // treating _area as rows of 8 slots. Slot 26, for example, gives column 2,
                        // row 3, so its y is origin + imageHeight * 3 + 8.
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * (i % 4) + 2;
                        
                        setColumnNo = (i / 8) % 4;
                        if (setColumnNo == 0)
                        {
                            _area[i].locationY = zeroLocationY + 2;
                        }
                        else if (setColumnNo == 1)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight + 4;
                        }
                        else if (setColumnNo == 2)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 2 + 6;
                        }
                        else 
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 3 + 8;
                        }
                    }
                    break;

                // Five by five grid, with a budget of (size - 12) / 5, where 12 is six 2-pixel
                // gaps.
                case ImageAreaUC.AreaModeType.TwentyFiveMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*25画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 12) / 5, (areaHeight - 12) / 5, ref imageWidth, ref imageHeight);
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 5 - 12) / 2; 
                            zeroLocationY = (areaHeight - imageHeight * 5 - 12) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 5 - 12;
                            break;

                        default:
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        int setRowNo1 =0;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;

                        // The column is i % 5 and the row is (i / 8) % 5; slot 19, for example,
                        // gives column 4, row 2, so x = origin + (w + 2) * 4 + 2 and y = origin +
                        // h * 2 + 6.
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * (i % 5) + 2;

                        setRowNo1 = (i / 8) % 5;
                        if (setRowNo1 == 0)
                        {
                            _area[i].locationY = zeroLocationY + 2;
                        }
                        else if (setRowNo1 == 1)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight + 4;
                        }
                        else if (setRowNo1 == 2)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 2 + 6;
                        }
                        else if(setRowNo1 == 3)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 3 + 8;
                        }
                        else
                        {
                            // (i / 8) % 5 never exceeds 4, so this last branch is row 4 at
                            // imageHeight * 4 + 10.
                            _area[i].locationY = zeroLocationY + imageHeight * 4 + 10;
                        }
                    }
                    break;

                // Six by six grid, with a budget of (size - 14) / 6: six cells and seven gaps.
                case ImageAreaUC.AreaModeType.ThirtySixMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*36画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 14) / 6, (areaHeight - 14) / 6, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 6 - 14) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 6 - 14) / 2; 
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 6 - 14;
                            break;

                        default:
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        int setRowNo1 = 0;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;


                        // The column is i % 6 and the row is (i / 8) % 6; slot 13, for example,
                        // gives column 1, row 1.
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * (i % 6) + 2;

                        setRowNo1 = (i / 8) % 6;
                        if (setRowNo1 == 0)
                        {
                            _area[i].locationY = zeroLocationY + 2;
                        }
                        else if (setRowNo1 == 1)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight + 4;
                        }
                        else if (setRowNo1 == 2) 
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 2 + 6;
                        }
                        else if (setRowNo1 == 3) 
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 3 + 8;
                        }
                        else if (setRowNo1 == 4) 
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 4 + 10;
                        }
                        else
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 5 + 12;
                        }
                    }
                    break;

                // Seven by seven grid, with a budget of (size - 16) / 7: seven cells and eight
                // gaps.
                case ImageAreaUC.AreaModeType.FortyNineMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*49画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 16) / 7, (areaHeight - 16) / 7, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 7 - 16) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 7 - 16) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 7 - 16;
                            break;

                        default:
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        int i_area_rows = 0;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;
                        
                        // The column is i % 7 and the row is (i / 8) % 7; slot 23, for example,
                        // gives column 2, row 2 at y = origin + imageHeight * 2 + 6.
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * (i % 7) + 2;

                        i_area_rows = (i / 8) % 7;
                        if (i_area_rows == 0)
                        {
                            _area[i].locationY = zeroLocationY + 2;
                        }
                        else if (i_area_rows == 1)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight + 4;
                        }
                        else if (i_area_rows == 2)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 2 + 6;
                        }
                        else if (i_area_rows == 3)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 3 + 8;
                        }
                        else if (i_area_rows == 4)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 4 + 10;
                        }
                        else if (i_area_rows == 5)
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 5 + 12;
                        }
                        else
                        {
                            _area[i].locationY = zeroLocationY + imageHeight * 6 + 14;
                        }
                    }
                    break;

                // Eight by eight grid, with a budget of (size - 18) / 8: eight cells and nine
                // gaps.
                case ImageAreaUC.AreaModeType.SixtyFourMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*64画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 18) / 8, (areaHeight - 18) / 8, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 8 - 18) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 8 - 18) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 8 - 18;
                            break;

                        default:
                            break;
                    }

                    // 設定
                    for (int i = 0; i < _area.Length; i++)
                    {
                        // Here the index maps straight onto the 8-wide grid: the column is i % 8
                        // and setColumnNo rises after every eighth entry, so entry 19 is at column
                        // 3, row 2.
                        setRowNo = i % 8;

                        _area[i].width = imageWidth;
                        _area[i].height = imageHeight;
                        _area[i].locationX = zeroLocationX + (imageWidth + 2) * setRowNo + 2;
                        _area[i].locationY = zeroLocationY + (imageHeight + 2) * setColumnNo + 2;

                        if ((i % 8) == 7)
                        {
                            setColumnNo += 1;
                        }
                    }
                    break;

                    // Add End 2009/01/14 FMPassiveProject 初回出動

                case ImageAreaUC.AreaModeType.HimaMode:

                    // areaBase is a local 11x11 grid of 121 cell positions, used only to look up
                    // where the larger areas go; it is discarded when this case ends, and only its
                    // location fields are written and read.
                    ImageAreaUC.AreaInfo[] areaBase = new ImageAreaUC.AreaInfo[121];

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*121画面ブロック　ひま問題対策 a1x*/

                    CalculateRatioOfThreeFour((areaWidth - 20) / 11, (areaHeight - 20) / 11, ref imageWidth, ref imageHeight);

                    // The budget for this mode is (size - 20) / 11: eleven cells and twelve
                    // 2-pixel gaps on each axis.
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // With a 700-pixel-wide control and a returned cell width of 60,
                            // Center gives x = (700 - 660 - 20) / 2 = 10.
                            zeroLocationX = (areaWidth - imageWidth * 11 - 20) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 11 - 20) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 11 - 22;
                            break;

                        default:
                            break;
                    }

                     // One pass fills all 121 grid positions in row order, with the column at i %
                     // 11 and the row stepping after each eleventh entry. For indices inside
                     // _area, it also sets the area size to twice the cell size on each axis; the
                     // bounds check keeps i from running past the end of _area.
                     for (int i = 0; i < 121; i++)
                     {
                        setRowNo = i % 11;
                        
                        if(i < _area.Length)
                        {
                            _area[i].width = imageWidth * 2;
                            _area[i].height = imageHeight * 2;
                        }
                        
                        // Positions follow the usual grid formula, so entry r * 11 + c of areaBase
                        // holds the top-left of row r, column c.
                        areaBase[i].locationX = zeroLocationX + (imageWidth + 2) * setRowNo + 2;
                        areaBase[i].locationY = zeroLocationY + (imageHeight + 2) * setColumnNo + 2;

                        if ((i % 11) == 10)
                        {
                            setColumnNo += 1;
                        }
                    }

                    // Areas 0 to 9 take grid entries 0, 12, 24, up to 108, that is row k, column
                    // k: the main diagonal from the top-left, one cell step apart.
                    _area[0].locationX  = areaBase[ 0].locationX; _area[0].locationY  = areaBase[  0].locationY;
                    _area[1].locationX  = areaBase[12].locationX; _area[1].locationY  = areaBase[ 12].locationY;
                    _area[2].locationX  = areaBase[24].locationX; _area[2].locationY  = areaBase[ 24].locationY;
                    _area[3].locationX  = areaBase[36].locationX; _area[3].locationY  = areaBase[ 36].locationY;
                    _area[4].locationX  = areaBase[48].locationX; _area[4].locationY  = areaBase[ 48].locationY;
                    _area[5].locationX  = areaBase[60].locationX; _area[5].locationY  = areaBase[ 60].locationY;
                    _area[6].locationX  = areaBase[72].locationX; _area[6].locationY  = areaBase[ 72].locationY;
                    _area[7].locationX  = areaBase[84].locationX; _area[7].locationY  = areaBase[ 84].locationY;
                    _area[8].locationX  = areaBase[96].locationX; _area[8].locationY  = areaBase[ 96].locationY;
                    _area[9].locationX  = areaBase[108].locationX; _area[9].locationY  = areaBase[ 108].locationY;

                    // Areas 10 to 19 take entries 99, 89, down to 9, that is row 9 - k, column k
                    // for k = 0 to 9: a diagonal from the lower left toward the top right. Entry
                    // 99 is row 9, column 0, and entry 9 is row 0, column 9.
                    _area[10].locationX = areaBase[99].locationX; _area[10].locationY = areaBase[ 99].locationY;
                    _area[11].locationX = areaBase[89].locationX; _area[11].locationY = areaBase[ 89].locationY;
                    _area[12].locationX = areaBase[79].locationX; _area[12].locationY = areaBase[ 79].locationY;
                    _area[13].locationX = areaBase[69].locationX; _area[13].locationY = areaBase[ 69].locationY;
                    _area[14].locationX = areaBase[59].locationX; _area[14].locationY = areaBase[ 59].locationY;
                    _area[15].locationX = areaBase[49].locationX; _area[15].locationY = areaBase[ 49].locationY;
                    _area[16].locationX = areaBase[39].locationX; _area[16].locationY = areaBase[ 39].locationY;
                    _area[17].locationX = areaBase[29].locationX; _area[17].locationY = areaBase[ 29].locationY;
                    _area[18].locationX = areaBase[19].locationX; _area[18].locationY = areaBase[ 19].locationY;
                    _area[19].locationX = areaBase[9].locationX;  _area[19].locationY = areaBase[  9].locationY;

                    break;

                #region ThreeAMode,ThreeBMode追加し、今後使う画面制御コード

                // This mode uses the 3x2 grid of SixBMode but places only the three entries named
                // by areaNo. areaNo[0] spans columns 0 and 1 and both rows (2 * size + 2 on each
                // axis), and areaNo[1] and areaNo[2] take column 2, top and bottom.
                case ImageAreaUC.AreaModeType.ThreeAMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*3Aブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 6) / 2, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 3 - 8) / 2;  
                            zeroLocationY = (areaHeight - imageHeight * 2 - 6) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 3 - 8;
                            break;

                        default:
                            break;
                    }

                    _area[areaNo[0]].locationX = zeroLocationX + 2;
                    _area[areaNo[0]].locationY = zeroLocationY + 2;
                    _area[areaNo[0]].width  = imageWidth*2 + 2;
                    _area[areaNo[0]].height = imageHeight*2 + 2;

                    // (imageWidth + 2) * 2 + 2 is the column after the two cells that the large
                    // area spans.
                    _area[areaNo[1]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[1]].locationY = zeroLocationY + 2;
                    _area[areaNo[1]].width  = imageWidth;
                    _area[areaNo[1]].height = imageHeight;

                    _area[areaNo[2]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[2]].locationY = zeroLocationY + (imageHeight + 2) + 2;
                    _area[areaNo[2]].width  = imageWidth;
                    _area[areaNo[2]].height = imageHeight;
                    break;

                // Same grid as ThreeAMode with the large area on the right: areaNo[0] and
                // areaNo[2] take column 0, top and bottom, and areaNo[1] spans columns 1 and 2
                // over both rows.
                case ImageAreaUC.AreaModeType.ThreeBMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*3Bブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 8) / 3, (areaHeight - 6) / 2, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 3 - 8) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 2 - 6) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 3 - 8;
                            break;

                        default:
                            break;
                    }

                    _area[areaNo[0]].locationX = zeroLocationX + 2;
                    _area[areaNo[0]].locationY = zeroLocationY + 2;
                    _area[areaNo[0]].width  = imageWidth;
                    _area[areaNo[0]].height = imageHeight;

                    // imageWidth + 2 + 2 is the same x as (imageWidth + 2) + 2, the second column,
                    // where the large area starts.
                    _area[areaNo[1]].locationX = zeroLocationX + imageWidth + 2 + 2;
                    _area[areaNo[1]].locationY = zeroLocationY + 2;
                    _area[areaNo[1]].width  = imageWidth * 2 + 2;
                    _area[areaNo[1]].height = imageHeight * 2 + 2;

                    _area[areaNo[2]].locationX = zeroLocationX + 2;
                    _area[areaNo[2]].locationY = zeroLocationY + (imageHeight + 2) + 2;
                    _area[areaNo[2]].width  = imageWidth;
                    _area[areaNo[2]].height = imageHeight;

                    break;

                #endregion

                // A 4x4 grid. areaNo[0] to areaNo[2] are 2x2-cell areas in the top-left, top-right
                // and bottom-left quadrants, and areaNo[3] to areaNo[6] fill the four single cells
                // of the bottom-right quadrant in reading order.
                case ImageAreaUC.AreaModeType.SevenMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*7画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 4 - 10) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 4 - 10) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 4 - 10;
                            break;

                        default:
                            break;
                    }

                    _area[areaNo[0]].locationX = zeroLocationX + 2;
                    _area[areaNo[0]].locationY = zeroLocationY + 2;
                    // 2 * size + 2 covers two cells and the gap between them, so each large area's
                    // edges line up with the single cells of the neighbouring quadrant.
                    _area[areaNo[0]].width  = imageWidth*2 + 2;
                    _area[areaNo[0]].height = imageHeight*2 + 2;

                    _area[areaNo[1]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[1]].locationY = zeroLocationY + 2;
                    _area[areaNo[1]].width  = imageWidth*2 + 2;
                    _area[areaNo[1]].height = imageHeight*2 + 2;

                    _area[areaNo[2]].locationX = zeroLocationX + 2;
                    // (imageHeight + 2) * 2 + 2 is the third row, the first below the two rows the
                    // top quadrants span.
                    _area[areaNo[2]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[2]].width  = imageWidth*2 + 2;
                    _area[areaNo[2]].height = imageHeight*2 + 2;

                    _area[areaNo[3]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[3]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[3]].width  = imageWidth;
                    _area[areaNo[3]].height = imageHeight;

                    _area[areaNo[4]].locationX = zeroLocationX + (imageWidth + 2) * 3 + 2;
                    _area[areaNo[4]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[4]].width  = imageWidth;
                    _area[areaNo[4]].height = imageHeight;

                    _area[areaNo[5]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[5]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[5]].width  = imageWidth;
                    _area[areaNo[5]].height = imageHeight;

                    _area[areaNo[6]].locationX = zeroLocationX + (imageWidth + 2) * 3 + 2;
                    _area[areaNo[6]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[6]].width  = imageWidth;
                    _area[areaNo[6]].height = imageHeight;

                    break;

                // A 4x4 grid. areaNo[0] and areaNo[1] are 2x2-cell areas across the top half, and
                // areaNo[2] to areaNo[9] fill rows 2 and 3 one cell each, left to right.
                case ImageAreaUC.AreaModeType.TenMode:

                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*10画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 4 - 10) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 4 - 10) / 2; 
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 4 - 10;
                            break;

                        default:
                            break;
                    }

                    _area[areaNo[0]].locationX = zeroLocationX + 2;
                    _area[areaNo[0]].locationY = zeroLocationY + 2;
                    _area[areaNo[0]].width = imageWidth*2 + 2;
                    _area[areaNo[0]].height = imageHeight*2 + 2;

                    _area[areaNo[1]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[1]].locationY = zeroLocationY + 2;
                    _area[areaNo[1]].width = imageWidth*2 + 2;
                    _area[areaNo[1]].height = imageHeight*2 + 2;

                    _area[areaNo[2]].locationX = zeroLocationX + 2;
                    _area[areaNo[2]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[2]].width = imageWidth;
                    _area[areaNo[2]].height = imageHeight;

                    _area[areaNo[3]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[areaNo[3]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[3]].width = imageWidth;
                    _area[areaNo[3]].height = imageHeight;
 
                    _area[areaNo[4]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[4]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[4]].width = imageWidth;
                    _area[areaNo[4]].height = imageHeight;

                    _area[areaNo[5]].locationX = zeroLocationX + (imageWidth + 2) * 3 + 2;
                    _area[areaNo[5]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[5]].width = imageWidth;
                    _area[areaNo[5]].height = imageHeight;
                      
                    _area[areaNo[6]].locationX = zeroLocationX + 2;
                    _area[areaNo[6]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[6]].width = imageWidth;
                    _area[areaNo[6]].height = imageHeight;

                    _area[areaNo[7]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[areaNo[7]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[7]].width = imageWidth;
                    _area[areaNo[7]].height = imageHeight;

                    _area[areaNo[8]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[8]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[8]].width = imageWidth;
                    _area[areaNo[8]].height = imageHeight;

                    _area[areaNo[9]].locationX = zeroLocationX + (imageWidth + 2) * 3 + 2;
                    _area[areaNo[9]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[9]].width = imageWidth;
                    _area[areaNo[9]].height = imageHeight;

                    break;

                // A 4x4 grid. areaNo[0] is a 2x2-cell area at the top-left, areaNo[1] to areaNo[4]
                // fill the top-right quadrant in reading order, and areaNo[5] to areaNo[12] fill
                // rows 2 and 3 left to right. Unlike ThirteenAMode, which grows entry 0 in place,
                // this case picks its entries through areaNo and sets sizes only on those 13.
                case ImageAreaUC.AreaModeType.ThirteenMode:
                    // パネルサイズから取得した幅、高さを⊿3、⊿4フレームにする
                    /*13画面ブロック*/
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref imageWidth, ref imageHeight);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            zeroLocationX = 0;
                            break;

                        case AreaPositionType.Center:
                            zeroLocationX = (areaWidth - imageWidth * 4 - 10) / 2;
                            zeroLocationY = (areaHeight - imageHeight * 4 - 10) / 2;
                            break;

                        case AreaPositionType.Right:
                            zeroLocationX = areaWidth - imageWidth * 4 - 10;
                            break;

                        default:
                            break;
                    }

                    _area[areaNo[0]].locationX = zeroLocationX + 2;
                    _area[areaNo[0]].locationY = zeroLocationY + 2;
                    _area[areaNo[0]].width = imageWidth * 2 + 2;
                    _area[areaNo[0]].height = imageHeight * 2 + 2;

                    _area[areaNo[1]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[1]].locationY = zeroLocationY + 2;
                    _area[areaNo[1]].width = imageWidth;
                    _area[areaNo[1]].height = imageHeight;

                    // (imageWidth + 2) * 3 + 2 is the fourth column, right of the cell at column 2
                    // that sits beside the large area.
                    _area[areaNo[2]].locationX = zeroLocationX + (imageWidth + 2) * 3 + 2;
                    _area[areaNo[2]].locationY = zeroLocationY + 2;
                    _area[areaNo[2]].width = imageWidth;
                    _area[areaNo[2]].height = imageHeight;

                    _area[areaNo[3]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[3]].locationY = zeroLocationY + (imageHeight + 2) + 2;
                    _area[areaNo[3]].width = imageWidth;
                    _area[areaNo[3]].height = imageHeight;

                    _area[areaNo[4]].locationX = zeroLocationX + (imageWidth + 2) * 3 + 2;
                    _area[areaNo[4]].locationY = zeroLocationY + (imageHeight + 2) + 2;
                    _area[areaNo[4]].width = imageWidth;
                    _area[areaNo[4]].height = imageHeight;

                    _area[areaNo[5]].locationX = zeroLocationX + 2;
                    _area[areaNo[5]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[5]].width = imageWidth;
                    _area[areaNo[5]].height = imageHeight;

                    _area[areaNo[6]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[areaNo[6]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[6]].width = imageWidth;
                    _area[areaNo[6]].height = imageHeight;

                    _area[areaNo[7]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[7]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[7]].width = imageWidth;
                    _area[areaNo[7]].height = imageHeight;

                    _area[areaNo[8]].locationX = zeroLocationX + (imageWidth + 2) * 3 + 2;
                    _area[areaNo[8]].locationY = zeroLocationY + (imageHeight + 2) * 2 + 2;
                    _area[areaNo[8]].width = imageWidth;
                    _area[areaNo[8]].height = imageHeight;

                    _area[areaNo[9]].locationX = zeroLocationX + 2;
                    _area[areaNo[9]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[9]].width = imageWidth;
                    _area[areaNo[9]].height = imageHeight;

                    _area[areaNo[10]].locationX = zeroLocationX + (imageWidth + 2) + 2;
                    _area[areaNo[10]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[10]].width = imageWidth;
                    _area[areaNo[10]].height = imageHeight;

                    _area[areaNo[11]].locationX = zeroLocationX + (imageWidth + 2) * 2 + 2;
                    _area[areaNo[11]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[11]].width = imageWidth;
                    _area[areaNo[11]].height = imageHeight;

                    _area[areaNo[12]].locationX = zeroLocationX + (imageWidth + 2) * 3 + 2;
                    _area[areaNo[12]].locationY = zeroLocationY + (imageHeight + 2) * 3 + 2;
                    _area[areaNo[12]].width = imageWidth;
                    _area[areaNo[12]].height = imageHeight;

                    break;
            }
        }
    }
}
