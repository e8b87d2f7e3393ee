using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// シーケンス表示設定(4画)
	/// </summary>
	public class SequenceSetInfo4seq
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
		/// 画面番号
		/// </summary>
		protected Label				m_labelIndex = null;

		/// <summary>
		/// Only holds references; the controls belong to their form and are not disposed here.
		/// </summary>
		public Label LabelIndex
		{
			set { m_labelIndex = value; }
			get { return m_labelIndex; }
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
		public SequenceSetInfo4seq()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="pnItem">パネル</param>
		/// <param name="lbIndex">ラベル</param>
		/// <param name="cbInterval">インターバル</param>
		public SequenceSetInfo4seq(Panel pnItem, Label lbIndex, ComboBoxExt cbInterval)
		{
			// Stores the references as given; null arguments are accepted and kept.
			m_panelItem = pnItem;
			m_labelIndex = lbIndex;
			m_comboInterval = cbInterval;
		}

	}
}
