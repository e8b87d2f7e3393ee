/*
 * Builds the contents of several WPF trees (devices, camera groups, sequences, maps, categories
 * and users) from data read through ASDBRemoteObjectManager. Entries are dropped when the
 * signed-in user may not see them, when they need an option that is not licensed, or when their
 * screen split exceeds the given limit. Each public builder fills the given ItemCollection with
 * tree items and returns, through an out list, TreeViewItemViewModel objects whose Visibility and
 * IsExpanded SetBinding binds two-way to those items. SearchTreeViewItem and
 * SetTreeViewItemVisible then change only the view models, and the bindings carry the changes to
 * the items. Hierarchy-mode device, group and sequence trees start at hierarchy id 0, recurse into
 * each folder, and add a level's subfolders before its leaves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants {
    /// <summary>
    /// TreeViewItemを操作するアシスタントクラスです.
    /// </summary>
    public static class TreeViewItemAssistant {
        /// <summary>
        /// 操作、IP設定TabにデバイスTreeViewItemを幾つかのスタイルで設定します.
        /// フラットなスタイル、階層化されたスタイルにするかどうかのIsHierarchy引数を取ります.
        /// 任意で、デバイスの機種種類によって表示するデバイスを選択して出力します.
        /// </summary>
        /// <param name="targetTreeViewItems">コレクションのItemsコレクションプロパティ</param>
        /// <param name="bindingSouceList">出力先：機器TreeView root直下のノード群</param>
        /// <param name="targetEquipmentTypeList">表示対象機種タイプリスト</param>
        /// <param name="isHierarchy">階層状態化するかどうかのフラグ</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown">ドラッグ処理</param>
        /// <param name="mouseLeftButtonUp">ドラッグ処理</param>
        /// <param name="childList">出力先：機器TreeView root直下のノード群</param>
        /// <param name="catalogList">出力先：機器TreeView子ノード群</param>
        public static void SetDeviceTreeViewItems(ItemCollection targetTreeViewItems,
                                                  out List<TreeViewItemViewModel> bindingSouceList,
                                                  List<DBEquipmentType> targetEquipmentTypeList,
                                                  bool isHierarchy,
                                                  double fontSize,
                                                  MouseButtonEventHandler mouseLeftButtonDown,
                                                  MouseButtonEventHandler mouseLeftButtonUp,
                                                  Dictionary<DBEquipmentType, bool> childList = null,
                                                  Dictionary<DBEquipmentType, string> catalogList = null) {
            // インスタンス構成
            bindingSouceList = new List<TreeViewItemViewModel>();
            // フラットなスタイル
            if (!isHierarchy) {
                // The flat path is the only one that applies childList and catalogList; the
                // hierarchy path ignores them.
                SetDeviceTreeViewItem(targetTreeViewItems, bindingSouceList, targetEquipmentTypeList, fontSize, mouseLeftButtonDown, mouseLeftButtonUp, childList, catalogList);
            }
            // 階層状態なスタイル
            else {
                // Hierarchy id 0 starts at the root and the call recurses into every node under
                // it.
                SetHierarchyTreeViewItem(0, targetTreeViewItems, bindingSouceList, targetEquipmentTypeList, fontSize, mouseLeftButtonDown, mouseLeftButtonUp);
            }
        }
        /// <summary>
        /// 操作TabにGroupViewItemを階層化されたスタイルにして設定します.
        /// ASDBからGroup情報など階層を算出するための情報を取得して、組み立てを行います.
        /// </summary>
        /// <param name="items">コレクションのItemsコレクションプロパティ</param>
        /// <param name="bindingSouceList">リストボックスのItemsSourceに指定するリスト</param>
        /// <param name="maxScreenCount">最大分割数設定のフラグ</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown">ドラッグ処理</param>
        /// <param name="isAllGroups">AllGroup設定中かどうかのフラグ</param>
        public static void SetGroupTreeViewItems(ItemCollection items, out List<TreeViewItemViewModel> bindingSouceList,
                                                 int maxScreenCount, double fontSize, MouseButtonEventHandler mouseLeftButtonDown, bool isAllGroups = false) {
            // インスタンス構成
            bindingSouceList = new List<TreeViewItemViewModel>();
            // グループ
            Collection<CameraGroupModel> groups = null;
            // The group list is read once here and handed unchanged to every level of the
            // recursive build. Each level matches its hierarchy entries to it by GroupSeq, and the
            // filtering there changes the camera data inside these shared group models.
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref groups);
            // 全体のグループのシーケンス数を取得
            List<HierarchyGroupModel> settingList = new List<HierarchyGroupModel>();
            // This total, together with the number of folders at the root, decides in
            // SetGroupHierarchyTreeViewItem whether the groups are listed flat or placed under
            // folders.
            ASDBRemoteObjectManager.Instance.ASDB.GetAllGroupHierarchyInfo(ref settingList);
            // ユーザ管理情報取得
            Collection<int> allowedGroups = null;
            // GetUserInfo is expected to fill userInfo, because AdminFlag is read from it below
            // without a null check.
            UserDataModel userInfo = null;
            // The signed-in user's record is read to find out whether the user is the super admin;
            // AdminFlag 1 skips every group restriction.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            // SuperAdminでない場合はユーザ管理情報から利用可能なグループを取得
            if (userInfo.AdminFlag != 1 && !isAllGroups) {
                // ユーザ設定情報を取得
                Collection<UserSettingDataModel> users = null;
                // Only a return value of 0 loads the user's limits. Any other result leaves
                // allowedGroups null, and then every group that passes the camera check is shown.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0) {
                    // First throws when the signed-in user is not in the returned user list.
                    UserSettingDataModel user = users.Where(data => data.UserSeq == userInfo.UserSeq).First();
                    // 全グループ表示フラグが落ちていた場合には詳細設定のグループを処理対象にする
                    if (!user.AllGroupEnabledFlag) {
                        // allowedGroups stays null when the all-groups flag is set, and null means
                        // no group restriction below.
                        allowedGroups = user.GroupPartInfo;
                    }
                }
            }
            // settingList is used only for its count; zero means no group is placed in any
            // hierarchy.
            SetGroupHierarchyTreeViewItem(0, items, bindingSouceList, maxScreenCount, fontSize, mouseLeftButtonDown,
                groups, isAllGroups, settingList.Count, allowedGroups);
        }
        /// <summary>
        /// 操作TabにSequenceTreeViewItemを階層化されたスタイルにして設定します.
        /// ASDBからSequence情報などを取得して、組み立てを行います.
        /// </summary>
        /// <param name="items">コレクションのItemsコレクションプロパティ</param>
        /// <param name="bindingSouceList">リストボックスのItemsSourceに指定するリスト</param>
        /// <param name="maxScreenCount">最大分割数設定のフラグ</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown">ドラッグ処理</param>
        /// <param name="isAllGroups">AllGroup設定中かどうかのフラグ</param>
        public static void SetSequenceTreeViewItems(ItemCollection items, out List<TreeViewItemViewModel> bindingSouceList,
                                                    int maxScreenCount, double fontSize, MouseButtonEventHandler mouseLeftButtonDown,
                                                    bool isAllGroups = false, BehaviorModes behaviorMode = BehaviorModes.Operation) {
            // インスタンス構成
            bindingSouceList = new List<TreeViewItemViewModel>();
            // シーケンス
            Collection<SequenceListModel> sequences = null;
            // ASDBからシーケンスを取得
            ASDBRemoteObjectManager.Instance.ASDB.GetSequenceList(ref sequences);
            // 全体のグループのシーケンス数を取得
            List<HierarchySequenceModel> settingList = new List<HierarchySequenceModel>();
            // As for groups, the total count of sequence hierarchy entries later chooses between
            // the flat sequence list and the folder tree.
            ASDBRemoteObjectManager.Instance.ASDB.GetAllSequenceHierarchyInfo(ref settingList);
            // ユーザ管理情報取得
            Collection<int> allowedGroups = null;
            // A null list means no limit. Each list is set separately from its own flag, so a user
            // can be limited on groups but not on sequences, or the reverse.
            Collection<int> allowedSequences = null;
            UserDataModel userInfo = null;
            // Same permission lookup as for groups, with a separate list for sequences.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            // SuperAdminでない場合はユーザ管理情報から利用可能なグループ/シーケンスを取得
            if (userInfo.AdminFlag != 1 && !isAllGroups) {
                // ユーザ設定情報を取得
                Collection<UserSettingDataModel> users = null;
                // A non-zero result from GetUserList leaves both lists null, so the user record
                // limits neither groups nor sequences.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0) {
                    UserSettingDataModel user = users.Where(data => data.UserSeq == userInfo.UserSeq).First();
                    // 全グループ表示フラグが落ちていた場合には詳細設定のグループを処理対象にする
                    if (!user.AllGroupEnabledFlag) {
                        // GroupPartInfo limits which groups are kept inside each sequence, while
                        // SequencePartInfo decides whether the sequence itself appears.
                        allowedGroups = user.GroupPartInfo;
                    }
                    // 全シーケンス表示フラグが落ちていた場合には詳細設定のグループを処理対象にする
                    if (!user.AllSequenceEnabledFlag) {
                        // allowedSequences stays null when the all-sequences flag is set, so every
                        // sequence passes.
                        allowedSequences = user.SequencePartInfo;
                    }
                }
            }
            // behaviorMode reaches the hierarchy build, where only Operation hides a sequence left
            // without groups inside folders. In the flat list such a sequence is hidden in either
            // mode.
            SetSequenceHierarchyTreeViewItem(0, items, bindingSouceList, maxScreenCount, fontSize, mouseLeftButtonDown,
                sequences, isAllGroups, behaviorMode, settingList.Count, allowedGroups, allowedSequences);
        }
        /// <summary>
        /// 設定TabにSequenceTreeViewItemを階層化されたスタイルにして設定します.
        /// ASDBからSequence情報などを取得して、組み立てを行います.
        /// </summary>
        /// <param name="items">コレクションのItemsコレクションプロパティ</param>
        /// <param name="bindingSouceList">リストボックスのItemsSourceに指定するリスト</param>
        /// <param name="maxScreenCount">最大分割数設定のフラグ</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown">ドラッグ処理</param>
        /// <param name="isAllGroups">AllGroup設定中かどうかのフラグ</param>
        public static void SetSettingSequenceTreeViewItems(ItemCollection items, out List<TreeViewItemViewModel> bindingSouceList,
                                                    int maxScreenCount, double fontSize, MouseButtonEventHandler mouseLeftButtonDown,
                                                    bool isAllGroups = false, BehaviorModes behaviorMode = BehaviorModes.Operation) {
            // インスタンス構成
            bindingSouceList = new List<TreeViewItemViewModel>();
            // シーケンス設定情報
            Collection<SequenceSettingModel> sequenceSettings = null;
            // ASDBからシーケンス設定情報を取得
            ASDBRemoteObjectManager.Instance.ASDB.GetSequenceListSetting(ref sequenceSettings);
            // The current sequence list is read so each saved setting can be matched against it by
            // both id and name.
            Collection<SequenceListModel> sequences = null;
            // The settings hold the group order and screens to show, and the current list supplies
            // the live group models where they still exist.
            ASDBRemoteObjectManager.Instance.ASDB.GetSequenceList(ref sequences);
            // 変換後のシーケンス情報
            Collection<SequenceListModel> newSequences = new Collection<SequenceListModel>();
            // An empty list is used when none is returned, so every setting below finds no match
            // and is left out.
            if (sequences == null) {
                sequences = new Collection<SequenceListModel>();
            }
            // 変換
            foreach (var model in sequenceSettings)
            {
                // シーケンス情報作成
                SequenceListModel seqModel = new SequenceListModel();
                // A fresh model is built from the setting so the groups can be replaced without
                // touching the fetched list.
                seqModel.SequenceSeq = model.SequenceSeq;
                // The match below needs both SequenceSeq and SequenceName to agree. A setting
                // whose name differs from the current sequence with the same id finds no match and
                // gets no node.
                seqModel.SequenceName = model.SequenceName;
                // グループ設定情報作成
                Collection<CameraGroupModel> seqGroups = new Collection<CameraGroupModel>();
                // シーケンス存在チェック
                SequenceListModel fitModel = sequences.Where(prm => prm.SequenceSeq == model.SequenceSeq)
                                                     .Where(prm => prm.SequenceName == model.SequenceName)
                                                     .DefaultIfEmpty(null)
                                                     .First();
                // シーケンスが存在した場合変換する
                if (fitModel != null)
                {
                    // Group order follows the setting, not the fetched sequence.
                    foreach (SequenceSettingInfoModel info in model.ColSequenceSetting)
                    {
                        // グループ存在チェック
                        CameraGroupModel fG = fitModel.SeqCameraGroupData.Where(prm => prm.GroupSeq == info.CameraGroupSeq)
                                                                         .Where(prm => prm.GroupName == info.GroupName)
                                                                         .DefaultIfEmpty(null)
                                                                         .First();
                        // グループが存在した場合変換する
                        if (fG != null)
                        {
                            // The live group model is reused, not copied, so CheckEnableGroup
                            // later blanks entries in the same object that the fetched sequence
                            // holds.
                            seqGroups.Add(fG);
                        }
                        // 存在しない場合は作成しておく
                        else
                        {
                            // A group missing from the current sequence is rebuilt from the saved
                            // setting, so its screens still show in the setting tree.
                            CameraGroupModel group = new CameraGroupModel();
                            // The rebuilt group takes its id, name, screen count and detail from
                            // the saved setting. It therefore appears under the saved name even
                            // though the current sequence has no group with that id and name.
                            group.GroupSeq = info.CameraGroupSeq;
                            group.GroupName = info.GroupName;
                            group.ScreenCount = info.ScreenCount;
                            group.GroupDetail = info.GroupDetail;
                            // For each entry only camera name, equipment id, camera id and area
                            // number are copied. The other CameraGroupDataModel fields keep the
                            // values a new instance starts with.
                            Collection<CameraGroupDataModel> groupData = new Collection<CameraGroupDataModel>();
                            foreach (GroupSettingInfoModel data in info.SettingInfoCollection)
                            {
                                CameraGroupDataModel gData = new CameraGroupDataModel();
                                gData.CameraName = data.CameraName;
                                gData.EquipmentId = data.EquipmentId;
                                gData.CameraId = data.CameraId;
                                gData.AreaNo = data.AreaNo;
                                groupData.Add(gData);
                            }
                            group.CameraGroupData = groupData;
                            seqGroups.Add(group);
                        }
                    }
                    // The sequence node thus lists groups in the order the setting stores them,
                    // with live groups and rebuilt groups mixed in that order.
                    seqModel.SeqCameraGroupData = seqGroups;
                    // newSequences keeps the order of sequenceSettings, not the order of the
                    // fetched sequence list.
                    newSequences.Add(seqModel);
                }
            }
            // 全体のグループのシーケンス数を取得
            List<HierarchySequenceModel> settingList = new List<HierarchySequenceModel>();
            // This count, not the length of newSequences, decides between the flat list and the
            // folder tree below.
            ASDBRemoteObjectManager.Instance.ASDB.GetAllSequenceHierarchyInfo(ref settingList);
            // ユーザ管理情報取得
            Collection<int> allowedGroups = null;
            Collection<int> allowedSequences = null;
            UserDataModel userInfo = null;
            // Unlike the operation-tab methods, this lookup runs even when isAllGroups is set.
            // isAllGroups then only skips the per-group checks in
            // SetSequenceHierarchyTreeViewItem, and allowedSequences still applies.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            // SuperAdminでない場合はユーザ管理情報から利用可能なグループ/シーケンスを取得
            if (userInfo.AdminFlag != 1) {
                // ユーザ設定情報を取得
                Collection<UserSettingDataModel> users = null;
                if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0) {
                    UserSettingDataModel user = users.Where(data => data.UserSeq == userInfo.UserSeq).First();
                    // 全グループ表示フラグが落ちていた場合には詳細設定のグループを処理対象にする
                    if (!user.AllGroupEnabledFlag) {
                        allowedGroups = user.GroupPartInfo;
                    }
                    // 全シーケンス表示フラグが落ちていた場合には詳細設定のグループを処理対象にする
                    if (!user.AllSequenceEnabledFlag) {
                        // SequencePartInfo stays unused when AllSequenceEnabledFlag is set, so
                        // every sequence in newSequences can appear.
                        allowedSequences = user.SequencePartInfo;
                    }
                }
            }
            // newSequences only holds settings that matched a current sequence.
            SetSequenceHierarchyTreeViewItem(0, items, bindingSouceList, maxScreenCount, fontSize, mouseLeftButtonDown,
                newSequences, isAllGroups, behaviorMode, settingList.Count, allowedGroups, allowedSequences);
        }
        /// <summary>
        /// マップTreeViewItemを追加・設定します.
        /// </summary>
        /// <param name="items">Itemsコレクション</param>
        /// <param name="bindingSouceList">出力するリスト</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown">ドラッグ＆ドロップ処理のイベント登録</param>
        /// <param name="mouseLeftButtonUp">ドラッグ＆ドロップ処理のイベント登録</param>
        /// <param name="isMapShown">表示モード</param>
        public static void SetMapTreeViewItems(ItemCollection items, out List<TreeViewItemViewModel> bindingSouceList,
                                               double fontSize, MouseButtonEventHandler mouseLeftButtonDown,
                                               MouseButtonEventHandler mouseLeftButtonUp, bool isMapShown = false, bool isCameraShown = true) {
            // インスタンス構成
            bindingSouceList = new List<TreeViewItemViewModel>();
            // ユーザ管理情報取得
            Collection<int> allowedMaps = null;
            UserDataModel userInfo = null;
            // Maps use their own flag and list. A super admin, with AdminFlag 1, skips both and
            // sees every map.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            // SuperAdminでない場合はユーザ管理情報から利用可能なマップを取得
            if (userInfo.AdminFlag != 1) {
                // ユーザ設定情報を取得
                Collection<UserSettingDataModel> users = null;
                // A non-zero result leaves allowedMaps null, so every map is shown to that user.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0) {
                    // First throws when the signed-in user is not in the list.
                    UserSettingDataModel user = users.Where(data => data.UserSeq == userInfo.UserSeq).First();
                    // 全マップフラグが落ちていた場合には詳細設定のマップを処理対象にする
                    if (!user.AllMapEnabledFlag) {
                        // MapPartInfo is checked below against map sequence numbers, and for icon
                        // children against map icon sequence numbers.
                        allowedMaps = user.MapPartInfo;
                    }
                }
            }
            // マップ
            Collection<MapMonitorInfoModel> maps = new Collection<MapMonitorInfoModel>();
            // maps starts as an empty collection, but the ref call can set it to null, which the
            // check below guards against.
            ASDBRemoteObjectManager.Instance.ASDB.GetMapList(ref maps);
            if (maps != null) {
                // Every allowed map becomes a top-level node, in the order GetMapList returns
                // them.
                foreach (MapMonitorInfoModel mapModel in maps) {
                    // A null allowedMaps means every map is shown.
                    if (allowedMaps == null || allowedMaps.Contains(mapModel.MapSequence)) {
                        // 新しい項目を作る.
                        MapTreeViewItem mapItem = new MapTreeViewItem();
                        // The closed and expanded states share the map icon, and the two selected
                        // states share the selected map icon.
                        mapItem.Icon = ResourceAssistant.GetMapIcon();
                        mapItem.IconSelected = ResourceAssistant.GetMapSelectedIcon();
                        mapItem.IconExpanded = ResourceAssistant.GetMapIcon();
                        mapItem.IconSelectionExpanded = ResourceAssistant.GetMapSelectedIcon();
                        mapItem.Title = mapModel.MapName;
                        mapItem.TitleDetail = mapModel.MapDetail;
                        mapItem.MapID = mapModel.MapSequence;
                        // Zero camera and equipment ids mark a map node that carries no camera.
                        mapItem.MapCameraID = 0;
                        mapItem.MapCameraIconID = 0;
                        mapItem.EquipmentID = 0; // カメラ情報無し扱い
                        mapItem.CameraID = 0; // カメラ情報無し扱い
                        // A top-level map node sits at (0, 0). Icon and camera children take their
                        // positions from the map data instead.
                        mapItem.Position = new Point(0, 0);
                        mapItem.FontSize = fontSize;
                        mapItem.FontWeight = FontWeights.Normal;
                        // The map's whole icon and camera data travel with the top-level node,
                        // while the child nodes set both to null.
                        mapItem.MapIconData = mapModel.MapIconData;
                        mapItem.MapCameraData = mapModel.MapCameraData;
                        mapItem.RegistFlg = 1;
                        // イベント登録.
                        if (mouseLeftButtonDown != null) {
                            // The button-down handler goes to the item's ItemMouseLeftButtonDown
                            // event and the button-up handler to the standard MouseLeftButtonUp.
                            // Either one is skipped when null.
                            mapItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                        }
                        if (mouseLeftButtonUp != null) {
                            // Only the top-level map node gets the button-up handler. The icon and
                            // camera children below get only the button-down handler.
                            mapItem.MouseLeftButtonUp += mouseLeftButtonUp;
                        }
                        // ViewModel
                        TreeViewItemViewModel mapVM = GetBindingForMap(mapItem);
                        // Childrenを作る
                        if (isMapShown) {
                            // Each entry in MapIconData becomes a child whose MapID is the icon's
                            // MapIconSeq, not the sequence of the map that holds it.
                            foreach (MapIconDataModel miData in mapModel.MapIconData) {
                                // Map icons are filtered against the same allowed map list by
                                // their own sequence number.
                                if (allowedMaps == null || allowedMaps.Contains(miData.MapIconSeq)) {
                                    // 新しい項目を作る.
                                    MapTreeViewItem mapIconItem = new MapTreeViewItem();
                                    mapIconItem.Icon = ResourceAssistant.GetMapIcon();
                                    mapIconItem.IconSelected = ResourceAssistant.GetMapSelectedIcon();
                                    mapIconItem.IconExpanded = ResourceAssistant.GetMapIcon();
                                    mapIconItem.IconSelectionExpanded = ResourceAssistant.GetMapSelectedIcon();
                                    mapIconItem.Title = miData.ParentMapName; // 親のマップ名
                                    mapIconItem.MapID = miData.MapIconSeq;
                                    mapIconItem.MapCameraID = 0; // マップカメラ指定無しにしておく
                                    mapIconItem.MapCameraIconID = 0; // マップカメラ指定無しにしておく
                                    mapIconItem.EquipmentID = 0; // カメラ情報無し扱い
                                    mapIconItem.CameraID = 0; // カメラ情報無し扱い
                                    // The child's position is the icon's place on this map, taken
                                    // from MapXPosition and MapYPosition.
                                    mapIconItem.Position = new Point(miData.MapXPosition, miData.MapYPosition);
                                    mapIconItem.FontSize = fontSize;
                                    mapIconItem.FontWeight = FontWeights.Normal;
                                    mapIconItem.MapIconData = null; // null指定.
                                    mapIconItem.MapCameraData = null; // null指定.
                                    mapIconItem.RegistFlg = 1;
                                    // イベント登録.
                                    if (mouseLeftButtonDown != null) {
                                        mapIconItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                                    }
                                    // The child view model goes into mapVM.Children and the child
                                    // item into mapItem.Items in the same order, so search and
                                    // visibility reach both.
                                    mapVM.Children.Add(GetBindingForMap(mapIconItem));
                                    // 子を手前に追加.
                                    mapItem.Items.Add(mapIconItem);
                                }
                            }
                        }
                        // With the default arguments (isMapShown false, isCameraShown true), a map
                        // node shows only its cameras.
                        if (isCameraShown) {
                            // Each camera placed on this map becomes a child, provided the user
                            // may see both its equipment and its camera.
                            foreach (MapMonitorInfoCameraModel miData in mapModel.MapCameraData) {
                                // Index 0 checks the equipment id and index 1 the camera id; both
                                // must be allowed for the camera to show.
                                if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, miData.EquipmentId)
                                    || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, miData.CameraId)) {
                                    continue;
                                }
                                // The equipment is read once per camera so that its catalog name
                                // can be used in the option check below.
                                EquipmentModel eq = null;
                                // A camera whose equipment is not found is left off the map.
                                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(miData.EquipmentId, ref eq);
                                if (eq != null) {
                                    // VI devices are shown only when the VI option is licensed.
                                    if (eq.CatalogName == "VI" && !ConstantManager.OptionList.Contains(OptionFunction.VI)) {
                                        continue;
                                    }
                                    // 新しい項目を作る.
                                    MapTreeViewItem equipItem = new MapTreeViewItem();
                                    // Camera icons are chosen by the camera's pan-tilt type and
                                    // are the same for the closed and expanded states.
                                    equipItem.Icon = ResourceAssistant.GetCameraIcon(miData.PanTiltType);
                                    equipItem.IconSelected = ResourceAssistant.GetCameraSelectedIcon(miData.PanTiltType);
                                    equipItem.IconExpanded = ResourceAssistant.GetCameraIcon(miData.PanTiltType);
                                    equipItem.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(miData.PanTiltType);
                                    equipItem.Title = miData.CameraName;
                                    // MapID here is the parent map's sequence, so a camera node
                                    // points back to the map it sits on. MapCameraID holds the
                                    // placement's CameraArrangeSeq and MapCameraIconID the icon
                                    // chosen for it.
                                    equipItem.MapID = mapModel.MapSequence;
                                    equipItem.MapCameraID = miData.CameraArrangeSeq;
                                    equipItem.MapCameraIconID = miData.CameraIcon;
                                    equipItem.EquipmentID = miData.EquipmentId;
                                    equipItem.CameraID = miData.CameraId;
                                    // The node's position is the camera's place on the map, taken
                                    // from XPosition and YPosition.
                                    equipItem.Position = new Point(miData.XPosition, miData.YPosition);
                                    equipItem.FontSize = fontSize;
                                    equipItem.FontWeight = FontWeights.Normal;
                                    equipItem.MapIconData = null; // null指定.
                                    equipItem.MapCameraData = null; // null指定.
                                    equipItem.RegistFlg = 1;
                                    // イベント登録.
                                    if (mouseLeftButtonDown != null) {
                                        equipItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                                    }
                                    // In both mapVM.Children and mapItem.Items, camera children
                                    // follow the icon children.
                                    mapVM.Children.Add(GetBindingForMap(equipItem));
                                    // 子を手前に追加.
                                    mapItem.Items.Add(equipItem);
                                }
                            }
                        }
                        // 出力.
                        bindingSouceList.Add(mapVM);
                        // The map item and its view model are added together so search and
                        // visibility act on the same item.
                        items.Add(mapItem);
                    }
                }
            }
        }
        /// <summary>
        /// カテゴリTreeViewItemを追加・設定します.
        /// </summary>
        /// <param name="items">Itemsコレクション</param>
        /// <param name="bindingSouceList">出力するリスト</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown"></param>
        public static void SetCategoryTreeViewItem(ItemCollection items, out List<TreeViewItemViewModel> bindingSouceList,
                                                   double fontSize, MouseButtonEventHandler mouseLeftButtonDown) {
            // 出力リストインスタンス生成
            bindingSouceList = new List<TreeViewItemViewModel>();
            // カテゴリー情報
            SortedList<int, string> categoryList = new SortedList<int, string>();
            // The categories come back as a sorted list of id and name, and the ref call can leave
            // it null.
            ASDBRemoteObjectManager.Instance.ASDB.GetCategorySetting(ref categoryList);
            if (categoryList != null) {
                // SortedList yields its entries in key order, so categories appear by ascending
                // id.
                foreach (KeyValuePair<int, string> names in categoryList) {
                    // 新しい項目を作る.
                    CategoryTreeViewItem categoryItem = new CategoryTreeViewItem();
                    // Category nodes have no icon. Only title, id, font and the click handler are
                    // set.
                    categoryItem.Icon = null;
                    categoryItem.Title = names.Value;
                    categoryItem.CategoryID = names.Key;
                    categoryItem.FontSize = fontSize;
                    categoryItem.FontWeight = FontWeights.Normal;
                    // イベント登録.
                    categoryItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                    // ViewModel
                    TreeViewItemViewModel categoryVM = GetBindingForCategory(categoryItem);
                    // 出力.
                    bindingSouceList.Add(categoryVM);
                    // items and bindingSouceList receive the same categories in the same order.
                    items.Add(categoryItem);
                }
            }
        }
        /// <summary>
        /// ユーザTreeViewItemを追加・設定します.
        /// </summary>
        /// <param name="items">Itemsコレクション</param>
        /// <param name="bindingSouceList">出力するリスト</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown"></param>
        /// <param name="notDisplayCount">ライセンス数で非表示になっているユーザのカウント</param>
        public static void SetUserTreeViewItem(ItemCollection items, out List<TreeViewItemViewModel> bindingSouceList,
                                               double fontSize, MouseButtonEventHandler mouseLeftButtonDown, out int notDisplayCount) {
            // 出力リストインスタンス生成
            bindingSouceList = new List<TreeViewItemViewModel>();
            // count ends up as users that were read but not shown; it stays 0 when the lineup is
            // not ASX300 or the list cannot be read.
            int count = 0;
            // スーパーユーザ情報
            AdminUserSettingModel superUserInfo = new AdminUserSettingModel();
            // superUserInfo starts as a new model, but the ref call can replace it with null. In
            // that case no super user node is added.
            ASDBRemoteObjectManager.Instance.ASDB.GetAdminUserInfo(ref superUserInfo);
            // The super user is listed first, ahead of the admin users.
            if (superUserInfo != null) {
                // 新しい項目を作る.
                UserTreeViewItem superUserItem = new UserTreeViewItem();
                // The user id is the displayed title, and the full record is kept on the item in
                // UserInfo.
                superUserItem.Title = superUserInfo.UserId;
                superUserItem.UserInfo = superUserInfo;
                superUserItem.FontSize = fontSize;
                superUserItem.FontWeight = FontWeights.Normal;
                // イベント登録.
                superUserItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                // ViewModel
                TreeViewItemViewModel superUserVM = GetBindingForUser(superUserItem);
                // 出力.
                bindingSouceList.Add(superUserVM);
                items.Add(superUserItem);
            }
            // adminユーザ情報
            Collection<UserSettingDataModel> users = new Collection<UserSettingDataModel>();
            // Only users skipped in the loop below are counted, so the super user never adds to
            // count.
            count = 0;
            // On any lineup other than ASM300, or when GetUserList returns non-zero, only the
            // super user node appears and notDisplayCount is 0.
            if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM300
                && ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0) {
                // Example: a list of two Admin users, one SecondAdmin user and three others, with
                // LV0User not 1, shows two nodes and sets notDisplayCount to 4.
                foreach (UserSettingDataModel user in users) {
                    // Admin users are always shown; HiUser accounts are shown only when LV0User is
                    // 1, and any other user adds to the hidden count.
                    if (user.AdminFlag == (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.Admin || (user.AdminFlag == (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.SecondAdmin && 1 == ConstantManager.Instance.GetAsInt("LV0User"))) {
                        // 新しい項目を作る.
                        UserTreeViewItem adminUserItem = new UserTreeViewItem();
                        adminUserItem.Title = user.UserId;
                        adminUserItem.UserInfo = user;
                        adminUserItem.FontSize = fontSize;
                        adminUserItem.FontWeight = FontWeights.Normal;
                        // イベント登録.
                        adminUserItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                        // ViewModel
                        TreeViewItemViewModel adminUserVM = GetBindingForUser(adminUserItem);
                        // 出力.
                        bindingSouceList.Add(adminUserVM);
                        items.Add(adminUserItem);
                    } else {
                        count++;
                    }
                }
            }
            // notDisplayCount is set on every path, as the out parameter requires.
            notDisplayCount = count;
        }

        #region TreeVIewItemコントロール内で使用する共通メソッド


        /// <summary>
        /// TreeViewItemの表示状態を変更します
        /// </summary>
        /// <param name="visible">表示・非表示フラグ</param>
        /// <param name="bindingSouceList">リストボックスのItemsSourceに指定するリスト</param>
        public static void SetTreeViewItemVisible(bool visible, List<TreeViewItemViewModel> bindingSouceList) {
            // Hidden keeps the item's space in the layout, unlike the Collapsed used by search.
            foreach (TreeViewItemViewModel vm in bindingSouceList) {
                // Only the view models in the list change, and their Children keep their own
                // Visibility. On screen, though, a Hidden parent also hides everything under it.
                if (visible) {
                    vm.Visibility = Visibility.Visible;
                } else {
                    vm.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// TreeViewを検索して可視化対象のTreeViewItemを決定
        /// </summary>
        /// <param name="searchStr">検索文字列</param>
        /// <param name="bindingSouceList">リストボックスのItemsSourceに指定するリスト</param>
        /// <returns>文字列検索結果</returns>
        public static bool SearchTreeViewItem(string searchStr, List<TreeViewItemViewModel> bindingSouceList) {
            // 最終結果
            bool isFinalResult = false;

            // The search goes depth first, so each node's children are searched before its own
            // title. Example: searching "cam" where folder "Site" holds "Cam1" shows "Site"
            // expanded and "Cam1" visible, even though "Site" does not contain "CAM".
            foreach (TreeViewItemViewModel vm in bindingSouceList) {
                // 子ノードのサーチが多い順に処理を行う
                if (!SearchTreeViewItem(searchStr, vm.Children)) {
                    // 比較する前に、文字列を半角に統一して比較を行う.
                    string viewString;
                    string searchString;
                    // StrConv with Narrow and locale 0 turns wide characters into narrow ones.
                    // When it throws ArgumentException, the catch falls back to plain upper-casing
                    // of both strings.
                    try {
                        // Both sides are upper-cased and turned into narrow width, so "ＡＢＣ" and
                        // "abc" match.
                        viewString = Microsoft.VisualBasic.Strings.StrConv(vm.Title.ToUpper(), Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                        // searchStr and each Title must not be null. ToUpper on null throws
                        // NullReferenceException, which this catch does not handle.
                        searchString = Microsoft.VisualBasic.Strings.StrConv(searchStr.ToUpper(), Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                    } catch (System.ArgumentException) {
                        viewString = vm.Title.ToUpper(); // 変換できないときは従来の処理を行う.
                        searchString = searchStr.ToUpper();
                    }
                    // An empty search string matches every title, so all nodes are shown again.
                    if (viewString.Contains(searchString)) {
                        // A leaf has no children, so the recursive call returns false and only its
                        // title decides. For example, "Entrance" stays visible for "ent" and is
                        // collapsed for "exit".
                        vm.Visibility = Visibility.Visible;
                        // A node that matches only by its own title is shown collapsed.
                        vm.IsExpanded = false;
                        // 自身が見つかった場合は最終結果を保存
                        isFinalResult = true;
                    } else {
                        // Collapsed removes the item from layout so the list closes up around it.
                        vm.Visibility = Visibility.Collapsed;
                    }
                } else {
                    // When a child matched, this node's own title is not compared, and the
                    // recursive call has already collapsed its children that did not match.
                    vm.Visibility = Visibility.Visible;
                    vm.IsExpanded = true;
                    // 子が見つかった場合は自身が見つかった場合と同様
                    isFinalResult = true;
                }
            }
            // True when any node at this level or below matched; the caller uses it to expand its
            // parent.
            return isFinalResult;
        }

        /// <summary>
        /// 指定した座標にあるDeviceTreeViewItemを取得します
        /// </summary>
        /// <param name="targetTree">ドラッグ＆ドロップ処理時に表示を行うTreeView</param>
        /// <param name="pos">指定座標</param>
        /// <returns>指定座標にあるDeviceTreeViewItem</returns>
        public static DeviceTreeViewItem GetTreeViewItemFromPoint(TreeView targetTree, Point pos) {
            // baseItem stays null when nothing is hit or when the hit does not lead to a
            // DeviceTreeViewItem.
            DeviceTreeViewItem baseItem = null;
            // TreeViewの指定座標上にあるビジュアルツリー内の要素のHitTestResultを取得
            HitTestResult result = VisualTreeHelper.HitTest(targetTree, pos);
            // VisualTreeHelper.HitTest takes pos in targetTree's coordinates and returns null when
            // no visual inside it is hit.
            if (result != null) {                
                // The exact type is checked, so a subclass of DeviceTreeViewItem is not matched
                // here.
                if (result.VisualHit.GetType() == typeof(DeviceTreeViewItem)) {
                    baseItem = result.VisualHit as DeviceTreeViewItem;
                } else {
                    // A hit on a part of the item template is followed up to the item that owns
                    // the template.
                    baseItem = GetTemplateParentTreeViewItem(result.VisualHit as FrameworkElement);
                }
            }
            // Points over items of any other type give null, because only DeviceTreeViewItem is
            // accepted.
            return baseItem;
        }

        /// <summary>
        /// テンプレートドロップによるドラッグ移動対策です。
        /// 親のツリーアイテムを解決します。
        /// </summary>
        /// <param name="fe">ヒットしたコントロール</param>
        /// <returns>TreeViewItemを返す</returns>
        private static DeviceTreeViewItem GetTemplateParentTreeViewItem(FrameworkElement fe) {
            // The walk stops with null at an element that has no templated parent.
            if ((fe != null) && (fe.TemplatedParent != null)) {
                // Each step moves up one template level. An element from a template nested inside
                // the item's template reaches the item after several steps.
                if (fe.TemplatedParent.GetType() == typeof(DeviceTreeViewItem)) {
                    return fe.TemplatedParent as DeviceTreeViewItem;
                } else {
                    // もう1つ深い場合
                    return GetTemplateParentTreeViewItem(fe.TemplatedParent as FrameworkElement);
                }
            } else {
                // The walk ends here when the element has no templated parent, or when the cast to
                // FrameworkElement gives null.
                return null;
            }
        }

        #endregion

        #region デバイスツリーを構築するメソッド


        /// <summary>
        /// フラットなスタイルでツリーを構築します.
        /// </summary>
        /// <param name="targetTreeViewItems">コレクションのItemsコレクションプロパティ</param>
        /// <param name="childrenVM">VMツリー構造格納先</param>
        /// <param name="targetEquipmentTypeList">表示対象機種タイプリスト</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown">ドラッグ&ドロップ処理イベント</param>
        /// <param name="mouseLeftButtonUp">ドラッグ&ドロップ処理イベント</param>
        /// <param name="childList">表示対象機種</param>
        /// <param name="catalogList">表示対象カタログ</param>
        static void SetDeviceTreeViewItem(ItemCollection targetTreeViewItems, List<TreeViewItemViewModel> childrenVM,
                                          List<DBEquipmentType> targetEquipmentTypeList, double fontSize,
                                          MouseButtonEventHandler mouseLeftButtonDown, MouseButtonEventHandler mouseLeftButtonUp,
                                          Dictionary<DBEquipmentType, bool> childList = null, Dictionary<DBEquipmentType, string> catalogList = null) {

            // 機器情報
            Collection<EquipmentModel> equipmentArray = null;
            // All equipment in the database is read at once, and the filters below decide which
            // pieces become nodes.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentArray);
            // Nothing is added when the equipment list cannot be read, and bindingSouceList stays
            // empty.
            if (null == equipmentArray) {
                // 機器情報が取得できてない場合
                return;
            }

            // 機種
            foreach (EquipmentModel model in equipmentArray) {
                // ターゲットキーではない場合は取得しない
                if (!targetEquipmentTypeList.Contains((DBEquipmentType)model.EquipmentType)) {
                    // targetEquipmentTypeList must not be null. An equipment type missing from it
                    // is skipped before any other check.
                    continue;
                }
                // An empty catalog string keeps every catalog of that type; any other string keeps
                // only that catalog.
                if (catalogList != null && catalogList.ContainsKey((DBEquipmentType)model.EquipmentType)) {
                    // Example: catalogList { Camera: "VI" } keeps only Camera equipment whose
                    // CatalogName is "VI", while { Camera: "" } keeps every Camera equipment.
                    string catalogType = catalogList[(DBEquipmentType)model.EquipmentType];
                    if (catalogType != "" && model.CatalogName != catalogType) {
                        continue;
                    }
                }
                //SFは除外に
                if (model.CatalogName == "ASF900" && !ConstantManager.OptionList.Contains(OptionFunction.SF)) {
                    // The ASF900 catalog needs the SF option and the VI catalog needs the VI
                    // option. Without them those devices are skipped even when their type is a
                    // target.
                    continue;
                }
                // VIオプションが無い場合はVIを除外
                if (model.CatalogName == "VI" && !ConstantManager.OptionList.Contains(OptionFunction.VI)) {
                    continue;
                }

                // Child nodes are shown by default; childList can turn them off per equipment
                // type.
                bool hasChild = true;
                // Example: childList { NVR: false } makes NVR nodes appear with no camera
                // children. Types not in childList keep their children.
                if (childList != null && childList.ContainsKey((DBEquipmentType)model.EquipmentType)) {
                    hasChild = childList[(DBEquipmentType)model.EquipmentType];
                }
                // カメラグループで許可された機種のみを対象
                if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, model.EquipmentId)) {
                    //設定における機種が設定不許可の場合、表示しない
                    continue;
                }
                // モデル毎にTreeViewItemを構築する
                if (model.EquipmentType == (int)DBEquipmentType.EncoderNVR
                    || model.EquipmentType == (int)DBEquipmentType.NVR
                    || model.EquipmentType == (int)DBEquipmentType.CameraDecorder) {
                    // EncoderNVR, NVR and CameraDecorder use the builder with children,
                    // FaceMatching uses its own builder and Camera the single-node builder.
                    // Equipment of any other type in the target list adds nothing.
                    TreeViewItemViewModel eqVM;
                    targetTreeViewItems.Add(GetHasChildTreeViewItem(model, out eqVM, fontSize, mouseLeftButtonDown, mouseLeftButtonUp, hasChild));
                    // The item and its view model are added in the same order, so
                    // targetTreeViewItems and childrenVM stay aligned.
                    childrenVM.Add(eqVM);
                }
                else if (model.EquipmentType == (int)DBEquipmentType.FaceMatching) {
                    TreeViewItemViewModel eqVM;
                    targetTreeViewItems.Add(GetFaceMatchingTreeViewItem(model, out eqVM, fontSize, mouseLeftButtonDown, mouseLeftButtonUp, hasChild));
                    childrenVM.Add(eqVM);
                }
                else if (model.EquipmentType == (int)DBEquipmentType.Camera) {
                    TreeViewItemViewModel eqVM;
                    // hasChild is not passed to the single builder, so childList has no effect on
                    // Camera equipment.
                    targetTreeViewItems.Add(GetSingleTreeViewItem(model, out eqVM, fontSize, mouseLeftButtonDown, mouseLeftButtonUp));
                    childrenVM.Add(eqVM);
                }
            }

            // HSモードが設定されていた場合はSanyoDVRも表示する
            if (1 == ConstantManager.Instance.GetAsInt("HSMode")) {
                // With HSMode 1, these DVR entries follow all database equipment. The type list,
                // catalog, option and permission checks above are not applied to them.
                foreach (var talvato in TalvatoDvrManager.Instance.TalvatoDvrDataTable) {
                    EquipmentModel model = new EquipmentModel();
                    // The dictionary key becomes the equipment id, and the entry's Name becomes
                    // the title.
                    model.EquipmentId = talvato.Key;
                    model.EquipmentName = talvato.Value.Name;
                    // They are typed as EncoderNVR only to build the model; GetTalvatoTreeViewItem
                    // adds no children.
                    model.EquipmentType = (int)DBEquipmentType.EncoderNVR;
                    model.IPAddress = talvato.Value.HostName;
                    model.HttpPortNo = talvato.Value.Port;

                    TreeViewItemViewModel eqVM;
                    targetTreeViewItems.Add(GetTalvatoTreeViewItem(model, out eqVM, fontSize, mouseLeftButtonDown, mouseLeftButtonUp));
                    childrenVM.Add(eqVM);
                }
            }
        }

        /// <summary>
        /// Childrenを持つDeviceTreeViewItemとVMを取得します.
        /// </summary>
        /// <param name="eq">EquipmentModel</param>
        /// <param name="vm">TreeViewItemのVM(出力)</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown"></param>
        /// <param name="mouseLeftButtonUp"></param>
        /// <param name="dispChild">falseの場合は子を表示しない</param>
        /// <returns>DeviceTreeViewItem</returns>
        static DeviceTreeViewItem GetHasChildTreeViewItem(EquipmentModel eq, out TreeViewItemViewModel vm, double fontSize,
                                                          MouseButtonEventHandler mouseLeftButtonDown, MouseButtonEventHandler mouseLeftButtonUp,
                                                          bool dispChild = true) {

            // 新しい項目を作る.
            DeviceTreeViewItem equipItem = new DeviceTreeViewItem();
            // Device icons are picked by equipment id: one icon for the closed and expanded states
            // and one for the two selected states.
            equipItem.Icon = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId);
            equipItem.IconSelected = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId);
            equipItem.IconExpanded = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId);
            equipItem.IconSelectionExpanded = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId);
            equipItem.Title = eq.EquipmentName;
            equipItem.EquipmentID = eq.EquipmentId;
            // NoneEquip in CameraID marks a device node rather than a camera node.
            equipItem.CameraID = (int)DBEquipmentType.NoneEquip;
            equipItem.FontSize = fontSize;
            equipItem.FontWeight = FontWeights.Normal;
            // GUID is empty for the device and camera nodes built here. Of the device builders,
            // only face-matching camera nodes put a value in it.
            equipItem.GUID = string.Empty;

            // イベント登録.
            if (mouseLeftButtonDown != null) {
                // As in the map tree, button-down uses ItemMouseLeftButtonDown and button-up the
                // standard MouseLeftButtonUp, each only when not null.
                equipItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
            }
            if (mouseLeftButtonUp != null) {
                equipItem.MouseLeftButtonUp += mouseLeftButtonUp;
            }
            // ViewModel
            vm = GetBindingForDevice(equipItem);

            // Childrenを作る
            if (dispChild) {
                // Children come from the equipment's own CameraList. With dispChild false the loop
                // is skipped and the node has no children.
                foreach (CameraModel camera in eq.CameraList.Values) {
                    // ビデオデコーダー/DecCHは出さない
                    if (eq.EquipmentType == (int)DBEquipmentType.CameraDecorder) {
                        // Decoder channels are never listed, so a decoder always shows with no
                        // children.
                        break;
                    }
                    // 音声ポートは出さない
                    if (MicInfoManager.Instance.CheckNetworkMic(camera.CatalogName, camera.VersionNo)) {
                        // In this builder, cameras that MicInfoManager identifies as network
                        // microphones by catalog name and version are not listed.
                        continue;
                    }

                    // Index 1 checks the camera id; cameras the user may not see are left out.
                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId)) {
                        //設定における機種が設定不許可の場合、表示しない
                        // 新しい項目を作る.
                        DeviceTreeViewItem cameraItem = new DeviceTreeViewItem();
                        // Camera icons depend on pan-tilt type, not on equipment id as the device
                        // icon does.
                        cameraItem.Icon = ResourceAssistant.GetCameraIcon(camera.PanTiltType);
                        cameraItem.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType);
                        cameraItem.IconExpanded = ResourceAssistant.GetCameraIcon(camera.PanTiltType);
                        cameraItem.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType);
                        cameraItem.Title = camera.CameraName;
                        // The camera node carries the camera's own EquipmentID and CameraID, which
                        // GetBindingForDevice copies into its view model.
                        cameraItem.EquipmentID = camera.EquipmentId;
                        cameraItem.CameraID = camera.CameraId;
                        cameraItem.FontSize = fontSize;
                        cameraItem.FontWeight = FontWeights.Normal;
                        cameraItem.GUID = string.Empty;

                        // イベント登録.
                        if (mouseLeftButtonDown != null) {
                            cameraItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                        }
                        if (mouseLeftButtonUp != null) {
                            cameraItem.MouseLeftButtonUp += mouseLeftButtonUp;
                        }
                        // 子を手前に追加.
                        TreeViewItemViewModel cameraVm = GetBindingForDevice(cameraItem);
                        // The view model and the item are added in the same order so the two trees
                        // stay aligned.
                        vm.Children.Add(cameraVm);
                        equipItem.Items.Add(cameraItem);
                    }
                }
            }
            // The view model, filled with the same children, reaches the caller through vm.
            return equipItem;
        }

        /// <summary>
        /// Childrenを持たない、DeviceTreeViewItemとVMを取得します.
        /// </summary>
        /// <param name="eq">EquipmentModel</param>
        /// <param name="vm">TreeViewItemのVM(出力)</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown"></param>
        /// <param name="mouseLeftButtonUp"></param>
        /// <returns>DeviceTreeViewItem</returns>
        static DeviceTreeViewItem GetSingleTreeViewItem(EquipmentModel eq, out TreeViewItemViewModel vm, double fontSize, MouseButtonEventHandler mouseLeftButtonDown, MouseButtonEventHandler mouseLeftButtonUp) {

            // 新しい項目を作る.
            DeviceTreeViewItem equipItem = new DeviceTreeViewItem();
            // The item starts as a device node. The loop below replaces its title, id and icons
            // with a camera's, depending on FourStreamMode.
            equipItem.Icon = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId);
            equipItem.IconSelected = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId);
            equipItem.IconExpanded = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId);
            equipItem.IconSelectionExpanded = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId);
            equipItem.Title = eq.EquipmentName;
            equipItem.EquipmentID = eq.EquipmentId;
            equipItem.CameraID = (int)DBEquipmentType.NoneEquip;
            equipItem.FontSize = fontSize;
            equipItem.FontWeight = FontWeights.Normal;
            equipItem.GUID = string.Empty;

            // イベント登録.
            if (mouseLeftButtonDown != null) {
                equipItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
            }
            if (mouseLeftButtonUp != null) {
                equipItem.MouseLeftButtonUp += mouseLeftButtonUp;
            }
            // ViewModel
            vm = GetBindingForDevice(equipItem);

            // Childrenを作らない
            foreach (CameraModel camera in eq.CameraList.Values) {
                // The single item takes the identity of a camera, so in NoSettings mode the last
                // camera in the list decides the title and CameraID.
                switch (eq.FourStreamMode) {
                    // NoSettings makes the single node stand for a camera: its icons switch to the
                    // camera's pan-tilt icons and its id becomes the camera's.
                    case (int)FourStreamModes.NoSettings:
                        equipItem.Icon = ResourceAssistant.GetCameraIcon(camera.PanTiltType);
                        equipItem.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType);
                        equipItem.IconExpanded = ResourceAssistant.GetCameraIcon(camera.PanTiltType);
                        equipItem.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType);
                        equipItem.Title = camera.CameraName;
                        equipItem.CameraID = camera.CameraId;

                        // The view model was made from the device values above, so it is updated
                        // here to the camera.
                        vm.Title = equipItem.Title;
                        vm.EquipmentID = camera.EquipmentId;
                        vm.CameraID = camera.CameraId;
                        vm.GroupID = (int)DBEquipmentType.NoneEquip;
                        vm.SequenceID = (int)DBEquipmentType.NoneEquip;
                        vm.MapID = (int)DBEquipmentType.NoneEquip;
                        break;
                    // Example: a JpegFourStream camera on a model that supports cropping, or any
                    // camera of fish-eye equipment, becomes a child node, and the device title
                    // becomes that camera's FourStreamChName. Otherwise the channel 1 camera names
                    // the device.
                    case (int)FourStreamModes.AreaSplit:
                        // In area-split mode a camera the user may not see adds no child and
                        // leaves the item unchanged.
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId)) {
                            //設定における機種が設定不許可の場合、表示しない
                            if ((camera.StreamType == FourStreamTypes.JpegFourStream &&
                                CapabilityInfoCommon.CheckCroppingModeFunction(camera.DispCatalogName, camera.VersionNo))
                                || (EquipmentManager.Instance.GetInfo(eq.EquipmentId, "IconType") == "FishEyeCamera")) {
                                //４分割
                                equipItem.Title = camera.FourStreamChName;
                                // 新しい項目を作る.
                                DeviceTreeViewItem fourStremItem = new DeviceTreeViewItem();
                                // The child carries the camera's name and ids, while the device
                                // node keeps the equipment icons.
                                fourStremItem.Icon = ResourceAssistant.GetCameraIcon(camera.PanTiltType);
                                fourStremItem.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType);
                                fourStremItem.IconExpanded = ResourceAssistant.GetCameraIcon(camera.PanTiltType);
                                fourStremItem.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType);
                                fourStremItem.Title = camera.CameraName;
                                fourStremItem.EquipmentID = camera.EquipmentId;
                                fourStremItem.CameraID = camera.CameraId;
                                fourStremItem.FontSize = fontSize;
                                fourStremItem.FontWeight = FontWeights.Normal;
                                fourStremItem.GUID = string.Empty;

                                // イベント登録.
                                if (mouseLeftButtonDown != null) {
                                    fourStremItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                                }
                                if (mouseLeftButtonUp != null) {
                                    fourStremItem.MouseLeftButtonUp += mouseLeftButtonUp;
                                }
                                // 子を手前に追加.
                                TreeViewItemViewModel stream4VM = GetBindingForDevice(fourStremItem);
                                // SetHierarchyTreeViewItem reads HasItems to tell a Camera node
                                // with such child streams apart from a single camera node.
                                vm.Children.Add(stream4VM);
                                equipItem.Items.Add(fourStremItem);
                            } else if (camera.EncChannelId == 1) {
                                // A channel 1 camera without four-stream support renames the node
                                // and sets its CameraID but keeps the equipment icons.
                                equipItem.Title = camera.CameraName;
                                equipItem.CameraID = camera.CameraId;
                            }
                        }
                        // In this branch the view model is not updated. Its Title, EquipmentID and
                        // CameraID stay as GetBindingForDevice set them from the equipment.
                        break;
                    case (int)FourStreamModes.AreaFour:
                        // In area-four mode only channel 1 names the item, and the other channels
                        // add nothing.
                        if (camera.EncChannelId == 1) {
                            // When channel 1 exists, the node and its view model both switch to
                            // that camera and its pan-tilt icons.
                            equipItem.Icon = ResourceAssistant.GetCameraIcon(camera.PanTiltType);
                            equipItem.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType);
                            equipItem.IconExpanded = ResourceAssistant.GetCameraIcon(camera.PanTiltType);
                            equipItem.IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType);
                            equipItem.Title = camera.CameraName;
                            equipItem.CameraID = camera.CameraId;

                            vm.Title = equipItem.Title;
                            vm.EquipmentID = camera.EquipmentId;
                            vm.CameraID = camera.CameraId;
                            vm.GroupID = (int)DBEquipmentType.NoneEquip;
                            vm.SequenceID = (int)DBEquipmentType.NoneEquip;
                            vm.MapID = (int)DBEquipmentType.NoneEquip;
                        }
                        break;
                }
            }

            // The caller gets an item with no children in NoSettings and AreaFour modes, and in
            // AreaSplit when no camera qualifies.
            return equipItem;
        }

        /// <summary>
        /// フェイスマッチング装置のDeviceTreeViewItemとVMを取得します.
        /// </summary>
        /// <param name="eq">EquipmentModel</param>
        /// <param name="vm">TreeViewItemのVM(出力)</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown"></param>
        /// <param name="mouseLeftButtonUp"></param>
        /// <param name="dispChild">子を表示するか</param>
        /// <returns>DeviceTreeViewItem</returns>
        static DeviceTreeViewItem GetFaceMatchingTreeViewItem(EquipmentModel eq, out TreeViewItemViewModel vm, double fontSize, MouseButtonEventHandler mouseLeftButtonDown, MouseButtonEventHandler mouseLeftButtonUp, bool dispChild = true) {
            // 新しい項目を作る.
            DeviceTreeViewItem equipItem = new DeviceTreeViewItem();
            // The face-matching device node itself is built like the other device nodes, from
            // equipment id and name.
            equipItem.Icon = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId);
            equipItem.IconSelected = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId);
            equipItem.IconExpanded = ResourceAssistant.GetEquipmentIcon(eq.EquipmentId);
            equipItem.IconSelectionExpanded = ResourceAssistant.GetEquipmentSelectedIcon(eq.EquipmentId);
            equipItem.Title = eq.EquipmentName;
            equipItem.EquipmentID = eq.EquipmentId;
            equipItem.CameraID = (int)DBEquipmentType.NoneEquip;
            equipItem.FontSize = fontSize;
            equipItem.FontWeight = FontWeights.Normal;
            equipItem.GUID = string.Empty;

            // イベント登録.
            if (mouseLeftButtonDown != null) {
                equipItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
            }
            if (mouseLeftButtonUp != null) {
                equipItem.MouseLeftButtonUp += mouseLeftButtonUp;
            }
            // ViewModel
            vm = GetBindingForDevice(equipItem);

            // Childrenを作る
            if (dispChild) {
                ServerNodeInfoData nodeData = null;
                // The device model is cloned so the camera data loaded below does not change the
                // caller's equipment.
                EquipmentModel item = eq.Clone() as EquipmentModel;
                // The face-matching server supplies the camera list in item.CameraList. item can
                // come back null, and then the node has no children.
                ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraInfo(ref item, ref nodeData);
                if (item != null) {
                    foreach (CameraModel camera in item.CameraList.Values) {
                        CameraModel info = null;
                        // Each camera is then looked up in the database by CameraId, one call per
                        // camera. The database record supplies the name, pan-tilt type and
                        // equipment id.
                        ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(camera.CameraId, ref info);
                        // Cameras the database cannot find are left out.
                        if (info != null) {
                            // The name and pan-tilt type are also written back onto the camera
                            // held in item's CameraList.
                            camera.CameraName = info.CameraName;
                            camera.PanTiltType = info.PanTiltType;
                            // 新しい項目を作る.
                            DeviceTreeViewItem fmCameraItem = new DeviceTreeViewItem();
                            // Only the closed and selected icons are set here, so the expanded
                            // icons keep their default values.
                            fmCameraItem.Icon = ResourceAssistant.GetCameraIcon(info.PanTiltType);
                            fmCameraItem.IconSelected = ResourceAssistant.GetCameraSelectedIcon(info.PanTiltType);
                            fmCameraItem.Title = info.CameraName;
                            // EquipmentID comes from the database camera record, so the child
                            // carries the id of the camera's own equipment rather than the
                            // face-matching device's id.
                            fmCameraItem.EquipmentID = info.EquipmentId;
                            fmCameraItem.CameraID = info.CameraId;
                            fmCameraItem.FontSize = fontSize;
                            fmCameraItem.FontWeight = FontWeights.Normal;
                            // GUID holds the camera IPAddress here, where other device items use
                            // an empty string.
                            fmCameraItem.GUID = camera.IPAddress;

                            // イベント登録.
                            if (mouseLeftButtonDown != null) {
                                fmCameraItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                            }
                            if (mouseLeftButtonUp != null) {
                                fmCameraItem.MouseLeftButtonUp += mouseLeftButtonUp;
                            }
                            // 子を手前に追加.
                            equipItem.Items.Add(fmCameraItem);
                            // Here the item is added before its view model, but both lists still
                            // receive the children in the same order.
                            vm.Children.Add(GetBindingForDevice(fmCameraItem));
                        }
                    }
                }
            }

            return equipItem;
        }

        /// <summary>
        /// TALVATO NVRのDeviceTreeViewItemとVMを取得します.
        /// </summary>
        /// <param name="eq">EquipmentModel</param>
        /// <param name="vm">TreeViewItemのVM(出力)</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown"></param>
        /// <param name="mouseLeftButtonUp"></param>
        /// <returns>DeviceTreeViewItem</returns>
        static DeviceTreeViewItem GetTalvatoTreeViewItem(EquipmentModel eq, out TreeViewItemViewModel vm, double fontSize, MouseButtonEventHandler mouseLeftButtonDown, MouseButtonEventHandler mouseLeftButtonUp) {
            // 新しい項目を作る.
            DeviceTreeViewItem equipItem = new DeviceTreeViewItem {
                Icon = ResourceAssistant.GetResources("ICON_TYPE_TALVATO_DVR") as Brush,
                IconSelected = ResourceAssistant.GetResources("ICON_TYPE_TALVATO_DVR_SELECTED") as Brush,
                IconExpanded = ResourceAssistant.GetResources("ICON_TYPE_TALVATO_DVR") as Brush,
                IconSelectionExpanded = ResourceAssistant.GetResources("ICON_TYPE_TALVATO_DVR_SELECTED") as Brush,
                Title = eq.EquipmentName,
                EquipmentID = eq.EquipmentId,
                CameraID = (int)DBEquipmentType.NoneEquip,
                FontSize = fontSize,
                FontWeight = FontWeights.Normal,
                GUID = string.Empty,
                Talvato = true
            };

            // イベント登録.
            if (mouseLeftButtonDown != null) {
                equipItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
            }
            if (mouseLeftButtonUp != null) {
                equipItem.MouseLeftButtonUp += mouseLeftButtonUp;
            }
            // ViewModel
            vm = GetBindingForDevice(equipItem);
            // The Talvato node never has children. Its icons come from resource keys, and the as
            // cast gives null when a resource is missing or is not a Brush.
            return equipItem;
        }

        /// <summary>
        /// 階層化されたスタイルでツリーを構築します.
        /// </summary>
        /// <param name="hierarchyID">対象のNodeIDとして持つHierarchyIDを指定する、全てを行う場合は0を指定</param>
        /// <param name="targetTreeViewItems">コレクションのItemsコレクションプロパティ</param>
        /// <param name="childrenVM">VMツリー構造格納先</param>
        /// <param name="targetEquipmentTypeList">表示対象機種タイプリスト</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown">ドラッグ&ドロップ処理イベント</param>
        /// <param name="mouseLeftButtonUp">ドラッグ&ドロップ処理イベント</param>
        static void SetHierarchyTreeViewItem(int hierarchyID, ItemCollection targetTreeViewItems, List<TreeViewItemViewModel> childrenVM,
                                             List<DBEquipmentType> targetEquipmentTypeList, double fontSize,
                                             MouseButtonEventHandler mouseLeftButtonDown, MouseButtonEventHandler mouseLeftButtonUp) {

            // 下層に来ているHierarchyの取得
            List<HierarchySettingModel> hierarchyCollection = new List<HierarchySettingModel>();
            List<HierarchyCameraModel> cameraCollection = new List<HierarchyCameraModel>();
            // One call returns both the subfolders and the cameras placed directly at this level.
            ASDBRemoteObjectManager.Instance.ASDB.GetHierarchyInfo(hierarchyID, ref hierarchyCollection, ref cameraCollection);
            // A level that cannot be read is left empty, and the recursion stops there.
            if (hierarchyCollection == null || cameraCollection == null) {
                // A failed read at the root leaves both the item collection and childrenVM empty.
                return;
            }

            // 下層に来ているHierarchyの分だけ新しいTreeViewItemを作って設定する、以降繰り返し
            foreach (HierarchySettingModel model in hierarchyCollection) {
                // A folder is a DeviceTreeViewItem with NoneEquip for both ids, which
                // GetBindingForDevice copies into its view model.
                DeviceTreeViewItem hierarchyItem = new DeviceTreeViewItem();
                // Folders use four icons, so the open, closed, selected and unselected states all
                // differ.
                hierarchyItem.Icon = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.Close);
                hierarchyItem.IconSelected = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.CloseSelect);
                hierarchyItem.IconExpanded = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.Open);
                hierarchyItem.IconSelectionExpanded = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.OpenSelect);
                hierarchyItem.Title = model.NodeName;
                hierarchyItem.EquipmentID = (int)DBEquipmentType.NoneEquip;
                hierarchyItem.CameraID = (int)DBEquipmentType.NoneEquip;
                hierarchyItem.FontSize = fontSize;
                hierarchyItem.FontWeight = FontWeights.Normal;
                hierarchyItem.GUID = string.Empty;

                // イベント登録.
                if (mouseLeftButtonDown != null) {
                    hierarchyItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                }
                if (mouseLeftButtonUp != null) {
                    hierarchyItem.MouseLeftButtonUp += mouseLeftButtonUp;
                }
                // ViewModel
                TreeViewItemViewModel hierarchyVM = GetBindingForDevice(hierarchyItem);
                // The folder's view model is added before the recursion, so the call below fills
                // hierarchyVM.Children while hierarchyItem.Items receives the items.
                childrenVM.Add(hierarchyVM);
                // 出力
                targetTreeViewItems.Add(hierarchyItem);
                // リストアップされたHierarchyを対象に再帰呼び出しを行う
                SetHierarchyTreeViewItem(model.HierarchyID, hierarchyItem.Items, hierarchyVM.Children,
                    targetEquipmentTypeList, fontSize, mouseLeftButtonDown, mouseLeftButtonUp);
            }

            // カメラは再帰しない
            foreach (HierarchyCameraModel model in cameraCollection) {
                CameraModel camera = null;
                // Each placed camera is read by id and then its equipment. A missing camera or
                // equipment skips the entry.
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(model.CameraID, ref camera);
                EquipmentModel equipment = null;
                if (camera != null) {
                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(camera.EquipmentId, ref equipment);
                }
                // 表示対象機種かつ許可されたカメラのみを対象
                if (camera == null || equipment == null
                    || !targetEquipmentTypeList.Contains((DBEquipmentType)equipment.EquipmentType)
                    || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, camera.EquipmentId)
                    || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId)) {
                    continue;
                }
                // VI cameras are shown only when the VI option is licensed.
                if (equipment.CatalogName == "VI" && !ConstantManager.OptionList.Contains(OptionFunction.VI)) {
                    continue;
                }
                // The camera is added into the equipment's own camera list, so the builders below
                // see only this one camera rather than every camera of the device.
                equipment.CameraList.Add(camera.ChannelId, camera);
                // Equipment of any other type, FaceMatching included, adds no node here even when
                // its type is in the target list.
                if (equipment.EquipmentType == (int)DBEquipmentType.EncoderNVR
                    || equipment.EquipmentType == (int)DBEquipmentType.NVR
                    || equipment.EquipmentType == (int)DBEquipmentType.CameraDecorder) {
                    TreeViewItemViewModel equipVM = new TreeViewItemViewModel();
                    // Example: NVR "Rec1" with camera "Cam3" placed in folder F shows "Cam3"
                    // directly under F and no "Rec1" node. A CameraDecorder adds nothing, because
                    // its builder lists no decoder channels.
                    DeviceTreeViewItem equipItem = GetHasChildTreeViewItem(equipment, out equipVM, fontSize, mouseLeftButtonDown, mouseLeftButtonUp, true);
                    // 機器ノードは出さずに子ノードのみを移す
                    List<DeviceTreeViewItem> cameraItems = new List<DeviceTreeViewItem>();
                    // The camera items are first copied out, because a WPF item can have only one
                    // logical parent and an ItemCollection cannot be changed while it is being
                    // enumerated.
                    foreach (DeviceTreeViewItem cameraItem in equipItem.Items) {
                        cameraItems.Add(cameraItem);
                    }
                    // Clearing detaches the camera items from the equipment node, so they can be
                    // added under the folder node instead.
                    equipItem.Items.Clear();
                    foreach (DeviceTreeViewItem cameraItem in cameraItems) {
                        // Camera nodes land after the subfolders of this level, since the folder
                        // loop ran first.
                        targetTreeViewItems.Add(cameraItem);
                    }
                    foreach (TreeViewItemViewModel cameraVM in equipVM.Children) {
                        childrenVM.Add(cameraVM);
                    }
                    // The view models were already moved to childrenVM; clearing keeps the
                    // discarded equipment view model from holding them as well.
                    equipVM.Children.Clear();
                }
                else if (equipment.EquipmentType == (int)DBEquipmentType.Camera) {
                    TreeViewItemViewModel equipVM = new TreeViewItemViewModel();
                    // For a Camera, the builder's FourStreamMode handling decides whether one node
                    // or several child nodes are produced.
                    DeviceTreeViewItem equipItem = GetSingleTreeViewItem(equipment, out equipVM, fontSize, mouseLeftButtonDown, mouseLeftButtonUp);
                    // A four-stream camera in area-split mode gets child items; any other camera
                    // comes back as a single item with none.
                    if (equipItem.HasItems) {
                        // 子ノードがある場合は子ノードのみを移す
                        List<DeviceTreeViewItem> cameraItems = new List<DeviceTreeViewItem>();
                        foreach (DeviceTreeViewItem cameraItem in equipItem.Items) {
                            cameraItems.Add(cameraItem);
                        }
                        // As in the NVR case, the child items are detached before they are added
                        // under the folder.
                        equipItem.Items.Clear();
                        foreach (DeviceTreeViewItem cameraItem in cameraItems) {
                            targetTreeViewItems.Add(cameraItem);
                        }
                        foreach (TreeViewItemViewModel cameraVM in equipVM.Children) {
                            childrenVM.Add(cameraVM);
                        }
                        equipVM.Children.Clear();
                    } else {
                        // Without children, the whole node goes into the folder with its view
                        // model, possibly renamed to a camera by the builder.
                        targetTreeViewItems.Add(equipItem);
                        childrenVM.Add(equipVM);
                    }
                }
            }
        }

        #endregion

        #region グループ、シーケンスツリーを構築するメソッド


        /// <summary>
        /// 操作TabにGroupViewItemを階層化されたスタイルにして設定します.
        /// </summary>
        /// <param name="hierarchyID">対象のNodeIDとして持つHierarchyIDを指定する、全てを行う場合は0を指定</param>
        /// <param name="targetTreeViewItems">コレクションのItemsコレクションプロパティ</param>
        /// <param name="childrenVM">VMツリー構造格納先</param>
        /// <param name="maxScreen">最大分割数設定機</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown">ドラッグ処理</param>
        /// <param name="groups">グループ情報</param>
        /// <param name="isAllGroups">AllGroup設定中かどうかのフラグ</param>
        static void SetGroupHierarchyTreeViewItem(int hierarchyID, ItemCollection targetTreeViewItems, List<TreeViewItemViewModel> childrenVM, int maxScreen, double fontSize,
                                                  MouseButtonEventHandler mouseLeftButtonDown, Collection<CameraGroupModel> groups, bool isAllGroups,
                                                  int groupAllCount, Collection<int> allowedGroups) {

            // 下層に来ているHierarchyの取得
            List<HierarchySettingModel> hierarchyCollection = new List<HierarchySettingModel>();
            List<HierarchyGroupModel> settingCollection = new List<HierarchyGroupModel>();
            // One call returns the subfolders and the group entries placed at this level.
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupHierarchyInfo(hierarchyID, ref hierarchyCollection, ref settingCollection);
            // 表示カウンタ
            int displayCount = 0;
            //全体のグループが0個で設定もない場合
            if (groupAllCount == 0 && hierarchyCollection.Count == 0) {
                // The test runs at every level with the same groupAllCount. When that count is 0,
                // a folder without subfolders also lists every group flat.
                if (groups != null) {
                    // Groups appear in the order GetGroupList returned them.
                    foreach (CameraGroupModel group in groups) {
                        // Groups whose screen split is larger than the allowed maximum are left
                        // out in both the flat and the hierarchy lists.
                        if (!LayoutAssistant.CheckScreenCount(LayoutAssistant.GetScreenCount(group.ScreenCount), maxScreen)) {
                            continue;
                        }
                        // When isAllGroups is set, both the camera check and the user's group list
                        // are skipped.
                        if (!isAllGroups && (!CheckEnableGroup(group) || (allowedGroups != null && !allowedGroups.Contains(group.GroupSeq)))) {
                            continue;
                        }
                        // 新しい項目を作る.
                        GroupTreeViewItem hierarchyItem = new GroupTreeViewItem();
                        // The group icon depends on the screen split and is the same in all four
                        // states.
                        hierarchyItem.Icon = ResourceAssistant.GetGroupIcon(group.ScreenCount);
                        hierarchyItem.IconSelected = ResourceAssistant.GetGroupIcon(group.ScreenCount);
                        hierarchyItem.IconExpanded = ResourceAssistant.GetGroupIcon(group.ScreenCount);
                        hierarchyItem.IconSelectionExpanded = ResourceAssistant.GetGroupIcon(group.ScreenCount);
                        hierarchyItem.Title = group.GroupName;
                        // GroupInfo is set before the view model is made, so GetBindingForGroup
                        // takes GroupID from the group's GroupSeq.
                        hierarchyItem.GroupInfo = group;
                        hierarchyItem.FontSize = fontSize;
                        hierarchyItem.FontWeight = FontWeights.Normal;
                        hierarchyItem.RegistFlg = 1;
                        // イベント登録.
                        if (mouseLeftButtonDown != null) {
                            hierarchyItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                        }
                        // ViewModel
                        childrenVM.Add(GetBindingForGroup(hierarchyItem,displayCount));
                        // displayCount numbers this level's view models from 0 in the order they
                        // are made, and each recursion starts its own count at 0. Example: two
                        // folders and three groups at one level get IDs 0 to 4.
                        displayCount++;
                        // 出力.
                        targetTreeViewItems.Add(hierarchyItem);
                    }
                }
                // Returning here skips the folder branch below, even if settingCollection holds
                // entries.
                return;
            }

            // If either list is null, this level stays empty.
            if (hierarchyCollection != null && settingCollection != null) {
                // 下層に来ているHierarchyの分だけ新しいTreeViewItemを作って設定する、以降繰り返し
                foreach (HierarchySettingModel model in hierarchyCollection) {
                    // Folder nodes are GroupTreeViewItem too, but they have no GroupInfo.
                    GroupTreeViewItem hierarchyItem = new GroupTreeViewItem();
                    hierarchyItem.Title = model.NodeName;
                    hierarchyItem.Icon = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.Close);
                    hierarchyItem.IconSelected = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.CloseSelect);
                    hierarchyItem.IconExpanded = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.Open);
                    hierarchyItem.IconSelectionExpanded = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.OpenSelect);
                    // Tag marks this as a folder node; group items never set Tag.
                    hierarchyItem.Tag = model; // Tagには常にHierarchySettingModelをいれておく
                    hierarchyItem.FontSize = fontSize;
                    hierarchyItem.RegistFlg = 1;
                    // TitleDetail carries the folder's NodeDetail. Group nodes below carry their
                    // hierarchy entry's GroupDetail.
                    hierarchyItem.TitleDetail = model.NodeDetail;
                    // イベント登録.
                    if (mouseLeftButtonDown != null) {
                        hierarchyItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                    }
                    // ViewModel
                    TreeViewItemViewModel hierarchyVM = GetBindingForGroup(hierarchyItem,displayCount);
                    // Folders and groups share one displayCount, so the groups continue the
                    // numbering after the folders.
                    displayCount++;
                    // 子を手前に追加.
                    childrenVM.Add(hierarchyVM);
                    // 出力
                    targetTreeViewItems.Add(hierarchyItem);
                    // リストアップされたHierarchyを対象に再帰呼び出しを行う
                    SetGroupHierarchyTreeViewItem(model.HierarchyID, hierarchyItem.Items, hierarchyVM.Children,
                        maxScreen, fontSize, mouseLeftButtonDown, groups, isAllGroups, groupAllCount, allowedGroups);
                }
                // GroupModelも同じ手順だがこちらは再帰しない
                foreach (HierarchyGroupModel model in settingCollection) {
                    // 新しい項目を作る.
                    GroupTreeViewItem groupItem = new GroupTreeViewItem();
                    // The title comes from the hierarchy entry's GroupName, not from the matched
                    // group model.
                    groupItem.Title = model.GroupName;
                    groupItem.Icon = ResourceAssistant.GetGroupIcon(model.ScreenCount);
                    groupItem.IconSelected = ResourceAssistant.GetGroupIcon(model.ScreenCount);
                    groupItem.IconExpanded = ResourceAssistant.GetGroupIcon(model.ScreenCount);
                    groupItem.IconSelectionExpanded = ResourceAssistant.GetGroupIcon(model.ScreenCount);
                    groupItem.FontSize = fontSize;
                    groupItem.RegistFlg = 1;
                    groupItem.TitleDetail = model.GroupDetail;
                    // イベント登録.
                    if (mouseLeftButtonDown != null) {
                        groupItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                    }
                    // ViewModel
                    childrenVM.Add(GetBindingForGroup(groupItem,displayCount));
                    displayCount++;
                    // モデルに記載の情報を使用してTreeViewItemに配置
                    foreach (CameraGroupModel groupInfo in groups) {
                        // One hierarchy entry can match several groups with the same GroupSeq; the
                        // same groupItem would then be added more than once.
                        if (groupInfo.GroupSeq == model.GroupID) {
                            // 分割数が多すぎるものは表示しない
                            groupInfo.GroupDetail = model.GroupDetail;
                            // GroupInfo is assigned before the permission and screen checks, so a
                            // group that is filtered out still keeps its info on the item.
                            groupItem.GroupInfo = groupInfo;
                            // CheckEnableGroup runs even when allowedGroups would reject the
                            // group, and it zeroes the camera data of cameras the user may not
                            // see.
                            if (!isAllGroups && (!CheckEnableGroup(groupInfo) || (allowedGroups != null && !allowedGroups.Contains(groupInfo.GroupSeq)))) {
                                continue;
                            }
                            // Here the screen check uses the hierarchy entry's ScreenCount, where
                            // the flat list uses the group's own.
                            if (!LayoutAssistant.CheckScreenCount(LayoutAssistant.GetScreenCount(model.ScreenCount), maxScreen)) {
                                continue;
                            }
                            // 出力
                            targetTreeViewItems.Add(groupItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 操作TabにSequenceViewItemを階層化されたスタイルにして設定します.
        /// </summary>
        /// <param name="hierarchyID">対象のNodeIDとして持つHierarchyIDを指定する、全てを行う場合は0を指定</param>
        /// <param name="targetTreeViewItems">コレクションのItemsコレクションプロパティ</param>
        /// <param name="childrenVM">VMツリー構造格納先</param>
        /// <param name="maxScreen">最大分割数設定機</param>
        /// <param name="fontSize">TreeView内のテキストのフォントサイズ</param>
        /// <param name="mouseLeftButtonDown">ドラッグ処理</param>
        /// <param name="seqs">シーケンス情報</param>
        /// <param name="isAllSeqs">AllSeq設定中かどうかのフラグ</param>
        static void SetSequenceHierarchyTreeViewItem(int hierarchyID, ItemCollection targetTreeViewItems, List<TreeViewItemViewModel> childrenVM, 
                                                     int maxScreen, double fontSize, MouseButtonEventHandler mouseLeftButtonDown,
                                                     Collection<SequenceListModel> seqs, bool isAllSeqs, BehaviorModes behaviorMode, int sequenceAllCount,
                                                     Collection<int> allowedGroups, Collection<int> allowedSequences) {

            // 下層に来ているHierarchyの取得
            List<HierarchySettingModel> hierarchyCollection = new List<HierarchySettingModel>();
            List<HierarchySequenceModel> settingCollection = new List<HierarchySequenceModel>();
            // Folders and sequences at this level are read by hierarchy id; 0 is the root.
            ASDBRemoteObjectManager.Instance.ASDB.GetSequenceHierarchyInfo(hierarchyID, ref hierarchyCollection, ref settingCollection);
            // 表示カウンタ
            int displayCount = 0;
            // 全体のシーケンスが0個で設定もない場合
            if (sequenceAllCount == 0 && hierarchyCollection.Count == 0) {
                // Sequences are listed flat when no sequence is in any hierarchy and this level
                // has no folders. As with groups, this can also happen inside a folder without
                // subfolders.
                if (seqs != null) {
                    foreach (SequenceListModel seq in seqs) {
                        // A new list collects the groups that pass, and the sequence's own
                        // collection is not replaced until the assignment further down.
                        Collection<CameraGroupModel> movedGroupInfoCollection = new Collection<CameraGroupModel>();
                        // 分割数が 16 より大きいグループは表示しない
                        foreach (CameraGroupModel groupInfo in seq.SeqCameraGroupData) {
                            // When isAllSeqs is set, every group is kept without screen, camera or
                            // user checks.
                            if (!isAllSeqs) {
                                int screenCount = LayoutAssistant.GetScreenCount(groupInfo.ScreenCount);
                                // Example: a group of 25 screens is kept only when the MoreSixteen
                                // option is licensed and IsOverSixteenSequnece is 1; a group of 16
                                // passes this check.
                                if (screenCount > 16) {
                                    // Both conditions must hold: the MoreSixteen option is
                                    // licensed and the IsOverSixteenSequnece setting equals 1.
                                    if (!ConstantManager.OptionList.Contains(OptionFunction.MoreSixteen) || ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") != 1) {
                                        continue;
                                    }
                                }
                                // After the sixteen-screen rule, the group must also fit
                                // maxScreen.
                                if (!LayoutAssistant.CheckScreenCount(screenCount, maxScreen)) {
                                    continue;
                                }
                                // CheckEnableGroup blanks the group's unseen cameras in place,
                                // even for groups that the allowedGroups check then drops.
                                if (!CheckEnableGroup(groupInfo)) {
                                    continue;
                                }
                                if (allowedGroups != null && !allowedGroups.Contains(groupInfo.GroupSeq)) {
                                    continue;
                                }
                            }
                            movedGroupInfoCollection.Add(groupInfo);
                        } 
                        // シーケンスに属するグループがない場合は表示しない
                        if (movedGroupInfoCollection.Count == 0) {
                            // In the flat list, a sequence with no remaining group is hidden in
                            // either behavior mode.
                            continue;
                        }
                        // シーケンスの権限チェック
                        if (allowedSequences != null && !allowedSequences.Contains(seq.SequenceSeq)) {
                            // The sequence check runs after the group filtering, so
                            // CheckEnableGroup has already changed the groups of a sequence that
                            // is then dropped.
                            continue;
                        }
                        // The filtered group list replaces the one in the sequence model, so the
                        // shared seqs collection is changed for any later use.
                        seq.SeqCameraGroupData = movedGroupInfoCollection;
                        // 新しい項目を作る.
                        SequenceTreeViewItem hierarchyItem = new SequenceTreeViewItem();
                        // Flat sequence nodes get no icon here, unlike the folder nodes in the
                        // hierarchy branch.
                        hierarchyItem.Title = seq.SequenceName;
                        hierarchyItem.SequenceInfo = seq;
                        hierarchyItem.FontSize = fontSize;
                        hierarchyItem.FontWeight = FontWeights.Normal;
                        hierarchyItem.RegistFlg = 1;
                        // イベント登録.
                        if (mouseLeftButtonDown != null) {
                            hierarchyItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                        }
                        // ViewModel
                        childrenVM.Add(GetBindingForSequence(hierarchyItem,displayCount));
                        displayCount++;
                        // 出力.
                        targetTreeViewItems.Add(hierarchyItem);
                    }
                }
                // Returning skips the folder branch, as in the group tree.
                return;
            }

            if (hierarchyCollection != null && settingCollection != null) {
                // 下層に来ているHierarchyの分だけ新しいTreeViewItemを作って設定する、以降繰り返し
                foreach (HierarchySettingModel model in hierarchyCollection) {
                    // Folder nodes are SequenceTreeViewItem too; they get folder icons and a Tag
                    // but no SequenceInfo.
                    SequenceTreeViewItem hierarchyItem = new SequenceTreeViewItem();
                    hierarchyItem.Title = model.NodeName;
                    hierarchyItem.Icon = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.Close);
                    hierarchyItem.IconSelected = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.CloseSelect);
                    hierarchyItem.IconExpanded = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.Open);
                    hierarchyItem.IconSelectionExpanded = ResourceAssistant.GetFolderIcon((int)TreeViewItemIcons.OpenSelect);
                    // Tag holds the hierarchy model, which marks this as a folder node.
                    hierarchyItem.Tag = model;
                    hierarchyItem.FontSize = fontSize;
                    hierarchyItem.RegistFlg = 1;
                    // TitleDetail shows the folder's NodeDetail.
                    hierarchyItem.TitleDetail = model.NodeDetail;
                    // イベント登録.
                    if (mouseLeftButtonDown != null) {
                        hierarchyItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                    }
                    // ViewModel
                    TreeViewItemViewModel hierarchyVM = GetBindingForSequence(hierarchyItem,displayCount);
                    // Folders and sequences share displayCount, so the sequences continue the
                    // numbering after this level's folders.
                    displayCount++;
                    // 子を手前に追加.
                    childrenVM.Add(hierarchyVM);
                    // 出力.
                    targetTreeViewItems.Add(hierarchyItem);
                    // リストアップされたHierarchyを対象に再帰呼び出しを行う
                    SetSequenceHierarchyTreeViewItem(model.HierarchyID, hierarchyItem.Items, hierarchyVM.Children, 
                        maxScreen, fontSize, mouseLeftButtonDown, seqs, isAllSeqs, behaviorMode, sequenceAllCount, allowedGroups, allowedSequences);
                }
                // SequenceModelも同じ手順だがこちらは再帰しない
                foreach (HierarchySequenceModel model in settingCollection) {
                    // 合致するシーケンスを取得
                    foreach (SequenceListModel seq in seqs) {
                        // Each hierarchy entry is matched to sequences by SequenceID, and seqs
                        // must not be null here.
                        if (model.SequenceID == seq.SequenceSeq) {
                            Collection<CameraGroupModel> movedGroupInfoCollection = new Collection<CameraGroupModel>();
                            // 分割数が 16 より大きいグループは表示しない
                            foreach (CameraGroupModel groupInfo in seq.SeqCameraGroupData) {
                                if (!isAllSeqs) {
                                    // The same group filters as in the flat list apply here, using
                                    // each group's own ScreenCount.
                                    int screenCount = LayoutAssistant.GetScreenCount(groupInfo.ScreenCount);
                                    if (screenCount > 16) {
                                        if (!ConstantManager.OptionList.Contains(OptionFunction.MoreSixteen) || ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece") != 1) {
                                            continue;
                                        }
                                    }
                                    if (!LayoutAssistant.CheckScreenCount(screenCount, maxScreen)) {
                                        continue;
                                    }
                                    if (!CheckEnableGroup(groupInfo)) {
                                        continue;
                                    }
                                    if (allowedGroups != null && !allowedGroups.Contains(groupInfo.GroupSeq)) {
                                        continue;
                                    }
                                }
                                movedGroupInfoCollection.Add(groupInfo);
                            }
                            // オペレーションモードでは表示するグループがないシーケンスは表示しない
                            if (behaviorMode == BehaviorModes.Operation && movedGroupInfoCollection.Count == 0) {
                                // In Setting mode, a sequence whose groups were all filtered out
                                // still gets a node with an empty group list.
                                continue;
                            }
                            // シーケンスの権限チェック
                            if (allowedSequences != null && !allowedSequences.Contains(seq.SequenceSeq)) {
                                continue;
                            }
                            // seq is shared across recursion, so a sequence placed under two
                            // hierarchy nodes is filtered again from its already filtered groups.
                            seq.SeqCameraGroupData = movedGroupInfoCollection;
                            // 新しい項目を作る.
                            SequenceTreeViewItem sequenceItem = new SequenceTreeViewItem();
                            // Title and detail come from the hierarchy entry, while SequenceInfo
                            // holds the matched sequence.
                            sequenceItem.Title = model.SequenceName;
                            sequenceItem.SequenceInfo = seq;
                            // Unlike the flat list, FontWeight is not set here, so the item keeps
                            // its default.
                            sequenceItem.FontSize = fontSize;
                            sequenceItem.RegistFlg = 1;
                            sequenceItem.TitleDetail = model.SequenceDetail;
                            // イベント登録.
                            if (mouseLeftButtonDown != null) {
                                sequenceItem.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                            }
                            // ViewModel
                            childrenVM.Add(GetBindingForSequence(sequenceItem,displayCount));
                            ++displayCount;
                            // 出力.
                            targetTreeViewItems.Add(sequenceItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 所有しているグループ情報についてカメラ接続権限を持っているか判定します
        /// </summary>
        /// <param name="group">CameraGroupModel</param>
        /// <returns>カメラ接続権限を持っているか判定</returns>
        private static bool CheckEnableGroup(CameraGroupModel group) {
            // isEnableGroup turns true at the first permitted entry and stays true, while the loop
            // goes on blanking every entry the user may not see.
            bool isEnableGroup = false;
            // カメラグループデータに参照できる権限が無い場合、グループID端末IDを0に強制
            foreach (CameraGroupDataModel data in group.CameraGroupData) {
                // Entries with a zero equipment or camera id are skipped and do not count toward
                // making the group usable.
                if (data.EquipmentId == 0 || data.CameraId == 0) {
                    // Example: a group with entries (0,0), (5,2) allowed and (7,1) not allowed
                    // returns true and has (7,1) zeroed. A second call skips both zeroed entries
                    // and still returns true, while a group whose entries were all zeroed returns
                    // false on later calls.
                    continue;
                }
                EquipmentModel equipment = null;
                // There is one equipment lookup per entry. A null result does not fail the option
                // check; only the permission checks then decide.
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(data.EquipmentId, ref equipment);
                // A VI device counts as accessible only when the VI option is licensed.
                bool isOptionalAccess = true;
                if (equipment != null && equipment.CatalogName == "VI" && !ConstantManager.OptionList.Contains(OptionFunction.VI)) {
                    isOptionalAccess = false;
                }
                // カメラ権限、オプション機材の判定
                if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, data.EquipmentId)
                    || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, data.CameraId)
                    || !isOptionalAccess) {
                    //グループデータの参照できない機種を除外(カテゴリとともに出力はされない。)
                    data.EquipmentId = 0;
                    // A camera the user may not see is blanked in place, so every later use of
                    // this group model sees the entry as empty.
                    data.ChannelId = 0;
                    data.CameraId = 0;
                    data.CameraName = string.Empty;
                    data.CatalogName = string.Empty;
                    // The blanked entry also gets Jpeg compression, the Main target, no pan-tilt
                    // and an empty version, so no value of the removed camera remains.
                    data.CompressType = (int)Lorvolin.Bus.Asx.Logic.Equipments.CompressType.Jpeg;
                    data.GetTarget = (int)GetTargets.Main;
                    data.PanTiltType = (int)ConstantManager.PanTiltType.None;
                    data.VersionNo = string.Empty;
                }
                else {
                    // 有効なグループとして登録
                    isEnableGroup = true;
                }
            }

            // The group is usable when at least one camera entry passed; a group with no camera
            // data returns false.
            return isEnableGroup;
        }

        #endregion

        #region キーデータを作るメソッド


        /// <summary>
        /// 機器のツリーノードのViewItemのコントロールからViewModelを取得する.
        /// </summary>
        /// <param name="target">操作TabにあるコントロールDeviceTreeViewItem</param>
        /// <returns>キーデータ(表示状態とTree状態)の入ったViewModelを返す</returns>
        static TreeViewItemViewModel GetBindingForDevice(DeviceTreeViewItem target) {
            // 属性情報取得
            TreeViewItemViewModel vm = new TreeViewItemViewModel() {
                Title = target.Title,
                EquipmentID = target.EquipmentID,
                CameraID = target.CameraID,
                GroupID = (int)DBEquipmentType.NoneEquip,
                SequenceID = (int)DBEquipmentType.NoneEquip,
                MapID = (int)DBEquipmentType.NoneEquip,
            };

            // Binding設定
            SetBinding(target, vm);

            // The returned view model's Visibility and IsExpanded are now bound to target.
            return vm;
        }

        /// <summary>
        /// グループのＴreeViewItemのコントロールからViewModelを取得する.
        /// </summary>
        /// <param name="target">操作TabにあるコントロールGroupTreeViewItem</param>
        /// <param name="id">コレクションの管理番号</param>
        /// <returns>キーデータ(表示状態とTree状態)の入ったViewModelを返す</returns>
        static TreeViewItemViewModel GetBindingForGroup(GroupTreeViewItem target,int id) {
            // 属性情報取得
            int groupSequence = 0;
            if(target.GroupInfo != null) {
                groupSequence = target.GroupInfo.GroupSeq;
            }
            // GroupID is 0 for a folder node, which has no GroupInfo.
            TreeViewItemViewModel vm = new TreeViewItemViewModel() {
                Title = target.Title,
                EquipmentID = (int)DBEquipmentType.NoneEquip,
                CameraID = (int)DBEquipmentType.NoneEquip,
                GroupID = groupSequence,
                SequenceID = (int)DBEquipmentType.NoneEquip,
                MapID = (int)DBEquipmentType.NoneEquip,
                ID = id
            };

            // Binding設定
            SetBinding(target, vm);

            // ID is the level-local display number passed in, not a database id.
            return vm;
        }

        /// <summary>
        /// シーケンスのＴreeViewItemのコントロールからViewModelを取得する.
        /// </summary>
        /// <param name="target">操作TabにあるコントロールSequenceTreeViewItem</param>
        /// <param name="id">コレクションの管理番号</param>
        /// <returns>キーデータ(表示状態とTree状態)の入ったViewModelを返す</returns>
        static TreeViewItemViewModel GetBindingForSequence(SequenceTreeViewItem target,int id) {
            // 属性情報取得
            int seqSequence = 0;
            if (target.SequenceInfo != null)
            {
                seqSequence = target.SequenceInfo.SequenceSeq;
            }
            // SequenceID is 0 for a folder node, which has no SequenceInfo.
            TreeViewItemViewModel vm = new TreeViewItemViewModel() {
                Title = target.Title,
                EquipmentID = (int)DBEquipmentType.NoneEquip,
                CameraID = (int)DBEquipmentType.NoneEquip,
                GroupID = (int)DBEquipmentType.NoneEquip,
                SequenceID = seqSequence,
                MapID = (int)DBEquipmentType.NoneEquip,
                ID = id
            };

            // Binding設定
            SetBinding(target, vm);

            // SequenceID holds SequenceSeq for sequence nodes, and the other id fields stay
            // NoneEquip.
            return vm;
        }

        /// <summary>
        /// マップのＴreeViewItemのコントロールからViewModelを取得する.
        /// </summary>
        /// <param name="target">マップTreeViewItem</param>
        /// <returns>キーデータ(表示状態とTree状態)の入ったViewModelを返す</returns>
        static TreeViewItemViewModel GetBindingForMap(MapTreeViewItem target) {
            // 属性情報取得
            TreeViewItemViewModel vm = new TreeViewItemViewModel {
                Title = target.Title,
                EquipmentID = (int)DBEquipmentType.NoneEquip,
                CameraID = (int)DBEquipmentType.NoneEquip,
                GroupID = (int)DBEquipmentType.NoneEquip,
                SequenceID = (int)DBEquipmentType.NoneEquip,
                MapID = target.MapID
            };

            // Binding設定
            SetBinding(target, vm);

            // MapID differs by node: the map's sequence for a map node, the icon's MapIconSeq for
            // an icon child, and the parent map's sequence for a camera child.
            return vm;
        }

        /// <summary>
        /// カテゴリのＴreeViewItemのコントロールからViewModelを取得する.
        /// </summary>
        /// <param name="target">カテゴリTreeViewItem</param>
        /// <returns>キーデータ(表示状態とTree状態)の入ったViewModelを返す</returns>
        static TreeViewItemViewModel GetBindingForCategory(CategoryTreeViewItem target) {
            // 属性情報取得
            TreeViewItemViewModel vm = new TreeViewItemViewModel {
                Title = target.Title
            };

            // Binding設定
            SetBinding(target, vm);

            // Only Title is set, so the id fields keep whatever TreeViewItemViewModel starts with.
            return vm;
        }

        /// <summary>
        /// ユーザのＴreeViewItemのコントロールからViewModelを取得する.
        /// </summary>
        /// <param name="target">ユーザTreeViewItem</param>
        /// <returns>キーデータ(表示状態とTree状態)の入ったViewModelを返す</returns>
        static TreeViewItemViewModel GetBindingForUser(UserTreeViewItem target) {
            // 属性情報取得
            TreeViewItemViewModel vm = new TreeViewItemViewModel {
                Title = target.Title
            };

            // Binding設定
            SetBinding(target, vm);

            // Users get the same title-only view model as categories.
            return vm;
        }

        /// <summary>
        /// Bindingを設定する.
        /// </summary>
        /// <param name="target">設定対象</param>
        /// <param name="source">データの取得元</param>
        static void SetBinding(TreeViewItem target, TreeViewItemViewModel source) {
            // 双方向にバインディングする
            Binding bindTreeViewItemVisible = new Binding("Visibility");
            // The view model is the explicit source and the path names its Visibility property.
            // Setting vm.Visibility therefore shows or hides the item, provided
            // TreeViewItemViewModel raises change notification as WPF bindings need.
            bindTreeViewItemVisible.Source = source;
            bindTreeViewItemVisible.Mode = BindingMode.TwoWay;
            // SetBinding replaces any binding already set on the item's VisibilityProperty.
            target.SetBinding(UIElement.VisibilityProperty, bindTreeViewItemVisible);
            Binding bindTreeViewItemExpanded = new Binding("IsExpanded");
            bindTreeViewItemExpanded.Source = source;
            bindTreeViewItemExpanded.Mode = BindingMode.TwoWay;
            // With IsExpanded bound two-way, a user expanding or collapsing an item writes back to
            // the view model, and IsExpanded changes made by SearchTreeViewItem open or close the
            // item.
            target.SetBinding(TreeViewItem.IsExpandedProperty, bindTreeViewItemExpanded);
        }

        #endregion // キーデータ
        /// <summary>
        /// ビヘイビアモード
        /// </summary>
        public enum BehaviorModes {
            /// <summary>オペレーションモード</summary>
            Operation = 0,
            /// <summary>セッティングモード</summary>
            Setting = 1,
        }

        /// <summary>
        /// 設定保存用変数
        /// </summary>
        private static Collection<GroupSettingModel> _groupInfoList = new Collection<GroupSettingModel>();
    }
}
