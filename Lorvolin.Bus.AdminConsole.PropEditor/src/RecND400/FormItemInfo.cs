/*
 * Bundles references to the Windows Forms controls that make up one input row: a panel, a channel
 * label, and the combo boxes and text boxes for maker, model, compression, address, port number,
 * group, camera title, user, password and time zone. The controls are handed in either all at once
 * through the full constructor or one at a time through the properties. The object keeps only the
 * reference, so a property read later reaches the same control instance. FormItemInfoV32 adds
 * three more combo boxes and fills these protected fields directly.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// FormItemInfoクラス：入力フォーム情報定義
    /// </summary>
    public class FormItemInfo
    {
        /* クラス変数 */
        protected Panel m_panelItem;
        /// <summary>
        /// The fields are protected rather than private because FormItemInfoV32 assigns them
        /// directly in its own constructor, so making them private or renaming them breaks that
        /// subclass.
        /// </summary>
        protected LabelExt m_labelCh;
        protected ComboBoxExt m_comboMaker;
        protected ComboBoxExt m_comboModel;
        protected ComboBoxExt m_comboComp;
        protected TextBoxExt m_txtAddr;
        protected TextBoxExt m_txtPortNo;
        protected ComboBoxExt m_comboGroup;
        protected TextBoxExt m_txtCamTitle;
        protected TextBoxExt m_txtUser;
        protected TextBoxExt m_txtPass;
        protected ComboBoxExt m_comboTmZone;

        // プロパティ
        public Panel PanelItem
        {
            // These getters and setters, like all below, do no checks: null is stored and returned
            // as given, and after the parameterless constructor every property reads null until it
            // is set.
            get
            {
                return m_panelItem;
            }
            set
            {
                m_panelItem = value;
            }
        }
        public LabelExt LabelCh
        {
            get
            {
                return m_labelCh;
            }
            set
            {
                m_labelCh = value;
            }
        }
        public ComboBoxExt ComboMaker
        {
            get
            {
                return m_comboMaker;
            }
            set
            {
                m_comboMaker = value;
            }
        }
        public ComboBoxExt ComboModel
        {
            get
            {
                return m_comboModel;
            }
            set
            {
                m_comboModel = value;
            }
        }
        public ComboBoxExt ComboComp
        {
            get
            {
                return m_comboComp;
            }
            set
            {
                m_comboComp = value;
            }
        }
        public TextBoxExt TxtAddr
        {
            get
            {
                return m_txtAddr;
            }
            set
            {
                m_txtAddr = value;
            }
        }
        public TextBoxExt TxtPortNo
        {
            get
            {
                return m_txtPortNo;
            }
            set
            {
                m_txtPortNo = value;
            }
        }
        public ComboBoxExt ComboGroup
        {
            get
            {
                return m_comboGroup;
            }
            set
            {
                m_comboGroup = value;
            }
        }
        public TextBoxExt TxtCamTitle
        {
            get
            {
                return m_txtCamTitle;
            }
            set
            {
                m_txtCamTitle = value;
            }
        }
        public TextBoxExt TxtUser
        {
            get
            {
                return m_txtUser;
            }
            set
            {
                m_txtUser = value;
            }
        }
        public TextBoxExt TxtPass
        {
            get
            {
                return m_txtPass;
            }
            set
            {
                m_txtPass = value;
            }
        }
        public ComboBoxExt ComboTmZone
        {
            get
            {
                return m_comboTmZone;
            }
            set
            {
                m_comboTmZone = value;
            }
        }

        /* コンストラクタ */
        public FormItemInfo()
        {
        }

        /// <summary>
        /// Parameters map one-to-one, in order, onto the fields. Five are ComboBoxExt and five are
        /// TextBoxExt, so swapping two arguments of the same type still compiles and silently binds
        /// the wrong control to a property.
        /// </summary>
        public FormItemInfo(Panel pnItem,
            LabelExt lbCh, 
            ComboBoxExt cmMaker, ComboBoxExt cmModel, 
            ComboBoxExt cmComp, 
            TextBoxExt txAddr, TextBoxExt txPortNo, 
            ComboBoxExt cmGrp, 
            TextBoxExt txCamTitle, 
            TextBoxExt txUser, TextBoxExt txPass, 
            ComboBoxExt cmTmZone)
        {
            // Only references are stored: the constructor neither adds the controls to the panel
            // nor changes or disposes them.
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
        }
    }
}
