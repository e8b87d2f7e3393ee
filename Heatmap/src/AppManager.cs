/*
 * Builds per-camera folder paths and reads or writes per-camera settings, both keyed by camera.
 * Paths join the base string from GetDataFolderBase directly with the serial number, a backslash
 * and a subfolder name. MakeCameraFolder relies on that join to place its subfolders under one
 * serial-number folder. The setting accessors index _HeatmapWork.m_Datas, so each index must
 * already be valid there. The one exception is GetSuppressState, which reads from CommonIni
 * instead.
 */
using System;

using Heatmap.Common;
using Heatmap.Manager;
using System.Windows;


namespace Heatmap
{
    /// <summary>
    /// 作業フォルダ等操作クラス
    /// </summary>
    public partial class AppManager
    {
        #region ファイルパス操作関連

        /// <summary>
        /// データフォルダパス取得（作業フォルダ）
        /// </summary>
        /// <param name="index">カメラ情報のインデックス</param>
        /// <param name="serialNo">機番</param>
        /// <param name="folder">フォルダ名</param>
        /// <returns />
        /// <remarks>ベースパスに機番からなるフォルダ名と引数のフォルダ名が付加されたパスを返す</remarks>
        public string GetWorkFolderPath(int index, string serialNo, string folder)
        {
            // The result is the base, the serial number, a backslash and the folder name; for
            // example, serial "A01" with folder "index" gives base + "A01\index".
            return GetDataFolderBase() + serialNo + @"\" + folder;
        }

        /// <summary>
        /// データフォルダパス取得
        /// </summary>
        /// <param name="info">カメラ情報</param>
        /// <param name="folder">フォルダ名</param>
        /// <returns />
        /// <remarks>ベースパスに機番からなるフォルダ名と引数のフォルダ名が付加されたパスを返す</remarks>
        public string GetWorkFolderPath(CameraInfo info, string folder)
        {
            // The camera's index and serial number come from the CameraInfo, so callers need not
            // unpack it.
            return GetWorkFolderPath(info.index, info.data.serialNo, folder);
        }

        /// <summary>
        /// カメラのワークフォルダ作成
        /// </summary>
        /// <param name="info">カメラ情報</param>
        /// <remarks>呼び出し前にベースパスを作っておく必要がある</remarks>
        public void MakeCameraFolder(CameraInfo info)
        {
            // Each call builds its full path through GetWorkFolderPath, so all five subfolders
            // land under the same serial-number folder.
            _File.MkDir(GetWorkFolderPath(info, SystemConst.WorkFolder));
            _File.MkDir(GetWorkFolderPath(info, SystemConst.DefalutHeatmapMovInfoDataFolder));
            _File.MkDir(GetWorkFolderPath(info, SystemConst.DefalutMovObjCntDataFolder));
            _File.MkDir(GetWorkFolderPath(info, SystemConst.DefalutIndexDataFolder));
            _File.MkDir(GetWorkFolderPath(info, SystemConst.DefalutHeatmapLoiInfoDataFolder));

            // An empty folder name yields the serial-number folder path with a trailing backslash,
            // and that path is what gets logged.
            _log.WriteDBG($"Created directory into `{GetWorkFolderPath(info, "")}`");
        }
        /// <summary>
        /// データフォルダパス取得（保存フォルダ）
        /// </summary>
        /// <param name="serialNo">機番</param>
        /// <param name="folder">フォルダ名</param>
        /// <returns />
        /// <remarks>ベースパスに機番からなるフォルダ名と引数のフォルダ名が付加されたパスを返す</remarks>
        public string GetSaveFolderPath(string serialNo, string folder)
        {
            // This is the same composition as GetWorkFolderPath, so save and work paths for one
            // serial number share the same base and serial folder.
            return GetDataFolderBase() + serialNo + @"\" + folder;
        }
        /// <summary>
        /// カメラ特性情報の入っているフォルダ名（庫内マッピング画像が入っているフォルダ名）を得る
        /// </summary>
        /// <returns>カメラ特性情報の入っているフォルダ名</returns>
        public string GetStandardWorkFolderName()
        { 
            //ワークフォルダで退避対象のものをここで指定
            return SystemConst.DefalutHeatmapMovInfoDataFolder;
        }

