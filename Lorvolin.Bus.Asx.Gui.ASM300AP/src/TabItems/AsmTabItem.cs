/*
 * A base tab item that forwards window and tab notifications to its content. Subclasses fill the
 * protected delegate fields, and the owner calls the Exec methods. Each Exec method logs the
 * concrete type name at DEBUG level, then invokes its delegate if one is set. SettingsTypeList and
 * IsWindowable are fixed by the constructor, and the Selected and Unselected events wrap the
 * Selector routed events raised on this item.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems
{
	public class AsmTabItem : TabItem
	{
		/// <summary>
		/// Tab numbers of the operation content (OperationContent.TabId). Only the operation tab has
		/// one fixed number; the live tabs take 1-4.
		/// </summary>
		public enum TopHeaTab
		{
			/// <summary>運用タブ（LIVE_IP のモニタ画面）: OperationContent.TAB_GRPID_OPE</summary>
			LIVEIP = 0,
		}

		/// <summary>
		/// One delegate type per notification; only the drag delegates receive the tab's current
		/// IsSelected value.
		/// </summary>
		protected delegate void DelegateDragStarted(bool isSelected);
		protected delegate void DelegateDragCompleted(bool isSelected);
		protected delegate void DelegateParentMoving();
		protected delegate void DelegateParentSizing();
		protected delegate void DelegateParentScaling(double scale);
		protected delegate void DelegateParentClosing();
		protected delegate void DelegateTabClosing();
		protected delegate void DelegateSettingsChanged(SettingsType type);

		/// <summary>
		/// These stay null until a subclass assigns them, and every Exec method skips a null
		/// delegate.
		/// </summary>
		protected DelegateDragStarted TabDragStarted;
		protected DelegateDragCompleted TabDragCompleted;
		protected DelegateParentMoving ParentMoving;
		protected DelegateParentSizing ParentSizing;
		protected DelegateParentScaling ParentScaling;
		protected DelegateParentClosing ParentClosing;
		protected DelegateTabClosing TabClosing;
		protected DelegateSettingsChanged SettingsChanged;

		/// <summary>
		/// The setter is private, so the list reference is set only in the constructor, but the
		/// list itself can still be changed through this property.
		/// </summary>
		public List<SettingsType> SettingsTypeList { get; private set; }
		public bool IsWindowable { get; private set; }

		/// <summary>
		/// The tab's selection change (Selector.Selected / Unselected, raised on this item), which
		/// the tabs subscribe to.
		/// </summary>
		public event System.Windows.RoutedEventHandler Selected
		{
			// Handlers attach to this element with AddHandler, so they fire for selection changes
			// routed through this tab item.
			add { AddHandler(System.Windows.Controls.Primitives.Selector.SelectedEvent, value); }
			remove { RemoveHandler(System.Windows.Controls.Primitives.Selector.SelectedEvent, value); }
		}

		public event System.Windows.RoutedEventHandler Unselected
		{
			add { AddHandler(System.Windows.Controls.Primitives.Selector.UnselectedEvent, value); }
			remove { RemoveHandler(System.Windows.Controls.Primitives.Selector.UnselectedEvent, value); }
		}
		
		public AsmTabItem(List<SettingsType> settingsTypeList, bool isWindowable)
		{
			this.SettingsTypeList = settingsTypeList;
			this.IsWindowable = isWindowable;
		}

		public void ExecDragStarted()
		{
			APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, this.GetType().ToString());

			if (TabDragStarted != null)
			{
				// IsSelected is read at the moment of the call, not when the drag began.
				TabDragStarted(IsSelected);
			}
		}

		public void ExecDragCompleted()
		{
			APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, this.GetType().ToString());
			if (TabDragCompleted != null)
			{
				TabDragCompleted(IsSelected);
			}
		}

		public void ExecParentMoving()
		{
			APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, this.GetType().ToString());
			if (ParentMoving != null)
			{
				ParentMoving();
			}
		}

		public void ExecParentSizing()
		{
			APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, this.GetType().ToString());
			if (ParentSizing != null)
			{
				ParentSizing();
			}
		}

		public void ExecParentScaling(double scale)
		{
			APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, this.GetType().ToString());
			if (ParentScaling != null)
			{
				// The scale is passed through unchanged.
				ParentScaling(scale);
			}
		}

		public void ExecParentClosing()
		{
			APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, this.GetType().ToString());
			if (ParentClosing != null)
			{
				ParentClosing();
			}
		}

		public void ExecTabClosing()
		{
			APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, this.GetType().ToString());
			if (TabClosing != null)
			{
				TabClosing();
			}
		}

		public void ExecSettingsChaged(SettingsType type)
		{
			APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, this.GetType().ToString());
			if (SettingsChanged != null)
			{
				// Forwards the settings category that changed.
				SettingsChanged(type);
			}
		}
	}
}
