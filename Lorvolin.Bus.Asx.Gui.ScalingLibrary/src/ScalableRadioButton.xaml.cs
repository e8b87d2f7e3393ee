/*
 * Provides a WPF radio button whose drawing is scaled by two separate factors. Setting either
 * factor replaces the render transform with one built from both stored factors.
 */
namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Ink;
	using System.Windows.Media;
	using System.Windows.Media.Animation;

	/// <summary>
	/// ScalableRadioButton.xaml の相互作用ロジック
	/// </summary>
	public partial class ScalableRadioButton : System.Windows.Controls.RadioButton
	{
        /// <summary>
        /// Both factors start at 1.0, so the button draws unscaled until a factor is set.
        /// </summary>
        private double _scaleX = 1.0;
        private double _scaleY = 1.0;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScalableRadioButton()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// 幅方向の拡縮率を設定，戻し値を返す
        /// </summary>
        public double ScalingX
        {
            get {
                return _scaleX;
            }
            set {
                _scaleX = value;
                // The new transform takes both fields, so setting ScalingX to 2 while ScalingY is
                // still 1.0 gives ScaleTransform(2, 1). As a render transform it changes only the
                // drawing, not the layout size.
                this.RenderTransform = new ScaleTransform(_scaleX, _scaleY);
            }
        }
        
        /// <summary>
        /// 高さ方向の拡縮率を設定，戻し値を返す
        /// </summary>
        public double ScalingY
        {
             get {
                return _scaleY;
            }
            set {
                _scaleY = value;
                this.RenderTransform = new ScaleTransform(_scaleX, _scaleY);
            }
        }
	}
}
