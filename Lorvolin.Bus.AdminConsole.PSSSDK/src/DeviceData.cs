using System.Net;
using System.Net.NetworkInformation;

namespace Lorvolin.Bus.AdminConsole.PSSSDK {
    /// <summary>
 　　　　　　/// The device informations data class
    /// </summary>
    public class DeviceData {

        /// <summary>
        // The device Infomations constructor
        /// </summary>
        public DeviceData() {
            // Every address, the MAC address and both names start as null, so readers must check
            // them for null before use until a device report fills them in.
            this.ModelName = null;
            this.IPAddress = null;
            this.IPAddressPCPort = null;
            this.SubnetMask = null;
            this.SubnetMaskPCPort = null;
            this.Gateway = null;
            this.MACAddress = null;
            // HTTPPort starts at 0, which is not a usable port, so 0 here means no port has been
            // set yet.
            this.HTTPPort = 0;
            // The defaults are UnSupported, Static, Off and Disable.
            this.UserAuthState = UserAuthState.UnSupported;
            this.CameraName = null;
            this.ConnectMode = ConnectMode.Static;
            this.DnsMode = DnsMode.Off;
            this.IPAddressChangeStatus = IPAddressChangeStatus.Disable;
            // Result starts at 0 so that a fresh object carries no change cause code until one is
            // assigned.
            Result = 0;
        }

        /// <summary>
        /// Model name
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// IP address
        /// </summary>
        public IPAddress IPAddress { get; set; }
        /// <summary>
        /// IP address of PCPort
        /// </summary>
        public IPAddress IPAddressPCPort { get; set; }
        /// <summary>
        /// Subnet mask
        /// </summary>
        public IPAddress SubnetMask { get; set; }
        /// <summary>
        /// Subnet mask of PCPort
        /// </summary>
        public IPAddress SubnetMaskPCPort { get; set; }
        /// <summary>
        /// Gateway
        /// </summary>
        public IPAddress Gateway { get; set; }
        /// <summary>
        /// MAC address
        /// </summary>
        public PhysicalAddress MACAddress { get; set; }
        /// <summary>
        /// HTTP port
        /// </summary>
        public int HTTPPort { get; set; }
        /// <summary>
        /// User authentiacation state
        /// </summary>
        public UserAuthState UserAuthState { get; set; }
        /// <summary>
        /// Camera name
        /// </summary>
        public string CameraName { get; set; }
        /// <summary>
        /// IP Address autoassignment mode
        /// </summary>
        public ConnectMode ConnectMode { get; set; }
        /// <summary>
        /// DNS client mode
        /// </summary>
        public DnsMode DnsMode { get; set; }
        /// <summary>
        /// IP Address duplicate check mode
        /// </summary>
        public IPAddressChangeStatus IPAddressChangeStatus { get; set; }
        /// <summary>
        /// Change cause code
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// create a copy of the object
        /// </summary>
        /// <returns>Return copy value</returns>
        public DeviceData Clone() {
            // This is a shallow copy. IPAddress and PhysicalAddress fields hold the same instances
            // as the source, so the copy shares them instead of getting new ones. Any field added
            // to DeviceData must also be listed here, or Clone drops it and the copy keeps the
            // constructor default.
            return new DeviceData {
                ModelName               = this.ModelName,
                IPAddress               = this.IPAddress,
                IPAddressPCPort         = this.IPAddressPCPort,
                SubnetMask              = this.SubnetMask,
                SubnetMaskPCPort        = this.SubnetMaskPCPort,
                Gateway                 = this.Gateway,
                MACAddress              = this.MACAddress,
                HTTPPort                = this.HTTPPort,
                UserAuthState           = this.UserAuthState,
                CameraName              = this.CameraName,
                ConnectMode             = this.ConnectMode,
                DnsMode                 = this.DnsMode,
                IPAddressChangeStatus   = this.IPAddressChangeStatus,
                Result                  = this.Result
            };
        }
    }

}
