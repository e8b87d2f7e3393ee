using System;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NDR-400 v1.xx
    /// NICM-4000
    /// WJ-NT104など
    /// </summary>
    public class DataFileNd4V10x : DataFileNd400
    {
        #region public - override
        /// <summary>
        /// Check Setup Data on ".bin 10".
        /// </summary>
        /// <returns>check result</returns>
        protected override unsafe int ValidSetupFileBin(
            byte* pFileBuf, int dwFileLen)
        {
            // The version and the size are checked separately. The version is the 16-bit value at
            // offset 4 after Endian.
            int ret;

            // Check version of file
            // ヘッダ部のチェック
            ret = CheckVerBin(Endian(*(ushort*)(pFileBuf + 4U)));
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            // Check size of file
            ret = CheckSizeBin(dwFileLen);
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
            // The lowest version in the chain. Only 0xFFFE is accepted, and subclasses add newer
            // versions by calling down to here.
            return (0xFFFE == fileVersion)
                ? AppErr.ERR_SETUP_FILE_NORMAL
                : AppErr.ERR_SETUP_FILE_UNMATCH_VER;
        }

        /// <summary>
        /// Check size of binary file.
        /// </summary>
        /// <param name="len">file size</param>
        /// <returns>check result</returns>
        protected override int CheckSizeBin(int len)
        {
            // Only 93288 bytes is accepted at this level.
            return (93288 == len)
                    ? AppErr.ERR_SETUP_FILE_NORMAL
                    : AppErr.ERR_SETUP_FILE_SIZE_INVALID;
        }
        #endregion

        #region private
        /// <summary>
        /// 指定されたポート番号が既存の物かどうかを調べる
        /// </summary>
        /// <param name="index">チェックしたいIndex番号(自分自身を無視させるため)
        ///                     "-1"を設定すると、参照したい値はすべて取得できる</param>
        /// <param name="value">比較したいポート番号</param>
        /// <param name="PropRec">ポート番号が格納されている他プロパティのポインタ</param>
        /// <returns>データ重複時/該当なし = -1 データ重複時/該当あり = 重複箇所のインデックス番号</returns>
        private int PortforwardRepetitionCheck(int index, ushort value, RecProperties PropRec)
        {
            // Returns the index of the first other port-forwarding entry with the same port
            // number, or -1 if there is none. An index of -1 excludes no entry.
            int i;
            ushort[] ppValueCompairList;
            int resLanArrayLen1 = 0;
            PropRec.GetArrayLength((int)(PropertyIndexNd400.SetupNetworkPortFordwardingAddCount), ref resLanArrayLen1);
            ppValueCompairList = new ushort[resLanArrayLen1];
            int count;
            int data = 0;
            // The port numbers are truncated to ushort before they are compared.
            for (count = 0; count < ppValueCompairList.Length; count++)
            {
                PropRec.GetValue((int)PropertyIndexNd400.SetupNetworkPortFordwardingNumber, count, ref data);
                ppValueCompairList[count] = (ushort)data;
            }

            //比較 自分自身は除く
            int first = -1;
            for (i = 0; i < ppValueCompairList.Length; i++)
            {
                if (i != index && value == ppValueCompairList[i])
                {
                    first = i;
                    break;
                }
            }
            return first;
        }
        #endregion
    }
}
