/*
 * Code-behind for a bar whose background arrow is mirrored horizontally: ChangeAllow animates the
 * template's AllowScale transform on X toward 1 for right or -1 for left over 0.2 seconds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
	/// <summary>
	/// VerticalBar.xaml の相互作用ロジック
	/// </summary>
	public partial class VerticalBar : UserControl
	{
		public VerticalBar()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 左右バーの左右背景矢印を変更する
		/// </summary>
		/// <param name="isRight">True : 右方向バー表示</param>
		public void ChangeAllow( bool isRight )
		{
			// テンプレートからスケール情報を取得する
			ScaleTransform scale = this.Template.FindName( "AllowScale", this ) as ScaleTransform;
			if ( scale != null )
			{
				// アニメーション情報を宣言
				DoubleAnimation scaleX;

				// 右方向表示
				if ( isRight )
				{
					// Starting from the current ScaleX lets a reversal in mid-flip continue
					// smoothly; for example, an arrow at 0.3 animates on from 0.3 instead of
					// jumping back.
					scaleX = new DoubleAnimation( scale.ScaleX, 1.0, new Duration( TimeSpan.FromSeconds( 0.2 ) ) );
				}
				// 左方向表示
				else
				{
					scaleX = new DoubleAnimation( scale.ScaleX, -1.0, new Duration( TimeSpan.FromSeconds( 0.2 ) ) );
				}

				// アニメーション動作を高速化するためにアニメーションを固定する
				if ( scaleX.CanFreeze ) scaleX.Freeze();

				// アニメーションを登録する
				scale.BeginAnimation( ScaleTransform.ScaleXProperty, scaleX );
			}
		}
	}
}
