/*
 * Defines a plain record type and two classes that check and checksum a binary setup file.
 * RecStructData carries a name, a value and eight integer fields, and its shorter constructors set
 * the omitted fields to -1. DataFileGxd400 extends DataFileCtrl with a merge-flag enum and virtual
 * hooks that by default report not-supported or return zero. DataFileGxd400V10x overrides these
 * hooks to check a file's version field and total length and to compute a 16-bit checksum that
 * folds carries back into the low bits. SETUP_SumValue splits the buffer into chunks of at most
 * 32768 bytes, passes each chunk to SETUP_getCksumBad, then adds, folds and inverts the per-chunk
 * results.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
	public class RecStructData
	{
	  protected string m_sStrName;
	  protected string m_sVal;
	  protected int   m_id1;
	  protected int   m_id2;
	  protected int   m_id3;
	  protected int   m_id4;
	  protected int   m_index1;
	  protected int   m_index2;
	  protected int   m_format1;
	  protected int   m_format2;

    public string StrName { get { return m_sStrName; } set { m_sStrName = value; } }
    public string Val { get { return m_sVal; } set { m_sVal = value; } }
    public int Id1 { get { return m_id1; } set { m_id1 = value; } }
    public int Id2 { get { return m_id2; } set { m_id2 = value; } }
    public int Id3 { get { return m_id3; } set { m_id3 = value; } }
    public int Id4 { get { return m_id4; } set { m_id4 = value; } }
    public int Index1 { get { return m_index1; } set { m_index1 = value; } }
    public int Index2 { get { return m_index2; } set { m_index2 = value; } }
    public int Format1 { get { return m_format1; } set { m_format1 = value; } }
    public int Format2 { get { return m_format2; } set { m_format2 = value; } }

    public RecStructData(string sStrName, string sVal, int id1, int id2, int id3, int id4,
      int index1, int index2, int format1, int format2)
    {
      this.m_sStrName = sStrName;
      this.m_sVal = sVal;
      this.m_id1 = id1;
      this.m_id2 = id2;
      this.m_id3 = id3;
      this.m_id4 = id4;
      this.m_index1 = index1;
      this.m_index2 = index2;
			this.m_format1 = format1;
			this.m_format2 = format2;
		}

		/// <summary>
		/// Same as the ten-argument constructor except that Format2 is set to -1; the two shorter
		/// overloads below likewise set each field they omit to -1.
		/// </summary>
		public RecStructData(string sStrName, string sVal, int id1, int id2, int id3, int id4,
			int index1, int index2, int format1)
		{
			this.m_sStrName = sStrName;
			this.m_sVal = sVal;
			this.m_id1 = id1;
			this.m_id2 = id2;
			this.m_id3 = id3;
			this.m_id4 = id4;
			this.m_index1 = index1;
			this.m_index2 = index2;
			this.m_format1 = format1;
			this.m_format2 = -1;
		}

		public RecStructData(string sStrName, string sVal, int id1, int id2, int id3, int id4,
			int index1, int index2)
		{
			this.m_sStrName = sStrName;
			this.m_sVal = sVal;
			this.m_id1 = id1;
			this.m_id2 = id2;
			this.m_id3 = id3;
			this.m_id4 = id4;
			this.m_index1 = index1;
			this.m_index2 = index2;
			this.m_format1 = -1;
			this.m_format2 = -1;
    }

		public RecStructData(string sStrName, string sVal, int id1, int id2, int id3, int id4,
      int index1)
    {
      this.m_sStrName = sStrName;
      this.m_sVal = sVal;
      this.m_id1 = id1;
      this.m_id2 = id2;
      this.m_id3 = id3;
      this.m_id4 = id4;
      this.m_index1 = index1;
      this.m_index2 = -1;
      this.m_format1 = -1;
			this.m_format2 = -1;
		}

		/// <summary>
		/// Leaves both strings null and every integer 0, unlike the other overloads, which use -1
		/// for fields they omit.
		/// </summary>
		public RecStructData()
		{
		}
	};



  public class DataFileGxd400 : DataFileCtrl
	{
		#region merge flags
    /// <summary>
    /// セットアップファイルマージフラグ
    /// </summary>
    public enum MergeFlags : long
    {
      Dummy = 0,
      SetupSystemDateNowTime = 1 << 0,
      SetupSystemDateNowTimeOther = 1 << 1,
      /// <summary>
      /// Composite members are ORs of single-bit members, so testing a composite with &amp; gives a
      /// non-zero result if any one of its bits is set.
      /// </summary>
      SetupSystemDate = (SetupSystemDateNowTime | SetupSystemDateNowTimeOther),
      SetupSystemDisp = (1 << 1),
      SetupSystemLang = (1 << 2),
      SetupSystem = (SetupSystemDisp | SetupSystemLang | SetupSystemDate),

      SetupDisplay = (1 << 8),
      SetupCamera = (1 << 12),

      SetupNetworkBaseIPv6 = (1 << 16),
      SetupNetworkBaseIPv4 = (1 << 17),
      SetupNetworkBaseCommon = (1 << 18),
      SetupNetworkBaseTransport = (1 << 19),
      SetupNetworkBase = (SetupNetworkBaseTransport | SetupNetworkBaseIPv6 | SetupNetworkBaseIPv4 | SetupNetworkBaseCommon),
      SetupNetworkDDNS = (1 << 20),
      SetupNetworkSNMP = (1 << 21),
      SetupNetworkPROXY = (1 << 22),
      SetupNetworkNTP = (1 << 23),
      SetupNetwork = (SetupNetworkBase | SetupNetworkDDNS | SetupNetworkSNMP | SetupNetworkPROXY | SetupNetworkNTP),

      SetupUserSetup = (1 << 20),
      SetupSequence = (1 << 26),
      SetupSchedule = (1 << 27),
      SetupAlarm = (1 << 29),
      SetupObstacle = (1 << 30),
      /// <summary>
      /// A literal rather than an OR of the members above, so a member added later is not included
      /// unless this value is edited.
      /// </summary>
      SetupALL = 0x6CFF1107,
    };
#endregion

    public DataFileGxd400()
    {
    }

    /// <summary>
    /// The base answer for any file is an error code that MakeDllRetCode builds from the
    /// file-format class and the unknown detail; the file name is not read.
    /// </summary>
    public virtual int IsValidSetupFile(string fileName)
    {
      return (MakeDllRetCode((int)eErrClasses.ErrFileFormat, (int)eErrDetails.ErrUnknown));
    }

    /// <summary>
    /// The base hooks return ErrNotSupport (LoadBin, SaveBin) or 0 (SETUP_SumValue) wherever a
    /// subclass does not override them.
    /// </summary>
    protected virtual int LoadBin(string fileName, Lorvolin.Bus.AdminConsole.AcDocument.SADeviceProperty deviceProperty)
    {
      return ((int)eErrDetails.ErrNotSupport);
    }

    protected virtual int SaveBin(Lorvolin.Bus.AdminConsole.AcDocument.SADeviceProperty deviceProperty, string strFileName)
    {
      return ((int)eErrDetails.ErrNotSupport);
    }

    protected virtual unsafe UInt16 SETUP_SumValue(byte* dataPtr, UInt32 uiDataSize)
    {
      return (0);
    }
  }



  public class DataFileGxd400V10x : DataFileGxd400
  {
    public DataFileGxd400V10x()
    {
    }

    protected override int SaveBin(Lorvolin.Bus.AdminConsole.AcDocument.SADeviceProperty deviceProperty, string strFileName)
    {
      return AppErr.ERR_SETUP_FILE_NORMAL;
    }

		protected override unsafe int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
		{
			int retCode;

      // The 16-bit field at byte offset 6 is read as stored and compared with Endian applied to
      // the constant, so the constant is converted rather than the field.
      if (*(UInt16*)(pFileBuf + 6) != Endian((UInt16)508))
			{
				return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
			}

      // The length is compared here directly; this method does not call CheckSizeBin.
      if (113512 == dwFileLen)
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

      // Only a length of exactly 4 is accepted; any other value, including 0 and negatives, gives
      // ERR_SETUP_FILE_SIZE_INVALID.
      if (4 == len)
      {
        retCode = AppErr.ERR_SETUP_FILE_NORMAL;
      }
      else
      {
        retCode = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
      }

      return (retCode);
		}

    // 注意：このメソッド内部でPoke/Peakを使用する場合はPoke16U/Peek16U/Peek32Uを使用すること
    // 　　：BEのまま扱う必要が有るため
    protected override unsafe UInt16 SETUP_SumValue(byte* dataPtr, UInt32 uiDataSize)
		{
			uint dwWord = 0;
			uint getByte;
			uint pos = 0;

			// A null buffer returns 0xFFFF without reading. A size of 0 skips the loop, so dwWord
			// stays 0 and the folded, inverted result is also 0xFFFF.
			if (null == dataPtr)
			{
				return (0xFFFF);
			}

			if (0 != uiDataSize)
			{
				do
				{
					// Example: 70000 bytes are summed as chunks of 32768, 32768 and 4464, and pos
					// advances so that each chunk starts where the previous one ended.
					if (uiDataSize <= 32768)
					{
						getByte = uiDataSize;
					}
					else
					{
						getByte = 32768;
					}

					dwWord += this.SETUP_getCksumBad(dataPtr + pos, getByte);
					uiDataSize -= getByte;
					pos += getByte;

				} while (0 != uiDataSize);
			}

			// Folds the upper 16 bits into the lower ones twice and then inverts; + binds tighter
			// than &, so the second fold masks the sum. Example: 0x1FFFF becomes 0x10000, then
			// 0x0001, and the result is 0xFFFE.
			dwWord = (dwWord >> 16) + (dwWord & 0xFFFF);

			return unchecked((UInt16)(~((dwWord >> 16) + dwWord &0xFFFF)));
		}

		private unsafe UInt16 SETUP_getCksumBad(byte* data, uint nbytes)
		{
			uint cksum;
			uint mycksum;
			uint count;
			byte* ptr = data;

			cksum = 0;
			// When the start address is odd, the first byte becomes the high half of a word and
			// the count drops by one, so the UInt16 reads below start at ptr.
			if (((long)data & 1) != 0)
			{
				cksum = (uint)(*data << 8);
				ptr = data + 1;
				nbytes = nbytes - 1;
			}
			/*
			 *  short int(16)をチェックサムしていく
			 */
			count = nbytes >> 1; /* /2 */
			uint mybit0;
			uint mybit1;
			mybit0 = mybit1 = 0;
			// Two accumulators take alternate words, and an odd last word goes into cksum. For a
			// 32768-byte chunk, each accumulator receives at most 8192 words of up to 0xFFFF, and
			// that total stays below the uint limit.
			for (mycksum = 0; mycksum + 1 < count; mycksum += 2)
			{
				mybit0 += *(UInt16*)(ptr + (mycksum * 2));
				mybit1 += *(UInt16*)(ptr + (mycksum * 2) + 2);
			}
			if (mycksum < count)
			{
				cksum += *(UInt16*)(ptr + (mycksum * 2));
			}


			cksum = mybit1 + mybit0 + cksum;

			// If the remaining count is odd, the trailing byte is added unshifted, as the low half
			// of a word.
			if ((nbytes & 1) != 0)
			{
				cksum += *(ptr - 1 + nbytes);
			}
			// Folds and inverts in the same way as SETUP_SumValue, which then adds these inverted
			// per-chunk values and folds them again.
			cksum = (cksum >> 16) + (cksum & 0xFFFF);
			return (unchecked((UInt16)~((((cksum >> 16) + cksum) & 0xFFFF))));
		}
	}
}
