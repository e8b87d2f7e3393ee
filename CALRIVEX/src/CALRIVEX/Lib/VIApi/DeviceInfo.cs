/*
 * Holds one device's connection details, including login credentials, as public mutable fields,
 * with empty-string defaults and a copy constructor.
 */
namespace CALRIVEX.Lib.VIApi
{
    public class DeviceInfo
    {
        public string DeviceName;
        public int DeviceID;
        public string IPA;
        public uint Port;
        public string Serial;
        public string UserID;
        public string Password;
        public string Firmware;

        public DeviceInfo()
        {
            this.DeviceName = "";
            this.DeviceID = 0;
            this.IPA = "";
            // Port starts at 80 rather than 0, so a default instance carries 80 unless the caller
            // sets another value; every other field starts empty or zero.
            this.Port = 80;
            this.Serial = "";
            this.UserID = "";
            this.Password = "";
            this.Firmware = "";
        }

        public DeviceInfo(DeviceInfo info)
        {
            this.DeviceName = info.DeviceName;
            this.DeviceID = info.DeviceID;
            this.IPA = info.IPA;
            this.Port = info.Port;
            this.Serial = info.Serial;
            this.UserID = info.UserID;
            this.Password = info.Password;
            this.Firmware = info.Firmware;
        }
    }
}
