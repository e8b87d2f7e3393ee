/*
 * Edits a tree of folders that hold cameras, and saves it as a whole. On construction it loads the
 * camera list into a lookup and the list box, then rebuilds the tree by asking the database for
 * each folder's children, starting at hierarchy 0. Each tree item carries its model in Tag: a
 * HierarchySettingModel marks a folder and a HierarchyCameraModel marks a camera, and every method
 * tells them apart that way. Editing changes only the tree. Apply renumbers the folders, sends all
 * folders and cameras to SetHierarchyInfo, and announces that folder settings changed. Non-admin
 * users get the editing buttons disabled, and Apply refuses them again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// フォルダ設定（カメラの階層ツリー）。フォルダを作ってカメラを入れ、保存で階層全体を置き換える。
    /// 操作画面のカメラツリーは階層表示のときこの階層（GetHierarchyInfo）を表示する。
    /// </summary>
    public partial class FolderSettingPart : Grid
    {
        /// <summary>
        /// Counts folders at every depth, the same way GetFolderCount does.
        /// </summary>
        private const int MAX_FOLDER_NUM = 1000;
        // T_MHIERARCHY_SETTING.NODE_NAME と同じ長さ（グループ・シーケンスのフォルダは 16）
        private const int MAX_FOLDER_NAME_LENGTH = 16;

        /// <summary>
        /// Keyed by camera ID. It decides which stored cameras can appear in the tree and supplies
        /// their names.
        /// </summary>
        private Dictionary<int, CameraModel> _cameras = new Dictionary<int, CameraModel>();

        public FolderSettingPart()
        {
            InitializeComponent();

            InitializeSetting();

            UserDataModel user = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            // An AdminFlag of 1 is the only value that keeps editing enabled.
            if (user.AdminFlag != 1)
            {
                NewFolderBtn.IsEnabled = false;
                AddCameraBtn.IsEnabled = false;
                DeleteBtn.IsEnabled = false;
                ApplyBtn.IsEnabled = false;
            }
        }

        private void InitializeSetting()
        {
            Collection<CameraModel> cameras = new Collection<CameraModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(ref cameras);
            _cameras.Clear();
            foreach (CameraModel camera in cameras)
            {
                // Assigning through the indexer keeps the last camera when an ID repeats, where
                // Add would throw.
                _cameras[camera.CameraId] = camera;
            }
            CameraListBox.ItemsSource = cameras;

            FolderTreeView.Items.Clear();
            // 0 is the parent of top-level folders, the same parentID that CollectItems writes for
            // the root on save.
            SetFolderTree(0, FolderTreeView.Items);
            SetFolderNum();
        }

        /// <summary>
        /// 指定フォルダ直下のフォルダとカメラを読み、フォルダは再帰して読む
        /// </summary>
        private void SetFolderTree(int hierarchyID, ItemCollection items)
        {
            List<HierarchySettingModel> folders = new List<HierarchySettingModel>();
            List<HierarchyCameraModel> cameras = new List<HierarchyCameraModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetHierarchyInfo(hierarchyID, ref folders, ref cameras);

            foreach (HierarchySettingModel folder in folders)
            {
                // Folders are added before cameras, so within a level folders always come first,
                // whatever the stored order. Each folder costs one more GetHierarchyInfo call.
                TreeViewItem item = CreateFolderItem(folder.NodeName);
                items.Add(item);
                SetFolderTree(folder.HierarchyID, item.Items);
            }
            foreach (HierarchyCameraModel camera in cameras)
            {
                // Cameras missing from the camera list are left out of the tree and are therefore
                // not written back at the next Apply.
                if (_cameras.ContainsKey(camera.CameraID))
                {
                    items.Add(CreateCameraItem(camera.CameraID));
                }
            }
        }

        private TreeViewItem CreateFolderItem(string name)
        {
            // The model is created anew, so the ID and order read from the database are not kept;
            // CollectItems assigns fresh ones on save.
            HierarchySettingModel folder = new HierarchySettingModel();
            folder.NodeName = name;
            return new TreeViewItem { Header = name, Tag = folder, IsExpanded = true };
        }

        private TreeViewItem CreateCameraItem(int cameraID)
        {
            HierarchyCameraModel camera = new HierarchyCameraModel();
            camera.CameraID = cameraID;
            // Callers pass only IDs that are in _cameras; any other ID makes the indexer throw
            // KeyNotFoundException.
            return new TreeViewItem { Header = _cameras[cameraID].CameraName, Tag = camera };
        }

        /// <summary>選択中のフォルダの子（フォルダが選ばれていなければ最上位）</summary>
        private ItemCollection GetTargetItems()
        {
            // When a camera is selected, a new folder goes to the top level, not next to the
            // camera.
            TreeViewItem selected = FolderTreeView.SelectedItem as TreeViewItem;
            if (selected != null && selected.Tag is HierarchySettingModel)
            {
                return selected.Items;
            }
            return FolderTreeView.Items;
        }

        private void NewFolderBtn_Click(object sender, RoutedEventArgs e)
        {
            string name = FolderNameTxt.Text.Trim();
            // The name is trimmed before the length check. Example: a blank name or a 17-character
            // name is ignored, and so is any new folder once 1000 exist.
            if (name.Length == 0 || name.Length > MAX_FOLDER_NAME_LENGTH || GetFolderCount(FolderTreeView.Items) >= MAX_FOLDER_NUM)
            {
                return;
            }
            GetTargetItems().Add(CreateFolderItem(name));
            FolderNameTxt.Text = string.Empty;
            SetFolderNum();
        }

        private void AddCameraBtn_Click(object sender, RoutedEventArgs e)
        {
            CameraModel camera = CameraListBox.SelectedItem as CameraModel;
            TreeViewItem selected = FolderTreeView.SelectedItem as TreeViewItem;
            // カメラはフォルダの中にだけ置き、どのフォルダにも一度だけ入る
            if (camera == null || selected == null || !(selected.Tag is HierarchySettingModel))
            {
                return;
            }
            // Removing the camera everywhere first moves it instead of duplicating it. Adding it
            // to the folder it is already in moves it to the end of that folder.
            RemoveCamera(FolderTreeView.Items, camera.CameraId);
            selected.Items.Add(CreateCameraItem(camera.CameraId));
        }

        private void RemoveCamera(ItemCollection items, int cameraID)
        {
            // Walks backwards so RemoveAt does not shift items still to be visited. Camera items
            // have no children, so recursion in effect descends only into folders.
            for (int i = items.Count - 1; i >= 0; i--)
            {
                TreeViewItem item = (TreeViewItem)items[i];
                HierarchyCameraModel camera = item.Tag as HierarchyCameraModel;
                if (camera != null && camera.CameraID == cameraID)
                {
                    items.RemoveAt(i);
                }
                else
                {
                    RemoveCamera(item.Items, cameraID);
                }
            }
        }

        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            TreeViewItem selected = FolderTreeView.SelectedItem as TreeViewItem;
            if (selected == null)
            {
                return;
            }
            // Removing a folder takes its whole subtree with it, including its cameras.
            ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(selected);
            if (parent != null)
            {
                parent.Items.Remove(selected);
            }
            SetFolderNum();
        }

        private void ApplyBtn_Click(object sender, RoutedEventArgs e)
        {
            UserDataModel user = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            // The admin flag is read again from the database here instead of relying on the
            // buttons disabled at construction.
            if (user.AdminFlag != 1)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            List<HierarchySettingModel> folders = new List<HierarchySettingModel>();
            List<HierarchyCameraModel> cameras = new List<HierarchyCameraModel>();
            // Folder IDs are renumbered from 1 on every save, so a folder's ID can differ from one
            // save to the next.
            int nextID = 1;
            CollectItems(FolderTreeView.Items, 0, folders, cameras, ref nextID);
            ASDBRemoteObjectManager.Instance.ASDB.SetHierarchyInfo(folders, cameras);

            // Raised after the save, so listeners that reload the hierarchy see the new data.
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Folder);
        }

        /// <summary>
        /// フォルダに深さ優先で 1 からの ID を振り、並び順は兄弟の中の順番にする
        /// </summary>
        private void CollectItems(ItemCollection items, int parentID, List<HierarchySettingModel> folders, List<HierarchyCameraModel> cameras, ref int nextID)
        {
            // order counts folders and cameras together, so siblings keep their on-screen
            // sequence.
            int order = 0;
            foreach (TreeViewItem item in items)
            {
                HierarchySettingModel folder = item.Tag as HierarchySettingModel;
                if (folder != null)
                {
                    // Example: top-level folders A, which contains B, and C get IDs 1, 2 and 3.
                    // B's parent is 1. Orders are A 0, C 1 and B 0.
                    folder.HierarchyID = nextID++;
                    folder.ParentID = parentID;
                    folder.ListOfOrder = order++;
                    folders.Add(folder);
                    CollectItems(item.Items, folder.HierarchyID, folders, cameras, ref nextID);
                }
                else
                {
                    // Any item that is not a folder is taken to be a camera; the cast throws if
                    // Tag holds anything else.
                    HierarchyCameraModel camera = (HierarchyCameraModel)item.Tag;
                    // A camera at the top level would get HierarchyID 0. AddCameraBtn only places
                    // cameras inside folders.
                    camera.HierarchyID = parentID;
                    camera.ListOfOrder = order++;
                    cameras.Add(camera);
                }
            }
        }

        private int GetFolderCount(ItemCollection items)
        {
            int count = 0;
            foreach (TreeViewItem item in items)
            {
                if (item.Tag is HierarchySettingModel)
                {
                    // A folder counts itself plus every folder below it; cameras count zero.
                    count += 1 + GetFolderCount(item.Items);
                }
            }
            return count;
        }

        private void SetFolderNum()
        {
            FolderNumTxt.Text = GetFolderCount(FolderTreeView.Items).ToString() + "/" + MAX_FOLDER_NUM.ToString();
        }
    }
}
