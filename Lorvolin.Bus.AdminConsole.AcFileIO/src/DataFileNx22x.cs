/*
 * Gives the NX400 v22.x, NX300 and NX200 data-file classes fixed answers for every format-specific
 * hook of DataFileNx400, so loading, version setup and validation of these files all end in
 * eErrDetails.ErrNotImplemented. The NX300 and NX200 v22.x classes add nothing and inherit the
 * same answers.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NX400 v22.x。値の配置（オフセットとプロパティの対応）はこのコードのどこにもなく（SetupDataFile の
    /// v10.x の対応は今の RecProperties の番号と合わない）、変換できないことを返す。
    /// </summary>
    public unsafe class DataFileNx40v22x : DataFileNx400
    {
        /// <summary>
        /// Reads nothing from pDat and leaves recProp exactly as the caller passed it. The
        /// not-implemented code is returned as an int, like the other result codes of these hooks.
        /// </summary>
        protected override int LoadBinCsvNx(void* pDat, int nFileSize, ref List<RecStructData> recProp, string model) { return (int)eErrDetails.ErrNotImplemented; }
        /// <summary>
        /// The header version is always reported as AppConst.UNKNOWN_HEADER_VER, because nothing is
        /// read from the file.
        /// </summary>
        protected override ushort GetSoftwareVersion() { return (ushort)AppConst.UNKNOWN_HEADER_VER; }
        /// <summary>
        /// Returns 0, which gives no expected file size for this model.
        /// </summary>
        protected override int GeFileSizeNx4() { return 0; }
        protected override int SetupVerBin(void* pDat) { return (int)eErrDetails.ErrNotImplemented; }
        /// <summary>
        /// Fails for any buffer and length, so a file of this model never passes setup-file
        /// validation here.
        /// </summary>
        protected override int ValidSetupFileBinCsv(byte* pFileBuf, int dwFileLen) { return (int)eErrDetails.ErrNotImplemented; }
    }

    /// <summary>
    /// NX300。値の配置はこのコードのどこにもなく、変換できないことを返す。
    /// </summary>
    public unsafe class DataFileNx300 : DataFileNx400
    {
        protected override int LoadBinCsvNx(void* pDat, int nFileSize, ref List<RecStructData> recProp, string model) { return (int)eErrDetails.ErrNotImplemented; }
        protected override ushort GetSoftwareVersion() { return (ushort)AppConst.UNKNOWN_HEADER_VER; }
        protected override int GeFileSizeNx4() { return 0; }
        protected override int SetupVerBin(void* pDat) { return (int)eErrDetails.ErrNotImplemented; }
        protected override int ValidSetupFileBinCsv(byte* pFileBuf, int dwFileLen) { return (int)eErrDetails.ErrNotImplemented; }
    }

    /// <summary>NX300 v22.x</summary>
    public class DataFileNx30v22x : DataFileNx300
    {
    }

    /// <summary>
    /// NX200。値の配置はこのコードのどこにもなく、変換できないことを返す。
    /// </summary>
    public unsafe class DataFileNx200 : DataFileNx400
    {
        protected override int LoadBinCsvNx(void* pDat, int nFileSize, ref List<RecStructData> recProp, string model) { return (int)eErrDetails.ErrNotImplemented; }
        protected override ushort GetSoftwareVersion() { return (ushort)AppConst.UNKNOWN_HEADER_VER; }
        protected override int GeFileSizeNx4() { return 0; }
        protected override int SetupVerBin(void* pDat) { return (int)eErrDetails.ErrNotImplemented; }
        protected override int ValidSetupFileBinCsv(byte* pFileBuf, int dwFileLen) { return (int)eErrDetails.ErrNotImplemented; }
    }

    /// <summary>NX200 v22.x</summary>
    public class DataFileNx20v22x : DataFileNx200
    {
    }
}
