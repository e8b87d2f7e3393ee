/*
 * Fills the option tables for this record-properties class by first running the inherited setup,
 * then replacing or adding arrays of allowed integer values. Flat arrays list choices directly.
 * Each Hashtable maps an integer key (an index, a mode number, or a composite of mode and a low
 * value) to the int array of values permitted for it. Several keys share one array instance, so
 * changing an array's contents after setup changes it for every key holding it. Mode numbers tie
 * the tables together: m_tblRegCameras lists modes, m_tblRegCamComp gives each mode a set drawn
 * from 1, 2 and 8, and m_tblRateType3 is keyed by those mode and value pairs.
 */
using System.Collections;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
public partial class RecPropertiesV10 : RecPropertiesNd400
{
    protected override void CreateGetOptionTable()
    {
        // Base setup runs first so the assignments below override whatever it set for the same
        // fields; m_optOnOff, used in m_tblCamAudio, is read only after this call.
        base.CreateGetOptionTable();

        // 65 channel values, 0 through 64 inclusive.
        m_optCamChannel = new int[]
        {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 
            10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 
            20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 
            30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 
            40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 
            50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 
            60, 61, 62, 63, 64
        };

        m_optProgram = new int[]
        {
            0, 1, 2, 3, 4, 5, 6, 7
        };

        m_optPriority = new int[]
        {
            0, 1, 2, 3, 4, 5, 6, 7, 
            8, 9, 10, 11, 12, 13, 14, 15
        };

        // The ArrayList constructor copies the elements, so the additions and removal below leave
        // m_optCamChannel untouched; after the adds the list holds 0 through 81 (82 entries).
        ArrayList ar = new ArrayList(m_optCamChannel);
        ar.Add(65);
        ar.Add(66);
        ar.Add(67);
        ar.Add(68);
        ar.Add(69);
        ar.Add(70);
        ar.Add(71);
        ar.Add(72);
        ar.Add(73);
        ar.Add(74);
        ar.Add(75);
        ar.Add(76);
        ar.Add(77);
        ar.Add(78);
        ar.Add(79);
        ar.Add(80);
        ar.Add(81);
        // Remove takes an object, so it drops the first element equal to boxed 0, not whatever
        // sits at index 0; here both are the same, leaving 1 through 81 (81 values).
        ar.Remove(0);
        // Copied back into a plain int array, unboxing each element with the cast below.
        m_optStartMoni = new int[ar.Count];
        for (int i = 0; i < ar.Count; i++)
            m_optStartMoni[i] = (int)ar[i];

        // Single-value array reused below wherever only 0 is allowed.
        int[] optOnly = new int[]
        {
            0
        };

        // Keys 0 to 18 and 21 to 36; 19 and 20 have no entry, so the Hashtable indexer returns
        // null for them. Hashtable.Add throws ArgumentException on a duplicate key, so each key
        // may be added only once here.
        m_tblCamAudio = new Hashtable();
        m_tblCamAudio.Add(0, optOnly);
        m_tblCamAudio.Add(1, m_optOnOff);
        m_tblCamAudio.Add(2, m_optOnOff);
        m_tblCamAudio.Add(3, m_optOnOff);
        m_tblCamAudio.Add(4, m_optOnOff);
        m_tblCamAudio.Add(5, m_optOnOff);
        m_tblCamAudio.Add(6, m_optOnOff);
        m_tblCamAudio.Add(7, optOnly);
        m_tblCamAudio.Add(8, m_optOnOff);
        m_tblCamAudio.Add(9, m_optOnOff);
        m_tblCamAudio.Add(10, optOnly);
        m_tblCamAudio.Add(11, optOnly);
        m_tblCamAudio.Add(12, optOnly);
        m_tblCamAudio.Add(13, m_optOnOff);
        m_tblCamAudio.Add(14, optOnly);
        m_tblCamAudio.Add(15, optOnly);
        m_tblCamAudio.Add(16, optOnly);
        m_tblCamAudio.Add(17, m_optOnOff);
        m_tblCamAudio.Add(18, m_optOnOff);
        m_tblCamAudio.Add(21, optOnly);
        m_tblCamAudio.Add(22, optOnly);
        m_tblCamAudio.Add(23, optOnly);
        m_tblCamAudio.Add(24, optOnly);
        m_tblCamAudio.Add(25, optOnly);
        m_tblCamAudio.Add(26, optOnly);
        m_tblCamAudio.Add(27, optOnly);
        m_tblCamAudio.Add(28, optOnly);
        m_tblCamAudio.Add(29, optOnly);
        m_tblCamAudio.Add(30, optOnly);
        m_tblCamAudio.Add(31, optOnly);
        m_tblCamAudio.Add(32, optOnly);
        m_tblCamAudio.Add(33, optOnly);
        m_tblCamAudio.Add(34, optOnly);
        m_tblCamAudio.Add(35, optOnly);
        m_tblCamAudio.Add(36, optOnly);

        // optMbtRt is optMaxMbtRt plus a trailing 30000; these arrays become values in the rate
        // tables below.
        int[] optCmpCont2 = new int[]
        {
            0, 30000, 40000
        };
        int[] optMbtRt = new int[]
        {
            0, 100, 200, 300, 500, 1000, 1500, 30000
        };
        int[] optMaxMbtRt = new int[]
        {
            0, 100, 200, 300, 500, 1000, 1500
        };
        // m_tblRateTypeLive below uses the same keys and the very same array objects as this
        // table.
        m_tblRateType1 = new Hashtable();
        m_tblRateType1.Add(0, optOnly);
        m_tblRateType1.Add(1, optMbtRt);
        m_tblRateType1.Add(2, optCmpCont2);
        m_tblRateType1.Add(8, optMaxMbtRt);

        // optMbtRtComp is optMbtRtCompFix plus a trailing 30000; both add the finer steps 10, 20,
        // 30 and 50 that the type 1 arrays lack.
        int[] optMbtRtCompFix = new int[]
        {
            0, 10, 20, 30, 50, 100, 200,
            300, 500, 1000, 1500
        };
        int[] optMbtRtComp = new int[]
        {
            0, 10, 20, 30, 50, 100, 200,
            300, 500, 1000, 1500, 30000
        };
        m_tblRateType2 = new Hashtable();
        m_tblRateType2.Add(0, optOnly);
        m_tblRateType2.Add(1, optMbtRtComp);
        m_tblRateType2.Add(2, optCmpCont2);
        m_tblRateType2.Add(8, optMbtRtCompFix);

        int[] optCmpCont2Mode = new int[]
        {
            0, 10, 50, 100
        };
        // Keys put a mode number in the high 16 bits and a low value of 1, 2 or 8 in the low bits,
        // e.g. 65537 = (1 << 16) + 1 and 65538 = (1 << 16) + 2; modes 1 to 18 map low value 1 to
        // optCmpCont2Mode and 2 to optOnly, and plain keys 1, 2 and 8 have high word 0. Keys must
        // be looked up as int, since a boxed long of the same number does not match a boxed int.
        m_tblRateType3 = new Hashtable();
        m_tblRateType3.Add(1, optOnly);
        m_tblRateType3.Add(2, optOnly);
        m_tblRateType3.Add(8, optOnly);
        m_tblRateType3.Add(65537, optCmpCont2Mode);
        m_tblRateType3.Add(65538, optOnly);
        m_tblRateType3.Add(131073, optCmpCont2Mode);
        m_tblRateType3.Add(131074, optOnly);
        m_tblRateType3.Add(196609, optCmpCont2Mode);
        m_tblRateType3.Add(196610, optOnly);
        m_tblRateType3.Add(262145, optCmpCont2Mode);
        m_tblRateType3.Add(262146, optOnly);
        m_tblRateType3.Add(327681, optCmpCont2Mode);
        m_tblRateType3.Add(327682, optOnly);
        m_tblRateType3.Add(393217, optCmpCont2Mode);
        m_tblRateType3.Add(393218, optOnly);
        m_tblRateType3.Add(458753, optCmpCont2Mode);
        m_tblRateType3.Add(458754, optOnly);
        m_tblRateType3.Add(524289, optCmpCont2Mode);
        m_tblRateType3.Add(524290, optOnly);
        m_tblRateType3.Add(589825, optCmpCont2Mode);
        m_tblRateType3.Add(589826, optOnly);
        m_tblRateType3.Add(655361, optCmpCont2Mode);
        m_tblRateType3.Add(655362, optOnly);
        m_tblRateType3.Add(720897, optCmpCont2Mode);
        m_tblRateType3.Add(720898, optOnly);
        m_tblRateType3.Add(786433, optCmpCont2Mode);
        m_tblRateType3.Add(786434, optOnly);
        m_tblRateType3.Add(851969, optCmpCont2Mode);
        m_tblRateType3.Add(851970, optOnly);
        m_tblRateType3.Add(917505, optCmpCont2Mode);
        m_tblRateType3.Add(917506, optOnly);
        m_tblRateType3.Add(983041, optCmpCont2Mode);
        m_tblRateType3.Add(983042, optOnly);
        m_tblRateType3.Add(1048577, optCmpCont2Mode);
        m_tblRateType3.Add(1048578, optOnly);
        m_tblRateType3.Add(1114113, optCmpCont2Mode);
        m_tblRateType3.Add(1114114, optOnly);
        m_tblRateType3.Add(1179649, optCmpCont2Mode);
        m_tblRateType3.Add(1179650, optOnly);

        // Modes 21 to 25 carry the low values m_tblRegCamComp allows for them: 1376264 = (21 <<
        // 16) + 8, 1441793 = (22 << 16) + 1, and modes 23 to 25 each get both 8 and 1.
        m_tblRateType3.Add(1376264, optOnly);
        m_tblRateType3.Add(1441793, optOnly);

        m_tblRateType3.Add(1507336, optOnly);
        m_tblRateType3.Add(1507329, optOnly);

        m_tblRateType3.Add(1572872, optOnly);
        m_tblRateType3.Add(1572865, optOnly);

        m_tblRateType3.Add(1638408, optOnly);
        m_tblRateType3.Add(1638401, optOnly);

        // Modes 26 to 36, from 1703937 = (26 << 16) + 1 up to 2359297 = (36 << 16) + 1, have only
        // low value 1, each allowing just 0.
        m_tblRateType3.Add(1703937, optOnly);
        m_tblRateType3.Add(1769473, optOnly);
        m_tblRateType3.Add(1835009, optOnly);
        m_tblRateType3.Add(1900545, optOnly);
        m_tblRateType3.Add(1966081, optOnly);
        m_tblRateType3.Add(2031617, optOnly);
        m_tblRateType3.Add(2097153, optOnly);
        m_tblRateType3.Add(2162689, optOnly);
        m_tblRateType3.Add(2228225, optOnly);
        m_tblRateType3.Add(2293761, optOnly);
        m_tblRateType3.Add(2359297, optOnly);

        // Same contents as optMaxMbtRt but a separate array; m_tblRateType4 differs from
        // m_tblRateType1 only at key 1, where 30000 is absent.
        int[] optMbtRtCompFix30 = new int[]
        {
            0, 100, 200, 300, 500, 1000, 1500
        };
        m_tblRateType4 = new Hashtable();
        m_tblRateType4.Add(0, optOnly);
        m_tblRateType4.Add(1, optMbtRtCompFix30);
        m_tblRateType4.Add(2, optCmpCont2);
        m_tblRateType4.Add(8, optMaxMbtRt);


        m_tblRateTypeLive = new Hashtable();
        m_tblRateTypeLive.Add(0, optOnly);
        m_tblRateTypeLive.Add(1, optMbtRt);
        m_tblRateTypeLive.Add(2, optCmpCont2);
        m_tblRateTypeLive.Add(8, optMaxMbtRt);


        // Ordered lists of mode numbers, kept in the order written rather than sorted.
        // tblCamReg422 is tblCamRegMode without 22, and tblCamReg422SDI puts 35 and 36 ahead of
        // the SDI list's 30 to 34.
        int[] tblCamRegMode =  
        {
            0, 1, 17, 21, 22, 3, 2, 18, 23, 4,
            5, 24, 6, 9, 10, 11, 12, 13, 14, 15,
            16, 25, 7, 8, 26, 27, 28, 29
        };

        int[] tblCamRegSDI = 
        {
            0, 30, 31, 32, 33, 34
        };

        int[] tblCamReg422 = 
        {
            0, 1, 17, 21, 3, 2, 18, 23, 4, 5,
            24, 6, 9, 10, 11, 12, 13, 14, 15, 16,
            25, 7, 8, 26, 27, 28, 29
        };

        int[] tblCamReg422SDI = 
        {
            0, 35, 36, 30, 31, 32, 33, 34
        };

        // Keys pair bit 16 (0x00010000) with a low value of 0 or 1 to pick one of the four mode
        // lists above, e.g. 0x00010001 selects tblCamReg422SDI.
        m_tblRegCameras = new Hashtable();
        m_tblRegCameras.Add(0, tblCamRegMode);
        m_tblRegCameras.Add(1, tblCamRegSDI);
        m_tblRegCameras.Add(0x00010000, tblCamReg422);
        m_tblRegCameras.Add(0x00010001, tblCamReg422SDI);


        int[] tblMode420p8M = 
        {
            1, 2
        };
        int[] tblMode422p10M = 
        {
            8, 1
        };
        int[] tblMode422p8M = 
        {
            8
        };
        int[] tblMode420p10L = 
        {
            1
        };

        int[] tblSDI = 
        {
            0
        };

        // Every mode number in the m_tblRegCameras lists has a key here, with 0 mapping to {0}.
        // For modes 1 to 36 the array matches the low values keyed for that mode in
        // m_tblRateType3, e.g. mode 23 gives {8, 1} and m_tblRateType3 holds (23 << 16) + 8 and
        // (23 << 16) + 1.
        m_tblRegCamComp = new Hashtable();
        m_tblRegCamComp.Add(0, tblSDI);
        m_tblRegCamComp.Add(1, tblMode420p8M);
        m_tblRegCamComp.Add(2, tblMode420p8M);
        m_tblRegCamComp.Add(3, tblMode420p8M);
        m_tblRegCamComp.Add(4, tblMode420p8M);
        m_tblRegCamComp.Add(5, tblMode420p8M);
        m_tblRegCamComp.Add(6, tblMode420p8M);
        m_tblRegCamComp.Add(7, tblMode420p8M);
        m_tblRegCamComp.Add(8, tblMode420p8M);
        m_tblRegCamComp.Add(9, tblMode420p8M);
        m_tblRegCamComp.Add(10, tblMode420p8M);
        m_tblRegCamComp.Add(11, tblMode420p8M);
        m_tblRegCamComp.Add(12, tblMode420p8M);
        m_tblRegCamComp.Add(13, tblMode420p8M);
        m_tblRegCamComp.Add(14, tblMode420p8M);
        m_tblRegCamComp.Add(15, tblMode420p8M);
        m_tblRegCamComp.Add(16, tblMode420p8M);
        m_tblRegCamComp.Add(17, tblMode420p8M);
        m_tblRegCamComp.Add(18, tblMode420p8M);
        m_tblRegCamComp.Add(21, tblMode422p8M);
        m_tblRegCamComp.Add(22, tblMode420p10L);
        m_tblRegCamComp.Add(23, tblMode422p10M);
        m_tblRegCamComp.Add(24, tblMode422p10M);
        m_tblRegCamComp.Add(25, tblMode422p10M);
        m_tblRegCamComp.Add(26, tblMode420p10L);
        m_tblRegCamComp.Add(27, tblMode420p10L);
        m_tblRegCamComp.Add(28, tblMode420p10L);
        m_tblRegCamComp.Add(29, tblMode420p10L);
        m_tblRegCamComp.Add(30, tblMode420p10L);
        m_tblRegCamComp.Add(31, tblMode420p10L);
        m_tblRegCamComp.Add(32, tblMode420p10L);
        m_tblRegCamComp.Add(33, tblMode420p10L);
        m_tblRegCamComp.Add(34, tblMode420p10L);
        m_tblRegCamComp.Add(35, tblMode420p10L);
        m_tblRegCamComp.Add(36, tblMode420p10L);
    }
}
}
