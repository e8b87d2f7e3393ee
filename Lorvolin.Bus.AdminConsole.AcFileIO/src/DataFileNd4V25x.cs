using System;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NDR-400 v2.57 以降 ,NDR-400E
    /// WJ-NT104など
    /// </summary>
    public class DataFileNd4V25x : DataFileNd4V24x
    {
        /// <summary>
        /// GetSoftwareVersion
        /// </summary>
        /// <returns>Software Version</returns>
        protected override unsigned GetSoftwareVersion()
        {
            // Same ASCII '2000' value as DataFileNd4V20x.
            return 0x32303030; // '2000'
        }
    }
}
