using System;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NDR-400 v2.xx, NDR-400E
    /// NICM-4000
    /// WJ-NT104など
    /// </summary>
    public class DataFileNd4V20x : DataFileNd4V12x
    {
        /// <summary>
        /// GetSoftwareVersion
        /// </summary>
        /// <returns>Software Version</returns>
        protected override unsigned GetSoftwareVersion()
        {
            // The ASCII bytes '2','0','0','0' packed into 32 bits (0x32 = '2', 0x30 = '0').
            return 0x32303030; // '2000'
        }
    }
}
