/*
 * Declares the controls and lookup tables of a settings page for display options: time/date and
 * camera-title positions, the line colour on the multi-screen, and a set of multi-screen patterns.
 * Each pattern has an enable check box, a label and one combo box per tile, named by pattern and
 * camera number. The two dictionaries are keyed by values of the DispScreen type from the
 * DataFileHd600v10x namespace. They let code reach a pattern's check box and combo boxes through
 * one key instead of by field name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO.DataFileHd600v10x;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using DispScreen_HD6V10 = Lorvolin.Bus.AdminConsole.AcFileIO.DataFileHd600v10x.DispScreen;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600 {
	/// <summary>表示設定画面</summary>
	public partial class PageRecDispCommon : CommonPageSetup {
		/// <summary>
		/// Maps each pattern key to the check box that turns that pattern on or off; a pattern with
		/// no entry has no check box reachable by key.
		/// </summary>
		private Dictionary< DispScreen_HD6V10, CheckBox > m_chkboxHash;
		/// <summary>
		/// Maps each pattern key to its combo boxes as one array, so a pattern can be walked tile
		/// by tile without naming its fields.
		/// </summary>
		private Dictionary< DispScreen_HD6V10, ComboBoxExt[] > m_combHash;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelTimeDateDisplayPosition;
		/// <summary>
		/// Combo box for where the time and date appear on screen; its label is the field just
		/// above.
		/// </summary>
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboTimeDateDisplayPosition;
		private System.Windows.Forms.Label labelCameraTitleDisplayPosition;
		/// <summary>
		/// Combo box for where camera titles appear on screen.
		/// </summary>
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboCameraTitleDisplayPosition;
		private System.Windows.Forms.Label labelLineColorOnTheMultiScreen;
		/// <summary>
		/// Combo box for the colour of the lines on the multi-screen.
		/// </summary>
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboLineColorOnTheMultiScreen;
		private System.Windows.Forms.Label labelMultiScreenSetup;
		private System.Windows.Forms.Label labelUse;
		private Label labelPatternCameraSetup;
		private Label label6;
		/// <summary>
		/// In each pattern group, the check box and label come first and the combo boxes follow,
		/// but they are not always declared next to each other, so find a pattern's controls by
		/// name, not by position.
		/// </summary>
		private CheckBox chkBox4ScreenA;
		/// <summary>
		/// In the 4ScreenA to 4ScreenD groups, camera numbers run across the groups and do not
		/// restart: A holds 1 to 4, B 5 to 8, C 9 to 12 and D 13 to 16.
		/// </summary>
		private ComboBoxExt combo4ScreenACam1;
		private ComboBoxExt combo4ScreenACam3;
		private Panel panel5;
		private ComboBoxExt combo4ScreenACam4;
		private ComboBoxExt combo4ScreenACam2;
		private Panel panel8;
		private CheckBox chkBox4ScreenB;
		private ComboBoxExt combo4ScreenBCam8;
		private ComboBoxExt combo4ScreenBCam7;
		private Label label7;
		private ComboBoxExt combo4ScreenBCam6;
		private ComboBoxExt combo4ScreenBCam5;
		private Panel panel13;
		private CheckBox chkBox4ScreenC;
		private ComboBoxExt combo4ScreenCCam12;
		private ComboBoxExt combo4ScreenCCam11;
		private Label label8;
		private ComboBoxExt combo4ScreenCCam10;
		private ComboBoxExt combo4ScreenCCam9;
		private Panel panel18;
		private CheckBox chkBox4ScreenD;
		private ComboBoxExt combo4ScreenDCam16;
		private ComboBoxExt combo4ScreenDCam15;
		private Label label9;
		private ComboBoxExt combo4ScreenDCam14;
		private ComboBoxExt combo4ScreenDCam13;
		private Panel panelWhole;
		private Panel panel24;
		private CheckBox chkBox4ScreenWD;
		/// <summary>
		/// Each pattern declares as many combo boxes as its screen count. 4ScreenWD has 4,
		/// 7ScreenWD 7, 8Screen 8, 9ScreenA and 9ScreenWD 9, 12ScreenWDA 12 and 16Screen 16.
		/// </summary>
		private ComboBoxExt combo4ScreenWDCam3;
		private Label label10;
		private ComboBoxExt combo4ScreenWDCam2;
		private ComboBoxExt combo4ScreenWDCam1;
		private Panel panel29;
		private CheckBox chkBox7ScreenWD;
		private Label label11;
		private ComboBoxExt combo4ScreenWDCam4;
		private Panel panel44;
		private Panel panel49;
		private CheckBox chkBox9ScreenWD;
		private Label label15;
		private CheckBox chkBox9ScreenB;
		private Label label14;
		/// <summary>
		/// 9ScreenB reaches its 9 combo boxes with Cam10 to Cam16 plus CamOff1 and CamOff2.
		/// </summary>
		private ComboBoxExt combo9ScreenBCam10;
		private Panel panel39;
		private CheckBox chkBox9ScreenA;
		private Label label13;
		private Panel panel34;
		private CheckBox chkBox8Screen;
		private Label label12;
		private ComboBoxExt combo8ScreenCam1;
		private Panel panel64;
		private CheckBox chkBox16Screen;
		private Label label18;
		private ComboBoxExt combo16ScreenCam3;
		private Panel panel59;
		private CheckBox chkBox12ScreenWDB;
		private Label label17;
		private Panel panel54;
		private CheckBox chkBox12ScreenWDA;
		private Label label16;
		private ComboBoxExt combo16ScreenCam4;
		private ComboBoxExt combo16ScreenCam14;
		private ComboBoxExt combo16ScreenCam16;
		private ComboBoxExt combo16ScreenCam10;
		private ComboBoxExt combo16ScreenCam12;
		private ComboBoxExt combo16ScreenCam6;
		private ComboBoxExt combo16ScreenCam8;
		private ComboBoxExt combo16ScreenCam2;
		private ComboBoxExt combo16ScreenCam13;
		private ComboBoxExt combo16ScreenCam15;
		private ComboBoxExt combo16ScreenCam9;
		private ComboBoxExt combo16ScreenCam11;
		private ComboBoxExt combo16ScreenCam5;
		private ComboBoxExt combo16ScreenCam7;
		private ComboBoxExt combo16ScreenCam1;
		private ComboBoxExt combo12ScreenWDBCam13;
		private ComboBoxExt combo12ScreenWDBCam15;
		/// <summary>
		/// 12ScreenWDB reaches its 12 combo boxes with Cam13 to Cam16 plus CamOff1 to CamOff8.
		/// </summary>
		private ComboBoxExt combo12ScreenWDBCamOff6;
		private ComboBoxExt combo12ScreenWDBCamOff3;
		private ComboBoxExt combo12ScreenWDBCamOff8;
		private ComboBoxExt combo12ScreenWDBCamOff1;
		private ComboBoxExt combo12ScreenWDBCamOff2;
		private ComboBoxExt combo12ScreenWDBCamOff7;
		private ComboBoxExt combo12ScreenWDBCamOff4;
		private ComboBoxExt combo12ScreenWDBCamOff5;
		private ComboBoxExt combo12ScreenWDBCam14;
		private ComboBoxExt combo12ScreenWDBCam16;
		private ComboBoxExt combo12ScreenWDACam1;
		private ComboBoxExt combo12ScreenWDACam3;
		private ComboBoxExt combo12ScreenWDACam4;
		private ComboBoxExt combo12ScreenWDACam10;
		private ComboBoxExt combo12ScreenWDACam2;
		private ComboBoxExt combo12ScreenWDACam7;
		private ComboBoxExt combo12ScreenWDACam9;
		private ComboBoxExt combo12ScreenWDACam12;
		private ComboBoxExt combo12ScreenWDACam8;
		private ComboBoxExt combo12ScreenWDACam5;
		private ComboBoxExt combo12ScreenWDACam11;
		private ComboBoxExt combo12ScreenWDACam6;
		private ComboBoxExt combo9ScreenWDCam1;
		private ComboBoxExt combo9ScreenWDCam2;
		private ComboBoxExt combo9ScreenWDCam3;
		private ComboBoxExt combo9ScreenWDCam6;
		private ComboBoxExt combo9ScreenWDCam7;
		private ComboBoxExt combo9ScreenWDCam5;
		private ComboBoxExt combo9ScreenWDCam4;
		private ComboBoxExt combo9ScreenWDCam9;
		private ComboBoxExt combo9ScreenWDCam8;
		private ComboBoxExt combo9ScreenBCamOff2;
		private ComboBoxExt combo9ScreenBCam15;
		private ComboBoxExt combo9ScreenBCam12;
		private ComboBoxExt combo9ScreenBCamOff1;
		private ComboBoxExt combo9ScreenBCam14;
		private ComboBoxExt combo9ScreenBCam11;
		private ComboBoxExt combo9ScreenBCam16;
		private ComboBoxExt combo9ScreenBCam13;
		private ComboBoxExt combo9ScreenACam9;
		private ComboBoxExt combo9ScreenACam1;
		private ComboBoxExt combo9ScreenACam6;
		private ComboBoxExt combo9ScreenACam4;
		private ComboBoxExt combo9ScreenACam3;
		private ComboBoxExt combo9ScreenACam7;
		private ComboBoxExt combo9ScreenACam8;
		private ComboBoxExt combo9ScreenACam2;
		private ComboBoxExt combo9ScreenACam5;
		/// <summary>
		/// The 7ScreenWD combo boxes (Cam1 to Cam7) are split into two declaration runs, with the
		/// 8Screen fields between them.
		/// </summary>
		private ComboBoxExt combo7ScreenWDCam7;
		private ComboBoxExt combo7ScreenWDCam6;
		private ComboBoxExt combo7ScreenWDCam5;
		private ComboBoxExt combo8ScreenCam6;
		private ComboBoxExt combo8ScreenCam2;
		private ComboBoxExt combo8ScreenCam3;
		private ComboBoxExt combo8ScreenCam4;
		private ComboBoxExt combo8ScreenCam8;
		private ComboBoxExt combo8ScreenCam5;
		private ComboBoxExt combo8ScreenCam7;
		private ComboBoxExt combo7ScreenWDCam1;
		private ComboBoxExt combo7ScreenWDCam3;
		private ComboBoxExt combo7ScreenWDCam2;
		private ComboBoxExt combo7ScreenWDCam4;
	}
}
