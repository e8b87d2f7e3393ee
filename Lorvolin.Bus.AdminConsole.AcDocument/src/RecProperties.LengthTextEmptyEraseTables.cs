/*
 * Builds four lookup tables, each a non-generic Hashtable that maps an integer code to a delegate
 * wrapping one handler method: one table for lengths, one for text, one for empty checks and one
 * for erasing. Each Create method assigns a fresh Hashtable to its field, so it must run before
 * that field is read, and calling it again throws away the previous table and anything added to
 * it. The empty-check and erase tables use the same sixteen keys, and every one of those keys also
 * appears in the length table.
 */
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        /// <summary>
        /// Being virtual, a derived class can override this to supply a different set of codes or
        /// handlers, or call the base version and then add entries to m_fGetLength. Keys must stay
        /// unique: Hashtable.Add throws ArgumentException on a key that is already present, so a
        /// duplicate line here fails the whole build rather than overwriting the earlier entry.
        /// </summary>
        protected virtual void CreateGetLengthTable()
        {
            // A new table is created on each call instead of clearing the old one, so any code
            // still holding a reference to the previous Hashtable keeps seeing the old entries.
            m_fGetLength = new Hashtable();
            // Keys are boxed Int32 values, so a lookup must also use an int: a long or short with
            // the same number does not compare equal to a boxed Int32 and finds nothing. The
            // Hashtable indexer returns null for a missing key instead of throwing.
            m_fGetLength.Add( 40, new GetArrayLen(GetLenSysDateSummerTimeTbl));
            m_fGetLength.Add( 41, new GetArrayLen(GetLenSysDateSummerTimeTblDisp));
            m_fGetLength.Add( 59, new GetArrayLen(GetLenEmeCamRecTbl));
            m_fGetLength.Add( 70, new GetArrayLen(GetLenEveTermTrmTbl));
            m_fGetLength.Add( 81, new GetArrayLen(GetLenEveSiteCamTbl));
            m_fGetLength.Add(107, new GetArrayLen(GetLenEveCmdCamTbl));
            m_fGetLength.Add(125, new GetArrayLen(GetLenSchTimeDateTbl));
            m_fGetLength.Add(126, new GetArrayLen(GetLenSchTimeDateTblDisp));
            m_fGetLength.Add(127, new GetArrayLen(GetLenSchTimePeriodTbl));
            m_fGetLength.Add(128, new GetArrayLen(GetLenSchTimePeriodTblDisp));
            m_fGetLength.Add(146, new GetArrayLen(GetLenSchProgramTbl));
            m_fGetLength.Add(147, new GetArrayLen(GetLenSchProgramTblDisp));
            m_fGetLength.Add(148, new GetArrayLen(GetLenSchCamTbl));
            m_fGetLength.Add(153, new GetArrayLen(GetLenSchSpecialTbl));
            m_fGetLength.Add(201, new GetArrayLen(GetLenCamNetworkTbl));
            m_fGetLength.Add(203, new GetArrayLen(GetLenCamGroupTbl));
            m_fGetLength.Add(204, new GetArrayLen(GetLenCamGroupTblDisp));
            m_fGetLength.Add(210, new GetArrayLen(GetLenCamStep1seqTbl));
            m_fGetLength.Add(213, new GetArrayLen(GetLenCamStep4seqTbl));
            m_fGetLength.Add(229, new GetArrayLen(GetLenSrvFtpIntCamTbl));
            m_fGetLength.Add(244, new GetArrayLen(GetLenSrvMailToAdrTbl));
            m_fGetLength.Add(283, new GetArrayLen(GetLenNetPortFwCamTbl));
            m_fGetLength.Add(310, new GetArrayLen(GetLenNetPanpAddressTbl));
            m_fGetLength.Add(347, new GetArrayLen(GetLenUsrAdminTbl));
            m_fGetLength.Add(348, new GetArrayLen(GetLenUsrAdminCamTbl));
            m_fGetLength.Add(360, new GetArrayLen(GetLenUsrUserTbl));
            m_fGetLength.Add(361, new GetArrayLen(GetLenUsrUserCamTbl));
            m_fGetLength.Add(372, new GetArrayLen(GetLenUsrHostTbl));
            m_fGetLength.Add(373, new GetArrayLen(GetLenUsrHostCamTbl));
            m_fGetLength.Add(394, new GetArrayLen(GetLenUsrLevelTbl));
            // The four codes 408 to 411 all share the single handler GetLenSRootTbl, so that
            // handler gets the same delegate target whichever of these four keys was looked up.
            m_fGetLength.Add(408, new GetArrayLen(GetLenSRootTbl));
            m_fGetLength.Add(409, new GetArrayLen(GetLenSRootTbl));
            m_fGetLength.Add(410, new GetArrayLen(GetLenSRootTbl));
            m_fGetLength.Add(411, new GetArrayLen(GetLenSRootTbl));
        }

        /// <summary>
        /// Fills m_fGetTxtProp with one GetTextProp delegate per code. Several codes here sit next
        /// to codes in the length table, for example 309 here and 310 there, but the two tables are
        /// separate and a code found in one may be absent from the other. The same uniqueness rule
        /// applies, because a repeated key makes Add throw.
        /// </summary>
        protected virtual void CreateGetTextPropTable()
        {
            // Entries are added in ascending key order only for readability. Hashtable does not
            // keep insertion order, so enumerating it yields the keys in an unspecified order.
            m_fGetTxtProp = new Hashtable();
            m_fGetTxtProp.Add( 11, new GetTextProp(GetTxtPropSysBasLockPass));
            m_fGetTxtProp.Add( 67, new GetTextProp(GetTxtPropEveTermTrmPreset));
            m_fGetTxtProp.Add( 68, new GetTextProp(GetTxtPropEveTermTrmPresetDisp));
            m_fGetTxtProp.Add( 75, new GetTextProp(GetTxtPropEveSiteAlmPort));
            m_fGetTxtProp.Add( 78, new GetTextProp(GetTxtPropEveSiteCamPreset));
            m_fGetTxtProp.Add( 79, new GetTextProp(GetTxtPropEveSiteCamPresetDisp));
            m_fGetTxtProp.Add(104, new GetTextProp(GetTxtPropEveCmdCamPreset));
            m_fGetTxtProp.Add(105, new GetTextProp(GetTxtPropEveCmdCamPresetDisp));
            m_fGetTxtProp.Add(194, new GetTextProp(GetTxtPropCamNetAddress));
            m_fGetTxtProp.Add(195, new GetTextProp(GetTxtPropCamNetPort));
            m_fGetTxtProp.Add(197, new GetTextProp(GetTxtPropCamNetTitle));
            m_fGetTxtProp.Add(198, new GetTextProp(GetTxtPropCamNetUser));
            m_fGetTxtProp.Add(199, new GetTextProp(GetTxtPropCamNetPassword));
            m_fGetTxtProp.Add(202, new GetTextProp(GetTxtPropCamGroupTitle));
            m_fGetTxtProp.Add(207, new GetTextProp(GetTxtPropCamStepPreset1seq));
            m_fGetTxtProp.Add(208, new GetTextProp(GetTxtPropCamStepPresetDis1seq));
            m_fGetTxtProp.Add(215, new GetTextProp(GetTxtPropSrvNtpServerAddress));
            m_fGetTxtProp.Add(220, new GetTextProp(GetTxtPropSrvFtpServerAddress));
            m_fGetTxtProp.Add(221, new GetTextProp(GetTxtPropSrvFtpUserName));
            m_fGetTxtProp.Add(222, new GetTextProp(GetTxtPropSrvFtpPassword));
            m_fGetTxtProp.Add(224, new GetTextProp(GetTxtPropSrvFtpIntSrvDir));
            m_fGetTxtProp.Add(226, new GetTextProp(GetTxtPropSrvFtpIntervalNum));
            m_fGetTxtProp.Add(230, new GetTextProp(GetTxtPropSrvFtpAlmSrvDir));
            m_fGetTxtProp.Add(235, new GetTextProp(GetTxtPropSrvMailSmtpPortNum));
            m_fGetTxtProp.Add(236, new GetTextProp(GetTxtPropSrvMailSmtpSrvAdr));
            m_fGetTxtProp.Add(237, new GetTextProp(GetTxtPropSrvMailPopSrvAdr));
            m_fGetTxtProp.Add(239, new GetTextProp(GetTxtPropSrvMailAuthUserName));
            m_fGetTxtProp.Add(240, new GetTextProp(GetTxtPropSrvMailAuthPassword));
            m_fGetTxtProp.Add(241, new GetTextProp(GetTxtPropSrvMailToAddress));
            m_fGetTxtProp.Add(245, new GetTextProp(GetTxtPropSrvMailFromAddress));
            m_fGetTxtProp.Add(248, new GetTextProp(GetTxtPropSrvProxySrvAddress));
            m_fGetTxtProp.Add(249, new GetTextProp(GetTxtPropSrvProxyPort));
            m_fGetTxtProp.Add(250, new GetTextProp(GetTxtPropSrvProxyExceptAdr));
            m_fGetTxtProp.Add(254, new GetTextProp(GetTxtPropNetHttpProt));
            m_fGetTxtProp.Add(255, new GetTextProp(GetTxtPropNetFtpProt));
            m_fGetTxtProp.Add(257, new GetTextProp(GetTxtPropNetIpv4CamIpAdr));
            m_fGetTxtProp.Add(258, new GetTextProp(GetTxtPropNetIpv4CamMask));
            m_fGetTxtProp.Add(259, new GetTextProp(GetTxtPropNetIpv4CamGateway));
            m_fGetTxtProp.Add(261, new GetTextProp(GetTxtPropNetIpv4PcIpAdr));
            m_fGetTxtProp.Add(262, new GetTextProp(GetTxtPropNetIpv4PcMask));
            m_fGetTxtProp.Add(263, new GetTextProp(GetTxtPropNetIpv4PcGateway));
            m_fGetTxtProp.Add(265, new GetTextProp(GetTxtPropNetIpv4NetIpAdr));
            m_fGetTxtProp.Add(266, new GetTextProp(GetTxtPropNetIpv4NetMask));
            m_fGetTxtProp.Add(267, new GetTextProp(GetTxtPropNetIpv4NetGateway));
            m_fGetTxtProp.Add(269, new GetTextProp(GetTxtPropNetIpv4MntIpAdr));
            m_fGetTxtProp.Add(270, new GetTextProp(GetTxtPropNetIpv4MntMask));
            m_fGetTxtProp.Add(271, new GetTextProp(GetTxtPropNetIpv4MntGateway));
            m_fGetTxtProp.Add(277, new GetTextProp(GetTxtPropNetDnsPrimary));
            m_fGetTxtProp.Add(278, new GetTextProp(GetTxtPropNetDnsSecondary));
            m_fGetTxtProp.Add(279, new GetTextProp(GetTxtPropNetDnsDomainName));
            m_fGetTxtProp.Add(282, new GetTextProp(GetTxtPropNetPortNumCam));
            m_fGetTxtProp.Add(285, new GetTextProp(GetTxtPropNetIpv6CamIpAdr));
            m_fGetTxtProp.Add(286, new GetTextProp(GetTxtPropNetIpv6CamPrefix));
            m_fGetTxtProp.Add(287, new GetTextProp(GetTxtPropNetIpv6CamGateway));
            m_fGetTxtProp.Add(289, new GetTextProp(GetTxtPropNetIpv6PcIpAdr));
            m_fGetTxtProp.Add(290, new GetTextProp(GetTxtPropNetIpv6PcPrefix));
            m_fGetTxtProp.Add(291, new GetTextProp(GetTxtPropNetIpv6PcGateway));
            m_fGetTxtProp.Add(293, new GetTextProp(GetTxtPropNetIpv6MntIpAdr));
            m_fGetTxtProp.Add(294, new GetTextProp(GetTxtPropNetIpv6MntPrefix));
            m_fGetTxtProp.Add(295, new GetTextProp(GetTxtPropNetIpv6MntGateway));
            m_fGetTxtProp.Add(299, new GetTextProp(GetTxtPropNetDdnsUserName));
            m_fGetTxtProp.Add(300, new GetTextProp(GetTxtPropNetDdnsPassword));
            m_fGetTxtProp.Add(302, new GetTextProp(GetTxtPropNetDdnsHostName));
            m_fGetTxtProp.Add(303, new GetTextProp(GetTxtPropNetSnmpCommunity));
            m_fGetTxtProp.Add(304, new GetTextProp(GetTxtPropNetSnmpContact));
            m_fGetTxtProp.Add(305, new GetTextProp(GetTxtPropNetSnmpSystemName));
            m_fGetTxtProp.Add(306, new GetTextProp(GetTxtPropNetSnmpLocation));
            m_fGetTxtProp.Add(307, new GetTextProp(GetTxtPropNetPanpPort));
            m_fGetTxtProp.Add(309, new GetTextProp(GetTxtPropNetPanpAddress));
            m_fGetTxtProp.Add(339, new GetTextProp(GetTxtPropUsrAdminName));
            m_fGetTxtProp.Add(340, new GetTextProp(GetTxtPropUsrAdminPassword));
            m_fGetTxtProp.Add(349, new GetTextProp(GetTxtPropUsrUserName));
            m_fGetTxtProp.Add(350, new GetTextProp(GetTxtPropUsrUserPassword));
            m_fGetTxtProp.Add(362, new GetTextProp(GetTxtPropUsrHostIpAdr));
            // Codes 362, 363 and 364 each get their own handler, so one underlying value can be
            // fetched through three separate text accessors.
            m_fGetTxtProp.Add(363, new GetTextProp(GetTxtPropUsrHostIpAdr1Oct));
            m_fGetTxtProp.Add(364, new GetTextProp(GetTxtPropUsrHostIpAdr4Oct));
            m_fGetTxtProp.Add(431, new GetTextProp(GetTxtPropNetDdnsUpdateHostName));
        }

        /// <summary>
        /// Fills m_fIsEmpty for sixteen codes. The values are not all of one delegate type, so a
        /// caller has to check the type of the stored object before it casts and invokes it.
        /// </summary>
        protected virtual void CreateIsEmptyTable()
        {
            // Since Hashtable stores values as object, nothing here forces one delegate type for
            // every entry, and a cast to the wrong delegate type fails only at run time.
            m_fIsEmpty = new Hashtable();
            m_fIsEmpty.Add( 41, new IsEmpty_Idx(IsEmptySysDateSummerTimeTblDisp));
            m_fIsEmpty.Add( 59, new IsEmpty_Idx(IsEmptyEmeCamRecTbl));
            m_fIsEmpty.Add( 70, new IsEmpty_Idx(IsEmptyEveTermTrmTbl));
            m_fIsEmpty.Add( 81, new IsEmpty_Idx(IsEmptyEveSiteCamTbl));
            m_fIsEmpty.Add(107, new IsEmpty_Idx(IsEmptyEveCmdCamTbl));
            // Codes 128 and 148 use IsEmpty_dIdx, while the other fourteen codes in this table use
            // IsEmpty_Idx. The erase table pairs the same two codes with Erase_dIdx in the same
            // way.
            m_fIsEmpty.Add(128, new IsEmpty_dIdx(IsEmptySchTimePeriodTblDisp));
            m_fIsEmpty.Add(148, new IsEmpty_dIdx(IsEmptySchCamTbl));
            m_fIsEmpty.Add(153, new IsEmpty_Idx(IsEmptySchSpecialTbl));
            m_fIsEmpty.Add(201, new IsEmpty_Idx(IsEmptyCamNetworkTbl));
            m_fIsEmpty.Add(210, new IsEmpty_Idx(IsEmptyCamStep1seqTbl));
            m_fIsEmpty.Add(213, new IsEmpty_Idx(IsEmptyCamStep4seqTbl));
            m_fIsEmpty.Add(244, new IsEmpty_Idx(IsEmptySrvMailToAdrTbl));
            m_fIsEmpty.Add(283, new IsEmpty_Idx(IsEmptyNetPortFwCamTbl));
            m_fIsEmpty.Add(310, new IsEmpty_Idx(IsEmptyNetPanpAddressTbl));
            m_fIsEmpty.Add(360, new IsEmpty_Idx(IsEmptyUsrUserTbl));
            m_fIsEmpty.Add(372, new IsEmpty_Idx(IsEmptyUsrHostTbl));
        }

        /// <summary>
        /// Fills m_fErase with the same sixteen codes as m_fIsEmpty and uses the same split of
        /// delegate types. When a code is added to or removed from one of these two tables, the
        /// matching change is needed in the other to keep them aligned.
        /// </summary>
        protected virtual void CreateEraseTable()
        {
            // As in the other Create methods, the field is replaced outright. If this runs after
            // CreateIsEmptyTable has been overridden to add codes, those extra codes have no erase
            // entry unless they are added here as well.
            m_fErase = new Hashtable();
            m_fErase.Add( 41, new Erase_Idx(EraseSysDateSummerTimeTblDisp));
            m_fErase.Add( 59, new Erase_Idx(EraseEmeCamRecTbl));
            m_fErase.Add( 70, new Erase_Idx(EraseEveTermTrmTbl));
            m_fErase.Add( 81, new Erase_Idx(EraseEveSiteCamTbl));
            m_fErase.Add(107, new Erase_Idx(EraseEveCmdCamTbl));
            // The dIdx variant stays paired with codes 128 and 148 here, the same as in the
            // empty-check table. If one table switches the delegate type for a code, the other
            // table still holds the old type for that code.
            m_fErase.Add(128, new Erase_dIdx(EraseSchTimePeriodTblDisp));
            m_fErase.Add(148, new Erase_dIdx(EraseSchCamTbl));
            m_fErase.Add(153, new Erase_Idx(EraseSchSpecialTbl));
            m_fErase.Add(201, new Erase_Idx(EraseCamNetworkTbl));
            m_fErase.Add(210, new Erase_Idx(EraseCamStep1seqTbl));
            m_fErase.Add(213, new Erase_Idx(EraseCamStep4seqTbl));
            m_fErase.Add(244, new Erase_Idx(EraseSrvMailToAdrTbl));
            m_fErase.Add(283, new Erase_Idx(EraseNetPortFwCamTbl));
            m_fErase.Add(310, new Erase_Idx(EraseNetPanpAddressTbl));
            m_fErase.Add(360, new Erase_Idx(EraseUsrUserTbl));
            // Code 372 ends both the empty-check and erase tables. Codes such as 40, 125 or 347
            // appear in the length table but have no empty or erase handler, so a lookup of them
            // in either table returns null.
            m_fErase.Add(372, new Erase_Idx(EraseUsrHostTbl));
        }
    }
}
