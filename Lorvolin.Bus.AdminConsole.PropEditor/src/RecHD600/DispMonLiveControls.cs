/*
 * Groups the three editors of one sequence step (the screen combo, the preset text box and the
 * dwell-time combo) so the form can reach any row by its index in m_controls. They are set either
 * through the three-argument constructor or through the settable properties. The parameterless
 * constructor leaves all three null.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// ステップごとのライブ表示コントロールを保持するクラス
    /// </summary>
    internal class DispMonLiveControls
    {
        #region Fields
        /// <summary>
        ///  画面コンボボックス格納用
        /// </summary>
        private ComboBoxExt m_comboScreen = null;

        /// <summary>
        /// プリセットテキストボックス格納用
        /// </summary>
        private TextBoxExt m_txtPreset = null;

        /// <summary>
        ///  間隔コンボボックス格納用
        /// </summary>
        private ComboBoxExt m_comboDwellTime = null;
        #endregion

        #region Properies

        /// <summary>
        /// 画面コンボボックス
        /// </summary>
        public ComboBoxExt ComboScreen
        {
            get { return this.m_comboScreen; }
            set { this.m_comboScreen = value; }
        }

        /// <summary>
        /// テキストボックス
        /// </summary>
        public TextBoxExt TxtPreset
        {
            get { return this.m_txtPreset; }
            set { this.m_txtPreset = value; }
        }

        /// <summary>
        /// 間隔コンボボックス
        /// </summary>
        public ComboBoxExt ComboDwellTime
        {
            get { return this.m_comboDwellTime; }
            set { this.m_comboDwellTime = value; }
        }
        #endregion

        #region Lifecycle

        /// <summary>
        /// constructor
        /// </summary>
        public DispMonLiveControls()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="cmbScreen">Screen ComboBox</param>
        /// <param name="txtPreset">Preset</param>
        /// <param name="cmbDwellTime">Dwell time ComboBox</param>
        public DispMonLiveControls(ComboBoxExt cmbScreen,
                                        TextBoxExt txtPreset,
                                        ComboBoxExt cmbDwellTime)
        {
            // Stores the given references as they are, without null checks. The form passes in the
            // clones it made for one row.
            this.m_comboScreen = cmbScreen;
            this.m_txtPreset = txtPreset;
            this.m_comboDwellTime = cmbDwellTime;
        }
        #endregion
    }
}
