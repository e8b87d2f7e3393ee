/*
 * Builds the code-made setting pages. CreateTable makes an empty two-column table whose width
 * already includes its borders. Each AddRow call then appends a title label and a value panel as
 * the next row and grows the table's height to fit, so rows must be added in display order after
 * CreateTable. CreateButton and CreateComboBox make the standard controls that go into those value
 * cells or beside the table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 画面部品を配置する共通処理です（コードで組み立てる設定画面用）。
    /// </summary>
    /// <remarks>
    /// The pages and dialogs that have no designer file lay themselves out with these: a two
    /// column table of title cells (dark blue, white text) and value cells (light blue), in the
    /// colours the designer-made pages use, and the standard buttons.
    /// </remarks>
    internal static class SetupPageLayout
    {
        /// <summary>画面背景色</summary>
        internal static readonly Color PageBackColor = Color.FromArgb(54, 84, 120);
        /// <summary>項目名の背景色</summary>
        internal static readonly Color TitleBackColor = Color.FromArgb(34, 63, 95);
        /// <summary>設定値の背景色</summary>
        internal static readonly Color ValueBackColor = Color.FromArgb(196, 212, 235);

        /// <summary>
        /// 項目名列と設定値列の表を作成します。
        /// </summary>
        internal static TableLayoutPanel CreateTable(Point location, int titleWidth, int valueWidth)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Location = location;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, titleWidth));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, valueWidth));
            table.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            table.BackColor = PageBackColor;
            // With single cell borders each column line is 1 pixel, so the width is both columns
            // plus three lines, e.g. 150 + 250 + 3 = 403. The height of 1 is the top border, and
            // AddRow adds each row and its bottom line.
            table.Size = new Size(titleWidth + valueWidth + 3, 1);
            return table;
        }

        /// <summary>
        /// 表に1行（項目名と設定値）を追加し、行の高さだけ表を伸ばします。
        /// </summary>
        internal static void AddRow(TableLayoutPanel table, string title, Control value, int height)
        {
            // The new row's index is the current row count, so rows appear in the order of the
            // calls.
            int row = table.RowCount;
            table.RowCount = row + 1;
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, height));

            Label label = new Label();
            label.Text = title;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.AutoEllipsis = true;
            label.BackColor = TitleBackColor;
            label.ForeColor = Color.White;
            label.Margin = new Padding(0);

            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.BackColor = ValueBackColor;
            panel.Margin = new Padding(0);
            if (value != null)
            {
                // Centres the control vertically, 6 pixels from the left. A 20-pixel control in a
                // 30-pixel row gets top (30 - 20) / 2 = 5, and a control taller than the row gets
                // a negative top.
                value.Location = new Point(6, (height - value.Height) / 2);
                panel.Controls.Add(value);
            }

            table.Controls.Add(label, 0, row);
            table.Controls.Add(panel, 1, row);
            // Adds the row height plus its 1-pixel border line. After CreateTable (height 1), two
            // 30-pixel rows give 1 + 31 + 31 = 63.
            table.Height += height + 1;
        }

        /// <summary>
        /// ボタンを作成します。
        /// </summary>
        internal static Button CreateButton(string text, Point location, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.Location = location;
            button.Size = new Size(100, 28);
            button.BackColor = SystemColors.Control;
            // Without this the button would draw with the visual style instead of BackColor.
            button.UseVisualStyleBackColor = false;
            if (click != null)
            {
                button.Click += click;
            }
            return button;
        }

        /// <summary>
        /// 選択肢のコンボボックスを作成します（ItemName を表示し ItemValue を値とします）。
        /// </summary>
        internal static ComboBox CreateComboBox(int width, object dataSource)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Width = width;
            if (dataSource != null)
            {
                combo.DataSource = dataSource;
                combo.DisplayMember = "ItemName";
                combo.ValueMember = "ItemValue";
            }
            return combo;
        }
    }
}
