using System;
using System.IO;

using Lorvolin.Bus.AdminConsole.AcDocument;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// HD withv
    /// </summary>
    public partial class DataFileCtrlHd600v22x : DataFileCtrlHd600v10x
    {
        #region protected - override
        /// <summary>
        /// Ndrモデル番号を取得します
        /// </summary>
        protected override int NdrModelNo
        {
            get
            {
                // This model reports the Hd442V22x model number.
                return (int)DataFileNd4.NdrModelType.Hd442V22x;
            }
        }

        /// <summary>
        /// Create RecPropertiesHd600v22x
        /// </summary>
        /// <returns>RecPropertiesHd600v22x</returns>
        protected override RecProperties CreateRecProperties()
        {
            // The v2.2x property set defines which values are valid when loading and saving.
            return new RecPropertiesHd600v22x();
        }

        /// <summary>
        /// Read binary file on ".bin 10"
        /// </summary>
        /// <param name="fileName">File</param>
        /// <param name="propRec">DataFileNetwork property</param>
        /// <returns>Read to normal or Read problem appearance</returns>
        protected override int LoadBin(string fileName, RecProperties propRec)
        {
            // DDNS data is read only after the base load has succeeded. A base failure is returned
            // without touching DDNS.
            int ret = base.LoadBin(fileName, propRec);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            ret = LoadDdns(fileName, propRec);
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

            // DDNS is written only after the base file has been saved successfully.
            ret = SaveDdns(propRec, strFileName);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// Check Setup Data on ".bin 10".
        /// </summary>
        /// <returns>check result</returns>
        protected override unsafe int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // Checks the version first and then the size. The two checks are independent, so a
            // file with an accepted version and a size accepted for a different version also
            // passes.
            int ret;

            // Check version of file
            // ヘッダ部のチェック
            ret = CheckVerBin(Endian(*(ushort*)(pFileBuf + 4U)));
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret) { return ret; }

            // Check size of file
            ret = CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret) { return ret; }

            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// Check version of binary file.
        /// </summary>
        /// <param name="fileVersion">Version of file</param>
        /// <returns>check result</returns>
        protected override int CheckVerBin(ushort fileVersion)
        {
            // Accepts 0xFFFD here and otherwise falls back to the versions the base class accepts.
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
            // Accepts 27380 bytes here and otherwise falls back to the sizes the base class
            // accepts.
            if (27380 != len)
            {
                if (AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len))
                {
                    return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
                }
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }
        #endregion
    }
}
