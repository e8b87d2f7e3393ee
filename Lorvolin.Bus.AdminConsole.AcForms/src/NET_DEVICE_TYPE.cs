namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// ネットワーク機器の種別（PingControl が DeviceInform.DeviceType と比べる）
    /// </summary>
    public enum NET_DEVICE_TYPE
    {
        /// <summary>共通（種別を問わない機器）</summary>
        COMMON = 0,
    }
}
