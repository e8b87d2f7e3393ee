/*
 * Shows a progress dialog that adds a device list, a Cancel button and a "finished / max" counter
 * to ProgressForm. Callers add a row per device through AddDevice, and each row is indexed in a
 * Hashtable keyed by its integer IPv4 address. The SetDeviceState overloads use that key to update
 * the state icon, the error text, the MAC address, the version, the model and the serial number of
 * every row registered under the address. The form is also its own IComparer for the list view:
 * column clicks set the sort column, key and order fields, and Compare reads them. Methods that
 * touch controls from other threads re-enter themselves on the UI thread through Invoke.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 進捗表示フォーム
    /// キャンセルボタン付き
    /// 対象機器リストあり
    /// </summary>
    public class ProgressFormExtCancel : ProgressForm, IComparer
	{
		#region //--- Field ---------

		/// <summary>対象機器数最大値。</summary>
		private int MaxDeviceCount;
		/// <summary>
		/// Built in Init with eight images whose positions match ImageListIndex. Rows use
		/// (int)DeviceStates as their ImageIndex, and column headers use the sort-arrow and Dummy
		/// positions.
		/// </summary>
		private System.Windows.Forms.ImageList DeviceStateImageList;

		// 対象機器リストビュー用キー
		private Hashtable ListViewItems = new Hashtable();

		// 処理済み機器数
		private int FinishedDeviceCount;

        /// <summary>対象機器リストビュー、ソートキー(リストビュー用)。</summary>
		private int _sortColumnDeviceList;
        /// <summary>対象機器リストビュー、ソートオーダー(リストビュー用)。</summary>
		private SortOrder _sortOrderDeviceList;

		/// <summary>対象機器リストビュー用ソートキー。</summary>
		private enum SortKeyDeviceList : int
		{
			/// <summary>デバイスの状態。</summary>
			DeviceState,
			/// <summary>各カラムの文字。</summary>
            ColumnText
		}
        /// <summary>
        /// Starts as ColumnText, but ProgressForm_Load switches it to DeviceState before the first
        /// sort the user sees.
        /// </summary>
        private SortKeyDeviceList _sortKeyDeviceList = SortKeyDeviceList.ColumnText;

		/// <summary>対象機器リストビュー用の表示するカラム。</summary>
		public enum DeviceListColumn : int
		{
			/// <summary>IPv4アドレス</summary>
			IPv4Addr = 0,
            /// <summary>機器名</summary>
			ModelName,
			/// <summary>MAC Address</summary>
            MacAddress,
			/// <summary>ファームVer</summary>
			Version,
			/// <summary>製造番号</summary>
			SerialNo,
			/// <summary>エラー内容</summary>
			ErrDetail,
			/// <summary>表示するカラムの数</summary>
			NoOfColumns
		}
        /// <summary>デバイスリストの可視フラグ</summary>
		private bool[] VisibleDevListColumns = new bool[(int)DeviceListColumn.NoOfColumns];
		#endregion

		#region //--- Constructor ------------------
		/// <summary>
		/// Each constructor only forwards to the matching ProgressForm constructor; the controls,
		/// images and list columns are set up in the Init override.
		/// </summary>
		public ProgressFormExtCancel() : base() { }

		public ProgressFormExtCancel(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner) : base(formStyle, owner) { }

		public ProgressFormExtCancel(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner, Thread thread, object threadParm) : base(formStyle, owner, thread, threadParm) { }

		public ProgressFormExtCancel(CmnDefine.ProgressFormStyle formStyle, Thread thread, object threadParm) : base(formStyle, thread, threadParm) { }
		#endregion

		#region //--- Method ------------------
		// 描画処理の初期化
		protected override void Init()
		{
			// base.Init runs before InitializeComponent, which then gives the inherited
			// lblProgressText, ProgressBarCtrl and pnlAnimation this form's positions and sizes.
			base.Init();

			// コントロール
			// DESIGNERの初期化
			InitializeComponent();

			// deviceListView 状態表示用アイコン生成
			DeviceStateImageList = new ImageList();
			// Magenta pixels in the resource images are drawn as transparent.
			DeviceStateImageList.ColorDepth = ColorDepth.Depth16Bit;
			DeviceStateImageList.TransparentColor = System.Drawing.Color.Magenta;
			// The order of these Add calls fixes the indexes 0 to 7 that ImageListIndex names:
			// Run, Wait, Cancel, NG and OK, then the ascending and descending arrows, then Dummy.
			// Reordering them changes every row and header icon.
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateRun);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateWait);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateCancel);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateNG);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateOK);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.SortAscending);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.SortDescending);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.Dummy);
			// The same list supplies the row state icons and the column header arrows, because
			// ColumnHeader.ImageIndex draws from the list view's SmallImageList.
			listVwDevice.SmallImageList = DeviceStateImageList;



            // The captions come from the word table, so they replace the "Close" and "Cancel" text
            // set in InitializeComponent.
            btnClose.Text = CmnForm.GetWord((int)eWordIDs.lblBtnClose);

            // GetWord is called with the numeric eWordIDs value, not with the enum name.
            btnCancel.Text = CmnForm.GetWord((int)eWordIDs.lblBtnCancel);

			// 対象機器リスト表示の初期化
			SetupDeviceList(FormStyle);

			// ボタン disable
			btnClose.Enabled = false;
		}

		/// <summary>
		/// 対象機器リスト表示の初期化
		/// 表示するカラムを設定する
		/// </summary>
		/// <param name="formStyle">表示スタイルを設定する</param>
		///	<remarks>動的コントロールを作るので、対象機器リストのみのメソッドとなっている。</remarks>
        //【重要】ここはカラム幅を設定しているだけ。配置の決定はフォーム設計画面の中でしている。
		protected void SetupDeviceList(CmnDefine.ProgressFormStyle formStyle)
		{
			// 表示するカラムを追加
			listVwDevice.Columns.Add("IP Address", 140);
			// Columns are added in DeviceListColumn order, so a column's index equals its enum
			// value. This equality is what lets SetupDeviceList, Compare and the SetDeviceState
			// methods index columns and subitems by that enum.
			listVwDevice.Columns.Add("Model", 140);
			// The six columns match NoOfColumns, which sizes VisibleDevListColumns, so every flag
			// index has a column.
			listVwDevice.Columns.Add("MAC addr", 170);
			// The header text here is fixed English; the SetControlText overloads that take a
			// column number can replace it later.
			listVwDevice.Columns.Add("Ver of Previous or Cur", 150);
			listVwDevice.Columns.Add("SerialNo", 120);
			// ErrDetail is the last and widest column. SetDeviceState writes the error message
			// into it.
			listVwDevice.Columns.Add("Error contents", 540);

			// 表示カラムの可視フラグを全て展開
			for (int i = 0 ; i < VisibleDevListColumns.Length ; i++)
			{
				// Every column starts visible, and the style branch below only turns columns off.
				VisibleDevListColumns[i] = true;
			}

			//--- ３分岐 ここから------
			if (CmnDefine.ProgressFormStyle.Normal == formStyle)
			{
				// In Normal style only the serial number is hidden, which leaves five columns
				// showing.
				VisibleDevListColumns[(int)DeviceListColumn.SerialNo] = false;
			}
            else if (CmnDefine.ProgressFormStyle.Extra1 == formStyle)
			{
				// In Extra1 style MAC, version and serial are hidden, which leaves IP, model and
				// error showing. Any other style, for example Extra2, keeps all six.
				VisibleDevListColumns[(int)DeviceListColumn.MacAddress] = false;
				VisibleDevListColumns[(int)DeviceListColumn.Version]    = false;
				// Hiding a column only sets its flag here. Its width is set to zero in the loop
				// below.
				VisibleDevListColumns[(int)DeviceListColumn.SerialNo]   = false;
            }
            else
            {
            }
            //--- ３分岐 ここまで------

			// 非表示カラムの幅を0にする
			for (int i = 0 ; i < VisibleDevListColumns.Length ; i++)
			{
				// A hidden column keeps its slot and subitem and only gets width 0. The width
				// events keep it at 0 later.
				if (!VisibleDevListColumns[i])
				{
					// For example, in Extra1 style this sets columns 2, 3 and 4 to width 0.
					listVwDevice.Columns[i].Width = 0;
				}
			}

			// ソートを有効にさせる	
			listVwDevice.ListViewItemSorter = this;

			// ソートするときはこのイベントを通る
			listVwDevice.ColumnClick += new ColumnClickEventHandler(this.lstViewDevices_ColumnClick);
		}



		/// <summary>
		/// 対象機器リストのソート処理関数
		/// </summary>
		/// <param name="x">ソート比較用のオブジェクト</param>
		/// <param name="y">ソート比較用のオブジェクト</param>
		/// <returns>x,yの比較結果sortOrder</returns>
		public int Compare(Object x, Object y)
		{
			// xもしくはyがnullの場合は、ソートしない
			if (x == null || y == null)
			{
				// If either item is null, -1 is returned at once, before the sort order is
				// applied.
				return -1;
			}

			// The casts sit outside the try, so only ListViewItem values are expected here.
			ListViewItem listViewItemX = (ListViewItem)x;
            ListViewItem listViewItemY = (ListViewItem)y;

			// ソート条件
			// 0と現在表示可能なカラム数以上の時はソートしない
            if (_sortColumnDeviceList < 0 || listViewItemX.SubItems.Count <= _sortColumnDeviceList || listViewItemY.SubItems.Count <= _sortColumnDeviceList)
			{
				// A sort column outside either row's subitems makes the two rows compare equal
				// rather than throw.
				return 0;
			}

			// retValue stays 0 if neither sort key branch matches, so such rows keep their
			// relative order.
			int retValue = 0;

			// Parsing and Tag casts run inside this try, so a failure on either row makes that
			// pair compare equal.
			try
			{
				if (SortKeyDeviceList.ColumnText == _sortKeyDeviceList)
				{
					// Column 0 holds IP text, so it is compared as a number rather than as a
					// string.
					if (_sortColumnDeviceList == 0)
					{
						// IPアドレスならバイトオーダーを考えて提供したのでアレンジすること
						int valueX = ConvertIp.ToInt(listViewItemX.SubItems[_sortColumnDeviceList].Text);
						// If ConvertIp.ToInt fails on the text, the catch below makes the pair
						// equal.
						int valueY = ConvertIp.ToInt(listViewItemY.SubItems[_sortColumnDeviceList].Text);
						// ビッグエンディアン化
						valueX = System.Net.IPAddress.HostToNetworkOrder(valueX);
						// HostToNetworkOrder swaps the four bytes on a little-endian host and
						// leaves them as they are on a big-endian one. The result of the compare
						// therefore depends on how ConvertIp.ToInt packs the octets.
						valueY = System.Net.IPAddress.HostToNetworkOrder(valueY);
						// Only the sign of the difference matters to the list view.
						retValue = valueX - valueY;
					}
					else
					{
						// String.CompareTo compares by culture and not numerically, so a version
						// "10" sorts before "9".
						retValue = listViewItemX.SubItems[_sortColumnDeviceList].Text.CompareTo(listViewItemY.SubItems[_sortColumnDeviceList].Text);
					}
					}
                else if (SortKeyDeviceList.DeviceState == _sortKeyDeviceList)
				{
					// Tag on subitem 0 holds the boxed DeviceStates set by AddDevice and
					// SetDeviceState. Unboxing it as int gives the enum's value, for example OK
					// minus Wait. A null Tag throws here and falls to the catch.
					retValue = (int)listViewItemX.SubItems[0].Tag - (int)listViewItemY.SubItems[0].Tag;
				}
			}
			catch (Exception)
			{
				// Any exception makes the pair equal, so a single bad row does not stop the sort.
				retValue = 0;
			}

			if (SortOrder.Descending == _sortOrderDeviceList)
			{
				// The descending case negates the result: for example, an ascending result of 3
				// becomes -3.
				retValue = -retValue;
			}

			// The sign tells the list view which row goes first.
			return retValue;
		}


		//--- ３分岐 ここから------
		/// <summary>
		/// デバイスを対象機器リストに追加する取り纏め関数
		/// HDR-AT1もしくはHDR-AT2もしくは201Eかリソースがない場合
		/// </summary>
		/// <param name="deviceType">追加する機器の種類</param>
		/// <param name="modelNo">追加する機器のモデルNo</param>
		/// <param name="ipv4Address">機器のIPv4アドレス</param>
		/// <param name="listItem">機器リストのアイテム</param>
		protected void AddDevice(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, out ListViewItem listItem)
		{
			// A new ListViewItem already has one subitem, the item text. Setting index 0 therefore
			// fills the IP column without an Add.
			listItem = new ListViewItem();
			// Reads as: the int address is shown as dotted text by ConvertIp.ToString.
			listItem.SubItems[(int)(DeviceListColumn.IPv4Addr)].Text = ConvertIp.ToString(ipv4Address);

			// Model名
			string name = SharedInstance.GetModelName(deviceType, modelNo);
			// A null or empty model name is replaced by the placeholder word, so the column is
			// never left blank.
			if (string.IsNullOrEmpty(name))
			{
				name = SharedInstance.Wording.GetWord((int)eWordIDs.defBarBar);
			}
			// Model goes into subitem 1. The four empty strings after it reserve subitems 2 to 5
			// (MAC, version, serial, error), so later writes by DeviceListColumn index are in
			// range.
			listItem.SubItems.Add(name);
			listItem.SubItems.Add(String.Empty);
			listItem.SubItems.Add(String.Empty);
			listItem.SubItems.Add(String.Empty);
			// The row now has six subitems, one per column.
			listItem.SubItems.Add(String.Empty);

			// リトストアイテムを登録
			listVwDevice.Items.Add(listItem);
		}

		/// <summary>
		/// デバイスを対象機器リストに追加する取り纏め関数
		/// HDR-AT1もしくはHDR-AT2もしくは201Eかリソースがない場合
		/// </summary>
		/// <param name="deviceType">追加する機器の種類</param>
		/// <param name="model">追加する機器の名称</param>
		/// <param name="ipv4Address">機器のIPv4アドレス</param>
		/// <param name="listItem">機器リストのアイテム</param>
		protected void AddDevice(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, string model, int ipv4Address, out ListViewItem listItem)
		{
			// Does the same work as the modelNo overload, except that the caller passes the model
			// text directly instead of having it looked up.
			listItem = new ListViewItem();
			listItem.SubItems[(int)(DeviceListColumn.IPv4Addr)].Text = ConvertIp.ToString(ipv4Address);

			// Model名
			string name = model;
            // Only an empty or null caller value falls back to the placeholder word.
            if (string.IsNullOrEmpty(name))
			{
				name = SharedInstance.Wording.GetWord((int)eWordIDs.defBarBar);
			}
			// The subitem layout must stay identical to the other overload, because the
			// SetDeviceState methods index both kinds of row the same way.
			listItem.SubItems.Add(name);
            listItem.SubItems.Add(String.Empty);
            listItem.SubItems.Add(String.Empty);
            listItem.SubItems.Add(String.Empty);
            listItem.SubItems.Add(String.Empty);

			// リトストアイテムを登録
			listVwDevice.Items.Add(listItem);
		}

		/// <summary>
		/// 対象機器リストにデバイスを追加する
		/// </summary>
		/// <param name="deviceType">追加する機器の種類</param>
		/// <param name="modelNo">追加する機器のモデルNo</param>
		/// <param name="ipv4Address">機器のIPv4アドレス</param>
		/// <param name="state">機器の処理状態を設定する</param>
		public override void AddDevice(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates state)
		{
			// 大本の対象機器リストビューに処理状態を設定
			ListViewItem listItem = null;
			// Builds the row and adds it to listVwDevice first. The icon and state Tag are set
			// afterwards on that same instance.
			AddDevice(deviceType, modelNo, ipv4Address, out listItem);

			// The state's integer value selects the icon from DeviceStateImageList.
			listItem.ImageIndex = (int)state;
			// Subitem 0's Tag is the row's state record. Compare sorts on it, and SetDeviceState
			// reads it as the previous state when deciding whether to bump the finished count.
			listItem.SubItems[(int)(DeviceListColumn.IPv4Addr)].Tag = state;

			// 対象機器リスト検索用キーを生成
			string key = CreateKeyListViewTable(ipv4Address);

			// keyがすでに登録されているか比較
			if (!(ListViewItems.ContainsKey(key)))
			{
				#region キーが存在していないのでキーを登録
				// 初登録
				List<ListViewItem> addressRows = new List<ListViewItem>();
				// For a new address, a one-row list is created.
				addressRows.Add(listItem);
				// Each value in ListViewItems is a List of rows, so the same address can own
				// several rows.
				ListViewItems.Add(key, addressRows);
				#endregion
			}
			else
			{
				#region すでにキーが登録されているのでリスト情報に追加で登録
				// A repeated address appends here instead of replacing the entry. Later state
				// changes for that address then update every row in the list.
				List<ListViewItem> addressRows = (List<ListViewItem>)ListViewItems[key];
				// The list in the Hashtable is changed in place, so no re-Add is needed.
				addressRows.Add(listItem);
				#endregion
			}

		}

		/// <summary>
		/// 対象機器リストにデバイスを追加する
		/// </summary>
		/// <param name="deviceType">追加する機器の種類</param>
		///	<param name="model">追加する機器の名称</param>
		/// <param name="ipv4Address">機器のIPv4アドレス</param>
		/// <param name="state">機器の処理状態を設定する</param>
		public override void AddDevice(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, string model, int ipv4Address, ProgressForm.DeviceStates state)
		{
			// 大本の対象機器リストビューに処理状態を設定
			ListViewItem listItem = null;
			// Builds the row from the given model text, then registers it exactly like the modelNo
			// overload.
			AddDevice(deviceType, model, ipv4Address, out listItem);

			// The icon and Tag are set together so that the displayed icon and the sortable state
			// agree.
			listItem.ImageIndex = (int)state;
			listItem.SubItems[(int)(DeviceListColumn.IPv4Addr)].Tag = state;

			// 対象機器リスト検索用キーを生成
			string key = CreateKeyListViewTable(ipv4Address);

			// keyがすでに登録されているか比較
			if (!(ListViewItems.ContainsKey(key)))
			{
				#region キーが存在していないのでキーを登録
				// 初登録
				List<ListViewItem> addressRows = new List<ListViewItem>();
				addressRows.Add(listItem);
				// Keys come from CreateKeyListViewTable, so the Hashtable lookups in the
				// SetDeviceState methods use the same format.
				ListViewItems.Add(key, addressRows);
				#endregion
			}
			else
			{
				#region すでにキーが登録されているのでリスト情報に追加で登録
				List<ListViewItem> addressRows = (List<ListViewItem>)ListViewItems[key];
				addressRows.Add(listItem);
				#endregion
			}

		}
		//--- ３分岐 ここまで------

		/// <summary>
		/// 対象機器リストにデバイスを追加する
		/// </summary>
		/// <param name="deviceType">追加する機器の種類</param>
		/// <param name="modelNo">追加する機器のモデルNo</param>
		/// <param name="ipv4Address">機器のIPv4アドレス</param>
		/// <param name="state">機器の処理状態を設定する</param>
		/// <param name="macAddress">機器のMACアドレス</param>
		/// <param name="version">機器のPreVersion</param>
		public override void AddDevice(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates state, string macAddress, string version)
		{
			// 大本の対象機器リストビューに処理状態を設定
			ListViewItem listItem = null;
			// This is the only AddDevice here that fills the MAC and version columns when the row
			// is created.
			AddDevice(deviceType, modelNo, ipv4Address, out listItem);

			listItem.ImageIndex = (int)state;
			listItem.SubItems[(int)(DeviceListColumn.IPv4Addr)].Tag = state;
			// These writes land in the empty subitems reserved by the protected AddDevice.
			listItem.SubItems[(int)(DeviceListColumn.MacAddress)].Text = macAddress;
			listItem.SubItems[(int)(DeviceListColumn.Version)].Text = version;

			// 対象機器リスト検索用キーを生成
			string key = CreateKeyListViewTable(ipv4Address);

			// keyがすでに登録されているか比較
			if (!(ListViewItems.ContainsKey(key)))
			{
				#region キーが存在していないのでキーを登録
				// 初登録
				List<ListViewItem> addressRows = new List<ListViewItem>();
				addressRows.Add(listItem);
				ListViewItems.Add(key, addressRows);
				#endregion
			}
			else
			{
				#region すでにキーが登録されているのでリスト情報に追加で登録
				List<ListViewItem> addressRows = (List<ListViewItem>)ListViewItems[key];
				addressRows.Add(listItem);
				#endregion
			}

		}

		/// <summary>
		/// 機器の状態を変更する関数でエラー内容の指定をしていない
		/// </summary>
		/// <param name="deviceType">変更する機器の種類</param>
		/// <param name="modelNo">変更する機器のモデルNo</param>
		/// <param name="ipv4Address">変更する機器のIPv4Addsress</param>
		/// <param name="newState">変更する機器の状態</param>
		public override void SetDeviceState(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState)
		{
			// Passing String.Empty clears any earlier error text on the device's rows.
			SetDeviceState(deviceType, modelNo, ipv4Address, newState, String.Empty);
		}

		/// <summary>
		/// 機器の状態を変更する関数でエラー内容の指定ができる
		/// </summary>
		/// <param name="deviceType">変更する機器の種類</param>
		/// <param name="modelNo">変更する機器のモデルNo</param>
		/// <param name="ipv4Address">変更する機器のIPv4アドレス</param>
		/// <param name="newState">変更する機器の状態</param>
		/// <param name="errorMessage">エラー内容</param>
		public override void SetDeviceState(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string errorMessage)
		{
			// IPアドレスをキーにして，登録されているデバイスの状態を変更する
			string key = CreateKeyListViewTable(ipv4Address);

			// keyがまだリストに登録されていていない場合
			if (!(ListViewItems.ContainsKey(key)))
			{
				// An address that was never added through AddDevice is ignored without an error,
				// so a device must be added before its state can change.
				return;
			}

			// Every row registered for this address is updated in the loop below.
			List<ListViewItem> ListViewItem = (List<ListViewItem>)ListViewItems[key];
			ProgressForm.DeviceStates preState;
			// For each row, the old state is read from the Tag, the new state is written to the
			// Tag and icon, the error text is replaced, the list is re-sorted, and the counter may
			// be bumped.
			foreach (ListViewItem setListItem in ListViewItem)
			{
				// 更新前の状態を取得
				preState = (ProgressForm.DeviceStates)setListItem.SubItems[(int)DeviceListColumn.IPv4Addr].Tag;

				// 大本のデバイスリストビューのアイテムを設定
				setListItem.SubItems[(int)DeviceListColumn.IPv4Addr].Tag = newState;

				// イメージを設定
				setListItem.ImageIndex = (int)newState;
				// エラーメッセージ設定
				setListItem.SubItems[(int)DeviceListColumn.ErrDetail].Text = errorMessage;

				// 強制ソート
				listVwDevice.Sort();

				// 最終状態への更新があったら処理済み機器数を増加させる
				if (!IsFinalState(preState) && IsFinalState(newState))
				{
					// The count rises only on a move from a non-final to a final state. For
					// example, Wait→OK takes it from 2 to 3, while OK→NG or OK→OK leaves it
					// unchanged. Two rows sharing one address each add 1.
					ShowDeviceCount(++FinishedDeviceCount);
				}
			}
		}

		/// <summary>
		/// Among the DeviceStates members used here, only Cancel, OK and NG are final. Run and Wait
		/// are not.
		/// </summary>
		private bool IsFinalState(ProgressForm.DeviceStates state)
		{
			// 指定した処理状態が処理の最終結果抜け状態であるか
			bool isFinalState = false;

			// Reads as: any other value returns false.
			if (DeviceStates.Cancel == state || DeviceStates.OK == state || DeviceStates.NG == state)
			{
				isFinalState = true;
			}

			return (isFinalState);
		}


		/// <summary>
		/// 機器の状態を変更する関数でエラー内容の指定はしない
		/// </summary>
		/// <param name="deviceType">変更する機器の種類</param>
		/// <param name="modelNo">変更する機器のモデルNo</param>
		/// <param name="ipv4Address">変更する機器のIPv4Address</param>
		/// <param name="newState">変更する機器の状態</param>
		/// <param name="macAddress">変更する機器のMacAddress</param>
		/// <param name="version">変更する機器のVersion</param>
		public override void SetDeviceState(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version)
		{
			// The state update runs first and clears the error text, including the finished-count
			// step. Only then are MAC and version written.
			SetDeviceState(deviceType, modelNo, ipv4Address, newState, String.Empty);

			// IPアドレスをキーにして，登録されているデバイスの状態を変更する
			string key = CreateKeyListViewTable(ipv4Address);

			// keyがまだリストに登録されていていない場合
			if (!(ListViewItems.ContainsKey(key)))
			{
				// An unknown address already returned without effect in the call above, so this
				// return is reached in the same case.
				return;
			}

			// mac address と , バージョンを変更する 
			List<ListViewItem> ListViewItem = (List<ListViewItem>)ListViewItems[key];
			foreach (ListViewItem setListItem in ListViewItem)
			{
				// The MAC and version replace whatever was stored at add time, for every row of
				// the address.
				setListItem.SubItems[(int)(DeviceListColumn.MacAddress)].Text = macAddress;
				setListItem.SubItems[(int)(DeviceListColumn.Version)].Text = version;
			}

		}


		/// <summary>
		///  機器の状態を変更する関数でエラー内容の指定もできる
		/// </summary>
		/// <param name="deviceType">変更する機器の種類</param>
		/// <param name="modelNo">変更する機器のモデルNo</param>
		/// <param name="ipv4Address">変更する機器のIPv4Address</param>
		/// <param name="newState">変更する機器の状態</param>
		/// <param name="macAddress">変更する機器のMacAddress</param>
		/// <param name="version">変更する機器のVersion</param>
		/// <param name="errorMessage">エラー内容</param>
		public override void SetDeviceState(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version, string errorMessage)
		{
			// The chain is: state and empty error, then MAC and version, and finally this method's
			// error text overwrites the error column.
			SetDeviceState(deviceType, modelNo, ipv4Address, newState, macAddress, version);

			// IPアドレスをキーにして，登録されているデバイスの状態を変更する
			string key = CreateKeyListViewTable(ipv4Address);

			// keyがまだリストに登録されていていない場合
			if (!(ListViewItems.ContainsKey(key)))
			{
				// This return keeps the error loop from running for an unregistered address.
				return;
			}

			// リストビューのエラーメッセージを変更するだけ
			List<ListViewItem> ListViewItem = (List<ListViewItem>)ListViewItems[key];
			foreach (ListViewItem setListItem in ListViewItem)
			{
				// This is the last write to ErrDetail in this chain, so errorMessage is what stays
				// on screen.
				setListItem.SubItems[(int)(DeviceListColumn.ErrDetail)].Text = errorMessage;
			}
			
		}

		/// <summary>
		/// 機器の状態を変更する関数でエラー内容の指定はしない
		/// TargetDeviceInfoで指定してくる場合も変わらない
		/// </summary>
		/// <param name="newState">変更する機器の状態</param>
		/// <param name="devInf">変更する機器のデータ</param>
		public override void SetDeviceState(ProgressForm.DeviceStates newState, TargetDeviceInfo devInf)
		{
			// An empty error message is passed on, so the error column is cleared.
			SetDeviceState(newState, devInf, String.Empty);
		}


		/// <summary>
		/// 機器の状態を変更する関数でエラー内容を指定できる TargetDeviceInfoの型を指定する場合
		/// </summary>
		/// <param name="newState">変更する機器の状態</param>
		/// <param name="devInf">変更する機器のデータ</param>
		/// <param name="errorMessage">エラー内容</param>
		public override void SetDeviceState(ProgressForm.DeviceStates newState, TargetDeviceInfo devInf, string errorMessage)
		{
			// This call updates the state, counter, MAC and plain Version, and clears the error.
			// The loop below then rewrites MAC, version, model, serial and error from devInf.
			SetDeviceState((SystemAdmin.eSaDeviceKinds)devInf.DevType, devInf.ModelNo, ConvertIp.ToInt(devInf.IpAddress), newState, ConvertMAC.ToString(devInf.MacAddr, "-"), devInf.Version);

			// IPアドレスをキーにして，登録されているデバイスの状態を変更する
			string key = CreateKeyListViewTable(ConvertIp.ToInt(devInf.IpAddress));

			// keyがまだリストに登録されていていない場合
			if (!(ListViewItems.ContainsKey(key)))
			{
				// The same IP conversion as above, so the key matches the rows found by the
				// chained call.
				return;
			}

            // ここからリスト内容
			// Mac addressを変更する
			List<ListViewItem> ListViewItem = (List<ListViewItem>)ListViewItems[key];
			// checkedVersion is the version text chosen for each row.
			string checkedVersion;
            TargetDeviceInfoVersionUp devInfoVersionUp;
			// Every row registered for the address receives the same fields from devInf.
			foreach (ListViewItem setListItem in ListViewItem)
			{
				// The MAC is formatted with "-" as the separator, the same format used by the
				// chained call.
				setListItem.SubItems[(int)DeviceListColumn.MacAddress].Text = ConvertMAC.ToString(devInf.MacAddr, "-");

                // checkedVersion is reset for each row before the style branch picks a value.
                checkedVersion = string.Empty;
                //--- ３分岐 ここから------
                if (CmnDefine.ProgressFormStyle.Extra2 == this.FormStyle)
				{
					// GetType equality matches only the exact TargetDeviceInfoVersionUp type, not
					// classes derived from it. So only that exact type, in Extra2 style, shows
					// PreVersion.
					if (typeof(TargetDeviceInfoVersionUp) == devInf.GetType())
					{
						devInfoVersionUp = (TargetDeviceInfoVersionUp)devInf;
						checkedVersion = devInfoVersionUp.PreVersion;
					}
					else
					{
						// Extra2 style with any other info type falls back to the plain Version.
						checkedVersion = devInf.Version;
					}
				}
				else
				{
					// The other styles always show devInf.Version.
					checkedVersion = devInf.Version;
				}

				// In Normal and Extra1 styles the column may be hidden, but the text is still
				// written.
				setListItem.SubItems[(int)DeviceListColumn.Version].Text = checkedVersion;
				//--- ３分岐 ここまで------

				// IPアドレスの変更の必要がない
				// モデルの変更が必要な場合
				if (SystemAdmin.eSaDeviceKinds.Hdr_At2 != (SystemAdmin.eSaDeviceKinds)devInf.DevType)
				{
					// Hdr_At2 devices keep the model name set when the row was added. Every other
					// kind takes devInf.ModelName.
					setListItem.SubItems[(int)DeviceListColumn.ModelName].Text = devInf.ModelName;
				}
		
				// 製造番号の変更
				setListItem.SubItems[(int)DeviceListColumn.SerialNo].Text = devInf.SerialNo;

				// エラー内容
				setListItem.SubItems[(int)DeviceListColumn.ErrDetail].Text = errorMessage;
			}
		}
        #region //--- ControlInvoke-Method ------------------
        /// <summary>
        /// 外部から ProgressFormを操作するためメインスレッドへ委任するためのデリゲート
        /// </summary>
        /// <param name="con">対象のコントロール番号</param>
        /// <param name="bEnable">有効フラグ</param>
        private delegate void EnableControlDelegate(CmnDefine.eControls con, bool bEnable);
        
        /// <summary>
		/// コントロールの使用可能・不可能を指定する関数
		/// </summary>
		/// <param name="con">操作するコントロール</param>
		/// <param name="bEnable">使用可否フラグ</param>
		public override void EnableControl(CmnDefine.eControls con, bool bEnable)
		{
			// クロススレッド対策
			if (this.InvokeRequired)
			{
				// Invoke blocks the calling thread while this same method runs on the UI thread
				// with the same arguments. The return then stops the caller's copy from touching
				// the controls.
				this.Invoke(new EnableControlDelegate(this.EnableControl), new object[] {con, bEnable});
				return;
			}

			// Both branches set ControlBox, so the most recent call, for either button, decides
			// whether the title bar close box is shown.
			if (CmnDefine.eControls.CloseBtn == con)
			{
				btnClose.Enabled = bEnable;
				// Init leaves btnClose disabled. This branch is what enables it.
				ControlBox = bEnable;
			}

			if (CmnDefine.eControls.CancelBtn == con)
			{
				btnCancel.Enabled = bEnable;
				ControlBox = bEnable;
			}
		}

		// ------------------

		/// <summary>
		/// 最大処理数を設定する
		/// </summary>
		/// <param name="maxDeviceCount">対象機器の処理数を設定する</param>
		public override void SetMaxDeviceCount(int maxDeviceCount)
		{
			// The stored max is shown at once next to the current finished count. Calling this
			// after ClearFinishedCount therefore shows "0 / max".
			this.MaxDeviceCount = maxDeviceCount;
            // The label is refreshed here so that a new max appears at once.
            ShowDeviceCount(FinishedDeviceCount);
		}

		/// <summary>
		/// 処理済み機器数の表示を設定
		/// </summary>
		/// <param name="completedDeviceCount">処理済み機器数</param>
		protected void ShowDeviceCount(int completedDeviceCount)
		{
			// For example, 3 finished of 10 shows "3 / 10". The designer text "1000 / 1024" is
			// replaced on the first call.
			lblDevCnt.Text = String.Format("{0:d} / {1:d}", completedDeviceCount, MaxDeviceCount);
		}

		private delegate string GetControlTextDelegate(CmnDefine.eControls typ);
		// ------------------

		/// <summary>
		/// 指定したコントロールのテキストを取得する。
		/// </summary>
		/// <param name="typ">コントロールのタイプ</param>
		/// <returns>指定したコントロールのテキストを返す。</returns>
		public override string GetControlText(CmnDefine.eControls typ)
		{
			// クロススレッド対策
			if (this.InvokeRequired)
			{
				// Invoke returns the UI thread's string boxed as object, and the cast restores it.
				return (string)this.Invoke(new GetControlTextDelegate(this.GetControlText), new object[] {typ});
			}

			// Control types other than the three handled below return an empty string.
			string controlText = string.Empty;
			if (CmnDefine.eControls.CloseBtn == typ)
			{
				// Reads the button's current caption, which may have been changed by
				// SetControlText.
				controlText = btnClose.Text;
			}
			else if (CmnDefine.eControls.DateTimeStart == typ)
			{
				controlText = this.lblDateTimeStart.Text;
			}
			else if (CmnDefine.eControls.DateTimeFinish == typ)
			{
				controlText = this.lblDateTimeFinish.Text;
			}

			return (controlText);
		}
		// ------------------

		/// <summary>
		/// コントロールテキストを変更する
		/// </summary>
		/// <param name="typ">コントロールのId</param>
		///	<param name="captionText">変更するテキスト</param>
		private delegate void SetControlTextDelegate(CmnDefine.eControls typ, string captionText);
		/// <summary>
		/// 指定したコントロールの表示を更新する
		/// </summary>
		/// <param name="typ">表示を変更するコントロールのID</param>
		///	<param name="captionText">変更するテキスト</param>
		public override void SetControlText(CmnDefine.eControls typ, string captionText)
		{
			// クロススレッド対策
			if (this.InvokeRequired)
			{
				// Marshals to the UI thread and stops the calling copy, in the same way as
				// EnableControl.
				this.Invoke(new SetControlTextDelegate(this.SetControlText), new object[] {typ, captionText});
				return;
			}

			// Control types other than CloseBtn, DateTimeStart and DateTimeFinish are ignored
			// without any change.
			if (CmnDefine.eControls.CloseBtn == typ)
			{
				btnClose.Text = captionText;
			}
			else if (CmnDefine.eControls.DateTimeStart == typ)
			{
				this.lblDateTimeStart.Text = captionText;
			}
			else if (CmnDefine.eControls.DateTimeFinish == typ)
			{
				this.lblDateTimeFinish.Text = captionText;
			}
		}
		/// <summary>
		/// A separate delegate type is needed because Invoke must bind to this three-argument
		/// overload.
		/// </summary>
		private delegate void SetControlTextDelegate2(CmnDefine.eControls typ,
			int columnNo, string columnText);
		/// <summary>
		/// 指定したコントロールの表示を更新する。
		/// 対象機器リストのみ表示できる
		/// </summary>
		/// <param name="typ">表示を変更するコントロールのID</param>
		/// <param name="columnNo">カラム番号</param>
		///	<param name="columnText">変更するテキスト</param>
		public override void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText)
		{
			// クロススレッド対策
			if (this.InvokeRequired)
			{
				// Reaches the UI thread with the column number and text unchanged.
				this.Invoke(new SetControlTextDelegate2(this.SetControlText), new object[] {typ, columnNo, columnText});
				return;
			}

			if (CmnDefine.eControls.DeviceList == typ)
			{
				// columnNo is used directly as the column index, so it maps to DeviceListColumn
				// values 0 to 5.
				listVwDevice.Columns[columnNo].Text = columnText;
			}
		}
		/// <summary>
		/// This four-argument delegate binds Invoke to the width-setting overload.
		/// </summary>
		private delegate void SetControlTextDelegate3(CmnDefine.eControls typ,
			int columnNo, string columnText, int columnWidth);
		/// <summary>
		/// 指定したコントロールの表示を更新する。
		/// 対象機器リストのみ表示できる
		/// より細かく設定できる
		/// </summary>
		/// <param name="typ">更新するコントロールを指定する</param>
		/// <param name="columnNo">カラム番号</param>
		/// <param name="columnText">表示変更する文字列</param>
		/// <param name="columnWidth">変更したい幅</param>
		public override void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText,
			int columnWidth)
		{
			// クロススレッド対策
			if (this.InvokeRequired)
			{
				// The whole method, text and width, runs again on the UI thread.
				this.Invoke(new SetControlTextDelegate3(this.SetControlText), new object[] {typ, columnNo, columnText, columnWidth});
				return;
			}
			// Reuses the three-argument overload for the header text, then applies the width only
			// for DeviceList.
			SetControlText(typ, columnNo, columnText);
			if (CmnDefine.eControls.DeviceList == typ)
			{
				// The width is applied without checking the visible flags.
				listVwDevice.Columns[columnNo].Width = columnWidth;
			}

		}
		#endregion

		#region "リストビューソート"

		/// <summary>
		/// 対象機器リストで使用する関数
		/// 対象機器リストを更新する際にキーを生成する
		/// </summary>
		/// <param name="ipv4Address">キーとして使用するIPv4Address</param>
		/// <returns>キーの値を返します</returns>
		private static string CreateKeyListViewTable(int ipv4Address)
		{
			// For example, 167772161 gives "167772161_". Any int, including a negative one, maps
			// to its own key, so rows are grouped by exact address value.
			return string.Format("{0}_", ipv4Address);
		}
		/// <summary>
		/// カラム幅の変更後のイベントの毎に呼ばれたときに
		/// 非表示に選択していると幅の変更をできないようする
		/// </summary>
		private void listVwDevice_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// This handler is a second guard after ColumnWidthChanging: if a hidden column ends up
			// with any nonzero width, it is set back to 0.
			if (!VisibleDevListColumns[e.ColumnIndex]	// リストビューの可視フラグが Falseであり
				&& (listVwDevice.Columns[e.ColumnIndex].Width != 0))	// 更にカラムの幅が0でないならば
			{
				// カラム幅を0に戻す
				listVwDevice.Columns[e.ColumnIndex].Width = 0;
			}
		}

		/// <summary>
		/// カラムの幅が変更される前のイベントで
		/// 非表示にしているカラムの時にリサイズを行わない
		/// </summary>
		private void listVwDevice_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			// Cancelling the change stops the user from dragging a hidden column's divider open.
			if (!VisibleDevListColumns[e.ColumnIndex])	// リストビューの可視フラグが Falseであるならば
			{
				// キャンセル処理
				e.Cancel = true;
				// NewWidth is also forced to 0, so the cancelled resize cannot leave any width
				// behind.
				if (e.NewWidth != 0)	// カラム幅が0でないならば
				{
					// カラムの幅を0にする
					e.NewWidth = 0;
				}
			}
		}

		/// <summary>
		/// 対象機器リストビューでソート機能を実現するる
		/// </summary>
		/// <param name="sender">呼び出し元の情報</param>
		/// <param name="e">選択した情報</param>
		private void lstViewDevices_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// カラムクリック時のオーダー設定
			listVwDevice.ListViewItemSorter = null;
			// The sorter is detached while the headers and sort fields change. Assigning it back
			// at the end makes the list view sort once with the final settings.
			int i, j;
			for (i = listVwDevice.Columns.Count, j = 0; j < i; j++)
			{
				// Every header gets the Dummy image, so only the clicked column shows an arrow
				// afterwards.
				listVwDevice.Columns[j].ImageIndex = (int)ImageListIndex.Dummy;
			}
			// Clicking a new column always starts ascending.
			if (_sortColumnDeviceList != e.Column)
			{
				// 前回と列が異なる場合は、昇順にし、
				_sortOrderDeviceList = SortOrder.Ascending;
				// On a new column, column 0 sorts by device state first, and every other column
				// sorts by its text.
				if (e.Column == 0)
				{
					// ０列目のときはデバイスの状態でソートする
					_sortKeyDeviceList = SortKeyDeviceList.DeviceState;
				}
				else
				{
					// それ以外はカラムの文字でソートする
					_sortKeyDeviceList = SortKeyDeviceList.ColumnText;
				}
			}
			else if (e.Column == 0)
			{
				// ０列目のときは、前回と列が同じ場合はソート順を反転する
				if (SortOrder.Ascending == _sortOrderDeviceList)
				{
					// 反転は逆順にする
					_sortOrderDeviceList = SortOrder.Descending;
				}
				else if ((SortOrder.Descending == _sortOrderDeviceList) || (SortOrder.None == _sortOrderDeviceList))
				{
					// 昇順に戻し、ソートキーを切り替える
					_sortOrderDeviceList = SortOrder.Ascending;
					// Repeated clicks on column 0 cycle through four states: state ascending,
					// state descending, IP ascending, IP descending, then back to state ascending.
					if (SortKeyDeviceList.DeviceState == _sortKeyDeviceList)
					{
						// Falling through from the state key to ColumnText makes the next column-0
						// sort use the IP comparison in Compare.
						_sortKeyDeviceList = SortKeyDeviceList.ColumnText;
					}
					else
					{
						// Falling back to DeviceState closes the cycle.
						_sortKeyDeviceList = SortKeyDeviceList.DeviceState;
					}
				}
			}
			else
			{
				// ０列目以外のときは、前回と列が同じ場合はソート順を反転する
				if (SortOrder.Ascending == _sortOrderDeviceList)
				{
					// On the same non-zero column, clicks only flip the order and always sort by
					// text.
					_sortOrderDeviceList = SortOrder.Descending;
				}
				else if ((SortOrder.Descending == _sortOrderDeviceList) || (SortOrder.None == _sortOrderDeviceList))
				{
					// A None order is treated like Descending and becomes Ascending.
					_sortOrderDeviceList = SortOrder.Ascending;
				}
				// ソートは各カラム文字でソートする
				_sortKeyDeviceList = SortKeyDeviceList.ColumnText;
			}

			// The column is stored after the checks above, so the next click compares against this
			// one.
			_sortColumnDeviceList = e.Column;

			// orderNo is the header image that matches the final sort order.
			int orderNo;
			if (SortOrder.Ascending == _sortOrderDeviceList)
			{
				// For example, an Ascending order shows image 5, the up arrow.
				orderNo = (int)ImageListIndex.SortAscending;
			}
			else
			{
				// Descending uses image 6.
				orderNo = (int)ImageListIndex.SortDescending;
			}

			// カラムクリック時のオーダー終了
			listVwDevice.ListViewItemSorter = this;
			// The arrow is set after the sorter is reattached, so the header shows the order just
			// applied.
			listVwDevice.Columns[e.Column].ImageIndex = orderNo;
		}

		/// <summary>
		/// 対象機器リストビューのロード動作を記載したイベント
		/// </summary>
		/// <param name="sender">ロード時イベント</param>
		/// <param name="e">イベント情報</param>
		protected override void ProgressForm_Load(object sender, EventArgs e)
		{
			// カラムクリック時のオーダー設定
			listVwDevice.ListViewItemSorter = null;

			// The sorter stays detached during the base load. It is reattached at the end, and
			// that assignment makes the list view sort once.
			base.ProgressForm_Load(sender, e);
			int i, j;
			for (i = listVwDevice.Columns.Count, j = 0; j < i; j++)
			{
				// Every header starts with the Dummy image.
				listVwDevice.Columns[j].ImageIndex = (int)ImageListIndex.Dummy;
			}
			// デフォルトは，昇順ソート、デバイスの状態でソートを行う
			_sortOrderDeviceList = SortOrder.Ascending;
			// Because _sortColumnDeviceList starts at 0, the first click on column 0 after load
			// flips this state sort to descending rather than restarting it.
			_sortKeyDeviceList = SortKeyDeviceList.DeviceState;
			// Column 0 shows the ascending arrow to match this default.
			listVwDevice.Columns[0].ImageIndex = (int)ImageListIndex.SortAscending;

			// カラムクリック時のオーダー終了
			listVwDevice.ListViewItemSorter = this;

		}
		#endregion

		/// <summary>
		/// キャンセルボタンが押されたときのイベント
		/// </summary>
		/// <param name="sender">ボタンの情報</param>
		/// <param name="e">イベント情報</param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
            // デリゲートが定義されているかチェック
			if (null != this.formCanceledCallback)
			{
				// 定義されていれば通知を行う
				this.formCanceledCallback(DialogResult);
			}
		}

		/// <summary>
		/// 処理数および処理数の表示をクリアする
		/// </summary>
		public override void ClearFinishedCount()
		{
			// プログレスバーのクリア
			SetProgressBarPos(0);

			// 処理数のクリア
			FinishedDeviceCount = 0;
		}
		#endregion

        #region //--- 閉じるボタンが押されたときのイベント ------
        /// <summary>
        /// btnClose stays disabled after Init until EnableControl(CloseBtn, true) is called. This
        /// handler then closes the form.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード 

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listVwDevice;
        private System.Windows.Forms.Label lblDateTimeStart;
        private System.Windows.Forms.Label lblDateTimeFinish;
        private System.Windows.Forms.Label lblDevCnt;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// The designer container is released only when disposing is true. Base disposal runs in
        /// every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナでは、このメソッドの内容を
        /// <summary> 
        /// Designer サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.listVwDevice = new System.Windows.Forms.ListView();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblDateTimeStart = new System.Windows.Forms.Label();
            this.lblDateTimeFinish = new System.Windows.Forms.Label();
            this.lblDevCnt = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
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
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(615, 387);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProgressFormExtCancel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(809, 422);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblDateTimeStart);
            this.Controls.Add(this.listVwDevice);
            this.Controls.Add(this.lblDateTimeFinish);
            this.Controls.Add(this.lblDevCnt);
            this.Controls.Add(this.btnClose);
            this.Name = "ProgressFormExtCancel";
            this.Text = "ProgressFormExt";
            this.Controls.SetChildIndex(this.pnlAnimation, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblDevCnt, 0);
            this.Controls.SetChildIndex(this.lblDateTimeFinish, 0);
            this.Controls.SetChildIndex(this.listVwDevice, 0);
            this.Controls.SetChildIndex(this.lblDateTimeStart, 0);
            this.Controls.SetChildIndex(this.ProgressBarCtrl, 0);
            this.Controls.SetChildIndex(this.lblProgressText, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

		/// <summary>
		/// アプリケーション上の表示メッセージ列挙
		/// </summary>
		private enum eWordIDs : int
		{
			/// <summary>
			/// The values are word-table IDs passed to GetWord. defBarBar is the placeholder for an
			/// empty model name.
			/// </summary>
			Dummy = 0,
			defBarBar = 110000002,
			lblBtnClose = 130000108,
			lblBtnCancel = 110200041,
		}

		/// <summary>
		/// イメージのインデックス列挙
		/// </summary>
		private enum ImageListIndex : int
		{
			/// <summary>
			/// These values must match the Add order in Init. Positions 0 to 4 are the state icons
			/// chosen through (int)DeviceStates.
			/// </summary>
			Run = 0,
			Wait = 1,
			Cancel = 2,
			NG = 3,
			OK = 4,
			/// <summary>
			/// 5 and 6 are the header arrows set in lstViewDevices_ColumnClick and
			/// ProgressForm_Load.
			/// </summary>
			SortAscending = 5,
			SortDescending = 6,
			/// <summary>
			/// Dummy is set on a header to clear its sort arrow.
			/// </summary>
			Dummy = 7
		}
    }
}
