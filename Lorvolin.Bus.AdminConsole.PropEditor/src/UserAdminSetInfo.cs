/*
 * Groups the three Windows Forms controls that make up one item row of the user administration
 * settings: a container panel, a label for the camera index, and a combo box for camera control.
 * The class only holds references to these controls and never creates, lays out or reads them, so
 * the code building the form must pass them in or assign them.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.PropEditor;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>
    /// ユーザ管理設定／各項目情報用構造体
    /// </summary>
    public class UserAdminSetInfo
    {
        /// <summary>
        /// Starts as null, and the parameterless constructor leaves all three fields null until
        /// their properties are set.
        /// </summary>
        protected Panel m_panelItem = null;
        protected Label m_labelCamIndex = null;
        protected ComboBoxExt m_comboCamCtrl = null;

        #region プロパティ
        /// <summary>
        /// m_panelItemのオブジェクトを取得/設定する
        /// </summary>
        public Panel PanelItem
        {
            get { return m_panelItem; }
            set { m_panelItem = value; }
        }

        /// <summary>
        /// m_labelCamIndexのオブジェクトを取得/設定する
        /// </summary>
        public Label LabelCamIndex
        {
            get { return m_labelCamIndex; }
            set { m_labelCamIndex = value; }
        }
        /// <summary>
        /// m_comboCamCtrlのオブジェクトを取得/設定する
        /// </summary>
        public ComboBoxExt ComboCamCtrl
        {
            get { return m_comboCamCtrl; }
            set { m_comboCamCtrl = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        ///  ユーザ管理設定メイン構造体コンストラクタ
        /// </summary>
        public UserAdminSetInfo()
        {
            return;
        }

        /// <summary>
        ///  ユーザ管理設定メイン構造体コンストラクタ
        /// </summary>
        /// <param name="pnItem"></param>
        /// <param name="lbCamIndex"></param>
        /// <param name="cbCamCtrl"></param>
        public UserAdminSetInfo(Panel pnItem, Label lbCamIndex, ComboBoxExt cbCamCtrl)
        {
            // Stores each argument reference exactly as given, with no null check, so a null
            // argument leaves that field null.
            this.m_panelItem = pnItem;
            this.m_labelCamIndex = lbCamIndex;
            this.m_comboCamCtrl = cbCamCtrl;
            return;
        }
        #endregion
    }
}
