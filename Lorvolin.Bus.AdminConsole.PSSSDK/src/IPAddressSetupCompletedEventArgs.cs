using System;

namespace Lorvolin.Bus.AdminConsole.PSSSDK {

    /// <summary>
    /// Vent completion parameter class
    /// </summary>
    public class IPAddressSetupCompletedEventArgs : EventArgs {

        // Completion parameter constructor
        public IPAddressSetupCompletedEventArgs() {
            // The defaults describe an uncancelled automatic assignment that succeeded with no
            // extended code. Handlers must still check Devices for null, because it stays null
            // unless a device list is attached.
            this.Cancelled = false;
            this.Kind = IPAddressSetupKind.AssignAuto;
            this.Result = ErrorCode.Success;
            this.ResultCodeExtended = 0;
            this.Devices = null;
        }


        /// <summary>
        /// Cancel
        /// </summary>
        public bool Cancelled { get; set; }
        /// <summary>
        /// IP Address setup kind
        /// </summary>
        public IPAddressSetupKind Kind { get; set; }

        /// <summary>
        /// Result
        /// </summary>
        public ErrorCode Result { get; set; }

        /// <summary>
        /// Result code extended
        /// </summary>
        public int ResultCodeExtended { get; set; }

        /// <summary>
        /// List device informations
        /// </summary>
        public DeviceData[] Devices { get; set; }

    }
}
