namespace Lorvolin.Bus.AdminConsole.PSSSDK
{
    /// <summary>
    /// Connection settings.
    /// </summary>
    /// <example>
    /// Set this value in <see cref="AcCommon.DeviceInfoBasic.ConnectMode"/>.
    /// </example>
    public enum ConnectMode
    {
        /// <summary>Static</summary>
        Static = 0,
        /// <summary>Dynamic</summary>
        Dhcp,
        /// <summary>Automatic</summary>
        Auto,
        /// <summary>Advanced</summary>
        Advanced,
        /// <summary>Names of the older edition (DeviceData.cs)</summary>
        AutoIp = Auto,
        DhcpAutoIp = Auto,
        NA = -1,
        // Other spelling used by the callers (051 IPSetting).
        Normal = Static,
    }

    /// <summary>
    /// Represents the method that will handle the
    /// <see cref="PingGetInfoDetector.DeviceDetectionCompleted"/> event of a
    /// <see cref="PingGetInfoDetector"/>.
    /// </summary>
    /// <param name="sender">Event source</param>
    /// <param name="e"><see cref="DeviceDetectionCompletedEventArgs"/> that contains the event data</param>
    /// <example>
    /// How to register the event.
    /// <code>
    /// private void Init() {
    ///    var detector = PingGetInfoDetector.GetInstance();
    ///    detector.DeviceDetectionCompleted +=
    ///       (sender, e) => {
    ///          // ...Write the code for the result to be output.
    ///       };
    /// }
    /// </code>
    /// </example>
    public delegate void DeviceDetectionCompletedEventHandler(object sender, DeviceDetectionCompletedEventArgs e);

    /// <summary>
    /// Represents the method that will handle a device detection progress changed event.
    /// </summary>
    /// <param name="sender">Event source</param>
    /// <param name="e">
    /// <see cref="DeviceDetectionProgressChangedEventArgs"/>
    /// that contains the event data
    /// </param>
    public delegate void DeviceDetectionProgressChangedEventHandler(object sender, DeviceDetectionProgressChangedEventArgs e);

    /// <summary>
    /// DNS method description.
    /// </summary>
    /// <example>
    /// Set this value in <see cref="AcCommon.DeviceInfoBasic.DnsMode"/> and
    /// <see cref="AcCommon.DeviceInfoBasic.DnsModePlane"/>.
    /// </example>
    public enum DnsMode
    {
        /// <summary>Automatic acquisition</summary>
        Auto = 0,
        /// <summary>Do not use</summary>
        Off,
        /// <summary>Manual setup</summary>
        Manual,
        /// <summary>Name of the older edition (DeviceData.cs)</summary>
        On = Manual,
        // Other spelling used by the callers (051 IPSetting).
        None = Off,
    }

    /// <summary>
    /// Indicate the normal completed of setting or getting information.
    /// Process success, waring and failed.
    /// </summary>
    /// <example>
    /// Reference this value in <see cref="AcCommon.DeviceInfoBasic.Result"/>.
    /// </example>
    public enum ErrorCode
    {
        /// <summary>Succeeded</summary>
        Success      =  0,
        /// <summary>Now busy</summary>
        Busy         =  1,
        /// <summary>Warning</summary>
        Warning      =  2,
        /// <summary>Failed</summary>
        Failure      =  3,
        /// <summary>Succeeded (name read by the setting logic)</summary>
        CommonNetwork_Error_OK = Success,
        CommonNetwork_Error_SendError = Failure,
        NOERR = Success,
        SUCCESS = Success,
        /// <summary>Succeeded (name read by the console's device detection, 017)</summary>
        DONE = Success,
        /// <summary>Names of the console's device views (017): succeeded, failed, the automatic IP
        /// assignment failed; the SDK has no cancel result (never reported)</summary>
        PSS_ERROR_NONE = Success,
        PSS_ERROR_FAILED = Failure,
        NetWorkIPAutoSetting = Failure,
        Cancel = -1,
    }

    /// <summary>
    /// Continuous IP address assignment order description.
    /// </summary>
    /// <example>
    /// Set this value in <see cref="AcCommon.DeviceInfoBasic.IpAddressAutoOrder"/>.
    /// </example>
    public enum IPAddressAutoOrder
    {
        /// <summary>Ascending order</summary>
        Ascending = 0,
        /// <summary>Descending order</summary>
        Descending,
        /// <summary>Names of the console's IP setting dialog (017)</summary>
        ASC = Ascending,
        DESC = Descending,
    }

