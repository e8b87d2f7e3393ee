 /*
  * Constants for Hd600v10x setup data: screen layout codes 0 to 0x0D, with eScreen aliases sharing
  * the same values, two network port indices, and fixed uint values for a check flag, off/on and
  * the setup version.
  */
 namespace Lorvolin.Bus.AdminConsole.AcFileIO.DataFileHd600v10x
{
    public enum DispScreen : int
    {
        SETUP_SCREEN_4A = 0x0000,
        SETUP_SCREEN_4B = 0x0001,
        SETUP_SCREEN_4C = 0x0002,
        SETUP_SCREEN_4D = 0x0003,
        SETUP_SCREEN_6 = 0x0004,
        SETUP_SCREEN_8 = 0x0005,
        SETUP_SCREEN_9A = 0x0006,
        SETUP_SCREEN_9B = 0x0007,
        SETUP_SCREEN_16 = 0x0008,
        SETUP_SCREEN_4WD = 0x0009,
        SETUP_SCREEN_7WD = 0x000A,
        SETUP_SCREEN_9WD = 0x000B,
        SETUP_SCREEN_12WDA = 0x000C,
        SETUP_SCREEN_12WDB = 0x000D,
        /// <summary>
        /// Equals 14, the number of layouts and one past the last code 0x0D, so it marks the bound
        /// of valid codes and names no layout itself.
        /// </summary>
        SETUP_SCREEN_MAX = 0x000E,

        // 066's display page (PageRecDispCommon) names the layouts so
        eScreen4A = SETUP_SCREEN_4A, eScreen4B = SETUP_SCREEN_4B, eScreen4C = SETUP_SCREEN_4C, eScreen4D = SETUP_SCREEN_4D,
        eScreen6 = SETUP_SCREEN_6, eScreen8 = SETUP_SCREEN_8, eScreen9A = SETUP_SCREEN_9A, eScreen9B = SETUP_SCREEN_9B,
        eScreen16 = SETUP_SCREEN_16, eScreen4Wd = SETUP_SCREEN_4WD, eScreen7Wd = SETUP_SCREEN_7WD, eScreen9Wd = SETUP_SCREEN_9WD,
        eScreen12WdA = SETUP_SCREEN_12WDA, eScreen12WdB = SETUP_SCREEN_12WDB,
    };
    
    public enum SetupNwPort : int
    {
        SETUP_NW_PORT1 = 0x0000,
        SETUP_NW_PORT2 = 0x0001,
        /// <summary>
        /// Ports are indices 0 and 1; this value is their count of 2, not a port.
        /// </summary>
        SETUP_NW_PORT_NUM = 0x0002,
    };

    public enum FileFixedNum : uint
    {
        SETUP_CHKFLG = 0xE7610C7E,
        SETUP_OFF = 0x00000000,
        SETUP_ON = 0x00000001,
        /// <summary>
        /// The uint base lets SETUP_CHKFLG exceed int range; 0xFFFE is 65534.
        /// </summary>
        SetupVersion = 0xFFFE,
    };

 }
