/*
 * Dialog that gathers a device's connection settings: a model chosen from a combo box, a start IP
 * address and an optional end address, HTTP and FTP ports, a user name and a password. The
 * constructor fills the model list from the bit flags of the supported device type and hides the
 * end-address controls in Edit style. It also attaches a TextChanged handler that enables Save
 * only while every registered visible box has text. Callers set DeviceType before ModelNo, then
 * the other properties and FocusCtrl, and show the form; Load moves focus once the form is
 * running. Save runs the field checks in a fixed order and stops at the first failure with a
 * message and focus on that field; otherwise it sets DialogResult to OK so the caller can read the
 * values back through the same properties.
 */
namespace Lorvolin.Bus.AdminConsole.AcForms
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Lorvolin.Bus.AdminConsole.AcCommon;
    using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

    /// <summary>
    /// the form for setting connection information of  device
    /// </summary>
    public class CmnDeviceInfoForm : CmnForm
    {
        #region enum/delegate

        /// <summary>
        /// the kind of device
        /// </summary>
        public enum DeviceTypes
        {
            /// <summary>
            /// dummy
            /// </summary>
            Dummy = 0x00,

            /// <summary>
            /// recorder
            /// </summary>
            Recorder = 0x01,

            /// <summary>
            /// recorder without HD300
            /// </summary>
            RecorderWithoutHD300 = 0x02,

            /// <summary>
            /// camera
            /// </summary>
            Camera = 0x10,

            /// <summary>
            /// decoder
            /// </summary>
            Decoder = 0x20,

            /// <summary>
            /// recorder and camera
            /// </summary>
            RecCam = 0x11,

            /// <summary>
            /// all devices
            /// </summary>
            All = 0x31
        }

        /// <summary>
        /// the kind of show style
        /// </summary>
        public enum ShowStyle
        {
            /// <summary>
            /// add
            /// </summary>
            Add = 0x00,

            /// <summary>
            /// edit
            /// </summary>
            Edit
        }

        /// <summary>
        /// minimum length
        /// </summary>
        public enum MinimumLength
        {
            /// <summary>
            /// dummy
            /// </summary>
            Dummy = 0x00,

            /// <summary>
            /// IP, HTTP and FTP
            /// </summary>
            IpHttpFtp = 1
        }

        /// <summary>
        /// Control identifier
        /// </summary>
        public enum ControlId
        {
            /// <summary>
            /// Default
            /// </summary>
            Default = 0,

            /// <summary>
            /// none
            /// </summary>
            None = 0,

            /// <summary>
            /// Model
            /// </summary>
            ModelNo,

            /// <summary>
            /// IP address
            /// </summary>
            IP,

            /// <summary>
            /// User name
            /// </summary>
            UserName,

            /// <summary>
            /// Password
            /// </summary>
            Password,
        }

        /// <summary>
        /// word identifier
        /// </summary>
        protected enum WordId
        {
            /// <summary>
            /// dummy
            /// </summary>
            Dummy = 0,

            /// <summary>
            /// lblDevNo
            /// </summary>
            lblDevNo = 130000121,

            /// <summary>
            /// lblModelName
            /// </summary>
            lblModelName = 130000122,

            /// <summary>
            /// lblDevHTTPPortNo
            /// </summary>
            lblDevHTTPPortNo = 110230004,

            /// <summary>
            /// lblDevFTPPortNo
            /// </summary>
            lblDevFTPPortNo = 110230015,

            /// <summary>
            /// lblUserName
            /// </summary>
            lblUserName = 110213002,

            /// <summary>
            /// lblPassword
            /// </summary>
            lblPassword = 110213003,

            /// <summary>
            /// lblNumRangeSymbol
            /// </summary>
            lblNumRangeSymbol = 130000123,

            /// <summary>
            /// lblBtnSet
            /// </summary>
            lblBtnSet = 130000110,

            /// <summary>
            /// lblBtnCancel
            /// </summary>
            lblBtnCancel = 110200041,

            /// <summary>
            /// lblTiTleAdd
            /// </summary>
            lblTiTleAdd = 130000109,

            /// <summary>
            /// lblIPAddrStart
            /// </summary>
            lblIPAddrStart = 110230016,

            /// <summary>
            /// lblIPAddrEnd
            /// </summary>
            lblIPAddrEnd = 110230017
        }

        /// <summary>
        /// error message word identifier
        /// </summary>
        protected enum ErrorMessageWordId
        {
            /// <summary>
            /// dummy
            /// </summary>
            Dummy = 0,

            /// <summary>
            /// lblInputError
            /// </summary>
            lblInputError = 140000002,

            /// <summary>
            /// msgErrInputInvalidValue
            /// </summary>
            msgErrInputInvalidValue = 140000003
        }

        /// <summary>
        /// delegate
        /// </summary>
        /// <param name="controlId">Control identifier</param>
        protected delegate void DelegateSetFocus(int controlId);
        #endregion

        #region protected member

        /// <summary>
        /// device type
        /// </summary>
        protected int m_nDeviceType;

        /// <summary>
        /// Focus control
        /// </summary>
        protected int m_nFocusCtrl;

        /// <summary>
        /// Designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hidden label (Visible is false in the designer) whose text holds the localized prefix
        /// followed by the sequence number; SeqNo writes and parses it.
        /// </summary>
        protected System.Windows.Forms.Label lblSeqNo;
        protected System.Windows.Forms.Label lblModel;
        /// <summary>
        /// Holds ComboDeviceModel items only, as added by the constructor; index 0 is the unknown
        /// entry.
        /// </summary>
        protected ComboBoxExt cmbModel;
        protected System.Windows.Forms.Label lblIPv4From;
        protected TextBoxExt txtIPv4From;
        protected TextBoxExt txtHttpPortNo;
        protected System.Windows.Forms.Label lblHttpPort;
        protected TextBoxExt txtUserName;
        protected System.Windows.Forms.Label lblUserName;
        protected TextBoxExt txtPassword;
        protected System.Windows.Forms.Label lblPassword;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Button btnSave;
        protected TextBoxExt txtFtpPortNo;
        protected System.Windows.Forms.Label lblFtpPort;
        protected TextBoxExt txtIPv4To;
        protected System.Windows.Forms.Label lblIPv4To;
        protected System.Windows.Forms.Label lblRange;
        /// <summary>
        /// The lblBack labels are light-coloured blocks placed behind each input field; the one
        /// behind the end address is hidden with that field in Edit style.
        /// </summary>
        protected System.Windows.Forms.Label lblBackModel;
        protected System.Windows.Forms.Label lblBackIPv4AddrTo;
        protected System.Windows.Forms.Label lblBackIPv4AddrFrom;
        protected System.Windows.Forms.Label lblBackHttpPortNo;
        protected System.Windows.Forms.Label lblBackFtpPortNo;
        protected System.Windows.Forms.Label lblBackUserName;
        protected System.Windows.Forms.Label lblBackPassword;
        #endregion

        #region Properties

        /// <summary>
        /// device type
        /// </summary>
        public virtual int DeviceType
        {
            set
            {
                // Only stores the value, and the model list is not rebuilt; the ModelNo setter
                // matches items against it, so set this first.
                this.m_nDeviceType = value;
            }

            get
            {
                return this.m_nDeviceType;
            }
        }

        /// <summary>
        /// sequence number
        /// </summary>
        public int SeqNo
        {
            set
            {
                // Stores the number as text after the word looked up for lblDevNo; the getter
                // strips that prefix again, so prefix plus 12 reads back as 12.
                this.lblSeqNo.Text = GetWord((int)WordId.lblDevNo) + Convert.ToString(value);
            }

            get
            {
                // Empty text reads as 0 instead of reaching Convert.ToInt32.
                if (string.IsNullOrEmpty(this.lblSeqNo.Text))
                {
                    return 0;
                }

                string seqText = this.lblSeqNo.Text;
                string prefix = GetWord((int)WordId.lblDevNo);
                // The prefix is removed only when the text starts with it, compared ordinally;
                // text that does not start with it, such as the designer's 999, is parsed whole.
                if (!string.IsNullOrEmpty(prefix) && seqText.StartsWith(prefix, StringComparison.Ordinal))
                {
                    seqText = seqText.Substring(prefix.Length);
                }

                // Any remaining text that is not an integer makes Convert.ToInt32 throw a
                // FormatException.
                return Convert.ToInt32(seqText);
            }
        }

        /// <summary>
        /// model number
        /// </summary>
        public virtual int ModelNo
        {
            set
            {
                // Read once before the loop; each item's type is compared to it as an int.
                int deviceType = this.DeviceType;

                // Linear search for the first item whose device type and model number both match;
                // both are needed because number 0 is added for recorders, cameras and the decoder
                // alike.
                foreach (ComboDeviceModel comboItem in this.cmbModel.Items)
                {
                    if (deviceType == (int)comboItem.DeviceType && value == comboItem.ModelNo)
                    {
                        this.cmbModel.SelectedItem = comboItem;
                        // Stops at the first match; with no match the selection stays as it was,
                        // which after construction is the unknown entry.
                        break;
                    }
                }
            }

            get
            {
                // SelectedItem is null when nothing is selected; every item the constructor adds
                // is a ComboDeviceModel, so the cast holds for them.
                ComboDeviceModel selectedModel = (ComboDeviceModel)this.cmbModel.SelectedItem;

                if (selectedModel == null)
                {
                    // -1 stands for no selection here.
                    return -1;
                }

                return selectedModel.ModelNo;
            }
        }

        /// <summary>
        /// model name
        /// </summary>
        public virtual string ModelName
        {
            get
            {
                ComboDeviceModel selectedModel = (ComboDeviceModel)this.cmbModel.SelectedItem;

                if (selectedModel == null)
                {
                    return string.Empty;
                }

                // The name is the item's display text, the same string the combo shows.
                return selectedModel.ToString();
            }
        }

        /// <summary>
        /// IPv4 address
        /// </summary>
        public int IPv4AddrFrom
        {
            set
            {
                // Converted through ConvertIp, the helper the getter uses in reverse.
                this.txtIPv4From.Text = ConvertIp.ToString(value);
            }

            get
            {
                // btnSave_Click runs the text through IpFormat before reading this property.
                return ConvertIp.ToInt(this.txtIPv4From.Text);
            }
        }

        /// <summary>
        /// IPv4 address
        /// </summary>
        public int IPv4AddrTo
        {
            set
            {
                this.txtIPv4To.Text = ConvertIp.ToString(value);
            }

            get
            {
                return ConvertIp.ToInt(this.txtIPv4To.Text);
            }
        }

        /// <summary>
        /// HTTP port number
        /// </summary>
        public int HttpPortNo
        {
            set
            {
                // Writing the text raises TextChanged, which re-evaluates the Save button once the
                // box is registered.
                this.txtHttpPortNo.Text = Convert.ToString(value);
            }

            get
            {
                // Convert.ToInt32 throws on empty or non-numeric text; btnSave_Click checks the
                // length before reading this.
                return Convert.ToInt32(this.txtHttpPortNo.Text);
            }
        }

        /// <summary>
        /// FTP port number
        /// </summary>
        public int FtpPortNo
        {
            set
            {
                this.txtFtpPortNo.Text = Convert.ToString(value);
            }

            get
            {
                // Same conversion as the HTTP port, with the same empty-text check ahead of it in
                // btnSave_Click.
                return Convert.ToInt32(this.txtFtpPortNo.Text);
            }
        }

        /// <summary>
        /// user name
        /// </summary>
        public string UserName
        {
            set
            {
                // Raises TextChanged like typing does, so values assigned from code can enable
                // Save.
                this.txtUserName.Text = value;
            }

            get
            {
                return this.txtUserName.Text;
            }
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            set
            {
                // The designer shows this box with the system password character.
                this.txtPassword.Text = value;
            }

            get
            {
                return this.txtPassword.Text;
            }
        }

        /// <summary>
        /// Focus control
        /// </summary>
        public int FocusCtrl
        {
            set
            {
                // Read by the Load handler: values of 0 or more go to SetFocus, and a negative
                // value skips focusing.
                this.m_nFocusCtrl = value;
            }

            get
            {
                return this.m_nFocusCtrl;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the CmnDeviceInfoForm class
        /// </summary>
        public CmnDeviceInfoForm() : this(DeviceTypes.All)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CmnDeviceInfoForm class
        /// Constructor
        /// </summary>
        /// <param name="supportDevType">the kind of device</param>
        public CmnDeviceInfoForm(DeviceTypes supportDevType)
            : this(supportDevType, ShowStyle.Add)
        {
        }

        /// <summary>
        /// supported device type
        /// </summary>
        protected DeviceTypes m_eSupportDeviceType = DeviceTypes.All;

        /// <summary>
        /// TextBox list
        /// </summary>
        protected List<TextBoxExt> m_textBoxList = new List<TextBoxExt>();

        /// <summary>
        /// Initializes a new instance of the CmnDeviceInfoForm class
        /// Constructor
        /// </summary>
        /// <param name="supportDevType">the kind of device</param>
        /// <param name="showStyle">the kind of show style</param>
        public CmnDeviceInfoForm(DeviceTypes supportDevType, ShowStyle showStyle)
        {
            // Must run first, because every line below uses the designer-created controls; later
            // settings such as the 32-character limits override the designer's values.
            InitializeComponent();

            // Edit style works on a single address, so the range mark, end label, its background
            // and end box are hidden; btnSave_Click and the TextChanged check then skip the hidden
            // box.
            if (ShowStyle.Edit == showStyle)
            {
                this.lblRange.Visible = false;
                this.lblIPv4To.Visible = false;
                this.lblBackIPv4AddrTo.Visible = false;
                this.txtIPv4To.Visible = false;
            }

            // Captions are replaced with localized words looked up by word identifier, overriding
            // the designer's English texts.
            this.lblModel.Text = GetWord((int)WordId.lblModelName);
            this.lblIPv4From.Text = GetWord((int)WordId.lblIPAddrStart);
            this.lblIPv4To.Text = GetWord((int)WordId.lblIPAddrEnd);
            this.lblRange.Text = GetWord((int)WordId.lblNumRangeSymbol);
            this.lblHttpPort.Text = GetWord((int)WordId.lblDevHTTPPortNo);
            this.lblFtpPort.Text = GetWord((int)WordId.lblDevFTPPortNo);
            this.lblUserName.Text = GetWord((int)WordId.lblUserName);
            this.lblPassword.Text = GetWord((int)WordId.lblPassword);
            this.btnSave.Text = GetWord((int)WordId.lblBtnSet);
            this.btnCancel.Text = GetWord((int)WordId.lblBtnCancel);

            // Defaults are written before AddTextBox attaches the TextChanged handler, so they do
            // not toggle Save; Save is disabled explicitly further down.
            this.HttpPortNo = 80;
            this.FtpPortNo = 21;

            // Set comboModel
            this.m_eSupportDeviceType = supportDevType; //サポートデバイス

            // unknown device
            this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.Unknown, -1));
            // Recorder flags are bit tests. RecorderWithoutHD300 (0x02) takes priority and adds
            // model numbers 0 to 17 except 4 to 9, twelve items; otherwise Recorder (0x01) adds
            // all 18. All is 0x31, so it lacks 0x02 and gets the full recorder list.
            if (DeviceTypes.RecorderWithoutHD300 == (DeviceTypes.RecorderWithoutHD300 & supportDevType))
            {
                for (int i = 0; i < 18; i++)
                {
                    if (5 != i
                    && 6 != i
                    && 7 != i
                    && 8 != i
                    && 9 != i
                    && 4 != i)
                    {
                        this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.Recorder, i));
                    }
                }
            }
            else if (DeviceTypes.Recorder == (DeviceTypes.Recorder & supportDevType))
            {
                for (int i = 0; i < 18; i++)
                {
                    this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.Recorder, i));
                }
            }

            // The camera bit 0x10 is set in Camera, RecCam and All; numbers 0 to 21 minus 12 to 15
            // and 17 to 20 leave fourteen items: 0 to 11, 16 and 21.
            if (DeviceTypes.Camera == (DeviceTypes.Camera & supportDevType))
            {
                for (int i = 0; i <= 21; i++)
                {
                    if (12 != i
                    && 13 != i
                    && 14 != i
                    && 15 != i
                    && 17 != i
                    && 18 != i
                    && 19 != i
                    && 20 != i)
                    {
                        this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.Camera, i));
                    }
                }
            }

            // The decoder bit 0x20 adds model 0 only. With All the list holds 1 + 18 + 14 + 1 = 34
            // items, and with RecCam 1 + 18 + 14 = 33.
            if (DeviceTypes.Decoder == (DeviceTypes.Decoder & supportDevType))
            {
                for (int i = 0; i < 1; i++)
                {
                    this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.Decoder, i));
                }
            }

            // Starts on the unknown entry, which btnSave_Click rejects, so the user must pick a
            // model.
            this.cmbModel.SelectedIndex = 0;

            // Character restriction
            this.txtIPv4From.SetInputMode(2, ".");
            // Address boxes use input mode 2 with the dot as an extra allowed character; the port
            // boxes use mode 2 alone.
            this.txtIPv4To.SetInputMode(2, ".");
            this.txtHttpPortNo.SetInputMode(2);
            this.txtFtpPortNo.SetInputMode(2);
            // User name and password share mode 3 and the same allowed special characters; the
            // 32-character limits replace the designer's 14 and 8.
            this.txtUserName.SetInputMode(3, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtPassword.SetInputMode(3, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtUserName.MaxLength = 32;
            this.txtPassword.MaxLength = 32;
            // Registers the boxes whose emptiness blocks Save. The end-address box is not
            // registered, so it stays optional and Save can enable while it is empty.
            this.AddTextBox(this.txtIPv4From);
            this.AddTextBox(this.txtHttpPortNo);
            this.AddTextBox(this.txtFtpPortNo);
            this.AddTextBox(this.txtUserName);
            this.AddTextBox(this.txtPassword);

            // initialize "Registered" button.
            this.btnSave.Enabled = false;

            // In Edit style the designer's title text is kept.
            if (ShowStyle.Add == showStyle)
            {
                this.Text = GetWord((int)WordId.lblTiTleAdd);
            }
        }
        #endregion

        /// <summary>
        /// load form
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        protected virtual void CmnDeviceInfoForm_Load(object sender, EventArgs e)
        {
            // Focus control 
            if (0 <= this.m_nFocusCtrl)
            {
                // BeginInvoke queues the call on the UI thread so it runs after Load returns.
                // m_nFocusCtrl starts at 0, which SetFocus matches to no control.
                this.BeginInvoke(new DelegateSetFocus(SetFocus), new object[] { this.m_nFocusCtrl });
            }
        }

        /// <summary>
        /// Set focuse for control
        /// </summary>
        /// <param name="controlId">Control identifier</param>
        protected void SetFocus(int controlId)
        {
            // Only IP, UserName and Password move focus; ModelNo and the zero value shared by None
            // and Default fall through without effect.
            if ((int)ControlId.IP == controlId)
            {
                this.txtIPv4From.Focus();
            }
            else if ((int)ControlId.UserName == controlId)
            {
                this.txtUserName.Focus();
            }
            else if ((int)ControlId.Password == controlId)
            {
                this.txtPassword.Focus();
            }
        }

        /// <summary>
        /// button to save
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            // Index 0 is the unknown entry and -1 means nothing is selected; both are refused.
            // Each failing check below shows the same message, focuses its field and returns
            // without setting DialogResult, so the dialog stays open.
            if (this.cmbModel.Visible && 0 >= this.cmbModel.SelectedIndex)
            {
                ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                this.cmbModel.Focus();
                return;
            }

            // Empty port text is caught here, before the range checks further down read HttpPortNo
            // and FtpPortNo through Convert.ToInt32.
            if (this.txtHttpPortNo.Visible && 1 > this.txtHttpPortNo.Text.Length)
            {
                ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                this.txtHttpPortNo.Focus();
                return;
            }

            if (this.txtFtpPortNo.Visible && 1 > this.txtFtpPortNo.Text.Length)
            {
                ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                this.txtFtpPortNo.Focus();
                return;
            }

            // The content rules for user name and password come from the shared parameter checker.
            if (this.txtUserName.Visible && !SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtUserName.Text))
            {
                ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                this.txtUserName.Focus();
                return;
            }

            if (this.txtPassword.Visible && !SharedInstance.ChkParam.CheckDeviceAccessPassword(this.txtPassword.Text))
            {
                ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                this.txtPassword.Focus();
                return;
            }

            int returnCode;
            if (this.txtIPv4From.Visible)
            {
                // Only a result of 5 from IpFormat passes; the converted value must then get 0
                // from IpValid.
                returnCode = CheckParam.IpFormat(this.txtIPv4From.Text);
                if (5 != returnCode)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4From.Focus();
                    return;
                }

                if (0 != CheckParam.IpValid(this.IPv4AddrFrom, 0, 0, 1))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4From.Focus();
                    return;
                }
            }

            // The end address is optional and is checked only when it is visible and not empty.
            if (this.txtIPv4To.Visible && !string.IsNullOrEmpty(this.txtIPv4To.Text))
            {
                returnCode = CheckParam.IpFormat(this.txtIPv4To.Text);
                if (5 != returnCode)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4To.Focus();
                    return;
                }

                if (0 != CheckParam.IpValid(this.IPv4AddrTo, 0, 0, 1))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4To.Focus();
                    return;
                }
            }

            if (this.txtIPv4To.Visible && !string.IsNullOrEmpty(this.txtIPv4To.Text))
            {
                // Both converted values are reordered with HostToNetworkOrder and compared as
                // unsigned numbers; a start above the end is refused and focus returns to the
                // start box. The start text has already passed the checks above when its box is
                // visible.
                uint intFrom = (uint)System.Net.IPAddress.HostToNetworkOrder(ConvertIp.ToInt(this.txtIPv4From.Text));
                uint intTo = (uint)System.Net.IPAddress.HostToNetworkOrder(ConvertIp.ToInt(this.txtIPv4To.Text));

                if (intFrom > intTo)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4From.Focus();
                    return;
                }
            }

            // ProtocolPortNum must return 0 for the entered port, checked against the reserved
            // HTTP list here and the reserved FTP list below.
            if (this.txtHttpPortNo.Visible && (0 != CheckParam.ProtocolPortNum(this.HttpPortNo, SaCommonDefine.GetReservedHttpPorts())))
            {
                ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                this.txtHttpPortNo.Focus();
                return;
            }

            if (this.txtFtpPortNo.Visible && (0 != CheckParam.ProtocolPortNum(this.FtpPortNo, SaCommonDefine.GetReservedFtpPorts())))
            {
                ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                this.txtFtpPortNo.Focus();
                return;
            }

            // Reached only when every check passed; setting DialogResult closes a modally shown
            // form and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// TextBox change
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Save is enabled only when every registered visible box has text, and the first empty
            // one disables it. Hidden boxes are ignored, so a form that hides fields is not
            // blocked; the model choice is not checked here.
            bool isComplete = true;

            for (int i = 0; i < this.m_textBoxList.Count; i++)
            {
                if (this.m_textBoxList[i].Visible && string.IsNullOrEmpty(this.m_textBoxList[i].Text))
                {
                    isComplete = false;
                    break;
                }
            }

            this.btnSave.Enabled = isComplete;
        }

        /// <summary>
        /// Add TextBox to list & form event
        /// </summary>
        /// <param name="newTextBox">TextBox</param>
        protected void AddTextBox(TextBoxExt newTextBox)
        {
            // The handler is attached before the box joins the list; registering one box twice
            // would run the handler twice for each change.
            newTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.m_textBoxList.Add(newTextBox);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when it exists; the base
            // class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtIPv4From = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblIPv4From = new System.Windows.Forms.Label();
            this.txtHttpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblHttpPort = new System.Windows.Forms.Label();
            this.txtUserName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtPassword = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtFtpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblFtpPort = new System.Windows.Forms.Label();
            this.txtIPv4To = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblIPv4To = new System.Windows.Forms.Label();
            this.cmbModel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblSeqNo = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblBackModel = new System.Windows.Forms.Label();
            this.lblBackIPv4AddrFrom = new System.Windows.Forms.Label();
            this.lblBackIPv4AddrTo = new System.Windows.Forms.Label();
            this.lblBackHttpPortNo = new System.Windows.Forms.Label();
            this.lblBackFtpPortNo = new System.Windows.Forms.Label();
            this.lblBackUserName = new System.Windows.Forms.Label();
            this.lblBackPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtIPv4From
            // 
            this.txtIPv4From.EnableCopyPaste = true;
            this.txtIPv4From.LimitedMode = true;
            this.txtIPv4From.Location = new System.Drawing.Point(163, 47);
            this.txtIPv4From.MaxLength = 15;
            this.txtIPv4From.Name = "txtIPv4From";
            this.txtIPv4From.Size = new System.Drawing.Size(133, 20);
            this.txtIPv4From.TabIndex = 5;
            this.txtIPv4From.ValidCharcters = "";
            // 
            // lblIPv4From
            // 
            this.lblIPv4From.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblIPv4From.ForeColor = System.Drawing.Color.White;
            this.lblIPv4From.Location = new System.Drawing.Point(158, 10);
            this.lblIPv4From.Name = "lblIPv4From";
            this.lblIPv4From.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPv4From.Size = new System.Drawing.Size(144, 29);
            this.lblIPv4From.TabIndex = 3;
            this.lblIPv4From.Text = "IP address";
            this.lblIPv4From.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHttpPortNo
            // 
            this.txtHttpPortNo.EnableCopyPaste = true;
            this.txtHttpPortNo.LimitedMode = true;
            this.txtHttpPortNo.Location = new System.Drawing.Point(311, 130);
            this.txtHttpPortNo.MaxLength = 5;
            this.txtHttpPortNo.Name = "txtHttpPortNo";
            this.txtHttpPortNo.Size = new System.Drawing.Size(133, 20);
            this.txtHttpPortNo.TabIndex = 18;
            this.txtHttpPortNo.ValidCharcters = "";
            // 
            // lblHttpPort
            // 
            this.lblHttpPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblHttpPort.ForeColor = System.Drawing.Color.White;
            this.lblHttpPort.Location = new System.Drawing.Point(305, 93);
            this.lblHttpPort.Name = "lblHttpPort";
            this.lblHttpPort.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHttpPort.Size = new System.Drawing.Size(144, 29);
            this.lblHttpPort.TabIndex = 16;
            this.lblHttpPort.Text = "HTTP port";
            this.lblHttpPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUserName
            // 
            this.txtUserName.EnableCopyPaste = true;
            this.txtUserName.LimitedMode = true;
            this.txtUserName.Location = new System.Drawing.Point(16, 130);
            this.txtUserName.MaxLength = 14;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ShortcutsEnabled = false;
            this.txtUserName.Size = new System.Drawing.Size(133, 20);
            this.txtUserName.TabIndex = 12;
            this.txtUserName.ValidCharcters = "";
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Location = new System.Drawing.Point(11, 93);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblUserName.Size = new System.Drawing.Size(144, 29);
            this.lblUserName.TabIndex = 10;
            this.lblUserName.Text = "User name";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.EnableCopyPaste = true;
            this.txtPassword.LimitedMode = true;
            this.txtPassword.Location = new System.Drawing.Point(163, 130);
            this.txtPassword.MaxLength = 8;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.ShortcutsEnabled = false;
            this.txtPassword.Size = new System.Drawing.Size(133, 20);
            this.txtPassword.TabIndex = 15;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.ValidCharcters = "";
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblPassword.ForeColor = System.Drawing.Color.White;
            this.lblPassword.Location = new System.Drawing.Point(158, 93);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblPassword.Size = new System.Drawing.Size(144, 29);
            this.lblPassword.TabIndex = 13;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFtpPortNo
            // 
            this.txtFtpPortNo.EnableCopyPaste = true;
            this.txtFtpPortNo.LimitedMode = true;
            this.txtFtpPortNo.Location = new System.Drawing.Point(457, 130);
            this.txtFtpPortNo.MaxLength = 5;
            this.txtFtpPortNo.Name = "txtFtpPortNo";
            this.txtFtpPortNo.Size = new System.Drawing.Size(133, 20);
            this.txtFtpPortNo.TabIndex = 21;
            this.txtFtpPortNo.ValidCharcters = "";
            // 
            // lblFtpPort
            // 
            this.lblFtpPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblFtpPort.ForeColor = System.Drawing.Color.White;
            this.lblFtpPort.Location = new System.Drawing.Point(452, 93);
            this.lblFtpPort.Name = "lblFtpPort";
            this.lblFtpPort.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblFtpPort.Size = new System.Drawing.Size(144, 29);
            this.lblFtpPort.TabIndex = 19;
            this.lblFtpPort.Text = "FTP port";
            this.lblFtpPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIPv4To
            // 
            this.txtIPv4To.EnableCopyPaste = true;
            this.txtIPv4To.LimitedMode = true;
            this.txtIPv4To.Location = new System.Drawing.Point(332, 47);
            this.txtIPv4To.MaxLength = 15;
            this.txtIPv4To.Name = "txtIPv4To";
            this.txtIPv4To.Size = new System.Drawing.Size(133, 20);
            this.txtIPv4To.TabIndex = 9;
            this.txtIPv4To.ValidCharcters = "";
            // 
            // lblIPv4To
            // 
            this.lblIPv4To.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblIPv4To.ForeColor = System.Drawing.Color.White;
            this.lblIPv4To.Location = new System.Drawing.Point(327, 10);
            this.lblIPv4To.Name = "lblIPv4To";
            this.lblIPv4To.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPv4To.Size = new System.Drawing.Size(144, 29);
            this.lblIPv4To.TabIndex = 7;
            this.lblIPv4To.Text = "IP address";
            this.lblIPv4To.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbModel
            // 
            this.cmbModel.DropDownHeight = 257;
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.FormattingEnabled = true;
            this.cmbModel.IntegralHeight = false;
            this.cmbModel.Location = new System.Drawing.Point(16, 46);
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Size = new System.Drawing.Size(133, 22);
            this.cmbModel.TabIndex = 2;
            // 
            // lblModel
            // 
            this.lblModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblModel.ForeColor = System.Drawing.Color.White;
            this.lblModel.Location = new System.Drawing.Point(11, 10);
            this.lblModel.Name = "lblModel";
            this.lblModel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblModel.Size = new System.Drawing.Size(144, 29);
            this.lblModel.TabIndex = 0;
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeqNo
            // 
            this.lblSeqNo.ForeColor = System.Drawing.Color.White;
            this.lblSeqNo.Location = new System.Drawing.Point(10, 170);
            this.lblSeqNo.Name = "lblSeqNo";
            this.lblSeqNo.Size = new System.Drawing.Size(145, 20);
            this.lblSeqNo.TabIndex = 22;
            this.lblSeqNo.Text = "999";
            this.lblSeqNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSeqNo.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(517, 167);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(424, 167);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Set";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.ForeColor = System.Drawing.Color.White;
            this.lblRange.Location = new System.Drawing.Point(307, 49);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(19, 14);
            this.lblRange.TabIndex = 6;
            this.lblRange.Text = "～";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackModel
            // 
            this.lblBackModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblBackModel.Location = new System.Drawing.Point(11, 40);
            this.lblBackModel.Name = "lblBackModel";
            this.lblBackModel.Size = new System.Drawing.Size(144, 34);
            this.lblBackModel.TabIndex = 1;
            // 
            // lblBackIPv4AddrFrom
            // 
            this.lblBackIPv4AddrFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblBackIPv4AddrFrom.Location = new System.Drawing.Point(158, 40);
            this.lblBackIPv4AddrFrom.Name = "lblBackIPv4AddrFrom";
            this.lblBackIPv4AddrFrom.Size = new System.Drawing.Size(144, 34);
            this.lblBackIPv4AddrFrom.TabIndex = 4;
            // 
            // lblBackIPv4AddrTo
            // 
            this.lblBackIPv4AddrTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblBackIPv4AddrTo.Location = new System.Drawing.Point(327, 40);
            this.lblBackIPv4AddrTo.Name = "lblBackIPv4AddrTo";
            this.lblBackIPv4AddrTo.Size = new System.Drawing.Size(144, 34);
            this.lblBackIPv4AddrTo.TabIndex = 8;
            // 
            // lblBackHttpPortNo
            // 
            this.lblBackHttpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblBackHttpPortNo.Location = new System.Drawing.Point(305, 123);
            this.lblBackHttpPortNo.Name = "lblBackHttpPortNo";
            this.lblBackHttpPortNo.Size = new System.Drawing.Size(144, 34);
            this.lblBackHttpPortNo.TabIndex = 17;
            // 
            // lblBackFtpPortNo
            // 
            this.lblBackFtpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblBackFtpPortNo.Location = new System.Drawing.Point(452, 123);
            this.lblBackFtpPortNo.Name = "lblBackFtpPortNo";
            this.lblBackFtpPortNo.Size = new System.Drawing.Size(144, 34);
            this.lblBackFtpPortNo.TabIndex = 20;
            // 
            // lblBackUserName
            // 
            this.lblBackUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblBackUserName.Location = new System.Drawing.Point(11, 123);
            this.lblBackUserName.Name = "lblBackUserName";
            this.lblBackUserName.Size = new System.Drawing.Size(144, 34);
            this.lblBackUserName.TabIndex = 11;
            // 
            // lblBackPassword
            // 
            this.lblBackPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblBackPassword.Location = new System.Drawing.Point(158, 123);
            this.lblBackPassword.Name = "lblBackPassword";
            this.lblBackPassword.Size = new System.Drawing.Size(144, 34);
            this.lblBackPassword.TabIndex = 14;
            // 
            // CmnDeviceInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(606, 201);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblIPv4To);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtIPv4To);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblBackIPv4AddrTo);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblFtpPort);
            this.Controls.Add(this.txtFtpPortNo);
            this.Controls.Add(this.lblHttpPort);
            this.Controls.Add(this.txtHttpPortNo);
            this.Controls.Add(this.lblIPv4From);
            this.Controls.Add(this.txtIPv4From);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.lblBackPassword);
            this.Controls.Add(this.lblBackUserName);
            this.Controls.Add(this.lblBackFtpPortNo);
            this.Controls.Add(this.lblBackHttpPortNo);
            this.Controls.Add(this.lblBackIPv4AddrFrom);
            this.Controls.Add(this.lblBackModel);
            this.Controls.Add(this.lblSeqNo);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CmnDeviceInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device information";
            this.Load += new System.EventHandler(this.CmnDeviceInfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
