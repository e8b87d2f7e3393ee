/*
 * Forwards settings calls for the system, groups, sequences, maps, linkages, external devices,
 * categories, mail, controller numbers and network mics to one helper class per area. Each method
 * creates its helper, makes a single call and disposes it, so nothing is cached here and every
 * read or write goes through the helper. Ref parameters are passed on as out, so the caller's
 * incoming value is replaced on a normal return. Void methods report failure only by exception,
 * while int methods return the helper's code, cast to int where the helper returns another type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    public partial class ASDBRemoteObject
    {
        #region システム設定

        /// <summary>システム設定を取得する（0:取得 1:失敗）</summary>
        public int GetSystemSetting(ref SystemSettingModel systemSetting)
        {
            // Uses SystemSetting, a different class from the SettingSystemSetting that serves the
            // get and update pairs below.
            using (SystemSetting setting = new SystemSetting())
            {
                return setting.GetSystemSetting(out systemSetting);
            }
        }

        /// <summary>
        /// The getters in this region return void, so their only output is the model written
        /// through out into the caller's ref variable.
        /// </summary>
        public void GetSystemInfo(ref BasicSettingModel systemInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetSystemInfo(out systemInfo);
            }
        }

        /// <summary>
        /// Each update creates a new SettingSystemSetting, so a get followed by an update uses two
        /// separate helper instances.
        /// </summary>
        public void UpdateSystemInfo(BasicSettingModel systemInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.UpdateSystemInfo(systemInfo);
            }
        }

        /// <summary>
        /// The wrapper is named GetAlarmInfoSetting but calls GetAlarmInfo, and its update
        /// counterpart is UpdateAlarmInfo; the error and network pairs follow the same pattern.
        /// </summary>
        public void GetAlarmInfoSetting(ref AlarmSettingModel alarmInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetAlarmInfo(out alarmInfo);
            }
        }

        public void UpdateAlarmInfo(AlarmSettingModel alarmInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.UpdateAlarmInfo(alarmInfo);
            }
        }

        /// <summary>
        /// Takes out instead of ref, so the caller's errorInfo needs no value before the call.
        /// </summary>
        public void GetErrorInfoSetting(out ErrorSettingModel errorInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetErrorInfo(out errorInfo);
            }
        }

        public void UpdateErrorInfo(ErrorSettingModel errorInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.UpdateErrorInfo(errorInfo);
            }
        }

        /// <summary>
        /// As with the other void getters, nothing signals that no row was found; the caller gets
        /// whatever model SettingSystemSetting assigns.
        /// </summary>
        public void GetNetworkInfoSetting(ref NetworkSettingModel networkInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetNetworkInfo(out networkInfo);
            }
        }

        public void UpdateNetworkInfo(NetworkSettingModel networkInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.UpdateNetworkInfo(networkInfo);
            }
        }

        public void GetOriginalAlarmNotificationInfo(ref OriginalAlarmSettingModel originalAlarmInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetOriginalAlarmNotificationInfo(out originalAlarmInfo);
            }
        }

        public void UpdateOriginalAlarmNotificationInfo(OriginalAlarmSettingModel originalAlarmInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.UpdateOriginalAlarmNotificationInfo(originalAlarmInfo);
            }
        }

        public void GetLiveMonitorInfo(ref LiveMonitorSettingModel liveMonitorInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetLiveMonitorInfo(out liveMonitorInfo);
            }
        }

        public void UpdateLiveMonitorInfo(LiveMonitorSettingModel liveMonitorInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.UpdateLiveMonitorInfo(liveMonitorInfo);
            }
        }

        /// <summary>
        /// Gets and updates of the same area are independent calls, so nothing here holds a lock or
        /// transaction across a read and a later write.
        /// </summary>
        public void GetPerformanceInfo(ref PerformanceSettingModel performanceInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetPerformanceInfo(out performanceInfo);
            }
        }

        public void UpdatePerformanceInfo(PerformanceSettingModel performanceInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.UpdatePerformanceInfo(performanceInfo);
            }
        }

        /// <summary>
        /// Returns 0 on every normal return, whatever GetAutoDeleteInfo found; a failure shows only
        /// as an exception.
        /// </summary>
        public int GetAutoDeleteInfo(out AutoDeleteSettingModel autoDeleteInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetAutoDeleteInfo(out autoDeleteInfo);
                return 0;
            }
        }

        public void UpdateAutoDeleteInfo(AutoDeleteSettingModel autoDeleteInfo)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.UpdateAutoDeleteInfo(autoDeleteInfo);
            }
        }

        /// <summary>
        /// All four flags are replaced by out values from a single SettingSystemSetting call.
        /// </summary>
        public void GetAutoFSMonitor(ref int starterFlg, ref int ageGenderEnable, ref int cautionFaceListEnable, ref int alarmDeleteDialogEnable)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetAutoFSMonitor(out starterFlg, out ageGenderEnable, out cautionFaceListEnable, out alarmDeleteDialogEnable);
            }
        }

        /// <summary>
        /// managementSeq and starterNum have no counterpart among the four values GetAutoFSMonitor
        /// returns; the other three flags match it by name.
        /// </summary>
        public void UpdateAutoFSMonitor(int managementSeq, int starterNum, int ageGenderEnable, int cautionFaceEnable, int alarmDeleteDialogEnable)
        {
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.UpdateAutoFSMonitor(managementSeq, starterNum, ageGenderEnable, cautionFaceEnable, alarmDeleteDialogEnable);
            }
        }

        /// <summary>
        /// MaxMonitorSetting is a separate helper from SettingSystemSetting, so the maximum-monitor
        /// model is read and saved apart from the basic system settings.
        /// </summary>
        public void GetMaxMonitorSetting(ref MaxMonitorSettingModel maxMonitor)
        {
            using (MaxMonitorSetting setting = new MaxMonitorSetting())
            {
                setting.GetMaxMonitorSetting(out maxMonitor);
            }
        }

        public void UpdateMaxMonitorSetting(MaxMonitorSettingModel maxMonitor)
        {
            using (MaxMonitorSetting setting = new MaxMonitorSetting())
            {
                setting.UpdateMaxMonitorSetting(maxMonitor);
            }
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so its whole effect is what MaxMonitorSetting
        /// does when called.
        /// </summary>
        public void LiveMonitorMaxCompensation()
        {
            using (MaxMonitorSetting setting = new MaxMonitorSetting())
            {
                setting.LiveMonitorMaxCompensation();
            }
        }

        /// <summary>
        /// TimelineServerSetting handles the timeline server model; the deletes of timeline data
        /// are in the log part and use SqlTimeLineInfo instead.
        /// </summary>
        public void GetTimelineServerSetting(ref TimelineServerSettingModel timelineServer)
        {
            using (TimelineServerSetting setting = new TimelineServerSetting())
            {
                setting.GetTimelineServerSetting(out timelineServer);
            }
        }

        public void UpdateTimelineServerSetting(TimelineServerSettingModel timelineServer)
        {
            using (TimelineServerSetting setting = new TimelineServerSetting())
            {
                setting.UpdateTimelineServerSetting(timelineServer);
            }
        }

        /// <summary>
        /// The caller's list is replaced as a whole, not merged with its previous contents.
        /// </summary>
        public void GetLayoutSetting(ref List<LayoutSettingModel> layouts)
        {
            using (LayoutSetting setting = new LayoutSetting())
            {
                setting.GetLayoutSetting(out layouts);
            }
        }

        public void UpdateLayoutSetting(List<LayoutSettingModel> layouts)
        {
            using (LayoutSetting setting = new LayoutSetting())
            {
                setting.UpdateLayoutSetting(layouts);
            }
        }

        /// <summary>
        /// DownLoadSetting follows the same void get and update pair as the layout methods.
        /// </summary>
        public void GetDownLoadSetting(ref DownLoadSettingModel downLoadSetting)
        {
            using (DownLoadSetting setting = new DownLoadSetting())
            {
                setting.GetDownLoadSetting(out downLoadSetting);
            }
        }

        public void UpdateDownLoadSetting(DownLoadSettingModel downLoadSetting)
        {
            using (DownLoadSetting setting = new DownLoadSetting())
            {
                setting.UpdateDownLoadSetting(downLoadSetting);
            }
        }

        /// <summary>
        /// DispTextSetting is created without a using block, and its return value is cast to int,
        /// so the caller sees the numeric value of whatever type it returns.
        /// </summary>
        public int GetDispTextSetting(ref DispTextSettingModel dispText)
        {
            return (int)new DispTextSetting().GetDispTextSetting(out dispText);
        }

        /// <summary>
        /// Like the getter, the update creates a DispTextSetting for each call and casts its result
        /// to int.
        /// </summary>
        public int UpdateDispTextSetting(DispTextSettingModel dispText)
        {
            return (int)new DispTextSetting().UpdateDispTextSetting(dispText);
        }

        /// <summary>
        /// Reads the same DispTextSettingModel type as the general display text, but through a
        /// separate PC-MOR method.
        /// </summary>
        public int GetPcMorDispTextSetting(ref DispTextSettingModel dispText)
        {
            return (int)new DispTextSetting().GetPcMorDispTextSetting(out dispText);
        }

        public int UpdatePcMorDispTextSetting(DispTextSettingModel dispText)
        {
            return (int)new DispTextSetting().UpdatePcMorDispTextSetting(dispText);
        }

        /// <summary>オフラインカメラの詳細設定を取得する</summary>
        public int GetAdvancedSetting(int cameraId, ref AdvancedSettingDataModel advanced)
        {
            // The three offline getters key by different IDs: advanced settings by cameraId,
            // schedule and time sync by equipmentId, matching how SaveOffLineSettings writes them.
            using (AdvancedSetting setting = new AdvancedSetting())
            {
                return setting.GetAdvancedSetting(cameraId, out advanced);
            }
        }

        /// <summary>オフライン機器のスケジュール設定を取得する</summary>
        public int GetScheduleSetting(int equipmentId, ref ScheduleDataModel schedule)
        {
            using (AdvancedSetting setting = new AdvancedSetting())
            {
                return setting.GetScheduleSetting(equipmentId, out schedule);
            }
        }

        /// <summary>オフライン機器の時刻同期設定を取得する</summary>
        public int GetTimeSyncSetting(int equipmentId, ref TimeSyncSettingDataModel timeSync)
        {
            using (AdvancedSetting setting = new AdvancedSetting())
            {
                return setting.GetTimeSyncSetting(equipmentId, out timeSync);
            }
        }

        #endregion

        #region グループ・シーケンス・地図

        public int GetGroupSetting(ref Collection<GroupSettingModel> groups)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                return setting.GetGroupSetting(out groups);
            }
        }

        /// <summary>
        /// Add returns GroupSetting's int result directly; the meaning of non-zero codes is set
        /// there.
        /// </summary>
        public int AddGroupSetting(GroupSettingModel group)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                return setting.AddGroupSetting(group);
            }
        }

        /// <summary>
        /// Update takes one group model per call, while deletion takes a collection of sequence
        /// numbers.
        /// </summary>
        public int UpdateGroupSetting(GroupSettingModel group)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                return setting.UpdateGroupSetting(group);
            }
        }

        /// <summary>
        /// Delete returns nothing, so it gives no count of the rows removed.
        /// </summary>
        public void DeleteGroupSetting(Collection<int> groupSeqs)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                setting.DeleteGroupSetting(groupSeqs);
            }
        }

        /// <summary>
        /// Each Confirm method checks one kind of reference to the given groups. DeleteGroupSetting
        /// runs no such check in this wrapper, so calling the checks first is up to the caller.
        /// </summary>
        public int ConfirmSequenceUsage(Collection<int> groupSeqs)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                return setting.ConfirmSequenceUsage(groupSeqs);
            }
        }

        public int ConfirmUserUsage(Collection<int> groupSeqs)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                return setting.ConfirmUserUsage(groupSeqs);
            }
        }

        public int ConfirmSystemSettingUsage(Collection<int> groupSeqs)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                return setting.ConfirmSystemSettingUsage(groupSeqs);
            }
        }

        public int ConfirmAlarmLinkageUsage(Collection<int> groupSeqs)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                return setting.ConfirmAlarmLinkageUsage(groupSeqs);
            }
        }

        public int ConfirmSystemSettingASE202Usage(Collection<int> groupSeqs)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                return setting.ConfirmSystemSettingASE202Usage(groupSeqs);
            }
        }

        public int GetSequenceListSetting(ref Collection<SequenceSettingModel> sequences)
        {
            using (SequenceSetting setting = new SequenceSetting())
            {
                // Returns SequenceSettingModel items, unlike GetSequenceList in the monitoring
                // part, which returns SequenceListModel from SequenceList.
                return setting.GetSequenceList(out sequences);
            }
        }

        public int AddSequenceInfo(SequenceSettingModel sequence)
        {
            using (SequenceSetting setting = new SequenceSetting())
            {
                return setting.AddSequenceInfo(sequence);
            }
        }

        public int UpdateSequenceInfo(SequenceSettingModel sequence)
        {
            using (SequenceSetting setting = new SequenceSetting())
            {
                return setting.UpdateSequenceInfo(sequence);
            }
        }

        /// <summary>
        /// Takes whole SequenceSettingModel objects rather than IDs, unlike DeleteGroupSetting and
        /// DeleteMapSetting.
        /// </summary>
        public void DeleteSequenceInfo(Collection<SequenceSettingModel> sequences)
        {
            using (SequenceSetting setting = new SequenceSetting())
            {
                setting.DeleteSequenceInfo(sequences);
            }
        }

        /// <summary>
        /// The three usage checks take the same sequence collection and differ only in which
        /// SequenceSetting check runs.
        /// </summary>
        public int ConfirmSystemSettingSequenceInfoUsage(Collection<SequenceSettingModel> sequences)
        {
            using (SequenceSetting setting = new SequenceSetting())
            {
                return setting.ConfirmSystemSettingSequenceInfoUsage(sequences);
            }
        }

        /// <summary>
        /// ASE201 and ASE202 are used as they appear in the SequenceSetting method names, and each
        /// call checks one of them.
        /// </summary>
        public int ConfirmSystemSettingSequenceASE201InfoUsage(Collection<SequenceSettingModel> sequences)
        {
            using (SequenceSetting setting = new SequenceSetting())
            {
                return setting.ConfirmSystemSettingSequenceASE201InfoUsage(sequences);
            }
        }

        public int ConfirmSystemSettingSequenceASE202InfoUsage(Collection<SequenceSettingModel> sequences)
        {
            using (SequenceSetting setting = new SequenceSetting())
            {
                return setting.ConfirmSystemSettingSequenceASE202InfoUsage(sequences);
            }
        }

        public int GetGroupHierarchyInfo(int hierarchyId, ref List<HierarchySettingModel> hierarchies, ref List<HierarchyGroupModel> groups)
        {
            using (GroupHierarchySetting setting = new GroupHierarchySetting())
            {
                // Has the same shape as the camera and sequence hierarchy getters: one node id in,
                // nodes and members out.
                return setting.GetGroupHierarchyInfo(hierarchyId, out hierarchies, out groups);
            }
        }

        public int GetAllGroupHierarchyInfo(ref List<HierarchyGroupModel> groups)
        {
            using (GroupHierarchySetting setting = new GroupHierarchySetting())
            {
                // Returns every group placed in the hierarchy, without nodes; it is the group
                // counterpart of GetAllSequenceHierarchyInfo.
                return setting.GetAllGroupHierarchyInfo(out groups);
            }
        }

        public int SetGroupHierarchyInfo(List<HierarchySettingModel> hierarchies, List<HierarchyGroupModel> groups)
        {
            using (GroupHierarchySetting setting = new GroupHierarchySetting())
            {
                // Hierarchy nodes and groups are handed over in one call, so GroupHierarchySetting
                // receives both lists together.
                return setting.SetGroupHierarchyInfo(hierarchies, groups);
            }
        }

        public int AddMapSetting(MapSettingModel map)
        {
            using (MapSetting setting = new MapSetting())
            {
                // Adds one map, while UpdateMapSetting takes a list, so several maps are updated
                // in a single call.
                return setting.AddMapSetting(map);
            }
        }

        public int UpdateMapSetting(List<MapSettingModel> maps)
        {
            using (MapSetting setting = new MapSetting())
            {
                return setting.UpdateMapSetting(maps);
            }
        }

        public void DeleteMapSetting(Collection<int> mapSeqs)
        {
            using (MapSetting setting = new MapSetting())
            {
                // Deletion takes map sequence numbers and returns nothing, so no count of removed
                // rows is available.
                setting.DeleteMapSetting(mapSeqs);
            }
        }

        public int GetMapImage(int mapSeq, ref byte[] image)
        {
            using (MapSetting setting = new MapSetting())
            {
                // image is replaced by the byte array for mapSeq; its size and format are not
                // checked here.
                return setting.GetMapImage(mapSeq, out image);
            }
        }

        #endregion

        #region 連動・外部機器・コントローラー

        /// <summary>
        /// linkages is replaced through out with AlarmLinkageSetting's collection, and the int is
        /// its result code.
        /// </summary>
        public int GetAlarmLinkageSetting(ref Collection<AlarmLinkageModel> linkages)
        {
            using (AlarmLinkageSetting setting = new AlarmLinkageSetting())
            {
                return setting.GetAlarmLinkageSetting(out linkages);
            }
        }

        public int AddAlarmLinkageSetting(AlarmLinkageModel linkage, ref int duplicationId)
        {
            using (AlarmLinkageSetting setting = new AlarmLinkageSetting())
            {
                // duplicationId is passed by ref in both directions: the caller's value reaches
                // AlarmLinkageSetting, and any value it writes comes back.
                return setting.AddAlarmLinkageSetting(linkage, ref duplicationId);
            }
        }

        public int UpdateAlarmLinkageSetting(AlarmLinkageModel linkage, ref int duplicationId)
        {
            using (AlarmLinkageSetting setting = new AlarmLinkageSetting())
            {
                return setting.UpdateAlarmLinkageSetting(linkage, ref duplicationId);
            }
        }

        /// <summary>
        /// The parameter is named groupSeqs but is forwarded as it is to DeleteAlarmLinkageSetting;
        /// that method decides which IDs it holds.
        /// </summary>
        public void DeleteAlarmLinkageSetting(Collection<int> groupSeqs)
        {
            using (AlarmLinkageSetting setting = new AlarmLinkageSetting())
            {
                setting.DeleteAlarmLinkageSetting(groupSeqs);
            }
        }

        /// <summary>
        /// The model type is ExDeviceSettingModel.ExDeviceSetting, a nested type that shares its
        /// name with the helper class ExDeviceSetting created below.
        /// </summary>
        public int GetExDeviceSetting(ref ExDeviceSettingModel.ExDeviceSetting exDevice)
        {
            using (ExDeviceSetting setting = new ExDeviceSetting())
            {
                return setting.GetExDeviceSetting(out exDevice);
            }
        }

        /// <summary>
        /// Set takes the whole model in one call; there is no separate add and update here, unlike
        /// the alarm linkage methods.
        /// </summary>
        public int SetExDeviceSetting(ExDeviceSettingModel.ExDeviceSetting exDevice)
        {
            using (ExDeviceSetting setting = new ExDeviceSetting())
            {
                return setting.SetExDeviceSetting(exDevice);
            }
        }

        public int GetExDeviceLinkage(ref List<ExDeviceLinkageModel> linkages)
        {
            using (ExDeviceSetting setting = new ExDeviceSetting())
            {
                return setting.GetExDeviceLinkage(out linkages);
            }
        }

        public int SetExDeviceLinkage(ExDeviceLinkageModel linkage, bool update, ref int duplicationId)
        {
            using (ExDeviceSetting setting = new ExDeviceSetting())
            {
                // The update flag is forwarded unchanged to SetExDeviceLinkage, and duplicationId
                // travels both ways, as in the alarm linkage methods.
                return setting.SetExDeviceLinkage(linkage, update, ref duplicationId);
            }
        }

        public void DeleteExDeviceLinkage(Collection<int> ids)
        {
            using (ExDeviceSetting setting = new ExDeviceSetting())
            {
                setting.DeleteExDeviceLinkage(ids);
            }
        }

        /// <summary>
        /// Takes no IDs, so ExDeviceSetting alone decides which linkages it removes.
        /// </summary>
        public void DeleteExDeviceLinkageFromEquipment()
        {
            using (ExDeviceSetting setting = new ExDeviceSetting())
            {
                setting.DeleteExDeviceLinkageFromEquipment();
            }
        }

        public void DeleteExDeviceLinkageFromCategoryID(Collection<int> ids)
        {
            using (ExDeviceSetting setting = new ExDeviceSetting())
            {
                // Forwards category IDs; DeleteCategorySetting is a separate call, and neither
                // wrapper calls the other.
                setting.DeleteExDeviceLinkageFromCategoryID(ids);
            }
        }

        public int GetCategorySetting(ref SortedList<int, string> categories)
        {
            using (CategorySetting setting = new CategorySetting())
            {
                return setting.GetCategorySetting(out categories);
            }
        }

        /// <summary>
        /// Same call with a second out list for colours; both SortedLists are replaced on a normal
        /// return.
        /// </summary>
        public int GetCategorySetting(ref SortedList<int, string> categories, ref SortedList<int, int[]> colors)
        {
            using (CategorySetting setting = new CategorySetting())
            {
                return setting.GetCategorySetting(out categories, out colors);
            }
        }

        /// <summary>
        /// r, g and b are plain ints with no range check here, and the returned int is
        /// CategorySetting's result.
        /// </summary>
        public int AddCategoryLinkage(string name, int r, int g, int b)
        {
            using (CategorySetting setting = new CategorySetting())
            {
                return setting.AddCategoryLinkage(name, r, g, b);
            }
        }

        public int UpdateCategoryLinkage(int categoryId, string name, int r, int g, int b)
        {
            using (CategorySetting setting = new CategorySetting())
            {
                // categoryId selects the category to change; the colour components travel as three
                // separate ints, as in AddCategoryLinkage.
                return setting.UpdateCategoryLinkage(categoryId, name, r, g, b);
            }
        }

        public void DeleteCategorySetting(Collection<int> ids)
        {
            using (CategorySetting setting = new CategorySetting())
            {
                setting.DeleteCategorySetting(ids);
            }
        }

        public int GetMailSetting(ref Collection<MailSettingData> mails)
        {
            using (MailSetting setting = new MailSetting())
            {
                return setting.GetMailSetting(out mails);
            }
        }

        /// <summary>
        /// name and mailAddress are forwarded without validation; any format check is left to
        /// MailSetting.
        /// </summary>
        public int AddMailSetting(string name, string mailAddress)
        {
            using (MailSetting setting = new MailSetting())
            {
                return setting.AddMailSetting(name, mailAddress);
            }
        }

        public int UpdateMailSetting(int id, string name, string mailAddress)
        {
            using (MailSetting setting = new MailSetting())
            {
                // id selects the mail entry, and the other two arguments are forwarded unchanged.
                return setting.UpdateMailSetting(id, name, mailAddress);
            }
        }

        public void DeleteMailSetting(Collection<int> ids)
        {
            using (MailSetting setting = new MailSetting())
            {
                setting.DeleteMailSetting(ids);
            }
        }

        public int GetMailServerSetting(ref MailServerSettingModel mailServer)
        {
            using (MailServerSetting setting = new MailServerSetting())
            {
                // The helper's result is cast to int, as in the controller-number and network-mic
                // list methods below.
                return (int)setting.GetMailServerSetting(out mailServer);
            }
        }

        public int UpdateMailServerSetting(MailServerSettingModel mailServer)
        {
            using (MailServerSetting setting = new MailServerSetting())
            {
                return (int)setting.UpdateMailServerSetting(mailServer);
            }
        }

        public int GetControllerCamera(ref Collection<ControllerCameraNumberSettingModel> cameras)
        {
            using (ControllerNumberSetting setting = new ControllerNumberSetting())
            {
                // All the controller-number getters and updates cast the helper's result to int.
                return (int)setting.GetControllerCamera(out cameras);
            }
        }

        public int GetControllerGroup(ref Collection<ControllerGroupNumberSettingModel> groups)
        {
            using (ControllerNumberSetting setting = new ControllerNumberSetting())
            {
                return (int)setting.GetControllerGroup(out groups);
            }
        }

        /// <summary>
        /// Only this controller getter takes out; the camera and group getters take ref, and both
        /// kinds end with the list replaced.
        /// </summary>
        public int GetControllerSequence(out Collection<ControllerSequenceNumberSettingModel> sequences)
        {
            using (ControllerNumberSetting setting = new ControllerNumberSetting())
            {
                return (int)setting.GetControllerSequence(out sequences);
            }
        }

        /// <summary>
        /// Each update sends the whole collection in one call; there is no single-item variant
        /// here.
        /// </summary>
        public int UpdateControllerCamera(Collection<ControllerCameraNumberSettingModel> cameras)
        {
            using (ControllerNumberSetting setting = new ControllerNumberSetting())
            {
                return (int)setting.UpdateControllerCamera(cameras);
            }
        }

        public int UpdateControllerGroup(Collection<ControllerGroupNumberSettingModel> groups)
        {
            using (ControllerNumberSetting setting = new ControllerNumberSetting())
            {
                return (int)setting.UpdateControllerGroup(groups);
            }
        }

        public int UpdateControllerSequence(Collection<ControllerSequenceNumberSettingModel> sequences)
        {
            using (ControllerNumberSetting setting = new ControllerNumberSetting())
            {
                return (int)setting.UpdateControllerSequence(sequences);
            }
        }

        #endregion

        #region ネットワークマイク・音声

        public int GetNetworkMicInfoList(ref Collection<NetworkMicModel> mics)
        {
            using (NetworkMicSetting setting = new NetworkMicSetting())
            {
                // mics is replaced through out, and the cast turns NetworkMicSetting's result into
                // the plain int callers receive.
                return (int)setting.GetNetworkMicInfoList(out mics);
            }
        }

        public int GetSelectNetworkMicSetting(int micId, ref NetworkMicModel mic)
        {
            using (NetworkMicSetting setting = new NetworkMicSetting())
            {
                // Returns one mic by micId as a NetworkMicModel, while GetNetworkMicInfo below
                // returns a mic as an EquipmentModel through NetworkMicInfo.
                return (int)setting.GetSelectNetworkMicSetting(micId, out mic);
            }
        }

        public void SetNetworkMicSetting(NetworkMicModel mic)
        {
            using (NetworkMicSetting setting = new NetworkMicSetting())
            {
                // SetNetworkMicSetting and UpdateNetworkMicSetting both return nothing, so a
                // failure can surface only as an exception.
                setting.SetNetworkMicSetting(mic);
            }
        }

        public void UpdateNetworkMicSetting(NetworkMicModel mic)
        {
            using (NetworkMicSetting setting = new NetworkMicSetting())
            {
                setting.UpdateNetworkMicSetting(mic);
            }
        }

        /// <summary>
        /// The two Initialize methods take opposite keys, one a cameraId and the other a micId, and
        /// both forward them to NetworkMicSetting unchanged.
        /// </summary>
        public void InitializeCameraIdSpecifiedCamera(int cameraId)
        {
            using (NetworkMicSetting setting = new NetworkMicSetting())
            {
                setting.InitializeCameraIdSpecifiedCamera(cameraId);
            }
        }

        public void InitializeCameraIdSpecifiedMic(int micId)
        {
            using (NetworkMicSetting setting = new NetworkMicSetting())
            {
                setting.InitializeCameraIdSpecifiedMic(micId);
            }
        }

        /// <summary>
        /// CheckMicId and CheckCamId return NetworkMicSetting's int without a cast, unlike the list
        /// getters above.
        /// </summary>
        public int CheckMicId(int micId)
        {
            using (NetworkMicSetting setting = new NetworkMicSetting())
            {
                return setting.CheckMicId(micId);
            }
        }

        public int CheckCamId(int cameraId)
        {
            using (NetworkMicSetting setting = new NetworkMicSetting())
            {
                return setting.CheckCamId(cameraId);
            }
        }

        public int GetNetworkMicInfo(int micId, ref EquipmentModel mic)
        {
            // NetworkMicInfo is released in finally rather than in a using block; the effect is
            // the same, since Dispose runs whether the call returns or throws.
            NetworkMicInfo info = new NetworkMicInfo();
            try
            {
                return info.GetNetworkMicInfo(micId, out mic);
            }
            finally
            {
                info.Dispose();
            }
        }

        public int GetMicLinkageInfo(int cameraId, ref NetworkMicModel linkage, bool isMic)
        {
            NetworkMicInfo info = new NetworkMicInfo();
            try
            {
                // isMic is forwarded with cameraId, and NetworkMicInfo decides how the flag
                // changes the lookup.
                return info.GetMicLinkageInfo(cameraId, out linkage, isMic);
            }
            finally
            {
                info.Dispose();
            }
        }

        public int GetMicLinkageInfo(ref Dictionary<int, NetworkMicModel> linkages)
        {
            NetworkMicInfo info = new NetworkMicInfo();
            try
            {
                // This overload takes no key and returns all linkages at once as a Dictionary
                // keyed by int, replacing the caller's dictionary.
                return info.GetMicLinkageInfo(out linkages);
            }
            finally
            {
                info.Dispose();
            }
        }

        public int GetExtractionAudioInfoAsDb(ref Dictionary<int, Dictionary<int, ExtractionAudioModel>> audioInfo)
        {
            using (ExtractionAudioInfo info = new ExtractionAudioInfo())
            {
                // Reads back the same nested dictionary shape that SetExtractionAudioInfoAsDb in
                // the monitoring part writes.
                return info.GetExtractionAudioInfo(out audioInfo);
            }
        }

        public int DeleteExtractionAudioInfo(Collection<GroupSettingModel> groups)
        {
            using (ExtractionAudioInfo info = new ExtractionAudioInfo())
            {
                // Deletion is driven by GroupSettingModel objects rather than audio IDs.
                return info.DeleteExtractionAudioInfo(groups);
            }
        }

        #endregion
    }
}
