/*
 * Builds a windowable live tab whose behaviour is delegated to its LiveTabItemContent element. The
 * constructor points every notification delegate of the base class at the matching
 * LiveTabItemContent method, then creates and initializes the live IP content for the given tab
 * id.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems
{
	/// <summary>
	/// LiveTabItem.xaml の相互作用ロジック
	/// </summary>
	public partial class LiveTabItem : AsmTabItem
	{
		/// <summary>
		/// This single static list instance is shared by every LiveTabItem, so a change made
		/// through one tab's SettingsTypeList affects all of them.
		/// </summary>
		private static readonly List<SettingsType> SETTINGS_LIST = new List<SettingsType>() { SettingsType.System, SettingsType.Device, SettingsType.Group, SettingsType.Sequence, SettingsType.User, SettingsType.RebootChild };

		public LiveTabItem(int tabId = -1) : base(SETTINGS_LIST, true)
		{
			// LiveTabItemContent is created here, so every later line depends on this call coming
			// first.
			this.InitializeComponent();
			TabDragStarted = new DelegateDragStarted(LiveTabItemContent.ItemTabDragStarted);
			TabDragCompleted = new DelegateDragCompleted(LiveTabItemContent.ItemTabDragCompleted);
			ParentMoving = new DelegateParentMoving(LiveTabItemContent.ItemParentMoving);
			ParentSizing = new DelegateParentSizing(LiveTabItemContent.ItemParentSizing);
			ParentScaling = new DelegateParentScaling(LiveTabItemContent.ItemParentScaling);
			ParentClosing = new DelegateParentClosing(LiveTabItemContent.ItemParentClosing);
			TabClosing = new DelegateTabClosing(LiveTabItemContent.ItemTabClosing);
			SettingsChanged = new DelegateSettingsChanged(LiveTabItemContent.ItemSettingsChanged);
			// Selection and deselection both go to one handler, ItemTabSelectedChange.
			Selector.AddSelectedHandler(this, LiveTabItemContent.ItemTabSelectedChange);
			Selector.AddUnselectedHandler(this, LiveTabItemContent.ItemTabSelectedChange);

			// The tab id, -1 by default, goes to CreateLiveIP, which runs before
			// LiveTabInitialize.
			LiveTabItemContent.CreateLiveIP(OperationContent.TabNameType.LIVE, false, tabId);
			LiveTabItemContent.LiveTabInitialize(false);
		}
	}

}
