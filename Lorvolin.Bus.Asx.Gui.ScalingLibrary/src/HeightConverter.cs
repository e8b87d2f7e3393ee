/*
 * Adds the first two doubles to half of the third, so 10, 4 and 20 give 10 + 4 + 10 = 24.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    internal class HeightConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            // Only values[2] is halved, and each value must be a boxed double or the unboxing cast
            // throws.
            return (double)values[0] + (double)values[1] + (double)values[2] / 2;
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
                                    object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
