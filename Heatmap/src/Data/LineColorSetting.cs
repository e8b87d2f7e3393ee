/*
 * Stores one numbered line color as four integer ARGB attributes; XmlSerializer ignores LineColor,
 * which converts between those integers and a brush.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Media;

namespace Heatmap.Data
{
	[Serializable]
	public class LineColorSetting
	{
		[XmlAttribute("LineNo")]
		public int lineNo { get; set; }
		[XmlAttribute("Alpha")]
		public int alpha { get; set; }
		[XmlAttribute("Red")]
		public int red { get; set; }
		[XmlAttribute("Green")]
		public int green { get; set; }
		[XmlAttribute("Blue")]
		public int blue { get; set; }

		[XmlIgnore]
		public SolidColorBrush LineColor
		{
			get
			{
				// Each read builds a new brush, so changing the returned brush does not alter the
				// stored values; an integer outside 0-255 keeps only its low byte in the cast.
				return new SolidColorBrush(Color.FromArgb((byte)alpha, (byte)red, (byte)green, (byte)blue));
			}
			set
			{
				alpha = value.Color.A;
				red = value.Color.R;
				green = value.Color.G;
				blue = value.Color.B;
			}
		}

		public LineColorSetting()
		{
			Clear();
		}

		public LineColorSetting(int lineNo, SolidColorBrush brush)
		{
			this.lineNo = lineNo;
			LineColor = brush;
		}

		public void Clear()
		{
			lineNo = 0;
			alpha = 0;
			red = 0;
			green = 0;
			blue = 0;
		}
	}
}
