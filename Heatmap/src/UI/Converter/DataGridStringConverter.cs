/*
 * Formats a timestamp string for the data list, shifting it forward one hour when the line-cross
 * graph entry for that time is flagged as summer time. The flag is looked up through
 * AppManager.Data.GetGraphBaseData in line-cross mode, whatever screen the list belongs to. The
 * final text comes from GetDisplayDateTimeString with the List format. Text that does not parse as
 * a date passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Data = Heatmap.Data;
using Manager = Heatmap.Manager;
using SystemEnum = Heatmap.Common.SystemEnum;

namespace Heatmap.UI.Converter
{
  //--------------------------------------------------
  /// <summary>
  /// ヒートマップ用string文字列変換(データリスト用)
  /// </summary>
  //--------------------------------------------------
  [ValueConversion(typeof(string), typeof(string))]
  public class DataGridStringConverter : IValueConverter
  {
    /// <summary>
    /// Filled in the constructor and read on every conversion; the converter holds no other state.
    /// </summary>
    private Manager.AppManager app;
    //--------------------------------------------------
    /// <summary>
    /// コンストラクタ
    /// </summary>
    //--------------------------------------------------
    public DataGridStringConverter()
    {
      if (app == null)
      {
        app = new Manager.AppManager().Instance;
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// グラフ用日付文字列変換
    /// </summary>
    /// <param name="value">設定値</param>
    /// <param name="targetType">targetType</param>
    /// <param name="parameter">パラメータ文字列</param>
    /// <param name="culture">culture</param>
    /// <returns></returns>
    //--------------------------------------------------
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // The raw value is written to the console on every conversion. A null value is written
      // as an empty string.
      Console.WriteLine("value=" + value); 

      // A non-string value becomes null, skips the date branch and is returned as null.
      string input = value as string;
      string returnValue = input;

      DateTime dateTime;
      // Invariant-culture parsing; an empty or unparsable string is returned as it came in.
      if (input != string.Empty && DateTime.TryParse(input, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
      {
        Data.GraphBaseData graphData;
        bool summertime = false;

        // If no graph entry exists for this time, summertime stays false and no shift is applied.
        if ( app.Data.GetGraphBaseData( SystemEnum.ExecutionMode.LineCrossMode, dateTime, out graphData ) )
        {
          summertime = graphData.SummerTime;
        }

        if ( summertime )
        {
          // For example, 2021-07-01 10:00 flagged as summer time is displayed as 11:00, and the
          // flag is passed on to the formatter as well.
          DateTime convertDateTime = dateTime.AddHours( 1 );
          returnValue = app.Data.GetDisplayDateTimeString( SystemEnum.DatetimeStringType.List, convertDateTime, summertime );
        }
        else
        {
          returnValue = app.Data.GetDisplayDateTimeString( SystemEnum.DatetimeStringType.List, dateTime, summertime );
        }
      }

      return returnValue;
    }

    //--------------------------------------------------
    /// <summary>
    /// 空白
    /// </summary>
    /// <param name="value"></param>
    /// <param name="targetType"></param>
    /// <param name="parameter"></param>
    /// <param name="culture"></param>
    /// <returns></returns>
    //--------------------------------------------------
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return null;
    }

  }
}
