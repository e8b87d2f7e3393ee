/*
 * Extends the base property record with two boolean settings, under ids 471 and 470, and with 24
 * camera codes from 305 to 328. Each Create*Table override calls its base first and then adds
 * entries, so every table holds the base entries plus these. Getters, setters, checkers and option
 * providers are registered as delegates under the same id, so callers dispatch by id. Each camera
 * code is tied to a combined key, an interface number, maker 0, a model and a compression value,
 * and the two GetOpt overrides append the codes and their interface numbers in the same order.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument {
	using Lorvolin.Bus.AdminConsole.AcCommon;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	#region RecPropertiesNd4V41x
	public class RecPropertiesNd4V41x : RecPropertiesNd4V34x {
		/// <summary>
		/// Stores the 471 setting as a byte, 1 for on and 0 for off, as written by
		/// SetValSrvMailSsl.
		/// </summary>
		protected			byte			m_srvMailSsl;
		/// <summary>
		/// One on/off byte per index for the 470 setting, holding 1 or 0; its length is fixed at
		/// four by the constructor.
		/// </summary>
		protected			byte[]			m_athLevelDownload;

		#region RecPropertiesNd4V41x
		public RecPropertiesNd4V41x()
			: base() {
            // Four slots, so the indexed get and set accept index 0 to 3 only; any other index
            // throws IndexOutOfRangeException on array access.
            m_athLevelDownload = new byte[4];
		}
		#endregion	// RecPropertiesNd4V41x

		#region CreateGetValueTable
		protected override void CreateGetValueTable() {
			// The base call must come first because it creates m_fGetValue and fills the inherited
			// ids; Add would throw if one of these ids were already present.
			base.CreateGetValueTable();

			m_fGetValue.Add(471 , new RecProperties.GetValBool(GetValSrvMailSsl));
			// Id 470 uses the indexed delegate form, so callers must supply an index into
			// m_athLevelDownload.
			m_fGetValue.Add(470 , new RecProperties.GetValBool_Idx(GetValUsrLevelDownload));
		}
		#endregion	// CreateGetValueTable

		#region CreateSetValueTable
		protected override void CreateSetValueTable() {
			base.CreateSetValueTable();

			m_fSetValue.Add(471 , new RecProperties.SetValBool(SetValSrvMailSsl));
			m_fSetValue.Add(470 , new RecProperties.SetValBool_Idx(SetValUsrLevelDownload));
		}
		#endregion	// CreateSetValueTable

        #region CreateCheckValueTable
        protected override void CreateCheckValueTable() {
            base.CreateCheckValueTable();

            m_fChkValue.Add(471 , new RecProperties.ChkValBool(ChkValSrvMailSsl));
            // Both checks use the non-indexed bool signature, so a checked value is validated
            // without an index.
            m_fChkValue.Add(470 , new RecProperties.ChkValBool(ChkValUsrLevelDownload));
        }
        #endregion  // CreateCheckValueTable

		#region CreateGetOptionTable
		protected override void CreateGetOptionTable() {
			// The base must run first: the entries below read m_tblRateType3[1245185] and add to
			// tables the base sets up.
			base.CreateGetOptionTable();

			// A single option of 0, used below for the three keys whose model is 108.
			int[]			optNone			= new int[]	{
				0x00,
			};
			// Models 102 to 107 each get the on/off option set in this table.
			m_tblCamAudio.Add(102, m_optOnOff);
			m_tblCamAudio.Add(103, m_optOnOff);
			m_tblCamAudio.Add(104, m_optOnOff);
			m_tblCamAudio.Add(105, m_optOnOff);
			m_tblCamAudio.Add(106, m_optOnOff);
			m_tblCamAudio.Add(107, m_optOnOff);

			// Keys here equal (model << 16) | compression for the new camera codes; for example,
			// 6684673 is 0x660001, which is model 102 (0x66) with compression 1, matching code 305
			// in the model and compression tables. Compression 1 keys reuse the base option array
			// stored under 1245185, while compression 6 and 7 keys use on/off.
			m_tblRateType3.Add(6684673, m_tblRateType3 [1245185]);
			m_tblRateType3.Add(6684678, m_optOnOff);
			m_tblRateType3.Add(6684679, m_optOnOff);
			m_tblRateType3.Add(6750209, m_tblRateType3 [1245185]);
			m_tblRateType3.Add(6750214, m_optOnOff);
			m_tblRateType3.Add(6750215, m_optOnOff);
			m_tblRateType3.Add(6815745, m_tblRateType3 [1245185]);
			m_tblRateType3.Add(6815750, m_optOnOff);
			m_tblRateType3.Add(6815751, m_optOnOff);
			m_tblRateType3.Add(6881281, m_tblRateType3 [1245185]);
			m_tblRateType3.Add(6881286, m_optOnOff);
			m_tblRateType3.Add(6881287, m_optOnOff);
			m_tblRateType3.Add(6946817, m_tblRateType3 [1245185]);
			m_tblRateType3.Add(6946822, m_optOnOff);
			m_tblRateType3.Add(6946823, m_optOnOff);
			m_tblRateType3.Add(7012353, m_tblRateType3 [1245185]);
			m_tblRateType3.Add(7012358, m_optOnOff);
			m_tblRateType3.Add(7012359, m_optOnOff);
			m_tblRateType3.Add(7208961, m_tblRateType3 [1245185]);
			m_tblRateType3.Add(7208966, m_optOnOff);
			m_tblRateType3.Add(7208967, m_optOnOff);
			// Keys 0x6C0001, 0x6C0006 and 0x6C0007 belong to model 108, and only these get the
			// single-zero option list instead of the entries used above.
			m_tblRateType3.Add(7077889, optNone);
			m_tblRateType3.Add(7077894, optNone);
			m_tblRateType3.Add(7077895, optNone);

			int[]			cam1st			= new int[]	{
				0x00, 0x5c, 0x38, 0x39, 0x3A, 0x3B, 0x01, 0x11, 0x15, 0x16,
				0x03, 0x02, 0x12, 0x17, 0x13, 0x04, 0x05, 0x18, 0x06, 0x09,
				0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x19, 0x07, 0x14,
				0x08, 0x3F, 0x3E, 0x4A, 0x60, 0x45, 0x46, 0x63, 0x34, 0x35,
				0x5D, 0x57, 0x66, 0x67, 0x6A, 0x6B, 0x3C, 0x6C, 0x30, 0x31,
				0x4D, 0x55, 0x54, 0x48, 0x62, 0x53, 0x51, 0x52, 0x4C, 0x4B,
				0x43, 0x44, 0x49, 0x5E, 0x4E, 0x61, 0x1A, 0x1B, 0x1C, 0x1D,
				0x37,
			};
			int[]			net1st			= new int[]	{
				0x00, 0x5A, 0x1E, 0x25, 0x26, 0x1F, 0x20, 0x21, 0x22, 0x27,
				0x28, 0x29, 0x2A, 0x2B, 0x2C, 0x2D, 0x2E, 0x5B,
			};
			int[]			cam2nd			= new int[]	{
				0x00, 0x5c, 0x38, 0x39, 0x3A, 0x3B, 0x01, 0x11, 0x15, 0x03,
				0x02, 0x12, 0x17, 0x13, 0x04, 0x05, 0x18, 0x06, 0x09, 0x0A,
				0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x19, 0x07, 0x14, 0x08,
				0x3F, 0x3E, 0x4A, 0x60, 0x45, 0x46, 0x63, 0x33, 0x35, 0x36,
				0x65, 0x40, 0x41, 0x5D, 0x5F, 0x56, 0x57, 0x58, 0x59, 0x66,
				0x67, 0x68, 0x69, 0x6A, 0x6B, 0x3C, 0x3D, 0x2F, 0x31, 0x32,
				0x64, 0x4f, 0x4d, 0x55, 0x54, 0x6E, 0x47, 0x48, 0x62, 0x53,
				0x51, 0x52, 0x4C, 0x4B, 0x42, 0x43, 0x44, 0x49, 0x5E, 0x50,
				0x4E, 0x61, 0x1A, 0x1B, 0x1C, 0x1D, 0x37,
			};
			int[]			net2nd			= new int[]	{
				0x00, 0x5a, 0x23, 0x24, 0x1e, 0x25, 0x26, 0x1f, 0x20, 0x21,
				0x22, 0x27, 0x28, 0x29, 0x2a, 0x2b, 0x2c, 0x2d, 0x2e, 0x5b,
			};
			// Replaces whatever table the base built, so only the four lists below are available
			// after this method runs.
			m_tblRegCameras			= new Hashtable();
			// Keys pair a 0 or 1 low part with a 0 or 0x10000 high part, giving four option lists
			// of codes.
			m_tblRegCameras.Add(0 , cam1st);
			m_tblRegCameras.Add(1 , net1st);
			m_tblRegCameras.Add(0x10000 , cam2nd);
			m_tblRegCameras.Add(0x10001 , net2nd);

			// Allowed compression values for the new models, the same three values that
			// m_tblCamCompress assigns below.
			int[]			optCompress		= new int[]	{
				0x01, 0x06, 0x07,
			};
			m_tblRegCamComp.Add(102 , optCompress);
			m_tblRegCamComp.Add(103 , optCompress);
			m_tblRegCamComp.Add(104 , optCompress);
			m_tblRegCamComp.Add(105 , optCompress);
			m_tblRegCamComp.Add(106 , optCompress);
			m_tblRegCamComp.Add(107 , optCompress);
			m_tblRegCamComp.Add(110 , optCompress);
			m_tblRegCamComp.Add(108 , optCompress);

			// Both new settings offer only the on/off option set.
			m_fGetOption.Add(471 , new RecProperties.GetOptNone(GetOptSrvMailSsl));
			m_fGetOption.Add(470 , new RecProperties.GetOptNone(GetOptUsrLevelDownload));
		}
		#endregion	// CreateGetOptionTable

		#region CreateGetStringTable
		protected override void CreateGetStringTable() {
			base.CreateGetStringTable();

			// Only 471 gets a string table here; 470 receives none in this class.
			m_tblStrings.Add(471, m_tblStrOnOff);
		}
		#endregion	// CreateGetStringTable

		#region CreateConvCamModelComp
		protected override void CreateConvCamModelComp() {
			base.CreateConvCamModelComp();

			// Maps each combined model/compression key to its camera code; for example, 0x6E0006
			// maps to 327, which the later tables tie to model 110 and compression 6.
			m_tblCamModelComp.Add(6684673, 305);
			m_tblCamModelComp.Add(6684678, 306);
			m_tblCamModelComp.Add(6684679, 307);
			m_tblCamModelComp.Add(6750209, 308);
			m_tblCamModelComp.Add(6750214, 309);
			m_tblCamModelComp.Add(6750215, 310);
			m_tblCamModelComp.Add(6815745, 311);
			m_tblCamModelComp.Add(6815750, 312);
			m_tblCamModelComp.Add(6815751, 313);
			m_tblCamModelComp.Add(6881281, 314);
			m_tblCamModelComp.Add(6881286, 315);
			m_tblCamModelComp.Add(6881287, 316);
			m_tblCamModelComp.Add(6946817, 317);
			m_tblCamModelComp.Add(6946822, 318);
			m_tblCamModelComp.Add(6946823, 319);
			m_tblCamModelComp.Add(7012353, 320);
			m_tblCamModelComp.Add(7012358, 321);
			m_tblCamModelComp.Add(7012359, 322);
			m_tblCamModelComp.Add(7208961, 326);
			m_tblCamModelComp.Add(7208966, 327);
			m_tblCamModelComp.Add(7208967, 328);
			m_tblCamModelComp.Add(7077889, 323);
			m_tblCamModelComp.Add(7077894, 324);
			m_tblCamModelComp.Add(7077895, 325);
		}
		#endregion	// CreateConvCamModelComp

		#region CreateConvCamIfNo
		protected override void CreateConvCamIfNo() {
			base.CreateConvCamIfNo();

			// The interface number follows the compression pattern: codes with compression 1 give
			// 17, 6 gives 35 and 7 gives 36.
			m_tblCamIfNo.Add(305, 17);
			m_tblCamIfNo.Add(306, 35);
			m_tblCamIfNo.Add(307, 36);
			m_tblCamIfNo.Add(308, 17);
			m_tblCamIfNo.Add(309, 35);
			m_tblCamIfNo.Add(310, 36);
			m_tblCamIfNo.Add(311, 17);
			m_tblCamIfNo.Add(312, 35);
			m_tblCamIfNo.Add(313, 36);
			m_tblCamIfNo.Add(314, 17);
			m_tblCamIfNo.Add(315, 35);
			m_tblCamIfNo.Add(316, 36);
			m_tblCamIfNo.Add(317, 17);
			m_tblCamIfNo.Add(318, 35);
			m_tblCamIfNo.Add(319, 36);
			m_tblCamIfNo.Add(320, 17);
			m_tblCamIfNo.Add(321, 35);
			m_tblCamIfNo.Add(322, 36);
			m_tblCamIfNo.Add(326, 17);
			m_tblCamIfNo.Add(327, 35);
			m_tblCamIfNo.Add(328, 36);
			m_tblCamIfNo.Add(323, 17);
			m_tblCamIfNo.Add(324, 35);
			m_tblCamIfNo.Add(325, 36);
		}
		#endregion	// CreateConvCamIfNo

		#region CreateConvCamMaker
		protected override void CreateConvCamMaker() {
			base.CreateConvCamMaker();

			// Every new code maps to maker 0.
			m_tblCamMaker.Add(305, 0);
			m_tblCamMaker.Add(306, 0);
			m_tblCamMaker.Add(307, 0);
			m_tblCamMaker.Add(308, 0);
			m_tblCamMaker.Add(309, 0);
			m_tblCamMaker.Add(310, 0);
			m_tblCamMaker.Add(311, 0);
			m_tblCamMaker.Add(312, 0);
			m_tblCamMaker.Add(313, 0);
			m_tblCamMaker.Add(314, 0);
			m_tblCamMaker.Add(315, 0);
			m_tblCamMaker.Add(316, 0);
			m_tblCamMaker.Add(317, 0);
			m_tblCamMaker.Add(318, 0);
			m_tblCamMaker.Add(319, 0);
			m_tblCamMaker.Add(320, 0);
			m_tblCamMaker.Add(321, 0);
			m_tblCamMaker.Add(322, 0);
			m_tblCamMaker.Add(326, 0);
			m_tblCamMaker.Add(327, 0);
			m_tblCamMaker.Add(328, 0);
			m_tblCamMaker.Add(323, 0);
			m_tblCamMaker.Add(324, 0);
			m_tblCamMaker.Add(325, 0);
		}
		#endregion	// CreateConvCamMaker

		#region CreateConvCamModel
		protected override void CreateConvCamModel() {
			base.CreateConvCamModel();
			// Each run of three consecutive codes shares one model; codes 326 to 328 map to 110,
			// and 323 to 325 map to 108.
			m_tblCamModel.Add(305, 102);
			m_tblCamModel.Add(306, 102);
			m_tblCamModel.Add(307, 102);
			m_tblCamModel.Add(308, 103);
			m_tblCamModel.Add(309, 103);
			m_tblCamModel.Add(310, 103);
			m_tblCamModel.Add(311, 104);
			m_tblCamModel.Add(312, 104);
			m_tblCamModel.Add(313, 104);
			m_tblCamModel.Add(314, 105);
			m_tblCamModel.Add(315, 105);
			m_tblCamModel.Add(316, 105);
			m_tblCamModel.Add(317, 106);
			m_tblCamModel.Add(318, 106);
			m_tblCamModel.Add(319, 106);
			m_tblCamModel.Add(320, 107);
			m_tblCamModel.Add(321, 107);
			m_tblCamModel.Add(322, 107);
			m_tblCamModel.Add(326, 110);
			m_tblCamModel.Add(327, 110);
			m_tblCamModel.Add(328, 110);
			m_tblCamModel.Add(323, 108);
			m_tblCamModel.Add(324, 108);
			m_tblCamModel.Add(325, 108);
		}
		#endregion	// CreateConvCamModel

		#region CreateConvCamCompress
		protected override void CreateConvCamCompress() {
			base.CreateConvCamCompress();
			// Compression cycles 1, 6, 7 within each group of three codes, matching the low part
			// of the keys in CreateConvCamModelComp.
			m_tblCamCompress.Add(305, 1);
			m_tblCamCompress.Add(306, 6);
			m_tblCamCompress.Add(307, 7);
			m_tblCamCompress.Add(308, 1);
			m_tblCamCompress.Add(309, 6);
			m_tblCamCompress.Add(310, 7);
			m_tblCamCompress.Add(311, 1);
			m_tblCamCompress.Add(312, 6);
			m_tblCamCompress.Add(313, 7);
			m_tblCamCompress.Add(314, 1);
			m_tblCamCompress.Add(315, 6);
			m_tblCamCompress.Add(316, 7);
			m_tblCamCompress.Add(317, 1);
			m_tblCamCompress.Add(318, 6);
			m_tblCamCompress.Add(319, 7);
			m_tblCamCompress.Add(320, 1);
			m_tblCamCompress.Add(321, 6);
			m_tblCamCompress.Add(322, 7);
			m_tblCamCompress.Add(326, 1);
			m_tblCamCompress.Add(327, 6);
			m_tblCamCompress.Add(328, 7);
			m_tblCamCompress.Add(323, 1);
			m_tblCamCompress.Add(324, 6);
			m_tblCamCompress.Add(325, 7);
		}
		#endregion	// CreateConvCamCompress

        #region CreateSettableCamNetPort
        protected override void CreateSettableCamNetPort() {
            // Adds nothing beyond the base table.
            base.CreateSettableCamNetPort();
        }
        #endregion  // CreateSettableCamNetPort

		#region GetOptCamIfNo
		protected override int GetOptCamIfNo(ref int[] propOptions) {
			// When the base returns a nonzero error, propOptions is returned unchanged and none of
			// the new entries are appended.
			int				error			= base.GetOptCamIfNo(ref propOptions);
			if (0 != error)
				return error;

			// Copies the base options into a list, because arrays cannot grow, and then appends 24
			// interface numbers.
			List<int>			lst				= new List<int>();
			int				nLen			= propOptions.Length;
			for (int idx = 0; idx < nLen; idx++) {
				lst.Add(propOptions[idx]);
			}
			// These follow the order of codes appended in GetOptCamNetModelCompress, so the nth
			// value here is the interface number of the nth new code there (for example, 305 gives
			// 17 and 307 gives 36).
			lst.Add(17);
			lst.Add(35);
			lst.Add(36);
			lst.Add(17);
			lst.Add(35);
			lst.Add(36);
			lst.Add(17);
			lst.Add(35);
			lst.Add(36);
			lst.Add(17);
			lst.Add(35);
			lst.Add(36);
			lst.Add(17);
			lst.Add(35);
			lst.Add(36);
			lst.Add(17);
			lst.Add(35);
			lst.Add(36);
			lst.Add(17);
			lst.Add(35);
			lst.Add(36);
			lst.Add(17);
			lst.Add(35);
			lst.Add(36);
			// Replaces the caller's array with a new, longer one holding the base entries followed
			// by the additions.
			propOptions		= lst.ToArray();

			return 0;
		}
		#endregion	// GetOptCamIfNo

        #region GetOptCamNetModelCompress
        protected override int GetOptCamNetModelCompress(ref int[] propOptions) {
			int				error			= base.GetOptCamNetModelCompress(ref propOptions);
			if (0 != error)
				return error;

			List<int>			lst				= new List<int>();
			int				nLen			= propOptions.Length;
			for (int idx = 0; idx < nLen; idx++) {
				lst.Add(propOptions[idx]);
			}
			// The order lists 326 to 328 before 323 to 325, the same order used in every
			// conversion table and in GetOptCamIfNo; keep both lists aligned when editing.
			lst.Add(305);
			lst.Add(306);
			lst.Add(307);
			lst.Add(308);
			lst.Add(309);
			lst.Add(310);
			lst.Add(311);
			lst.Add(312);
			lst.Add(313);
			lst.Add(314);
			lst.Add(315);
			lst.Add(316);
			lst.Add(317);
			lst.Add(318);
			lst.Add(319);
			lst.Add(320);
			lst.Add(321);
			lst.Add(322);
			lst.Add(326);
			lst.Add(327);
			lst.Add(328);
			lst.Add(323);
			lst.Add(324);
			lst.Add(325);
			propOptions		= lst.ToArray();

			return 0;
		}
		#endregion	// GetOptCamNetModelCompress

		#region GetOptSrvMailSsl
		protected int GetOptSrvMailSsl(ref int[] propOptions) {
			// Hands out the shared m_optOnOff array itself rather than a copy.
			propOptions	= m_optOnOff;
			return 0;
		}
		#endregion	// GetOptSrvMailSsl

		#region GetOptUsrLevelDownload
		protected int GetOptUsrLevelDownload(ref int[] propOptions) {
			propOptions	= m_optOnOff;
			return 0;
		}
		#endregion	// GetOptUsrLevelDownload

		#region GetValSrvMailSsl
		protected int GetValSrvMailSsl(ref bool value) {
			// Only a stored byte of exactly 1 reads as true; any other byte value reads as false.
			bool			bValue = (1 == m_srvMailSsl) ? true : false;
			value		= bValue;
			return 0;
		}
		#endregion	// GetValSrvMailSsl

		#region GetValUsrLevelDownload
		protected int GetValUsrLevelDownload(int index, ref bool value) {
			// The index is not range-checked here; valid values are 0 to 3.
			bool			bValue = (1 == m_athLevelDownload[index]) ? true : false;
			value		= bValue;
			return 0;
		}
		#endregion	// GetValUsrLevelDownload

		#region SetValSrvMailSsl
		protected int SetValSrvMailSsl(
			[MarshalAs(UnmanagedType.U1)]
			bool value
		) {
			// Converts the bool to 1 or 0 so that GetValSrvMailSsl reads it back unchanged.
			byte				u1Value			= (byte)(value ? 1 : 0);
			m_srvMailSsl								= u1Value;
			return 0;
		}
		#endregion	// SetValSrvMailSsl

		#region SetValUsrLevelDownload
		protected int SetValUsrLevelDownload(
			int index,
			[MarshalAs(UnmanagedType.U1)]
			bool value
		) {
			byte				u1Value			= (byte)(value ? 1 : 0);
			// Writes one slot; the other slots keep their values.
			m_athLevelDownload[index]	= u1Value;
			return 0;
		}
		#endregion	// SetValUsrLevelDownload
		
		#region ChkValSrvMailSsl
		protected int ChkValSrvMailSsl(
			[MarshalAs(UnmanagedType.U1)]
			bool value
		) {
			// Delegates validation to the shared ChkBools helper with this setting's id.
			return ChkBools(471, value);
		}
		#endregion	// ChkValSrvMailSsl

		#region ChkValUsrLevelDownload
		protected int ChkValUsrLevelDownload(
			[MarshalAs(UnmanagedType.U1)]
			bool value
		) {
			// Delegates to ChkBools with id 374 rather than the 470 under which this checker is
			// registered, so the rules applied are the ones ChkBools holds for 374.
			return ChkBools(374, value);
		}
		#endregion	// ChkValUsrLevelDownload
	}
	#endregion	RecPropertiesNd4V41x

}	// Lorvolin.Bus.AdminConsole.AcDocument
