/*
 * Turns a numeric bound value into the integer text shown for the sensitivity setting. The text
 * normally comes from AppManager.SetColorConvertXValue applied to the value. When
 * AppManager.SensitivityChangeText is set, the converter shows AppManager.SensitivityValue instead
 * and clears the flag, so that override applies to exactly one conversion. The flag is state
 * shared with whatever code sets it, so it must be set before the binding refreshes.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Manager = Heatmap.Manager;
using SystemEnum = Heatmap.Common.SystemEnum;

namespace Heatmap.UI.Converter
{
  //--------------------------------------------------
  /// <summary>
  /// 持込木文字列変換
  /// </summary>
  //--------------------------------------------------
  [ValueConversion(typeof(double), typeof(string))]
  public class CarryStringConverter : IValueConverter
  {
    Manager.AppManager app = new Manager.AppManager().Instance;

    //--------------------------------------------------
    /// <summary>
    /// Convert2値変換
    /// </summary>
    /// <param name="value">設定値</param>
    /// <param name="targetType">targetType</param>
    /// <param name="parameter">パラメータ文字列</param>
    /// <param name="culture">culture</param>
    /// <returns></returns>
    //--------------------------------------------------
    public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      string returnValue = string.Empty;

      double colorConvertXValue;
      // The value is parsed from its string form; text that is not a number yields an empty
      // string.
      if ( double.TryParse( value.ToString(), out colorConvertXValue ) )
      {
        double sensitivityValue = 0.0;
        if (app.SensitivityChangeText)
        {
          sensitivityValue = app.SensitivityValue;
          // Clearing here makes the override one-shot; the next conversion goes back to
          // SetColorConvertXValue.
          app.SensitivityChangeText = false;

        }
        else
        {
          // The double is truncated before the call, so 37.9 is passed as 37.
          sensitivityValue = app.SetColorConvertXValue((int)colorConvertXValue);
          
        }
        // The result is truncated as well, so 12.8 is shown as "12".
        returnValue = string.Format( @"{0}", (int)sensitivityValue );
      }

      return returnValue;
    }

    //--------------------------------------------------
    /// <summary>
    /// Convertback
    /// </summary>
    /// <param name="value">設定値</param>
    /// <param name="targetType">targetType</param>
    /// <param name="parameter">パラメータ文字列</param>
    /// <param name="culture">culture</param>
    /// <returns></returns>
    //--------------------------------------------------
    public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      return null;
    }

  }
}
