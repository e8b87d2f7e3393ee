/*
 * Builds a time-of-day label for the line-cross graph axis from a value given as minutes after
 * 1900-01-01 00:00. AppManager.Data.CheckGraphTimeDisplay decides whether this position shows a
 * label at all. When it does, a summer-time entry moves the time forward one hour before
 * formatting. GetGraphTimeString then produces the label, with its separate pm part appended.
 * Without the manager or its data, the raw minute text is returned.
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
  /// 合流用時刻文字列変換
  /// </summary>
  //--------------------------------------------------
  [ValueConversion(typeof(string), typeof(string))]
  public class TimeConverter : IValueConverter
  {
    private Manager.AppManager app;
    //--------------------------------------------------
    /// <summary>
    /// コンストラクタ
    /// </summary>
    //--------------------------------------------------
    public TimeConverter()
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
      // The value must be a numeric string; nothing guards other input before the cast and parse.
      string time = (string)value;
      // Minutes are counted from 1900-01-01 00:00, so "750" gives 1900-01-01 12:30.
      DateTime dateTime = new DateTime(1900, 1, 1).AddMinutes(double.Parse(time,NumberStyles.Any,CultureInfo.InvariantCulture));
      if (app != null
        && app.Data != null)
      {
        if (!app.Data.CheckGraphTimeDisplay(SystemEnum.ExecutionMode.LineCrossMode, dateTime))
        {
          // Blank text hides the label at this position.
          return "";
        }

        Data.GraphBaseData graphData;
        bool summertime = false;

        if ( app.Data.GetGraphBaseData( SystemEnum.ExecutionMode.LineCrossMode, dateTime, out graphData ) )
        {
          summertime = graphData.SummerTime;
        }

        // For example, 12:30 in a summer-time entry becomes 13:30 before formatting.
        DateTime convertDatetime = summertime ? dateTime.AddHours( 1 ) : dateTime;

        string pm;
        string label = app.Data.GetGraphTimeString( SystemEnum.ExecutionMode.LineCrossMode, convertDatetime, out pm );

        // The pm part is appended with no separator, so any spacing must come from the strings the
        // formatter returns.
        time = label + pm;
      }
      return time;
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
