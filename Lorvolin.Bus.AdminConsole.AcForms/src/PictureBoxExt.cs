/*
 * Draws a colored frame around a picture box while it is selected; setting any of the three
 * properties repaints the control, and the frame is drawn in a handler on the control's own Paint
 * event.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	public class PictureBoxExt : PictureBox
	{
		public bool Selected
		{
			get
			{
				return m_bSelected;
			}
			set
			{
				m_bSelected = value;
				Invalidate();
			}
		}
		public Brush SelectedFrameLineBrush
		{
			get
			{
				return m_SelectedFrameLineBrush;
			}
			set
			{
				m_SelectedFrameLineBrush = value;
				Invalidate();
			}
		}
		public int SelectedFrameLineWidth
		{
			get
			{
				return m_SelectedFrameLineWidth;
			}
			set
			{
				m_SelectedFrameLineWidth = value;
				Invalidate();
			}
		}

		public PictureBoxExt()
		{
			m_SelectedFrameLineBrush = Brushes.Blue;
			m_SelectedFrameLineWidth = 5;
			// The handler runs on every repaint.
			Paint += new PaintEventHandler(OnPaint);
		}

		protected virtual void OnPaint(object sender, PaintEventArgs e)
		{
			if (Selected)
			{
				using (var pen = new Pen(m_SelectedFrameLineBrush, m_SelectedFrameLineWidth))
				{
					// The pen is centered on the rectangle's edges, so part of a wide frame falls
					// outside the client area.
					e.Graphics.DrawRectangle(pen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height-1);
				}
			}
		}

		private bool m_bSelected;
		private Brush m_SelectedFrameLineBrush;
		private int m_SelectedFrameLineWidth;
	}
}
