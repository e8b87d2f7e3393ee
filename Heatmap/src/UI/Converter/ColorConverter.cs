/*
 * Picks the text brush for a timestamp entry: gold when a file with exactly that date and time is
 * present in the heatmap or user-count file list, black otherwise. The binding parameter selects
 * the list. The AppManager obtained in the constructor supplies that list on every conversion.
 * Conversion is one-way; ConvertBack returns null.
 */
using Data = Heatmap.Data;
using Manager = Heatmap.Manager;
using SystemEnum = Heatmap.Common.SystemEnum;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Globalization;

namespace Heatmap.UI.Converter
{
  //--------------------------------------------------
  /// <summary>
  /// カレンダー色設定クラス
  /// </summary>
  //--------------------------------------------------
  [ValueConversion(typeof(string), typeof(SolidColorBrush))]
  public class ColorConverter : IValueConverter
  {
    private Manager.AppManager app;
    
    //--------------------------------------------------
    /// <summary>
    /// コンストラクタ
    /// </summary>
    //--------------------------------------------------
    public ColorConverter()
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
      DateTime datetime;
      // A non-string value becomes null here, fails TryParse and gets black.
      string dtime = value as string;
      // Parsed with the invariant culture, so the bound text must use that format regardless of
      // the user's locale.
      if (dtime != string.Empty && DateTime.TryParse( dtime, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out datetime ) )
      {
        // Only the exact parameter text "Heatmap" selects the heatmap list; any other text falls
        // back to the user-count list.
        var data = parameter.ToString() == @"Heatmap" ? app.Data.HeatmapFileList : app.Data.UsercountFileList;
        if ( data != null )
        {
          foreach ( Data.FileBaseData fileData in data.DataList )
          {
            // Exact DateTime equality: the file's timestamp must match to the tick, not merely
            // share the day or minute.
            if ( fileData.DateTime == datetime )
            {
              // カメラ画像があり
              return Brushes.Gold;
            }
          }
        }
      }
      return Brushes.Black;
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
      return null;
    }
  }
}
