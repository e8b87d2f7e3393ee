/*
 * Inverts a bool for visibility: true collapses the element, and false shows it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Converters
{
	[ValueConversion(typeof(bool), typeof(Visibility))]
	public class HiddenConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if ((bool)value)
			{
				// Collapsed removes the element from layout, so neighbouring elements move into
				// its space.
				return Visibility.Collapsed;
			}
			else
			{
				return Visibility.Visible;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}

}
