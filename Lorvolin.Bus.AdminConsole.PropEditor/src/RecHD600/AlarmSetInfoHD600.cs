using Lorvolin.Bus.AdminConsole.AcForms;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// Adds the terminal setup combo to the base row. The five-argument constructor leaves it null.
    /// </summary>
    public class AlarmInfoTerminalHD600 : AlarmSetInfo
    {
        private ComboBoxExt m_comboTerminalSetup = null;

        /// <summary>
        /// 端子設定の設定
        /// </summary>
        public ComboBoxExt ComboTerminalSetup
        {
            get { return m_comboTerminalSetup; }
            set { m_comboTerminalSetup = value; }
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public AlarmInfoTerminalHD600()
            : base()
        {
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="pnItem">行のパネル</param>
        /// <param name="lbIndex">アラーム接点番号のラベル</param>
        /// <param name="cbRecCam">録画カメラのコンボボックス</param>
        /// <param name="txPreset">プリセットのテキストボックス</param>
        /// <param name="cbOutTrm">出力端子のコンボボックス</param>
        public AlarmInfoTerminalHD600(Panel pnItem, LabelExt lbIndex, ComboBoxExt cbRecCam,
            TextBoxExt txPreset, ComboBoxExt cbOutTrm)
            : base(pnItem, lbIndex, cbRecCam, txPreset, cbOutTrm)
        {
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="pnItem">行のパネル</param>
        /// <param name="lbIndex">アラーム接点番号のラベル</param>
        /// <param name="cbRecCam">録画カメラのコンボボックス</param>
        /// <param name="txPreset">プリセットのテキストボックス</param>
        /// <param name="cbOutTrm">出力端子のコンボボックス</param>
        /// <param name="cbTerminalSetup">端子設定の設定</param>
        public AlarmInfoTerminalHD600(Panel pnItem, LabelExt lbIndex, ComboBoxExt cbRecCam,
            TextBoxExt txPreset, ComboBoxExt cbOutTrm, ComboBoxExt cbTerminalSetup)
            : base(pnItem, lbIndex, cbRecCam, txPreset, cbOutTrm)
        {
            // Only this constructor sets the terminal setup combo; the other two leave it null
            // until the setter is used.
            m_comboTerminalSetup = cbTerminalSetup;
        }
    }

    /// <summary>
    /// Video loss rows have no output terminal combo: the constructor passes null to the base, so
    /// ComboOutTrm is null unless set later.
    /// </summary>
    public class AlarmInfoVideolossHD600 : AlarmSetInfo
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public AlarmInfoVideolossHD600()
            : base()
        {
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="pnItem">行のパネル</param>
        /// <param name="lbIndex">アラーム接点番号のラベル</param>
        /// <param name="cbRecCam">録画カメラのコンボボックス</param>
        /// <param name="txPreset">プリセットのテキストボックス</param>
        public AlarmInfoVideolossHD600(Panel pnItem, LabelExt lbIndex, ComboBoxExt cbRecCam,
            TextBoxExt txPreset)
            : base(pnItem, lbIndex, cbRecCam, txPreset, null)
        {
        }
    }

    /// <summary>
    /// Adds the motion detection combo to the base row; only the six-argument constructor fills it.
    /// </summary>
    public class AlarmInfoVmdHD600 : AlarmSetInfo
    {
        private ComboBoxExt m_comboDetect = null;

        /// <summary>
        /// 動体検知設定のコンボボックス
        /// </summary>
        public ComboBoxExt ComboDetect
        {
            get { return m_comboDetect; }
            set { m_comboDetect = value; }
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public AlarmInfoVmdHD600()
            : base()
        {
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="pnItem">行のパネル</param>
        /// <param name="lbIndex">アラーム接点番号のラベル</param>
        /// <param name="cbRecCam">録画カメラのコンボボックス</param>
        /// <param name="txPreset">プリセットのテキストボックス</param>
        /// <param name="cbOutTrm">出力端子のコンボボックス</param>
        /// <param name="cbDetect">動体検知設定のコンボボックス</param>
        public AlarmInfoVmdHD600(Panel pnItem, LabelExt lbIndex, ComboBoxExt cbRecCam,
            TextBoxExt txPreset, ComboBoxExt cbOutTrm, ComboBoxExt cbDetect)
            : base(pnItem, lbIndex, cbRecCam, txPreset, cbOutTrm)
        {
            m_comboDetect = cbDetect;
        }
    }
}
