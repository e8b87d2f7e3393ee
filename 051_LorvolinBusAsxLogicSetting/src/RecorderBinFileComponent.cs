using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// レコーダーの設定ファイル(.bin)を読み、カメラと録画スケジュールの値を取り出す。
    /// ファイルの読み書きは AdminConsole の RecProperties / DataFileCtrl が行う。
    /// Written from its callers in 017 (setting console); only the members they call.
    /// NV3 family (NV300/NV250) values are read with 003's property kinds;
    /// ND4 and NX4 files are loaded, but their camera/schedule values are not read here yet.
    /// </summary>
    public class RecorderBinFileComponent
    {
        /// <summary>レコーダー機種ID (DeviceSettingAssistant.GetRecorderModelIDForSetBin の値)</summary>
        public const int ND4 = (int)DeviceEditorDefine.ModelID.ND400;
        public const int NV3 = (int)DeviceEditorDefine.ModelID.NV300;
        public const int NV3H3 = (int)DeviceEditorDefine.ModelID.NV250;
        public const int NX4 = (int)DeviceEditorDefine.ModelID.NX400;

        // NV3 の項目 (RecPropertiesNv3V10x)。V1.2.0 以降もファイル(DataFileNv30/Nv25)に入るのはこの項目 (RECEvtx4 は入らない)
        private const int KIND_NV3_CAM_MODEL = (int)RecProperties.PropRecKind.NWCamSetCamModelNv3;
        private const int KIND_NV3_MODEL_NAME = (int)RecProperties.PropRecKind.NWCamSetModelNameNv3;
        private const int KIND_NV3_CAM_ADDRESS = (int)RecProperties.PropRecKind.NWCamSetCamAdrNv3;
        private const int KIND_NV3_CAM_TITLE = (int)RecProperties.PropRecKind.DISPMainMoniCamTitleCamDispTitleNv3;
        private const int KIND_NV3_SA_DATE_LAYOUT = (int)RecProperties.PropRecKind.RECEvtSchAdvschDateLayoutNv3;
        private const int KIND_NV3_SA_POSTTIME = (int)RecProperties.PropRecKind.RECEvtSchAdvschPosttimeNv3;
        private const int KIND_NV3_SA_PRETIME = (int)RecProperties.PropRecKind.RECEvtSchAdvschPreTimetNv3;
        private const int KIND_NV3_SA_SCH_DISKSAVE = (int)RecProperties.PropRecKind.RECEvtSchAdvschTimeSchTblDiskSaveNv3;
        private const int KIND_NV3_SA_SCH_ST_HOUR = (int)RecProperties.PropRecKind.RECEvtSchAdvschTimeSchTblStHourNv3;
        private const int KIND_NV3_SA_EVT_DISKSAVE = (int)RecProperties.PropRecKind.RECEvtSchAdvschTimeEvtTblDiskSaveNv3;
        private const int KIND_NV3_SA_EVT_ST_HOUR = (int)RecProperties.PropRecKind.RECEvtSchAdvschTimeEvtTblStHourNv3;
        private const int KIND_NV3_CAM_RATE = (int)RecProperties.PropRecKind.RECEvtSchAdvRecCamRateNv3;
        private const int KIND_NV3_CAM_RESOLVE = (int)RecProperties.PropRecKind.RECEvtSchAdvRecCamResolveNv3;
        private const int KIND_NV3_CAM_QUALITY = (int)RecProperties.PropRecKind.RECEvtSchAdvRecCamQualityNv3;
        private const int KIND_NV3_CAM_AUDIO = (int)RecProperties.PropRecKind.RECEvtSchAdvRecCamAudioNv3;
        private const int BIN_FILE = (int)DataFileCtrl.FileType.Bin;
        private const int NV3_CAMERA_MAX = 32;

        /// <summary>
        /// .bin ファイルを機種・バージョンに合う RecProperties へ読み込む。
        /// </summary>
        /// <param name="dispCatalogName">レコーダー表示機種名</param>
        /// <param name="versionNo">レコーダーのバージョン (例 "1.70")</param>
        /// <param name="binFilePath">.bin ファイルパス</param>
        /// <param name="isError">読めなかった時 true</param>
        public RecorderBinModel ReadBinFile(string dispCatalogName, string versionNo, string binFilePath, out bool isError)
        {
            RecorderBinModel model = new RecorderBinModel();
            model.BinFilePath = binFilePath;
            isError = true;

            RecProperties prop;
            DataFileCtrl reader;
            if (!CreateFileObjects(GetModelId(dispCatalogName), GetVersion(versionNo), out prop, out reader))
            {
                return model;
            }
            prop.InitFuncs(false);
            model.BinProperties = prop;
            model.BinFileReader = reader;
            try
            {
                isError = !reader.Load(BIN_FILE, binFilePath, prop);
            }
            catch (Exception)
            {
                isError = true;
            }
            return model;
        }

        /// <summary>
        /// 1 チャンネル分のカメラ設定を .bin の値から取り出す。audioDic にはチャンネルの音声記録有無を入れる。
        /// </summary>
        public static void GetCameraData(int recorderModelId, RecProperties recProperty, int channel,
            out int cameraModelId, out string cameraTitle, out string modelName, out string cameraAddress,
            out int recCompress, out string catalogName, out string openedCatalogName, out string vsTLibModelName,
            out int cameraType, out int resolution, out int rate, out int quality, out int audioRecord,
            Dictionary<int, bool> audioDic)
        {
            cameraModelId = 0;
            cameraTitle = string.Empty;
            modelName = string.Empty;
            cameraAddress = string.Empty;
            recCompress = 0;
            catalogName = string.Empty;
            openedCatalogName = string.Empty;
            vsTLibModelName = string.Empty;
            cameraType = 0;
            resolution = 0;
            rate = 0;
            quality = 0;
            audioRecord = 0;

            if (recProperty == null || !IsNv3Family(recorderModelId))
            {
                return;
            }

            int index = channel - 1;
            recProperty.GetValue(KIND_NV3_CAM_MODEL, index, ref cameraModelId);
            recProperty.GetValue(KIND_NV3_MODEL_NAME, index, ref modelName);
            recProperty.GetValue(KIND_NV3_CAM_ADDRESS, index, ref cameraAddress);
            recProperty.GetValue(KIND_NV3_CAM_TITLE, index, ref cameraTitle);
            recProperty.GetValue(KIND_NV3_CAM_RESOLVE, index, ref resolution);
            recProperty.GetValue(KIND_NV3_CAM_RATE, index, ref rate);
            recProperty.GetValue(KIND_NV3_CAM_QUALITY, index, ref quality);
            recProperty.GetValue(KIND_NV3_CAM_AUDIO, index, ref audioRecord);
            if (audioDic != null)
            {
                audioDic[channel] = (audioRecord != 0);
            }
        }

        /// <summary>
        /// 録画スケジュール(第 1 スケジュール)を .bin の値から取り出す。audioDic には全カメラの音声記録有無を入れる。
        /// </summary>
        public void GetSchedule(int recorderModelId, ref ScheduleDataModel schedule, RecProperties recProperty, ref Dictionary<int, bool> audioDic)
        {
            if (recProperty == null || schedule == null || !IsNv3Family(recorderModelId))
            {
                return;
            }

            const int scheIndex = 0;
            int value = 0;
            for (int day = 0; day < 7; day++)
            {
                recProperty.GetValue(KIND_NV3_SA_DATE_LAYOUT, scheIndex, day, ref value);
                schedule.RecordingDay[day + 1] = (value != 0);
            }
            recProperty.GetValue(KIND_NV3_SA_POSTTIME, scheIndex, ref value);
            schedule.EventRecordingTime = value;
            recProperty.GetValue(KIND_NV3_SA_PRETIME, scheIndex, ref value);
            schedule.PreRecordingTime = value;

            // 時間帯 3 つ (HH:MM 開始/終了の 4 項目が続く)
            schedule.ScheduleRecordRange = ReadRanges(recProperty, KIND_NV3_SA_SCH_ST_HOUR, scheIndex);
            schedule.EventRecordRange = ReadRanges(recProperty, KIND_NV3_SA_EVT_ST_HOUR, scheIndex);
            for (int i = 0; i < 6; i++)
            {
                recProperty.GetValue(KIND_NV3_SA_SCH_DISKSAVE, scheIndex, i / 3, i % 3, ref value);
                schedule.ScheduleRecordingFlag[i] = value;
                recProperty.GetValue(KIND_NV3_SA_EVT_DISKSAVE, scheIndex, i / 3, i % 3, ref value);
                schedule.EventRecordingFlag[i] = value;
            }

            if (audioDic == null)
            {
                audioDic = new Dictionary<int, bool>();
            }
            for (int i = 0; i < NV3_CAMERA_MAX; i++)
            {
                value = 0;
                recProperty.GetValue(KIND_NV3_CAM_AUDIO, i, ref value);
                audioDic[i + 1] = (value != 0);
            }
        }

        private static List<TimeRangeDataModel> ReadRanges(RecProperties recProperty, int startHourKind, int scheIndex)
        {
            List<TimeRangeDataModel> ranges = new List<TimeRangeDataModel>();
            for (int i = 0; i < 3; i++)
            {
                int stHour = 0, stMin = 0, enHour = 0, enMin = 0;
                recProperty.GetValue(startHourKind, scheIndex, 0, i, ref stHour);
                recProperty.GetValue(startHourKind + 1, scheIndex, 0, i, ref stMin);
                recProperty.GetValue(startHourKind + 2, scheIndex, 0, i, ref enHour);
                recProperty.GetValue(startHourKind + 3, scheIndex, 0, i, ref enMin);
                TimeRangeDataModel range = new TimeRangeDataModel();
                range.StTime.SetTime(stHour, stMin);
                range.EdTime.SetTime(enHour, enMin);
                ranges.Add(range);
            }
            return ranges;
        }

        private static bool IsNv3Family(int recorderModelId)
        {
            return recorderModelId == NV3 || recorderModelId == NV3H3;
        }

        /// <summary>表示機種名から機種ID (017 DeviceSettingAssistant.GetRecorderModelIDForSetBin と同じ判定)</summary>
        private static int GetModelId(string dispCatalogName)
        {
            string name = (dispCatalogName ?? string.Empty).ToUpper();
            if (name.Contains("ND4")) return ND4;
            if (name.Contains("NV25")) return NV3H3;
            if (name.Contains("NV3")) return NV3;
            if (name.Contains("NX4")) return NX4;
            return 0;
        }

        /// <summary>"1.70" / "V1.70" → 170。読めなければ 0。</summary>
        private static int GetVersion(string versionNo)
        {
            Match m = Regex.Match(versionNo ?? string.Empty, @"(\d+)\.(\d)(\d?)");
            if (!m.Success)
            {
                return 0;
            }
            return int.Parse(m.Groups[1].Value) * 100 + int.Parse(m.Groups[2].Value) * 10
                + (m.Groups[3].Value.Length > 0 ? int.Parse(m.Groups[3].Value) : 0);
        }

        /// <summary>
        /// 機種・バージョンの RecProperties と DataFileCtrl (PropEditor 067 の組み合わせ)。
        /// ND4 / NX4 は最新の版。
        /// </summary>
        private static bool CreateFileObjects(int modelId, int version, out RecProperties prop, out DataFileCtrl reader)
        {
            prop = null;
            reader = null;
            switch (modelId)
            {
                case NV3:
                    if (version < 110) { prop = new RecPropertiesNv3V10x(); reader = new DataFileNv30v10x(); }
                    else if (version < 120) { prop = new RecPropertiesNv3V11x(); reader = new DataFileNv30v11x(); }
                    else if (version < 130) { prop = new RecPropertiesNv3V12x(); reader = new DataFileNv30v12x(); }
                    else if (version < 140) { prop = new RecPropertiesNv3V13x(); reader = new DataFileNv30v13x(); }
                    else if (version < 160) { prop = new RecPropertiesNv3V14x(); reader = new DataFileNv30v14x(); }
                    else { prop = new RecPropertiesNv3V16x(); reader = new DataFileNv30v14x(); }
                    break;
                case NV3H3:
                    if (version < 103) { prop = new RecPropertiesNv25V10x(); reader = new DataFileNv25v10x(); }
                    else if (version < 120) { prop = new RecPropertiesNv3V11x(); reader = new DataFileNv25v11x(); }
                    else if (version < 121) { prop = new RecPropertiesNv3V12x(); reader = new DataFileNv25v12x(); }
                    else if (version < 130) { prop = new RecPropertiesNv3V13x(); reader = new DataFileNv25v13x(); }
                    else if (version < 150) { prop = new RecPropertiesNv3V14x(); reader = new DataFileNv25v14x(); }
                    else { prop = new RecPropertiesNv3V16x(); reader = new DataFileNv25v14x(); }
                    break;
                case ND4:
                    prop = new RecPropertiesNd4V59x();
                    reader = new DataFileNd4V33x();
                    break;
                case NX4:
                    prop = new RecPropertiesNx4V22x();
                    reader = new DataFileNx40v22x();
                    break;
            }
            return prop != null;
        }
    }
}
