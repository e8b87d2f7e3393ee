/*
 * Wraps the registration and update calls for offline equipment. Once the equipment write returns
 * 0, the matching schedule, time-sync and per-channel advanced settings are written through one
 * AdvancedSetting object. The isNew flag chooses between the Add and Update calls. The
 * independent-equipment variants pass null for schedule and time-sync, so only advanced settings
 * are saved for them.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    /// <summary>
    /// オフライン機器の登録・更新に、その詳細設定（チャンネルごと）・スケジュール・時刻同期設定を添えるもの
    /// （コンソール 017 の装置登録の呼び方）。機器を登録・更新した後、同じ機器 ID・カメラ ID で設定を書く。
    /// </summary>
    public partial class ASDBRemoteObject
    {
        /// <summary>オフライン機器と、そのスケジュール・時刻同期・詳細設定を登録する（0:成功）</summary>
        public int AddOffLineEquipmentInfo(ref EquipmentModel equipment, ScheduleDataModel schedule,
            TimeSyncSettingDataModel timeSync, Dictionary<int, AdvancedSettingDataModel> advanceList)
        {
            // Settings are written only when this returns 0, so a failed registration leaves no
            // schedule or advanced rows. The equipment passed on afterwards is whatever this call
            // left in the ref variable.
            int result = this.AddOffLineEquipmentInfo(ref equipment);
            if (result == 0)
            {
                this.SaveOffLineSettings(equipment, schedule, timeSync, advanceList, true);
            }
            return result;
        }

        /// <summary>オフライン機器と、そのスケジュール・時刻同期・詳細設定を更新する（0:成功）</summary>
        public int UpdateOffLineEquipmentInfo(ref EquipmentModel equipment, ScheduleDataModel schedule,
            TimeSyncSettingDataModel timeSync, Dictionary<int, AdvancedSettingDataModel> advanceList)
        {
            int result = this.UpdateOffLineEquipmentInfo(ref equipment);
            if (result == 0)
            {
                this.SaveOffLineSettings(equipment, schedule, timeSync, advanceList, false);
            }
            return result;
        }

        /// <summary>オフライン自立型機器と、その詳細設定を登録する（0:成功）</summary>
        public int AddOffLineIndependentEquipmentInfo(EquipmentModel equipment, Dictionary<int, AdvancedSettingDataModel> advanceList)
        {
            int equipmentId = 0;
            // The equipment ID written into the local is dropped, so only the result code reaches
            // the caller.
            return this.AddOffLineIndependentEquipmentInfo(equipment, advanceList, ref equipmentId);
        }

        /// <summary>オフライン自立型機器と、その詳細設定を登録し、機器 ID を返す（0:成功）</summary>
        public int AddOffLineIndependentEquipmentInfo(EquipmentModel equipment, Dictionary<int, AdvancedSettingDataModel> advanceList, ref int equipmentId)
        {
            int result = this.AddOffLineIndependentEquipmentInfo(equipment);
            if (result == 0)
            {
                // EquipmentId is read from equipment after registration and handed back through
                // ref. On a non-zero result, equipmentId keeps the value the caller passed in.
                equipmentId = equipment.EquipmentId;
                this.SaveOffLineSettings(equipment, null, null, advanceList, true);
            }
            return result;
        }

        /// <summary>オフライン自立型機器と、その詳細設定を更新する（0:成功）</summary>
        public int UpdateOffLineIndependentEquipmentInfo(EquipmentModel equipment, Dictionary<int, AdvancedSettingDataModel> advanceList)
        {
            int result = this.UpdateOffLineIndependentEquipmentInfo(equipment);
            if (result == 0)
            {
                this.SaveOffLineSettings(equipment, null, null, advanceList, false);
            }
            return result;
        }

        /// <summary>
        /// スケジュール・時刻同期は機器 ID で、詳細設定はチャンネル番号が一致するカメラの ID で書く（null は書かない）。
        /// </summary>
        private void SaveOffLineSettings(EquipmentModel equipment, ScheduleDataModel schedule,
            TimeSyncSettingDataModel timeSync, Dictionary<int, AdvancedSettingDataModel> advanceList, bool isNew)
        {
            // The return values of the Add and Update calls are not read, so the public methods
            // return only the result of the equipment write.
            using (AdvancedSetting setting = new AdvancedSetting())
            {
                if (schedule != null)
                {
                    if (isNew) setting.AddScheduleSetting(equipment.EquipmentId, schedule);
                    else setting.UpdateScheduleSetting(equipment.EquipmentId, schedule);
                }
                if (timeSync != null)
                {
                    if (isNew) setting.AddTimeSyncSetting(equipment.EquipmentId, timeSync);
                    else setting.UpdateTimeSyncSetting(equipment.EquipmentId, timeSync);
                }
                // Returning here still disposes setting through the using block.
                if (advanceList == null)
                {
                    return;
                }
                foreach (CameraModel camera in equipment.CameraList.Values)
                {
                    AdvancedSettingDataModel advanced;
                    // advanceList is keyed by channel. With cameras on channels 1 and 2 and keys 1
                    // and 3, only the channel 1 camera gets a setting; key 3 is ignored and the
                    // channel 2 camera is left unchanged.
                    if (advanceList.TryGetValue(camera.ChannelId, out advanced) && advanced != null)
                    {
                        if (isNew) setting.AddAdvancedSetting(camera.CameraId, advanced);
                        else setting.UpdateAdvancedSetting(camera.CameraId, advanced);
                    }
                }
            }
        }
    }
}
