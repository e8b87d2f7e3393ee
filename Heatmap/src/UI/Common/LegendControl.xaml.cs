/*
 * Shows a legend of 24 entries, two per line number (AB and BA), each a LegendItemControl declared
 * in XAML. The constructor maps every ItemKind to its item, so callers read and write labels,
 * colors and visibility by kind. SetVisibilityList also resizes the grid so that it holds only the
 * visible entries, at a fixed height per row.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Heatmap.UI.Common
{
	/// <summary>
	/// 新データ変換自作ユーザコントロール用コントロールクラス
	/// </summary>
	public partial class LegendControl : UserControl
	{
		/// <summary>
		/// 凡例の列挙型
		/// </summary>
		public enum ItemKind
		{
			/// <summary>
			/// Declaration order matters because SetVisibilityList turns a list index into a kind
			/// by casting: index 0 is Line1_AB, 1 is Line1_BA, 2 is Line2_AB, and so on up to index
			/// 23.
			/// </summary>
			Line1_AB,
			Line1_BA,
			Line2_AB,
			Line2_BA,
			Line3_AB,
			Line3_BA,
			Line4_AB,
			Line4_BA,
			Line5_AB,
			Line5_BA,
			Line6_AB,
			Line6_BA,
			Line7_AB,
			Line7_BA,
			Line8_AB,
			Line8_BA,
			Line9_AB,
			Line9_BA,
			Line10_AB,
			Line10_BA,
			Line11_AB,
			Line11_BA,
			Line12_AB,
			Line12_BA
		};

		/// <summary>
		/// コンポーネントのリスト
		/// </summary>
		private Dictionary<ItemKind, LegendItemControl> itemList = new Dictionary<ItemKind, LegendItemControl>();

		/// <summary>
		/// 1アイテムに必要な高さ
		/// </summary>
		private double OneItemHeight = 23.0;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LegendControl()
		{
			// Must run before the map is built, since it assigns the named item fields used below.
			InitializeComponent();

			// コンポーネントのリストを作成しておく
			itemList.Add(ItemKind.Line1_AB, Line1ABItem);
			// Kinds are added in enum order, and Add throws on a duplicate key, so each kind maps
			// to exactly one item.
			itemList.Add(ItemKind.Line1_BA, Line1BAItem);
			itemList.Add(ItemKind.Line2_AB, Line2ABItem);
			itemList.Add(ItemKind.Line2_BA, Line2BAItem);
			itemList.Add(ItemKind.Line3_AB, Line3ABItem);
			itemList.Add(ItemKind.Line3_BA, Line3BAItem);
			itemList.Add(ItemKind.Line4_AB, Line4ABItem);
			itemList.Add(ItemKind.Line4_BA, Line4BAItem);
			itemList.Add(ItemKind.Line5_AB, Line5ABItem);
			itemList.Add(ItemKind.Line5_BA, Line5BAItem);
			itemList.Add(ItemKind.Line6_AB, Line6ABItem);
			itemList.Add(ItemKind.Line6_BA, Line6BAItem);
			itemList.Add(ItemKind.Line7_AB, Line7ABItem);
			itemList.Add(ItemKind.Line7_BA, Line7BAItem);
			itemList.Add(ItemKind.Line8_AB, Line8ABItem);
			itemList.Add(ItemKind.Line8_BA, Line8BAItem);
			itemList.Add(ItemKind.Line9_AB, Line9ABItem);
			itemList.Add(ItemKind.Line9_BA, Line9BAItem);
			itemList.Add(ItemKind.Line10_AB, Line10ABItem);
			itemList.Add(ItemKind.Line10_BA, Line10BAItem);
			itemList.Add(ItemKind.Line11_AB, Line11ABItem);
			itemList.Add(ItemKind.Line11_BA, Line11BAItem);
			itemList.Add(ItemKind.Line12_AB, Line12ABItem);
			itemList.Add(ItemKind.Line12_BA, Line12BAItem);
		}

		/// <summary>
		/// ラベルを返す
		/// </summary>
		/// <param name="kind">指定したラベル</param>
		/// <returns>ラベル</returns>
		public string GetLabelName(ItemKind kind)
		{
			// The dictionary indexer throws KeyNotFoundException for a value outside the declared
			// kinds, such as an out-of-range cast integer.
			return itemList[kind].Label;
		}

		/// <summary>
		/// ラベルを設定する
		/// </summary>
		/// <param name="kind">指定したラベル名</param>
		/// <param name="label">設定するラベル</param>
		public void SetLabelName(ItemKind kind, string label)
		{
			itemList[kind].Label = label;
			// Forces a synchronous layout pass so the new label is measured before the call
			// returns.
			this.UpdateLayout();
		}

		/// <summary>
		/// 色を返す
		/// </summary>
		/// <param name="kind">指定したラベル名</param>
		/// <returns>色</returns>
		public Brush GetColor(ItemKind kind)
		{
			return itemList[kind].Color;
		}

		/// <summary>
		/// 色を設定する
		/// </summary>
		/// <param name="kind">指定したラベル名</param>
		/// <param name="brush">設定する色</param>
		public void SetColor(ItemKind kind, Brush brush)
		{
			itemList[kind].Color = brush;
			// As in SetLabelName, layout is updated at once so it reflects the new brush before
			// returning.
			this.UpdateLayout();
		}

		/// <summary>
		/// 凡例表示のリストを返す
		/// </summary>
		/// <returns>表示のリスト</returns>
		public List<bool> GetVisibilityList()
		{
			var visLst = new List<bool>();
			// Returns one flag per entry in dictionary enumeration order, and SetVisibilityList
			// reads flags back by index.
			foreach (LegendItemControl lic in itemList.Values)
			{
				var charVisible = lic.Visibility == Visibility.Visible ? true : false;
				visLst.Add(charVisible);
			}
			return visLst;
		}

		/// <summary>
		/// 凡例表示のリストを設定する
		/// </summary>
		/// <param name="list">設定するリスト</param>
		public void SetVisibilityList(List<bool> list)
		{
			int span = 0;

			// Only the first list.Count kinds are touched. A shorter list leaves the remaining
			// items as they were, and a list longer than 24 fails at the indexer for index 24.
			for (int iCnt = 0; iCnt < list.Count; iCnt++)
			{
				ItemKind kind = (ItemKind)iCnt;
				// Collapsed, not Hidden, so a hidden item reserves no layout space.
				Visibility visible = Visibility.Collapsed;
				if (list[iCnt])
				{
					visible = Visibility.Visible;
					span++;
				}
				itemList[kind].Visibility = visible;
			}

			// OneItemHeight is set from construction, so this works before or after loading;
			// 5 visible items give 5 * 23 = 115.
			uniformGrid.Height = OneItemHeight * span;
			// One row per visible item. With every flag false, the grid height becomes 0.
			uniformGrid.Rows = span;

			this.UpdateLayout();
		}

		/// <summary>
		/// 同ウインドウが表示されたときのイベントハンドラ
		/// </summary>
		/// <param name="sender">発行元情報</param>
		/// <param name="e">イベント情報</param>
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			OneItemHeight = 23.0;
		}
	}
}
