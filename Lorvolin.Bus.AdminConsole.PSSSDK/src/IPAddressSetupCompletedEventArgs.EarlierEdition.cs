using System;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PSSSDK
{
    /// <summary>
    /// IP address setup is complete the description of the event argument.
    /// </summary>
    public class IPAddressSetupCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// [Read / write] whether the IP address setup has been canceled.
        /// Setup mode is IPAddressSetupKind.Setup, cancel process is not supported.
        /// <value>
        /// true: Cancelled, false: not Cancelled
        /// </value>
        /// </summary>
        public bool Cancelled { get; set; }
        
        /// <summary>
        /// [Read / write] gets the setup result.
        /// <see cref="ErrorCode"/> member 
        /// success, failure, warning
        /// </summary>
        public ErrorCode Result { get; set; }

        /// <summary>
        /// [Read / write] List of IPAddress setup result devices details.
        /// </summary>
        public DeviceData[] Devices { get; set; }

        /// <summary>
        /// Defaults describe an uncancelled, successful setup with no device list attached.
        /// </summary>
        public IPAddressSetupCompletedEventArgs()
        {
            Cancelled = false;
            Result = ErrorCode.Success;
            // Null means no per-device results have been assigned yet; subscribers should check
            // for null before iterating.
            Devices = null;
        }

    }
}
