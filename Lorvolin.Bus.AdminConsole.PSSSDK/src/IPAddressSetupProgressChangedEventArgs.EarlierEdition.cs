using System;
using System.ComponentModel;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PSSSDK
{
    /// <summary>
    /// IP address setup progress description of the event argument.
    /// </summary>
    public class IPAddressSetupProgressChangedEventArgs : ProgressChangedEventArgs
    {
        /// <summary>
        /// [Read / write] Setup result camera display name.
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// [Read / write] Setup result camera MAC address.
        /// </summary>
        public Byte[] MAC { get; set; }

        /// <summary>
        /// [Read / write] Setup result camera IP address.
        /// </summary>
        public System.Net.IPAddress IpAddress { get; set; }

        /// <summary>
        /// Initializes an instance of the
        /// <see cref="IPAddressSetupProgressChangedEventArgs"/> class
        /// using the specified parameters.
        /// </summary>
        /// <param name="progressPercentage">Percentage of progress.</param>
        /// <param name="userState">State object based on user.</param>
        public IPAddressSetupProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
            // MAC starts as null until a device is reported; the name and IP address are likewise
            // left unset by this constructor, so handlers should expect nulls for a progress step
            // that names no device.
            this.MAC = null;
        }
    }
}
