namespace Heatmap.UI.Common
{
    /// <summary>
    /// グラフの1点(LineSeriesのItemsSource要素)
    /// </summary>
    public class GraphDisplayData
    {
        /// <summary>横軸: 1900/01/01からの経過分(ローカル時刻)</summary>
        public double Date { get; set; }
        /// <summary>縦軸: 人数</summary>
        public int Value { get; set; }
    }
}
