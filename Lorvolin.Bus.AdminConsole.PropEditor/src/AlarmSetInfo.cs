/*
 * Holds references to the controls that make up one row of an alarm settings table: the row panel,
 * its first-column label, two combo boxes and a preset text box. The five-argument constructor
 * only stores what it is given, and the parameterless one leaves every reference null, so rows can
 * be filled in later through the setters. The row subclasses extend it; AlarmInfoVideolossHD600
 * passes null for the output-terminal combo.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>
    /// A plain holder: it creates, disposes and checks none of the controls. The form that builds
    /// the row owns them.
    /// </summary>
    public class AlarmSetInfo
    {
        private Panel m_panelItem = null;
        private LabelExt m_labelIndex = null;
        private ComboBoxExt m_comboRecCam = null;
        private TextBoxExt m_txtPreset = null;
        /// <summary>
        /// Can stay null, for example in a row built by AlarmInfoVideolossHD600, so code reading
        /// ComboOutTrm has to allow for that.
        /// </summary>
        private ComboBoxExt m_comboOutTrm = null;

        /// <summary>
        /// 行のパネル
        /// </summary>
        public Panel PanelItem
        {
            get { return m_panelItem; }
            set { m_panelItem = value; }
        }
        /// <summary>
        /// 最初の列の値のラベル
        /// </summary>
        public LabelExt LabelIndex
        {
            get { return m_labelIndex; }
            set { m_labelIndex = value; }
        }
        /// <summary>
        /// 録画カメラのコンボボックス
        /// </summary>
        public ComboBoxExt ComboRecCam
        {
            get { return m_comboRecCam; }
            set { m_comboRecCam = value; }
        }
        /// <summary>
        /// プリセットのテキストボックス
        /// </summary>
        public TextBoxExt TxtPreset
        {
            get { return m_txtPreset; }
            set { m_txtPreset = value; }
        }
        /// <summary>
        /// 出力端子のコンボボックス
        /// </summary>
        public ComboBoxExt ComboOutTrm
        {
            get { return m_comboOutTrm; }
            set { m_comboOutTrm = value; }
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public AlarmSetInfo() { }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="pnItem">行のパネル</param>
        /// <param name="lbIndex">最初のラベル</param>
        /// <param name="cbRecCam">録画カメラのコンボボックス</param>
        /// <param name="txPreset">プリセットのテキストボックス</param>
        /// <param name="cbOutTrm">出力端子のコンボボックス</param>
        public AlarmSetInfo(Panel pnItem, LabelExt lbIndex, ComboBoxExt cbRecCam,
            TextBoxExt txPreset, ComboBoxExt cbOutTrm)
        {
            // Arguments are stored as given, nulls included, with no checks.
            m_panelItem = pnItem;
            m_labelIndex = lbIndex;
            m_comboRecCam = cbRecCam;
            m_txtPreset = txPreset;
            m_comboOutTrm = cbOutTrm;
        }
    }
}
