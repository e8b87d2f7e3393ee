/*
 * Shows an element when the bound value is non-null and hides it when the value is null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Converters
{
	[ValueConversion(typeof(object), typeof(Visibility))]
	public class ExistVisibleConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				return Visibility.Visible;
			}
			else
			{
				// Hidden keeps the element's layout space reserved, unlike Collapsed.
				return Visibility.Hidden;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
