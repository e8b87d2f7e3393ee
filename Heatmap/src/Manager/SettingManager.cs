/*
 * Keeps one Setting object and stores it as XML. Save moves the existing file to the temp path,
 * writes the new file, then deletes the temp copy, so a failed write leaves the old content under
 * the temp name. Load tries the main file first, then the temp file, and otherwise uses a fresh
 * Setting. Both methods report failure as false instead of throwing.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Heatmap.Data;

namespace Heatmap.Manager
{
    /// <summary>
    /// 設定ファイル管理クラス
    /// </summary>
    /// <remarks>
    /// Keeps the user's settings (HeatmapSetting.xml). As with the cameras' Camera.xml, the old file is
    /// moved aside to TmpHeatmapSetting.xml while the new one is written, and read back from there when
    /// the main file cannot be read.
    /// </remarks>
    public class SettingManager
    {
        private readonly string fileName;
        private readonly string tmpFileName;

        /// <summary>設定値</summary>
        public Setting Setting { get; private set; }

        /// <param name="fileName">設定ファイル名</param>
        /// <param name="tmpFileName">書き込み中の退避ファイル名</param>
        public SettingManager(string fileName, string tmpFileName)
        {
            this.fileName = fileName;
            this.tmpFileName = tmpFileName;
            Setting = new Setting();
        }

        /// <summary>
        /// 設定読み込み
        /// </summary>
        /// <returns>設定ファイルか退避ファイルが読めたらtrue。読めなければ初期値</returns>
        public bool Load()
        {
            Setting setting;
            // The temp file is tried only when the main file is missing or fails to deserialize,
            // for example when an earlier Save stopped after the move and before the write
            // finished.
            if (Read(fileName, out setting) || Read(tmpFileName, out setting))
            {
                Setting = setting;
                return true;
            }
            // If neither file can be read, defaults replace any Setting loaded earlier.
            Setting = new Setting();
            return false;
        }

        /// <summary>
        /// 設定保存
        /// </summary>
        public bool Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                if (File.Exists(fileName))
                {
                    // File.Move throws when the target already exists, so an old temp copy is
                    // deleted first.
                    if (File.Exists(tmpFileName))
                    {
                        File.Delete(tmpFileName);
                    }
                    File.Move(fileName, tmpFileName);
                }
                using (FileStream stream = new FileStream(fileName, FileMode.Create))
                {
                    new XmlSerializer(typeof(Setting)).Serialize(stream, Setting);
                }
                // The temp copy is deleted only after serialization succeeds; if it throws, the
                // copy stays for Load to fall back on.
                if (File.Exists(tmpFileName))
                {
                    File.Delete(tmpFileName);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool Read(string name, out Setting setting)
        {
            // The out value must be assigned on every path, so failures return it as null.
            setting = null;
            if (!File.Exists(name))
            {
                return false;
            }
            try
            {
                using (FileStream stream = new FileStream(name, FileMode.Open, FileAccess.Read))
                {
                    setting = (Setting)new XmlSerializer(typeof(Setting)).Deserialize(stream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
