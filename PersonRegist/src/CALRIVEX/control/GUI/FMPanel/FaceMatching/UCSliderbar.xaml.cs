/*
 * A user control that shows a similarity threshold on SimilaritySlider, with plus and minus
 * buttons and a text label, and publishes the value as a formatted string. The slider starts at
 * 0.58, and the buttons move it by SliderStepCount while it lies within SliderMinValue and
 * SliderMaxValue. SliderSimilarity is a dependency property holding the text produced by
 * CommonUtil.GetSimilarityString, and each write to it also raises PropertyChanged. A mouse event
 * on SimularityText copies the label's content into SliderSimilarity and raises SimilarityChanged
 * for the hosting panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Resources;

namespace PersonRegist
{
    #region フェース検索類似度スライダー
    /// <summary>
    /// フェース検索類似度スライダー
    /// </summary>
    public partial class UCSliderbar : UserControl, INotifyPropertyChanged
    {
        #region クラス定数
        /// <summary>
        /// These are defaults for a 0–1 similarity range stepped in hundredths.
        /// </summary>
        public const double SLIDER_DEFAULT_STEP = 0.01;
        public const double SLIDER_DEFAULT_MAX = 1;
        public const double SLIDER_DEFAULT_MIN = 0;
        public const double SLIDER_DEFAULT_START = 0.58;
        #endregion

        #region スライダー ステップ値
        /// <summary>
        /// スライダー ステップ値
        /// </summary>
        private double SliderStepCountProperty = SLIDER_DEFAULT_STEP;
        public double SliderStepCount
        {
            get
            {
                return SliderStepCountProperty;
            }
            set
            {
                SliderStepCountProperty = value;
            }
        }
        #endregion
        #region スライダー MAX値
        /// <summary>
        /// スライダー MAX値
        /// </summary>
        private double SliderMaxValueProperty = SLIDER_DEFAULT_MAX;
        public double SliderMaxValue
        {
            get
            {
                return SliderMaxValueProperty;
            }
            set
            {
                SliderMaxValueProperty = value;
            }
        }
        #endregion
        #region スライダー MIN値
        /// <summary>
        /// スライダー MIN値
        /// </summary>
        private double SliderMinValueProperty = SLIDER_DEFAULT_MIN;
        public double SliderMinValue
        {
            get
            {
                return SliderMinValueProperty;
            }
            set
            {
                SliderMinValueProperty = value;
            }
        }
        #endregion
        #region スライダー 現在値
        /// <summary>
        /// スライダー 現在値
        /// </summary>
        public double SliderCurrentValue
        {
            get
            {
                // Reads the live slider value, so it reflects changes made by the buttons or by
                // dragging.
                return SimilaritySlider.Value;
            }
            set
            {
                // Setting writes the slider and also refreshes the formatted SliderSimilarity text
                // from the same number.
                SimilaritySlider.Value = value;
                SliderSimilarity = value.ToString();
            }
        }
        #endregion
        #region ラベル1
        /// <summary>
        /// ラベル1
        /// </summary>
        public string Label1Text
        {
            get
            {
                return (string)label1.Content;
            }
            set
            {
                label1.Content = value;
            }
        }
        #endregion

        #region プロパティ変更通知（データバインディング済みのデータ要素を更新する為、必要）
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// PropertyChanged is raised only when there is at least one subscriber.
        /// </summary>
        protected void FirePropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region UCスライダー値が変更したことイベントへの委譲メソッド
        public delegate void MySelectedSimilarityChangedHandler(Object sender, RoutedPropertyChangedEventArgs<Object> e);
        public event MySelectedSimilarityChangedHandler SimilarityChanged;
        /// <summary>
        /// Forwards the event to SimilarityChanged subscribers; any exception they throw comes back
        /// wrapped in FaceMatchingException.
        /// </summary>
        protected void SimilarityChangeThrow(RoutedPropertyChangedEventArgs<Object> e)
        {
            try
            {
                if (this.SimilarityChanged != null)
                {
                    // ユーザーコントロールのイベントをスロー
                    this.SimilarityChanged(this, e);
                }
            }
            catch (Exception ue)
            {
                throw new FaceMatchingException(ue);
            }
        }

        #endregion

        #region 類似度Value
        /// <summary>
        /// 類似度Value
        /// </summary>
		public static readonly DependencyProperty SliderSimilarityProperty
			   = DependencyProperty.Register("SliderSimilarity", typeof(string),   typeof(UCSliderbar), new UIPropertyMetadata("0.00"));

        /// <summary>
        /// The text is "0.00" until the constructor replaces it with the formatted start value
        /// 0.58.
        /// </summary>
        public string SliderSimilarity
        {
            get
            {
                return (string)GetValue(SliderSimilarityProperty);
            }
            set
            {
                // The value is reformatted by GetSimilarityString before it is stored, so the
                // getter returns the formatted string, not the raw input. The change is announced
                // under the name Similarity.
                SetValue(SliderSimilarityProperty, CommonUtil.GetSimilarityString(value));
                FirePropertyChanged("Similarity");
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCSliderbar()
        {
            InitializeComponent();
            // デフォルト値をスライダの開始位置へ設定
            SimilaritySlider.Value = SLIDER_DEFAULT_START;
            // The slider and the text are set separately to the same start value.
            SliderSimilarity = SLIDER_DEFAULT_START.ToString();
        }
        #endregion

        #region クリックイベント: 類似度数値更新(+)
        /// <summary>
        /// クリックイベント: 類似度数値更新(+)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void SimularityText_ValueUp(object sender, RoutedEventArgs e)
        {
            try
            {
                // The bound is checked before stepping, so at 0.99 with a maximum of 1 one more
                // press still adds 0.01, and at or above the maximum a press does nothing.
                // Repeated additions of 0.01 carry binary rounding, so the raw value can drift
                // slightly from two decimals.
                if (SimilaritySlider.Value < SliderMaxValueProperty)
                {
                    SimilaritySlider.Value += SliderStepCountProperty;
                }
            }
            catch (Exception ce)
            {
                ExceptionAfterProc.AfterProc(ce);
                e.Handled = true;
                return;
            }
        }
        #endregion
        #region クリックイベント: 類似度数値更新(-)
        /// <summary>
        /// クリックイベント: 類似度数値更新(-)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void SimularityText_ValueDown(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mirrors the plus button: it steps down only while the value is above
                // SliderMinValue, with the same rounding drift.
                if (SimilaritySlider.Value > SliderMinValueProperty)
                {
                    SimilaritySlider.Value -= SliderStepCountProperty;
                }
            }
            catch (Exception ce)
            {
                ExceptionAfterProc.AfterProc(ce);
                e.Handled = true;
                return;
            }
        }
        #endregion
        #region クリックイベント: 類似度数値更新(時)
        /// <summary>
        /// クリックイベント: 類似度数値更新(時)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void SimularityText_ValueChanged(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Takes the label's current content as the new text and passes sender as both the
                // old and the new value of the event arguments. A null Content throws, and the
                // error is reported through ExceptionAfterProc.
                SliderSimilarity = SimularityText.Content.ToString();
                SimilarityChangeThrow(new RoutedPropertyChangedEventArgs<object>(sender, sender));
            }
            catch (Exception ce)
            {
                ExceptionAfterProc.AfterProc(ce);
                e.Handled = true;
                return;
            }
        }
        #endregion

    }
    #endregion
}
