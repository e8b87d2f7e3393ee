/*
 * Shows one of two localized resource strings for a bool: COMMON_0003 for true, COMMON_0004 for
 * false.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Converters
{
	[ValueConversion(typeof(bool), typeof(string))]
	public class SwitchConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Unboxing a null or non-bool value throws here.
			if ((bool)value)
			{
				return Resources.COMMON_0003;
			}
			else
			{
				return Resources.COMMON_0004;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}

}
