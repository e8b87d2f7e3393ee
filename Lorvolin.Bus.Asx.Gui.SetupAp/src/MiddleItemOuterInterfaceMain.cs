/*
 * A settings tab lets an administrator switch an outer interface on or off and set its port, both
 * stored under the "ASM200_Setting" key of RegistryFolder. On Load, GetResources copies the stored
 * flag and port into the radio buttons and the port box. Toggling the radio buttons enables or
 * greys out the port box. Clicking Set checks admin rights, validates the port only when On is
 * chosen, writes the port and then the flag, and saves the key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	public class MiddleItemOuterInterfaceMain : MiddleItemBase
	{
		private IContainer components;

		private Button btnOuterSet;

		private TableLayoutPanel tblOuterMain;

		private Label lblOuterPortNo;

		private Label lblOuter;

		private Panel pnlOuterPortNo;

		private TextBox txtOuterPortNo;

		private Panel pnlOuter;

		private RadioButton rdoOuterOff;

		private RadioButton rdoOuterOn;

		/// <summary>
		/// The string table is looked up in the assembly that holds MiddleItemUserAdmin, and it
		/// supplies the tab title and all message-box texts.
		/// </summary>
		private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserAdmin).Assembly);

		public MiddleItemOuterInterfaceMain()
		{
			InitializeComponent();
			// InitializeComponent runs first so the controls exist before the tab title is set.
			base.TabName = _resourceManager.GetString("OUT_CTL_MIDDLE_TITLE_OUTER");
		}

		private  void MiddleItemOuterInterfaceMain_Load(object sender, EventArgs e)
		{
			// This runs after InitializeComponent has checked rdoOuterOn, so the stored settings
			// replace that default.
			GetResources();
		}

		private  void rdoOuter_CheckedChanged(object sender, EventArgs e)
		{
			// The port box is editable only while On is checked; Off greys it out.
			if (rdoOuterOn.Checked)
			{
				txtOuterPortNo.Enabled = true;
				txtOuterPortNo.BackColor = SystemColors.Window;
			}
			else
			{
				txtOuterPortNo.BackColor = Control.DefaultBackColor;
				txtOuterPortNo.Enabled = false;
			}
		}

		private  void GetResources()
		{
			// Only a stored value of exactly 1 selects On; any other value, including a missing 0,
			// selects Off.
			if (RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("OuterInterface") == 1)
			{
				// Setting Checked raises rdoOuter_CheckedChanged, so the port box's enabled state
				// follows the stored flag without a separate call.
				rdoOuterOn.Checked = true;
			}
			else
			{
				rdoOuterOff.Checked = true;
			}
			int intValue = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("OuterInterfacePort");
			// A stored port of 0 is shown as an empty box rather than "0".
			if (intValue.Equals(0))
			{
				txtOuterPortNo.Text = "";
			}
			else
			{
				// The "d" format gives plain decimal digits, for example 8080 becomes "8080".
				txtOuterPortNo.Text = intValue.ToString("d", null);
			}
		}

		private  bool CheckOuterInterfaceTextInfo()
		{
			// The result is true only when CheckInputData accepts the current port text.
			bool isValid = true;
			// Port entry is checked by CheckOuterInterfaceHttpPortNo with arguments 1 and 5; a
			// failed check turns the box red until a later check passes.
			CheckOuterInterfaceHttpPortNo checkOuterInterfaceHttpPortNo = new CheckOuterInterfaceHttpPortNo(txtOuterPortNo.Text, 1, 5);
			if (checkOuterInterfaceHttpPortNo.CheckInputData())
			{
				if (txtOuterPortNo.BackColor.Equals(System.Drawing.Color.Red))
				{
					txtOuterPortNo.BackColor = SystemColors.Window;
				}
				return isValid;
			}
			isValid = false;
			txtOuterPortNo.BackColor = System.Drawing.Color.Red;
			return isValid;
		}

		private  void btnOuterSet_Click(object sender, EventArgs e)
		{
			int value;
			int outerInterfacePort;
			// The cursor is saved here so that every exit path can put it back.
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// Users without administrator rights get a message and nothing is written.
			if (SetupData.Instance.AdminFlag == AdminType.General)
			{
				MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				// Every early return restores the cursor saved before the wait cursor was shown.
				Cursor.Current = current;
				return;
			}
			// When Off is chosen the port is not validated or written, so the previously saved
			// port stays in settings.
			if (!rdoOuterOn.Checked)
			{
				value = 0;
			}
			else if (CheckOuterInterfaceTextInfo())
			{
				value = 1;
				// TryParse result is ignored because CheckOuterInterfaceTextInfo has already
				// accepted the text.
				int.TryParse(txtOuterPortNo.Text, out outerInterfacePort);
				RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("OuterInterfacePort", outerInterfacePort);
			}
			else
			{
				MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"), _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				Cursor.Current = current;
				return;
			}
			// The interface flag is written after the port, and Save runs only when both writes
			// were reached.
			RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("OuterInterface", value);
			// Save runs once, after both values have been set on the same key.
			RegistryFolder.Instance.GetKey("ASM200_Setting").Save();
			Cursor.Current = current;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A two-by-two table holds the captions in column 0 and the input panels in column 1. Both
		/// radio buttons share one CheckedChanged handler, and the layout is suspended until every
		/// control has been added.
		/// </summary>
		private  void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemOuterInterfaceMain));
			btnOuterSet = new Button();
			tblOuterMain = new TableLayoutPanel();
			lblOuterPortNo = new Label();
			lblOuter = new Label();
			pnlOuterPortNo = new Panel();
			txtOuterPortNo = new TextBox();
			pnlOuter = new Panel();
			rdoOuterOff = new RadioButton();
			rdoOuterOn = new RadioButton();
			tblOuterMain.SuspendLayout();
			pnlOuterPortNo.SuspendLayout();
			pnlOuter.SuspendLayout();
			SuspendLayout();
			btnOuterSet.BackColor = SystemColors.Control;
			resources.ApplyResources(btnOuterSet, "btnOuterSet");
			btnOuterSet.ForeColor = SystemColors.ControlText;
			btnOuterSet.Name = "btnOuterSet";
			btnOuterSet.UseVisualStyleBackColor = false;
			btnOuterSet.Click += btnOuterSet_Click;
			resources.ApplyResources(tblOuterMain, "tblOuterMain");
			tblOuterMain.Controls.Add(lblOuterPortNo, 0, 1);
			tblOuterMain.Controls.Add(lblOuter, 0, 0);
			tblOuterMain.Controls.Add(pnlOuterPortNo, 1, 1);
			tblOuterMain.Controls.Add(pnlOuter, 1, 0);
			tblOuterMain.Name = "tblOuterMain";
			lblOuterPortNo.AutoEllipsis = true;
			lblOuterPortNo.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			resources.ApplyResources(lblOuterPortNo, "lblOuterPortNo");
			lblOuterPortNo.ForeColor = System.Drawing.Color.White;
			lblOuterPortNo.Name = "lblOuterPortNo";
			lblOuter.AutoEllipsis = true;
			lblOuter.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			resources.ApplyResources(lblOuter, "lblOuter");
			lblOuter.ForeColor = System.Drawing.Color.White;
			lblOuter.Name = "lblOuter";
			pnlOuterPortNo.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			pnlOuterPortNo.Controls.Add(txtOuterPortNo);
			resources.ApplyResources(pnlOuterPortNo, "pnlOuterPortNo");
			pnlOuterPortNo.Name = "pnlOuterPortNo";
			resources.ApplyResources(txtOuterPortNo, "txtOuterPortNo");
			txtOuterPortNo.Name = "txtOuterPortNo";
			pnlOuter.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			pnlOuter.Controls.Add(rdoOuterOff);
			pnlOuter.Controls.Add(rdoOuterOn);
			resources.ApplyResources(pnlOuter, "pnlOuter");
			pnlOuter.Name = "pnlOuter";
			resources.ApplyResources(rdoOuterOff, "rdoOuterOff");
			rdoOuterOff.ForeColor = System.Drawing.Color.Black;
			rdoOuterOff.Name = "rdoOuterOff";
			rdoOuterOff.TabStop = true;
			rdoOuterOff.UseVisualStyleBackColor = true;
			rdoOuterOff.CheckedChanged += rdoOuter_CheckedChanged;
			resources.ApplyResources(rdoOuterOn, "rdoOuterOn");
			rdoOuterOn.Checked = true;
			rdoOuterOn.ForeColor = System.Drawing.Color.Black;
			rdoOuterOn.Name = "rdoOuterOn";
			rdoOuterOn.TabStop = true;
			rdoOuterOn.UseVisualStyleBackColor = true;
			rdoOuterOn.CheckedChanged += rdoOuter_CheckedChanged;
			base.AutoScaleMode = AutoScaleMode.None;
			BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
			base.Controls.Add(tblOuterMain);
			base.Controls.Add(btnOuterSet);
			base.Name = "MiddleItemOuterInterfaceMain";
			resources.ApplyResources(this, "$this");
			base.Load += MiddleItemOuterInterfaceMain_Load;
			tblOuterMain.ResumeLayout(false);
			pnlOuterPortNo.ResumeLayout(false);
			pnlOuterPortNo.PerformLayout();
			pnlOuter.ResumeLayout(false);
			pnlOuter.PerformLayout();
			ResumeLayout(false);
		}
	}
}
