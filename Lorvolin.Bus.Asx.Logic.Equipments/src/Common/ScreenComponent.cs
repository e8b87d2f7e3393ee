using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 画面レイアウトのエリア番号
    /// The image areas of every layout are numbered on one grid of rows of 8 (the callers' own
    /// rule: a 16-area layout uses 0-3, 8-11, 16-19 and 24-27; 64 areas use 0-63). A pane is
    /// numbered by the grid cell of its top-left corner; panes are listed in reading order.
    /// Layout codes are the screen counts of the settings: 1, 4, 9, 16, 25, 36, 49, 64 (square
    /// grids), 201/202 (two panes side by side / one above the other), 301-303, 401-405, 5, 6,
    /// 601-603, 7, 701, 999, 10 and 13 (mixed pane sizes).
    /// Written for 016, 008, 009 and 017, which call it in namespace
    /// Lorvolin.Bus.Asx.Logic.Equipments.Common (025); it stands nowhere else.
    /// </summary>
    public class ScreenComponent
    {
        private const int ROW_SIZE = 8;

        /// <summary>
        /// 画面レイアウト (行, 列) : top-left cells of the panes of the mixed layouts
        /// </summary>
        private static readonly Dictionary<int, int[,]> _layouts = new Dictionary<int, int[,]>
        {
            { 201, new int[,] { { 0, 0 }, { 0, 1 } } },
            { 202, new int[,] { { 0, 0 }, { 1, 0 } } },
            { 301, new int[,] { { 0, 0 }, { 0, 1 }, { 1, 1 } } },
            { 302, new int[,] { { 0, 0 }, { 1, 0 }, { 1, 1 } } },
            { 303, new int[,] { { 0, 0 }, { 0, 1 }, { 0, 2 } } },
            { 401, new int[,] { { 0, 0 }, { 0, 1 }, { 1, 0 }, { 2, 0 } } },
            { 402, new int[,] { { 0, 0 }, { 0, 2 }, { 1, 2 }, { 2, 2 } } },
            { 403, new int[,] { { 0, 0 }, { 0, 1 }, { 0, 2 }, { 1, 0 } } },
            { 404, new int[,] { { 0, 0 }, { 2, 0 }, { 2, 1 }, { 2, 2 } } },
            { 405, new int[,] { { 0, 0 }, { 0, 2 }, { 1, 2 }, { 2, 2 } } },
            { 5, new int[,] { { 0, 0 }, { 0, 1 }, { 1, 0 }, { 1, 1 }, { 1, 2 } } },
            { 6, new int[,] { { 0, 0 }, { 0, 2 }, { 1, 2 }, { 2, 0 }, { 2, 1 }, { 2, 2 } } },
            { 601, new int[,] { { 0, 0 }, { 0, 1 }, { 0, 2 }, { 1, 0 }, { 1, 1 }, { 2, 0 } } },
            { 602, new int[,] { { 0, 0 }, { 0, 2 }, { 1, 2 }, { 2, 0 }, { 2, 1 }, { 2, 2 } } },
            { 603, new int[,] { { 0, 0 }, { 0, 1 }, { 0, 2 }, { 0, 3 }, { 1, 1 }, { 1, 2 } } },
            { 7, new int[,] { { 0, 0 }, { 0, 2 }, { 2, 0 }, { 2, 2 }, { 2, 3 }, { 3, 2 }, { 3, 3 } } },
            { 701, new int[,] { { 0, 0 }, { 0, 1 }, { 0, 2 }, { 1, 0 }, { 1, 1 }, { 1, 2 }, { 2, 0 } } },
            { 10, new int[,] { { 0, 0 }, { 0, 1 }, { 0, 2 }, { 1, 0 }, { 1, 1 }, { 2, 0 }, { 2, 1 }, { 2, 2 }, { 3, 0 }, { 3, 1 } } },
            { 13, new int[,] { { 0, 0 }, { 0, 1 }, { 0, 2 }, { 0, 3 }, { 1, 0 }, { 1, 1 }, { 1, 2 }, { 1, 3 }, { 2, 0 }, { 2, 1 }, { 2, 2 }, { 2, 3 }, { 3, 0 } } },
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="maxScreenNumber">表示できる最大画面数 (the layouts do not depend on it)</param>
        public ScreenComponent(int maxScreenNumber)
        {
        }

        /// <summary>
        /// 破棄: the layouts are static tables, so there is nothing of its own to release (the
        /// console, 017, disposes it with its other members).
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 画面レイアウトのエリア番号一覧
        /// </summary>
        /// <param name="screenCount">画面数 (レイアウトコード)</param>
        /// <returns>エリア番号 (読み順); an unknown code gives the single area 0</returns>
        public int[] GetAreaNo(int screenCount)
        {
            int[,] panes;
            if (_layouts.TryGetValue(screenCount, out panes))
            {
                int[] areaNo = new int[panes.GetLength(0)];
                for (int i = 0; i < areaNo.Length; i++)
                {
                    areaNo[i] = panes[i, 0] * ROW_SIZE + panes[i, 1];
                }
                return areaNo;
            }

            // 正方形のレイアウト (1, 4, 9, 16, 25, 36, 49, 64); 999 is the 3 x 3 layout of another
            // kind
            int side = (screenCount == 999) ? 3 : (int)System.Math.Round(System.Math.Sqrt(screenCount));
            if (side < 1 || side > ROW_SIZE || (screenCount != 999 && side * side != screenCount))
            {
                side = 1;
            }
            int[] grid = new int[side * side];
            for (int row = 0; row < side; row++)
            {
                for (int col = 0; col < side; col++)
                {
                    grid[row * side + col] = row * ROW_SIZE + col;
                }
            }
            return grid;
        }
    }
}
