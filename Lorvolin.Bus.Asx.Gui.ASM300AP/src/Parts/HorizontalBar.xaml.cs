/*
 * Code-behind for a bar whose background arrow is flipped vertically: ChangeAllow animates the
 * template's AllowScale transform on Y toward 1 for up or -1 for down over 0.2 seconds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
	/// <summary>
	/// HorizontalBar.xaml の相互作用ロジック
	/// </summary>
	public partial class HorizontalBar : UserControl
	{
		public HorizontalBar()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 上下バーの上下背景矢印を変更する
		/// </summary>
		/// <param name="isUp">True : 上方向バー表示</param>
		public void ChangeAllow( bool isUp )
		{
			// テンプレートからスケール情報を取得する
			ScaleTransform scale = this.Template.FindName( "AllowScale", this ) as ScaleTransform;
			// When the template has no element named AllowScale, or that element is not a
			// ScaleTransform, the call leaves the arrow as it is.
			if ( scale != null )
			{
				// アニメーション情報を宣言
				DoubleAnimation scaleY;

				// 上方向表示
				if ( isUp )
				{
					scaleY = new DoubleAnimation( scale.ScaleY, 1.0, new Duration( TimeSpan.FromSeconds( 0.2 ) ) );
				}
				// 下方向表示
				else
				{
					scaleY = new DoubleAnimation( scale.ScaleY, -1.0, new Duration( TimeSpan.FromSeconds( 0.2 ) ) );
				}

				// アニメーション動作を高速化するためにアニメーションを固定する
				if ( scaleY.CanFreeze ) scaleY.Freeze();

				// アニメーションを登録する
				scale.BeginAnimation( ScaleTransform.ScaleYProperty, scaleY );
			}
		}
	}
}
