/*
 * Wraps one legend entry, exposing the text of LabelName as Label and the fill of ColorRect as
 * Color. After either changes it forces a layout pass so the owning legend measures the new
 * content at once.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Heatmap.UI.Common
{
	/// <summary>
	/// LegendControlに登録するための個別コンポーネント
	/// </summary>
	public partial class LegendItemControl : UserControl
	{
		/// <summary>
		/// ラベル名プロパティ
		/// </summary>
		public string Label
		{
			get
			{
				return LabelName.Text;
			}
			set
			{
				LabelName.Text = value;
				this.UpdateLayout();
			}
		}

		/// <summary>
		/// 色プロパティ
		/// </summary>
		public Brush Color
		{
			get
			{
				return ColorRect.Fill;
			}
			set
			{
				ColorRect.Fill = value;
				this.UpdateLayout();
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LegendItemControl()
		{
			InitializeComponent();
		}
	}
}
