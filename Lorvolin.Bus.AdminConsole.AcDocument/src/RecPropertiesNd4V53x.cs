/*
 * Extends the base recording-properties wrapper with four more model values (164 to 167) and
 * twelve model/compression codes (494 to 505). Each Create* override calls its base version first
 * and then adds entries, so the new keys go on top of the base tables. CreateGetOptionTable also
 * reads an entry that the base must already have stored. The code tables chain together: a key in
 * m_tblCamModelComp gives a code, and that code is the key into m_tblCamIfNo, m_tblCamMaker,
 * m_tblCamModel and m_tblCamCompress. The two GetOpt overrides extend the option lists returned by
 * the base with the same twelve codes and their interface numbers.
 */
using System.Collections;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// 録画条件プロパティをラップするクラスです。
	/// </summary>
	public class RecPropertiesNd4V53x : RecPropertiesNd4V52x
	{
		public enum MntDiskFormatMode
		{
			Manual = 0,
			Auto = 1
		}

		protected byte FormatFlags53x;

		public RecPropertiesNd4V53x()
		{
			FormatFlags53x = 0;
		}

		#region protect

		protected override void CreateGetOptionTable()
		{
			base.CreateGetOptionTable();

			m_tblCamAudio.Add(164, m_optOnOff);
			m_tblCamAudio.Add(165, m_optOnOff);
			m_tblCamAudio.Add(166, m_optOnOff);
			m_tblCamAudio.Add(167, m_optOnOff);

			// The keys come in groups of three. The first key of each group reuses the option
			// object already stored under 1245185, so the base call above must run before this
			// read. The other two keys get the on/off options.
			m_tblRateType3.Add(10747905, m_tblRateType3[1245185]);
			m_tblRateType3.Add(10747910, m_optOnOff);
			m_tblRateType3.Add(10747911, m_optOnOff);
			m_tblRateType3.Add(10813441, m_tblRateType3[1245185]);
			m_tblRateType3.Add(10813446, m_optOnOff);
			m_tblRateType3.Add(10813447, m_optOnOff);
			m_tblRateType3.Add(10878977, m_tblRateType3[1245185]);
			m_tblRateType3.Add(10878982, m_optOnOff);
			m_tblRateType3.Add(10878983, m_optOnOff);
			m_tblRateType3.Add(10944513, m_tblRateType3[1245185]);
			m_tblRateType3.Add(10944518, m_optOnOff);
			m_tblRateType3.Add(10944519, m_optOnOff);

			// o2 to o5 are ordered lists of item numbers, one list per registration key. Both o2
			// and o4 include the new values 164 to 167.
			int[] o2 = { 0, 92, 56, 57, 58, 59, 1, 17, 21, 22, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9, 10, 11, 12, 13, 14, 15, 16, 25, 7, 20, 8, 136, 159, 63, 160, 62, 74, 137, 96, 69, 70, 99, 52, 53, 93, 87, 164, 165, 111, 112, 126, 138, 102, 103, 166, 167, 116, 127, 140, 106, 107, 143, 109, 60, 108, 161, 48,
            49, 77, 117, 118, 119, 120, 121, 122, 123, 144, 132, 133, 134, 125, 85, 84, 72, 98, 83, 81, 82, 76, 75, 67, 141, 68, 73, 142, 94, 78, 97, 26, 27, 28, 29, 55 };
			int[] o3 = { 0, 90, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46, 91 };
			int[] o4 = { 0, 92, 56, 57, 58, 59, 1, 17, 21, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9, 10, 11, 12, 13, 14, 15, 16, 25, 7, 20, 8, 63, 62, 74, 137, 96, 69, 70, 99, 51, 53,
             54, 101, 64, 65, 93, 95, 86, 87, 88, 89, 164, 165, 111, 112, 145, 146, 126, 138, 147, 148, 149, 150, 102, 103, 113, 114, 139, 104, 105, 166, 167, 115, 116, 151, 152, 127, 140, 153, 154, 106, 107,
             143, 109, 60, 61, 47, 49, 50, 100, 79, 77, 117, 118, 128, 129, 119, 130, 131, 120, 121, 122, 123, 144, 133, 162, 155, 156, 124, 163, 157, 158, 134, 125, 85, 84, 110, 71, 72, 98, 83, 81, 82,
             76, 75, 66, 67, 68, 73, 142, 94, 80, 78, 97, 26, 27, 28, 29, 55 };
			int[] o5 = { 0, 90, 35, 36, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46, 91 };
			// A fresh Hashtable replaces whatever the base stored in m_tblRegCameras, so these
			// four lists form the whole registration table rather than additions to it. dt and
			// m_tblRegCameras refer to the same object.
			Hashtable dt = new Hashtable();
			m_tblRegCameras = dt;
			dt.Add(0, o2);
			m_tblRegCameras.Add(1, o3);
			m_tblRegCameras.Add(65536, o4);			// CH2は使えないので不要だがでマルチフォーマットを考えて登録しておく
			m_tblRegCameras.Add(65537, o5);
		
			// Every new model accepts compression codes 1, 6 and 7, which are exactly the values
			// CreateConvCamCompress assigns to codes 494 to 505. The same array instance is shared
			// by all four models.
			int[] o6 = { 1, 6, 7 };
			m_tblRegCamComp.Add(164, o6);
			m_tblRegCamComp.Add(165, o6);
			m_tblRegCamComp.Add(166, o6);
			m_tblRegCamComp.Add(167, o6);
		}

		/// <summary>
		/// Maps each rate-type key added in CreateGetOptionTable to its own code, 494 to 505 in key
		/// order. Example: 10747910 gives 495, and the tables below turn 495 into interface 35,
		/// maker 0, model 164 and compression 6.
		/// </summary>
		protected override void CreateConvCamModelComp()
		{
			base.CreateConvCamModelComp();

			m_tblCamModelComp.Add(10747905, 494);
			m_tblCamModelComp.Add(10747910, 495);
			m_tblCamModelComp.Add(10747911, 496);
			m_tblCamModelComp.Add(10813441, 497);
			m_tblCamModelComp.Add(10813446, 498);
			m_tblCamModelComp.Add(10813447, 499);
			m_tblCamModelComp.Add(10878977, 500);
			m_tblCamModelComp.Add(10878982, 501);
			m_tblCamModelComp.Add(10878983, 502);
			m_tblCamModelComp.Add(10944513, 503);
			m_tblCamModelComp.Add(10944518, 504);
			m_tblCamModelComp.Add(10944519, 505);
		}

		protected override void CreateConvCamIfNo()
		{
			base.CreateConvCamIfNo();

			// The interface numbers repeat 17, 35, 36 in groups of three, matching compression 1,
			// 6, 7 at the same positions.
			m_tblCamIfNo.Add(494, 17);
			m_tblCamIfNo.Add(495, 35);
			m_tblCamIfNo.Add(496, 36);
			m_tblCamIfNo.Add(497, 17);
			m_tblCamIfNo.Add(498, 35);
			m_tblCamIfNo.Add(499, 36);
			m_tblCamIfNo.Add(500, 17);
			m_tblCamIfNo.Add(501, 35);
			m_tblCamIfNo.Add(502, 36);
			m_tblCamIfNo.Add(503, 17);
			m_tblCamIfNo.Add(504, 35);
			m_tblCamIfNo.Add(505, 36);
		}

		protected override void CreateConvCamMaker()
		{
			base.CreateConvCamMaker();

			m_tblCamMaker.Add(494, 0);
			m_tblCamMaker.Add(495, 0);
			m_tblCamMaker.Add(496, 0);
			m_tblCamMaker.Add(497, 0);
			m_tblCamMaker.Add(498, 0);
			m_tblCamMaker.Add(499, 0);
			m_tblCamMaker.Add(500, 0);
			m_tblCamMaker.Add(501, 0);
			m_tblCamMaker.Add(502, 0);
			m_tblCamMaker.Add(503, 0);
			m_tblCamMaker.Add(504, 0);
			m_tblCamMaker.Add(505, 0);
		}

		protected override void CreateConvCamModel()
		{
			base.CreateConvCamModel();

			// Each group of three consecutive codes belongs to one model value.
			m_tblCamModel.Add(494, 164);
			m_tblCamModel.Add(495, 164);
			m_tblCamModel.Add(496, 164);
			m_tblCamModel.Add(497, 165);
			m_tblCamModel.Add(498, 165);
			m_tblCamModel.Add(499, 165);
			m_tblCamModel.Add(500, 166);
			m_tblCamModel.Add(501, 166);
			m_tblCamModel.Add(502, 166);
			m_tblCamModel.Add(503, 167);
			m_tblCamModel.Add(504, 167);
			m_tblCamModel.Add(505, 167);
		}

		protected override void CreateConvCamCompress()
		{
			base.CreateConvCamCompress();

			m_tblCamCompress.Add(494, 1);
			m_tblCamCompress.Add(495, 6);
			m_tblCamCompress.Add(496, 7);
			m_tblCamCompress.Add(497, 1);
			m_tblCamCompress.Add(498, 6);
			m_tblCamCompress.Add(499, 7);
			m_tblCamCompress.Add(500, 1);
			m_tblCamCompress.Add(501, 6);
			m_tblCamCompress.Add(502, 7);
			m_tblCamCompress.Add(503, 1);
			m_tblCamCompress.Add(504, 6);
			m_tblCamCompress.Add(505, 7);
		}

		// カメラ情報(Ethernet)で設定可能なパラメータを設定
		protected override void CreateSettableCamNetPort()
		{
			// 入力装置
			base.CreateSettableCamNetPort();
		}
		#endregion

		/// <summary>
		/// Returns the base result unchanged if it is nonzero, leaving propOptions as the base left
		/// it. Otherwise it rebuilds the array as the base options followed by twelve interface
		/// numbers. Duplicates are kept because the list follows m_tblCamIfNo for codes 494 to 505
		/// one by one, in the same order that GetOptCamNetModelCompress appends those codes.
		/// </summary>
		protected override int GetOptCamIfNo(ref int[] propOptions)
		{
			int ret = base.GetOptCamIfNo(ref propOptions);
			if (0 != ret)
			{
				return ret;
			}

			int i;

			List<int> nListTemp = new List<int>();
			int size = propOptions.Length;
			for (i = 0; i < size; i++)
			{
				nListTemp.Add(propOptions[i]);
			}

			nListTemp.Add(17);
			nListTemp.Add(35);
			nListTemp.Add(36);
			nListTemp.Add(17);
			nListTemp.Add(35);
			nListTemp.Add(36);
			nListTemp.Add(17);
			nListTemp.Add(35);
			nListTemp.Add(36);
			nListTemp.Add(17);
			nListTemp.Add(35);
			nListTemp.Add(36);

			propOptions = nListTemp.ToArray();

			return 0;
		}

		/// <summary>
		/// Follows the same pattern as GetOptCamIfNo: when the base result is zero, a new array
		/// holds the base options plus codes 494 to 505. Example: a base array of length n becomes
		/// length n + 12, with 505 as its last element.
		/// </summary>
		protected override int GetOptCamNetModelCompress(ref int[] propOptions)
		{
			int ret = base.GetOptCamNetModelCompress(ref propOptions);
			if (0 != ret)
			{
				return ret;
			}

			int i;

			List<int> nListTemp = new List<int>();
			int size = propOptions.Length;
			for (i = 0; i < size; i++)
			{
				nListTemp.Add(propOptions[i]);
			}

			nListTemp.Add(494);
			nListTemp.Add(495);
			nListTemp.Add(496);
			nListTemp.Add(497);
			nListTemp.Add(498);
			nListTemp.Add(499);
			nListTemp.Add(500);
			nListTemp.Add(501);
			nListTemp.Add(502);
			nListTemp.Add(503);
			nListTemp.Add(504);
			nListTemp.Add(505);

			propOptions = nListTemp.ToArray();

			return 0;
		}
	}
}
