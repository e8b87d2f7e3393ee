/*
 * Fills the option arrays and Hashtables that list the allowed integer values for this class's
 * settings, then registers the delegate that answers each GETOPT property in m_fGetOption. The
 * base CreateGetOptionTable runs first; this method then assigns new arrays and tables to the
 * shared fields and adds or replaces handler entries on top of what the base left. Most lookup
 * tables are keyed by camera number, and m_tblRateType3 and m_tblRegCameras pack two numbers into
 * one int key as (high << 16) + low. Many keys share one int[] instance, so a change made through
 * one key shows under every key holding that array. Handlers are GetOptNone, GetOpt_Cond,
 * GetOptRectangle or GetOptString delegates, chosen per key.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
  using System;
  using System.Collections;
  using Lorvolin.Bus.AdminConsole.AcCommon;

	public partial class RecPropertiesHd600v10x: RecPropertiesHd600
	{
		// ----------------------------------------------------------------------------
		// get option
		// ----------------------------------------------------------------------------
    #region protected void CreateGetOptionTable()
    protected override void CreateGetOptionTable()
    {
      System.Boolean lb = true;
      // The base call must come first so its entries exist before this method changes them. Keys
      // guarded by ContainsKey below are replaced in place. The plain Add calls need the key to be
      // absent, because Hashtable.Add throws on a repeated key, and so does the generic
      // Dictionary.
      base.CreateGetOptionTable();

      // CameraCh
      m_optCamChannel = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
      // Like the camera channel array just above, which holds 17 values from 0 to 16, these
      // assignments replace any array the base call put in the same field. Program allows the four
      // values 0 to 3.
      m_optProgram = new int[] { 0, 1, 2, 3 };
      // Priority allows 16 values, 0 to 15, one fewer than the channel list.
      m_optPriority = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };

      // StartMonitor
      System.Collections.ArrayList alTable = new System.Collections.ArrayList(m_optCamChannel);
      // The list starts as a copy of the 17 channel numbers. The 17 multi-screen mode constants
      // are appended after them as boxed ints, giving one flat list of 34 values with channels
      // first and modes after.
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI16);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_IND16);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_1_3);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_1_3_STORE);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_1_5);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_1_5_STORE);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_2_3);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_2_3_STORE);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_ASPECT);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_ASPECT_STORE);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_SQUARE);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.MULTI_SQUARE_STORE);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.VIDEO_LOSS);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.TIME_LAPSE_STATUS);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.REC_PLAY_2CH);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.REC_PLAY_3CH);
      alTable.Add((int)Const.DISP_MultiScreen.Modes.REC_PLAY_INDEX32);
      // ArrayList.Remove(object) removes the first element equal to a boxed 0; it is a value
      // match, not RemoveAt. Here the first match is channel 0 at the front, so the list drops
      // from 34 to 33 entries and begins with channel 1.
      alTable.Remove(0);
      // The array is sized from the list after the removal. Each element is unboxed back to int in
      // list order, so channels 1 to 16 come before the mode values.
      m_optStartMoni = new int[alTable.Count];
      for (int i = 0; i < alTable.Count; i++)
      {
        m_optStartMoni[i] = (int)alTable[i];
      }

      // AudioStream
      int[] optAudioStream = new int[] { 0, };

      // Audio options are looked up by camera number. Keys 0 to 18 and 21 to 36 are present, and
      // 19 and 20 are not; the Hashtable indexer returns null for a missing key rather than
      // throwing. Keys 1 to 6, 8, 9, 13, 17 and 18 get the on/off list, and every other key gets
      // the one-entry list holding 0.
      m_tblCamAudio = new Hashtable();
      // optAudioStream is one array shared by reference under 24 keys (0, 7, 10 to 12, 14 to 16
      // and 21 to 36). Writing an element through any of them changes it for all of them.
      m_tblCamAudio.Add(0, optAudioStream);
      // m_optOnOff is not assigned in this method. These entries hold the reference the field has
      // after the base call.
      m_tblCamAudio.Add(1, m_optOnOff);
      m_tblCamAudio.Add(2, m_optOnOff);
      m_tblCamAudio.Add(3, m_optOnOff);
      m_tblCamAudio.Add(4, m_optOnOff);
      m_tblCamAudio.Add(5, m_optOnOff);
      m_tblCamAudio.Add(6, m_optOnOff);
      m_tblCamAudio.Add(7, optAudioStream);
      m_tblCamAudio.Add(8, m_optOnOff);
      m_tblCamAudio.Add(9, m_optOnOff);
      m_tblCamAudio.Add(10, optAudioStream);
      m_tblCamAudio.Add(11, optAudioStream);
      m_tblCamAudio.Add(12, optAudioStream);
      m_tblCamAudio.Add(13, m_optOnOff);
      m_tblCamAudio.Add(14, optAudioStream);
      m_tblCamAudio.Add(15, optAudioStream);
      m_tblCamAudio.Add(16, optAudioStream);
      m_tblCamAudio.Add(17, m_optOnOff);
      m_tblCamAudio.Add(18, m_optOnOff);
      // Numbering resumes at 21 after 18. Since Add rejects a repeated key, each camera number can
      // appear once in this table.
      m_tblCamAudio.Add(21, optAudioStream);
      m_tblCamAudio.Add(22, optAudioStream);
      m_tblCamAudio.Add(23, optAudioStream);
      m_tblCamAudio.Add(24, optAudioStream);
      m_tblCamAudio.Add(25, optAudioStream);
      m_tblCamAudio.Add(26, optAudioStream);
      m_tblCamAudio.Add(27, optAudioStream);
      m_tblCamAudio.Add(28, optAudioStream);
      m_tblCamAudio.Add(29, optAudioStream);
      m_tblCamAudio.Add(30, optAudioStream);
      m_tblCamAudio.Add(31, optAudioStream);
      m_tblCamAudio.Add(32, optAudioStream);
      m_tblCamAudio.Add(33, optAudioStream);
      m_tblCamAudio.Add(34, optAudioStream);
      m_tblCamAudio.Add(35, optAudioStream);
      m_tblCamAudio.Add(36, optAudioStream);

      // RecRate
      int[] optRecRateType1 = new int[] // ユーザー指定無し
				{
					0, 
				};

      // Each rate list begins with 0 and is ascending. This one has eight values, running 0, 100,
      // 200, 300, 500, 1000 and 1500 and ending with 30000.
      int[] optRecRateType9 = new int[]
				{
					0	,
					100	,
					200	,
					300	,
					500	,
					1000	,
					1500	,
					30000	,
				};

      // Same as the previous list with 10, 20, 30 and 50 inserted after 0, giving twelve values.
      int[] optRecRateType6 = new int[]
				{
					0	,
					10	,
					20	,
					30	,
					50	,
					100	,
					200	,
					300	,
					500	,
					1000	,
					1500	,
					30000	,
				};

      // Four values: 0, 10, 50 and 100. Only m_tblRateType3 uses this list, under cameras 1 to 18
      // with a low part of 1.
      int[] optRecRateType11 = new int[]
				{
					0	,
					10	,
					50	,
					100	,
				};

      // Holds the same seven values as optRecRateType7 below but is a separate array, so editing
      // one leaves the other unchanged. Only m_tblRateType4 uses it, under key 1.
      int[] optRecRateType4 = new int[]
				{
					0	,
					100	,
					200	,
					300	,
					500	,
					1000	,
					1500	,
				};

      // Three values: 0, 30000 and 40000. Each of the four tables keyed 0, 1, 2 and 8 maps key 2
      // to this same array.
      int[] optRecRateType5 = new int[]
				{
					0	,
					30000	,
					40000	,
				};

      // Seven values from 0 to 1500. m_tblRateType1, m_tblRateType4 and m_tblRateTypeLive all use
      // it under key 8.
      int[] optRecRateType7 = new int[]
				{
					0	,
					100	,
					200	,
					300	,
					500	,
					1000	,
					1500	,
				};

      // optRecRateType6 without its last value 30000, for eleven entries. Only m_tblRateType2 uses
      // it, under key 8.
      int[] optRecRateType8 = new int[]
				{
					0	,
					10	,
					20	,
					30	,
					50	,
					100	,
					200	,
					300	,
					500	,
					1000	,
					1500	,
				};

      // ユーザー指定無しも設定可能
      m_tblRateType1 = new Hashtable();
      // The four tables built here and below share the keys 0, 1, 2 and 8 and differ at most in
      // the arrays under keys 1 and 8. Key 0 maps to the single-value list in each, and any other
      // key looks up as null.
      m_tblRateType1.Add(0, optRecRateType1);
      m_tblRateType1.Add(1, optRecRateType9);
      m_tblRateType1.Add(2, optRecRateType5);
      m_tblRateType1.Add(8, optRecRateType7);

      // Uses the finer lists: optRecRateType6 under key 1 and optRecRateType8 under key 8, both
      // adding 10, 20, 30 and 50 below 100.
      m_tblRateType2 = new Hashtable();
      m_tblRateType2.Add(0, optRecRateType1);
      m_tblRateType2.Add(1, optRecRateType6);
      m_tblRateType2.Add(2, optRecRateType5);
      m_tblRateType2.Add(8, optRecRateType8);

      // Keys pack a camera number in the upper bits and a second value in the low 16 bits. For
      // example, (3 << 16) + 1 is 3 * 65536 + 1 = 196609. The bare keys 1, 2 and 8 equal a camera
      // number of 0. A key splits back as camera = key >> 16 and low = key & 0xFFFF, which is only
      // unambiguous while the low part stays below 65536.
      m_tblRateType3 = new Hashtable();
      m_tblRateType3.Add(1, optRecRateType1);
      m_tblRateType3.Add(2, optRecRateType1);
      m_tblRateType3.Add(8, optRecRateType1);
      // For cameras 1 to 18, a low part of 1 gives the four-value optRecRateType11 and a low part
      // of 2 gives the single 0. These cameras have no low part of 8, so such a key looks up as
      // null.
      m_tblRateType3.Add((1 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((1 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((2 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((2 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((3 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((3 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((4 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((4 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((5 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((5 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((6 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((6 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((7 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((7 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((8 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((8 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((9 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((9 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((10 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((10 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((11 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((11 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((12 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((12 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((13 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((13 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((14 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((14 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((15 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((15 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((16 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((16 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((17 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((17 << 16) + 2, optRecRateType1);
      m_tblRateType3.Add((18 << 16) + 1, optRecRateType11);
      m_tblRateType3.Add((18 << 16) + 2, optRecRateType1);
      // From camera 21 onward every entry maps to the single-value list. Camera 21 has only a low
      // part of 8, and camera 22 has only a low part of 1.
      m_tblRateType3.Add((21 << 16) + 8, optRecRateType1);
      m_tblRateType3.Add((22 << 16) + 1, optRecRateType1);
      // Cameras 23 to 25 carry both low parts, 8 and 1. The order of Add calls has no effect on a
      // Hashtable.
      m_tblRateType3.Add((23 << 16) + 8, optRecRateType1);
      m_tblRateType3.Add((23 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((24 << 16) + 8, optRecRateType1);
      m_tblRateType3.Add((24 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((25 << 16) + 8, optRecRateType1);
      m_tblRateType3.Add((25 << 16) + 1, optRecRateType1);
      // Cameras 26 to 36 have a low part of 1 only. A key such as (26 << 16) + 8 is absent and
      // looks up as null.
      m_tblRateType3.Add((26 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((27 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((28 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((29 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((30 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((31 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((32 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((33 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((34 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((35 << 16) + 1, optRecRateType1);
      m_tblRateType3.Add((36 << 16) + 1, optRecRateType1);

      // Same layout as m_tblRateType1, except that key 1 maps to optRecRateType4, which stops at
      // 1500 instead of reaching 30000.
      m_tblRateType4 = new Hashtable();
      m_tblRateType4.Add(0, optRecRateType1);
      m_tblRateType4.Add(1, optRecRateType4);
      m_tblRateType4.Add(2, optRecRateType5);
      m_tblRateType4.Add(8, optRecRateType7);

      // Holds exactly the same key-to-array pairs as m_tblRateType1, sharing the same array
      // instances, but it is a separate Hashtable object.
      m_tblRateTypeLive = new Hashtable();
      m_tblRateTypeLive.Add(0, optRecRateType1);
      m_tblRateTypeLive.Add(1, optRecRateType9);
      m_tblRateTypeLive.Add(2, optRecRateType5);
      m_tblRateTypeLive.Add(8, optRecRateType7);

      // The camera lists keep the exact order written here, which is not numeric (17 follows 1,
      // and 18 follows 3). This one has 28 entries: 0, then the numbers 1 to 18 and 21 to 29.
      int[] optRegCameras1 = new int[]
				{
					0, 1, 17, 2, 3, 18, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16,
					21, 22, 23, 24, 25, 26, 27, 28, 29,
				};

      // All four lists start with 0. This one adds cameras 30 to 34, so together with the first
      // list it covers 0 to 18 and 21 to 34.
      int[] optRegCameras2 = new int[] 
				{
					0, 30, 31, 32, 33, 34,
				};

      // A reordering of the first list's cameras without 22, 27 entries in all. It begins with 0
      // and then 9 to 16.
      int[] optRegCameras3 = new int[]
				{
					0, 9, 10, 11, 12, 13, 14, 15, 16, 1, 17, 21, 3, 2, 18, 23,
					4, 5, 24, 6, 25, 7, 8, 26, 27, 28, 29,
				};

      // Starts with 0, then puts 35 and 36 ahead of 30 to 34. Cameras 35 and 36 appear only in
      // this list.
      int[] optRegCameras4 = new int[]
				{
					0, 35, 36, 30, 31, 32, 33, 34,
				};

      // Keys use the same packing as m_tblRateType3. Keys 0 and 1 have an upper part of 0. 1 << 16
      // is 65536 and (1 << 16) + 1 is 65537, both with an upper part of 1 and low parts 0 and 1.
      m_tblRegCameras = new Hashtable();
      m_tblRegCameras.Add(0, optRegCameras1);
      m_tblRegCameras.Add(1, optRegCameras2);
      m_tblRegCameras.Add(1 << 16, optRegCameras3);
      m_tblRegCameras.Add((1 << 16) + 1, optRegCameras4);
      // The pair {1, 2} is one array, shared below by camera keys 1 to 18 in m_tblRegCamComp.
      int[] optSysInIo = new int[2];
      optSysInIo[0] = 1;
      optSysInIo[1] = 2;

      // m_optLebel allows 0, 1 and 2.
      m_optLebel = new int[] { 0, 1, 2 };

      // StartMonitor
      m_optStartMoni = new int[]
				{
					1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20,
					26, 27, 22, 23, 24, 28, 29, 30, 25, 31,
				};

      // Keys are camera numbers 0 to 18 and 21 to 36, the same set as m_tblCamAudio. The listed
      // values come from 0, 1, 2 and 8, which are also the keys of the four rate tables above. For
      // cameras 1 to 36, each camera-and-value pair here matches a (camera << 16) + value key in
      // m_tblRateType3; a value added here without a matching key there finds nothing.
      m_tblRegCamComp = new Hashtable();
      int[] optGpio = new int[1];
      optGpio[0] = 0;
      // Camera 0 alone gets {0}, and m_tblRateType3 has no key 0.
      m_tblRegCamComp.Add(0, optGpio);
      m_tblRegCamComp.Add(1, optSysInIo);
      m_tblRegCamComp.Add(2, optSysInIo);
      m_tblRegCamComp.Add(3, optSysInIo);
      m_tblRegCamComp.Add(4, optSysInIo);
      m_tblRegCamComp.Add(5, optSysInIo);
      m_tblRegCamComp.Add(6, optSysInIo);
      m_tblRegCamComp.Add(7, optSysInIo);
      m_tblRegCamComp.Add(8, optSysInIo);
      m_tblRegCamComp.Add(9, optSysInIo);
      m_tblRegCamComp.Add(10, optSysInIo);
      m_tblRegCamComp.Add(11, optSysInIo);
      m_tblRegCamComp.Add(12, optSysInIo);
      m_tblRegCamComp.Add(13, optSysInIo);
      m_tblRegCamComp.Add(14, optSysInIo);
      m_tblRegCamComp.Add(15, optSysInIo);
      m_tblRegCamComp.Add(16, optSysInIo);
      m_tblRegCamComp.Add(17, optSysInIo);
      m_tblRegCamComp.Add(18, optSysInIo);
      // {8} serves camera 21 only, {1} serves cameras 22 and 26 to 36, and {8, 1} serves 23 to 25.
      // In each case the single array is shared among those keys.
      int[] optSysOut = new int[1];
      optSysOut[0] = 8;
      int[] optCam4Out = new int[1];
      optCam4Out[0] = 1;
      int[] optUserOut = new int[2];
      optUserOut[0] = 8;
      optUserOut[1] = 1;
      m_tblRegCamComp.Add(21, optSysOut);
      m_tblRegCamComp.Add(22, optCam4Out);
      m_tblRegCamComp.Add(23, optUserOut);
      m_tblRegCamComp.Add(24, optUserOut);
      m_tblRegCamComp.Add(25, optUserOut);
      m_tblRegCamComp.Add(26, optCam4Out);
      m_tblRegCamComp.Add(27, optCam4Out);
      m_tblRegCamComp.Add(28, optCam4Out);
      m_tblRegCamComp.Add(29, optCam4Out);
      m_tblRegCamComp.Add(30, optCam4Out);
      m_tblRegCamComp.Add(31, optCam4Out);
      m_tblRegCamComp.Add(32, optCam4Out);
      m_tblRegCamComp.Add(33, optCam4Out);
      m_tblRegCamComp.Add(34, optCam4Out);
      m_tblRegCamComp.Add(35, optCam4Out);
      m_tblRegCamComp.Add(36, optCam4Out);

      // ----------------------------------------------------------------------------
      // 共通
      // ----------------------------------------------------------------------------
      // 機器仕様		―	―	―	―	重要イベント記録解像度（EME)

      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EME_REC_RESOLUTION, new RecProperties.GetOptNone(GetOptEmeEmeRecResolution));

      // 機器仕様		―	―	―	―	重要イベントカメラレート（EME)
      if (m_fGetOption.ContainsKey((int)Const.REC_PROP.GETOPT.EME_CAM_REC_RATE))
      {
        // The base may already hold this key, so the handler is swapped through the indexer rather
        // than added. The stored delegate is a GetOpt_Cond.
        m_fGetOption[(int)Const.REC_PROP.GETOPT.EME_CAM_REC_RATE] = new RecProperties.GetOpt_Cond(GetOptEmeCamRecRate);
      }
      else
      {
        // Reached when the base left this key unset; Add is then safe from a duplicate-key
        // exception.
        m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EME_CAM_REC_RATE, new RecProperties.GetOpt_Cond(GetOptEmeCamRecRate));
      }

      // 機器仕様		―	―	―	―	重要イベントカメラ画質（EME)
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EME_CAM_REC_QUALITY, new RecProperties.GetOptNone(GetOptEmeCamRecQuality));


      // ----------------------------------------------------------------------------
      // 記録ベース
      // ----------------------------------------------------------------------------


      //		記録ベース	録画ベース	全般	―	―	―	―	エンベデッドテロップ（数字、文字）
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.REC_BAS_EMBEDDED_TITLE, new RecProperties.GetOptNone(GetOptRecBasEmbeddedTitle));

      //		記録ベース	録画ベース	全般	―	―	―	―	エンベデッド日時表示
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.REC_BAS_EMBEDDED_TIMEDATE, new RecProperties.GetOptNone(GetOptRecBasEmbeddedTimeDate));

      // ----------------------------------------------------------------------------
      // 音声出力
      // ----------------------------------------------------------------------------


      //		音声出力	音声出力	全般	―	―	―	―	カメラ１音声
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.AUDIO_AUDIO_1, new RecProperties.GetOptNone(GetOptAudioAudio1));

      //		音声出力	音声出力	全般	―	―	―	―	カメラ２音声
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.AUDIO_AUDIO_2, new RecProperties.GetOptNone(GetOptAudioAudio2));

      //		音声出力	音声出力	全般	―	―	―	―	カメラ３音声
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.AUDIO_AUDIO_3, new RecProperties.GetOptNone(GetOptAudioAudio3));

      //		音声出力	音声出力	全般	―	―	―	―	カメラ４音声
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.AUDIO_AUDIO_4, new RecProperties.GetOptNone(GetOptAudioAudio4));

      //		音声出力	音声出力	全般	―	―	―	―	受信音声ＰＣ出力
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.AUDIO_RCV_INT_FORPC, new RecProperties.GetOptNone(GetOptAudioRcvIntForPC));

      // ----------------------------------------------------------------------------
      // イベント
      // ----------------------------------------------------------------------------

      //		イベント	基本	アラーム	―	―	―	―	自動解除
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_ALARM_AUTO_RESET, new RecProperties.GetOptNone(GetOptEveAlarmAutoReset));

      //		イベント	基本	アラーム	―	―	―	―	入力解除無効時間
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_ALARM_DISARM_TIME, new RecProperties.GetOptNone(GetOptEveAlarmDisarmTime));



      //		イベント	端子	―	トリガー入力端子	カメラＣＨ番号	―	―	―
      if (m_fGetOption.ContainsKey((int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_CH))
      {
        // Same replace-or-add step for EVE_TERM_TRM_CH. After this, the key holds this class's
        // GetOptNone handler whatever the base stored.
        m_fGetOption[(int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_CH] = new RecProperties.GetOptNone(GetOptEveTermTrmCh);
      }
      else
      {
        // Adds the handler when the base did not register EVE_TERM_TRM_CH.
        m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_CH, new RecProperties.GetOptNone(GetOptEveTermTrmCh));
      }

      //		イベント	端子	―	トリガー入力端子	出力
      if (m_fGetOption.ContainsKey((int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_OUTPUT))
      {
        // Replace-or-add again, here for EVE_TERM_TRM_OUTPUT. The handlers added with plain Add
        // between these guarded blocks would throw if the base had already registered their keys.
        m_fGetOption[(int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_OUTPUT] = new RecProperties.GetOptNone(GetOptEveTermTrmOutput);
      }
      else
      {
        // Adds the handler when the base left EVE_TERM_TRM_OUTPUT unset.
        m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_OUTPUT, new RecProperties.GetOptNone(GetOptEveTermTrmOutput));
      }



      //		イベント	端子	―	トリガー入力端子	動作モード
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_OPERATION_MODE, new RecProperties.GetOptNone(GetOptEveTermTrmOperationMode));

      //		イベント	端子	―	トリガー入力端子	端子設定
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_TERMINAL_SETUP, new RecProperties.GetOptNone(GetOptEveTermTrmTerminalSetup));

      //		イベント	端子	―	トリガー入力端子	動作時モニタ出力
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_MONITOR_ACTION, new RecProperties.GetOptNone(GetOptEveTermTrmMonitorAction));

      //		イベント	端子	―	トリガー入力端子	記録カメラ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_TERM_TRM_REC_CAM, new RecProperties.GetOptNone(GetOptEveTermTrmRecCam));



      //		イベント	端子	―	サイト監視入力端子	カメラＣＨ番号
      if (m_fGetOption.ContainsKey((int)Const.REC_PROP.GETOPT.EVE_SITE_CAM_CH))
      {
        // EVE_SITE_CAM_CH follows the same guarded pattern, so a handler from the base call is
        // overwritten here.
        m_fGetOption[(int)Const.REC_PROP.GETOPT.EVE_SITE_CAM_CH] = new RecProperties.GetOptNone(GetOptEveSiteCamCh);
      }
      else
      {
        // Adds the handler when the base left EVE_SITE_CAM_CH unset.
        m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_SITE_CAM_CH, new RecProperties.GetOptNone(GetOptEveSiteCamCh));
      }

      //		イベント	端子	―	サイト監視入力端子	出力
      if (m_fGetOption.ContainsKey((int)Const.REC_PROP.GETOPT.EVE_SITE_CAM_OUTPUT))
      {
        // EVE_SITE_CAM_OUTPUT is replaced if present, mirroring the trigger-input output key
        // above.
        m_fGetOption[(int)Const.REC_PROP.GETOPT.EVE_SITE_CAM_OUTPUT] = new RecProperties.GetOptNone(GetOptEveSiteCamOutput);
      }
      else
      {
        // Adds the handler when the base left EVE_SITE_CAM_OUTPUT unset.
        m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_SITE_CAM_OUTPUT, new RecProperties.GetOptNone(GetOptEveSiteCamOutput));

      }
      //		イベント	端子	―	サイト監視入力端子	動作モード
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_SITE_OPERATION_MODE, new RecProperties.GetOptNone(GetOptEveSiteOperationMode));

      //		イベント	端子	―	サイト監視入力端子	動作時モニタ出力
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_SITE_MONITOR_ACTION, new RecProperties.GetOptNone(GetOptEveSiteMonitorAction));

      //		イベント	端子	―	サイト監視入力端子	記録カメラ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_SITE_REC_CAM, new RecProperties.GetOptNone(GetOptEveSiteRecCam));



      //		イベント	ビデオロス	―	―	カメラＣＨ番号	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VIDEO_CAM_CH, new RecProperties.GetOptNone(GetOptEveVideoCamCh));


      //		イベント	ビデオロス	―	―	動作モード
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VIDEO_OPERATION_MODE, new RecProperties.GetOptNone(GetOptEveVideoOperationMode));

      //		イベント	ビデオロス	―	―	動作時モニタ出力
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VIDEO_MONITOR_ACTION, new RecProperties.GetOptNone(GetOptEveVideoMonitorAction));

      //		イベント	ビデオロス	―	―	記録カメラ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VIDEO_REC_CAM, new RecProperties.GetOptNone(GetOptEveVideoRecCam));



      //		イベント	ビデオモーション	―	―	カメラＣＨ番号
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VMD_CAM_CH, new RecProperties.GetOptNone(GetOptEveVmdCamCh));

      //		イベント	ビデオモーション	―	―	出力
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VMD_CAM_OUTPUT, new RecProperties.GetOptNone(GetOptEveVmdCamOutput));



      //		イベント	ビデオモーション	―	―	動作モード
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VMD_OPERATION_MODE, new RecProperties.GetOptNone(GetOptEveVmdOperationMode));

      //		イベント	ビデオモーション	―	―	動作時モニタ出力
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VMD_MONITOR_ACTION, new RecProperties.GetOptNone(GetOptEveVmdMonitorAction));

      //		イベント	ビデオモーション	―	―	記録カメラ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VMD_REC_CAM, new RecProperties.GetOptNone(GetOptEveVmdRecCam));

      //		イベント	ビデオモーション	―	―	検知カメラ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VMD_CAM_DETECT, new RecProperties.GetOptNone(GetOptEveVmdCamDetect));



      //		イベント	ビデオモーション	―	―	検知領域編集	検知全解除
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VMD_AREA_ALL, new RecProperties.GetOptNone(GetOptEveVmdAreaAll));

      //		イベント	ビデオモーション	―	―	検知領域編集	検知感度
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VMD_AREA_SENSITIVITY, new RecProperties.GetOptNone(GetOptEveVmdAreaSensitivity));



      //		イベント	ビデオモーション	矩形データ	―	カメラＣＨ番号	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.EVE_VMD_AREA_RECTANGLE, new RecProperties.GetOptRectangle(GetOptEveVmdAreaRectangle));



      // ----------------------------------------------------------------------------
      // スケジュール
      // ----------------------------------------------------------------------------




      //		スケジュール	録画	手動録画	―	―	―	―	記録解像度
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.SCH_CAM_RESOLUTION, new RecProperties.GetOptNone(GetOptSchCamResolution));



      //		スケジュール	録画	手動録画	―	―	―	―	カメラ画質
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.SCH_CAM_MANUAL_QUALITY, new RecProperties.GetOptNone(GetOptSchCamManualQuality));



      //		スケジュール	録画	通常時	―	―	―	―	カメラ画質
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.SCH_CAM_SCHEDULE_QUALITY, new RecProperties.GetOptNone(GetOptSchCamScheduleQuality));



      //		スケジュール	録画	プリイベント	―	―	―	―	カメラ画質
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.SCH_CAM_EVT_PRE_QUALITY, new RecProperties.GetOptNone(GetOptSchCamEvtPreQuality));



      //		スケジュール	録画	ポストイベント	―	―	―	―	カメラ画質
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.SCH_CAM_EVT_POST_QUALITY, new RecProperties.GetOptNone(GetOptSchCamEvtPostQuality));



      //		スケジュール	スケジュール	曜日	―	休日	―	―	―
      if (m_fGetOption.ContainsKey((int)Const.REC_PROP.GETOPT.SCH_SPECIAL_DAY))
      {
        // SCH_SPECIAL_DAY takes a GetOpt_Cond handler, replacing one the base call may have stored
        // under this key.
        m_fGetOption[(int)Const.REC_PROP.GETOPT.SCH_SPECIAL_DAY] = new RecProperties.GetOpt_Cond(GetOptSchSpecialDay);
      }
      else
      {
        // Adds the handler when the base left SCH_SPECIAL_DAY unset.
        m_fGetOption.Add((int)Const.REC_PROP.GETOPT.SCH_SPECIAL_DAY, new RecProperties.GetOpt_Cond(GetOptSchSpecialDay));
      }


      // ----------------------------------------------------------------------------
      // 表示
      // ----------------------------------------------------------------------------

      //		表示	モニタ出力設定	全般	―	―	―	―	カメラ日時表示空間位置
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_CAM_TIME_POSITION, new RecProperties.GetOptNone(GetOptDispCamTimePosition));

      //		表示	モニタ出力設定	全般	―	―	―	―	カメラタイトル表示空間位置
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_CAM_TITLE_POSITION, new RecProperties.GetOptNone(GetOptDispCamTitlePosition));



      //		表示	モニタ出力設定	全般	―	―	―	―	余白モード（画面比）
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_BORDER_MODE, new RecProperties.GetOptNone(GetOptDispBoarderMode));



      //		表示	モニタ出力設定	全画面記録表示設定	―	―	表示	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_SETSCREEN_ENABLE, new RecProperties.GetOptNone(GetOptDispSetScreenEnable));

      //		表示	モニタ出力設定	全画面記録表示設定	―	―	カメラ表示	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_SETSCREEN_CAMDISP, new RecProperties.GetOptNone(GetOptDispSetScreenCamDisp));



      //		表示	モニタ出力設定	モニタ１	―	表示設定	日時表示	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON1_TIMEDATE_DISPLAY, new RecProperties.GetOptNone(GetOptDispMon1TimeDateDisplay));

      //		表示	モニタ出力設定	モニタ１	―	表示設定	カメラタイトル表示	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON1_CAMERA_TITLE_DISPLAY, new RecProperties.GetOptNone(GetOptDispMon1CameraTitleDisplay));

      //		表示	モニタ出力設定	モニタ１	―	表示設定	アラーム表示	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON1_ALARM_DISPLAY, new RecProperties.GetOptNone(GetOptDispMon1AlarmDisplay));

      //		表示	モニタ出力設定	モニタ１	―	表示設定	ログイン画面	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON1_LOGIN_SCREEN, new RecProperties.GetOptNone(GetOptDispMon1LoginScreen));

      //		表示	モニタ出力設定	モニタ１	―	表示設定	ベゼル画面	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON1_SECRET_VIEW, new RecProperties.GetOptNone(GetOptDispMon1SecretView));

      //		表示	モニタ出力設定	モニタ１	―	表示設定	ライブシーケンススクリーン設定	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON1_LIVE_SEQ_SCREEN, new RecProperties.GetOptNone(GetOptDispMon1LiveSeqScreen));



      //		表示	モニタ出力設定	モニタ１	―	ライブシーケンス	滞留時間	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON1_LIVE_SEQ_DWELL_TIME, new RecProperties.GetOptNone(GetOptDispMon1LiveSeqDwellTime));

      //		表示	モニタ出力設定	モニタ１	―	ライブシーケンス	移行タイミング	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON1_SEQUENCE_TIMING, new RecProperties.GetOptNone(GetOptDispMon1SequenceTiming));



      //		表示	モニタ出力設定	モニタ２	―	表示設定	状態表示スクリーンセーバー	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON2_STATUS_DISPLAY, new RecProperties.GetOptNone(GetOptDispMon2StatusDisplay));

      //		表示	モニタ出力設定	モニタ２	―	表示設定	カメラタイトル表示	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON2_CAMERA_TITLE_DISPLAY, new RecProperties.GetOptNone(GetOptDispMon2CameraTitleDisplay));

      //		表示	モニタ出力設定	モニタ２	―	表示設定	ログイン画面	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON2_LOGIN_SCREEN, new RecProperties.GetOptNone(GetOptDispMon2LoginScreen));

      //		表示	モニタ出力設定	モニタ２	―	表示設定	ライブシーケンススクリーン設定	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON2_LIVE_SEQ_SCREEN, new RecProperties.GetOptNone(GetOptDispMon2LiveSeqScreen));



      //		表示	モニタ出力設定	モニタ２	―	ライブシーケンス	滞留時間	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON2_LIVE_SEQ_DWELL_TIME, new RecProperties.GetOptNone(GetOptDispMon2LiveSeqDwellTime));

      //		表示	モニタ出力設定	モニタ２	―	ライブシーケンス	移行タイミング	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_MON2_SEQUENCE_TIMING, new RecProperties.GetOptNone(GetOptDispMon2SequenceTiming));



      //		表示	ネットワーク再生設定	全般	―	―	―	―	複数拠点同時再生方法
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_NET_METHOD_SEQUENCE, new RecProperties.GetOptNone(GetOptDispNetMethodSequence));

      //		表示	ネットワーク再生設定	全般	ライブシーケンス１	スクリーン設定	―	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_NET_LIVE_SEQ1_SCREEN, new RecProperties.GetOptNone(GetOptDispNetLiveSeq1Screen));

      //		表示	ネットワーク再生設定	全般	ライブシーケンス１	滞留時間	―	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_NET_LIVE_SEQ1_DWELL_TIME, new RecProperties.GetOptNone(GetOptDispNetLiveSeq1DwellTime));

      //		表示	ネットワーク再生設定	全般	ライブシーケンス４	スクリーン設定	―	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_NET_LIVE_SEQ4_SCREEN, new RecProperties.GetOptNone(GetOptDispNetLiveSeq4Screen));

      //		表示	ネットワーク再生設定	全般	ライブシーケンス４	滞留時間	―	―	―	―
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_NET_LIVE_SEQ4_DWELL_TIME, new RecProperties.GetOptNone(GetOptDispNetLiveSeq4DwellTime));


      // Both cascade display keys use GetOptNone handlers and plain Add, so neither may already be
      // registered by the base.
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_CASCADE, new RecProperties.GetOptNone(GetOptDispCascade));

      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.DISP_CASCADE_SEQUENCE, new RecProperties.GetOptNone(GetOptDispCascadeSequence));

      // ----------------------------------------------------------------------------
      // 転送
      // ----------------------------------------------------------------------------




      //		転送［PC］	ＰＣ	ライブ映像	―	―	―	―	ライブ映像解像度
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_TRNS_LIVE_VIDEO_RESOLUTION, new RecProperties.GetOptNone(GetOptNetTrnsLiveVideoResolution));

      //		転送［PC］	ＰＣ	ライブ映像	―	―	―	―	ライブ映像レート：記録解像度のレート
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_TRNS_LIVE_VIDEO_RATE_REC_RESOLUTION, new RecProperties.GetOptNone(GetOptNetTrnsLiveVideoRateRecResolution));

      //		転送［PC］	ＰＣ	ライブ映像	―	―	―	―	ライブ映像画質：記録解像度の画質
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_TRNS_LIVE_VIDEO_QUALITY_REC_RESOLUTION, new RecProperties.GetOptNone(GetOptNetTrnsLiveVideoQualityRecResolution));


      //		転送［PC］	ＰＣ	ライブ映像	―	―	―	―	ライブ映像レート：QVGAのレート
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_TRNS_LIVE_VIDEO_RATE_QVGA, new RecProperties.GetOptNone(GetOptNetTrnsLiveVideoRateQVGA));



      //		転送［PC］	カメラ連動	プロトコル	―	―	有り	―	適用有無
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_CAM_CTRL_COMP, new RecProperties.GetOpt_Cond(GetOptNetCamCtrlComp));

      //		転送［PC］	カメラ連動	プロトコル	―	―	有り	―	タイプ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_CAM_CTRL_TYPE, new RecProperties.GetOpt_Cond(GetOptNetCamCtrlType));



      //		転送［PC］	カメラ連動	パラレル/シリアル	―	―	―	―	ユニットアドレス
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_PS_DATA_UNIT_ADDRESS_SYSTEM, new RecProperties.GetOptNone(GetOptNetPSDataUnitAddressSystem));
      // Registered right after the system unit address key and shares its heading comment above,
      // but the two keys map to different handlers.
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_PS_DATA_UNIT_ADDRESS_CONTROLLER, new RecProperties.GetOptNone(GetOptNetPSDataUnitAddressController));
      //		転送［PC］	カメラ連動	パラレル/シリアル	―	―	―	―	ボーレート
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_PS_DATA_BAUD_RATE, new RecProperties.GetOptNone(GetOptNetPSDataBaudRate));

      //		転送［PC］	カメラ連動	パラレル/シリアル	―	―	―	―	データ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_PS_DATA_DATA_BIT, new RecProperties.GetOptNone(GetOptNetPSDataDataBit));

      //		転送［PC］	カメラ連動	パラレル/シリアル	―	―	―	―	パリティ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_PS_DATA_PARITY, new RecProperties.GetOptNone(GetOptNetPSDataParity));

      //		転送［PC］	カメラ連動	パラレル/シリアル	―	―	―	―	ストップビット
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_PS_DATA_STOP_BIT, new RecProperties.GetOptNone(GetOptNetPSDataStopBit));

      //		転送［PC］	カメラ連動	パラレル/シリアル	―	―	―	―	リトライタイミング
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_PS_DATA_RETRY_TIMING, new RecProperties.GetOptNone(GetOptNetPSDataRetryTiming));

      //		転送［PC］	カメラ連動	パラレル/シリアル	―	―	―	―	アラームデータ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_PS_DATA_ALARM_DATA, new RecProperties.GetOptNone(GetOptNetPSDataAlarmData));


      //		転送［PC］	カメラ連動	ＲＳ４８５	―	―	―	―	プロトコル
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_RS485_PROTOCOL, new RecProperties.GetOptNone(GetOptNetRS485Protocol));

      //		転送［PC］	カメラ連動	ＲＳ４８５	―	―	―	―	ボーレート
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_RS485_BAUD_RATE, new RecProperties.GetOptNone(GetOptNetRS485BaudRate));

      //		転送［PC］	カメラ連動	ＲＳ４８５	―	―	―	―	データ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_RS485_DATA_BIT, new RecProperties.GetOptNone(GetOptNetRS485DataBit));

      //		転送［PC］	カメラ連動	ＲＳ４８５	―	―	―	―	パリティ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_RS485_PARITY, new RecProperties.GetOptNone(GetOptNetRS485Parity));

      //		転送［PC］	カメラ連動	ＲＳ４８５	―	―	―	―	ストップビット
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_RS485_STOP_BIT, new RecProperties.GetOptNone(GetOptNetRS485StopBit));

      //		転送［PC］	カメラ連動	ＲＳ４８５	―	―	―	―	コントロールカメラ
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.NET_RS485_CONTROL_CAMERA_CH, new RecProperties.GetOptNone(GetOptNetRS485ControlCameraCh));


      // ----------------------------------------------------------------------------
      // ユーザーベース
      // ----------------------------------------------------------------------------



      //		ユーザーベース管理者	フロントパネルオート	―	―	―	―	―	自動ログインユーザー
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.USR_BASE_FRONT_PANEL_AUTO_LOGIN_USER, new RecProperties.GetOptString(GetOptUsrBaseFrontPanelAutoLoginUser));

      //		ユーザーベース管理者	フロントパネルオート	―	―	―	―	―	自動ログイン
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.USR_BASE_FRONT_PANEL_AUTO_LOGIN, new RecProperties.GetOptNone(GetOptUsrBaseFrontPanelAutoLogin));

      //		ユーザーベース管理者	フロントパネルオート	―	―	―	―	―	自動ログアウト
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.USR_BASE_FRONT_PANEL_AUTO_LOGOUT, new RecProperties.GetOptNone(GetOptUsrBaseFrontPanelAutoLogout));

      //		ユーザーベース管理者	フロントパネルオート	―	―	―	―	―	ログインの簡易操作
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.USR_BASE_FRONT_PANEL_QUICK_LOGIN, new RecProperties.GetOptNone(GetOptUsrBaseFrontPanelQuickLogin));


      //		ユーザーベース管理者	PSデータ	―	―	―	―	―	PSデータ入力ユーザー
      m_fGetOption.Add((int)Const.REC_PROP.GETOPT.USR_BASE_PSDATA_PSDUSER, new RecProperties.GetOptString(GetOptUsrBasePSDataPSDuser));

      // ----------------------------------------------------------------------------
      // メンテナンス
      // ----------------------------------------------------------------------------
      //		メンテナンス	ハードウェア	―	―	―	―	―	ハードディスク使用時間
      if (m_fGetOption.ContainsKey((int)Const.REC_PROP.GETOPT.MNT_DISK_HOUR_METER))
      {
        // The last registration, guarded like the others, so any handler the base call stored for
        // MNT_DISK_HOUR_METER is replaced.
        m_fGetOption[(int)Const.REC_PROP.GETOPT.MNT_DISK_HOUR_METER] = new RecProperties.GetOptNone(GetOptMntDiskHourMeter);
      }
      else
      {
        // Adds the handler when the base left MNT_DISK_HOUR_METER unset.
        m_fGetOption.Add((int)Const.REC_PROP.GETOPT.MNT_DISK_HOUR_METER, new RecProperties.GetOptNone(GetOptMntDiskHourMeter));
      }
    }
    #endregion
	}
}
