/*
 * Defines the setup-file control for one device family and a subclass for one file version.
 * DataFileCtrlHd600 supplies a 64-bit merge-flag enum, small virtual defaults (model number 0,
 * software version 0) and ReverseBits helpers. DataFileCtrlHd600v10x returns model number 9 and
 * validates a binary file by its version word and then its total length. It also creates
 * RecPropertiesHd600v10x and moves schedule settings between a raw buffer and RecProperties.
 * LoadSchedule and SaveSchedule walk the same layout of 260-byte master records and 16-byte sub
 * records, so any change to an offset must be made in both.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
  public class DataFileCtrlHd600 : DataFileCtrl
  {
    //-------------------------------------------------------
    // セットアップファイルマージフラグ
    //-------------------------------------------------------
    #region merge flags
    public enum MergeFlags : long
    {
      Dummy                      = 0,
      /// <summary>
      /// Members use 1L shifts because some bits lie above 31, such as SetupUserSetup at bit 32;
      /// with an int 1, the shift count would be taken modulo 32, and 1 &lt;&lt; 32 would equal 1.
      /// </summary>
      SetupChkFlg                = ( 1L << 0  ),
      SetupSetupVer              = ( 1L << 1  ),
      SetupSystem                = ( 1L << 2  ),

      SetupSimple                = ( 1L << 3  ),
      SetupSheduleRec            = ( 1L << 4  ),

      SetupEventVMDArea          = ( 1L << 5  ),
      SetupEventVMDExceptArea    = ( 1L << 6  ),
      SetupEventVMD              = ( 1L << 5  ) | ( 1L << 6  ),
      SetupEventCommon           = ( 1L << 7  ),
      SetupEventVideoloss        = ( 1L << 8  ),
      SetupEventAlarmTrm         = ( 1L << 9  ),
      SetupEventAlarmSite        = ( 1L << 10 ),
      SetupEvent                 = ( 1L << 5  ) | ( 1L << 6  ) | ( 1L << 7  ) | ( 1L << 8  ) | ( 1L << 9  ) |  ( 1L << 10),

      SetupDisplay               = ( 1L << 12 ),
      SetupCommunicate           = ( 1L << 13 ),
      SetupServer                = ( 1L << 14 ),

      SetupNwSetupBaseIPv4       = ( 1L << 15 ),
      SetupNwSetupBaseIPv6       = ( 1L << 16 ),
      SetupNwSetupBaseLineSpeed  = ( 1L << 17 ),
      SetupNwSetupBaseFtpPort    = ( 1L << 18 ),
      SetupNwSetupBaseHttpPort   = ( 1L << 19 ),
      SetupNwSetupBaseDNS        = ( 1L << 20 ),
      SetupNwSetupBaseNwLive     = ( 1L << 21 ),
      /// <summary>
      /// Composites repeat the shifts instead of naming members. SetupNwSetupBase covers bits 15 to
      /// 19 only, while SetupNwSetup also includes bits 20, 21 and 24 to 26.
      /// </summary>
      SetupNwSetupBase           = ( 1L << 15 ) | ( 1L << 16 ) | ( 1L << 17 ) | ( 1L << 18 ) | ( 1L << 19 ),
      SetupNwSetupDDNS           = ( 1L << 24 ),
      SetupNwSetupSNMP           = ( 1L << 25 ),
      SetupNwSetupAlarm          = ( 1L << 26 ),
      SetupNwSetup               = ( 1L << 15 ) | ( 1L << 16 ) | ( 1L << 17 ) | ( 1L << 18 ) |( 1L << 19 ) | ( 1L << 20 ) | ( 1L << 21 ) | ( 1L << 24 ) | ( 1L << 25 ) | ( 1L << 26 ), 

      SetupUserSetup             = ( 1L << 32 ),
      SetupMaintenance           = ( 1L << 33 ),

      SetupCheckSum              = ( 1L << 34 ),
      SetupDDNS                  = ( 1L << 35 ),
      /// <summary>
      /// A literal rather than an OR of the members, so adding a flag does not add it here.
      /// </summary>
      SetupALL                   = 0xF073FF7FC

    };
    #endregion

    /// <summary>
    /// The base returns 0, and DataFileCtrlHd600v10x overrides it to return 9.
    /// </summary>
    protected virtual int NdrModelNo
    {
      get
      {
        return (0);
      }
    }

    public DataFileCtrlHd600()
    {
    }

    protected virtual UInt32 GetSoftwareVersion()
    {
      return (0);
    }

		/// <summary>
		/// Returns the bitwise complement, not a reversed bit order: for int, ~5 is -6; for UInt32,
		/// 0x0000000F becomes 0xFFFFFFF0.
		/// </summary>
		protected int ReverseBits(int nValue)
		{
			return ~nValue;
		}

		protected UInt32 ReverseBits(UInt32 dwValue)
		{
			return ~dwValue;
		}
	}



  public partial class DataFileCtrlHd600v10x : DataFileCtrlHd600
	{
    protected override int NdrModelNo
    {
      get
      {
        return (9);
      }
    }

    /// <summary>
    /// Copies the schedule area of the raw buffer into propRec. Each byte is passed to CheckValue
    /// before SetValue stores it, and the first rejected value writes a log line and returns
    /// ERR_SETUP_FILE_INVALID_SETTING.
    /// </summary>
    protected virtual unsafe int LoadSchedule(DataFileHd600v10x.S_SETUP_SCHEDULEREC* sch,
      Lorvolin.Bus.AdminConsole.AcDocument.RecProperties propRec)
    {
      int retCode;
      int nMasterNum = 0;
      int nSubNum = 0;
      int arrayNum;
      int subArrayCnt;

      DataFileHd600v10x.S_SETUP_SCHEDULEREC* scheduleRecPtr;
      DataFileHd600v10x.S_SETUP_SCHEDULEREC* scheduleRecSubPtr;

      // Id 146 gives the number of master records and id 148 the number of sub records in each.
      // Both counts start at 0, so if GetArrayLength leaves a count unchanged, the matching loop
      // does not run.
      propRec.GetArrayLength(146, ref nMasterNum);
      propRec.GetArrayLength(148, ref nSubNum);

      for (arrayNum = 0; arrayNum < nMasterNum; ++arrayNum)
      {
        // Master record n starts 864 + n*260 bytes into the buffer; for n = 2, that is byte 1384.
        // The record's first byte holds value 130.
        scheduleRecPtr = (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)((Byte*)sch + 864 + arrayNum * 260);

        if (0 != propRec.CheckValue(130, (int)(*(Byte*)scheduleRecPtr)))
        {
          AppLog.Write(String.Format("SchCamResolution Error!:{0:D} [{1:D}]0x{2:X2}", 2577, arrayNum, (int)(*(Byte*)scheduleRecPtr)));
          // On the first value that fails, a line is logged and ERR_SETUP_FILE_INVALID_SETTING is
          // returned. Values stored for earlier entries stay in propRec, so the properties can end
          // up only partly loaded.
          return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
        }

        propRec.SetValue(130, arrayNum, (int)(*(Byte*)scheduleRecPtr));

        // サブ部の読み込み。
        scheduleRecSubPtr = (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)((Byte*)scheduleRecPtr + sizeof(Int32));
        // Sub records begin 4 bytes into the master record and lie 16 bytes apart, so sub record 3
        // starts 4 + 48 = 52 bytes after the master's start.
        for (subArrayCnt = 0; subArrayCnt < nSubNum; ++subArrayCnt)
        {
          // Sub record bytes map to ids as follows: 0 to 135, 1 to 134, 4 to 137, 5 to 136, 8 to
          // 138, 9 to 140, 0x0A to 139, 0x0C to 141 and 0x0E to 142.
          if (0 != propRec.CheckValue(134, (int)(*((Byte*)scheduleRecSubPtr + (0x00000001)))))
          {
            AppLog.Write(String.Format("SchCamManualQuality Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}",
              2589, arrayNum, subArrayCnt, *((Byte*)scheduleRecSubPtr + 0x00000001)));
            return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
          }

          propRec.SetValue(134, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + (0x00000001))));

          // The checks for 135, 137, 138 and 141 also pass the master's first byte (value 130) to
          // CheckValue, so whether these bytes are accepted can depend on that value.
          if (0 != propRec.CheckValue(135, (int)(*(Byte*)scheduleRecPtr), (int)(*((Byte*)scheduleRecSubPtr + (0x00000000)))))
          {
            AppLog.Write(String.Format("SchCamManualRate Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}",
              2599, arrayNum, subArrayCnt, *((Byte*)scheduleRecSubPtr + 0x00000000)));
            return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
          }

          propRec.SetValue(135, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + (0x00000000))));

          if (0 != propRec.CheckValue(136, (int)(*((Byte*)scheduleRecSubPtr + (0x00000005)))))
          {
            AppLog.Write(String.Format("SchCamScheduleQuality Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}",
              2609, arrayNum, subArrayCnt, *((Byte*)scheduleRecSubPtr + 0x00000005)));
            return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
          }

          propRec.SetValue(136, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + (0x00000005))));

          if (0 != propRec.CheckValue(137, (int)(*(Byte*)scheduleRecPtr), (int)(*((Byte*)scheduleRecSubPtr + (0x00000004)))))
          {
            AppLog.Write(String.Format("SchCamScheduleRate Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}",
              2618, arrayNum, subArrayCnt, *((Byte*)scheduleRecSubPtr + 0x00000004)));
            return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
          }

          propRec.SetValue(137, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + (0x00000004))));

          if (0 != propRec.CheckValue(140, (int)(*((Byte*)scheduleRecSubPtr + (0x00000009)))))
          {
            AppLog.Write(String.Format("SchCamEvtPreQuality Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}",
              2627, arrayNum, subArrayCnt, *((Byte*)scheduleRecSubPtr + 0x00000009)));
            return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
          }

          propRec.SetValue(140, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + (0x00000009))));

          if (0 != propRec.CheckValue(138, (int)(*(Byte*)scheduleRecPtr), (int)(*((Byte*)scheduleRecSubPtr + (0x00000008)))))
          {
            AppLog.Write(String.Format("SchCamEvtPreRate Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}",
              2636, arrayNum, subArrayCnt, *((Byte*)scheduleRecSubPtr + 0x00000008)));
            return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
          }

          propRec.SetValue(138, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + (0x00000008))));

          if (0 != propRec.CheckValue(139, (int)(*((Byte*)scheduleRecSubPtr + (0x0000000A)))))
          {
            AppLog.Write(String.Format("SchCamEvtPreTime Error!:{0:D} [{1:D}][{2:D}]0x{3:X2}",
              2645, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + 0x0000000A))));
            return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
          }

          propRec.SetValue(139, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + (0x0000000A))));

          if (0 != propRec.CheckValue(141, (int)(*(Byte*)scheduleRecPtr), (int)(*((Byte*)scheduleRecSubPtr + (0x0000000C)))))
          {
            AppLog.Write(String.Format("SchCamEvtPostRate Error!:{0:D} [{1:D}][{2:D}]0x{3:X4}",
              2655, arrayNum, subArrayCnt, *((Byte*)scheduleRecSubPtr + 0x0000000C)));
            return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
          }

          propRec.SetValue(141, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + (0x0000000C))));

          if (0 != propRec.CheckValue(142, (int)(*((Byte*)scheduleRecSubPtr + (0x0000000E)))))
          {
            AppLog.Write(String.Format("SchCamEvtPostTime Error!:{0:D} [{1:D}][{2:D}]0x{3:X2}",
              2664, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + 0x0000000E))));
            return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
          }

          propRec.SetValue(142, arrayNum, subArrayCnt, (int)(*((Byte*)scheduleRecSubPtr + (0x0000000E))));

          // Moves on one 16-byte sub record; the arithmetic is done on a Byte*, so the size of
          // S_SETUP_SCHEDULEREC plays no part in the step.
          scheduleRecSubPtr = (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)(((Byte*)scheduleRecSubPtr) + 0x00000010);
        }
      }

      // Reached only when every master and sub value has passed its check.
      retCode = AppErr.ERR_SETUP_FILE_NORMAL;

      return (retCode);
    }

    /// <summary>
    /// Writes propRec back to the same offsets that LoadSchedule reads, and makes no CheckValue
    /// calls. The unchecked cast keeps only the low byte, so 300 is written as 44.
    /// </summary>
    protected virtual unsafe int SaveSchedule(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties propRec, DataFileHd600v10x.S_SETUP_SCHEDULEREC* sch)
    {
      int retCode;
      int nMasterNum = 0;
      int nSubNum;
      int arrayNum;
      int subArrayCnt;
      int nValue;

      DataFileHd600v10x.S_SETUP_SCHEDULEREC* scheduleRecPtr;
      DataFileHd600v10x.S_SETUP_SCHEDULEREC* scheduleRecSubPtr;

      propRec.GetArrayLength(146, ref nMasterNum);
      nSubNum = 0;
      propRec.GetArrayLength(148, ref nSubNum);
      // Every GetValue call shares nValue, so if a call leaves it unchanged, the previous value is
      // written again.
      nValue = 0;

      for (arrayNum = 0; arrayNum < nMasterNum; ++arrayNum)
      {
        scheduleRecPtr = (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)((Byte*)sch + 864 + arrayNum * 260);
        propRec.GetValue(130, arrayNum, ref nValue);
        (*(Byte*)scheduleRecPtr) = unchecked((byte)nValue);

        scheduleRecSubPtr = (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)((Byte*)scheduleRecPtr + 0x00000004);
        for (subArrayCnt = 0; subArrayCnt < nSubNum; ++subArrayCnt)
        {
          propRec.GetValue(134, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x00000001)) = unchecked((byte)nValue);

          propRec.GetValue(135, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x00000000)) = unchecked((byte)nValue);

          propRec.GetValue(136, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x00000005)) = unchecked((byte)nValue);

          propRec.GetValue(137, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x00000004)) = unchecked((byte)nValue);

          propRec.GetValue(140, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x00000009)) = unchecked((byte)nValue);

          propRec.GetValue(138, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x00000008)) = unchecked((byte)nValue);

          propRec.GetValue(139, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x0000000A)) = unchecked((byte)nValue);

          // Byte 0x0D is filled from id 143 here; LoadSchedule neither checks nor reads that byte.
          propRec.GetValue(143, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x0000000D)) = unchecked((byte)nValue);

          propRec.GetValue(141, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x0000000C)) = unchecked((byte)nValue);

          propRec.GetValue(142, arrayNum, subArrayCnt, ref nValue);
          *((Byte*)scheduleRecSubPtr + (0x0000000E)) = unchecked((byte)nValue);

          scheduleRecSubPtr = (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)(((Byte*)scheduleRecSubPtr) + 0x00000010);
        }
      }

      // Always returns ERR_SETUP_FILE_NORMAL; this method has no failure path.
      retCode = AppErr.ERR_SETUP_FILE_NORMAL;

      return (retCode);
    }

    protected override unsafe int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
    {
      int retCode;

      // The version word at byte offset 4 passes through Endian before it is compared. The total
      // length is checked next, and the first code that is not normal is returned unchanged.
      retCode = this.CheckVerBin(Endian(*(UInt16*)(pFileBuf + 4)));
      if (AppErr.ERR_SETUP_FILE_NORMAL != retCode)
      {
        return (retCode);
      }

      retCode = this.CheckSizeBin(dwFileLen);
      if (AppErr.ERR_SETUP_FILE_NORMAL != retCode)
      {
        return (retCode);
      }

      retCode = AppErr.ERR_SETUP_FILE_NORMAL;

      return (retCode);
    }

    protected override int CheckVerBin(UInt16 fileVersion)
    {
      int retCode;

      // Only the version word 0xFFFE is accepted; any other value gives
      // ERR_SETUP_FILE_UNMATCH_VER.
      if (0xFFFE == fileVersion)
      {
        retCode = AppErr.ERR_SETUP_FILE_NORMAL;
      }
      else
      {
        retCode = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
      }

      return (retCode);
    }

    protected override int CheckSizeBin(int len)
    {
      int retCode;

      // Only a total length of exactly 25040 bytes is accepted.
      if (25040 == len)
      {
        retCode = AppErr.ERR_SETUP_FILE_NORMAL;
      }
      else
      {
        retCode = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
      }

      return (retCode);
    }

    /// <summary>
    /// Returns a new RecPropertiesHd600v10x on each call.
    /// </summary>
    protected override RecProperties CreateRecProperties()
    {
      return (new RecPropertiesHd600v10x());
    }

    public DataFileCtrlHd600v10x()
    {
    }
  }
}
