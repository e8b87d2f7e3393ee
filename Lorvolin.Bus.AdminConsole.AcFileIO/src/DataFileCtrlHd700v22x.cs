using System;
using System.IO;

using Lorvolin.Bus.AdminConsole.AcDocument;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// HD-700 v2.21 データメンテ操作
    /// (PE2100,PJ2100 も同じ形式なので使用します)
    /// </summary>
    public class DataFileCtrlHd700v22x : DataFileCtrlHd700v10x
    {
        #region protected - override
        /// <summary>
        /// Ndrモデル番号を取得します
        /// </summary>
        protected override int NdrModelNo
        {
            get
            {
                // Same model number as DataFileCtrlHd700v10x.
                return (int)DataFileNd4.NdrModelType.Hd700V10x;
            }
        }

        /// <summary>
        /// RecPropertiesHd700v22x
        /// </summary>
        /// <returns>RecPropertiesHd700v22x</returns>
        protected override RecProperties CreateRecProperties()
        {
            return new RecPropertiesHd700v22x();
        }

        /// <summary>
        /// Read binary file on ".bin 10".
        /// </summary>
        /// <param name="fileName">File</param>
        /// <param name="propRec">DataFileNetwork property</param>
        /// <returns>Read to normal or Read problem appearance</returns>
        protected override int LoadBin(string fileName, RecProperties propRec)
        {
            int ret = base.LoadBin(fileName, propRec);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            // A separate DataFileCtrlHd600v22x instance handles DDNS, because this class does not
            // inherit from it. It runs only after the base load has succeeded.
            var temp = new DataFileCtrlHd600v22x();
            ret = temp.LoadDdns(fileName, propRec);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// Save as a binary file on ".bin 10".
        /// </summary>
        /// <param name="propRec">DataFileNetwork property</param>
        /// <param name="strFileName">save file</param>
        /// <returns>success or false</returns>
        protected override int SaveBin(RecProperties propRec, string strFileName)
        {
            int ret = base.SaveBin(propRec, strFileName);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            // DDNS is saved through a DataFileCtrlHd600v22x instance, and only after the base save
            // has succeeded.
            var temp = new DataFileCtrlHd600v22x();
            ret = temp.SaveDdns(propRec, strFileName);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// Check version of binary file.
        /// </summary>
        /// <param name="fileVersion">Version of file</param>
        /// <returns>check result</returns>
        protected override int CheckVerBin(ushort fileVersion)
        {
            // Same rule as DataFileCtrlHd600v22x: accepts 0xFFFD, otherwise whatever the base
            // accepts.
            if (fileVersion != 0xFFFDU) // .bin Ver.10
            {
                if (AppErr.ERR_SETUP_FILE_NORMAL != base.CheckVerBin(fileVersion))
                {
                    return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
                }
            }

            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// Check size of binary file.
        /// </summary>
        /// <param name="len">file size</param>
        /// <returns>check result</returns>
        protected override int CheckSizeBin(int len)
        {
            // Accepts 27380 bytes, otherwise whatever the base accepts.
            if (27380 != len)
            {
                if (AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len))
                {
                    return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
                }
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// binary merge
        /// </summary>
        /// <param name="baseFile">binary file name</param>
        /// <param name="copyFile">binary file name</param>
        /// <param name="newFile">binary file name</param>
        /// <param name="mergeFlg">merge SetupMenuDll MergeFlags</param>
        /// <returns>SetupMenuDll definition</returns>
        protected override int MergeFileBin(string baseFile, string copyFile, string newFile, long mergeFlg)
        {
            int ret;
            // The merge is done entirely by the DataFileCtrlHd600v22x logic, and its result is
            // returned unchanged.
            var temp = new DataFileCtrlHd600v22x();
            ret = temp.Merge((int)FileType.Bin, baseFile, copyFile, newFile, mergeFlg);
            if (AppErr.ERR_SETUP_FILE_NORMAL == ret)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return ret;
        }
        #endregion

    }

}
