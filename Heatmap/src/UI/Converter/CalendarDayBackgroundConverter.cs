/*
 * Chooses the background brush for a calendar day. A day is painted yellow when the current
 * camera's date list for the active execution mode holds an entry on the same calendar date, and
 * white otherwise. The AppManager is obtained once in the constructor and read on every
 * conversion. The highlight therefore follows whatever mode and list the shared data holds when
 * WPF re-evaluates the binding. Conversion is one-way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;
using Manager = Heatmap.Manager;
using System.Globalization;

namespace Heatmap.UI.Converter
{
  //--------------------------------------------------
  /// <summary>
  /// カレンダー色設定クラス
  /// </summary>
  //--------------------------------------------------
  [ValueConversion(typeof(DateTime), typeof( SolidColorBrush ) )]
  public class CalendarDayBackgroundConverter : IValueConverter
  {
    /// <summary>
    /// Reached through Instance on a newly constructed AppManager; its Data supplies NowMode and
    /// the per-mode date lists.
    /// </summary>
    private Manager.AppManager app;
    //--------------------------------------------------
    /// <summary>
    /// コンストラクタ
    /// </summary>
    //--------------------------------------------------
    public CalendarDayBackgroundConverter()
    {
      if (app == null)
      {
        app = new Manager.AppManager().Instance;
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// 色設定
    /// </summary>
    /// <param name="value">設定値</param>
    /// <param name="targetType">targetType</param>
    /// <param name="parameter">パラメータ文字列</param>
    /// <param name="culture">culture</param>
    /// <returns>色の設定</returns>
    //--------------------------------------------------
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (app != null
        && app.Data != null)
      {
        List<DateTime> dateTimeList = null;
        // Only heatmap and line-cross modes have a date list; any other mode leaves the list null
        // and the day falls through to white.
        Heatmap.Common.SystemEnum.ExecutionMode executionMode = app.Data.NowMode;

        if (executionMode == Heatmap.Common.SystemEnum.ExecutionMode.HeatmapMode)
        {
          dateTimeList = app.Data.HeatmapNowCameraDataList;
        }
        else if (executionMode == Heatmap.Common.SystemEnum.ExecutionMode.LineCrossMode)
        {
          dateTimeList = app.Data.UsercountNowCameraDataList;
        }
        else
        {
          dateTimeList = null;
        }

        if (dateTimeList != null
          && value != null)
        {
          // A value that is not a DateTime fails the cast; the exception is swallowed and the day
          // gets the white default.
          try
          {
            DateTime selectDateTime = (DateTime)value;

            foreach (DateTime dt in dateTimeList)
            {
              // Compares year, month and day only, so a list entry at 2020-05-03 17:45 highlights
              // the 3 May cell whatever time the cell's DateTime carries.
              if ((dt.Year == selectDateTime.Year) && (dt.Month == selectDateTime.Month) && (dt.Day == selectDateTime.Day))
              {
                return new SolidColorBrush(Colors.Yellow);
              }
            }
          }
          catch
          {
          }
        }
      }
      // Reached when the manager or its data is missing, the mode has no list, the value is null
      // or not a DateTime, or no list entry shares its date.
      return new SolidColorBrush(Colors.White);
    }

    //--------------------------------------------------
    /// <summary>
    /// 戻り値取得
    /// </summary>
    /// <param name="value">設定値</param>
    /// <param name="targetType">targetType</param>
    /// <param name="parameter">パラメータ文字列</param>
    /// <param name="culture">culture</param>
    /// <returns>戻り値</returns>
    //--------------------------------------------------
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Two-way binding is not supported; any write-back throws.
      throw new NotSupportedException();
    }
  }
}
