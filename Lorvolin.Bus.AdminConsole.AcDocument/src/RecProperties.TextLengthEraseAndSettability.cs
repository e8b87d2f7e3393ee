/*
 * Forwards per-property-kind requests to delegates held in tables indexed by the kind, and checks
 * whether audio and SD-related options can be set for a camera model. Text, length, emptiness and
 * erase calls cast the stored entry to the expected delegate type and rethrow any failure as
 * RecPropertiesException carrying the method signature and kind. The settability checks fetch an
 * option list with GetOption and return 0 when allowed, otherwise status codes 9, 10, 11 or 12.
 * Erase sets m_flgChanged, and the lookup converters return -1 for keys absent from their tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public partial class RecProperties
	{
		/// <summary>
		/// GetOption fills optBuf for the kind and condition, and CheckingOpt then tests itemValue
		/// against it; any nonzero GetOption status becomes 49 here rather than being passed
		/// through.
		/// </summary>
		public int CheckOption(int propertyKind, int condition, int itemValue)
		{
			int[] optBuf = null;

			if (GetOption(propertyKind, condition, ref optBuf) == 0)
				return CheckingOpt(propertyKind, itemValue, optBuf, "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckOption(int,int,int)");
			else
				return 49;	// AC_PROP_EINTERNAL
		}

		public int CheckOption(int propertyKind, int itemValue)
		{
			int[] optBuf = null;

			if (GetOption(propertyKind, ref optBuf) == 0)
				return CheckingOpt(propertyKind, itemValue, optBuf, "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckOption(int,int)");
			else
				return 49;	// AC_PROP_EINTERNAL
		}

		public int GetTextProperty(int propertyKind, ref TextProperty itemProp)
		{
  			int prop = 0;

			try
			{
			    // An absent entry or a delegate of another type fails here and is rethrown with
			    // only the signature and kind, so the original exception is not carried along.
			    prop = ((GetTextProp)m_fGetTxtProp[propertyKind])(ref itemProp);
			}
			catch( Exception )
			{
				throw new RecPropertiesException( "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetTextProperty(int,class Lorvolin::Bus::AdminConsole::AcDocument::TextProperty ^%)", propertyKind );
			}
			return prop;
		}

		public int GetArrayLength(int propertyKind, ref int itemLen)
		{
  			int prop = 0;

			try
			{
			    prop = ((GetArrayLen)m_fGetLength[propertyKind])(ref itemLen);
            }
			catch( Exception )
			{
				throw new RecPropertiesException( "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetArrayLength(int,int %)", propertyKind );
			}
			return prop;
		}

		public int IsEmpty(int propertyKind, int index, int index2, ref bool empty)
		{
  			int prop = 0;

			try
			{
			    // m_fIsEmpty may hold one-index or two-index delegates; calling the overload whose
			    // shape does not match the stored delegate fails the cast and surfaces as
			    // RecPropertiesException.
			    prop = ((IsEmpty_dIdx)m_fIsEmpty[propertyKind])(index, index2, ref empty);
			}
			catch( Exception )
			{
				throw new RecPropertiesException( "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::IsEmpty(int,int,int,bool %)", propertyKind );
			}
			return prop;
		}
		public int IsEmpty(int propertyKind, int index, ref bool empty)
		{
  			int prop = 0;

			try
			{
				prop = ((IsEmpty_Idx)m_fIsEmpty[propertyKind])(index, ref empty);
			}
			catch( Exception )
			{
				throw new RecPropertiesException( "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::IsEmpty(int,int,bool %)", propertyKind );
			}
			return prop;
		}

		public int Erase(int propertyKind, int index, int index2)
		{
  			int prop = 0;

			try
			{
				prop = ((Erase_dIdx)m_fErase[propertyKind])(index, index2);
				// The change flag is set whenever the delegate returns without throwing, whatever
				// status it returns.
				m_flgChanged = true;
			}
			catch( Exception )
			{
				throw new RecPropertiesException( "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::Erase(int,int,int)", propertyKind );
			}
			return prop;
		}
		public int Erase(int propertyKind, int index)
		{
  			int prop = 0;

			try
			{
				prop = ((Erase_Idx)m_fErase[propertyKind])(index);
				m_flgChanged = true;
			}
			catch( Exception )
			{
				throw new RecPropertiesException( "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::Erase(int,int)", propertyKind );
			}
			return prop;
		}


		public int ConvertCamModelCompress(int model, int compress)
		{
			int sel = -1;	// AC_COM_SELECT_FAIL
			// Model fills the high 16 bits and compress the low 16, so model 3 with compress 2
			// gives 0x30002 (196610); a compress above 0xFFFF would mix into the model bits.
			int modelCompress = (model << 16) | compress;

			if( m_tblCamModelComp.Contains(modelCompress) )
				sel = (int)m_tblCamModelComp[modelCompress];
			return sel;
		}

		public int ConvertCamIfNo(int camModelComp)
		{
			int ifno = -1;

			if( m_tblCamIfNo.Contains(camModelComp) )
				ifno = (int)m_tblCamIfNo[camModelComp];
			return ifno;
		}

		public int IsSettableEmeAudio(int camModel, int rateRecording, int rateSdRec)
		{
			int err;
			int[] itms = null;

			// Unlike CheckOption, a nonzero GetOption status is returned unchanged.
			if ((err = GetOption(57, camModel, ref itms)) != 0)
				return err;
			// A one-element option list counts as no data for this model; checks run in order no
			// data, missing rate, then conflict.
			if (1 == itms.Length)
				return 9;	//AC_PROP_ENODATA
			if (0 == rateRecording)
				return 10;	//AC_PROP_ENEED
			// With a nonzero recording rate, audio is settable only when the SD recording rate is
			// 0, otherwise 11.
			return (0 == rateSdRec) ? 0 : 11;	//AC_PROP_ECONFLICT
		}

		public int IsSettableEmeSd(int camModel, int camCompress, int rateRecording, [MarshalAs(UnmanagedType.U1)] bool recAudio)
		{
			int err;
			int[] itmArray = null;

			if ((err = GetOption(58, camModel, camCompress, ref itmArray)) != 0)
				return err;
			if (1 == itmArray.Length)
				return 9;	//AC_PROP_ENODATA
			if (0 == rateRecording)
				return 10;	//AC_PROP_ENEED
			// Needs a nonzero recording rate and returns 12 when recording audio is on.
			return ( !recAudio ) ? 0 : 12;	//AC_PROP_ECONFLICT
		}
		public int IsSettableLiveAudio(int camModel, int rateLive, int rateSdRec)
		{
			int err;
			int[] itms = null;

			if ((err = GetOption(133, camModel, ref itms)) != 0)
				return err;
			if (1 == itms.Length)
				return 9;	//AC_PROP_ENODATA
			if (0 == rateLive)
				return 10;	//AC_PROP_ENEED
			return (0 == rateSdRec) ? 0 : 11;	//AC_PROP_ECONFLICT
		}

		public int IsSettableProgramAudio(int camModel, SchRecIO values)
		{
			int err;
			int[] itmArray;

			if (null == values)
				throw new ArgumentNullException("values");

			itmArray = null;
			if ((err = GetOption(144, camModel, ref itmArray)) != 0)
				return err;

			if (1 == itmArray.Length)
				return 9;    //AC_PROP_ENODATA
			// Returns 10 only when all four rates are zero; any single nonzero rate passes this
			// check.
			if (0 == values.ManualRate && 0 == values.ScheduleRate &&
			    0 == values.EventPreRate && 0 == values.EventPostRate)
				return 10;  //AC_PROP_ENEED

			return (0 == values.SDMemRate ) ? 0 : 11;	//AC_PROP_ECONFLICT
		}

		public int IsSettableProgramSd(
			int camModel,
			int camCompress,
			[MarshalAs(UnmanagedType.U1)] bool recAudio, 
			[MarshalAs(UnmanagedType.U1)] bool liveAudio)
		{
			int err;
			int[] itmArray = null;

			if ((err = GetOption(145, camModel, camCompress, ref itmArray)) != 0)
				return err;
			if (1 == itmArray.Length)
				return 9;	//AC_PROP_ENODATA
			// Either audio flag being on gives 12; only both off gives 0.
			if (recAudio)
				return 12;	//AC_PROP_ECONFLICT

			return ( !liveAudio ) ? 0 : 12;	//AC_PROP_ECONFLICT
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsSettableCamNetPort(RecRegstCam modelNo)
		{
			const bool flgOn = true;
			Dictionary<RecRegstCam, object> tbl = m_tblModelUnsettableCamNetPort;

			// A null table makes every model settable; otherwise only models listed as keys are
			// unsettable.
			return ( null == tbl ) ? flgOn : (!tbl.ContainsKey(modelNo));
		}
		/// <summary>
		/// This base version always returns 49 and changes nothing.
		/// </summary>
		public virtual int AdjustRegCamSetting(int index, int newModelComp, string newAddr, int oldModelComp, string oldAddr)
		{
			return 49;	// AC_PROP_EINTERNAL
		}
		public virtual int AdjustSpDaySetting(int index)
		{
			return 49;	// AC_PROP_EINTERNAL
		}
		public virtual string GetIpAddr()
		{
			return string.Empty;
		}

        public RecProperties Clone()
        {
            // MemberwiseClone copies fields shallowly, so the clone shares the delegate tables and
            // dictionaries with the original.
            return (RecProperties)this.MemberwiseClone();
        }

        public virtual int GetTimeDispFormat()
        {
            int ret = 0;
            // The status from GetValue is discarded, so a failed read returns whatever ret holds,
            // starting from 0.
            GetValue(22, ref ret); // プロパティ取得

            return ret;
        }
	}
}
