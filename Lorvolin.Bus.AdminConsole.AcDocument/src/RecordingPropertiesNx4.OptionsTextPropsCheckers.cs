/*
 * Supplies allowed value lists for option properties, constraints for text properties and checks
 * for single values; every method is protected virtual and sits in a partial class derived from
 * RecordingPropertiesNv3. Each option method replaces its ref array and returns 0. Some option
 * lists are literals, some are the shared arrays m_optOnOff, m_optMonth, m_optDay and
 * m_optDayOfWeek, and several are built from m_bCamMaxNumber, which must be set before they run.
 * Text methods replace the passed TextProperty with a new instance. Value checks return 0 or a
 * nonzero code, reading other settings through GetValue and delegating to ChkPortNum or
 * ChkStrings.
 */
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecordingPropertiesNx4 : RecordingPropertiesNv3
    {
		#region Option proterty check methods

		/// <summary>
		/// Produces a fixed 17-entry list with 99 first, then 0 through 15 in ascending order; the
		/// ref argument is reassigned, so any array the caller passed in is discarded rather than
		/// filled.
		/// </summary>
		protected virtual int GetOptRRECEvtEvntCommExtRecNx4(ref int[] propOptions)
		{
			propOptions = new int[] { 99, 
									  0, 1, 2, 3, 4, 5, 6, 7,
									  8, 9, 10, 11, 12, 13, 14, 15 };
			return 0;
		}
		/// <summary>
		/// Hands back the shared m_optOnOff array itself, not a copy, so writing into propOptions
		/// after this call would change the list that every on/off method in this class returns.
		/// </summary>
		protected virtual int GetOptRECEvtEvntCommSdMemoryNx4(ref int[] propOptions)
		{
			propOptions = m_optOnOff;
			return 0;
		}
		protected virtual int GetOptRECEvtEvntCommEmgTimeNx4(ref int[] propOptions)
		{
			// A fixed set of nine ascending values with gaps; values in the gaps, such as 15 or
			// 20, are never offered.
			propOptions = new int[] { 13, 14, 16, 18, 23, 24, 26, 30, 31 };
			return 0;
		}
		protected virtual int GetOptRECEvtEvntCommSubStreamRecNx4(ref int[] propOptions)
		{
			propOptions = m_optOnOff;
			return 0;
		}
		protected virtual int GetOptRECEvtEvntCommFixPreRateNx4(ref int[] propOptions)
		{
			propOptions = m_optOnOff;
			return 0;
		}
		protected virtual int GetOptRECEvtEvntCommFixBitRateNx4(ref int[] propOptions)
		{
			propOptions = m_optOnOff;
			return 0;
		}

		/// <summary>
		/// Returns the shared m_optMonth reference, so the same no-copy rule as m_optOnOff applies
		/// to callers.
		/// </summary>
		protected virtual int GetOptRECEvtEvntCommSpecialDayMonthNx4(ref int[] propOptions)
		{
			propOptions = m_optMonth;
			return 0;
		}

		/// <summary>
		/// Returns the shared m_optDay reference without copying it.
		/// </summary>
		protected virtual int GetOptRECEvtEvntCommSpecialDayDayNx4(ref int[] propOptions)
		{
			propOptions = m_optDay;
			return 0;
		}

		/// <summary>
		/// Returns the shared m_optDayOfWeek reference, even though the method name says Date.
		/// </summary>
		protected virtual int GetOptRECEvtEvntCommSpecialDayDateNx4(ref int[] propOptions)
		{
			propOptions = m_optDayOfWeek;
			return 0;
		}
		protected virtual int GetOptDISPMainMoniCamTitleDispNx4(ref int[] propOptions)
		{
			propOptions = m_optOnOff;
			return 0;
		}
		/// <summary>
		/// Four values with gaps: 2, 3, 4 and 6 are not offered.
		/// </summary>
		protected virtual int GetOptDISPMainMoniSeqModeNx4(ref int[] propOptions)
		{
			propOptions = new int[] { 0, 1, 5, 7 };
			return 0;
		}
		/// <summary>
		/// Only three values, 3, 5 and 10, are offered; nothing in between.
		/// </summary>
		protected virtual int GetOptDISPMainMoniDurationNx4(ref int[] propOptions)
		{
			propOptions = new int[] { 3, 5, 10 };
			return 0;
		}

		protected virtual int GetOptDIPSLiveMoniCamTitleDispNx4(ref int[] propOptions)
		{
			propOptions = m_optOnOff;
			return 0;
		}
		/// <summary>
		/// The list depends on the camera count, in four bands. Below 24 it has five values.
		/// Exactly 24 adds 9. From 25 through 32 it adds 9, then 8. Above 32 it keeps 8 but not 9.
		/// For example, 16 cameras gives {0,1,5,7,2} and 64 gives {0,1,5,7,2,8}.
		/// </summary>
		protected virtual int GetOptDISPLiveMoniModeNx4(ref int[] propOptions)
		{
			if (m_bCamMaxNumber < 24) 
			{
				// Entries are listed in this order, not sorted, so 2 comes after 7; the returned
				// array keeps this order.
				propOptions = new int[] { 0, 1, 5, 7, 2};
			} 
			else if (m_bCamMaxNumber == 24) 
			{
				propOptions = new int[] { 0, 1, 5, 7, 2, 9 };
			} 
			else if (m_bCamMaxNumber <= 32) 
			{
				propOptions = new int[] { 0, 1, 5, 7, 2, 9, 8 };
			} 
			else 
			{
                // Above 32 cameras, 9 is left out, so this list is one entry shorter than the 25
                // to 32 band.
                propOptions = new int[] { 0, 1, 5, 7, 2, 8 };
            }
			return 0;
		}

        protected virtual int GetOptDISPBrowserGroupDispNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// Eight group numbers starting at 1, not 0. Unlike its neighbours, its name has no GetOpt
        /// prefix, so overrides and calls must use this exact name.
        /// </summary>
        protected virtual int DISPBrowserGroupNoNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            return 0;
        }

        /// <summary>
        /// Builds every value from 0 up to the camera count, capped at 64. The upper bound is
        /// inclusive, so the list has count + 1 entries: 16 cameras gives 0..16 (17 values) and 128
        /// cameras gives 0..64 (65 values).
        /// </summary>
        protected virtual int GetOptDISPCommonAudioHoldNx4(ref int[] propOptions)
		{
            ArrayList optList = new ArrayList();

            int end;
            int start = 0;
            // Any count above 63 uses 64 as the end, so a count of exactly 64 ends at the same
            // value either way.
            if (m_bCamMaxNumber > 63)
            {
                end = 64;
                start = 0;
            }
            else
            {
                // With a camera count of zero the loop still runs once, so the result is {0}.
                end = m_bCamMaxNumber;
                start = 0;
            }
            for (int i = start; i <= end; i++)
            {
                optList.Add(i);
            }

            // ToArray(typeof(int)) unboxes the ArrayList into a typed int[]; this works because
            // every element added is an int, and an element of any other type would make it throw
            // InvalidCastException.
            propOptions = (int[])optList.ToArray(typeof(int));
            return 0;
        }

        protected virtual int GetOptDISPCommonNtscPalNx4(ref int[] propOptions)
		{
			// Two values, 0 and 1, given as a literal rather than the shared on/off array, so
			// callers get a fresh array each time.
			propOptions = new int[] { 0, 1 };
			return 0;
		}

        protected virtual int GetOptNWNwBaseInterNetModeNx4(ref int[] propOptions)
        {
            // Three values, 0 through 2, as a new array on each call.
            propOptions = new int[] { 0, 1, 2 };
            return 0;
        }

        protected virtual int GetOptNWNwBaseIpSetAccTimeNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 1 };
            return 0;
        }

        protected virtual int GetOptNWNwBaseIpAdrLineSpeedNx4(ref int[] propOptions)
        {
            // Five values with 1 and 2 not offered.
            propOptions = new int[] { 0, 3, 4, 5, 6 };
            return 0;
        }
		protected virtual int GetOptNWNwBaseIpAdr6UseNx4(ref int[] propOptions)
		{
			propOptions = m_optOnOff;
			return 0;
		}
        protected virtual int GetOptNWNwDNSv6ModeNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 1 };
            return 0;
        }
        protected virtual int GetOptNWNwDdnsModeNx4(ref int[] propOptions)
        {
            // Three values with 1 not offered.
            propOptions = new int[] { 0, 2, 3 };
            return 0;
        }
        protected virtual int GetOptNWNwMailSslNx4(ref int[] propOptions)
        {
            // Three values, 0 through 2, as a new array on each call.
            propOptions = new int[] { 0, 1, 2 };
            return 0;
        }
        protected virtual int GetOptNWNwPortForwardingModeNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        protected virtual int GetOptNWNwSecurityPcSslNx4(ref int[] propOptions)
        {
            // Like the other literal pairs, a new {0, 1} array on each call rather than the shared
            // on/off array.
            propOptions = new int[] { 0, 1 };
            return 0;
        }

        protected virtual int GetOptUSRUsrBaseNWHostNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        /// <summary>
        /// Builds the start choices from the camera count: first every camera number 1..N, then a
        /// set of higher codes added in the order written. Only counts 4, 9, 12, 16, 24, 32, 64 and
        /// 96 have their own cases. Checked case by case, the result matches
        /// GetOptUSRAddUserStartMoniNx4 for every count.
        /// </summary>
        protected virtual int GetOptUSRAddAdminStartMoniNx4(ref int[] propOptions)
        {
            ArrayList optList = new ArrayList();
            switch (m_bCamMaxNumber)
            {
                // With 4 cameras: 1..4, then ten codes, 14 entries in all. The output keeps
                // insertion order, so 190 comes before 184 and 191 comes before 188.
                case 4:
                    for (int i = 1; i <= 4; i++)
                    {
                        optList.Add(i);
                    }
                    optList.Add(129);
                    optList.Add(161);
                    optList.Add(176);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                // Nine cameras adds 130 and 131 to the four-camera codes: 9 numbers plus 12 codes,
                // 21 entries.
                case 9:
                    for (int index = 1; index <= 9; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(161);
                    optList.Add(176);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                // Twelve cameras also adds 162: 12 numbers plus 13 codes, 25 entries.
                case 12:
                    for (int index = 1; index <= 12; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(161);
                    optList.Add(162);
                    optList.Add(176);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                // Sixteen cameras: 129..132, 161, 162, 176 and the seven-code tail, so 16 + 14 =
                // 30 entries.
                case 16:
                    for (int index = 1; index <= 16; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(161);
                    optList.Add(162);
                    optList.Add(176);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                // Twenty-four cameras: 129..134, 161..163, 176, 177 and the tail, so 24 + 18 = 42
                // entries.
                case 24:
                    for (int index = 1; index <= 24; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(133);
                    optList.Add(134);
                    optList.Add(161);
                    optList.Add(162);
                    optList.Add(163);
                    optList.Add(176);
                    optList.Add(177);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                // Thirty-two cameras: 129..136, 161..164, 176, 177 and the tail, so 32 + 21 = 53
                // entries.
                case 32:
                    for (int index = 1; index <= 32; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(133);
                    optList.Add(134);
                    optList.Add(135);
                    optList.Add(136);
                    optList.Add(161);
                    optList.Add(162);
                    optList.Add(163);
                    optList.Add(164);
                    optList.Add(176);
                    optList.Add(177);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                // From 64 cameras on, the codes are added with range loops and the tail changes:
                // 191 is no longer added, and 189 follows 188. Total 64 + 16 + 7 + 4 + 7 = 98
                // entries.
                case 64:
                    for (int index = 1; index <= 64; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 144; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 161; index <= 167; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 176; index <= 179; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(188);
                    optList.Add(189);
                    break;
                // Ninety-six cameras widens the 129 range to 152: 96 + 24 + 7 + 4 + 7 = 138
                // entries.
                case 96:
                    for (int index = 1; index <= 96; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 152; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 161; index <= 167; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 176; index <= 179; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(188);
                    optList.Add(189);
                    break;
                // Any camera count without its own case ends up here.
                default:
                    // Unlisted counts of 32 or less, such as 8, leave the list empty, so the
                    // method returns a zero-length array, not null.
                    if (m_bCamMaxNumber <= 32)
                    {
                        break;
                    }
                    // Larger unlisted counts always get camera numbers 1..128 and codes 129..160,
                    // whatever the real count: 100 cameras would still list 128 numbers, 178
                    // entries in all.
                    for (int index = 1; index <= 128; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 160; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 161; index <= 167; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 176; index <= 179; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(188);
                    optList.Add(189);
                    break;
            }
            propOptions = (int[])optList.ToArray(typeof(int));
            return 0;
        }

        /// <summary>
        /// Produces the same list as the admin variant for every camera count, including the empty
        /// array for unlisted counts up to 32; the two stay equal only if a change to one is made
        /// to the other.
        /// </summary>
        protected virtual int GetOptUSRAddUserStartMoniNx4(ref int[] propOptions)
        {
            ArrayList optList = new ArrayList();
            switch (m_bCamMaxNumber)
            {
                // With 4 cameras: 14 entries, ending 187, 191, 188, the same as the admin variant.
                case 4:
                    for (int i = 1; i <= 4; i++)
                    {
                        optList.Add(i);
                    }
                    optList.Add(129);
                    optList.Add(161);
                    optList.Add(176);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                case 9:
                    for (int index = 1; index <= 9; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(161);
                    optList.Add(176);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                case 12:
                    for (int index = 1; index <= 12; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(161);
                    optList.Add(162);
                    optList.Add(176);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                case 16:
                    for (int index = 1; index <= 16; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(161);
                    optList.Add(162);
                    optList.Add(176);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                case 24:
                    for (int index = 1; index <= 24; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(133);
                    optList.Add(134);
                    optList.Add(161);
                    optList.Add(162);
                    optList.Add(163);
                    optList.Add(176);
                    optList.Add(177);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                case 32:
                    for (int index = 1; index <= 32; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(133);
                    optList.Add(134);
                    optList.Add(135);
                    optList.Add(136);
                    optList.Add(161);
                    optList.Add(162);
                    optList.Add(163);
                    optList.Add(164);
                    optList.Add(176);
                    optList.Add(177);
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(191);
                    optList.Add(188);
                    break;
                // As in the admin variant, 191 drops out from 64 cameras on and 189 is appended
                // last.
                case 64:
                    for (int index = 1; index <= 64; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 144; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 161; index <= 167; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 176; index <= 179; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(188);
                    optList.Add(189);
                    break;
                case 96:
                    for (int index = 1; index <= 96; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 152; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 161; index <= 167; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 176; index <= 179; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(188);
                    optList.Add(189);
                    break;
                // Same default rule as the admin variant: unlisted counts up to 32 return an empty
                // array.
                default:
                    if (m_bCamMaxNumber <= 32)
                    {
                        break;
                    }
                    // Unlisted counts above 32 list 1..128 regardless of the real count.
                    for (int index = 1; index <= 128; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 160; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 161; index <= 167; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 176; index <= 179; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(190);
                    optList.Add(184);
                    optList.Add(185);
                    optList.Add(186);
                    optList.Add(187);
                    optList.Add(188);
                    optList.Add(189);
                    break;
            }
            propOptions = (int[])optList.ToArray(typeof(int));
            return 0;
        }
        protected virtual int GetOptUSRAddHostLevelNx4(ref int[] propOptions)
        {
            // Three levels, 0 through 2.
            propOptions = new int[] { 0, 1, 2 };
            return 0;
        }

        /// <summary>
        /// The host variant adds only the range from 129 upward, sized to the camera count, with
        /// none of the 161, 176 or 184..191 codes. For example, 16 cameras gives 1..16 then
        /// 129..132, 20 entries.
        /// </summary>
        protected virtual int GetOptUSRAddHostStartMoniNx4(ref int[] propOptions)
        {
            ArrayList optList = new ArrayList();
            switch (m_bCamMaxNumber)
            {
                case 4:
                    for (int i = 1; i <= 4; i++)
                    {
                        optList.Add(i);
                    }
                    optList.Add(129);
                    break;
                // Nine and twelve cameras both add 129..131, so their lists differ only in the
                // camera numbers.
                case 9:
                    for (int index = 1; index <= 9; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    break;
                case 12:
                    for (int index = 1; index <= 12; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    break;
                case 16:
                    for (int index = 1; index <= 16; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    break;
                case 24:
                    for (int index = 1; index <= 24; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(133);
                    optList.Add(134);
                    break;
                case 32:
                    for (int index = 1; index <= 32; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(133);
                    optList.Add(134);
                    optList.Add(135);
                    optList.Add(136);
                    break;
                // 64 cameras gives 1..64 plus 129..144, 80 entries.
                case 64:
                    for (int index = 1; index <= 64; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 144; index++)
                    {
                        optList.Add(index);
                    }
                    break;
                case 96:
                    for (int index = 1; index <= 96; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 152; index++)
                    {
                        optList.Add(index);
                    }
                    break;
                // Unlike the admin and user variants, there is no 32-or-less guard here: any
                // unlisted count, such as 8, gets 1..128 and 129..160, which join into one
                // unbroken run of 160 values.
                default:
                    for (int index = 1; index <= 128; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 160; index++)
                    {
                        optList.Add(index);
                    }
                    break;
            }
            propOptions = (int[])optList.ToArray(typeof(int));
            return 0;
        }

        /// <summary>
        /// Produces the same list as GetOptUSRAddHostStartMoniNx4 for every camera count, including
        /// the default; the two must be changed together to stay equal.
        /// </summary>
        protected virtual int GetOptUSRAddHostStartMoniEditNx4(ref int[] propOptions)
        {
            ArrayList optList = new ArrayList();
            switch (m_bCamMaxNumber)
            {
                case 4:
                    for (int i = 1; i <= 4; i++)
                    {
                        optList.Add(i);
                    }
                    optList.Add(129);
                    break;
                case 9:
                    for (int index = 1; index <= 9; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    break;
                case 12:
                    for (int index = 1; index <= 12; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    break;
                case 16:
                    for (int index = 1; index <= 16; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    break;
                case 24:
                    for (int index = 1; index <= 24; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(133);
                    optList.Add(134);
                    break;
                case 32:
                    for (int index = 1; index <= 32; index++)
                    {
                        optList.Add(index);
                    }
                    optList.Add(129);
                    optList.Add(130);
                    optList.Add(131);
                    optList.Add(132);
                    optList.Add(133);
                    optList.Add(134);
                    optList.Add(135);
                    optList.Add(136);
                    break;
                case 64:
                    for (int index = 1; index <= 64; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 144; index++)
                    {
                        optList.Add(index);
                    }
                    break;
                case 96:
                    for (int index = 1; index <= 96; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 152; index++)
                    {
                        optList.Add(index);
                    }
                    break;
                // Any unlisted count, large or small, gets the full 160-entry run, as in the host
                // method above.
                default:
                    for (int index = 1; index <= 128; index++)
                    {
                        optList.Add(index);
                    }
                    for (int index = 129; index <= 160; index++)
                    {
                        optList.Add(index);
                    }
                    break;
            }
            propOptions = (int[])optList.ToArray(typeof(int));
            return 0;
        }


		protected virtual int GetOptMAINTHDDAutoDelNx4(ref int[] propOptions)
		{
			// Twenty consecutive values, 0 through 19.
			propOptions = new int[] { 0, 1, 2, 3, 4, 5, 6, 7,
									  8, 9, 10, 11, 12, 13, 14, 15,
									  16, 17, 18, 19 };
			return 0;
		}
		protected virtual int GetOptMAINTSafeTermTimeNx4(ref int[] propOptions)
		{
			// Eight consecutive values, 0 through 7.
			propOptions = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
			return 0;
		}
		protected virtual int GetOptMAINTHddPowerSaveNx4(ref int[] propOptions)
		{
			// Returns the shared m_optOnOff reference, like the other on/off methods.
			propOptions = m_optOnOff;
			return 0;
		}

		#endregion

		#region Text proterty check methods

		protected virtual int GetTxtPropCamNetUserNx4(ref TextProperty properties)
		{
			// A new TextProperty is built on every call. In this C# literal, \\ is one backslash
			// and \" is one double quote, so the last argument holds one backslash, one double
			// quote and a final ampersand among the punctuation.
			properties = new TextProperty(0, 32, false, true, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~\"&");
			return 0;
		}
		protected virtual int GetTxtPropCamNetPasswordNx4(ref TextProperty properties)
		{
			// Same character string as the user method above, but the third and fourth flags are
			// swapped to true, false.
			properties = new TextProperty(0, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~\"&");
			return 0;
		}
		protected virtual int GetTxtPropCamSetSecurityCommonPasswordNx4(ref TextProperty properties)
		{
			// Its character string ends at the tilde, without the double quote and ampersand that
			// the two camera network methods above include.
			properties = new TextProperty(0, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
			return 0;
		}

		protected virtual int GetTxtPropDISPMainMoniCamTitleCamDispTitleNx4(ref TextProperty properties)
		{
			// The character string includes a double quote, an ampersand and, as its last
			// character, a space; the sixth argument is -1 here, where most other methods pass 2
			// or 3.
			properties = new TextProperty(0, 16, false, true, true, -1, "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~ ");
			return 0;
		}

        protected virtual int GetTxtPropDISPBrowserGroupDispTitleNx4(ref TextProperty properties)
        {
            // Same arguments as the camera title method, so both accept the same characters.
            properties = new TextProperty(0, 16, false, true, true, -1, "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~ ");
            return 0;
        }
        protected virtual int GetTxtPropNWNwMailSmtpSvrAdrNx4(ref TextProperty properties)
        {
            // The character string has only hyphen, dot and colon; the same arguments are used by
            // the POP, peer address and both NTP methods below.
            properties = new TextProperty(0, 255, false, true, true, 3, "-.:");
            return 0;
        }

        protected virtual int GetTxtPropNWNwMailPopSvrAdrNx4(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "-.:");
            return 0;
        }
        protected virtual int GetTxtNWNwPanpToPanpAdrPanpAdrNx4(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "-.:");
            return 0;
        }
        protected virtual int GetTxtPropNWNwNtpSvrAdrNx4(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "-.:");
            return 0;
        }
        protected virtual int GetTxtPropNWNwNtpSvrAdr2Nx4(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "-.:");
            return 0;
        }

        protected virtual int GetTxtPropUSRAddAdminUserNameNx4(ref TextProperty properties)
        {
            // Compared with the password methods, this character string leaves out colon,
            // semicolon and backslash, and the first argument is 1 rather than 8.
            properties = new TextProperty(1, 32, false, false, true, 3, "!#$%'()*+,-./<=>?@[]^_`{|}~");
            return 0;
        }
        protected virtual int GetTxtPropUSRAddAdminPasswordNx4(ref TextProperty properties)
        {
            // The first argument is 8 here, against 1 for user names and 0 for the camera
            // passwords.
            properties = new TextProperty(8, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        protected virtual int GetTxtPropUSRAddUserUserNameNx4(ref TextProperty properties)
        {
            // Same arguments as the admin user-name method.
            properties = new TextProperty(1, 32, false, false, true, 3, "!#$%'()*+,-./<=>?@[]^_`{|}~");
            return 0;
        }

        protected virtual int GetTxtPropUSRAddUserPasswordNx4(ref TextProperty properties)
        {
            // Same arguments as the admin password method.
            properties = new TextProperty(8, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }

        protected virtual int GetTxtPropUSRAddHostHostAdrNx4(ref TextProperty properties)
        {
            // Only asterisk and dot are in the character string; the second argument is 15 and the
            // sixth is 2.
            properties = new TextProperty(1, 15, false, true, true, 2, "*.");
            return 0;
        }
        protected virtual int GetTxtPropNWNwSecurityPcSslPortNx4(ref TextProperty properties)
        {
            // Uses the other TextProperty overload: four numbers (1, 5, 1, 65535), three flags and
            // 2, with no character string.
            properties = new TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        protected virtual int GetTxtPropNWCamSetSecuritySslPortNx4(ref TextProperty properties)
        {
            // Same arguments as the PC SSL port method.
            properties = new TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }

        protected virtual int GetTxtPropNWCamSetSecurityCommonPasswordNx4(ref TextProperty properties)
        {
            // Same character string as GetTxtPropCamSetSecurityCommonPasswordNx4, but the second
            // argument is 16 instead of 32.
            properties = new TextProperty(0, 16, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
		#endregion

		#region Value check methods

		/// <summary>
		/// Builds a list of port numbers and hands it, with the entered value, to ChkPortNum under
		/// id 565. The list holds 27 fixed ports, three read from other settings and one per
		/// camera, so 16 cameras give 27 + 3 + 16 = 46 entries; duplicates are kept.
		/// </summary>
		protected virtual int ChkValRECEvtEvntCommSiteAlmPortNx4(string value)
		{
			// Port list with protected ones
			int[] protectedPorts = new int[] { 20, 21, 23, 25, 42, 53, 67, 68, 69, 79,
												80, 105, 110, 123, 161, 162, 443, 546, 547, 995,
												10001, 10002, 10003, 10004, 10005, 10006, 10007 };
			// add protected ports
			ArrayList portList = new ArrayList(protectedPorts);

			// Http Svr Port
			int nValue = 0;
			// nValue is one variable reused for every read, so each Add stores whatever the
			// GetValue call just before it left there.
			GetValue(591, ref nValue);
			portList.Add(nValue);

			// Bac Port
			GetValue(590, ref nValue);
			portList.Add(nValue);

			// FTP Port
			GetValue(973, ref nValue);
			portList.Add(nValue);

			
			// RTP1-4 Port For Camera
			for (int i = 0; i < m_bCamMaxNumber; i++)
			{
				// Reads setting 971 at camera index 0 through m_bCamMaxNumber - 1, adding one port
				// per camera; with zero cameras nothing is added.
				GetValue(971, i, ref nValue);
				portList.Add(nValue);
			}

			// Copies into a typed array, unboxing each element with an explicit (int) cast,
			// because ChkPortNum is given an int[].
			int[] ngPorts = new int[portList.Count];
			for(int i = 0; i < portList.Count; ++i)
			{
				ngPorts[i] = (int)portList[i];
			}

			// Returns whatever ChkPortNum returns, unchanged.
			return ChkPortNum(565, ngPorts, value);
		}
        protected virtual int ChkValNWCamSetSecurityCommonPasswordNx4(string value)
        {
            // Any code from ChkStrings other than RC_ERR_OK is returned unchanged.
            int ret = ChkStrings(920, value); //('&' & DQT は登録不可)
            if ((int)ErrAcCommon.RC_ERR_OK != ret)
            {
                return ret;
            }
            // On success this returns the literal 0 rather than the RC_ERR_OK value.
            return 0;
        }

        /// <summary>
        /// Checks the value against nine allowed rates, returning 0 on a match and 51 otherwise.
        /// For example, 1500 matches the fifth entry and gives 0, while 2000 matches nothing and
        /// gives 51.
        /// </summary>
        protected virtual int ChkValRECEvtSchAdvRecCamEveRateNx4(int value)
        {
            int ret;
            int[] arrayValue = { 100, 300, 500, 1000, 1500, 2500, 3000, 5000, 6000 };
            // 51 is the default result, so the loop only needs to clear it on a match.
            ret = 51;
            for (int index = 0; index < arrayValue.Length; index++)
            {
                if (value == arrayValue[index])
                {
                    ret = 0;
                    // Stops at the first match; the list has no duplicates, so the result is the
                    // same either way.
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Uses the same nine rates and the same 0 or 51 result as the event-rate check; its name
        /// starts with Chk rather than ChkVal, so callers must use this exact name.
        /// </summary>
        protected virtual int ChkRECEvtSchAdvRecCamEmgRateNx4(int value)
        {
            int ret;
            int[] arrayValue = { 100, 300, 500, 1000, 1500, 2500, 3000, 5000, 6000 };

            ret = 51;
            for (int index = 0; index < arrayValue.Length; index++)
            {
                if (value == arrayValue[index])
                {
                    ret = 0;
                    break;
                }
            }
            return ret;
        }
        #endregion   
    }
}