    /// <summary>
    /// Indicate the status of IP address change enable/disable.
    /// </summary>
    /// <example>
    /// Reference this value in <see cref="AcCommon.DeviceInfoBasic.IpAddressChangeStatus"/>.
    /// </example>
    public enum IPAddressChangeStatus
    {
        /// <summary>Disable</summary>
        Disable = 0,
        /// <summary>Enable</summary>
        Enable = 1,
        /// <summary>Name of the older edition (DeviceData.cs)</summary>
        Change = Enable,
        /// <summary>Names of the console's device views (017)</summary>
        Allow = Enable,
        TRUE = Enable,
    }

    /// <summary>
    /// Represents the method that will handle the
    /// <see cref="IPAddressSetup.IPAddressSetupCompleted"/> event of a
    /// <see cref="IPAddressSetup"/>.
    /// </summary>
    /// <param name="sender">Event source</param>
    /// <param name="e">
    /// <see cref="IPAddressSetupCompletedEventArgs"/>
    /// that contains the event data
    /// </param>
    /// <example>
    /// How to register the event.
    /// <code>
    /// private void Init() {
    ///    var setup = new IPAddressSetup();
    ///    setup.IPAddressSetupCompleted +=
    ///       (sender, e) => {
    ///          // ...Write the code for the result to be output.
    ///       };
    /// }
    /// </code>
    /// </example>
    public delegate void IPAddressSetupCompletedEventHandler(object sender, IPAddressSetupCompletedEventArgs e);

    /// <summary>
    /// IP address assignment enum definition.
    /// </summary>
    /// <example>
    /// Set this value in <see cref="IPAddressSetup.SetupMode"/>.
    /// </example>
    public enum IPAddressSetupKind
    {
        /// <summary>Continuous IP address assignment</summary>
        AssignAuto = 0,
        /// <summary>General settings</summary>
        Setup = 1,
        /// <summary>Names of the console's easy setting (017): the ping phase of the continuous
        /// assignment, and the sending of the settings</summary>
        Ping = AssignAuto,
        SendPacket = Setup,
    }

    /// <summary>
    /// Represents the method that will handle the
    /// <see cref="IPAddressSetup.IPAddressSetupProgressChanged"/> event of a
    /// <see cref="IPAddressSetup"/>.
    /// </summary>
    /// <param name="sender">Event source</param>
    /// <param name="e">
    /// <see cref="IPAddressSetupProgressChangedEventArgs"/>
    /// that contains the event data
    /// </param>
    /// <example>
    /// How to register the event.
    /// <code>
    /// private void Init() {
    ///    var setup = new IPAddressSetup();
    ///    setup.IPAddressSetupProgressChanged +=
    ///       (sender, e) => {
    ///          // ...Write the code for the result to be output.
    ///       };
    /// }
    /// </code>
    /// </example>
    public delegate void IPAddressSetupProgressChangedEventHandler(object sender, IPAddressSetupProgressChangedEventArgs e);

    /// <summary>
    /// User authentication settings.
    /// This does not return values in the PSS SDK.
    /// </summary>
    /// <example>
    /// Set this value in <see cref="AcCommon.DeviceInfoBasic.UserAuthState"/>.
    /// </example>
    public enum UserAuthState
    {
        /// <summary>No authentication</summary>
        UnSupported     =  0,
        /// <summary>No user registered</summary>
        NoUserRegist    =  1,
        /// <summary>User registered</summary>
        UserRegist      =  2,
        /// <summary>Easy IP Setup Software not supported</summary>
        NoEasyIp        =  3,
        /// <summary>Registered by another administrator</summary>
        OtherAdmin      =  4,
        /// <summary>Names of the older edition (DeviceData.cs)</summary>
        UserAuthNone    =  NoUserRegist,
        UserAuthGuided  =  UserRegist,
        /// <summary>Names of the console's device detection (017): no authentication, no user
        /// registered (it flags NoUserRegist), user registered</summary>
        NotSupported    =  UnSupported,
        Failed          =  NoUserRegist,
        Authorized      =  UserRegist,
        /// <summary>State not known (no device state stands for it)</summary>
        Unknown         =  -1,
        /// <summary>Names of the console's device addition (017)</summary>
        UNKNOWN         =  Unknown,
        NOT_REGISTERED  =  NoUserRegist,
        REGISTERED      =  UserRegist,
        NO_AUTH_PROTOCOL =  UnSupported,
    }
}
