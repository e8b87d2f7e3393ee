/*
 * A Grid used as one cell of a line chart, carrying an ID and a selection state. Setting
 * IsSelected repaints the background: solid orange for AllSelect, light orange for PartSelect and
 * transparent for any other state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Heatmap.Common;
namespace Heatmap.UI.Common
{
    /// <summary>
    /// 折れ線グラフ描画用Grid
    /// </summary>
    public class LineChartGrid : Grid
    {
        /// <summary>
        /// Plain identifier for callers; the grid itself never reads it.
        /// </summary>
        private int _id = 0;
        private SystemEnum.SelectState _isSelected = SystemEnum.SelectState.NonSelect;

        public int ID
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// 選択状態をセットと共にGridの色を変更
        /// </summary>
        public SystemEnum.SelectState IsSelected
        {
            get { return this._isSelected; }
            set
            {
                this._isSelected = value;
                // Each assignment creates a new brush, even when the state does not change.
                if (this._isSelected == SystemEnum.SelectState.AllSelect)
                {
                    this.Background = new SolidColorBrush(Color.FromArgb(255, 255, 102, 0));
                }
                else if (this._isSelected == SystemEnum.SelectState.PartSelect)
                {
                    this.Background = new SolidColorBrush(Color.FromArgb(255, 255, 173, 117));
                }
                else
                {
                    this.Background = Brushes.Transparent;
                }
            }
        }
    }
}
