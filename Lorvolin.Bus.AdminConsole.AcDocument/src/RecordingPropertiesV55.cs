/*
 * Adds one more model value, 168, and three model/compression codes (506 to 508) on top of
 * RecPropertiesNd4V53x, using the same pattern. Every override calls its base first, so the 53x
 * entries are added and then these. The registration lists are rebuilt again with 168 inserted.
 * Each GetOpt override extends the already extended base list by three more entries.
 */
using System.Collections;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// 録画条件プロパティをラップするクラスです。
	/// </summary>
	public class RecordingPropertiesV55 : RecPropertiesNd4V53x
	{
		/// <summary>
		/// This nested enum has the same name and values as the one in RecPropertiesNd4V53x and
		/// hides it inside this class.
		/// </summary>
		public enum MntDiskFormatMode
		{
			Manual = 0,
			Auto = 1
		}

		protected byte FormatFlags55x;

		public RecordingPropertiesV55()
		{
			FormatFlags55x = 0;
		}

		#region protect

		protected override void CreateGetOptionTable()
		{
			base.CreateGetOptionTable();

			m_tblCamAudio.Add(168, m_optOnOff);

			// As in the base class, 11010049 reuses the option object stored under 1245185, which
			// must already exist. The other two keys get the on/off options.
			m_tblRateType3.Add(11010049, m_tblRateType3[1245185]);
			m_tblRateType3.Add(11010054, m_optOnOff);
			m_tblRateType3.Add(11010055, m_optOnOff);

			// These are the same lists as in RecPropertiesNd4V53x, except that o2 and o4 insert
			// 168 right after 84. This whole table again replaces the one the base call built.
			int[] o2 = { 0, 92, 56, 57, 58, 59, 1, 17, 21, 22, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9, 10, 11, 12, 13, 14, 15, 16, 25, 7, 20, 8, 136, 159, 63, 160, 62, 74, 137, 96, 69, 70, 99, 52, 53, 93, 87, 164, 165, 111, 112, 126, 138, 102, 103, 166, 167, 116, 127, 140, 106, 107, 143, 109, 60, 108, 161, 48,
            49, 77, 117, 118, 119, 120, 121, 122, 123, 144, 132, 133, 134, 125, 85, 84, 168, 72, 98, 83, 81, 82, 76, 75, 67, 141, 68, 73, 142, 94, 78, 97, 26, 27, 28, 29, 55 };
			int[] o3 = { 0, 90, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46, 91 };
			int[] o4 = { 0, 92, 56, 57, 58, 59, 1, 17, 21, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9, 10, 11, 12, 13, 14, 15, 16, 25, 7, 20, 8, 63, 62, 74, 137, 96, 69, 70, 99, 51, 53,
             54, 101, 64, 65, 93, 95, 86, 87, 88, 89, 164, 165, 111, 112, 145, 146, 126, 138, 147, 148, 149, 150, 102, 103, 113, 114, 139, 104, 105, 166, 167, 115, 116, 151, 152, 127, 140, 153, 154, 106, 107,
             143, 109, 60, 61, 47, 49, 50, 100, 79, 77, 117, 118, 128, 129, 119, 130, 131, 120, 121, 122, 123, 144, 133, 162, 155, 156, 124, 163, 157, 158, 134, 125, 85, 84, 168, 110, 71, 72, 98, 83, 81, 82,
             76, 75, 66, 67, 68, 73, 142, 94, 80, 78, 97, 26, 27, 28, 29, 55 };
			int[] o5 = { 0, 90, 35, 36, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46, 91 };
			Hashtable dt = new Hashtable();
			m_tblRegCameras = dt;
			dt.Add(0, o2);
			m_tblRegCameras.Add(1, o3);
			m_tblRegCameras.Add(65536, o4);			// CH2は使えないので不要だがでマルチフォーマットを考えて登録しておく
			m_tblRegCameras.Add(65537, o5);
		
			int[] o6 = { 1, 6, 7 };
			// Model 168 takes the same compression codes 1, 6 and 7 as models 164 to 167.
			m_tblRegCamComp.Add(168, o6);
		}

		protected override void CreateConvCamModelComp()
		{
			base.CreateConvCamModelComp();

			// Example: 11010054 maps to 507, which then gives interface 35, maker 0, model 168 and
			// compression 6.
			m_tblCamModelComp.Add(11010049, 506);
			m_tblCamModelComp.Add(11010054, 507);
			m_tblCamModelComp.Add(11010055, 508);
		}

		protected override void CreateConvCamIfNo()
		{
			base.CreateConvCamIfNo();

			m_tblCamIfNo.Add(506, 17);
			m_tblCamIfNo.Add(507, 35);
			m_tblCamIfNo.Add(508, 36);
		}

		protected override void CreateConvCamMaker()
		{
			base.CreateConvCamMaker();

			m_tblCamMaker.Add(506, 0);
			m_tblCamMaker.Add(507, 0);
			m_tblCamMaker.Add(508, 0);
		}

		protected override void CreateConvCamModel()
		{
			base.CreateConvCamModel();

			m_tblCamModel.Add(506, 168);
			m_tblCamModel.Add(507, 168);
			m_tblCamModel.Add(508, 168);
		}

		protected override void CreateConvCamCompress()
		{
			base.CreateConvCamCompress();

			m_tblCamCompress.Add(506, 1);
			m_tblCamCompress.Add(507, 6);
			m_tblCamCompress.Add(508, 7);
		}

		// カメラ情報(Ethernet)で設定可能なパラメータを設定
		protected override void CreateSettableCamNetPort()
		{
			// 入力装置
			base.CreateSettableCamNetPort();
		}
		#endregion

		/// <summary>
		/// The base call already appends twelve numbers. On success the result is the options from
		/// the base chain plus fifteen appended entries, the last three being 17, 35 and 36 for
		/// codes 506 to 508.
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

			propOptions = nListTemp.ToArray();

			return 0;
		}

		/// <summary>
		/// When the base returns 0, the result is the options from the base chain followed by 494
		/// to 508 in ascending order. A nonzero base result is passed back with propOptions
		/// untouched by this method.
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

			nListTemp.Add(506);
			nListTemp.Add(507);
			nListTemp.Add(508);

			propOptions = nListTemp.ToArray();

			return 0;
		}
	}
}
