/*
 * Colors a calendar day's text by weekday: Saturday blue, Sunday red, every other day black. It
 * keeps no state and does not consult the application data, so the result depends only on the
 * bound DateTime.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Heatmap.UI.Converter
{
  //--------------------------------------------------
  /// <summary>
  /// カレンダー色設定クラス
  /// </summary>
  //--------------------------------------------------
  [ValueConversion(typeof(DateTime), typeof(SolidColorBrush))]
  public class CalendarDayForegroundConverter : IValueConverter
  {
    //--------------------------------------------------
    /// <summary>
    /// 色設定
    /// </summary>
    /// <param name="value">設定値</param>
    /// <param name="targetType">targetType</param>
    /// <param name="parameter">パラメータ文字列</param>
    /// <param name="culture">culture</param>
    /// <returns></returns>
    //--------------------------------------------------
    public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      DateTime date;

      // A null or non-DateTime value makes the unboxing cast throw; the catch turns that into the
      // black weekday default instead of a binding error.
      try
      {
        date = (DateTime)value;
      }
      catch
      {
        return new SolidColorBrush( Colors.Black );
      }

      // The weekday is taken from the value as given, with no time-zone or summer-time adjustment.
      switch ( date.DayOfWeek )
      {
        case DayOfWeek.Saturday:
          return new SolidColorBrush( Colors.Blue );

        case DayOfWeek.Sunday:
          return new SolidColorBrush( Colors.Red );

        default:
          return new SolidColorBrush( Colors.Black );
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// 戻り値
    /// </summary>
    /// <param name="value">設定値</param>
    /// <param name="targetType">targetType</param>
    /// <param name="parameter">パラメータ文字列</param>
    /// <param name="culture">culture</param>
    /// <returns></returns>
    //--------------------------------------------------
    public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      // Write-back is not supported and throws.
      throw new NotSupportedException();
    }
  }
}
