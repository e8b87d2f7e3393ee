/*
 * Holds shared compile-time constants: folder and file names for settings, data and work files,
 * limits for heatmap grids and line-count data, heatmap intervals counted in 15-minute units, and
 * the allowed range of data hold periods in days. Folder names such as heatmap_mov_info and
 * mov_obj_cnt are joined into per-camera paths elsewhere.
 */
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows;
using System.Windows.Controls;

namespace Heatmap.Common
{
    internal class SystemConst
    {
        #region 共通定数

        // OK、NG
        public const long OK = 0L; // HeatmapWork.cs から転移
        /// <summary>
        /// OK is 0 and NG is -1, both typed long.
        /// </summary>
        public const long NG = -1L;  // HeatmapWork.cs から転移

        #endregion

        #region ファイル定数

        // アプリケーション共有フォルダ
        public const string AppBaseDataFolder = "Lorvolin\\ASM300";
        public const string AppDataFolder = "HeatmapData";


        public const string SettingFolder = "Setting";
        public const string DataFolder = "Data";
        public const string DefaultSaveDataFolder = @"C:\Users\drarotix\Desktop";
        public const string DefalutCameraDataFolder = "Camera";
        public const string LogFolder = "Log";
        public const string CameraSettingFolder = "Setting";

        // データ保存場所
        public const string DefalutHeatmapMovInfoDataFolder = "heatmap_mov_info";
        public const string DefalutMovObjCntDataFolder = "mov_obj_cnt";
        public const string DefalutIndexDataFolder = "index";

        // WorkJpgフォルダ
        public const string WorkFolder = "WorkJpg";
        public const string ApplicationName = "DataVisualizer";
        public const string DefalutHeatmapLoiInfoDataFolder = "heatmap_loi_info";

        // カメラ構成情報のワークファイル名
        public const string SettingFileName = "HeatmapSetting.xml";
        public const string CameraSettingFileName = "HeatmapCameraSetting.xml";

        // Jpegイメージワークファイル名
        public const string WorkJpegFileName = "WorkData.jpg";


        // カメラの構成情報の保存ファイル名
        public const string CameraSaveDataFileName = @"\Camera.xml"; // データ保存場所は動的に決定

        // カメラ構成情報のPSApiワークファイル名
        public const string WorkPsApiFileName = "PsApiWorkData";

        // カメラ特性情報のPSApiワークファイル名
        public const string PsApiHeatmapMovInfo = "PsApiHeatmapMovInfo";
        public const string PsApiHeatmapLoiInfo = "PsApiHeatmapLoiInfo";

        // カメラ累計情報のPSApiワークファイル名
        public const string PsApiMovObjCnt = "PsApiMovObjCnt";

        // 一時データ退避ファイル名
        public const string TmpSettingFileName = "TmpHeatmapSetting.xml";
        public const string TmpCameraSaveDataFileName = @"\TmpCamera.xml"; // データ保存場所は動的に決定

        #endregion

        #region システム定数
        /// <summary>
        /// The limit is 4 × 6 = 24, matching LineCountDataMax.
        /// </summary>
        public const int LineCountGraphDisplayMax = 24; // 4桁*6段の最大値
        public const int DefaultLineCountGraphDisplay = 4;
        /// <summary>
        /// The heatmap is split into 64 × 64 areas.
        /// </summary>
        public const int AreaYControlMax = 64;         // ヒートマップ表示分割数Y方向
        public const int AreaXControlMax = 64;         // ヒートマップ表示分割数X方向
        public const int LineCountDataMax = 24;        // ユーザカウントデータ保持数
        public const int LineCountLineMax = 12;        // ユーザカウント線分機能最大数
        #endregion

        #region ヒートマップ時間間隔（整数）
        /// <summary>
        /// Intervals are counts of 15-minute slots: 1 hour = 4, 12 hours = 48, 24 hours = 96.
        /// </summary>
        public const int Interval15m = 1;
        public const int Interval1h = 4;
        public const int Interval12h = 48;
        public const int Interval24h = 96;
        /// <summary>
        /// The base slot length is 15 minutes.
        /// </summary>
        public const int IntervalMinTime = 15;
        #endregion

        #region ヒートマップ保有期間
        public const int HOLD_DATE_31 = 31;
        public const int HOLD_DATE_92 = 92;
        public const int HOLD_DATE_184 = 184;
        public const int HOLD_DATE_366 = 366;
        /// <summary>
        /// Hold periods range from 1 to 3660 days, with 366 as the default.
        /// </summary>
        public const int HOLD_DATE_MIN = 1;
        public const int HOLD_DATE_DEF = 366;
        public const int HOLD_DATE_MAX = 3660;
        #endregion
    }
}
