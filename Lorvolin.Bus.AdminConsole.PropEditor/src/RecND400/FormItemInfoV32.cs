/*
 * Extends the per-row control bundle of FormItemInfo with three more combo boxes, ComboRate,
 * ComboResolve and ComboQuality, so one object holds every control of the longer row.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// FormItemInfoV32クラス：入力フォーム情報定義
    /// </summary>
    public class FormItemInfoV32 : FormItemInfo
    {
        /* クラス変数 */
        protected ComboBoxExt m_comboRate;
        protected ComboBoxExt m_comboResolve;
        protected ComboBoxExt m_comboQuality;

        // プロパティ 
        public ComboBoxExt ComboRate
        {
            get
            {
                return m_comboRate;
            }
            set
            {
                m_comboRate = value;
            }
        }
        public ComboBoxExt ComboResolve
        {
            get
            {
                return m_comboResolve;
            }
            set
            {
                m_comboResolve = value;
            }
        }
        public ComboBoxExt ComboQuality
        {
            get
            {
                return m_comboQuality;
            }
            set
            {
                m_comboQuality = value;
            }
        }

        /* コンストラクタ */
        public FormItemInfoV32()
        {
        }

        /// <summary>
        /// The base class's twelve-argument constructor is not called here. The implicit base()
        /// runs first and leaves every inherited field null, then each one is assigned again below,
        /// so a change to how FormItemInfo's constructor fills its fields is not picked up by this
        /// class.
        /// </summary>
        public FormItemInfoV32(Panel pnItem,
            LabelExt lbCh,
            ComboBoxExt cmMaker, ComboBoxExt cmModel,
            ComboBoxExt cmComp,
            TextBoxExt txAddr, TextBoxExt txPortNo,
            ComboBoxExt cmGrp,
            TextBoxExt txCamTitle,
            TextBoxExt txUser, TextBoxExt txPass,
            ComboBoxExt cmTmZone,
            ComboBoxExt cmRate, ComboBoxExt cmResolve,
            ComboBoxExt cmQuality)
        {
            this.m_panelItem = pnItem;
            this.m_labelCh = lbCh;
            this.m_comboMaker = cmMaker;
            this.m_comboModel = cmModel;
            this.m_comboComp = cmComp;
            this.m_txtAddr = txAddr;
            this.m_txtPortNo = txPortNo;
            this.m_comboGroup = cmGrp;
            this.m_txtCamTitle = txCamTitle;
            this.m_txtUser = txUser;
            this.m_txtPass = txPass;
            this.m_comboTmZone = cmTmZone;
            // The three extra combo boxes are the last three parameters, after the time-zone box.
            // With eight ComboBoxExt parameters in all, argument order alone decides which control
            // lands in which field.
            this.m_comboRate = cmRate;
            this.m_comboResolve = cmResolve;
            this.m_comboQuality = cmQuality;
        }
    }
}
