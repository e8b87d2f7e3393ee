using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Heatmap.UI.HeatmapControl;
using Heatmap.UI.UserCountControl;

namespace Heatmap.UI.Common
{
	/// <summary>
	/// スケール変更イベント引数
	/// </summary>
	public class ScallChangeEventArgs : EventArgs
	{
		/// <summary>
		/// 時間軸プロパティ
		/// </summary>
		public int Scall { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ScallChangeEventArgs()
		{
			Clear();
		}
		
		/// <summary>
		/// クリア
		/// </summary>
		public void Clear()
		{
			// 0 is outside the slider range 1 to 6, so a handler receiving 0 was given arguments
			// that were never filled in.
			Scall = 0;
		}
	}

	/// <summary>
	/// スケール選択コントロールクラス
	/// </summary>
	public partial class ScallSelectControl : UserControl
	{
		/// <summary>
		/// スケール変更イベントハンドラ
		/// </summary>
		/// <param name="sender">発行元情報</param>
		/// <param name="e">スケール変更イベント</param>
		public delegate void ScallChangeEventHandler(object sender, ScallChangeEventArgs e);

		/// <summary>
		/// 表示するヒートマップ情報
		/// </summary>
		private HeatmapMainUserControl _heatMapObject;

		/// <summary>
		/// 表示するヒートマップ情報
		/// </summary>
		public HeatmapMainUserControl HeatmapObject 
		{
			get
			{
				return _heatMapObject;
			}
			set
			{
				_heatMapObject = value;
			}
		}

		/// <summary>
		/// 表示する利用台数情報
		/// </summary>
		private UserCountMainUserControl _userCountObject;

		/// <summary>
		/// 表示する利用台数情報
		/// </summary>
		public UserCountMainUserControl UserCountObject
		{
			get
			{
				return _userCountObject;
			}
			set
			{
				_userCountObject = value;
			}
		}

		/// <summary>
		/// 時間間隔情報
		///  1:1分
		///  2:3分
		///  3:5分
		///  4:15分
		///  5:30分
		///  6:60分
		/// </summary>
		private int timeIntervalSetting = 2;

		/// <summary>
		/// スケール変更イベントハンドラ定義
		/// </summary>
		public event ScallChangeEventHandler OnScallChange;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ScallSelectControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// スケール更新
		/// </summary>
		/// <param name="value">変更する値</param>
		private void UpdateScall(int value)
		{
			// 設定更新
			timeIntervalSetting = value;
			if (OnScallChange != null)
			{
				// 処理発行
				ScallChangeEventArgs esca = new ScallChangeEventArgs();
				esca.Scall = timeIntervalSetting;
				// Disables the slider before raising the event; it stays disabled until someone
				// calls changeScaleSliderMode(true).
				changeScaleSliderMode(false);
				// Fires only if there is a subscriber, so with none the slider stays enabled and
				// only the field changes.
				OnScallChange(this, esca);
			}
		}

		/// <summary>
		/// 時間スケールを変更
		/// </summary>
		/// <param name="value">変更する値</param>
		private void ChangeTimeScale(int value)
		{
			// Changing Value from code does not raise DragCompleted, so ResetScale cannot cause a
			// second update through the drag handler.
			ScallValueSlider.Value = value;
			UpdateScall(value);
		}

		/// <summary>
		/// 時間スケールをリセット
		/// </summary>
		/// <param name="value">変更する値</param>
		public void ResetScale(int value)
		{
			ChangeTimeScale(value);
		}

		/// <summary>
		/// 時間スケールの操作モードを変更する。
		/// </summary>
		/// <param name="flag">操作可能フラグ</param>
		public void changeScaleSliderMode(bool flag)
		{
			ScallValueSlider.IsEnabled = flag;
		}

		
		/// <summary>
		/// スケールスライダ移動中イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScallThumbDragDelta(object sender, DragDeltaEventArgs e)
		{
		}

		/// <summary>
		/// スケールスライダ移動終了イベントハンドラ
		/// </summary>
		/// <param name="sender">発行元情報</param>
		/// <param name="e">イベント情報</param>
		private void ScallThumbDragCompleted(object sender, DragCompletedEventArgs e)
		{
			//整数に丸める。
			int Value = (int)Math.Round(ScallValueSlider.Value);
			//スケールが変更されている場合はスケールを更新。
			if (Value != timeIntervalSetting)
			{
				// Set before ChangeTimeScale, which sets it again through UpdateScall.
				timeIntervalSetting = Value;
				//時間スケールを最新に更新して、静止化させる。
				if (_heatMapObject != null)
				{
					// Both views are put in the non-display mode before the event fires, so they
					// are not redrawn at the old scale while the new one is applied.
					_heatMapObject.setDisplayMode(false);
				}
				if (_userCountObject != null)
				{
					_userCountObject.setDisplayMode(false);
				}
				ChangeTimeScale(timeIntervalSetting);
			}
			else
			{
				// スライダーの位置が中途半端だと勝手に横にずれるため、強制的に後ろの目盛に移動させる。
				ScallValueSlider.Value = Value;
			}
		}

		/// <summary>
		/// スライダー値変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScallValueSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{

		}
	 }

 }
