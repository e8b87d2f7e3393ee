/*
 * A small user control that shows the device model and version strings from MainApp.DevInfo in two
 * labels. The designer text is replaced in the Load handler, so the values are read when the
 * control first loads, not when it is constructed.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
	//**************************************************************************************
	///	<summary>モデル情報コントロール</summary>
	//**************************************************************************************
	public partial class DisplayModelVer : UserControl
	{
		//-----------------------------------------------------------------------------------
		//【機能】コンストラクタ
		//【引数】なし
		//-----------------------------------------------------------------------------------
		public DisplayModelVer()
		{
			// The labels must exist before DisplayModelVer_Load writes to them.
			InitializeComponent();
		}

		//-----------------------------------------------------------------------------------
		//【機能】初期表示処理
		//【引数】None
		//-----------------------------------------------------------------------------------
		private void DisplayModelVer_Load(object sender, EventArgs e)
		{
			// Load runs once, so later changes to MainApp.DevInfo are not shown until a new
			// control is created.
			labelModel.Text = MainApp.DevInfo.ModelString;
			labelVersion.Text = MainApp.DevInfo.VersionString;
		}
	}
}
