/*
 * Bundles the form controls that make up one camera row and adds a pairing-camera combo box to the
 * inherited set. The object holds references to the live controls, so reading through it yields
 * their current contents. The long constructor wires up every control at once; the parameterless
 * one leaves the fields as the base constructor sets them, for later assignment through
 * properties.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole;
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// 登録/カメラ情報構造体 Ver.4.3
    /// </summary>
    public class FormItemInfoV43 : FormItemInfoV32
    {
        #region フィールド

        protected ComboBoxExt m_comboPairingCam;

        #endregion

        #region プロパティ
        public ComboBoxExt ComboPairingCam
        {
            get { return m_comboPairingCam; }
            set { m_comboPairingCam = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormItemInfoV43()
            : base()
        { }

        /// <summary>
        /// There is no explicit base call, so the base parameterless constructor runs first, and
        /// the assignments below then overwrite the inherited protected fields.
        /// </summary>
        public FormItemInfoV43(
            Panel pnItem,
            LabelExt lbCh,
            ComboBoxExt cmMaker,
            ComboBoxExt cmModel,
            ComboBoxExt cmComp,
            TextBoxExt txAddr,
            TextBoxExt txPortNo,
            ComboBoxExt cmGrp,
            TextBoxExt txCamTitle,
            TextBoxExt txUser,
            TextBoxExt txPass,
            ComboBoxExt cmTmZone,
            ComboBoxExt cmRate,
            ComboBoxExt cmResolve,
            ComboBoxExt cmQuality,
            /* NV500ペアリングカメラ */
            ComboBoxExt cmPairingCam
            )
        {
            m_panelItem = pnItem;
            m_labelCh = lbCh;
            m_comboMaker = cmMaker;
            m_comboModel = cmModel;
            m_comboComp = cmComp;
            m_txtAddr = txAddr;
            m_txtPortNo = txPortNo;
            m_comboGroup = cmGrp;
            m_txtCamTitle = txCamTitle;
            m_txtUser = txUser;
            m_txtPass = txPass;
            m_comboTmZone = cmTmZone;
            m_comboRate = cmRate;
            m_comboResolve = cmResolve;
            m_comboQuality = cmQuality;

            /* NV500ペアリングカメラ */
            m_comboPairingCam = cmPairingCam;
        }
        #endregion
    }

}
