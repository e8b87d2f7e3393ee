/*
 * Builds the operation monitor tab. The constructor passes eleven settings types and true to the
 * AsmTabItem base, loads the XAML layout, and binds each base-class drag, parent-window, close and
 * settings-change hook to the matching handler on OperationTabItemContent. Unlike the map, search
 * and settings tabs, it then starts work during construction: it calls CreateLiveIP and starts the
 * content's status and log timers. On the CP lineup it also replaces the header text.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems
{
    /// <summary>
    /// 操作モニタータブ
    /// </summary>
    public partial class OperationTabItem : AsmTabItem
    {
        #region 定数

        /// <summary>グループID</summary>
        private const int TAB_GRPID = 0;

        /// <summary>タブ名称</summary>
        private const string TAB_NAME = "操作モニター";

        #endregion

        /// <summary>
        /// Shared by all instances and handed as one list object to the base constructor.
        /// </summary>
        static readonly List<SettingsType> SETTINGS_LIST = new List<SettingsType>() {
            SettingsType.System,
            SettingsType.Device,
            SettingsType.Group,
            SettingsType.Sequence,
            SettingsType.Folder,
            SettingsType.User,
            SettingsType.RebootChild,
            SettingsType.Controller,
            SettingsType.Pos,
            SettingsType.TerminateChild,
            SettingsType.Decoder
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperationTabItem() : base(SETTINGS_LIST, true)
        {
            // Creates OperationTabItemContent and TabHeaderText, which every later line uses.
            this.InitializeComponent();

            //-----------------------------------------------------
            // 本レイアウトの各種メソッドをAsmTabItemに登録する
            //-----------------------------------------------------
            this.TabDragStarted = new DelegateDragStarted(this.OperationTabItemContent.ItemTabDragStarted);
            this.TabDragCompleted = new DelegateDragCompleted(this.OperationTabItemContent.ItemTabDragCompleted);
            this.ParentMoving = new DelegateParentMoving(this.OperationTabItemContent.ItemParentMoving);
            this.ParentSizing = new DelegateParentSizing(this.OperationTabItemContent.ItemParentSizing);
            this.ParentScaling = new DelegateParentScaling(this.OperationTabItemContent.ItemParentScaling);
            this.ParentClosing = new DelegateParentClosing(this.OperationTabItemContent.ItemParentClosing);
            this.TabClosing = new DelegateTabClosing(this.OperationTabItemContent.ItemTabClosing);
            this.SettingsChanged = new DelegateSettingsChanged(this.OperationTabItemContent.ItemSettingsChanged);
            this.Selected += new System.Windows.RoutedEventHandler(this.OperationTabItemContent.ItemTabSelectedChange);
            this.Unselected += new System.Windows.RoutedEventHandler(this.OperationTabItemContent.ItemTabSelectedChange);

            // タブ初期化
            OperationTabItemContent.CreateLiveIP(OperationContent.TabNameType.OPE, false, -1);
            // Both timers start when the tab is constructed, not when it is first selected.
            OperationTabItemContent.StatusTimer.Start();
            OperationTabItemContent.LogTimer.Start();

            // On any other lineup the header keeps the text set in the XAML.
            if (ConstantManager.Lineup == ConstantManager.LineupModel.CP)
            {
                this.TabHeaderText.Text = Properties.Resources.TAB_LIVE_0001;
            }
        }
    }
}
