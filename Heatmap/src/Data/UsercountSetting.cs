/*
 * Holds per-line settings for up to 24 user count lines: a color entry for each line and a bitmask
 * of which lines are shown. The single-line methods take one-based line numbers and map them to
 * array index lineNo - 1, while the list methods work with zero-based positions.
 */
using Heatmap.Common;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Xml.Serialization;

namespace Heatmap.Data
{
	[Serializable]
	public class UsercountSetting
	{
		[XmlElement("LineColor")]
		public LineColorSetting[] lineColor { get; set; }
		[XmlElement("LineDisplay")]
		public ulong lineDisplay {get; set;}

		public UsercountSetting()
		{
			// The array is sized before Clear because Clear fills its 24 slots and would fail on a
			// null array.
			lineColor = new LineColorSetting[24];
			Clear();
		}

		public void Clear()
		{
			// Bit n stands for line n+1; 0x00FFFFFF sets the low 24 bits, so every line starts
			// shown.
			lineDisplay = 0x00FFFFFF;
			lineColor[0] = new LineColorSetting(1, Brushes.Red);
			lineColor[1] = new LineColorSetting(2, Brushes.DarkRed);
			lineColor[2] = new LineColorSetting(3, Brushes.DodgerBlue);
			lineColor[3] = new LineColorSetting(4, Brushes.DarkBlue);
			lineColor[4] = new LineColorSetting(5, Brushes.Lime);
			lineColor[5] = new LineColorSetting(6, Brushes.Green);
			lineColor[6] = new LineColorSetting(7, Brushes.Orange);
			lineColor[7] = new LineColorSetting(8, Brushes.Chocolate);
			lineColor[8] = new LineColorSetting(9, Brushes.Yellow);
			lineColor[9] = new LineColorSetting(10, Brushes.Olive);
			lineColor[10] = new LineColorSetting(11, Brushes.LightGreen);
			lineColor[11] = new LineColorSetting(12, Brushes.DarkGreen);
			lineColor[12] = new LineColorSetting(13, Brushes.LightPink);
			lineColor[13] = new LineColorSetting(14, Brushes.HotPink);
			lineColor[14] = new LineColorSetting(15, Brushes.Magenta);
			lineColor[15] = new LineColorSetting(16, Brushes.DarkMagenta);
			lineColor[16] = new LineColorSetting(17, Brushes.LightGray);
			lineColor[17] = new LineColorSetting(18, Brushes.DarkGray);
			lineColor[18] = new LineColorSetting(19, Brushes.Gold);
			lineColor[19] = new LineColorSetting(20, Brushes.DarkKhaki);
			lineColor[20] = new LineColorSetting(21, Brushes.LightSeaGreen);
			lineColor[21] = new LineColorSetting(22, Brushes.DarkSeaGreen);
			lineColor[22] = new LineColorSetting(23, Brushes.LightCoral);
			lineColor[23] = new LineColorSetting(24, Brushes.Maroon);
		}

		public void SetLineColor(int lineNo, System.Windows.Media.SolidColorBrush color)
		{
			lineColor[lineNo - 1].LineColor = color;
		}

		public System.Windows.Media.SolidColorBrush GetLineColor(int lineNo)
		{
			return lineColor[lineNo - 1].LineColor;
		}

		public void SetLineDisplay(List<bool> setList)
		{
			ulong setValue = 0;
			for (int lineNo = 0; lineNo < 24; lineNo++)
			{
				ulong bit = setList[lineNo] ? (ulong)1 : 0;
				bit = bit << lineNo;
				setValue |= bit;
			}
			lineDisplay = setValue;
		}

		public List<bool> GetLineDisplay()
		{
			List<bool> getList = new List<bool>();
			for (int lineNo = 0; lineNo < 24; lineNo++)
			{
				// Always returns 24 flags, one for each low bit, in line order; bits above bit 23
				// are ignored.
				bool getFlag = ((lineDisplay >> lineNo) & 0x01) == 0 ? false : true;
				getList.Add(getFlag);
			}
			return getList;
		}

		public void SetLineColorList(List<System.Windows.Media.SolidColorBrush> setList)
		{
			// Positions map straight to array indexes, so a list shorter than 24 changes only the
			// first lines, and a list longer than 24 throws.
			for (int lineNo = 0; lineNo < setList.Count; lineNo++)
			{
				lineColor[lineNo].LineColor = setList[lineNo];
			}
		}

		public List<System.Windows.Media.SolidColorBrush> GetLineColorList()
		{
			List<System.Windows.Media.SolidColorBrush> getList = new List<SolidColorBrush>();
			foreach (LineColorSetting setting in lineColor)
			{
				getList.Add(setting.LineColor);
			}
			return getList;
		}
	}
}
