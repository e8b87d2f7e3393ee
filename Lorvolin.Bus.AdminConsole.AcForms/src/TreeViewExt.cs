/*
 * Owner-drawn tree view that paints each node black, with an optional image and a label taken from
 * TreeNodeExt.m_name. Nodes added with a key are also stored in m_nodeHash, which GetNode and
 * ContainsKey read and RemoveNode clears by reference. m_treeImageList maps nodes to images set by
 * SetNodeImage, which also raises ItemHeight so image and text fit. OnDrawNode uses ItemHeight and
 * TextAlign to place the label. The mouse-down and after-select handlers reselect nodes by hit
 * test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	/// 特注ツリー
	/// </summary>
	public class TreeViewExt : System.Windows.Forms.TreeView, ITree
	{
		/// <summary>
		/// Pixel margins used both when drawing a node and when SetNodeImage computes ItemHeight.
		/// </summary>
		protected enum MaxSizes
		{
			ItemMargin         = 10,                                  // ノードとノード項目の幅
			ItemTextMargin     = 10,                                  // ノード画像描画位置と文字描画位置の幅
			ItemDrawMarginTop  = 5,                                   // ノード画像描画位置上部から画像上部間の幅
			ItemDrawMarginLeft = 5,                                   // ノード画像描画位置左部から画像左部間の幅
		};

		/// <summary>
		/// ツリーアイテムの文字表示位置の指定
		/// </summary>
		public enum TextAlignment
		{
			Top = 0,
			Middle,
			Bottom,
		};

		protected TextAlignment m_textAlign;                           // 文字描画位置
		/// <summary>文字描画位置プロパティ</summary>
		public TextAlignment TextAlign
		{
			set { m_textAlign = value; }
			get { return m_textAlign; }
		}

		private Brush      m_BackColorGotFocus  = SystemBrushes.Highlight; // フォーカスが有る時の背景色
		private Brush      m_BackColorLostFocus = Brushes.Gray;            // フォーカスが無い時の背景色
		/// <summary>背景色を保存するプロパティ</summary>
		public Brush BrushBackColor
		{
			// The setter replaces only the focused brush; the unfocused brush stays gray, and the
			// getter chooses between them by Focused.
			set { m_BackColorGotFocus = value; }
			get {
				if(this.Focused)
					return m_BackColorGotFocus;
				else
					return m_BackColorLostFocus;
			}
		}
		/// <summary>
		/// Keyed by node reference; Dictionary.Add throws ArgumentException if SetNodeImage is
		/// called twice for the same node.
		/// </summary>
		protected Dictionary<TreeNode , Image> m_treeImageList = new Dictionary<TreeNode , Image>();         // ツリーノードの画像リスト
		/// <summary>
		/// Caller key to node map, filled only by the keyed AddNode.
		/// </summary>
		protected Hashtable m_nodeHash        = new Hashtable();       // ツリーアイテムのハッシュマップ

		// コンストラクタ
		public TreeViewExt()
		{
			// OwnerDrawText makes the control raise DrawNode, so OnDrawNode paints the text area.
			this.DrawMode	= TreeViewDrawMode.OwnerDrawText;

			// ノードの描画イベントハンドラを登録
			this.DrawNode	+= new DrawTreeNodeEventHandler(this.OnDrawNode);
			this.MouseDown += new MouseEventHandler(this.OnMouseDown);
			this.AfterSelect += new TreeViewEventHandler(this.OnAfterSelect);

			// 他のTreeViewと見た目を合わせる為の背景色
			this.BackColor	= Color.Black;
			this.ForeColor	= Color.White;
			this.LineColor	= Color.Red;
		}

		/// <summary>ツリーアイテムの追加</summary>
		/// <param name="name">ノード名</param>
		public virtual TreeNodeExt AddNode(System.String name)
		{
			// 特注ノードインスタンス生成
			TreeNodeExt node = new TreeNodeExt(name);

			// ノード追加
			this.Nodes.Add(node);

			return node;
		}

		/// <summary>ツリーアイテムの追加</summary>
		/// <param name="nodeKey">ノードパス</param>
		/// <param name="name">ノード名</param>
		public virtual TreeNodeExt AddNode(object nodeKey, System.String name)
		{
			// A key already present returns null and adds nothing; a null key makes
			// Hashtable.ContainsKey throw.
			if(ContainsKey(nodeKey))
				return null;

			// 特注ノードインスタンス生成
			TreeNodeExt node = new TreeNodeExt(name);

			// A key whose text is empty is not registered, so the node is added but GetNode cannot
			// find it.
			if(nodeKey.ToString() != "")
				m_nodeHash.Add(nodeKey, node);

			int idx = this.Nodes.Add(node);
			if(0 > idx)
				return null;

			return node;
		}

		/// <summary>ツリーアイテムの取得</summary>
		/// <param name="nodeKey">ノードパス</param>
		public virtual TreeNodeExt GetNode(object nodeKey)
		{
			TreeNodeExt node = null;

			// An unknown key yields null.
			if(ContainsKey(nodeKey))
				node = (TreeNodeExt)m_nodeHash[nodeKey];

			return node;
		}

		/// <summary>ツリーアイテムの存在確認</summary>
		/// <param name="nodeKey">ノードパス</param>
		public virtual bool ContainsKey(object nodeKey)
		{
			return m_nodeHash.ContainsKey(nodeKey);
		}

		/// <summary>ツリーアイテムの削除</summary>
		/// <param name="removeTarget">削除するノード</param>
		public void RemoveNode(TreeNode removeTarget)
		{
			object removeKey = null;
			// Linear search by reference; only the first key bound to this node is removed.
			foreach(DictionaryEntry entry in m_nodeHash)
			{
				if(Object.ReferenceEquals(entry.Value, removeTarget)) { removeKey = entry.Key; break; }
			}
			if(removeKey != null)
				m_nodeHash.Remove(removeKey);

			// Dictionary.Remove does nothing when the node has no image.
			m_treeImageList.Remove(removeTarget);
			this.Nodes.Remove(removeTarget);
		}

		/// <summary>ノード描画</summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベント情報</param>
		protected virtual void OnDrawNode(Object sender, DrawTreeNodeEventArgs e)
		{
			// 要素取得
			try
			{
				// A node that is not a TreeNodeExt fails this cast, and the empty catch leaves it
				// undrawn.
				TreeNodeExt node = (TreeNodeExt)e.Node;

				// 背景を黒に
				e.Graphics.Clear(Color.Black);

				// The selected node gets a focus-dependent fill across the whole control width,
				// then a green outline one pixel shorter so its bottom edge stays inside the row.
				if(this.SelectedNode == e.Node)
				{
					e.Graphics.FillRectangle(this.BrushBackColor, e.Node.Bounds.X, e.Node.Bounds.Y,
						this.Width, e.Node.Bounds.Height);

					Pen p = new System.Drawing.Pen(Brushes.Green);
					try { e.Graphics.DrawRectangle(p, e.Node.Bounds.X, e.Node.Bounds.Y, this.Width, e.Node.Bounds.Height - 1); }
					finally { if(p != null) p.Dispose(); }
				}

				// アイコン画像
				if(m_treeImageList.ContainsKey(e.Node))
				{
					// The image is placed 5 px right of and 5 px below the node's top-left corner.
					e.Graphics.DrawImage(m_treeImageList[e.Node],
										 new Point(e.Node.Bounds.X + (int)MaxSizes.ItemDrawMarginLeft,
													e.Node.Bounds.Y + (int)MaxSizes.ItemDrawMarginTop));

					// 文字描画Y座標
					int drawNameY = 0;

					// Example with Bounds.Y 0, image height 32, ItemHeight 64 and font height 12:
					// Top gives 0+32+10=42, Middle gives 0+32+(64-32)/2-12/2=42, and Bottom gives
					// 0+64-12=52.
					if(m_textAlign == TextAlignment.Top)
						drawNameY = e.Node.Bounds.Y + m_treeImageList[e.Node].Height + (int)MaxSizes.ItemTextMargin;
					else if(TextAlignment.Middle == m_textAlign)
						drawNameY = e.Node.Bounds.Y + m_treeImageList[e.Node].Height +
									(ItemHeight - m_treeImageList[e.Node].Height) / 2 - this.Font.Height / 2;
					else
						drawNameY = (e.Node.Bounds.Y + ItemHeight - this.Font.Height);

					// ノードの文字描画
					e.Graphics.DrawString(node.m_name, this.Font, Brushes.White,
						new PointF(e.Node.Bounds.X + (int)MaxSizes.ItemDrawMarginLeft, drawNameY));
				}
				// アイコン画像がなかった場合
				else
				{
					// ノードの文字描画
					e.Graphics.DrawString(node.m_name, this.Font, Brushes.White,
						new PointF(e.Node.Bounds.X + 1, e.Node.Bounds.Y + 1));
				}
			}
			catch(Exception) {}
		}

		/// <summary>ノードに画像の追加</summary>
		/// <param name="node">設定するノード</param>
		/// <param name="bmp">アイコンの画像</param>
		/// <param name="width">アイコンの幅</param>
		/// <param name="height">アイコンの高さ</param>
		public virtual void SetNodeImage(TreeNode node, Bitmap bmp, int width, int height)
		{
			// The bitmap is scaled to width by height and stored at 16-bit depth, with magenta as
			// the transparent colour; the single stored image is then taken out.
			ImageList imgList = new ImageList();
			imgList.ColorDepth = ColorDepth.Depth16Bit;
			imgList.ImageSize = new Size(width, height);
			imgList.Images.Add(new Bitmap(bmp, width, height), Color.Magenta);

			m_treeImageList.Add(node, imgList.Images[0]);

			// ItemHeightを自動で拡張する
			int imgHeight = height + this.Font.Height + (int)MaxSizes.ItemTextMargin + (int)MaxSizes.ItemMargin;

			// Example: height 32 and font height 12 give 32+12+10+10=64. These methods only ever
			// raise ItemHeight, so one tall image enlarges every row.
			if(imgHeight > ItemHeight) {
				ItemHeight = imgHeight;
			}
		}

		/// <summary>ノードに画像の追加</summary>
		/// <param name="node">設定するノード</param>
		/// <param name="img">アイコンの画像</param>
		/// <param name="width">アイコンの幅</param>
		/// <param name="height">アイコンの高さ</param>
		public virtual void SetNodeImage(TreeNode node, Image img, int width, int height)
		{
			// Unlike the Bitmap overload, this one only rescales and applies no magenta
			// transparency or depth reduction.
			m_treeImageList.Add(node, new Bitmap(img, width, height));

			// ItemHeightを自動で拡張する
			int imgHeight = height + this.Font.Height + (int)MaxSizes.ItemTextMargin + (int)MaxSizes.ItemMargin;

			if(imgHeight > ItemHeight) {
				ItemHeight = imgHeight;
			}
		}
		/// <summary>マウスダウン時にノードを選択する為のイベントハンドラ</summary>
		private void OnMouseDown(Object sender, MouseEventArgs e)
		{
			// Any mouse button selects the node under the pointer before the default handling.
			var node = ((TreeView)sender).HitTest(e.X, e.Y);

			if(node == null) {
				return;
			}

			// ノードの選択状態にする
			SelectedNode = node.Node;
		}

		/// <summary>ノードを選択時にスクロールしても状態を維持する</summary>
		private void OnAfterSelect(Object sender, TreeViewEventArgs e)
		{
			// Hit tests at the selected node's top-left corner and assigns whichever node lies
			// there.
			var node = ((TreeView)sender).HitTest(e.Node.Bounds.Location.X, e.Node.Bounds.Location.Y);

			if(node == null) {
				return;
			}

			// ノードの選択状態にする
			SelectedNode = node.Node;
		}
	}
}
