using System.Net;

namespace Lorvolin.Bus.AdminConsole.PSSSDK {
    /// <summary>
 　　　　　/// IPaddressAuto class
    /// </summary>
    public class IPAddressAutoParameters {

        /// <summary>
        /// Start of the target IP addresses
        /// </summary>
        public IPAddress StartIPAddress { get; set; }
        /// <summary>
        /// Subnet mask
        /// </summary>
        public IPAddress SubnetMask { get; set; }
        /// <summary>
        /// Gateway
        /// </summary>
        public IPAddress Gateway { get; set; }
        /// <summary>
        /// HTTP Port
        /// </summary>
        public int HTTPPort { get; set; }
        /// <summary>
        /// First device to start the address assignment 
        /// </summary>
        public IPAddressAutoOrder Order { get; set; }
        /// <summary>
        /// Number of target device in PING
        /// </summary>
        public int PingTargetCount { get; set; }

        /// <summary>
        /// IP address auto assignment requires parameters constructor
        /// </summary>
        public IPAddressAutoParameters() {
            // Start address, mask and gateway stay null and HTTPPort stays 0 until the caller sets
            // them, so the automatic run needs all four filled in before it starts.
            this.StartIPAddress = null;
            this.SubnetMask = null;
            this.Gateway = null;
            this.HTTPPort = 0;
            // Ascending is the default order when the caller does not pick one.
            this.Order = IPAddressAutoOrder.Ascending;
            // By default 20 devices are targeted for ping. The caller can change this count.
            this.PingTargetCount = 20;
        }

    }

}
