using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// シーケンス表示設定(1画)
	/// </summary>
	public class SequenceSetInfo1seq
	{
		/// <summary>
		/// パネル
		/// </summary>
		protected Panel				m_panelItem = null;

		/// <summary>
		/// Plain holder for one row's controls; any property may be null until assigned.
		/// </summary>
		public Panel PanelItem
		{
			set { m_panelItem = value; }
			get { return m_panelItem; }
		}

		/// <summary>
		/// 通し番号
		/// </summary>
		protected Label				m_labelIndex = null;

		/// <summary>
		/// The object only holds references to the controls; it neither creates nor disposes them.
		/// </summary>
		public Label LabelIndex
		{
			set { m_labelIndex = value; }
			get { return m_labelIndex; }
		}

		/// <summary>
		/// 画面
		/// </summary>
		protected ComboBoxExt		m_comboScreen = null;

		/// <summary>
		/// Holds the screen choice for the row; values are read from the control itself.
		/// </summary>
		public ComboBoxExt ComboScreen
		{
			set { m_comboScreen = value; }
			get { return m_comboScreen; }
		}

		/// <summary>
		/// プリセット
		/// </summary>
		protected TextBoxExt		m_txtPreset = null;

		/// <summary>
		/// Holds the preset text box; nothing in this class checks its content.
		/// </summary>
		public TextBoxExt TxtPreset
		{
			set { m_txtPreset = value; }
			get { return m_txtPreset; }
		}

		/// <summary>
		/// インターバル
		/// </summary>
		protected ComboBoxExt		m_comboInterval = null;

		public ComboBoxExt ComboInterval
		{
			set { m_comboInterval = value; }
			get { return m_comboInterval; }
		}


		/// <summary>
		/// 引数なしコンストラクタ
		/// </summary>
		public SequenceSetInfo1seq()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="pnItem">パネル</param>
		/// <param name="lbIndex">ラベル</param>
		/// <param name="cbScreen">画面</param>
		/// <param name="txPreset">プリセット</param>
		/// <param name="cbInterval">インターバル</param>
		public SequenceSetInfo1seq(Panel pnItem, Label lbIndex, ComboBoxExt cbScreen, TextBoxExt txPreset, ComboBoxExt cbInterval)
		{
			// Stores the references as given; null arguments are accepted and kept.
			m_panelItem = pnItem;
			m_labelIndex = lbIndex;
			m_comboScreen = cbScreen;
			m_txtPreset = txPreset;
			m_comboInterval = cbInterval;
		}

	}
}
