namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

    #region Class MiddleItemCameraGroupPanel

    /// <summary>
    /// "MiddleItemCameraGroupPanel" class
    /// </summary>
    public partial class MiddleItemCameraGroupPanel : UserControl
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public MiddleItemCameraGroupPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// get labelRecorderName
        /// </summary>
        public Label LabelRecorderName
        {
            // Returns the label itself, so callers can restyle it without changing Tag.
            get { return lblRecName; }
        }

        /// <summary>
        /// get labelCameraName
        /// </summary>
        public Label LabelCameraName
        {
            get { return lblCamName; }
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Event handler of clearGroup (set blank to each control)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void mnuClear_Click(object sender, EventArgs e)
        {
            this.InitializeInfo();
        }
        #endregion
        /// <summary>
        /// Opening event of ContextMenustrip.
        /// </summary>
        private void mnuCameraGroupPanel_Opening(object sender, CancelEventArgs e)
        {
            //if model is null the clear menu item will be disabled
            if (this.Tag==null)
            {
                // Tag is null before any group is shown or after InitializeInfo, when there is
                // nothing to clear.
                this.mnuClear.Enabled = false;
            }
            else
            {
                this.mnuClear.Enabled = true;
            }
        }
        #region Public methods

        /// <summary>
        /// method of change infomation of panel(to cameragroup info)
        /// </summary>
        /// <param name="groupInfoModel">cameragroup info</param>
        /// <param name="labelColor">color of label</param>
        /// <param name="backColor">color of back</param>
        public void ChangeInfo(GroupSettingInfoModel groupInfoModel, Color labelColor, Color backColor)
        {
            // A null model is ignored, so the previous group and colours stay shown; call
            // InitializeInfo to clear instead.
            if (groupInfoModel != null)
            {
                this.lblRecName.Text = groupInfoModel.EquipmentName;
                this.lblRecName.ForeColor = labelColor;
                this.lblCamName.Text = groupInfoModel.CameraName;
                this.lblCamName.ForeColor = labelColor;
                this.tblCameraGroup.BackColor = backColor;
                // Tag holds the shown model, and the context menu checks it to enable Clear, so it
                // must be set whenever the labels show a group.
                this.Tag = groupInfoModel;
            }
        }

        /// <summary>
        /// method of initialize infomation
        /// </summary>
        public void InitializeInfo()
        {
            // Restores the designer defaults of empty labels with black text and a black table
            // background.
            this.lblRecName.Text = null;
            this.lblRecName.ForeColor = Color.Black;
            this.lblCamName.Text = null;
            this.lblCamName.ForeColor = Color.Black;
            this.tblCameraGroup.BackColor = Color.Black;
            // Clearing Tag marks the panel empty, which disables Clear the next time the menu
            // opens.
            this.Tag = null;
        }
        #endregion
    }
    #endregion
}
