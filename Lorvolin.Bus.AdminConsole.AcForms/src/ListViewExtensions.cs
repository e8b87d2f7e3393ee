/*
 * Draws an icon from the ListView's SmallImageList in front of a sub-item's text when that
 * sub-item's Tag holds an int image index. ShowSubItemIcons turns owner drawing and the three draw
 * handlers on or off together. AddIconToSubitem stores the index and repaints just that cell.
 * DrawSubItem leaves headers, the first column and untagged cells to default drawing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// サブアイテムのアイコン（CmnMainForm の共通イメージリストの番号）
    /// </summary>
    internal enum ListViewImage
    {
        /// <summary>ダミー（空白）</summary>
        NoneImg = 0,
        /// <summary>セキュアOK（HTTPS）</summary>
        LockImg = 7,
        /// <summary>共通イメージリストに専用の絵がないためダミー</summary>
        UnkouwnImg = 0,
    }

    /// <summary>
    /// ListView のサブアイテムにアイコンを表示する（オーナードローで SmallImageList の絵を描く）
    /// </summary>
    internal static class ListViewExtensions
    {
        public static void ShowSubItemIcons(ListView listView, bool show)
        {
            // Returning early when OwnerDraw already matches means repeated calls change nothing.
            if (listView.OwnerDraw == show)
            {
                return;
            }
            // Removing the handlers first keeps each one attached at most once. Removing a handler
            // that is not attached does nothing.
            listView.DrawColumnHeader -= DrawColumnHeader;
            listView.DrawItem -= DrawItem;
            listView.DrawSubItem -= DrawSubItem;
            if (show)
            {
                listView.DrawColumnHeader += DrawColumnHeader;
                listView.DrawItem += DrawItem;
                listView.DrawSubItem += DrawSubItem;
            }
            listView.OwnerDraw = show;
        }

        public static void AddIconToSubitem(this ListView listView, int row, int col, int imageIndex)
        {
            // row and col must be valid indexes into Items and SubItems. The index is stored boxed
            // in Tag, which is the only place DrawSubItem looks for it.
            listView.Items[row].SubItems[col].Tag = imageIndex;
            listView.Invalidate(listView.Items[row].SubItems[col].Bounds);
        }

        private static void DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private static void DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // 詳細表示ではサブアイテムごとに描く
            e.DrawDefault = (View.Details != ((ListView)sender).View);
        }

        private static void DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListView listView = (ListView)sender;
            ImageList images = listView.SmallImageList;
            if (0 == e.ColumnIndex || !(e.SubItem.Tag is int) || null == images)
            {
                e.DrawDefault = true;
                return;
            }
            e.DrawBackground();
            Rectangle bounds = e.Bounds;
            int imageIndex = (int)e.SubItem.Tag;
            // An index outside the image list draws the text alone at full cell width. Example:
            // 16x16 images in a cell at X=100 that is 80 wide and 20 high put the image at top+2,
            // and the text starts at X=116 with width 64.
            if (0 <= imageIndex && imageIndex < images.Images.Count)
            {
                images.Draw(e.Graphics, bounds.Left, bounds.Top + (bounds.Height - images.ImageSize.Height) / 2, imageIndex);
                bounds.X += images.ImageSize.Width;
                bounds.Width -= images.ImageSize.Width;
            }
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, bounds, e.SubItem.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
