/*
 * Positions and shows the native windows whose handles are held in _G.appWin so they fill the
 * screen rectangle passed to liveMainFormIP_resize. The method first hides the windows and stops
 * when a settings tab, PosGrid or MORGrid is showing. Otherwise it splits the rectangle according
 * to _G._areaMode into one window or a 2x2 set of four, and records each window's rectangle in
 * _ProcessPoint. GetAreaProcess maps the selected area number to the window index (1 to 3) that is
 * hidden before the layout runs. Popup messages are sent to the back before the windows move and
 * brought to the front afterwards.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using System.Windows;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl : WcfCall
    {
        #region MainFormリサイズイベント
        /// <summary>
        /// MainFormリサイズ機能
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="ActualWidth"></param>
        /// <param name="ActualHeight"></param>
        public void liveMainFormIP_resize(int x,int y, int ActualWidth, int ActualHeight)
        {
            // Logs the incoming rectangle at info level, before any early return, so calls that
            // change nothing still show in the log.
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INF, "x = " + x + ", y = " + y + ", width = " + ActualWidth + ", height = " + ActualHeight);
            //画面ロード時
            if (x == -1 && y == -1)
            {
                // A position of (-1, -1) marks the call made while the screen loads; nothing is
                // hidden, moved or recorded in that case.
                return;
            }
            //options,log,sybser searchの時
            MasterWindow window = Window.GetWindow(_owner) as MasterWindow;

            // GetWindow can yield null, or a window that is not a MasterWindow, and then the tab
            // check is skipped and layout continues.
            if (window != null)
            {
                foreach (var element in window.Tab_Dragablez.Items)
                {
                    // The first selected SettingTabItem ends the method: window 0 is hidden, and
                    // windows 1 to 3 only when _G.m_IP is 4, since those handles are only touched
                    // in four-window mode here.
                    if (element is SettingTabItem && (element as SettingTabItem).IsSelected)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_DEBUG, "liveMainFormIP_resize() SettingTabItem is Display.");
                        NativeMethods.ShowWindow(_G.appWin[0], SW_HIDE);
                        if (_G.m_IP == 4)
                        {
                            NativeMethods.ShowWindow(_G.appWin[1], SW_HIDE);
                            NativeMethods.ShowWindow(_G.appWin[2], SW_HIDE);
                            NativeMethods.ShowWindow(_G.appWin[3], SW_HIDE);
                        }
                        return;
                    }
                }
            }

            // The same hide-and-return is used while PosGrid is visible, so the native windows do
            // not cover that grid.
            if (_owner.PosGrid.IsVisible)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_DEBUG, "liveMainFormIP_resize() POSSearchMonitor is Display.");
                NativeMethods.ShowWindow(_G.appWin[0], SW_HIDE);
                if (_G.m_IP == 4)
                {
                    NativeMethods.ShowWindow(_G.appWin[1], SW_HIDE);
                    NativeMethods.ShowWindow(_G.appWin[2], SW_HIDE);
                    NativeMethods.ShowWindow(_G.appWin[3], SW_HIDE);
                }
                return;
            }
            // MORGrid gets the same treatment as PosGrid, without the debug log line.
            if (_owner.MORGrid.IsVisible)
            {
                NativeMethods.ShowWindow(_G.appWin[0], SW_HIDE);
                if (_G.m_IP == 4)
                {
                    NativeMethods.ShowWindow(_G.appWin[1], SW_HIDE);
                    NativeMethods.ShowWindow(_G.appWin[2], SW_HIDE);
                    NativeMethods.ShowWindow(_G.appWin[3], SW_HIDE);
                }
                return;
            }
            // div1width and div1height hold the size of one grid cell; absWidth and absHeight hold
            // a window or block size; start_x and start_y are offsets from (x, y).
            int width = 0;
            int height = 0;
            int absWidth = 0;
            int absHeight = 0;
            int div1height = 0;           //１分割?の高?
            int div1width = 0;           //１分割?の閝?
            int start_y = 0;            //開?Y諤?
            int start_x = 0;            //開?X諤?
            // Sent to the back here and brought to the front again after all moves, so the popups
            // end up above the repositioned windows.
            popupMsgSendToBack();

            // When GetAreaProcess returns 0 nothing is hidden here. If _owner.TabSelected is true,
            // the mode branches below call SW_SHOWNA on windows 1 to 3, so this hide lasts only
            // while the tab is not selected.
            if (_G.m_IP == 4)
            {
                switch (GetAreaProcess(_G._selectArea, _G._areaMode))
                {
                    case 1:
                        NativeMethods.ShowWindow(_G.appWin[1], SW_HIDE);
                        break;
                    case 2:
                        NativeMethods.ShowWindow(_G.appWin[2], SW_HIDE);
                        break;
                    case 3:
                        NativeMethods.ShowWindow(_G.appWin[3], SW_HIDE);
                        break;
                }

            }
            // Each four-window mode divides the area into a grid of equal cells whose size comes
            // from CalculateRatioOfThreeFour, then gives each window a whole number of cells plus
            // a fixed pixel margin.
            switch (_G._areaMode)
            {
                case ImageAreaUC.AreaModeType.Four_3A:
                case ImageAreaUC.AreaModeType.Five_4:
                    // Window 0 is hidden and then shown with SW_SHOWNA, and the other three are
                    // shown with SW_SHOWNA, which does not activate them. This only happens while
                    // the owning tab is selected, so moves on an unselected tab change position
                    // without showing anything.
                    if (_owner.TabSelected)
                    {
                        NativeMethods.ShowWindow(_G.appWin[0], SW_HIDE);
                        NativeMethods.ShowWindow(_G.appWin[0], SW_SHOWNA);
                        NativeMethods.ShowWindow(_G.appWin[1], SW_SHOWNA);
                        NativeMethods.ShowWindow(_G.appWin[2], SW_SHOWNA);
                        NativeMethods.ShowWindow(_G.appWin[3], SW_SHOWNA);
                    }
                    // These modes use four equal windows, so each gets half of the area; width and
                    // height are the half sizes, not the full ones.
                    width = ActualWidth / 2;
                    height = ActualHeight / 2;
                    switch (_G._areaMode)
                    {
                        case ImageAreaUC.AreaModeType.Four_3A:
                            // In Four_3A each window is 3 cells plus 8 pixels. For example, with
                            // ActualWidth 1000, width is 500 and (500 - 8) / 3 = 164 is passed in;
                            // if div1width comes back as 160, absWidth is 488.
                            CalculateRatioOfThreeFour((width - 8) / 3, (height - 8) / 3, ref div1width, ref div1height);
                            absWidth = (div1width * 3) + 8;
                            absHeight = (div1height * 3) + 8;
                            // start_x = half size minus block size, so the top-left window ends at
                            // the middle of the area and the pair spreads out from there. With the
                            // numbers above, start_x is 500 - 488 = 12.
                            start_y = height - absHeight;
                            start_x = width - absWidth;
                            break;
                        case ImageAreaUC.AreaModeType.Five_4:
                            // Five_4 uses the same scheme with 4 cells plus 10 pixels per window.
                            CalculateRatioOfThreeFour((width - 10) / 4, (height - 10) / 4, ref div1width, ref div1height);
                            absWidth = (div1width * 4) + 10;
                            absHeight = (div1height * 4) + 10;
                            start_y = height - absHeight;
                            start_x = width - absWidth;
                            break;
                    }
                    // All four windows share one size; only their offsets differ.
                    for (var i = 0; i < 4; i++)
                    {

                        _ProcessPoint[i].Width = absWidth;
                        _ProcessPoint[i].Height = absHeight;
                        switch (i)
                        {
                            case 0:     //左上領域
                                _ProcessPoint[i].Y = y + start_y;
                                _ProcessPoint[i].X = x + start_x;
                                break;
                            case 1:     //右上領域
                                _ProcessPoint[i].Y = y + start_y;
                                // The right and lower windows start absWidth - 2 or absHeight - 2
                                // past the first one, so neighbours overlap by 2 pixels. With
                                // absWidth 488 and start_x 12, the right window starts at x + 498.
                                _ProcessPoint[i].X = x + start_x + (absWidth - 2);
                                break;
                            case 2:     //左下領域
                                _ProcessPoint[i].Y = y + start_y + (absHeight - 2);
                                _ProcessPoint[i].X = x + start_x;
                                break;
                            case 3:     //右下領域
                                _ProcessPoint[i].Y = y + start_y + (absHeight - 2);
                                _ProcessPoint[i].X = x + start_x + (absWidth - 2);
                                break;
                            default:
                                _ProcessPoint[i].Y = y + start_y;
                                _ProcessPoint[i].X = x + start_x;
                                break;
                        }
                        // Every window, including any hidden above, is moved to its recorded
                        // rectangle, so a later show puts it in the right place.
                        NativeMethods.MoveWindow(_G.appWin[i], (int)_ProcessPoint[i].X, (int)_ProcessPoint[i].Y, absWidth, absHeight, true);
                    }
                    break;
                // Four_3B gives unequal windows on a 5 by 5 cell grid: the left column is 3 cells
                // wide, the right column 2, and the rows are split the same way.
                case ImageAreaUC.AreaModeType.Four_3B:
                    if (_owner.TabSelected)
                    {
                        NativeMethods.ShowWindow(_G.appWin[0], SW_HIDE);
                        NativeMethods.ShowWindow(_G.appWin[0], SW_SHOWNA);
                        NativeMethods.ShowWindow(_G.appWin[1], SW_SHOWNA);
                        NativeMethods.ShowWindow(_G.appWin[2], SW_SHOWNA);
                        NativeMethods.ShowWindow(_G.appWin[3], SW_SHOWNA);
                    }
                    width = ActualWidth;
                    height = ActualHeight;
                    // 0xc is 12 pixels of margin across 5 cells. The left part is 3 cells plus 8
                    // and the right part is 2 cells plus 6, and the right one starts 3 cells plus
                    // 6 in, so the 2-pixel overlap makes them add up to 5 cells plus 12.
                    CalculateRatioOfThreeFour((width - 0xc) / 5, (height - 0xc) / 5, ref div1width, ref div1height);
                    absWidth = (div1width * 5) + 0xc;
                    absHeight = (div1height * 5) + 0xc;
                    // Unlike the equal modes, the whole block is centred in the full area by
                    // halving the spare space on each side.
                    start_y = (height - absHeight) / 2;
                    start_x = (width - absWidth) / 2;
                    for (var i = 0; i < 4; i++)
                    {
                        switch (i)
                        {
                            case 0:         //左上領域
                                _ProcessPoint[i].Y = y + start_y;
                                _ProcessPoint[i].X = x + start_x;
                                _ProcessPoint[i].Width = (div1width * 3) + 8;
                                _ProcessPoint[i].Height = (div1height * 3) + 8;
                                // Window 0 takes the large 3 by 3 cell part at the block's
                                // top-left corner.
                                NativeMethods.MoveWindow(_G.appWin[i], (int)_ProcessPoint[i].X, (int)_ProcessPoint[i].Y, ((div1width * 3) + 8), ((div1height * 3) + 8), true);
                                break;
                            case 1:         //右上領域
                                _ProcessPoint[i].Y = y + start_y;
                                // The right column starts 2 pixels before the left window's right
                                // edge, so the two overlap by 2 pixels.
                                _ProcessPoint[i].X = x + start_x + ((div1width * 3) + 6);
                                _ProcessPoint[i].Width = (div1width * 2) + 6;
                                _ProcessPoint[i].Height = (div1height * 3) + 8;
                                NativeMethods.MoveWindow(_G.appWin[i], (int)_ProcessPoint[i].X, (int)_ProcessPoint[i].Y, (div1width * 2) + 6, ((div1height * 3) + 8), true);
                                break;
                            case 2:         //左下領域
                                _ProcessPoint[i].Y = y + start_y + ((div1height * 3) + 6);
                                _ProcessPoint[i].X = x + start_x;
                                _ProcessPoint[i].Width = (div1width * 3) + 8;
                                _ProcessPoint[i].Height = (div1height * 2) + 6;
                                NativeMethods.MoveWindow(_G.appWin[i], (int)_ProcessPoint[i].X, (int)_ProcessPoint[i].Y, ((div1width * 3) + 8), (div1height * 2) + 6, true);
                                break;
                            case 3:           //右下領域
                                _ProcessPoint[i].Y = y + start_y + ((div1height * 3) + 6);
                                _ProcessPoint[i].X = x + start_x + ((div1width * 3) + 6);
                                _ProcessPoint[i].Width = (div1width * 2) + 6;
                                _ProcessPoint[i].Height = (div1height * 2) + 6;
                                NativeMethods.MoveWindow(_G.appWin[i], (int)_ProcessPoint[i].X, (int)_ProcessPoint[i].Y, (div1width * 2) + 6, (div1height * 2) + 6, true);
                                break;
                            default:
                                _ProcessPoint[i].Y = y + start_y;
                                _ProcessPoint[i].X = x + start_x;
                                _ProcessPoint[i].Width = (div1width * 3) + 8;
                                _ProcessPoint[i].Height = (div1height * 3) + 8;
                                break;
                        }
                    }
                    break;
                // Four_4E uses a 7 by 7 cell grid with 15 pixels of margin (0xf), split 4 cells
                // and 3 cells in each direction.
                case ImageAreaUC.AreaModeType.Four_4E:
                    if (_owner.TabSelected)
                    {
                        NativeMethods.ShowWindow(_G.appWin[0], SW_HIDE);
                        NativeMethods.ShowWindow(_G.appWin[0], SW_SHOWNA);
                        NativeMethods.ShowWindow(_G.appWin[1], SW_SHOWNA);
                        NativeMethods.ShowWindow(_G.appWin[2], SW_SHOWNA);
                        NativeMethods.ShowWindow(_G.appWin[3], SW_SHOWNA);
                    }
                    width = ActualWidth;
                    height = ActualHeight;
                    CalculateRatioOfThreeFour((width - 0xf) / 7, (height - 0xf) / 7, ref div1width, ref div1height);
                    absWidth = (div1width * 7) + 0xf;
                    absHeight = (div1height * 7) + 0xf;
                    start_y = (height - absHeight) / 2;
                    start_x = (width - absWidth) / 2;
                    for (var i = 0; i < 4; i++)
                    {
                        switch (i)
                        {
                            case 0:       //左上領域
                                _ProcessPoint[i].Y = y + start_y;
                                _ProcessPoint[i].X = x + start_x;
                                _ProcessPoint[i].Width = (div1width * 4) + 10;
                                _ProcessPoint[i].Height = (div1height * 4) + 10;
                                NativeMethods.MoveWindow(_G.appWin[i], (int)_ProcessPoint[i].X, (int)_ProcessPoint[i].Y, ((div1width * 4) + 10), ((div1height * 4) + 10), true);
                                break;
                            case 1:       //右上領域
                                _ProcessPoint[i].Y = y + start_y;
                                // The right and lower windows start at 4 cells plus 8, which is 2
                                // pixels inside the first window's 4 cells plus 10.
                                _ProcessPoint[i].X = x + start_x + ((div1width * 4) + 8);
                                _ProcessPoint[i].Width = (div1width * 3) + 8;
                                _ProcessPoint[i].Height = (div1height * 4) + 10;
                                NativeMethods.MoveWindow(_G.appWin[i], (int)_ProcessPoint[i].X, (int)_ProcessPoint[i].Y, (div1width * 3) + 8, ((div1height * 4) + 10), true);
                                break;
                            case 2:     //左下領域
                                _ProcessPoint[i].Y = y + start_y + ((div1height * 4) + 8);
                                _ProcessPoint[i].X = x + start_x;
                                _ProcessPoint[i].Width = (div1width * 4) + 10;
                                _ProcessPoint[i].Height = (div1height * 3) + 8;
                                NativeMethods.MoveWindow(_G.appWin[i], (int)_ProcessPoint[i].X, (int)_ProcessPoint[i].Y, (div1width * 4) + 10, ((div1height * 3) + 8), true);
                                break;
                            case 3:       //右下領域
                                _ProcessPoint[i].Y = y + start_y + ((div1height * 4) + 8);
                                _ProcessPoint[i].X = x + start_x + ((div1width * 4) + 8);
                                _ProcessPoint[i].Width = (div1width * 3) + 8;
                                _ProcessPoint[i].Height = (div1height * 3) + 8;
                                NativeMethods.MoveWindow(_G.appWin[i], (int)_ProcessPoint[i].X, (int)_ProcessPoint[i].Y, (div1width * 3) + 8, (div1height * 3) + 8, true);
                                break;
                            default:
                                _ProcessPoint[i].Y = y + start_y;
                                _ProcessPoint[i].X = x + start_x;
                                break;
                        }
                    }
                    break;
                // Any other mode uses a single window: appWin[0] fills the whole passed rectangle
                // with no margin or aspect adjustment.
                default:
                    width = ActualWidth;
                    height = ActualHeight;
                    _ProcessPoint[0].Width = width;
                    _ProcessPoint[0].Height = height;
                    _ProcessPoint[0].Y = y;
                    _ProcessPoint[0].X = x;      
                    // In four-window mode, windows 1 to 3 are hidden here because only window 0 is
                    // laid out in this mode.
                    if (_owner.TabSelected)
                    {
                        NativeMethods.ShowWindow(_G.appWin[0], SW_HIDE);
                        NativeMethods.ShowWindow(_G.appWin[0], SW_SHOWNA);
                        if (_G.m_IP == 4)
                        {
                            NativeMethods.ShowWindow(_G.appWin[1], SW_HIDE);
                            NativeMethods.ShowWindow(_G.appWin[2], SW_HIDE);
                            NativeMethods.ShowWindow(_G.appWin[3], SW_HIDE);
                        }
                    }
                    // The move runs even when the tab is not selected, so _ProcessPoint[0] and the
                    // window stay in step.
                    NativeMethods.MoveWindow(_G.appWin[0], (int)_ProcessPoint[0].X, (int)_ProcessPoint[0].Y, (int)_ProcessPoint[0].Width, (int)_ProcessPoint[0].Height, true);
                    break;
            }
            // Runs after every branch of the layout switch, but not after the early returns above.
            popupMsgBringToFront();
        }

        /// <summary>
        /// Live編集用の数値を取得する。
        /// </summary>
        /// <param name="area"></param>
        /// <param name="areaMode"></param>
        /// <returns></returns>
        private int GetAreaProcess(int area, ImageAreaUC.AreaModeType areaMode)
        {
            APLog.Print("MainForm", APLog.LogLevel.LOG_INF, "GetAreaProcess() area = " + area + ", Mode = " + areaMode);
            // Stays 0 for any area number not listed and for any mode not handled below, so the
            // caller then hides no window.
            int ret = 0;

            // In each mode the listed area numbers form runs of consecutive values that repeat
            // every 8. Each set's run length and number of runs match the cell spans the resize
            // code gives windows 1, 2 and 3 in that mode.
            switch (areaMode)
            {
                case ImageAreaUC.AreaModeType.Four_3B:
                    // Four_3B: runs of 2 over three strides for window 1, runs of 3 over two
                    // strides for window 2, and runs of 2 over two strides for window 3, matching
                    // its 3-and-2 split.
                    if (area == 3 || area == 4 || area == 11 || area == 12 || area == 19 || area == 20)
                    {
                        ret = 1;
                    }
                    else if (area == 24 || area == 25 || area == 26 || area == 32 || area == 33 || area == 34)
                    {
                        ret = 2;
                    }
                    else if (area == 27 || area == 28 || area == 35 || area == 36)
                    {
                        ret = 3;
                    }
                    break;
                case ImageAreaUC.AreaModeType.Four_3A:
                    // Four_3A: three runs of 3 for each window. For example, area 12 falls in the
                    // second run of the first set and returns 1.
                    if (area == 3 || area == 4 || area == 5 || area == 11 || area == 12 || area == 13 || area == 19 || area == 20 || area == 21)
                    {
                        ret = 1;
                    }
                    else if (area == 24 || area == 25 || area == 26 || area == 32 || area == 33 || area == 34 || area == 40 || area == 41 || area == 42)
                    {
                        ret = 2;
                    }
                    else if (area == 27 || area == 28 || area == 29 || area == 35 || area == 36 || area == 37 || area == 43 || area == 44 || area == 45)
                    {
                        ret = 3;
                    }
                    break;
                case ImageAreaUC.AreaModeType.Four_4E:
                    // Four_4E: window 1 uses four runs of 3, window 2 three runs of 4 and window 3
                    // three runs of 3, matching its 4-and-3 split.
                    if (area == 4 || area == 5 || area == 6 || area == 12 || area == 13 || area == 14 || area == 20 || area == 21 || area == 22 || area == 28 || area == 29 || area == 30)
                    {
                        ret = 1;
                    }
                    else if (area == 32 || area == 33 || area == 34 || area == 35 || area == 40 || area == 41 || area == 42 || area == 43 || area == 48 || area == 49 || area == 50 || area == 51)
                    {
                        ret = 2;
                    }
                    else if (area == 36 || area == 37 || area == 38 || area == 44 || area == 45 || area == 46 || area == 52 || area == 53 || area == 54)
                    {
                        ret = 3;
                    }
                    break;
                case ImageAreaUC.AreaModeType.Five_4:
                    // Five_4: four runs of 4 for each window, the same size for all, as in its
                    // equal layout.
                    if ( area == 4 || area == 5 || area == 6 || area == 7 || area == 12 || area == 13 || area == 14 || area == 15  || area == 20 || area == 21 || area == 22 || area == 23 || area == 28 || area == 29 || area == 30 || area == 31)
                    {
                        ret = 1;
                    }
                    else if (area == 32 || area == 33 || area == 34 || area == 35 || area == 40 || area == 41 || area == 42 || area == 43 || area == 48 || area == 49 || area == 50 || area == 51 || area == 56 || area == 57 || area == 58 || area == 59)
                    {
                        ret = 2;
                    }
                    else if (area == 36 || area == 37 || area == 38 || area == 39 || area == 44 || area == 45 || area == 46 || area == 47 || area == 52 || area == 53 || area == 54 || area == 55 || area == 60 || area == 61 || area == 62 || area == 63)
                    {
                        ret = 3;
                    }
                    break;
            }
            APLog.Print("MainForm", APLog.LogLevel.LOG_INF, "GetAreaProcess() LiveIP = " + ret);
            // The result is only used by liveMainFormIP_resize, to choose which of windows 1 to 3
            // to hide.
            return ret;
        }
        #endregion
    }
}
