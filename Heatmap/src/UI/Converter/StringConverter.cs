/*
 * Formats a timestamp string for the heatmap or user-count graph, adding one hour when the
 * matching graph entry is flagged as summer time. The binding parameter chooses between the
 * heatmap and user-count display data held by AppManager.Data. The first entry whose
 * UtcStartDateTime equals the parsed time supplies the flag. GetDisplayDateTimeString with the
 * Graph format then produces the text, and unparsable input is returned as it came.
 */
using System;
using System.Globalization;
using Data = Heatmap.Data;
using Manager = Heatmap.Manager;
using SystemEnum = Heatmap.Common.SystemEnum;
using System.Windows.Data;

namespace Heatmap.UI.Converter
{
  //--------------------------------------------------
  /// <summary>
  /// ヒートマップ用string文字列変換
  /// </summary>
  //--------------------------------------------------
  [ValueConversion(typeof(string), typeof(string))]
  public class StringConverter : IValueConverter
  {
    private Manager.AppManager app;
    //--------------------------------------------------
    /// <summary>
    /// コンストラクタ
    /// </summary>
    //--------------------------------------------------
    public StringConverter()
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
      // A non-string value turns into null and is returned as null.
      string input = value as string;
      string returnValue = input;

      DateTime dateTime;
      // Invariant-culture parsing; the empty string skips the branch and comes back unchanged.
      if (input != string.Empty && DateTime.TryParse(input, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
      {
        // Only the exact parameter "Heatmap" selects the heatmap data; anything else uses the
        // user-count data.
        Data.GraphData data = parameter.ToString() == "Heatmap" ? app.Data.HeatmapDisplayData : app.Data.UsercountDisplayData;
        bool summertime = false;

        if ( data != null )
        {
          foreach ( Data.GraphBaseData graphData in data.DataList )
          {
            // Exact equality against the entry's UTC start; the parsed time is compared as is,
            // with no conversion between local and UTC time.
            if ( graphData.UtcStartDateTime == dateTime )
            {
              summertime = graphData.SummerTime;
              // Only the first matching entry counts.
              break;
            }
          }
        }

        if ( summertime )
        {
          // For example, 2021-08-10 14:00 in a summer-time entry is shown as 15:00.
          DateTime convertDateTime = dateTime.AddHours( 1 );
          returnValue = app.Data.GetDisplayDateTimeString( SystemEnum.DatetimeStringType.Graph, convertDateTime, summertime );
        }
        else
        {
          returnValue = app.Data.GetDisplayDateTimeString( SystemEnum.DatetimeStringType.Graph, dateTime, summertime );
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
    public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return null;
    }

  }
}
