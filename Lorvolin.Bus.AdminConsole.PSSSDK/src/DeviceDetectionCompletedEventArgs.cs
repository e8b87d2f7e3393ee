using System;
using System.ComponentModel;


namespace Lorvolin.Bus.AdminConsole.PSSSDK
{
    /// <summary>
    /// Device detection is complete the description of the event argument.
    /// </summary>
    public class DeviceDetectionCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// [Read / write] whether the device detection processing has been canceled.
        /// true: Cancellation, false: non-cancellation
        /// </summary>
        public bool Cancelled { get; set; }
        
        /// <summary>
        /// [Read / write] to obtain the result of the device detection.
        /// <see cref="ErrorCode"/> member 
        /// success, failure, warning
        /// </summary>
        public ErrorCode Result { get; set; }

        /// <summary>
        /// [Read / write] reads the operating results of extended.
        /// </summary>
        public int ResultCodeExtended { get; set; }

        /// <summary>
        /// [Read / write] reads the information of the device that has been detected.
        /// <see cref="DeviceData"/> reference class
        /// </summary>
        public DeviceData[] Devices { get; set; }

        /// <summary>
        /// Defaults describe a finished, successful run that found nothing: not cancelled, Success,
        /// extended code zero, and no device array yet.
        /// </summary>
        public DeviceDetectionCompletedEventArgs()
        {
            Cancelled = false;
            Result = ErrorCode.Success;
            ResultCodeExtended = 0;
            // Null here means "not filled in"; the detector itself always assigns an array, which
            // is empty when no address answered.
            Devices = null;
        }
    }


    /// <summary>
    /// Progress counterpart of the completed event; it adds nothing over the base class and passes
    /// percentage and user state through unchanged.
    /// </summary>
    public class DeviceDetectionProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public DeviceDetectionProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
        }
    }
}
