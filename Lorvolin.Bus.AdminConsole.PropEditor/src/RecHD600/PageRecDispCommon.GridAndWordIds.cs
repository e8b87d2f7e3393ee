/*
 * Adds nested enums that hold grid dimensions for two layouts and numeric word IDs for labels on
 * this page.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	public partial class PageRecDispCommon : CommonPageSetup
	{
		protected enum NumDefines1seq
		{
			Dummy,
			/// <summary>
			/// Eight rows times two columns gives 16, matching NumOfPage.
			/// </summary>
			RowNum = 8,
			ColumnNum = 2,
			NumOfPage = 16
		}

		protected enum NumDefines4seq
		{
			Dummy,
			RowNum = 4,
			ColumnNum = 4,
			NumOfPage = 16
		}

		protected enum WordIds
		{
			Dummy,
			LabelTimeDateDisplayPosition = 2254000,
			LabelCameraTitleDisplayPosition = 2254050,
			LabelLineColorOnTheMultiScreen = 2254100,
			LabelMultiScreenSetup = 2254150,
			/// <summary>
			/// With no explicit value, each member takes the previous one plus one, so this is
			/// 2254151 and the next is 2254152.
			/// </summary>
			LabelUse,
			LabelPatternCameraSetup
		}
	}
}