        #endregion

        #region 時差データ関連
        /// <summary>
        /// タイムゾーン取得
        /// </summary>
        /// <returns>tmpZone</returns>
        /// <remarks>内部のsettingから、TimeZoneの時間を取得する</remarks>
        public double GetTimeZone(int index)
        {
            // Formatting with "F1" and parsing back rounds the stored value to one decimal place,
            // for example 1.04 becomes "1.0" and returns 1.0. Both steps use the current culture,
            // so the decimal separator round-trips.
            var tmpZone = _HeatmapWork.m_Datas[index].setting.TimeZone.ToString("F1");

            return double.Parse(tmpZone);
        }

        /// <summary>
        /// インターバル取得
        /// </summary>
        /// <returns></returns>
        /// <remarks>内部のsettingから、Intervalの時間を取得する</remarks>
        public string GetInterval(int index)
        {
            return _HeatmapWork.m_Datas[index].setting.Interval;
        }

        /// <summary>
        /// サマータイム取得
        /// </summary>
        /// <returns></returns>
        /// <remarks>内部のsettingから、DTrの時間を取得する</remarks>
        public bool GetDTr(int index)
        {
            return _HeatmapWork.m_Datas[index].setting.DTr;
        }

        /// <summary>
        /// データ設定　時差・インターバル
        /// </summary>
        /// <param name="saveData">設定したいデータ</param>
        /// <returns>設定したデータ、未指定時はnull</returns>
        /// <remarks>内部の_HeatmapWorkのsettingに値を設定</remarks>
        public TimeZoneAndDtr? SetTimeZoneAndInterval(int index, TimeZoneAndDtr? saveData)
        {
            // A null request changes nothing and returns null, which lets callers tell that no
            // update took place.
            if (!saveData.HasValue)
            {
                return null;
            }

            // All three fields are overwritten from the same struct, so a caller must fill all of
            // them even to change only one.
            _HeatmapWork.m_Datas[index].setting.TimeZone = saveData.Value.TimeZone;
            _HeatmapWork.m_Datas[index].setting.Interval = saveData.Value.Interval;
            _HeatmapWork.m_Datas[index].setting.DTr = saveData.Value.Dtr;

            return saveData;
        }

        #endregion

        #region アスペクト比
        /// <summary>
        /// The ratio is stored as given; NaN in either coordinate is replaced by the next
        /// GetAspectRatio call.
        /// </summary>
        public void SetAspectRatio(int index, Point ratio)
        {
            _HeatmapWork.m_Datas[index].setting.AspectRatio = ratio;
        }

        public Point GetAspectRatio(int index)
        {
            var ratio = _HeatmapWork.m_Datas[index].setting.AspectRatio;

            // NaN in either coordinate marks the ratio as unset. It is replaced with
            // InitAspectRatio(index) and stored, so later calls return the stored value directly.
            if (double.IsNaN(ratio.X) || double.IsNaN(ratio.Y))
            {
                _HeatmapWork.m_Datas[index].setting.AspectRatio = InitAspectRatio(index);
                ratio = _HeatmapWork.m_Datas[index].setting.AspectRatio;
            }

            return ratio;
        }
        #endregion

        #region Warning抑制関連

        public SuppressState GetSuppressState(int index)
        {
            // The state is read from CommonIni for this index, not from the per-camera setting
            // that SetSuppressState writes.
            return CommonIni.Instance.GetSuppressState(index);
        }

        public void SetSuppressState(int index, SuppressState suppressState)
        {
            _HeatmapWork.m_Datas[index].setting.suppressState = suppressState;
        }

        #endregion
    }
}
