/*
 * Builds a date label for the line-cross graph axis from a value given as a count of minutes after
 * 1900-01-01 00:00. The label is blank when AppManager.Data.CheckGraphDateDisplay says this point
 * should not show a date. Otherwise the time is moved forward an hour if its graph entry is
 * flagged summer time, then formatted by GetGraphDateString. Without the manager or its data, the
 * raw minute text is returned unchanged.
 */
using System;
using System.Globalization;
using Manager = Heatmap.Manager;
using SystemEnum = Heatmap.Common.SystemEnum;
using System.Windows.Data;

namespace Heatmap.UI.Converter
{
  //--------------------------------------------------
  /// <summary>
  /// 合流用日付文字列変換
  /// </summary>
  //--------------------------------------------------
  [ValueConversion(typeof(string), typeof(string))]
  public class DateConverter : IValueConverter
  {
    private Manager.AppManager app;
    //--------------------------------------------------
    /// <summary>
    /// コンストラクタ
    /// </summary>
    //--------------------------------------------------
    public DateConverter()
    {
      if (app == null)    
      {
        app = new Manager.AppManager().Instance;
      }
    }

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
    public object Convert(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
    {
      // The value must be a string holding a number; the cast and double.Parse do not guard other
      // input.
      string day = (string)value;
      // Minutes are counted from 1900-01-01, so "1440" gives 1900-01-02 00:00 and "90" gives
      // 1900-01-01 01:30.
      DateTime dateTime = new DateTime(1900, 1, 1).AddMinutes(double.Parse(day, NumberStyles.Any, CultureInfo.InvariantCulture));
      if (app != null
        && app.Data != null )
      {
        if (!app.Data.CheckGraphDateDisplay(SystemEnum.ExecutionMode.LineCrossMode, dateTime))
        {
          // An empty label leaves this axis position without a date.
          return "";
        }

        Data.GraphBaseData graphData;
        bool summertime = false;

        if ( app.Data.GetGraphBaseData( SystemEnum.ExecutionMode.LineCrossMode, dateTime, out graphData ) )
        {
          summertime = graphData.SummerTime;
        }

        // For example, an entry at 23:30 flagged summer time becomes 00:30 of the next day, so the
        // label shows the following date.
        DateTime convertDatetime = summertime ? dateTime.AddHours( 1 ) : dateTime;

        string label = app.Data.GetGraphDateString( convertDatetime );

        day = label;
      }
      return day;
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
    public object ConvertBack(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
    {
      // Write-back yields DateTime.MinValue rather than a value derived from the label.
      return DateTime.MinValue;
    }

  }
}
