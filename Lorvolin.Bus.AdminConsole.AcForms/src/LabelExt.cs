/*
 * Paints the label's text itself when FixedDraw is set, placing it by TextAlign with Margin as the
 * inset, and can copy a set of display properties into a new instance. The constructor hooks
 * OnPaint to the control's own Paint event. With FixedDraw false the handler returns at once and
 * the base Label drawing stands.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class LabelExt : Label
    {
        private bool m_fixedDraw;
        /// <summary>
        /// Read on each paint; setting it does not repaint the control by itself.
        /// </summary>
        public bool FixedDraw { get { return this.m_fixedDraw; } set { this.m_fixedDraw = value; } }
        public LabelExt()
            : base()
        {
            this.Paint += OnPaint;
        }

        /// <summary>
        /// Properties not listed, such as FixedDraw and Font, keep a new control's defaults, and
        /// the copy has no parent.
        /// </summary>
        public LabelExt Clone()
        {
            LabelExt a_tempLabel = new LabelExt()
            {
                Dock = this.Dock,
                Size = this.Size,
                AutoSize = this.AutoSize,
                BackColor = this.BackColor,
                ForeColor = this.ForeColor,
                TextAlign = this.TextAlign,
                Padding = this.Padding,
                Location = this.Location,
                Text = this.Text,
                TabIndex = this.TabIndex
            };
            return a_tempLabel;
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            if(!this.FixedDraw)
            {
                return;
            }

            // Covers the whole client area with BackColor so the text drawn below sits on a plain
            // background.
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);
            // Only the width is used, for centre and right alignment; vertical placement uses
            // Font.Height.
            Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
            int x = 0;
            Point point = this.ClientRectangle.Location; //文字繪製座標位置
            switch (this.TextAlign)
            {
                case ContentAlignment.MiddleLeft:
                    // Integer halves: Height 30 and Font.Height 12 give y = 15 - 6 = 9.
                    point = new Point(this.Margin.Left, this.Height / 2 - this.Font.Height / 2);
                    break;
                case ContentAlignment.MiddleCenter:
                    // Width 100 and text width 40 give x = 30; unlike TopCenter and BottomCenter,
                    // no Margin.Left is added.
                    x = (this.Width - textSize.Width) / 2;
                    point = new Point(x, this.Height / 2 - this.Font.Height / 2);
                    break;
                case ContentAlignment.MiddleRight:
                    // Text wider than the control makes x negative.
                    x = this.Width - textSize.Width - this.Margin.Right;
                    point = new Point(x, this.Height / 2 - this.Font.Height / 2);
                    break;
                case ContentAlignment.TopLeft:
                    point = new Point(this.Margin.Left, this.Margin.Top);
                    break;
                case ContentAlignment.TopCenter:
                    x = (this.Width - textSize.Width) / 2 + this.Margin.Left;
                    point = new Point(x, this.Margin.Top);
                    break;
                case ContentAlignment.TopRight:
                    x = this.Width - textSize.Width - this.Margin.Right;
                    point = new Point(x, this.Margin.Top);
                    break;
                case ContentAlignment.BottomLeft:
                    point = new Point(this.Margin.Left, this.Height - this.Margin.Bottom - this.Font.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    x = (this.Width - textSize.Width) / 2 + this.Margin.Left;
                    point = new Point(x, this.Height - this.Margin.Bottom - this.Font.Height);
                    break;
                case ContentAlignment.BottomRight:
                    x = this.Width - textSize.Width - this.Margin.Right;
                    point = new Point(x, this.Height - this.Margin.Bottom - this.Font.Height);
                    break;
            }
            // Keeps the full client size from the computed origin, so whatever extends past the
            // control's edge is not visible.
            Rectangle resultRectangle = new Rectangle(point, this.ClientRectangle.Size);
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), resultRectangle);
        }
    }
}
