/*
 * A titled panel of three buttons that re-raises each button's preview mouse press and release as
 * its own bubbling routed event, with the panel as the source. The title text, size and weight and
 * the three buttons' content are dependency properties that the XAML can bind. Each preview
 * handler calls a protected virtual On method that builds the event arguments and raises them, so
 * a subclass can override that method to change or suppress an event. Release events are raised
 * only when the button holds mouse capture.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
	/// <summary>
	/// TripleButtonsArea.xaml の相互作用ロジック
	/// </summary>
	public partial class TripleButtonsArea : UserControl
	{
		#region メンバ変数

		#region 依存プロパティ
		//画面上部に表示されるタイトル
		public string Title
		{
			// The wrapper only forwards to GetValue and SetValue; bindings, styles and XAML set
			// the value through TitleProperty directly, so any logic added here would be skipped.
			get { return ( string )GetValue( TitleProperty ); }
			set { SetValue( TitleProperty, value ); }
		}
		/// <summary>
		/// The registered name must match the wrapper name for XAML and bindings to resolve it;
		/// when no value is set, Title is null.
		/// </summary>
		public static readonly DependencyProperty TitleProperty
			= DependencyProperty.Register( "Title", typeof( string ), typeof( TripleButtonsArea ), new PropertyMetadata( null ) );

		//タイトルのサイズ
		public double TitleFontSize
		{
			get { return ( double )GetValue( TitleFontSizeProperty ); }
			set { SetValue( TitleFontSizeProperty, value ); }
		}
		/// <summary>
		/// The default is cast to double because metadata defaults must match the property type
		/// exactly; an int 0 would make registration throw.
		/// </summary>
		public static readonly DependencyProperty TitleFontSizeProperty
			= DependencyProperty.Register( "TitleFontSize", typeof( double ), typeof( TripleButtonsArea ), new PropertyMetadata( ( double )0 ) );

		// タイトルの太さを取得／設定する依存プロパティ。
		public FontWeight TitleFontWeight
		{

			get { return ( FontWeight )( GetValue( TitleFontWeightProperty ) ); }
			set { SetValue( TitleFontWeightProperty, value ); }
		}
		public static readonly DependencyProperty TitleFontWeightProperty
			= DependencyProperty.Register( "TitleFontWeight", typeof( FontWeight ), typeof( TripleButtonsArea ), new PropertyMetadata( new FontWeight() ) );

		//左ボタンのテキスト
		public object LeftButtonContent
		{
			get { return GetValue( LeftButtonContentProperty ); }
			set { SetValue( LeftButtonContentProperty, value ); }
		}
		/// <summary>
		/// The property is typed object, so a button can show a string or any element.
		/// </summary>
		public static readonly DependencyProperty LeftButtonContentProperty
			= DependencyProperty.Register( "LeftButtonContent", typeof( object ), typeof( TripleButtonsArea ), new PropertyMetadata( null ) );

		//中ボタンのテキスト
		public object CenterButtonContent
		{
			get { return GetValue( CenterButtonContentProperty ); }
			set { SetValue( CenterButtonContentProperty, value ); }
		}
		public static readonly DependencyProperty CenterButtonContentProperty
			= DependencyProperty.Register( "CenterButtonContent", typeof( object ), typeof( TripleButtonsArea ), new PropertyMetadata( null ) );

		//右ボタンのテキスト
		public object RightButtonContent
		{
			get { return GetValue( RightButtonContentProperty ); }
			set { SetValue( RightButtonContentProperty, value ); }
		}
		public static readonly DependencyProperty RightButtonContentProperty
			= DependencyProperty.Register( "RightButtonContent", typeof( object ), typeof( TripleButtonsArea ), new PropertyMetadata( null ) );
		#endregion

		#region ルーテッドイベント

		#region マウスダウンイベント
		// 左ボタンを押したときに発生するルーテッド イベント。
		public event RoutedEventHandler LeftButtonDown
		{
			// Handlers go into the element's routed-handler store rather than a delegate field, so
			// RaiseEvent with LeftButtonDownEvent reaches them.
			add { AddHandler( LeftButtonDownEvent, value ); }
			remove { RemoveHandler( LeftButtonDownEvent, value ); }
		}
		/// <summary>
		/// Bubble routing carries the event from this panel up through its ancestors, so a
		/// containing element can handle it by event name without holding a reference to the panel.
		/// </summary>
		public static readonly RoutedEvent LeftButtonDownEvent
			= EventManager.RegisterRoutedEvent( "LeftButtonDown", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( TripleButtonsArea ) );

		// 中ボタンを押したときに発生するルーテッド イベント。
		public event RoutedEventHandler CenterButtonDown
		{
			add { AddHandler( CenterButtonDownEvent, value ); }
			remove { RemoveHandler( CenterButtonDownEvent, value ); }
		}
		public static readonly RoutedEvent CenterButtonDownEvent
			= EventManager.RegisterRoutedEvent( "CenterButtonDown", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( TripleButtonsArea ) );

		// 右ボタンを押したときに発生するルーテッド イベント。
		public event RoutedEventHandler RightButtonDown
		{
			add { AddHandler( RightButtonDownEvent, value ); }
			remove { RemoveHandler( RightButtonDownEvent, value ); }
		}
		public static readonly RoutedEvent RightButtonDownEvent
			= EventManager.RegisterRoutedEvent( "RightButtonDown", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( TripleButtonsArea ) );
		#endregion

		#region マウスアップイベント
		// 左ボタンから指を離したときに発生するルーテッド イベント。
		public event RoutedEventHandler LeftButtonUp
		{
			add { AddHandler( LeftButtonUpEvent, value ); }
			remove { RemoveHandler( LeftButtonUpEvent, value ); }
		}
		public static readonly RoutedEvent LeftButtonUpEvent
			= EventManager.RegisterRoutedEvent( "LeftButtonUp", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( TripleButtonsArea ) );

		// 中ボタンから指を離したときに発生するルーテッド イベント。
		public event RoutedEventHandler CenterButtonUp
		{
			add { AddHandler( CenterButtonUpEvent, value ); }
			remove { RemoveHandler( CenterButtonUpEvent, value ); }
		}
		public static readonly RoutedEvent CenterButtonUpEvent
			= EventManager.RegisterRoutedEvent( "CenterButtonUp", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( TripleButtonsArea ) );

		// 右ボタンから指を離したときに発生するルーテッド イベント。
		public event RoutedEventHandler RightButtonUp
		{
			add { AddHandler( RightButtonUpEvent, value ); }
			remove { RemoveHandler( RightButtonUpEvent, value ); }
		}
		public static readonly RoutedEvent RightButtonUpEvent
			= EventManager.RegisterRoutedEvent( "RightButtonUp", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( TripleButtonsArea ) );
		#endregion

		#endregion

		#endregion

		#region 公開メソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TripleButtonsArea()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 左ボタンが押されたときに発生する
		/// </summary>
		protected virtual void OnLeftButtonDown()
		{
			// The panel, not the inner Button, becomes e.Source, so listeners tell the three
			// buttons apart only by which event fired.
			RoutedEventArgs e = new RoutedEventArgs( TripleButtonsArea.LeftButtonDownEvent, this );
			RaiseEvent( e );
		}

		/// <summary>
		/// 中ボタンが押されたときに発生する
		/// </summary>
		protected virtual void OnCenterButtonDown()
		{
			RoutedEventArgs e = new RoutedEventArgs( TripleButtonsArea.CenterButtonDownEvent, this );
			RaiseEvent( e );
		}

		/// <summary>
		/// 右ボタンが押されたときに発生する
		/// </summary>
		protected virtual void OnRightButtonDown()
		{
			RoutedEventArgs e = new RoutedEventArgs( TripleButtonsArea.RightButtonDownEvent, this );
			RaiseEvent( e );
		}

		/// <summary>
		/// 左ボタンから指が離れたときに発生する
		/// </summary>
		protected virtual void OnLeftButtonUp()
		{
			RoutedEventArgs e = new RoutedEventArgs( TripleButtonsArea.LeftButtonUpEvent, this );
			RaiseEvent( e );
		}

		/// <summary>
		/// 中ボタンから指が離れたときに発生する
		/// </summary>
		protected virtual void OnCenterButtonUp()
		{
			RoutedEventArgs e = new RoutedEventArgs( TripleButtonsArea.CenterButtonUpEvent, this );
			RaiseEvent( e );
		}

		/// <summary>
		/// 右ボタンから指が離れたときに発生する
		/// </summary>
		protected virtual void OnRightButtonUp()
		{
			RoutedEventArgs e = new RoutedEventArgs( TripleButtonsArea.RightButtonUpEvent, this );
			RaiseEvent( e );
		}
		#endregion

		#region 内部処理

		#region マウスダウン処理
		/// <summary>
		/// 左ボタンを押したときに実行される
		/// </summary>
		private void LeftButton_PreviewMouseDown( object sender, MouseButtonEventArgs e )
		{
			// PreviewMouseDown tunnels before the Button handles the press, so this fires for
			// left, right or middle presses alike and runs before the Button's own press handling.
			OnLeftButtonDown();
		}

		/// <summary>
		/// 中ボタンを押したときに実行される
		/// </summary>
		private void CenterButton_PreviewMouseDown( object sender, MouseButtonEventArgs e )
		{
			OnCenterButtonDown();
		}

		/// <summary>
		/// 右ボタンを押したときに実行される
		/// </summary>
		private void RightButton_PreviewMouseDown( object sender, MouseButtonEventArgs e )
		{
			OnRightButtonDown();
		}
		#endregion

		#region マウスアップ処理

		/// <summary>
		/// 左ボタンから指が離れたときに実行される
		/// </summary>
		private void LeftButton_PreviewMouseUp( object sender, MouseButtonEventArgs e )
		{
			Button telBtn = sender as Button;
			// A Button captures the mouse on a left press and releases it in its own mouse-up
			// handling, which runs after this preview handler. Only a left release that ends a
			// press begun on this button passes the check, and right-button releases raise
			// nothing.
			if ( telBtn.IsMouseCaptured )
			{
				OnLeftButtonUp();
			}
		}

		/// <summary>
		/// 中ボタンから指が離れたときに実行される
		/// </summary>
		private void CenterButton_PreviewMouseUp( object sender, MouseButtonEventArgs e )
		{
			Button telBtn = sender as Button;
			// This uses the same capture test as the left button: a release without a left press
			// begun on this button is ignored.
			if ( telBtn.IsMouseCaptured )
			{
				OnCenterButtonUp();
			}
		}

		/// <summary>
		/// 右ボタンから指が離れたときに実行される
		/// </summary>
		private void RightButton_PreviewMouseUp( object sender, MouseButtonEventArgs e )
		{
			Button telBtn = sender as Button;
			// The right button also raises its up event only under capture, so down and up events
			// can be unbalanced; for example, a right-button press raises RightButtonDown but no
			// RightButtonUp.
			if ( telBtn.IsMouseCaptured )
			{
				OnRightButtonUp();
			}
		}
		#endregion

		#endregion
	}
}
