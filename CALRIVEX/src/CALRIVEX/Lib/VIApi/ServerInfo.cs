/*
 * Holds a server's identity, version, time zone and license attributes as public mutable fields,
 * with empty defaults and a copy constructor.
 */
namespace CALRIVEX.Lib.VIApi
{
    public class ServerInfo
    {
        public string ServerName;
        public string ServerSerial;
        public string TimeZone;
        /// <summary>
        /// IsServerDST, IsEnterpriseEx, IsEnterprise and IsRestricted are ints rather than bools,
        /// defaulting to 0, and nothing here limits them to 0 and 1.
        /// </summary>
        public int IsServerDST;
        public string Version;
        public string Model;
        public string PackageType;
        public int MemoryThrottle;
        public int IsEnterpriseEx;
        public int IsEnterprise;
        public int IsRestricted;
        public int LicenseExpiration;
        public string LicensedMac;

        public ServerInfo()
        {
            this.ServerName = "";
            this.ServerSerial = "";
            this.TimeZone = "";
            this.IsServerDST = 0;
            this.Version = "";
            this.Model = "";
            this.PackageType = "";
            this.MemoryThrottle = 0;
            this.IsEnterpriseEx = 0;
            this.IsEnterprise = 0;
            this.IsRestricted = 0;
            this.LicenseExpiration = 0;
            this.LicensedMac = "";
        }

        /// <summary>
        /// Copies all thirteen fields one by one. A field added to the class must also be copied
        /// here, or the copy leaves it at its type's default, e.g. null for a string.
        /// </summary>
        public ServerInfo(ServerInfo info)
        {
            this.ServerName = info.ServerName;
            this.ServerSerial = info.ServerSerial;
            this.TimeZone = info.TimeZone;
            this.IsServerDST = info.IsServerDST;
            this.Version = info.Version;
            this.Model = info.Model;
            this.PackageType = info.PackageType;
            this.MemoryThrottle = info.MemoryThrottle;
            this.IsEnterpriseEx = info.IsEnterpriseEx;
            this.IsEnterprise = info.IsEnterprise;
            this.IsRestricted = info.IsRestricted;
            this.LicenseExpiration = info.LicenseExpiration;
            this.LicensedMac = info.LicensedMac;
        }
    }
}
