/*
 * Extends the Nx2 V10x property set with six more numeric properties, IDs 980 to 985, for
 * sub-stream frame rate and bit rate per codec plus two on/off display flags. Each Create*Table
 * override calls its base version first and then registers, per property ID, display strings, a
 * setter, a getter, an option list and a check routine, so these entries sit on top of the base
 * ones. The setters and getters only move values between an int and the typed fields below, and
 * the option lists give the allowed values, which match the keys of the string tables. IDs 844 and
 * 933 gain only strings and options here, and the option getter for 525 is replaced.
 */
using System;
using System.Collections;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;


namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class RecPropertiesNx2V11x : RecPropertiesNx2V10x
    {
        /// <summary>
        /// Backing store for IDs 980–985 in declaration order; each stays zero until its setter
        /// runs.
        /// </summary>
        protected UInt16 m_wFrameRate_H264;
        protected UInt16 m_wFrameRate_H265;
        protected UInt32 m_uiBandwidth_H264;
        protected UInt32 m_uiBandwidth_H265;
        protected byte m_bTimeSavePlay;
        protected byte m_bSpot2nd;


        public RecPropertiesNx2V11x(): base()
        {
        }

        protected override void CreateGetStringTable()
        {
            base.CreateGetStringTable();

            Hashtable tmpStrings;
            // This is a local Hashtable despite its field-style name. The one instance is
            // registered for both 980 and 981, so both codecs share these frame-rate labels and a
            // change to one entry shows in both.
            Hashtable m_tblStrFrmRate = new Hashtable();
            m_tblStrFrmRate.Add(100, m_wordCtrl.GetWord(6000090));
            m_tblStrFrmRate.Add(300, m_wordCtrl.GetWord(6000091));
            m_tblStrFrmRate.Add(500, m_wordCtrl.GetWord(6000092));
            m_tblStrFrmRate.Add(1000, m_wordCtrl.GetWord(6000093));

            m_tblStrings.Add(980, m_tblStrFrmRate);
            m_tblStrings.Add(981, m_tblStrFrmRate);

            tmpStrings = new Hashtable();
            // Keys are the same values the GetOptSubStreamBitRate*Nx4 methods offer, so each
            // selectable bit rate has a label; this one table is shared by 982 and 983.
            tmpStrings.Add(64, m_wordCtrl.GetWord(6000082));
            tmpStrings.Add(128, m_wordCtrl.GetWord(6000076));
            tmpStrings.Add(256, m_wordCtrl.GetWord(6000078));
            tmpStrings.Add(384, m_wordCtrl.GetWord(6000079));
            tmpStrings.Add(512, m_wordCtrl.GetWord(6000070));
            tmpStrings.Add(768, m_wordCtrl.GetWord(6000083));

            m_tblStrings.Add(982, tmpStrings);
            m_tblStrings.Add(983, tmpStrings);
            m_tblStrings.Add(984, m_tblStrOnOff);
            m_tblStrings.Add(985, m_tblStrOnOff);
            // 844 and 933 get on/off labels and option lists in this class but no setter, getter
            // or check routine here.
            m_tblStrings.Add(844, m_tblStrOnOff);
            m_tblStrings.Add(933, m_tblStrOnOff);
        }

        protected override void CreateSetValueTable()
        {
            base.CreateSetValueTable();

            m_fSetValue.Add(980, new SetValInt(SetValSubStreamFreamRateH264Nx4));
            m_fSetValue.Add(981, new SetValInt(SetValSubStreamFreamRateH265Nx4));
            m_fSetValue.Add(982, new SetValInt(SetValSubStreamBitRateH264Nx4));
            m_fSetValue.Add(983, new SetValInt(SetValSubStreamBitRateH265Nx4));
            m_fSetValue.Add(984, new SetValInt(SetValDISPMainMoniTimeSavePlayNx4));
            m_fSetValue.Add(985, new SetValInt(SetValDISPCommonSpot2ndNx4));
        }

        protected override void CreateGetValueTable()
        {
            base.CreateGetValueTable();

            m_fGetValue.Add(980, new GetValInt(GetValSubStreamFreamRateH264Nx4));
            m_fGetValue.Add(981, new GetValInt(GetValSubStreamFreamRateH265Nx4));
            m_fGetValue.Add(982, new GetValInt(GetValSubStreamBitRateH264Nx4));
            m_fGetValue.Add(983, new GetValInt(GetValSubStreamBitRateH265Nx4));
            m_fGetValue.Add(984, new GetValInt(GetValDISPMainMoniTimeSavePlayNx4));
            m_fGetValue.Add(985, new GetValInt(GetValDISPCommonSpot2ndNx4));
        }


        protected override void CreateGetOptionTable()
        {
            base.CreateGetOptionTable();

            // Assigned through the indexer rather than Add, so any entry the base registered for
            // 525 is replaced by GetOptRECEvtSchAdvRecCamAudioNx2 instead of clashing on a
            // duplicate key.
            m_fGetOption[525] = new GetOptNone(GetOptRECEvtSchAdvRecCamAudioNx2);
            m_fGetOption.Add(980, new GetOptNone(GetOptSubStreamFreamRateH264Nx4));
            m_fGetOption.Add(981, new GetOptNone(GetOptSubStreamFreamRateH265Nx4));
            m_fGetOption.Add(982, new GetOptNone(GetOptSubStreamBitRateH264Nx4));
            m_fGetOption.Add(983, new GetOptNone(GetOptSubStreamBitRateH265Nx4));
            m_fGetOption.Add(984, new GetOptNone(GetOptDISPMainMoniTimeSavePlayNx4));
            m_fGetOption.Add(985, new GetOptNone(GetOptDISPCommonSpot2ndNx4));
            m_fGetOption.Add(844, new GetOptNone(GetOptFACEAlmAlmNoAlmInNv3));
            m_fGetOption.Add(933, new GetOptNone(GetOptRECEvtFaceAlmTokNoAlmInNx4));
        }

        protected override void CreateCheckValueTable()
        {
            base.CreateCheckValueTable();

            // All six new IDs share ChkValCommons as their check routine.
            m_fChkValue.Add(980, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(981, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(982, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(983, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(984, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(985, new ChkValIntEx(ChkValCommons));
        }

        /// <summary>
        /// Adds no text-property entries; the override only defers to the base.
        /// </summary>
        protected override void CreateGetTextPropTable()
        {
            base.CreateGetTextPropTable();
        }

        protected virtual int SetValSubStreamFreamRateH264Nx4(int value)
        {
            // There is no range check here and the cast is unchecked by default, so 70000 would
            // become 70000 − 65536 = 4464. The option list offers only 100–1000, and every setter
            // returns 0.
            m_wFrameRate_H264 = (UInt16)value;
            return 0;
        }

        protected virtual int SetValSubStreamFreamRateH265Nx4(int value)
        {
            m_wFrameRate_H265 = (UInt16)value;
            return 0;
        }

        protected virtual int SetValSubStreamBitRateH264Nx4(int value)
        {
            // A negative int such as -1 is stored as 4294967295, and the getter's (int) cast turns
            // it back into -1, so any int round-trips unchanged.
            m_uiBandwidth_H264 = (UInt32)value;
            return 0;
        }

        protected virtual int SetValSubStreamBitRateH265Nx4(int value)
        {
            m_uiBandwidth_H265 = (UInt32)value;
            return 0;
        }

        protected virtual int SetValDISPMainMoniTimeSavePlayNx4(int value)
        {
            // Only the low byte is kept, so 256 is stored as 0 and read back as 0.
            m_bTimeSavePlay = (byte)value;
            return 0;
        }
        protected virtual int SetValDISPCommonSpot2ndNx4(int value)
        {
            m_bSpot2nd = (byte)value;
            return 0;
        }

        protected virtual int GetValSubStreamFreamRateH264Nx4(ref int value)
        {
            // Widens the stored UInt16 to int; every getter here returns 0 and reports the value
            // through the ref parameter.
            value = m_wFrameRate_H264;
            return 0;
        }

        protected virtual int GetValSubStreamFreamRateH265Nx4(ref int value)
        {
            value = m_wFrameRate_H265;
            return 0;
        }

        protected virtual int GetValSubStreamBitRateH264Nx4(ref int value)
        {
            value = (int)m_uiBandwidth_H264;
            return 0;
        }

        protected virtual int GetValSubStreamBitRateH265Nx4(ref int value)
        {
            value = (int)m_uiBandwidth_H265;
            return 0;
        }

        protected virtual int GetValDISPMainMoniTimeSavePlayNx4(ref int value)
        {
            value = m_bTimeSavePlay;
            return 0;
        }

        protected virtual int GetValDISPCommonSpot2ndNx4(ref int value)
        {
            value = m_bSpot2nd;
            return 0;
        }

        protected virtual int GetOptRECEvtSchAdvRecCamAudioNx2(ref int[] propOptions)
        {
            // Four choices, 0 to 3, for ID 525 in place of the base list.
            propOptions = new int[] { 0, 1, 2, 3 };
            return 0;
        }

        protected virtual int GetOptSubStreamFreamRateH264Nx4(ref int[] propOptions)
        {
            // Frame-rate choices; these match the keys of the label table built in
            // CreateGetStringTable.
            propOptions = new int[] { 100, 300, 500, 1000 };
            return 0;
        }

        protected virtual int GetOptSubStreamFreamRateH265Nx4(ref int[] propOptions)
        {
            propOptions = new int[] { 100, 300, 500, 1000 };
            return 0;
        }

        protected virtual int GetOptSubStreamBitRateH264Nx4(ref int[] propOptions)
        {
            propOptions = new int[] { 64, 128, 256, 384, 512, 768 };
            return 0;
        }

        protected virtual int GetOptSubStreamBitRateH265Nx4(ref int[] propOptions)
        {
            propOptions = new int[] { 64, 128, 256, 384, 512, 768 };
            return 0;
        }

        protected virtual int GetOptDISPMainMoniTimeSavePlayNx4(ref int[] propOptions)
        {
            // A two-state choice that pairs with the on/off label table registered for this ID.
            propOptions = new int[] { 0, 1 };
            return 0;
        }
        protected virtual int GetOptDISPCommonSpot2ndNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 1 };
            return 0;
        }
        protected virtual int GetOptFACEAlmAlmNoAlmInNv3(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 1 };
            return 0;
        }
        protected virtual int GetOptRECEvtFaceAlmTokNoAlmInNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 1 };
            return 0;
        }
    }
}
