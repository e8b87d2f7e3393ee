 /*
  * Constants for Hd600v22x setup data, shaped as the layout codes, two port indices with their
  * count, and fixed uint values, where SetupVersion is 0xFFFD.
  */
 namespace Lorvolin.Bus.AdminConsole.AcFileIO.DataFileHd600v22x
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
        /// Equals 14, one past the last layout code 0x0D, so it bounds the valid codes rather than
        /// naming a layout.
        /// </summary>
        SETUP_SCREEN_MAX = 0x000E,
    };
    
    public enum SetupNwPort : int
    {
        SETUP_NW_PORT1 = 0x0000,
        SETUP_NW_PORT2 = 0x0001,
        SETUP_NW_PORT_NUM = 0x0002,
    };

    public enum FileFixedNum : uint
    {
        SETUP_CHKFLG = 0xE7610C7E,
        SETUP_OFF = 0x00000000,
        SETUP_ON = 0x00000001,
        /// <summary>
        /// 0xFFFD is 65533.
        /// </summary>
        SetupVersion = 0xFFFD,
    };

 }
