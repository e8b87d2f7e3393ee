/*
 * A WPF grid that fills its PTZ preset combo box with the numbers 1 to 64 when it is built.
 * SetActionCamTree rebuilds the tree of cameras and alarm devices through TreeViewItemAssistant,
 * wiring in the caller's mouse handlers. It then reselects the node whose CameraID equals the
 * given target ID and shows that node in the action-target label.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// PTZPresetPart.xaml の相互作用ロジック
    /// </summary>
    public partial class PTZPresetPart : Grid
    {
        /// <summary>
        /// Assigned through the out parameter in SetActionCamTree, and null until that method first
        /// runs.
        /// </summary>
        List<TreeViewItemViewModel> _treeViewEquipment;

        public PTZPresetPart()
        {
            // The named controls, including cboPTZPresetNo, exist only after InitializeComponent,
            // so InitializeSetting must run after it.
            this.InitializeComponent();
            InitializeSetting();
        }

        public void SetActionCamTree(MouseButtonEventHandler mouseLeftButtonDown, MouseButtonEventHandler mouseLeftButtonUp, int actTgtID)
        {
            // Clears the old nodes so each call rebuilds the tree instead of appending to it.
            this.tvwActionCamTree.Items.Clear();

            List<DBEquipmentType> eTypeList = new List<DBEquipmentType>();
            Dictionary<DBEquipmentType, bool> dispEqDic = new Dictionary<DBEquipmentType, bool>();
            Dictionary<DBEquipmentType, string> sortKeyDic = new Dictionary<DBEquipmentType, string>();

            eTypeList.Add(DBEquipmentType.Camera);
            eTypeList.Add(DBEquipmentType.AlarmDevice);
            eTypeList.Add(DBEquipmentType.AlarmDevice8);
            eTypeList.Add(DBEquipmentType.AlarmDevice32);

            var smallFont = ResourceAssistant.GetSmallFontSize();
            var middleFont = ResourceAssistant.GetMiddleFontSize();
            TreeViewItemAssistant.SetDeviceTreeViewItems(this.tvwActionCamTree.Items, out _treeViewEquipment, eTypeList, false, smallFont, mouseLeftButtonDown, mouseLeftButtonUp, dispEqDic, sortKeyDic);

            // A target ID of 0 skips the search, so no node is selected and the label stays as it
            // was.
            if (actTgtID != 0)
            {
                DeviceTreeViewItem selectEquipment = null;

                //選択状態を復元する
                foreach (DeviceTreeViewItem camGroup in this.tvwActionCamTree.Items)
                {
                    // This break leaves only the inner loop, so the group's own ID check still
                    // runs. Later groups are still scanned, and a later match replaces
                    // selectEquipment.
                    foreach (DeviceTreeViewItem cam in camGroup.Items)
                    {
                        if (actTgtID == cam.CameraID)
                        {
                            //カメラを選択状態にする
                            cam.IsSelected = true;
                            selectEquipment = cam;
                            camGroup.IsExpanded = true;
                            break;
                        }
                    }
                    if (actTgtID == camGroup.CameraID)
                    {
                        //カメラグループを選択状態にする
                        camGroup.IsSelected = true;
                        selectEquipment = camGroup;
                        break;
                    }
                }

                if(selectEquipment != null)
                {
                    //選択状態が生成できた場合
                    this.lblActionTargetIP.Text = selectEquipment.Title;
                    // Tag keeps the numeric ID beside the displayed title. For example, target 5
                    // matching a child shows that child's title and sets Tag to 5.
                    this.lblActionTargetIP.Tag = selectEquipment.CameraID;
                }
            }
        }

        private void InitializeSetting()
        {
            // Adds the preset numbers 1 through 64 inclusive as int items.
            for (int i = 1; i <= 64; i++)
            {
                cboPTZPresetNo.Items.Add(i);
            }
        }
    }
}
