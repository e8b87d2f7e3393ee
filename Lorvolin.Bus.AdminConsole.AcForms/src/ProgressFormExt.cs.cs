/*
 * Extends the base progress form with a six-column device list that shows each target's address,
 * model, MAC, version, serial number and error text, along with a "finished / total" counter and
 * start and finish labels. Init builds the controls and the state/sort image list, then
 * SetupDeviceList adds the columns and hides some of them according to the form style. AddDevice
 * registers rows in a hashtable keyed by address, and every SetDeviceState overload finds rows
 * through that table, updates the state icon and text, and counts rows that reach a final state.
 * The class is its own IComparer, so column clicks and state changes re-sort the rows through
 * Compare. Calls that touch the controls marshal themselves onto the UI thread with Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	/// プログレスフォーム装置拡張版クラス
	/// </summary>
	public class ProgressFormExt : ProgressForm, IComparer
	{
		#region enum - メンバ

		/// <summary>
		/// 装置リスト・カラム
		/// </summary>
		public enum DeviceListColumn
		{
			/// <summary>
			/// IPv4アドレス
			/// </summary>
			IPv4Addr,
			/// <summary>
			/// 型名
			/// </summary>
			ModelName,
			/// <summary>
			/// MACアドレス
			/// </summary>
			MacAddress,
			/// <summary>
			/// バージョン
			/// </summary>
			Version,
			/// <summary>
			/// シリアル番号
			/// </summary>
			SerialNo,
			/// <summary>
			/// エラー・コード
			/// </summary>
			ErrDetail,
			/// <summary>
			/// カラム数
			/// </summary>
			NoOfColumns,
		}

		/// <summary>
		/// 画像リストのインデックスを表す列挙型です。
		/// デバイス状態に対応
		/// </summary>
		private enum ImageListIndex
		{
			/// <summary>
			/// 進行中
			/// </summary>
			Run,
			/// <summary>
			/// 待機中
			/// </summary>
			Wait,
			/// <summary>
			/// ユーザー中断
			/// </summary>
			Cancel,
			/// <summary>
			/// 失敗
			/// </summary>
			NG,
			/// <summary>
			/// 成功
			/// </summary>
			OK,

			// ソートキーイメージ
			/// <summary> 昇順ソート</summary>
			SortAscending,
			/// <summary> 降順ソート</summary>
			SortDescending,

			// ダミーイメージ
			/// <summary> ダミー</summary>
			Dummy
		}

		/// <summary>
		/// ソートキーの種類を表す列挙型
		/// </summary>
		private enum SortKeyDeviceList
		{
			/// <summary>
			/// デバイス状態
			/// </summary>
			DeviceState = 0,
			/// <summary>
			/// 指定の列のテキスト
			/// </summary>
			ColumnText = 1
		}

		/// <summary>
		/// 言語ID
		/// </summary>
		private enum eWordIDs
		{
			/// <summary>
			/// ダミーです。
			/// </summary>
			Dummy = 0,

			/// <summary>
			/// プログレスバー
			/// </summary>
			defBarBar = 110000002,

			/// <summary>
			/// 終了ボタン
			/// </summary>
			lblBtnClose = 130000108
		}

		#endregion

		#region Delegates

		/// <summary>
		/// EnableControl 呼び出し用デリゲート
		/// </summary>
		private delegate void EnableControlDelegate( CmnDefine.eControls con, bool bEnable );

		/// <summary>
		/// GetControlText 呼び出し用デリゲート
		/// </summary>
		private delegate string GetControlTextDelegate( CmnDefine.eControls typ );

		/// <summary>
		/// SetControlText 呼び出し用デリゲート
		/// </summary>
		private delegate void SetControlTextDelegate( CmnDefine.eControls typ, string captionText );

		/// <summary>
		/// SetControlText (カラム指定) 呼び出し用デリゲート
		/// </summary>
		private delegate void SetControlTextDelegate2( CmnDefine.eControls typ, int columnNo, string columnText );

		/// <summary>
		/// SetControlText (カラム幅指定) 呼び出し用デリゲート
		/// </summary>
		private delegate void SetControlTextDelegate3( CmnDefine.eControls typ, int columnNo, string columnText, int columnWidth );

		#endregion

		#region Fields

		/// <summary>
		/// 対象機器の総数
		/// </summary>
		private int MaxDeviceCount;

		/// <summary>
		/// 装置状態の画像リスト
		/// </summary>
		private ImageList DeviceStateImageList;

		/// <summary>
		/// 終了した機器の数
		/// </summary>
		private int FinishedDeviceCount;

		/// <summary>
		/// ソート中のカラム番号
		/// </summary>
		private int _sortColumnDeviceList;

		/// <summary>
		/// ソート順
		/// </summary>
		private SortOrder _sortOrderDeviceList;

		/// <summary>
		/// コンポーネント
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Designer-built controls, created in InitializeComponent, which Init calls; they are null
		/// until then.
		/// </summary>
		private ListView listVwDevice;
		private Label lblDateTimeStart;
		private Label lblDateTimeFinish;
		private Label lblDevCnt;
		private Button btnClose;

		/// <summary>
		/// IPアドレスのキーごとのリスト項目
		/// </summary>
		private Hashtable ListViewItems = new Hashtable();

		/// <summary>
		/// 各カラムの表示有無
		/// </summary>
		private bool[] VisibleDevListColumns = new bool[6];

		/// <summary>
		/// ソートキー
		/// </summary>
		private SortKeyDeviceList _sortKeyDeviceList = SortKeyDeviceList.ColumnText;

		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ProgressFormExt()
			: base()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="formStyle">プログレスフォーム・スタイル</param>
		/// <param name="owner">プログレスフォームのメインフォーム</param>
		public ProgressFormExt( CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner )
			: base( formStyle, owner )
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="formStyle">プログレスフォーム・スタイル</param>
		/// <param name="owner">プログレスフォームのメインフォーム</param>
		/// <param name="thread">プログレスフォームのスレッド。内部でスレッドを生成するなら、null</param>
		/// <param name="threadParm">スレッドのパラメーター。呼び出し先で使用する</param>
		public ProgressFormExt( CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner, System.Threading.Thread thread, object threadParm )
			: base( formStyle, owner, thread, threadParm )
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="formStyle">プログレスフォーム・スタイル</param>
		/// <param name="thread">プログレスフォームのスレッド。内部でスレッドを生成するなら、null</param>
		/// <param name="threadParm">スレッドのパラメーター。呼び出し先で使用する</param>
		public ProgressFormExt( CmnDefine.ProgressFormStyle formStyle, System.Threading.Thread thread, object threadParm )
			: base( formStyle, thread, threadParm )
		{
		}

		#endregion. Constructor

		#region Public methods - Overrided methods

		#region フォーム初期化

		/// <summary>
		/// プログレスフォームの初期化を行います。
		/// 初期化時の引数が無い場合には、メインフォーム、フォームスタイル、
		/// スレッドを指定をして下さい。
		/// メインフォーム、フォームスタイル、スレッド指定で初期化が出来ます。
		/// 戻り値・引数なし。
		/// </summary>
		protected override void Init()
		{
			// The base initialisation runs first because InitializeComponent below restyles base
			// controls such as lblProgressText, ProgressBarCtrl and pnlAnimation.
			base.Init();

			InitializeComponent();

			// DeviceState image set
			DeviceStateImageList = new ImageList();
			// Magenta pixels in the resource images are drawn as transparent.
			DeviceStateImageList.ColorDepth = ColorDepth.Depth16Bit;
			DeviceStateImageList.TransparentColor = System.Drawing.Color.Magenta;
			// The order of these Add calls has to match ImageListIndex, because indexes are used
			// directly: 0 Run, 1 Wait, 2 Cancel, 3 NG, 4 OK, then 5 and 6 for the sort arrows and
			// 7 Dummy. Row icons come from (int)DeviceStates values, and column header icons come
			// from ImageListIndex values.
			DeviceStateImageList.Images.Add( ( System.Drawing.Image ) global::AcForms.Properties.Resources.StateRun );
			DeviceStateImageList.Images.Add( ( System.Drawing.Image ) global::AcForms.Properties.Resources.StateWait );
			DeviceStateImageList.Images.Add( ( System.Drawing.Image ) global::AcForms.Properties.Resources.StateCancel );
			DeviceStateImageList.Images.Add( ( System.Drawing.Image ) global::AcForms.Properties.Resources.StateNG );
			DeviceStateImageList.Images.Add( ( System.Drawing.Image ) global::AcForms.Properties.Resources.StateOK );
			DeviceStateImageList.Images.Add( ( System.Drawing.Image ) global::AcForms.Properties.Resources.SortAscending );
			DeviceStateImageList.Images.Add( ( System.Drawing.Image ) global::AcForms.Properties.Resources.SortDescending );
			DeviceStateImageList.Images.Add( ( System.Drawing.Image ) global::AcForms.Properties.Resources.Dummy );

			// Both row icons and column header sort arrows take their images from this one list.
			listVwDevice.SmallImageList = DeviceStateImageList;

			// Replaces the designer's "Close" caption with the localised word.
			btnClose.Text = GetWord( (int)eWordIDs.lblBtnClose );

			// The column setup needs FormStyle, which is set by the constructor arguments and the
			// base Init.
			SetupDeviceList( FormStyle );

			// The close button stays disabled until a caller enables it through EnableControl.
			btnClose.Enabled = false;
		}

		/// <summary>
		/// iteem の初期状態
		/// </summary>
		/// <param name="formStyle">フォームスタイル</param>
		protected void SetupDeviceList( CmnDefine.ProgressFormStyle formStyle )
		{
			// Colomn
			listVwDevice.Columns.Add( "IP Address", 130 );
			// Column positions have to follow DeviceListColumn (IPv4Addr 0 through ErrDetail 5),
			// because sub-items and VisibleDevListColumns are indexed with those values.
			listVwDevice.Columns.Add( "Model", 90 );
			listVwDevice.Columns.Add( "MAC addr", 120 );
			listVwDevice.Columns.Add( "Ver of Previous or Cur", 90 );
			listVwDevice.Columns.Add( "SerialNo", 80 );
			listVwDevice.Columns.Add( "Error contents", 540 );

			// All columns are visible. ( 全コラム表示 )
			for ( int i = 0; i < VisibleDevListColumns.Length; i++ )
			{
				// Every column starts visible. The style checks below then hide some of them, their
				// width is set to 0, and the width events keep hidden columns at 0.
				VisibleDevListColumns[i] = true;
			}

			// Default hides only SerialNo (index 4). Extra1 hides MAC, Version and SerialNo (2, 3,
			// 4), which leaves IP, Model and Error visible. Any other style shows all six.
			if ( formStyle == CmnDefine.ProgressFormStyle.Default )
			{
				// シリアルNoが無い機器だけの場合は、
				// シリアルNoカラム (4) は非表示とする。
				VisibleDevListColumns[4] = false;
			}
			else if ( CmnDefine.ProgressFormStyle.Extra1 == formStyle )
			{
				// 一括設定の場合には、
				// 一部 (IPv4Addr, 型名) の縦通しを必要とする。
				// MACアドレス, Version of Prev/Cur, シリアルNo は非表示とする。
				VisibleDevListColumns[2] = false;
				VisibleDevListColumns[3] = false;
				VisibleDevListColumns[4] = false;
			}
			else
			{
			}

			// Hidden columns get width 0. ( 非表示カラムの幅を0にする )
			for ( int i = 0; i < VisibleDevListColumns.Length; i++ )
			{
				// Example: with Extra1, columns 2, 3 and 4 are set to width 0 here, and the
				// ColumnWidthChanging and ColumnWidthChanged handlers keep them at 0 afterwards.
				if ( !VisibleDevListColumns[i] )
				{
					// Setting the width raises ColumnWidthChanged. The flag is already false at
					// this point, so the handler leaves the width at 0.
					listVwDevice.Columns[i].Width = 0;
				}
			}

			// Sorting
			listVwDevice.ListViewItemSorter = this;
			// With this form as the sorter, the ListView sorts through Compare whenever items are
			// added or Sort is called.
			listVwDevice.ColumnClick += new ColumnClickEventHandler( this.lstViewDevices_ColumnClick );
		}

		/// <summary>
		/// List　View Item 比較
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(object x, object y)
		{
			// A null operand is reported as smaller regardless of the sort order, because it
			// returns before the Descending negation.
			if ((null == x) || (null == y))
			{
				// The sort order has no effect on this early return.
				return -1;
			}

			ListViewItem x1 = (ListViewItem)x;
			ListViewItem y1 = (ListViewItem)y;

			// A column index outside the range of either row's sub-items makes the two rows
			// compare as equal.
			if ((0 > _sortColumnDeviceList) ||
				( x1.SubItems.Count <= _sortColumnDeviceList ) ||
				( y1.SubItems.Count <= _sortColumnDeviceList ) )
			{
				return 0;
			}

			int result = 0;
			try
			{
				// ColumnText compares the text of the chosen column. DeviceState compares the
				// state kept in sub-item 0's Tag, whatever column is selected.
				if ( SortKeyDeviceList.ColumnText == _sortKeyDeviceList )
				{
					if ( 0 == _sortColumnDeviceList )
					{
						// The IP column is compared numerically rather than as text. The address
						// string is converted back to an int, its bytes are reordered with
						// HostToNetworkOrder, and the result is compared as unsigned, so values
						// with the top bit set do not sort as negative.
						int x2 = AcCommon.ConvertIp.ToInt( x1.SubItems[_sortColumnDeviceList].Text );
						int y2 = AcCommon.ConvertIp.ToInt( y1.SubItems[_sortColumnDeviceList].Text );
						x2 = System.Net.IPAddress.HostToNetworkOrder( x2 );
						y2 = System.Net.IPAddress.HostToNetworkOrder( y2 );

						result = ( ( uint ) x2 ).CompareTo( ( uint ) y2 );
					}
					else
					{
						// Other columns use culture-sensitive string comparison, so a version such
						// as "10" sorts before "9".
						result = x1.SubItems[_sortColumnDeviceList].Text.CompareTo( y1.SubItems[_sortColumnDeviceList].Text );
					}
				}
				else if ( SortKeyDeviceList.DeviceState == _sortKeyDeviceList )
				{
					// The Tag holds a boxed DeviceStates. Subtracting the numeric values orders
					// rows by state number.
					result = ( ( int ) x1.SubItems[0].Tag ) - ( ( int ) y1.SubItems[0].Tag );
				}
			}
			catch ( Exception )
			{
				// Any failure in the conversion or the cast, such as a missing Tag, makes the pair
				// compare as equal instead of ending the sort.
				result = 0;
			}

			// Negating after the comparison reverses every key the same way. For example, an
			// ascending result of 1 becomes -1.
			if ( SortOrder.Descending == _sortOrderDeviceList )
			{
				// 降順
				result = -result;
			}

			return result;
		}

		#endregion

		#region 装置リストの設定

		/// <summary>
		/// 機器リストを追加します。
		/// </summary>
		/// <param name="deviceType">装置種別</param>
		/// <param name="modelNo">型番のコード番号</param>
		/// <param name="ipv4Address">追加する装置のIPv4アドレス</param>
		/// <param name="listItem">追加された機器リストの項目</param>
		protected void AddDevice( eSaDeviceKinds deviceType, int modelNo, int ipv4Address, out ListViewItem listItem )
		{
			// A new ListViewItem already has one sub-item, the item text, so index 0 can be
			// written before any Add call.
			listItem = new ListViewItem();

			listItem.SubItems[(int) DeviceListColumn.IPv4Addr].Text = ConvertIp.ToString( ipv4Address );

			string modelName = SharedInstance.GetModelName( deviceType, modelNo );
			if ( string.IsNullOrEmpty( modelName ) )
			{
				// When no model name is found, the localised word for the defBarBar id is shown in
				// its place.
				modelName = SharedInstance.Wording.GetWord( (int)eWordIDs.defBarBar );  // プログレスバー
			}
			listItem.SubItems.Add( modelName );

			// Four empty sub-items bring the row to six, one per column, so later code can write
			// MacAddress through ErrDetail by index.
			listItem.SubItems.Add( string.Empty );
			listItem.SubItems.Add( string.Empty );
			listItem.SubItems.Add( string.Empty );
			listItem.SubItems.Add( string.Empty );

			// Adding the row while a sorter is set makes the ListView place it through Compare.
			listVwDevice.Items.Add( listItem );
		}

		/// <summary>
		/// 機器リストを追加推奨。
		/// 待機中の状態で追加します。
		/// </summary>
		/// <param name="deviceType">装置種別</param>
		/// <param name="modelNo">型番のコード番号</param>
		/// <param name="ipv4Address">追加する装置のIPv4アドレス</param>
		/// <param name="state">装置の状態(待機中のみ)</param>
		public override void AddDevice(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates state)
		{

			// Builds the row through the protected helper. The helper adds it to the list, and
			// this method then records the state both as the icon index and as sub-item 0's Tag,
			// which Compare and SetDeviceState read back.
			ListViewItem listItem = null;
			AddDevice( deviceType, modelNo, ipv4Address, out listItem );
			listItem.ImageIndex = (int) state;
			listItem.SubItems[(int) DeviceListColumn.IPv4Addr].Tag = (object) state;

			// 列挙用のハッシュ登録
			string key = CreateKeyListViewTable( ipv4Address );

			// Adding the same address again does not replace the earlier row. Both rows are kept
			// under one key, and every later update for that address changes all of them.
			if ( !ListViewItems.ContainsKey( key ) )
			{
				List<ListViewItem> listvwLst = new List<ListViewItem>();
				listvwLst.Add( listItem );
				ListViewItems.Add( key, listvwLst );
			}
			else
			{
				List<ListViewItem> listvwLst = (List<ListViewItem>) ListViewItems[key];
				listvwLst.Add( listItem );
			}
		}

		/// <summary>
		/// 機器リストを追加推奨。
		/// 待機中の状態で追加します。
		/// </summary>
		/// <param name="deviceType">装置種別</param>
		/// <param name="modelNo">型番のコード番号</param>
		/// <param name="ipv4Address">追加する装置のIPv4アドレス</param>
		/// <param name="state">装置の状態(待機中のみ)</param>
		/// <param name="macAddress">MACアドレス</param>
		/// <param name="version">バージョンNo</param>
		public override void AddDevice( eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates state, string macAddress, string version )
		{
			// Same as the four-argument overload, but it also fills the MAC and version columns
			// straight away.
			ListViewItem listItem = null;
			AddDevice( deviceType, modelNo, ipv4Address, out listItem );
			listItem.ImageIndex = (int)state;
			listItem.SubItems[(int) DeviceListColumn.IPv4Addr].Tag = (object) state;
			listItem.SubItems[(int) DeviceListColumn.MacAddress].Text = macAddress;
			listItem.SubItems[(int) DeviceListColumn.Version].Text = version;

			// 列挙用のハッシュ登録
			string key = CreateKeyListViewTable( ipv4Address );

			// Rows with the same address share one list, so later state changes are applied to
			// each of them.
			if ( !ListViewItems.ContainsKey( key ) )
			{
				List<ListViewItem> listvwLst = new List<ListViewItem>();
				listvwLst.Add( listItem );
				ListViewItems.Add( key, listvwLst );
			}
			else
			{
				List<ListViewItem> listvwLst = (List<ListViewItem>) ListViewItems[key];
				listvwLst.Add( listItem );
			}
		}

		/// <summary>
		/// 装置の状態を更新推奨。
		/// </summary>
		/// <param name="deviceType">装置種別</param>
		/// <param name="modelNo">型番のコード番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">インジゲータで表現する装置の状態</param>
		public override void SetDeviceState( eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState )
		{
			// Forwards with an empty error text, so any earlier error text on the row is cleared.
			this.SetDeviceState( deviceType, modelNo, ipv4Address, newState, string.Empty );
		}

		/// <summary>
		/// 装置の状態を更新推奨。
		/// </summary>
		/// <param name="deviceType">装置種別</param>
		/// <param name="modelNo">型番のコード番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">インジゲータで表現する装置の状態</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		public override void SetDeviceState( eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string errorMessage )
		{
			// Updates for an address that was never added are ignored without any error.
			string key = CreateKeyListViewTable( ipv4Address );
			if ( !ListViewItems.ContainsKey( key ) )
			{
				return;
			}

			// List　View Item Search
			List<ListViewItem> listvwLst = (List<ListViewItem>)ListViewItems[key];
			// Each row under the address gets the new state, icon and error text, whether or not
			// the state actually changed.
			foreach ( ListViewItem item in listvwLst )
			{
				// The previous state is read before it is overwritten, so the finished counter can
				// tell a transition from a repeat.
				DeviceStates stat = (DeviceStates)item.SubItems[(int) DeviceListColumn.IPv4Addr].Tag;
				item.SubItems[(int) DeviceListColumn.IPv4Addr].Tag = (object) newState;
				item.ImageIndex = (int) newState;
				item.SubItems[(int) DeviceListColumn.ErrDetail].Text = errorMessage;

				// Force to update sorting
				// Or _sortOrderDeviceList's Tag(sorting index by state) isn't updated.
				// (_sortOrderDeviceList Tag を更新する為に、強制的にソート指示する。)
				listVwDevice.Sort();

				// The counter only goes up when a row moves from a non-final state to a final one.
				// For example, Wait to OK adds 1, while OK to NG or OK to OK adds nothing. The
				// count is per row, so two rows under one address can add 2.
				if ( !IsFinalState( stat ) && IsFinalState( newState ) )
				{
					// Add Finished device count
					ShowDeviceCount( ++FinishedDeviceCount );
				}
			}
		}

		/// <summary>
		/// 終了系のステート？
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		private bool IsFinalState(DeviceStates state)
		{
			// Cancel, OK and NG count as final. Any other state, such as Run or Wait, does not.
			bool ret = false;

			if ( DeviceStates.Cancel == state ||
				 DeviceStates.OK == state ||
				 DeviceStates.NG == state )
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// 装置の状態を更新推奨。
		/// </summary>
		/// <param name="deviceType">装置種別</param>
		/// <param name="modelNo">型番のコード番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">インジゲータで表現する装置の状態</param>
		/// <param name="macAddress">MACアドレス</param>
		/// <param name="version">バージョンNo</param>
		public override void SetDeviceState( eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string macAddress, string version )
		{
			// 状態変更
			this.SetDeviceState( deviceType, modelNo, ipv4Address, newState, string.Empty );


			// The state change above has already cleared the error text. This part then writes the
			// MAC and version into every row for the address.
			string key = CreateKeyListViewTable( ipv4Address );
			if ( !ListViewItems.ContainsKey( key ) )
			{
				return;
			}

			// List　View Item Search
			List<ListViewItem> listvwLst = (List<ListViewItem>) ListViewItems[key];
			foreach ( ListViewItem item in listvwLst )
			{
				item.SubItems[(int) DeviceListColumn.MacAddress].Text = macAddress;
				item.SubItems[(int) DeviceListColumn.Version].Text = version;
			}
		}

		/// <summary>
		/// 装置の状態を更新推奨。
		/// </summary>
		/// <param name="deviceType">装置種別</param>
		/// <param name="modelNo">型番のコード番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">インジゲータで表現する装置の状態</param>
		/// <param name="macAddress">MACアドレス</param>
		/// <param name="version">バージョンNo</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		public override void SetDeviceState( eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string macAddress, string version, string errorMessage )
		{
			// The chained overloads set the state, clear the error, write MAC and version, and
			// then this method writes the error text on top.
			SetDeviceState( deviceType, modelNo, ipv4Address, newState, macAddress, version );

			string key = CreateKeyListViewTable( ipv4Address );
			if ( !ListViewItems.ContainsKey( key ) )
			{
				return;
			}

			List<ListViewItem> listvwLst = (List<ListViewItem>) ListViewItems[key];
			foreach ( ListViewItem item in listvwLst )
			{
				item.SubItems[(int) DeviceListColumn.ErrDetail].Text = errorMessage;
			}
		}

		/// <summary>
		/// 装置の状態を更新推奨。
		/// OK, NGなど
		/// </summary>
		/// <param name="newState">待機中以外のステート</param>
		/// <param name="devInf"></param>
		public override void SetDeviceState( DeviceStates newState, TargetDeviceInfo devInf )
		{
			// Forwards with an empty error text.
			SetDeviceState( newState, devInf, string.Empty );
		}

		/// <summary>
		/// 装置の状態を更新推奨。
		/// OK, NGなど
		/// </summary>
		/// <param name="newState">待機中以外のステート</param>
		/// <param name="devInf"></param>
		/// <param name="errorMessage">エラーメッセージ</param>
		public override void SetDeviceState( DeviceStates newState, TargetDeviceInfo devInf, string errorMessage )
		{
			// Converts the device info into the address-based overload: the IP string becomes an
			// int key, and the MAC is formatted with "-" separators. That overload updates the
			// state and the counter and writes MAC and version, and the loop below then overwrites
			// the version, model, serial and error columns.
			SetDeviceState( (eSaDeviceKinds)devInf.DevType, devInf.ModelNo, Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToInt( devInf.IpAddress ), newState, Lorvolin.Bus.AdminConsole.AcCommon.ConvertMAC.ToString( devInf.MacAddr, "-" ), devInf.Version );

			// The key is built from the same IP conversion as the call above, so both find the
			// same rows.
			string key = CreateKeyListViewTable( Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToInt( devInf.IpAddress ) );
			if ( !ListViewItems.ContainsKey( key ) )
			{
				return;
			}

			List<ListViewItem> listvwLst = (List<ListViewItem>) ListViewItems[key];
			foreach ( ListViewItem item in listvwLst )
			{
				item.SubItems[(int) DeviceListColumn.MacAddress].Text = ConvertMAC.ToString( devInf.MacAddr, "-" );

				//PreVerのあるデバイスの場合、前Verを設定する
				string verName = string.Empty;
				// In the Extra2 style, the version column shows PreVersion only when devInf's
				// runtime type is exactly TargetDeviceInfoVersionUp. Any other type, including
				// subclasses, shows Version.
				if ( CmnDefine.ProgressFormStyle.Extra2 == this.FormStyle )
				{
					if ( typeof( TargetDeviceInfoVersionUp ) == devInf.GetType() )
					{
						TargetDeviceInfoVersionUp saDevInfo = ( TargetDeviceInfoVersionUp )devInf;
						verName = saDevInfo.PreVersion;
					}
					else
					{
						verName = devInf.Version;
					}
				}
				else
				{
					verName = devInf.Version;
				}
				item.SubItems[(int) DeviceListColumn.Version].Text = verName;


				// For DevType 2 the model name set when the row was added is kept. For any other
				// DevType it is replaced with devInf.ModelName.
				if ( 2 != devInf.DevType )
				{
					item.SubItems[(int) DeviceListColumn.ModelName].Text = devInf.ModelName;
				}

				// Serial number and error text are written even when their columns are hidden, so
				// they show up if the column is widened later.
				item.SubItems[(int) DeviceListColumn.SerialNo].Text = devInf.SerialNo;
				item.SubItems[(int) DeviceListColumn.ErrDetail].Text = errorMessage;
			}
		}

		/// <summary>
		/// 装置の状態を更新推奨。
		/// </summary>
		/// <param name="newState">待機中以外のステート</param>
		/// <param name="ipv4Address"></param>
		public override void SetDeviceState(DeviceStates newState, int ipv4Address)
		{
			// Changes only the state, icon and counter. Error, MAC and version text are left as
			// they are, and the list is not re-sorted here.
			string key = CreateKeyListViewTable( ipv4Address );
			if ( !ListViewItems.ContainsKey( key ) )
			{
				return;
			}

			// List　View Item Search
			List<ListViewItem> listvwLst = (List<ListViewItem>) ListViewItems[key];
			foreach ( ListViewItem item in listvwLst )
			{
				DeviceStates stat = ( DeviceStates )item.SubItems[(int) DeviceListColumn.IPv4Addr].Tag;
				item.SubItems[(int) DeviceListColumn.IPv4Addr].Tag = ( object ) newState;
				item.ImageIndex = ( int ) newState;

				if ( !IsFinalState( stat ) && IsFinalState( newState ) )
				{
					// Add Finished device count
					ShowDeviceCount( ++FinishedDeviceCount );
				}
			}
		}

		#endregion Device List

		#region プログレスフォームの制御

		/// <summary>
		/// コントロールのEnabled属性を指定します。
		/// </summary>
		/// <param name="con">制御するコントロールの種類</param>
		/// <param name="bEnable">コントロールを有効にする場合はtrue、無効にする場合はfalse</param>
		public override void EnableControl(CmnDefine.eControls con, bool bEnable)
		{
			// When called from a worker thread, the call re-enters itself on the UI thread through
			// Invoke and then returns, so the code below only runs on the UI thread.
			if ( this.InvokeRequired )
			{
				this.Invoke( new EnableControlDelegate( this.EnableControl ), new object[] { con, bEnable } );
				return;
			}

			// Only the close button is handled. ControlBox follows it, so the title-bar close box
			// is available exactly when the button is.
			if ( (int) CmnDefine.eControls.btnClose == (int) con )
			{
				btnClose.Enabled = bEnable;
				ControlBox = bEnable;
			}
		}

		/// <summary>
		/// 進捗バー範囲の最大値を設定します。
		/// </summary>
		/// <param name="maxDeviceCount">数を設定</param>
		public override void SetMaxDeviceCount( int maxDeviceCount )
		{
			// Redraws the counter right away so the new total shows, for example "0 / 12" before
			// any device finishes.
			MaxDeviceCount = maxDeviceCount;
			ShowDeviceCount( FinishedDeviceCount );
		}

		/// <summary>
		/// Show device counts label.
		/// End機器カウントを画面に表示させます
		/// </summary>
		/// <param name="completedDeviceCount">End機器カウント数</param>
		protected void ShowDeviceCount( int completedDeviceCount )
		{
			// Example: 3 finished out of MaxDeviceCount 12 gives "3 / 12". A null provider makes
			// string.Format use the current culture.
			string show = string.Format( null, "{0:d} / {1:d}", completedDeviceCount, MaxDeviceCount );
			// This writes to a label with no Invoke check, so callers have to already be on the UI
			// thread.
			lblDevCnt.Text = show;
		}

		/// <summary>
		/// ボタンやラベルなどの文字列を取得します。
		/// </summary>
		/// <param name="typ">制御するコントロールの種類</param>
		/// <returns>文字列</returns>
		public override string GetControlText(CmnDefine.eControls typ)
		{
			// Invoke returns the delegate's result as an object, which is cast back to string.
			if ( this.InvokeRequired )
			{
				return (string)this.Invoke( new GetControlTextDelegate( GetControlText ), new object[] { typ } );
			}

			string show = string.Empty;

			// Control types other than the close button and the two date labels return an empty
			// string.
			if ( CmnDefine.eControls.btnClose == typ )
			{
				show = btnClose.Text;
			}
			else if ( CmnDefine.eControls.DateTimeStart == typ )
			{
				show = lblDateTimeStart.Text;
			}
			else if ( CmnDefine.eControls.DateTimeFinish == typ )
			{
				show = lblDateTimeFinish.Text;
			}

			return show;
		}

		/// <summary>
		/// ボタンやラベルなどにテキストを設定します。
		/// </summary>
		/// <param name="typ">制御するコントロールの種類</param>
		/// <param name="captionText">テキスト</param>
		public override void SetControlText(CmnDefine.eControls typ, string captionText)
		{
			// Marshals onto the UI thread the same way EnableControl does.
			if ( this.InvokeRequired )
			{
				this.Invoke( new SetControlTextDelegate( SetControlText ), new object[] { typ, captionText } );
				return;
			}

			// Control types that are not listed are ignored.
			if ( CmnDefine.eControls.btnClose == typ )
			{
				// Close button message
				btnClose.Text = captionText;
			}
			else if ( CmnDefine.eControls.DateTimeStart == typ )
			{
				lblDateTimeStart.Text = captionText;
			}
			else if ( CmnDefine.eControls.DateTimeFinish == typ )
			{
				lblDateTimeFinish.Text = captionText;
			}
		}

		/// <summary>
		/// ボタンやラベルなどにテキストを設定します。
		/// </summary>
		/// <param name="typ">制御するコントロールの種類</param>
		/// <param name="columnNo">表のカラム番号0始まり</param>
		/// <param name="columnText">テキスト</param>
		public override void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText)
		{
			if ( this.InvokeRequired )
			{
				// Reaching this overload needs a typed delegate because the name SetControlText is
				// overloaded.
				this.Invoke( new SetControlTextDelegate2( SetControlText ), new object[] { typ, columnNo, columnText } );
				return;
			}

			if ( CmnDefine.eControls.DeviceList == typ )
			{
				// An out-of-range columnNo throws from the column collection. Only the DeviceList
				// type changes anything.
				listVwDevice.Columns[columnNo].Text = columnText;
			}
		}

		/// <summary>
		/// ボタンやラベルなどにテキストを設定します。
		/// </summary>
		/// <param name="typ">制御するコントロールの種類</param>
		/// <param name="columnNo">表のカラム番号0始まり</param>
		/// <param name="columnText">テキスト</param>
		/// <param name="columnWidth">カラム幅</param>
		public override void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText, int columnWidth)
		{
			if ( this.InvokeRequired )
			{
				this.Invoke( new SetControlTextDelegate3( SetControlText ), new object[] { typ, columnNo, columnText, columnWidth } );
				return;
			}

			// The header text is set through the three-argument overload first. The call is
			// already on the UI thread here, so it does not marshal again.
			SetControlText( typ, columnNo, columnText );

			if ( CmnDefine.eControls.DeviceList == typ )
			{
				// For a hidden column, this width change is set back to 0 by the
				// ColumnWidthChanged handler, so a caller cannot show a hidden column this way.
				listVwDevice.Columns[columnNo].Width = columnWidth;
			}
		}

		#endregion

		#endregion. Public methods

		#region Private methods - Events

		/// <summary>
		/// 閉じるボタンを押下したときの処理。
		/// Close button click here.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// Closing goes through the normal Close path. The button's DialogResult is Cancel,
			// which sets that result when the form is shown modally.
			Close();
		}

		#endregion

		#region Protected methods

		#region Dictionary keyの作成

		/// <summary>
		/// Create keyword of differentiating from IP Address
		/// (IP Address から区別する為のキーワードを作る)
		/// </summary>
		/// <param name="ipv4Address"></param>
		/// <returns></returns>
		private static string CreateKeyListViewTable(int ipv4Address)
		{
			// Example: ipv4Address 16777226 gives the key "16777226_". Equal ints always map to
			// the same key, and negative values keep their minus sign.
			string result = string.Format(null, "{0}_", ipv4Address);
			return result;
		}

		#endregion

		#region ListView column width
		/// <summary>
		/// ColumnWidthChanged event of リストビュー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listVwDevice_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// If the width wasn't restored to 0, reset it.
			if ( VisibleDevListColumns[e.ColumnIndex] == false &&
				 this.listVwDevice.Columns[e.ColumnIndex].Width != 0 )
			{
				// reset the width of the column
				this.listVwDevice.Columns[e.ColumnIndex].Width = 0;
			}
		}

		/// <summary>
		/// listVwDeviceの列幅が変更されるとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listVwDevice_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			// Cancel resizing of invisible columns.
			if ( VisibleDevListColumns[e.ColumnIndex] == false )
			{
				// cancel resize
				e.Cancel = true;
				// Along with the cancel, the requested width is forced to 0, so a drag on a hidden
				// column's divider leaves it collapsed.
				if ( e.NewWidth != 0 )
				{
					// force width to 0
					e.NewWidth = 0;
				}
			}
		}
		#endregion

		#region ソート
		/// <summary>
		/// 装置リスト一覧のカラムがクリックされたときに
		/// ソートを行います。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstViewDevices_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Sorting is cleared at first.
			// (ソートが解除された際に
			//  Ascending アイコンが残ったままの状態を回避)
			listVwDevice.ListViewItemSorter = null;
			
			// ソートキーのイメージデータをクリア
			int colCnt = listVwDevice.Columns.Count;
			// Clears every header's sort arrow, so only the clicked column shows one afterwards.
			for ( int i = 0; i < colCnt; i++ )
			{
				listVwDevice.Columns[i].ImageIndex = -1;
				listVwDevice.Columns[i].TextAlign = listVwDevice.Columns[i].TextAlign; // Reset alignment.(アライメントを初期化/更新しないとアイコンが表示されない)
			}

			// 新しく指定された列のため、昇順ソート
			if ( _sortColumnDeviceList != e.Column )
			{
				// Clicking a different column always starts ascending. Column 0 starts with the
				// device-state key, and any other column starts with its text.
				_sortOrderDeviceList = SortOrder.Ascending;

				if ( 0 == e.Column )
				{
					_sortKeyDeviceList = SortKeyDeviceList.DeviceState;
				}
				else
				{
					_sortKeyDeviceList = SortKeyDeviceList.ColumnText;
				}
			}
			// 同じ列がクリックされたので、一旦、無し→昇順→降順　の順序で繰り返す
			else
			{
				if ( 0 == e.Column )
				{
					// Repeated clicks on column 0 cycle through four steps: state ascending, state
					// descending, IP ascending, IP descending. After the form loads, which selects
					// state ascending, the first click on column 0 gives state descending.
					if ( SortOrder.Ascending == _sortOrderDeviceList )
					{
						_sortOrderDeviceList = SortOrder.Descending;
					}
					else if ( ( SortOrder.Descending == _sortOrderDeviceList ) ||
						(int) SortOrder.None == (int)_sortOrderDeviceList )
					{
						_sortOrderDeviceList = SortOrder.Ascending;

						if ( (int) SortKeyDeviceList.DeviceState == (int)_sortKeyDeviceList )
						{
							_sortKeyDeviceList = SortKeyDeviceList.ColumnText;
						}
						else
						{
							_sortKeyDeviceList = SortKeyDeviceList.DeviceState;
						}
					}
				}
				else
				{
					// Repeated clicks on any other column switch between ascending and descending,
					// always by text.
					if ( SortOrder.Ascending == _sortOrderDeviceList )
					{
						_sortOrderDeviceList = SortOrder.Descending;
					}
					else if ( ( SortOrder.Descending == _sortOrderDeviceList ) ||
						 (int) SortOrder.None == (int) _sortOrderDeviceList )
					{
						_sortOrderDeviceList = SortOrder.Ascending;
					}

					_sortKeyDeviceList = SortKeyDeviceList.ColumnText;
				}
			}
			// クリック中のカラム番号を記憶
			_sortColumnDeviceList = e.Column;

			// Dummy is only an initial value. One of the two branches below always replaces it.
			int imgDevice = ( int ) ImageListIndex.Dummy;
			if ( SortOrder.Ascending == _sortOrderDeviceList )
			{
				imgDevice = (int) ImageListIndex.SortAscending;
			}
			else
			{
				imgDevice = (int) ImageListIndex.SortDescending;
			}

			// Setting the sorter again makes the ListView re-sort with the new column, order and
			// key.
			listVwDevice.ListViewItemSorter = this;
			listVwDevice.Columns[e.Column].ImageIndex = imgDevice;
		}

		#endregion ソートの解除

		#region プライオリティ解除

		/// <summary>
		/// メインフォームがロードされたときに発生します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void ProgressForm_Load(object sender, EventArgs e)
		{
			// Deny control event
			// (コントロールイベントを一時的に無効にする)
			listVwDevice.ListViewItemSorter = null;

			// The sorter is left off while the base load runs, so the list is not sorted before
			// the sort state below is set.
			base.ProgressForm_Load( sender, e );

			// Starts as state ascending on column 0, which matches the field default of
			// _sortColumnDeviceList (0). Because of that, the first click on column 0 continues
			// the cycle instead of restarting it.
			_sortOrderDeviceList = SortOrder.Ascending;
			_sortKeyDeviceList = SortKeyDeviceList.DeviceState;

			//Ascending　にイメージを変更
			listVwDevice.Columns[0].ImageIndex = ( int ) ImageListIndex.SortAscending;

			// Enable sorting control event again
			// (ソート解除したイベントを再度有効にする)
			listVwDevice.ListViewItemSorter = this;
		}

		/// <summary>
		/// 全通信終了時に呼び出され、制御が呼び出し側に戻る。
		/// (完了後のOKボタン・カウントの初期化する)
		/// </summary>
		public override void ClearFinishedCount()
		{
			// 進捗クリア
			this.SetProgressBarPos(0);
			// 表示カウント初期化
			FinishedDeviceCount = 0;
		}

		#endregion

		#region アンマネージドリソースのクリーンアップ
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は、false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container only exists if something created it, so it is checked
            // before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then releases its own resources, including the controls it owns.
            base.Dispose(disposing);
        }

		#endregion

		#endregion. Private methods

		#region Private methods - InitializeComponent

		/// <summary>
		/// Builds the list, the close button and the three labels, then moves and restyles controls
		/// inherited from the base form. The SetChildIndex calls bring each control to the front of
		/// the z-order one after another, which puts lblProgressText on top. The date and count
		/// texts set here are placeholders until SetControlText and ShowDeviceCount replace them.
		/// </summary>
		private void InitializeComponent()
		{
			this.listVwDevice = new System.Windows.Forms.ListView();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblDateTimeStart = new System.Windows.Forms.Label();
			this.lblDateTimeFinish = new System.Windows.Forms.Label();
			this.lblDevCnt = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblProgressText
			// 
			this.lblProgressText.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProgressText.Location = new System.Drawing.Point(14, 13);
			this.lblProgressText.Size = new System.Drawing.Size(170, 15);
			// 
			// ProgressBarCtrl
			// 
			this.ProgressBarCtrl.Font = new System.Drawing.Font("Arial", 8F);
			this.ProgressBarCtrl.Location = new System.Drawing.Point(105, 97);
			this.ProgressBarCtrl.Size = new System.Drawing.Size(693, 15);
			// 
			// pnlAnimation
			// 
			this.pnlAnimation.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlAnimation.Location = new System.Drawing.Point(520, 32);
			this.pnlAnimation.Margin = new System.Windows.Forms.Padding(0);
			this.pnlAnimation.Size = new System.Drawing.Size(272, 57);
			// 
			// listVwDevice
			// 
			this.listVwDevice.FullRowSelect = true;
			this.listVwDevice.HideSelection = false;
			this.listVwDevice.Location = new System.Drawing.Point(10, 127);
			this.listVwDevice.Name = "listVwDevice";
			this.listVwDevice.Size = new System.Drawing.Size(788, 247);
			this.listVwDevice.TabIndex = 8;
			this.listVwDevice.UseCompatibleStateImageBehavior = false;
			this.listVwDevice.View = System.Windows.Forms.View.Details;
			this.listVwDevice.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listVwDevice_ColumnWidthChanged);
			this.listVwDevice.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listVwDevice_ColumnWidthChanging);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(715, 387);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 23);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblDateTimeStart
			// 
			this.lblDateTimeStart.AutoSize = true;
			this.lblDateTimeStart.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDateTimeStart.ForeColor = System.Drawing.Color.White;
			this.lblDateTimeStart.Location = new System.Drawing.Point(14, 46);
			this.lblDateTimeStart.Name = "lblDateTimeStart";
			this.lblDateTimeStart.Size = new System.Drawing.Size(176, 15);
			this.lblDateTimeStart.TabIndex = 10;
			this.lblDateTimeStart.Text = "Start  : 2008/05/26 05:32:45";
			// 
			// lblDateTimeFinish
			// 
			this.lblDateTimeFinish.AutoSize = true;
			this.lblDateTimeFinish.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDateTimeFinish.ForeColor = System.Drawing.Color.White;
			this.lblDateTimeFinish.Location = new System.Drawing.Point(14, 67);
			this.lblDateTimeFinish.Name = "lblDateTimeFinish";
			this.lblDateTimeFinish.Size = new System.Drawing.Size(183, 15);
			this.lblDateTimeFinish.TabIndex = 10;
			this.lblDateTimeFinish.Text = "Finish   : 2008/05/26 05:39:13";
			// 
			// lblDevCnt
			// 
			this.lblDevCnt.AutoSize = true;
			this.lblDevCnt.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDevCnt.ForeColor = System.Drawing.Color.White;
			this.lblDevCnt.Location = new System.Drawing.Point(16, 97);
			this.lblDevCnt.Name = "lblDevCnt";
			this.lblDevCnt.Size = new System.Drawing.Size(76, 15);
			this.lblDevCnt.TabIndex = 10;
			this.lblDevCnt.Text = "1000 / 1024";
			this.lblDevCnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ProgressFormExt
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(809, 422);
			this.Controls.Add(this.lblDateTimeStart);
			this.Controls.Add(this.listVwDevice);
			this.Controls.Add(this.lblDateTimeFinish);
			this.Controls.Add(this.lblDevCnt);
			this.Controls.Add(this.btnClose);
			this.Name = "ProgressFormExt";
			this.Text = "ProgressFormExt";
			this.Controls.SetChildIndex(this.pnlAnimation, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.lblDevCnt, 0);
			this.Controls.SetChildIndex(this.lblDateTimeFinish, 0);
			this.Controls.SetChildIndex(this.listVwDevice, 0);
			this.Controls.SetChildIndex(this.lblDateTimeStart, 0);
			this.Controls.SetChildIndex(this.ProgressBarCtrl, 0);
			this.Controls.SetChildIndex(this.lblProgressText, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion. Private methods - InitializeComponent
	}
}
