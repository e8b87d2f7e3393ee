/*
 * Maps a bool to a grid row or column size: true fills the remaining space, false sizes to the
 * content.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Converters
{
	[ValueConversion(typeof(bool), typeof(GridLength))]
	public class GridLengthConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if ((bool)value)
			{
				// One star unit takes all the leftover space, shared with any other star-sized
				// rows or columns.
				return new GridLength(1, GridUnitType.Star);
			}
			else
			{
				return GridLength.Auto;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}

}
