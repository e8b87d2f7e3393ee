using System;
using System.ComponentModel;

namespace Lorvolin.Bus.AdminConsole.PSSSDK {

    /// <summary>
    /// IP adderss setup page change parameter class
    /// </summary>
    public class IPAddressSetupProgressChangedEventArgs : ProgressChangedEventArgs {

        // Progress parameter constructor
        public IPAddressSetupProgressChangedEventArgs(int progressPercentage, object userState) : base(progressPercentage, userState) {
            // Kind defaults to AssignAuto, so a setup run must set it to Setup explicitly. Count
            // stays null until a counter array is attached, so handlers check it before indexing.
            this.Kind = IPAddressSetupKind.AssignAuto;
            this.Count = null;
        }


        /// <summary>
        /// IP address setup kind
        /// </summary>
        public IPAddressSetupKind Kind { get; set; }

        /// <summary>
        /// count
        /// </summary>
        public int[] Count { get; set; }

        /// <summary>
        /// Auto assign count
        /// </summary>
        public enum AssignAutoCount {
            /// <summary>
            /// PingSend
            /// </summary>
            PingSend = 0,
            /// <summary>
            /// Assigned
            /// </summary>
            Assigned = 1,
        }

        /// <summary>
        /// Setup count
        /// </summary>
        public enum SetupCount {
            /// <summary>
            /// Send
            /// </summary>
            Send = 0,
        }
    }
}
