/*
 * Builds the master row of the advanced device setting grid: an AdvancedSettingViewModel flagged
 * IsMaster whose option lists are two-column DataTables of display text and int code, each paired
 * with a property holding the selected code. Most lists are fixed here, while the stream 1
 * resolution and image quality lists come from CameraSettingManager.Instance, and their defaults
 * are picked while those lists are copied. GetAdvancedCameraSetting runs last with the row passed
 * by reference, so it sees every list and default set above and can change them.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    public static partial class DeviceSettingAssistant
    {
        /// <summary>
        /// Creates a new row on every call, so callers never share tables or selections between
        /// rows.
        /// </summary>
        public static AdvancedSettingViewModel GetMasterRow()
        {
            // Filled from the camera manager for the resolution list, then passed as the out
            // argument at the end, which replaces whatever it held.
            resolutionlist resolutionItems;
            qualitylist qualityItems;

            AdvancedSettingViewModel row = new AdvancedSettingViewModel() { IsMaster = true };
            row.LiveItem = new DataTable();
            // Every option table in this method has these same two columns, and the matching
            // property stores a code from the Value column, not a row index.
            row.LiveItem.Columns.Add("Text", typeof(string));
            row.LiveItem.Columns.Add("Value", typeof(int));
            row.LiveItem.Rows.Add(Properties.SettingMessageResource.EQP_CTL_GETTARGET_1, 1);
            row.LiveItem.Rows.Add(Properties.SettingMessageResource.EQP_CTL_GETTARGET_20, 2);

            // Code 1 is the Value of the first row added above.
            row.Live = 1; // first row

            row.CompressionTechnologyItem = new DataTable();
            row.CompressionTechnologyItem.Columns.Add("Text", typeof(string));
            row.CompressionTechnologyItem.Columns.Add("Value", typeof(int));
            // Codes are listed from H.265 down to M - JPEG, so the default of 1 below selects the
            // last row, M - JPEG, not the first.
            row.CompressionTechnologyItem.Rows.Add("H.265", 5);
            row.CompressionTechnologyItem.Rows.Add("H.264", 3);
            row.CompressionTechnologyItem.Rows.Add("MPEG - 4", 2);
            row.CompressionTechnologyItem.Rows.Add("M - JPEG", 1);

            row.CompressionTechnology = 1;

            row.Stream1ResolutionItem = new DataTable();
            row.Stream1ResolutionItem.Columns.Add("Text", typeof(string));
            row.Stream1ResolutionItem.Columns.Add("Value", typeof(int));
            resolutionItems = CameraSettingManager.Instance.GetAllResorution();

            // When the manager returns null, the table keeps its columns but no rows, and
            // Stream1Resolution is left as the view model had it.
            if (resolutionItems != null)
            {
                foreach (var item in resolutionItems.resolution)
                {
                    // The default is the entry whose id equals defaultid; if none matches,
                    // Stream1Resolution is not set, and if several match, the last one wins.
                    if (item.id == resolutionItems.defaultid)
                    {
                        row.Stream1Resolution = item.id;
                    }

                    row.Stream1ResolutionItem.Rows.Add(item.display, item.id);
                }
            }

            row.JpegResolutionItem = new DataTable();
            row.JpegResolutionItem.Columns.Add("Text", typeof(string));
            row.JpegResolutionItem.Columns.Add("Value", typeof(int));
            // Codes here are not in display order, so the default of 1 below selects the Auto row.
            row.JpegResolutionItem.Rows.Add("Auto", 1);
            row.JpegResolutionItem.Rows.Add("160x120/160x90", 19);
            row.JpegResolutionItem.Rows.Add("QVGA/320x180", 8);
            row.JpegResolutionItem.Rows.Add("400x300", 20);
            row.JpegResolutionItem.Rows.Add("VGA/640x360", 10);
            row.JpegResolutionItem.Rows.Add("800x600", 6);
            row.JpegResolutionItem.Rows.Add("1280x960/1280x720", 15);
            row.JpegResolutionItem.Rows.Add("1600x1200", 21);
            row.JpegResolutionItem.Rows.Add("1920x1080", 16);
            row.JpegResolutionItem.Rows.Add("2048x1536", 5);

            row.JpegResolution = 1; // first row

            row.StreamTypeItem = new DataTable();
            row.StreamTypeItem.Columns.Add("Text", typeof(string));
            row.StreamTypeItem.Columns.Add("Value", typeof(int));
            row.StreamTypeItem.Rows.Add(Properties.SettingMessageResource.EQP_CTL_STREAM_MODE_1, 1);
            row.StreamTypeItem.Rows.Add(Properties.SettingMessageResource.EQP_CTL_STREAM_MODE_2, 2);
            row.StreamTypeItem.Rows.Add(Properties.SettingMessageResource.EQP_CTL_STREAM_MODE_3, 3);
            row.StreamTypeItem.Rows.Add(Properties.SettingMessageResource.EQP_CTL_STREAM_MODE_4, 4);
            row.StreamTypeItem.Rows.Add(Properties.SettingMessageResource.EQP_CTL_STREAM_MODE_5, 5);

            row.StreamType = 1; // first row

            row.InterNetModeItem = new DataTable();
            row.InterNetModeItem.Columns.Add("Text", typeof(string));
            row.InterNetModeItem.Columns.Add("Value", typeof(int));
            // The same two message strings appear in several lists with different codes: here the
            // first maps to 2 and the second to 1, while the SSL, cipher, audio and motion alarm
            // lists use 0 and 1.
            row.InterNetModeItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 2);
            row.InterNetModeItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);

            row.InterNetMode = 2; // first row

            row.SSLItem = new DataTable();
            row.SSLItem.Columns.Add("Text", typeof(string));
            row.SSLItem.Columns.Add("Value", typeof(int));
            row.SSLItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 0);
            row.SSLItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);

            row.SSL = 0; // first row

            row.CipherItem = new DataTable();
            row.CipherItem.Columns.Add("Text", typeof(string));
            row.CipherItem.Columns.Add("Value", typeof(int));
            row.CipherItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 0);
            row.CipherItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);

            row.Cipher = 0; // first row

            row.ImageQualityItem = new DataTable();
            row.ImageQualityItem.Columns.Add("Text", typeof(string));
            row.ImageQualityItem.Columns.Add("Value", typeof(int));
            qualityItems = CameraSettingManager.Instance.GetAllQuality();

            if (qualityItems != null)
            {
                foreach (var item in qualityItems.quality)
                {
                    // The default is found by id but stored by value, so an item with id 0 and
                    // value 50 would make ImageQuality 50; the table Value column also holds
                    // value, not id.
                    if (item.id == 0)
                    {
                        row.ImageQuality = item.value;
                    }

                    row.ImageQualityItem.Rows.Add(item.display, item.value);
                }
            }

            row.AudioRecordingItem = new DataTable();
            row.AudioRecordingItem.Columns.Add("Text", typeof(string));
            row.AudioRecordingItem.Columns.Add("Value", typeof(int));
            row.AudioRecordingItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 0);
            row.AudioRecordingItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);

            row.AudioRecording = 0; // first row

            row.VmdAlarmItem = new DataTable();
            row.VmdAlarmItem.Columns.Add("Text", typeof(string));
            row.VmdAlarmItem.Columns.Add("Value", typeof(int));
            row.VmdAlarmItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 0);
            row.VmdAlarmItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);

            row.VmdAlarm = 0; // first row

            row.AVTimingCorrectionItem = new DataTable();
            row.AVTimingCorrectionItem.Columns.Add("Text", typeof(string));
            row.AVTimingCorrectionItem.Columns.Add("Value", typeof(int));
            row.AVTimingCorrectionItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 2);
            row.AVTimingCorrectionItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);

            // Unlike most lists here, the default of 1 selects the second row, the 0046 text.
            row.AVTimingCorrection = 1;

            row.MORItem = new DataTable();
            row.MORItem.Columns.Add("Text", typeof(string));
            row.MORItem.Columns.Add("Value", typeof(int));
            row.MORItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 2);
            row.MORItem.Rows.Add(Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);

            // As with AV timing correction, code 1 selects the second row.
            row.MOR = 1;

            // Runs after every list and default is set, so it can see and adjust them through the
            // ref row; the boolean flags are passed unchanged from here.
            GetAdvancedCameraSetting(ref row, out resolutionItems, 0, null, true, true, true, true, false, true);

            return row;
        }

    }
}
