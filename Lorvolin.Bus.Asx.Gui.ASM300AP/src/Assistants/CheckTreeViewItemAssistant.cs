/*
 * Builds the contents of WPF check tree views for devices and cameras, camera groups, sequences
 * and maps, and filters them by the logged-on user's permissions, licence options and screen
 * limits. Each public Set...TreeViewItems method creates the out list of top-level view models,
 * reads data from the ASDB remote object and fills the given ItemCollection, either directly or
 * through recursive builders that walk the folder hierarchy from node 0. Every item goes through
 * GetBinding, which copies its ids into a new CheckTreeViewItemViewModel, subscribes the check
 * handler and binds both with SetBinding. SearchCheckTreeViewItem then works on those view models
 * alone. Some filters write into the shared models: CheckEnableGroup blanks camera slots and the
 * sequence builders replace group lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.VisualBasic;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// Class that Assistant which sets the check tree view.
    /// </summary>
    public static class CheckTreeViewItemAssistant
    {
        /// <summary>
        /// Reset check tree view.
        /// </summary>
        /// <param name="targetTreeViewItems">Target collection</param>
        /// <param name="bindingSouceList">ViewModel association with title</param>
        /// <param name="targetEquipmentTypeList">Equipment type list</param>
        /// <param name="isHierarchy">True:Hierarchy/False:None</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="itemMouseDown">Event handler of mouse left button down</param>
        public static void SetDeviceTreeViewItems(
            ItemCollection targetTreeViewItems,
            out List<CheckTreeViewItemViewModel> bindingSouceList,
            List<DBEquipmentType> targetEquipmentTypeList,
            bool isHierarchy,
            double fontSize,
            RoutedEventHandler checkChanged,
            MouseButtonEventHandler itemMouseDown = null,
            bool isAllDevices = false)
        {
            // The out list is created before anything else, so callers get an empty list rather
            // than null when the equipment or hierarchy read returns nothing.
            bindingSouceList = new List<CheckTreeViewItemViewModel>();

            // Without hierarchy, each permitted device becomes a top-level node with its cameras
            // nested under it where its type allows. With hierarchy, folders are walked
            // recursively from node 0 and cameras are placed directly inside their folders.
            if (!isHierarchy)
            {
                SetCheckTreeViewItem(targetTreeViewItems, bindingSouceList, targetEquipmentTypeList, fontSize, checkChanged, itemMouseDown, isAllDevices);
                return;
            }

            // This throwaway root view model collects the top-level view models, which the
            // recursive builder adds to its Children and points to through their ParentItem.
            var viewModel = new CheckTreeViewItemViewModel();
            SetHierarchyTreeViewItem(0, targetTreeViewItems, viewModel, targetEquipmentTypeList, fontSize, checkChanged, itemMouseDown, isAllDevices);

            // Each top-level view model is detached from the throwaway root by clearing
            // ParentItem, so top-level entries have no parent, as in the flat layout, and is then
            // moved into the out list.
            foreach (var vm in viewModel.Children)
            {
                vm.ParentItem = null;
                bindingSouceList.Add(vm);
            }

            // Clearing the root's Children drops its references to the moved view models; the root
            // itself is not kept anywhere.
            viewModel.Children.Clear();
        }

        /// <summary>
        /// Reset the group tree view.
        /// </summary>
        /// <param name="items">Target collection</param>
        /// <param name="bindingSouceList">ViewModel association with title</param>
        /// <param name="maxScreenCount">Upper limit number of screen</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="isRecorderContains">True:Recorder device also displayed</param>
        /// <param name="isAllGroups">True:Also display groups that do not have permission</param>
        /// <param name="itemMouseDown">Event handler of mouse left button down</param>
        public static void SetGroupTreeViewItems(
            ItemCollection items,
            out List<CheckTreeViewItemViewModel> bindingSouceList,
            int maxScreenCount,
            double fontSize,
            RoutedEventHandler checkChanged,
            bool isRecorderContains = true,
            bool isAllGroups = false,
            MouseButtonEventHandler itemMouseDown = null)
        {
            // The group list and the full group hierarchy listing are read once here and handed
            // down the recursion, so every nested call matches against the same group objects.
            // Hgroups is used only for its count.
            bindingSouceList = new List<CheckTreeViewItemViewModel>();
            Collection<CameraGroupModel> groups = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref groups);
            List<HierarchyGroupModel> Hgroups = new List<HierarchyGroupModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetAllGroupHierarchyInfo(ref Hgroups);

            // null means no group restriction. It stays null for administrators, when isAllGroups
            // is set, when the user list cannot be read, or when the user has AllGroupEnabledFlag
            // set.
            Collection<int> allowedGroups = null;

            // 权限
            UserDataModel userInfo = null;
            // The current user's record is read with the logged-on UserSeq. An AdminFlag of 1
            // skips every group restriction below.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (userInfo.AdminFlag != 1 && !isAllGroups)
            {
                Collection<UserSettingDataModel> users = null;
                // A return value of 0 is treated as a successful read. On any other value no
                // restriction list is built, and only camera permissions and CheckEnableGroup
                // limit the tree.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0)
                {
                    // The logged-on user's settings row is picked by UserSeq. First throws
                    // InvalidOperationException when no row matches.
                    var user = users.Where(data => data.UserSeq == userInfo.UserSeq).First();
                    if (!user.AllGroupEnabledFlag)
                    {
                        // GroupPartInfo holds the GroupSeq values this user may see; the builders
                        // test each group's GroupSeq against it.
                        allowedGroups = user.GroupPartInfo;
                    }
                }
            }

            // The recursion starts at hierarchy node 0 with a null parent view model, so top-level
            // entries get ParentItem null and are added straight into bindingSouceList.
            // Hgroups.Count decides whether a flat list is built instead of folders.
            SetGroupHierarchyTreeViewItem(0, items, null, bindingSouceList, maxScreenCount, fontSize, checkChanged, itemMouseDown, groups, isRecorderContains, isAllGroups, Hgroups.Count, allowedGroups);
        }

        /// <summary>
        /// Reset the sequence tree view.
        /// </summary>
        /// <param name="items">Target collection</param>
        /// <param name="bindingSouceList">ViewModel association with title</param>
        /// <param name="maxScreenCount">Upper limit number of screen</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="isRecorderContains">True:Recorder device also displayed</param>
        /// <param name="isAllSeqs">True:Also display sequences that do not have permission</param>
        /// <param name="itemMouseDown">Event handler of mouse left button down</param>
        public static void SetSequenceTreeViewItems(
            ItemCollection items,
            out List<CheckTreeViewItemViewModel> bindingSouceList,
            int maxScreenCount,
            double fontSize,
            RoutedEventHandler checkChanged,
            bool isRecorderContains,
            bool isAllSeqs = false,
            MouseButtonEventHandler itemMouseDown = null)
        {
            // Same permission lookup as the group tree, but two lists come out of it:
            // allowedGroups filters the camera groups inside each sequence, and allowedSequences
            // filters the sequences themselves. Each stays null when unrestricted.
            bindingSouceList = new List<CheckTreeViewItemViewModel>();
            Collection<SequenceListModel> seqs = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetSequenceList(ref seqs);
            List<HierarchySequenceModel> Hseqs = new List<HierarchySequenceModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetAllSequenceHierarchyInfo(ref Hseqs);

            Collection<int> allowedGroups = null;
            Collection<int> allowedSequences = null;
            // 权限
            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (userInfo.AdminFlag != 1 && !isAllSeqs)
            {
                Collection<UserSettingDataModel> users = null;
                if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0)
                {
                    var user = users.Where(data => data.UserSeq == userInfo.UserSeq).First();
                    if (!user.AllGroupEnabledFlag)
                    {
                        allowedGroups = user.GroupPartInfo;
                    }

                    // The group flag and the sequence flag are independent, so a user can be
                    // limited on sequences while seeing every group, or the other way round.
                    if (!user.AllSequenceEnabledFlag)
                    {
                        allowedSequences = user.SequencePartInfo;
                    }
                }
            }

            // Hseqs.Count plays the same role as the group count. When no sequence is placed in
            // any folder and node 0 has no sub-folders, all sequences are listed flat.
            SetSequenceHierarchyTreeViewItem(0, items, null, bindingSouceList, maxScreenCount, fontSize, checkChanged, itemMouseDown, seqs, isRecorderContains, isAllSeqs, Hseqs.Count, allowedGroups, allowedSequences);
        }

        /// <summary>
        /// Reset the map tree view.
        /// </summary>
        /// <param name="items">Target collection</param>
        /// <param name="bindingSouceList">ViewModel association with title</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="isRecorderContains">True:Recorder device also displayed</param>
        /// <param name="itemMouseDown">Event handler of mouse left button down</param>
        public static void SetMapTreeViewItems(
            ItemCollection items,
            out List<CheckTreeViewItemViewModel> bindingSouceList,
            double fontSize,
            RoutedEventHandler checkChanged,
            bool isRecorderContains = true,
            MouseButtonEventHandler itemMouseDown = null,
            bool isCamRequired = true,
            bool isAllMaps = false)
        {
            // Maps have no hierarchy. Each map that passes becomes a top-level node, and its view
            // model goes straight into bindingSouceList.
            bindingSouceList = new List<CheckTreeViewItemViewModel>();
            // null means every map is allowed. MapPartInfo is used only when the user lacks
            // AllMapEnabledFlag and isAllMaps is false.
            Collection<int> allowedMaps = null;

            // 权限
            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (userInfo.AdminFlag != 1 && !isAllMaps)
            {
                Collection<UserSettingDataModel> users = null;
                if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0)
                {
                    var user = users.Where(data => data.UserSeq == userInfo.UserSeq).First();
                    if (!user.AllMapEnabledFlag)
                    {
                        allowedMaps = user.MapPartInfo;
                    }
                }
            }

            // 显示
            Collection<MapMonitorInfoModel> maps = new Collection<MapMonitorInfoModel>();
            // GetMapList receives a new collection by ref; the null test below covers the call
            // replacing it with null.
            ASDBRemoteObjectManager.Instance.ASDB.GetMapList(ref maps);

            if (maps != null)
            {
                foreach (MapMonitorInfoModel mapData in maps)
                {
                    // With isAllMaps every map is shown, with no permission, licence or camera
                    // test.
                    if (!isAllMaps)
                    {
                        if (allowedMaps != null && !allowedMaps.Contains(mapData.MapSequence))
                        {
                            continue;
                        }

                        // A map counts as having a camera when at least one of its cameras passes
                        // every test. A continue inside the camera loop skips only that camera.
                        // Example: a map holding a camera on a "VI" device while the AsmVi option
                        // is absent, plus an enabled camera on equipment with EquipmentType 0,
                        // still gets hasCamera true.
                        bool hasCamera = false;
                        foreach (var camera in mapData.MapCameraData)
                        {
                            // The camera must be enabled at both levels: its equipment id (first
                            // argument 0) and its camera id (first argument 1) must be in the
                            // user's camera partition.
                            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, camera.EquipmentId) &&
                                PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId))
                            {
                                // 机器
                                EquipmentModel equipData = null;
                                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(camera.EquipmentId, ref equipData);
                                // A camera whose equipment record cannot be read never sets
                                // hasCamera.
                                if (equipData != null)
                                {
                                    if (equipData.CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AsmVi))
                                    {
                                        continue;
                                    }

                                    // With isRecorderContains true, only cameras on equipment with
                                    // EquipmentType 0 count. With it false, any equipment type
                                    // counts.
                                    if (isRecorderContains)
                                    {
                                        if (equipData.EquipmentType != 0)
                                        {
                                            continue;
                                        }
                                    }

                                    hasCamera = true;
                                }
                            }
                        }

                        // With isCamRequired false, a permitted map is shown even when none of its
                        // cameras pass, although the camera loop still runs.
                        if (isCamRequired && !hasCamera)
                        {
                            continue;
                        }
                    }

                    // Map nodes use the same icon for the collapsed and expanded states. MapInfo
                    // is set here so that GetBinding copies MapSequence into the view model's
                    // MapID.
                    var item = new CheckTreeViewItem
                    {
                        Icon = ResourceAssistant.GetMapIcon(),
                        IconSelected = ResourceAssistant.GetMapSelectedIcon(),
                        IconExpanded = ResourceAssistant.GetMapIcon(),
                        IconSelectionExpanded = ResourceAssistant.GetMapSelectedIcon(),
                        Title = mapData.MapName,
                        MapInfo = mapData,
                        FontSize = fontSize,
                        FontWeight = FontWeights.Normal
                    };

                    // The mouse handler is attached only when the caller supplies one; the same
                    // pattern is used for every node this class builds.
                    if (itemMouseDown != null)
                    {
                        item.ItemMouseLeftButtonDown += itemMouseDown;
                    }

                    // The overload without an id is used, so map view models keep the default ID.
                    bindingSouceList.Add(GetBinding(item, checkChanged));
                    items.Add(item);
                }
            }
        }

        /// <summary>
        /// Search for certain tree view.
        /// </summary>
        /// <param name="searchStr">Search keyword</param>
        /// <param name="bindingSouceList">View model</param>
        /// <returns>True:Search in success/False:Search in failure</returns>
        public static bool SearchCheckTreeViewItem(string searchStr, List<CheckTreeViewItemViewModel> bindingSouceList)
        {
            // isHit ends true when at least one entry in this list, or any of its descendants,
            // matches.
            bool isHit = false;

            foreach (CheckTreeViewItemViewModel parent in bindingSouceList)
            {
                // The search is depth first: children are searched before the parent's own title.
                // The recursive call also sets every child's Visibility, so a parent with a
                // matching descendant is shown expanded whatever its own title says.
                if (!SearchCheckTreeViewItem(searchStr, parent.Children))
                {
                    string title, search;
                    try
                    {
                        // Both sides are upper-cased and passed through VbStrConv.Narrow, which
                        // turns wide characters into their narrow forms, so the match ignores case
                        // and full-width versus half-width forms. Example: searching "cam" becomes
                        // "CAM", which is contained in "CAMERA 1", so "Camera 1" is a hit.
                        title = Strings.StrConv(parent.Title.ToUpper(), VbStrConv.Narrow, 0);
                        search = Strings.StrConv(searchStr.ToUpper(), VbStrConv.Narrow, 0);
                    }
                    catch (ArgumentException)
                    {
                        // If StrConv throws ArgumentException, the comparison falls back to
                        // upper-casing alone.
                        title = parent.Title.ToUpper();
                        search = searchStr.ToUpper();
                    }

                    // Contains is an ordinal substring test, so the keyword may appear anywhere in
                    // the title.
                    if (title.Contains(search))
                    {
                        parent.Visibility = Visibility.Visible;
                        // A parent that matches only by its own title is shown collapsed. Its
                        // children were already hidden by the recursive call, so expanding it
                        // shows none of them.
                        parent.IsExpanded = false;
                        isHit = true;
                    }
                    else
                    {
                        parent.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // A matching descendant forces the parent to be visible and expanded so the
                    // hit can be seen, even when the parent's own title does not match.
                    parent.Visibility = Visibility.Visible;
                    parent.IsExpanded = true;
                    isHit = true;
                }
            }

            return isHit;
        }

        /// <summary>
        /// Set the check tree view(device).
        /// </summary>
        /// <param name="targetTreeViewItems">Target collection</param>
        /// <param name="chlidrenVM">ViewModel association with title</param>
        /// <param name="targetEquipmentTypeList">Equipment type list</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="itemMouseDown">Event handler of mouse left button down</param>
        private static void SetCheckTreeViewItem(ItemCollection targetTreeViewItems, List<CheckTreeViewItemViewModel> chlidrenVM, List<DBEquipmentType> targetEquipmentTypeList, double fontSize, RoutedEventHandler checkChanged, MouseButtonEventHandler itemMouseDown, bool isAllDevices)
        {
            // The full equipment list is read once. A null result leaves both the tree and the
            // view model list empty.
            Collection<EquipmentModel> equipList = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipList);

            if (equipList == null)
            {
                return;
            }

            foreach (var target in equipList)
            {
                // EquipmentType is an int cast to DBEquipmentType. Equipment whose type is not in
                // the requested list is skipped before any other test.
                if (targetEquipmentTypeList.Contains((DBEquipmentType)target.EquipmentType))
                {
                    // Equipment whose CatalogName is "VI" is hidden unless the AsmVi licence
                    // option is present. The same rule appears in the map, hierarchy and group
                    // checks.
                    if (target.CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AsmVi))
                    {
                        continue;
                    }

                    // Permission collection :Device
                    if (!isAllDevices && !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, target.EquipmentId))
                    {
                        // This is the device-level permission test: with isAllDevices false, the
                        // equipment id must be enabled. Camera-level permission is checked later,
                        // inside each builder.
                        continue;
                    }

                    // The node shape is chosen by EquipmentType. Types 0, 2 and 3 get a device
                    // node with camera children, type 4 goes to GetFaceMatchingTreeViewItem with
                    // children shown, and type 1 becomes a single node. Any other type in the list
                    // adds nothing.
                    if (target.EquipmentType == 0 || target.EquipmentType == 2 || target.EquipmentType == 3)
                    {
                        CheckTreeViewItemViewModel viewModel;
                        targetTreeViewItems.Add(GetHasChildTreeViewItem(target, out viewModel, fontSize, checkChanged, itemMouseDown, isAllDevices));
                        // Items and view models are added in the same order, so ItemCollection
                        // positions and bindingSouceList indexes line up for top-level devices.
                        chlidrenVM.Add(viewModel);
                    }
                    else if (target.EquipmentType == 4)
                    {
                        CheckTreeViewItemViewModel viewModel;
                        targetTreeViewItems.Add(GetFaceMatchingTreeViewItem(target, out viewModel, fontSize, checkChanged, itemMouseDown, true, isAllDevices));
                        chlidrenVM.Add(viewModel);
                    }
                    else if (target.EquipmentType == 1)
                    {
                        CheckTreeViewItemViewModel viewModel;
                        targetTreeViewItems.Add(GetSingleTreeViewItem(target, out viewModel, fontSize, checkChanged, itemMouseDown, isAllDevices));
                        chlidrenVM.Add(viewModel);
                    }
                }
            }
        }

        /// <summary>
        /// Get the check tree view items(device has children).
        /// </summary>
        /// <param name="eq">The recorder devic</param>
        /// <param name="vm">ViewModel connection title</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="itemMouseDown">Event handler of mouse left button down</param>
        /// <returns>Target tree view item</returns>
        private static CheckTreeViewItem GetHasChildTreeViewItem(EquipmentModel eq, out CheckTreeViewItemViewModel vm, double fontSize, RoutedEventHandler checkChanged, MouseButtonEventHandler itemMouseDown, bool isAllDevices)
        {
            // The device node carries CameraID 0, so its view model identifies the whole device
            // rather than one camera.
            CheckTreeViewItem item = new CheckTreeViewItem
            {
                Icon = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId),
                IconSelected = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId),
                IconExpanded = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId),
                IconSelectionExpanded = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId),
                Title = eq.EquipmentName,
                EquipmentID = eq.EquipmentId,
                CameraID = 0,
                FontSize = fontSize,
                FontWeight = FontWeights.Normal
            };

            if (itemMouseDown != null)
            {
                item.ItemMouseLeftButtonDown += itemMouseDown;
            }

            // The view model is created before the children so that each child view model can
            // point to it as ParentItem.
            vm = GetBinding(item, checkChanged);

            // Each camera in eq.CameraList may become a child node. Network microphones are left
            // out, and so are cameras not enabled for the user when isAllDevices is false.
            foreach (CameraModel camera in eq.CameraList.Values)
            {
                // For EquipmentType 3 the loop stops at once, so such a device always shows with
                // no camera children.
                if (eq.EquipmentType == 3)
                {
                    break;
                }

                // Network microphone can not be displayed
                if (MicInfoManager.Instance.CheckNetworkMic(camera.CatalogName, camera.VersionNo))
                {
                    continue;
                }

                // Device
                if (!isAllDevices && !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId))
                {
                    continue;
                }

                // Child nodes carry the camera's own EquipmentId and CameraId, so a checked child
                // identifies one camera.
                CheckTreeViewItem childItem = new CheckTreeViewItem
                {
                    Icon = ResourceAssistant.GetCameraIcon(camera.PanTiltType),
                    IconSelected = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType),
                    IconExpanded = ResourceAssistant.GetCameraIcon(camera.PanTiltType),
                    IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType),
                    Title = camera.CameraName,
                    EquipmentID = camera.EquipmentId,
                    CameraID = camera.CameraId,
                    FontSize = fontSize,
                    FontWeight = FontWeights.Normal
                };

                if (itemMouseDown != null)
                {
                    childItem.ItemMouseLeftButtonDown += itemMouseDown;
                }

                // Child view models are linked both ways: ParentItem points up, and the parent's
                // Children holds them in the same order as item.Items.
                CheckTreeViewItemViewModel childVm = GetBinding(childItem, checkChanged);
                childVm.ParentItem = vm;
                vm.Children.Add(childVm);
                item.Items.Add(childItem);
            }

            return item;
        }

        /// <summary>
        /// Get the check tree view items(single device).
        /// </summary>
        /// <param name="eq">The recorder device</param>
        /// <param name="vm">ViewModel connection title</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="itemMouseDown">Event handler of mouse left button down</param>
        /// <returns>Target tree view item</returns>
        private static CheckTreeViewItem GetSingleTreeViewItem(EquipmentModel eq, out CheckTreeViewItemViewModel vm, double fontSize, RoutedEventHandler checkChanged, MouseButtonEventHandler itemMouseDown, bool isAllDevices)
        {
            // The node starts as a device node, as in GetHasChildTreeViewItem. Depending on
            // FourStreamMode, the camera loop below may retarget it to one camera or give it
            // children.
            CheckTreeViewItem item = new CheckTreeViewItem
            {
                Icon = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId),
                IconSelected = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId),
                IconExpanded = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId),
                IconSelectionExpanded = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId),
                Title = eq.EquipmentName,
                EquipmentID = eq.EquipmentId,
                CameraID = 0,
                FontSize = fontSize,
                FontWeight = FontWeights.Normal
            };

            if (itemMouseDown != null)
            {
                item.ItemMouseLeftButtonDown += itemMouseDown;
            }

            // Because the view model is built before the loop, any retargeting below has to copy
            // the camera's title and ids into vm by hand. The bindings cover only Visibility,
            // IsChecked and IsExpanded.
            vm = GetBinding(item, checkChanged);

            // Every camera is visited. When several cameras qualify for retargeting, the last one
            // wins, because each overwrites the same item and view model.
            foreach (CameraModel Camera in eq.CameraList.Values)
            {
                switch (eq.FourStreamMode)
                {
                    // Without four-stream mode the single node becomes the camera itself: the
                    // title, camera id, icons and view model ids all come from it. No camera
                    // permission test is made on this path.
                    case FourStreamMode.NoneFourStream:
                        {
                            item.Title = Camera.CameraName;
                            item.CameraID = Camera.CameraId;
                            item.Icon = ResourceAssistant.GetCameraIcon(Camera.PanTiltType);
                            item.IconSelected = ResourceAssistant.GetCameraSelectedIcon(Camera.PanTiltType);
                            item.IconExpanded = ResourceAssistant.GetCameraIcon(Camera.PanTiltType);
                            item.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(Camera.PanTiltType);
                            vm.Title = item.Title;
                            vm.EquipmentID = Camera.EquipmentId;
                            vm.CameraID = Camera.CameraId;
                            vm.GroupID = 0;
                            vm.SequenceID = 0;
                            vm.MapID = 0;
                            break;
                        }

                    // In normal four-stream mode each camera must be enabled for the user unless
                    // isAllDevices is set. The continue inside the switch moves on to the next
                    // camera.
                    case FourStreamMode.NormalFourStream:
                        {
                            // Device
                            if (!isAllDevices && !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, Camera.CameraId))
                            {
                                continue;
                            }

                            // A camera becomes a child node when it has StreamType 2 and its
                            // DispCatalogName and VersionNo pass the cropping-mode capability
                            // check, or when the equipment's "IconType" info is "FishEyeCamera".
                            // The parent then takes the camera's FourStreamChName as its title and
                            // keeps CameraID 0.
                            if ((Camera.StreamType == 2 && CapabilityInfoCommon.CheckCroppingModeFunction(Camera.DispCatalogName, Camera.VersionNo)) || EquipmentManager.Instance.GetInfo(eq.EquipmentId, "IconType", null) == "FishEyeCamera")
                            {
                                item.Title = Camera.FourStreamChName;
                                CheckTreeViewItem childItem = new CheckTreeViewItem
                                {
                                    Icon = ResourceAssistant.GetCameraIcon(Camera.PanTiltType),
                                    IconSelected = ResourceAssistant.GetCameraSelectedIcon(Camera.PanTiltType),
                                    IconExpanded = ResourceAssistant.GetCameraIcon(Camera.PanTiltType),
                                    IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(Camera.PanTiltType),
                                    Title = Camera.CameraName,
                                    EquipmentID = Camera.EquipmentId,
                                    CameraID = Camera.CameraId,
                                    FontSize = fontSize,
                                    FontWeight = FontWeights.Normal
                                };

                                if (itemMouseDown != null)
                                {
                                    childItem.ItemMouseLeftButtonDown += itemMouseDown;
                                }

                                CheckTreeViewItemViewModel childVm = GetBinding(childItem, checkChanged);
                                childVm.ParentItem = vm;
                                vm.Children.Add(childVm);
                                item.Items.Add(childItem);
                            }
                            else if (Camera.EncChannelId == 1)
                            {
                                item.Title = Camera.CameraName;
                                item.CameraID = Camera.CameraId;
                                item.Icon = ResourceAssistant.GetCameraIcon(Camera.PanTiltType);
                                item.IconSelected = ResourceAssistant.GetCameraSelectedIcon(Camera.PanTiltType);
                                item.IconExpanded = ResourceAssistant.GetCameraIcon(Camera.PanTiltType);
                                item.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(Camera.PanTiltType);
                                vm.Title = item.Title;
                                vm.EquipmentID = Camera.EquipmentId;
                                vm.CameraID = Camera.CameraId;
                                vm.GroupID = 0;
                                vm.SequenceID = 0;
                                vm.MapID = 0;
                            }

                            break;
                        }

                    case FourStreamMode.CoaxialFourStream:
                        {
                            // In coaxial four-stream mode only the camera on encoder channel 1
                            // retargets the node, with no camera permission test. Every other
                            // camera is ignored.
                            if (Camera.EncChannelId == 1)
                            {
                                item.Title = Camera.CameraName;
                                item.CameraID = Camera.CameraId;
                                item.Icon = ResourceAssistant.GetCameraIcon(Camera.PanTiltType);
                                item.IconSelected = ResourceAssistant.GetCameraSelectedIcon(Camera.PanTiltType);
                                item.IconExpanded = ResourceAssistant.GetCameraIcon(Camera.PanTiltType);
                                item.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(Camera.PanTiltType);
                                vm.Title = item.Title;
                                vm.EquipmentID = Camera.EquipmentId;
                                vm.CameraID = Camera.CameraId;
                                vm.GroupID = 0;
                                vm.SequenceID = 0;
                                vm.MapID = 0;
                            }

                            break;
                        }
                }
            }

            return item;
        }

        /// <summary>
        /// Get the check tree view items(human search device).
        /// </summary>
        /// <param name="eq">The recorder device</param>
        /// <param name="vm">ViewModel connection title</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="itemMouseDown">Event handler of mouse left button down</param>
        /// <param name="dispChild">Sub items show flag</param>
        /// <returns>Target tree view item</returns>
        private static CheckTreeViewItem GetFaceMatchingTreeViewItem(EquipmentModel eq, out CheckTreeViewItemViewModel vm, double fontSize, RoutedEventHandler checkChanged, MouseButtonEventHandler itemMouseDown, bool dispChild = true, bool isAllDevices = false)
        {
            // GUID is an empty string on the server node, while each camera child below carries
            // the camera's IPAddress in GUID.
            CheckTreeViewItem item = new CheckTreeViewItem
            {
                Icon = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId),
                IconSelected = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId),
                IconExpanded = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId),
                IconSelectionExpanded = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId),
                Title = eq.EquipmentName,
                EquipmentID = eq.EquipmentId,
                CameraID = 0,
                FontSize = fontSize,
                FontWeight = FontWeights.Normal,
                GUID = string.Empty
            };

            if (itemMouseDown != null)
            {
                item.ItemMouseLeftButtonDown += itemMouseDown;
            }

            vm = GetBinding(item, checkChanged);

            // SetCheckTreeViewItem passes true, so children are always attempted when a node is
            // built from there.
            if (dispChild)
            {
                ServerNodeInfoData serverInfo = null;
                // GetFMServerCameraInfo works by ref on the result of eq.Clone() rather than on
                // eq, and the camera list below is read from that clone. serverInfo is filled but
                // not used afterwards.
                EquipmentModel eqData = eq.Clone() as EquipmentModel;
                ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraInfo(ref eqData, ref serverInfo);

                // If the ref call leaves eqData null, the node is returned with no children.
                if (eqData != null)
                {
                    foreach (var camera in eqData.CameraList.Values)
                    {
                        CameraModel cameraInfo = null;
                        // Each camera's name and pan-tilt type are refreshed from its own camera
                        // record before the child is built. If that record cannot be read, the
                        // values from the server list stay as they are.
                        ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(camera.CameraId, ref cameraInfo);

                        if (cameraInfo != null)
                        {
                            camera.CameraName = cameraInfo.CameraName;
                            camera.PanTiltType = cameraInfo.PanTiltType;
                        }

                        // Without isAllDevices, a camera is skipped when its record is missing or
                        // when its equipment id or camera id is not enabled for the user. With
                        // isAllDevices, even cameras without a record are kept, as long as they
                        // have a name.
                        if (!isAllDevices && (cameraInfo == null || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, cameraInfo.EquipmentId) ||
                        !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraInfo.CameraId)))
                        {
                            continue;
                        }

                        // Cameras left with a null or empty name get no child node.
                        if (!string.IsNullOrEmpty(camera.CameraName))
                        {
                            // The child's EquipmentID is the server equipment's id, not the camera
                            // record's EquipmentId, while CameraID is the camera's own id.
                            CheckTreeViewItem childItem = new CheckTreeViewItem
                            {
                                Icon = ResourceAssistant.GetCameraIcon(camera.PanTiltType),
                                IconSelected = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType),
                                IconExpanded = ResourceAssistant.GetCameraIcon(camera.PanTiltType),
                                IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType),
                                Title = camera.CameraName,
                                EquipmentID = eq.EquipmentId,
                                CameraID = camera.CameraId,
                                FontSize = fontSize,
                                FontWeight = FontWeights.Normal,
                                GUID = camera.IPAddress
                            };

                            if (itemMouseDown != null)
                            {
                                childItem.ItemMouseLeftButtonDown += itemMouseDown;
                            }

                            CheckTreeViewItemViewModel childVm = GetBinding(childItem, checkChanged);
                            childVm.ParentItem = vm;
                            vm.Children.Add(childVm);
                            item.Items.Add(childItem);
                        }
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// Set the check tree view(hierarchy).
        /// </summary>
        /// <param name="hierarchyID">Hierarchy ID</param>
        /// <param name="targetTreeViewItems">Target collection</param>
        /// <param name="vm">ViewModel connection title</param>
        /// <param name="targetEquipmentTypeList">Equipment type list</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="itemMouseDown">Event handler of mouse left button down</param>
        private static void SetHierarchyTreeViewItem(
            int hierarchyID, ItemCollection targetTreeViewItems, CheckTreeViewItemViewModel vm,
            List<DBEquipmentType> targetEquipmentTypeList, double fontSize, RoutedEventHandler checkChanged,
            MouseButtonEventHandler itemMouseDown, bool isAllDevices)
        {
            // Reads the sub-folders and camera entries stored under hierarchyID, with node 0 as
            // the root. If either list comes back null, this node adds nothing.
            List<HierarchySettingModel> hierarchies = new List<HierarchySettingModel>();
            List<HierarchyCameraModel> cameras = new List<HierarchyCameraModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetHierarchyInfo(hierarchyID, ref hierarchies, ref cameras);

            if (hierarchies == null || cameras == null)
            {
                return;
            }

            // i numbers only this node's folder view models, in order 0, 1, 2 and so on. Camera
            // view models are created without an ID.
            int i = 0;
            foreach (var target in hierarchies)
            {
                CheckTreeViewItem item = new CheckTreeViewItem();
                item.Title = target.NodeName;
                item.Icon = ResourceAssistant.GetFolderIcon(0);
                item.IconSelected = ResourceAssistant.GetFolderIcon(1);
                item.IconExpanded = ResourceAssistant.GetFolderIcon(2);
                item.IconSelectionExpanded = ResourceAssistant.GetFolderIcon(3);
                item.EquipmentID = 0;
                item.CameraID = 0;
                item.FontSize = fontSize;
                item.FontWeight = FontWeights.Normal;

                if (itemMouseDown != null)
                {
                    item.ItemMouseLeftButtonDown += itemMouseDown;
                }

                CheckTreeViewItemViewModel itemVm = GetBinding(item, checkChanged, i);
                i++;
                // The folder's view model is attached to vm before the recursion, so nested
                // folders and cameras can point to it as their parent.
                itemVm.ParentItem = vm;
                vm.Children.Add(itemVm);
                targetTreeViewItems.Add(item);

                // The recursion fills the folder's own Items with its sub-folders and cameras, and
                // it ends at nodes with no sub-folders. Example: root 0 holds folder A (node 5)
                // and camera X. A is added and node 5 is walked in full, then X is placed directly
                // under the root.
                SetHierarchyTreeViewItem(target.HierarchyID, item.Items, itemVm, targetEquipmentTypeList, fontSize, checkChanged, itemMouseDown, isAllDevices);
            }

            foreach (var target in cameras)
            {
                CameraModel camera = null;
                // Each entry carries only a camera id. The camera record and then its equipment
                // record are read, and the entry is dropped if either is missing or if the
                // equipment type was not requested.
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(target.CameraID, ref camera);
                EquipmentModel eq = null;
                if (camera != null)
                {
                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(camera.EquipmentId, ref eq);
                }

                if (camera != null && eq != null && targetEquipmentTypeList.Contains((DBEquipmentType)eq.EquipmentType))
                {
                    // Device
                    if (!isAllDevices && (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, camera.EquipmentId) ||
                    !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId)))
                    {
                        continue;
                    }

                    if (eq.CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AsmVi))
                    {
                        continue;
                    }

                    // The camera from the folder entry is added to the equipment's CameraList,
                    // keyed by its ChannelId, so the builders below can produce a node for it.
                    eq.CameraList.Add(camera.ChannelId, camera);

                    // For EquipmentType 0, 2 and 3, the device node is built only to get its
                    // camera children. The device node itself is dropped and its cameras go
                    // straight into the folder. EquipmentType 4 entries are not shown in this
                    // layout.
                    if (eq.EquipmentType == 0 || eq.EquipmentType == 2 || eq.EquipmentType == 3)
                    {
                        CheckTreeViewItemViewModel viewModel = new CheckTreeViewItemViewModel();
                        CheckTreeViewItem item = GetHasChildTreeViewItem(eq, out viewModel, fontSize, checkChanged, itemMouseDown, isAllDevices);

                        // Each camera is added to folder
                        List<CheckTreeViewItem> camItems = new List<CheckTreeViewItem>();
                        // The children are first copied to a list and removed from the device
                        // node. A WPF element still held in one ItemsControl's Items cannot be
                        // added to another, so adding them first would throw
                        // InvalidOperationException.
                        foreach (CheckTreeViewItem childItem in item.Items)
                        {
                            camItems.Add(childItem);
                        }

                        item.Items.Clear();
                        foreach (CheckTreeViewItem camItem in camItems)
                        {
                            targetTreeViewItems.Add(camItem);
                        }

                        // The camera view models are likewise re-parented to the folder's view
                        // model and moved into its Children. Clearing the device view model's
                        // Children then leaves it with no references to them.
                        foreach (var childVm in viewModel.Children)
                        {
                            childVm.ParentItem = vm;
                            vm.Children.Add(childVm);
                        }

                        viewModel.Children.Clear();
                    }
                    else if (eq.EquipmentType == 1)
                    {
                        CheckTreeViewItemViewModel viewModel = new CheckTreeViewItemViewModel();
                        CheckTreeViewItem item = GetSingleTreeViewItem(eq, out viewModel, fontSize, checkChanged, itemMouseDown, isAllDevices);

                        // A type 1 device has children only in the cropping or fisheye case, and
                        // those are lifted into the folder as above. Otherwise the retargeted node
                        // itself stands for the camera and is added together with its view model.
                        if (item.HasItems)
                        {
                            // Each camera is added to folder
                            List<CheckTreeViewItem> camItems = new List<CheckTreeViewItem>();
                            foreach (CheckTreeViewItem childItem in item.Items)
                            {
                                camItems.Add(childItem);
                            }

                            item.Items.Clear();
                            foreach (CheckTreeViewItem camItem in camItems)
                            {
                                targetTreeViewItems.Add(camItem);
                            }

                            foreach (var childVm in viewModel.Children)
                            {
                                childVm.ParentItem = vm;
                                vm.Children.Add(childVm);
                            }

                            viewModel.Children.Clear();
                        }
                        else
                        {
                            targetTreeViewItems.Add(item);
                            viewModel.ParentItem = vm;
                            vm.Children.Add(viewModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set the check tree view(group layout).
        /// </summary>
        /// <param name="hierarchyID">Hierarchy ID</param>
        /// <param name="targetTreeViewItems">Target collection</param>
        /// <param name="parent">Parent view model</param>
        /// <param name="childrenVM">ViewModel association with title</param>
        /// <param name="maxScreen">Upper limit number of screen</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="mouseLeftButtonDown">Event handler of mouse left button down</param>
        /// <param name="groups">Group model list</param>
        /// <param name="isRecorderContains">True:Recorder device also displayed</param>
        /// <param name="isAllGroups">True:Also display groups that do not have permission</param>
        /// <param name="allFolderCount">Groups total number that include the classification</param>
        private static void SetGroupHierarchyTreeViewItem(
            int hierarchyID,
            ItemCollection targetTreeViewItems,
            CheckTreeViewItemViewModel parent,
            List<CheckTreeViewItemViewModel> childrenVM,
            int maxScreen,
            double fontSize,
            RoutedEventHandler checkChanged,
            MouseButtonEventHandler mouseLeftButtonDown,
            Collection<CameraGroupModel> groups,
            bool isRecorderContains,
            bool isAllGroups,
            int allFolderCount,
            Collection<int> allowedGroups)
        {
            // Reads the sub-folders and the group placements of this node. A null list ends this
            // node with nothing added.
            List<HierarchySettingModel> hierarchies = new List<HierarchySettingModel>();
            List<HierarchyGroupModel> groupHierarchies = new List<HierarchyGroupModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupHierarchyInfo(hierarchyID, ref hierarchies, ref groupHierarchies);

            if (hierarchies == null || groupHierarchies == null)
            {
                return;
            }

            // i is shared by the folders and groups of one node, so view model IDs are sibling
            // positions. Example: a node with 2 folders and 3 groups gives the folders IDs 0 and 1
            // and the groups IDs 2, 3 and 4.
            int i = 0;

            // Set directly when all categories do not exist
            if (allFolderCount == 0 && hierarchies.Count == 0)
            {
                // In flat mode no group is placed in any folder (allFolderCount is 0) and this
                // node has no sub-folders. Every group from the list is then offered directly,
                // subject to the filters below, and the folder walk is skipped.
                if (groups != null)
                {
                    foreach (var group in groups)
                    {
                        // For example thirty-six show 16, the screen number is larger than the displayable number
                        if (!LayoutAssistant.CheckScreenCount(LayoutAssistant.GetScreenCount(group.ScreenCount), maxScreen))
                        {
                            // The group's ScreenCount goes through LayoutAssistant.GetScreenCount
                            // and is checked against maxScreen before any permission test, so this
                            // limit applies even with isAllGroups.
                            continue;
                        }

                        if (!isAllGroups)
                        {
                            // CheckEnableGroup also blanks each camera slot the user may not see,
                            // so a group that passes is shown with those slots empty.
                            if (!CheckEnableGroup(group, isRecorderContains))
                            {
                                continue;
                            }

                            // Group permission list
                            if (allowedGroups != null && !allowedGroups.Contains(group.GroupSeq))
                            {
                                continue;
                            }
                        }

                        // GroupInfo is set in the initializer so that GetBinding copies GroupSeq
                        // into the view model's GroupID.
                        CheckTreeViewItem item = new CheckTreeViewItem
                        {
                            Icon = ResourceAssistant.GetGroupIcon(group.ScreenCount),
                            IconSelected = ResourceAssistant.GetGroupIcon(group.ScreenCount),
                            IconExpanded = ResourceAssistant.GetGroupIcon(group.ScreenCount),
                            IconSelectionExpanded = ResourceAssistant.GetGroupIcon(group.ScreenCount),
                            Title = group.GroupName,
                            GroupInfo = group,
                            FontSize = fontSize,
                            FontWeight = FontWeights.Normal
                        };

                        if (mouseLeftButtonDown != null)
                        {
                            item.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                        }

                        // In flat mode the view models go straight into childrenVM with no
                        // ParentItem. For the top call, childrenVM is the caller's
                        // bindingSouceList.
                        childrenVM.Add(GetBinding(item, checkChanged, i));
                        i++;
                        targetTreeViewItems.Add(item);
                    }
                }

                return;
            }

            // In folder mode each sub-folder gets a folder node whose Tag holds its
            // HierarchySettingModel. The recursion receives the folder's view model as parent and
            // the folder's Children as the list to fill.
            foreach (var target in hierarchies)
            {
                CheckTreeViewItem item = new CheckTreeViewItem();
                item.Title = target.NodeName;
                item.Icon = ResourceAssistant.GetFolderIcon(0);
                item.IconSelected = ResourceAssistant.GetFolderIcon(1);
                item.IconExpanded = ResourceAssistant.GetFolderIcon(2);
                item.IconSelectionExpanded = ResourceAssistant.GetFolderIcon(3);
                item.Tag = target;
                item.FontSize = fontSize;

                if (mouseLeftButtonDown != null)
                {
                    item.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                }

                CheckTreeViewItemViewModel itemVm = GetBinding(item, checkChanged, i);
                i++;
                childrenVM.Add(itemVm);
                itemVm.ParentItem = parent;
                targetTreeViewItems.Add(item);

                SetGroupHierarchyTreeViewItem(
                    target.HierarchyID,
                    item.Items,
                    itemVm,
                    itemVm.Children,
                    maxScreen,
                    fontSize,
                    checkChanged,
                    mouseLeftButtonDown,
                    groups,
                    isRecorderContains,
                    isAllGroups,
                    allFolderCount,
                    allowedGroups);
            }

            // Each group placed under this node is matched to the group list by GroupSeq equal to
            // GroupID. isAdd turns true when a matching group passes every filter.
            foreach (var target in groupHierarchies)
            {
                CheckTreeViewItem item = new CheckTreeViewItem();
                item.Title = target.GroupName;
                item.Icon = ResourceAssistant.GetGroupIcon(target.ScreenCount);
                item.IconSelected = ResourceAssistant.GetGroupIcon(target.ScreenCount);
                item.IconExpanded = ResourceAssistant.GetGroupIcon(target.ScreenCount);
                item.IconSelectionExpanded = ResourceAssistant.GetGroupIcon(target.ScreenCount);
                item.FontSize = fontSize;

                if (mouseLeftButtonDown != null)
                {
                    item.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                }

                bool isAdd = false;
                // Here the screen check comes after the permission tests and uses the placement's
                // ScreenCount. A continue skips only to the next group in the list.
                foreach (var group in groups)
                {
                    if (group.GroupSeq == target.GroupID)
                    {
                        // GroupInfo is assigned before the filters, so GetBinding below copies the
                        // matched GroupSeq into GroupID.
                        item.GroupInfo = group;

                        if (!isAllGroups)
                        {
                            if (!CheckEnableGroup(group, isRecorderContains))
                            {
                                continue;
                            }

                            // Group permission list
                            if (allowedGroups != null && !allowedGroups.Contains(group.GroupSeq))
                            {
                                continue;
                            }
                        }

                        // For example thirty-six show 16, the screen number is larger than the displayable number
                        if (!LayoutAssistant.CheckScreenCount(LayoutAssistant.GetScreenCount(target.ScreenCount), maxScreen))
                        {
                            continue;
                        }

                        isAdd = true;
                    }
                }

                CheckTreeViewItemViewModel itemVm = GetBinding(item, checkChanged, i);
                i++;
                childrenVM.Add(itemVm);
                itemVm.ParentItem = parent;

                if (isAdd)
                {
                    targetTreeViewItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Set the check tree view(sequence).
        /// </summary>
        /// <param name="hierarchyID">Hierarchy ID</param>
        /// <param name="targetTreeViewItems">Target collection</param>
        /// <param name="parent">Parent view model</param>
        /// <param name="childrenVM">ViewModel association with title</param>
        /// <param name="maxScreen">Upper limit number of screen</param>
        /// <param name="fontSize">Display settings change font size</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="mouseLeftButtonDown">Event handler of mouse left button down</param>
        /// <param name="seqs">Sequence model list</param>
        /// <param name="isRecorderContains">True:Recorder device also displayed</param>
        /// <param name="isAllSeqs">True:Also display sequences that do not have permission</param>
        /// <param name="hieSequenceAllCount">Sequence number that include the classification</param>
        private static void SetSequenceHierarchyTreeViewItem(
            int hierarchyID,
            ItemCollection targetTreeViewItems,
            CheckTreeViewItemViewModel parent,
            List<CheckTreeViewItemViewModel> childrenVM,
            int maxScreen,
            double fontSize,
            RoutedEventHandler checkChanged,
            MouseButtonEventHandler mouseLeftButtonDown,
            Collection<SequenceListModel> seqs,
            bool isRecorderContains,
            bool isAllSeqs,
            int hieSequenceAllCount,
            Collection<int> allowedGroups,
            Collection<int> allowedSequences)
        {
            // Reads the sub-folders and sequence placements of this node, as the group tree does
            // for groups.
            List<HierarchySettingModel> hierarchies = new List<HierarchySettingModel>();
            List<HierarchySequenceModel> sequenceHierarchies = new List<HierarchySequenceModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetSequenceHierarchyInfo(hierarchyID, ref hierarchies, ref sequenceHierarchies);

            int i = 0;
            if (hierarchies == null || sequenceHierarchies == null)
            {
                return;
            }

            // Set directly when all categories do not exist
            if (hieSequenceAllCount == 0 && hierarchies.Count == 0)
            {
                // Flat mode for sequences works as it does for groups: with no sequence placed in
                // any folder and no sub-folders under this node, all sequences are listed
                // directly.
                if (seqs != null)
                {
                    foreach (var seq in seqs)
                    {
                        // A new list collects the camera groups of this sequence that survive the
                        // filters. It replaces SeqCameraGroupData on the shared sequence model, so
                        // the filtering stays on the objects in seqs.
                        Collection<CameraGroupModel> groups = new Collection<CameraGroupModel>();
                        foreach (var group in seq.SeqCameraGroupData)
                        {
                            if (!isAllSeqs)
                            {
                                // For example thirty-six show 16, the screen number is larger than the displayable number
                                int screenCnt = LayoutAssistant.GetScreenCount(group.ScreenCount);
                                // Groups laid out for more than 16 screens need both the Asm64
                                // licence option and the constant "IsOverSixteenSequnece" equal to
                                // 1; if either is missing, the group is dropped from the sequence.
                                if (screenCnt > 16)
                                {
                                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Asm64) ||
                                        ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") != 1)
                                    {
                                        continue;
                                    }
                                }

                                // Next, the general screen limit and CheckEnableGroup apply.
                                // CheckEnableGroup also blanks the disallowed camera slots inside
                                // the group.
                                if (!LayoutAssistant.CheckScreenCount(screenCnt, maxScreen) || !CheckEnableGroup(group, isRecorderContains))
                                {
                                    continue;
                                }

                                // Group permission list
                                if (allowedGroups != null && !allowedGroups.Contains(group.GroupSeq))
                                {
                                    continue;
                                }
                            }

                            // The sequence permission list
                            if (allowedSequences == null || allowedSequences.Contains(seq.SequenceSeq))
                            {
                                // With isAllSeqs every group is kept, but a sequence outside
                                // allowedSequences collects nothing here and is then skipped
                                // below.
                                groups.Add(group);
                            }
                        }

                        // Sequence permission list
                        if (allowedSequences != null && !allowedSequences.Contains(seq.SequenceSeq))
                        {
                            // A sequence is still listed when all of its groups were filtered out;
                            // it then carries an empty group list.
                            continue;
                        }

                        seq.SeqCameraGroupData = groups;
                        // SequenceInfo is set in the initializer so that GetBinding copies
                        // SequenceSeq into the view model's SequenceID.
                        CheckTreeViewItem item = new CheckTreeViewItem
                        {
                            Title = seq.SequenceName,
                            SequenceInfo = seq,
                            FontSize = fontSize,
                            FontWeight = FontWeights.Normal
                        };

                        if (mouseLeftButtonDown != null)
                        {
                            item.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                        }

                        childrenVM.Add(GetBinding(item, checkChanged, i));
                        i++;
                        targetTreeViewItems.Add(item);
                    }
                }

                return;
            }

            // The folder walk is the same as in the group tree: each sub-folder node holds its
            // HierarchySettingModel in Tag and is filled by recursion.
            foreach (var target in hierarchies)
            {
                CheckTreeViewItem item = new CheckTreeViewItem();
                item.Title = target.NodeName;
                item.Icon = ResourceAssistant.GetFolderIcon(0);
                item.IconSelected = ResourceAssistant.GetFolderIcon(1);
                item.IconExpanded = ResourceAssistant.GetFolderIcon(2);
                item.IconSelectionExpanded = ResourceAssistant.GetFolderIcon(3);
                item.Tag = target;
                item.FontSize = fontSize;

                if (mouseLeftButtonDown != null)
                {
                    item.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                }

                CheckTreeViewItemViewModel itemVm = GetBinding(item, checkChanged, i);
                i++;
                childrenVM.Add(itemVm);
                itemVm.ParentItem = parent;
                targetTreeViewItems.Add(item);

                SetSequenceHierarchyTreeViewItem(
                    target.HierarchyID,
                    item.Items,
                    itemVm,
                    itemVm.Children,
                    maxScreen,
                    fontSize,
                    checkChanged,
                    mouseLeftButtonDown,
                    seqs,
                    isRecorderContains,
                    isAllSeqs,
                    hieSequenceAllCount,
                    allowedGroups,
                    allowedSequences);
            }

            // Each sequence placed under this node is looked up in seqs by SequenceSeq. Every
            // match is filtered as in flat mode and added with the placement's SequenceName as its
            // title.
            foreach (var target in sequenceHierarchies)
            {
                foreach (var seq in seqs)
                {
                    if (target.SequenceID == seq.SequenceSeq)
                    {
                        Collection<CameraGroupModel> groups = new Collection<CameraGroupModel>();
                        foreach (var group in seq.SeqCameraGroupData)
                        {
                            if (!isAllSeqs)
                            {
                                // For example thirty-six show 16, the screen number is larger than the displayable number
                                int screenCnt = LayoutAssistant.GetScreenCount(group.ScreenCount);
                                if (screenCnt > 16)
                                {
                                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Asm64) ||
                                        ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") != 1)
                                    {
                                        continue;
                                    }
                                }

                                if (!LayoutAssistant.CheckScreenCount(screenCnt, maxScreen) || !CheckEnableGroup(group, isRecorderContains))
                                {
                                    continue;
                                }

                                // Group permission list
                                if (allowedGroups != null && !allowedGroups.Contains(group.GroupSeq))
                                {
                                    continue;
                                }
                            }

                            // Unlike in flat mode, a group is kept here regardless of
                            // allowedSequences. The sequence-level test below still drops the
                            // whole sequence.
                            groups.Add(group);
                        }

                        // Sequence permission list
                        if (allowedSequences != null && !allowedSequences.Contains(seq.SequenceSeq))
                        {
                            continue;
                        }

                        // Because the filtered list is written back to the shared model, a
                        // sequence placed in several folders is filtered again starting from the
                        // already reduced list.
                        seq.SeqCameraGroupData = groups;
                        CheckTreeViewItem item = new CheckTreeViewItem();
                        item.Title = target.SequenceName;
                        item.SequenceInfo = seq;
                        item.FontSize = fontSize;

                        if (mouseLeftButtonDown != null)
                        {
                            item.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                        }

                        CheckTreeViewItemViewModel itemVm = GetBinding(item, checkChanged, i);
                        i++;
                        childrenVM.Add(itemVm);
                        itemVm.ParentItem = parent;
                        targetTreeViewItems.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Group permission decision
        /// </summary>
        /// <param name="group">Group model</param>
        /// <param name="isRecorderContains">True:Recorder device also displayed</param>
        /// <returns>True:Display Can/False:Display Can not</returns>
        private static bool CheckEnableGroup(CameraGroupModel group, bool isRecorderContains)
        {
            // result turns true as soon as one slot survives, but the loop keeps going so that
            // every rejected slot gets blanked.
            bool result = false;

            foreach (var groupData in group.CameraGroupData)
            {
                // Slots with EquipmentId or CameraId 0 count as empty. They neither make the group
                // visible nor get changed.
                if (groupData.EquipmentId == 0 || groupData.CameraId == 0)
                {
                    continue;
                }

                EquipmentModel eqData = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(groupData.EquipmentId, ref eqData);

                bool isVi = true;
                // When the equipment record cannot be read, neither the "VI" test nor the recorder
                // test can fail, so camera permission alone decides.
                if (eqData != null)
                {
                    if (eqData.CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AsmVi))
                    {
                        isVi = false;
                    }
                }

                bool isCheck = true;
                // With isRecorderContains true, a slot on equipment whose EquipmentType is not 0
                // is treated as not allowed.
                if (isRecorderContains)
                {
                    if (eqData != null)
                    {
                        if (eqData.EquipmentType != 0)
                        {
                            isCheck = false;
                        }
                    }
                }

                if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, groupData.EquipmentId) ||
                !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, groupData.CameraId) || isVi == false || isCheck == false)
                {
                    // A rejected slot is cleared in place on the shared group model and becomes an
                    // empty slot, so a later check of the same group skips it. Example: slots
                    // {empty, allowed, not permitted, "VI" without AsmVi} leave one filled slot,
                    // and the method returns true.
                    groupData.EquipmentId = 0;
                    groupData.ChannelId = 0;
                    groupData.CameraId = 0;
                    groupData.CameraName = string.Empty;
                    groupData.CatalogName = string.Empty;
                    groupData.CompressType = 0;
                    groupData.GetTarget = 0;
                    groupData.PanTiltType = 0;
                    groupData.VersionNo = string.Empty;
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Get the view model and data binding.
        /// </summary>
        /// <param name="target">target view</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <returns>View model</returns>
        private static CheckTreeViewItemViewModel GetBinding(CheckTreeViewItem target, RoutedEventHandler checkChanged)
        {
            // The ids are copied from the item once. Later changes to the item's ids or title do
            // not reach the view model unless it is updated as well, as GetSingleTreeViewItem
            // does.
            int groupID = 0;
            if (target.GroupInfo != null)
            {
                groupID = target.GroupInfo.GroupSeq;
            }

            int seqID = 0;
            if (target.SequenceInfo != null)
            {
                seqID = target.SequenceInfo.SequenceSeq;
            }

            int mapID = 0;
            if (target.MapInfo != null)
            {
                mapID = target.MapInfo.MapSequence;
            }

            var viewModel = new CheckTreeViewItemViewModel
            {
                Title = target.Title,
                EquipmentID = target.EquipmentID,
                CameraID = target.CameraID,
                GroupID = groupID,
                SequenceID = seqID,
                MapID = mapID
            };

            // The handler is subscribed on the view model's CheckChanged event, not on the item.
            if (checkChanged != null)
            {
                viewModel.CheckChanged += checkChanged;
            }

            // The binding is set last, so the view model already holds its ids when the item
            // starts reading from it.
            SetBinding(target, viewModel);
            return viewModel;
        }

        /// <summary>
        /// Get the view model and data binding.
        /// </summary>
        /// <param name="target">target view</param>
        /// <param name="checkChanged">Event handler interlocked</param>
        /// <param name="id">Program identification ID</param>
        /// <returns>View model</returns>
        private static CheckTreeViewItemViewModel GetBinding(CheckTreeViewItem target, RoutedEventHandler checkChanged, int id)
        {
            // Same steps as the overload above, plus ID. The hierarchy builders use this overload
            // to record each view model's sibling position.
            int groupID = 0;
            if (target.GroupInfo != null)
            {
                groupID = target.GroupInfo.GroupSeq;
            }

            int seqID = 0;
            if (target.SequenceInfo != null)
            {
                seqID = target.SequenceInfo.SequenceSeq;
            }

            int mapID = 0;
            if (target.MapInfo != null)
            {
                mapID = target.MapInfo.MapSequence;
            }

            var viewModel = new CheckTreeViewItemViewModel
            {
                Title = target.Title,
                EquipmentID = target.EquipmentID,
                CameraID = target.CameraID,
                GroupID = groupID,
                SequenceID = seqID,
                MapID = mapID,
                ID = id
            };

            if (checkChanged != null)
            {
                viewModel.CheckChanged += checkChanged;
            }

            SetBinding(target, viewModel);
            return viewModel;
        }

        /// <summary>
        /// Data binding of the tree view.
        /// </summary>
        /// <param name="target">target tree view</param>
        /// <param name="source">Data binding</param>
        private static void SetBinding(TreeViewItem target, CheckTreeViewItemViewModel source)
        {
            // Each binding names the view model as an explicit Source, so the item's DataContext
            // plays no part. The path strings must match the view model's property names.
            Binding visibilityBinding = new Binding("Visibility");
            visibilityBinding.Source = source;
            // TwoWay lets SearchCheckTreeViewItem show and hide items by setting Visibility on the
            // view models, and lets changes made on the item flow back.
            visibilityBinding.Mode = BindingMode.TwoWay;
            target.SetBinding(UIElement.VisibilityProperty, visibilityBinding);

            Binding isCheckedBinding = new Binding("IsChecked");
            isCheckedBinding.Source = source;
            isCheckedBinding.Mode = BindingMode.TwoWay;
            // Ticking a box in the UI writes IsChecked to the view model, and setting IsChecked on
            // a view model updates the box.
            target.SetBinding(CheckTreeViewItem.IsCheckedProperty, isCheckedBinding);

            Binding isExpandedBinding = new Binding("IsExpanded");
            isExpandedBinding.Source = source;
            isExpandedBinding.Mode = BindingMode.TwoWay;
            // IsExpanded lets search results expand parents from the view model side, and manual
            // expansion in the UI is written back.
            target.SetBinding(TreeViewItem.IsExpandedProperty, isExpandedBinding);
        }
    }
}
