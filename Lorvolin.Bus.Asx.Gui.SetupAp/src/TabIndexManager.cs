using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 画面部品のタブ順を設定するクラスです。
    /// </summary>
    /// <remarks>
    /// The setting pages lay their fields out in a TableLayoutPanel; this numbers the TabIndex of
    /// the cells (and of the controls inside each cell panel) row by row (Horizonal) or column by
    /// column (Vertical, also named PortraitDirection), so Tab follows the table.
    /// </remarks>
    internal class TabIndexManager
    {
        /// <summary>タブ順の方向</summary>
        public enum Direction
        {
            /// <summary>行ごと（左から右、上から下）</summary>
            Horizonal,
            /// <summary>列ごと（上から下、左から右）</summary>
            Vertical,
            /// <summary>列ごと（Vertical と同じ）</summary>
            PortraitDirection = Vertical,
        }

        private static readonly TabIndexManager _instance = new TabIndexManager();

        /// <summary>インスタンス</summary>
        public static TabIndexManager Instance
        {
            get { return _instance; }
        }

        private TabIndexManager()
        {
        }

        /// <summary>
        /// The cell a control was placed in; the laid-out position only for a control placed
        /// without one (Mono knows laid-out positions only once the table has been laid out, which
        /// a form's Load precedes).
        /// </summary>
        private static TableLayoutPanelCellPosition CellOf(TableLayoutPanel table, Control control)
        {
            TableLayoutPanelCellPosition position = table.GetCellPosition(control);
            return (position.Column < 0 || position.Row < 0) ? table.GetPositionFromControl(control) : position;
        }

        /// <summary>
        /// TableLayoutPanel のセルのタブ順を設定します。
        /// </summary>
        public void SetTableLayoutPanelTabIndex(TableLayoutPanel table, Direction direction)
        {
            List<Control> cells = new List<Control>();
            foreach (Control control in table.Controls)
            {
                cells.Add(control);
            }
            cells.Sort(delegate(Control a, Control b)
            {
                TableLayoutPanelCellPosition pa = CellOf(table, a);
                TableLayoutPanelCellPosition pb = CellOf(table, b);
                int first = (direction == Direction.Horizonal) ? pa.Row.CompareTo(pb.Row) : pa.Column.CompareTo(pb.Column);
                if (first != 0)
                {
                    return first;
                }
                return (direction == Direction.Horizonal) ? pa.Column.CompareTo(pb.Column) : pa.Row.CompareTo(pb.Row);
            });

            int index = 0;
            foreach (Control cell in cells)
            {
                cell.TabIndex = index++;
                // Controls inside a cell panel keep their left-to-right order.
                List<Control> children = new List<Control>();
                foreach (Control child in cell.Controls)
                {
                    children.Add(child);
                }
                children.Sort(delegate(Control a, Control b)
                {
                    int byTop = a.Top.CompareTo(b.Top);
                    return (byTop != 0) ? byTop : a.Left.CompareTo(b.Left);
                });
                int childIndex = 0;
                foreach (Control child in children)
                {
                    child.TabIndex = childIndex++;
                }
            }
        }
    }
}
