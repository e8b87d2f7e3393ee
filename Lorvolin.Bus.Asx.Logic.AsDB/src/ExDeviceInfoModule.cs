/*
 * Reads external-device settings and alarm linkage rows from SQLite. Each query runs inside
 * SQLiteDBConnection.ExecTransCommand, with an anonymous delegate that fills a captured local
 * variable which is returned afterwards. GetExDeviceSetting returns the first settings row, or a
 * default object when there is none. The three public Get...AlarmInfo methods differ only in the
 * action type they pass to GetLinkage. GetLinkage selects rows by action, equipment, camera and
 * category, then returns the first one that also fits the alarm message.
 */
using System;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 外部装置連動情報の取得（メイン画面 009 とコンソール 017 がアラーム受信時に使う）。
    /// T_MEX_DEVICE_SETTING（外部装置の使用有無）と T_MEX_DEVICE_LINKAGE（051 の設定画面が保存する連動）を読む。
    /// </summary>
    public class ExDeviceInfoModule : IDisposable
    {
        /// <summary>外部装置設定（T_MEX_DEVICE_SETTING の 1 行）</summary>
        public class ExDeviceSetting
        {
            /// <summary>外部装置を使用する</summary>
            public bool ExDeviceUse { get; set; }
            /// <summary>外部装置の IP アドレス</summary>
            public string IPAddress { get; set; }
            /// <summary>外部装置のポート番号</summary>
            public int PortNo { get; set; }
            /// <summary>外部装置種別（ExternalDevice.xml の DeviceType）</summary>
            public int ExDeviceType { get; set; }
        }

        /// <summary>
        /// 外部装置設定を取得する（行が無ければ未使用の設定を返す）
        /// </summary>
        public ExDeviceSetting GetExDeviceSetting()
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "ExDeviceInfoModule.GetExDeviceSetting()");
            // The object is created before the query, so with no row the caller gets ExDeviceUse
            // false, a null IPAddress and 0 for both port and type.
            ExDeviceSetting setting = new ExDeviceSetting();
            SQLiteDBConnection.ExecTransCommand(delegate (SQLiteDBConnection dbConnect)
            {
                // When several settings rows exist, only the one with the lowest EX_DEVICE_ID is
                // read.
                SQLiteCommand command = new SQLiteCommand("SELECT EX_DEVICE_USED, IP_ADDRESS, PORT_NO, EX_DEVICE_TYPE FROM T_MEX_DEVICE_SETTING ORDER BY EX_DEVICE_ID LIMIT 1");
                using (SQLiteDataReader reader = dbConnect.ExecQuery(command, 0, 1000))
                {
                    // If Read returns false there is no row, and the defaults above stay.
                    if (reader.Read())
                    {
                        // Convert.ToBoolean treats a stored nonzero number as true and 0 as false.
                        setting.ExDeviceUse = Convert.ToBoolean(reader["EX_DEVICE_USED"]);
                        setting.IPAddress = Convert.ToString(reader["IP_ADDRESS"]);
                        setting.PortNo = Convert.ToInt32(reader["PORT_NO"]);
                        setting.ExDeviceType = Convert.ToInt32(reader["EX_DEVICE_TYPE"]);
                    }
                }
            }, 0, 1000);
            return setting;
        }

        /// <summary>アラームに連動するランプ・ブザー（外部装置）の設定。無ければ null</summary>
        public ExDeviceLinkageModel GetExDeviceAlarmInfo(int equipmentId, int cameraId, string message, int category)
        {
            // All three wrappers share GetLinkage, and only the ActionType filter differs, so a
            // linkage row is found only by the method for its own action.
            return GetLinkage(ExDeviceLinkageModel.ActionType.ExDevice, equipmentId, cameraId, message, category);
        }

        /// <summary>アラームに連動する PTZ プリセット移動の設定。無ければ null</summary>
        public ExDeviceLinkageModel GetPTZPresetAlarmInfo(int equipmentId, int cameraId, string message, int category)
        {
            return GetLinkage(ExDeviceLinkageModel.ActionType.PTZPreset, equipmentId, cameraId, message, category);
        }

        /// <summary>アラームに連動するブザー音ファイルの設定。無ければ null</summary>
        public ExDeviceLinkageModel GetBuzzerAlarmInfo(int equipmentId, int cameraId, string message, int category)
        {
            return GetLinkage(ExDeviceLinkageModel.ActionType.Buzzer, equipmentId, cameraId, message, category);
        }

        /// <summary>
        /// 機器・カメラ・顔照合分類・動作が一致する連動を探す。顔照合アラーム（分類 1 以上）は分類で、
        /// それ以外はアラーム種別の名前（aplxml\AlarmLinkage.xml）がメッセージに含まれるかで決める。
        /// </summary>
        private ExDeviceLinkageModel GetLinkage(ExDeviceLinkageModel.ActionType action, int equipmentId, int cameraId, string message, int category)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "ExDeviceInfoModule.GetLinkage(" + action + ")");
            // Assigned inside the delegate and read after ExecTransCommand returns; it stays null
            // when no row fits.
            ExDeviceLinkageModel found = null;
            SQLiteDBConnection.ExecTransCommand(delegate (SQLiteDBConnection dbConnect)
            {
                // All values are bound as parameters. FACE_MATCHING_CATEGORY must equal category
                // exactly, so a call with category 0 never sees rows saved for a face-matching
                // category, and the reverse.
                SQLiteCommand command = new SQLiteCommand(
                    "SELECT EX_DEVICE_LINKAGE_ID, ALARM_TYPE, EQUIPMENT_ID, CAMERA_ID, ACTION_TYPE, ACTION_TARGET_ID, FACE_MATCHING_CATEGORY, " +
                    "FACE_MATCHING_THRESHOLD1, FACE_MATCHING_THRESHOLD2, FACE_MATCHING_THRESHOLD3, FACE_MATCHING_THRESHOLD4, LIGHTING_PATTERN, LIGHTING_TIME, " +
                    "BUZZER_PATTERN, BUZZER_PATTERN1, BUZZER_PATTERN2, BUZZER_PATTERN3, BUZZER_PATTERN4, BUZZER_TIME, PTZ_PRESET_NO, ALARM_BUZZER_FILE_PATH " +
                    "FROM T_MEX_DEVICE_LINKAGE WHERE ACTION_TYPE = @actionType AND EQUIPMENT_ID = @equipmentId AND CAMERA_ID = @cameraId " +
                    "AND FACE_MATCHING_CATEGORY = @category ORDER BY EX_DEVICE_LINKAGE_ID");
                command.Parameters.AddWithValue("@actionType", (int)action);
                command.Parameters.AddWithValue("@equipmentId", equipmentId);
                command.Parameters.AddWithValue("@cameraId", cameraId);
                command.Parameters.AddWithValue("@category", category);
                using (SQLiteDataReader reader = dbConnect.ExecQuery(command, 0, 1000))
                {
                    // Rows come in EX_DEVICE_LINKAGE_ID order and the loop stops at the first
                    // accepted row, so when several rows match, the lowest ID wins.
                    while (found == null && reader.Read())
                    {
                        int alarmType = Convert.ToInt32(reader["ALARM_TYPE"]);
                        // With category 0, a row counts only if AlarmLinkageManager gives a
                        // non-empty name for its ALARM_TYPE and message contains that name,
                        // compared ordinally and case-sensitively. A row whose type maps to a name
                        // N matches any message with N anywhere in it, and a null message matches
                        // nothing. For any other category, the first row is taken without looking
                        // at the message.
                        if (category == 0)
                        {
                            string alarmName = AlarmLinkageManager.Instance.GetAsString(alarmType);
                            if (string.IsNullOrEmpty(alarmName) || message == null || !message.Contains(alarmName))
                            {
                                // A skipped row leaves found null, so the loop goes on to the next
                                // row.
                                continue;
                            }
                        }
                        // Each column is converted without a null check, and the enum fields are
                        // cast straight from the stored integers.
                        ExDeviceLinkageModel tmp = new ExDeviceLinkageModel();
                        tmp.ExDeviceLinkageID = Convert.ToInt32(reader["EX_DEVICE_LINKAGE_ID"]);
                        tmp.AlarmType = alarmType;
                        tmp.EquipmentID = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                        tmp.CameraID = Convert.ToInt32(reader["CAMERA_ID"]);
                        tmp.Action = (ExDeviceLinkageModel.ActionType)Convert.ToInt32(reader["ACTION_TYPE"]);
                        tmp.ActionTargetID = Convert.ToInt32(reader["ACTION_TARGET_ID"]);
                        tmp.Category = Convert.ToInt32(reader["FACE_MATCHING_CATEGORY"]);
                        tmp.Threshold1 = Convert.ToDouble(reader["FACE_MATCHING_THRESHOLD1"]);
                        tmp.Threshold2 = Convert.ToDouble(reader["FACE_MATCHING_THRESHOLD2"]);
                        tmp.Threshold3 = Convert.ToDouble(reader["FACE_MATCHING_THRESHOLD3"]);
                        tmp.Threshold4 = Convert.ToDouble(reader["FACE_MATCHING_THRESHOLD4"]);
                        tmp.LightingType = (ExDeviceLinkageModel.LightingPattern)Convert.ToInt32(reader["LIGHTING_PATTERN"]);
                        tmp.LightingTime = Convert.ToInt32(reader["LIGHTING_TIME"]);
                        tmp.BuzzerType = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(reader["BUZZER_PATTERN"]);
                        tmp.BuzzerType1 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(reader["BUZZER_PATTERN1"]);
                        tmp.BuzzerType2 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(reader["BUZZER_PATTERN2"]);
                        tmp.BuzzerType3 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(reader["BUZZER_PATTERN3"]);
                        tmp.BuzzerType4 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(reader["BUZZER_PATTERN4"]);
                        tmp.BuzzerTime = Convert.ToInt32(reader["BUZZER_TIME"]);
                        tmp.PTZPreset = Convert.ToInt32(reader["PTZ_PRESET_NO"]);
                        // Calling ToString on a database NULL gives an empty string, so
                        // BuzzerFilePath is never null.
                        tmp.BuzzerFilePath = reader["ALARM_BUZZER_FILE_PATH"].ToString();
                        found = tmp;
                    }
                }
            }, 0, 1000);
            return found;
        }

        /// <summary>
        /// There is nothing to release, because the class keeps no fields; each command and reader
        /// exists only inside its own ExecTransCommand delegate.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
