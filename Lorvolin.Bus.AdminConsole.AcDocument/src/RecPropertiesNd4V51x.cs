using System;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// Extends the V50 property set with five more camera models (model codes 0x9F to 0xA3) and a
	/// disk-format display mode. Every table filled here is first filled by the base class, so each
	/// key added must be new to that table, or Hashtable.Add throws ArgumentException.
	/// </summary>
	public class RecPropertiesNd4V51x : RecPropertiesNd4V50x
	{
		public enum MntDiskFormatMode {
			Manual = 0,
			Auto,
		};

		/// <summary>
		/// Stored as a byte. It holds only 0 (Manual) or 1 (Auto), because SetValMntDiskFormatMode
		/// rejects anything else.
		/// </summary>
		protected byte	DiskFormatModeValue;

		public RecPropertiesNd4V51x()
			: base()
		{
			// A new instance starts in Manual mode.
			DiskFormatModeValue = (byte)MntDiskFormatMode.Manual;
		}

		protected override void CreateGetOptionTable()
		{
			// A single-element option list shared by the model 0xA1 entries below.
			int[]		nv0 = new int[] { 0 };


			// The base tables are built first, so the lookups by model 0x13 further down can find
			// their entries.
			base.CreateGetOptionTable();

			m_tblCamAudio.Add( 159, m_optOnOff );
			m_tblCamAudio.Add( 160, m_optOnOff );
			m_tblCamAudio.Add( 161, m_optOnOff );
			m_tblCamAudio.Add( 162, m_optOnOff );
			m_tblCamAudio.Add( 163, m_optOnOff );

			/****************************/
			m_tblRateType3.Add( ((0x9F) << 16) + 0x01,	m_tblRateType3[((0x13) << 16) + 0x01 ] );	// 3MX28
			m_tblRateType3.Add( ((0x9F) << 16) + 0x06,	m_optOnOff );	// 3MX28
			m_tblRateType3.Add( ((0x9F) << 16) + 0x07,	m_optOnOff );	// 3MX28
			m_tblRateType3.Add( ((0xA0) << 16) + 0x01,	m_tblRateType3[((0x13) << 16) + 0x01 ] );	// 3MX29
			m_tblRateType3.Add( ((0xA0) << 16) + 0x06,	m_optOnOff );	// 3MX29
			m_tblRateType3.Add( ((0xA0) << 16) + 0x07,	m_optOnOff );	// 3MX29
			// Model 0xA1 gets the single-value array nv0 for every compression code, so its only
			// selectable rate is 0.
			m_tblRateType3.Add( ((0xA1) << 16) + 0x01,	nv0 );	// 3MX30
			m_tblRateType3.Add( ((0xA1) << 16) + 0x06,	nv0 );	// 3MX30	No use
			m_tblRateType3.Add( ((0xA1) << 16) + 0x07,	nv0 );	// 3MX30	No use
			m_tblRateType3.Add( ((0xA2) << 16) + 0x01,	m_tblRateType3[((0x13) << 16) + 0x01 ] );	// 3MX31
			m_tblRateType3.Add( ((0xA2) << 16) + 0x06,	m_optOnOff );	// 3MX31
			m_tblRateType3.Add( ((0xA2) << 16) + 0x07,	m_optOnOff );	// 3MX31
			m_tblRateType3.Add( ((0xA3) << 16) + 0x01,	m_tblRateType3[((0x13) << 16) + 0x01 ] );	// 3MX32
			m_tblRateType3.Add( ((0xA3) << 16) + 0x06,	m_optOnOff );	// 3MX32
			m_tblRateType3.Add( ((0xA3) << 16) + 0x07,	m_optOnOff );	// 3MX32

			/****************************/
			/* Normal */
			int[]	t11_Record1_Camera0		= new int[]
				{ 0,
				  92,											// REM_PALETTE
				  56, 57, 58, 59,								// REM_CAM_NORMAL
				  1, 17, 21, 22, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9,
				  10, 11, 12, 13, 14, 15, 16, 25, 7, 20, 8,		// REM_CAM_PAL(3MX1)
				  136, 159, 63, // MD Range
				  160, 62, 74,
				  137, 96, 69,
				  70, 99, 52, 53, 93, 87,
				  111, 112,										// REM_CAM_SETUP
				  126, 138,										// REM_CAM_ONSCREEN
				  102, 103, 116, 127, 140,
				  106, 107, 143, 109, 60, 108,
				  161, 48, 49, 77,
				  117, 118, 119, 120, 121, 122, 123, 144, 132, 133,
				  134, 125, 85, 84, 72, 98, 83, 81, 82, 76, 75, 67,
				  141, 68, 73, 142, 94,
				  78, 97, 26, 27, 28, 29, 55
				};
			int[]	t11_Record1_Line0		= new int[]
				{ 0,
				  90,											// REM_PALETTE
				  30,											// REM_LINE_NORMAL
				  37, 38, 31, 32, 33, 34, 39, 40, 41,
				  42, 43, 44, 45, 46,							// REM_LINE_PAL(3MX2)
				  91
				};

			int[]	t11_Player1_Camera0		= new int[]
				{ 0,
				  92,											// REM_PALETTE
				  56, 57, 58, 59,								// REM_CAM_NORMAL
				  1, 17, 21, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9,	// REM_CAM_NTSC(3MX3)
				  10, 11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
				  63,											// MD Range
				  62, 74,
				  137, 96, 69,
				  70, 99, 51, 53, 54, 101,
				  64, 65, 93, 95,
				  86, 87, 88, 89,								// REM_CAM_AUDIO(3MX4)
				  111, 112,										// REM_CAM_SETUP(3MX5)
				  145, 146,										// REM_CAM_SETUP_N(3MX6)
				  126, 138,										// REM_CAM_ONSCREEN
				  147, 148, 149, 150,							// REM_CAM_ONSCREEN_N(3MX7)
				  102, 103,										// REM_CAM_AUTOPAN(3MX8)
				  113, 114,										// REM_CAM_AUTOSWITCH(3MX9)
				  139,											// REM_CAM_DISPLAY(3MX10)
				  104, 105,										// REM_CAM_MOTION(3MX11)
				  115, 116,										// REM_CAM_PRIVACY(3MX12)
				  151, 152,
				  127, 140,										// REM_CAM_ALARM(3MX13)
				  153, 154,										// REM_CAM_TIMERREC(3MX14)
				  106, 107,										// REM_CAM_SCHEDULE(3MX15)
				  143,											// REM_CAM_SENSOR(3MX16)
				  109,											// REM_CAM_RECLIST(3MX17)
				  60, 61,										// REM_CAM_SNAPSHOT(3MX18)
				  47,											// REM_CAM_AREA(3MX19)
				  49, 50, 100, 79,								// REM_CAM_CONNECT(3MX20)
				  77,											// REM_CAM_ACLS
				  117, 118, 128, 129,							// REM_CAM_USER(3MX21)
				  119, 130, 131,								// REM_CAM_USERACLS(3MX22)
				  120, 121, 122, 123, 144,						// REM_CAM_PASSWORD(3MX23)
				  133, 162,										// REM_CAM_TERMINAL(3MX24)
				  155, 156,										// REM_CAM_HARD(3MX25)
				  124,											// REM_CAM_HDD(3MX26)
				  163, 157, 158,								// REM_CAM_ERRNOTICE(3MX27)
				  134, 125,										// REM_CAM_MAINTENANCE(7010118)
				  85, 84, 110, 71, 72, 98, 83, 81, 82, 76, 75, 66,
				  67, 68, 73, 142, 94, 80, 78, 97,				// REM_POINTER(3MX3)
				  26, 27, 28, 29,								// REM_VIDEO
				  55											// REM_SWITCHER
				};
			int[]	t11_Player1_Line0		= new int[]
				{ 0,
				  90,											// REM_PALETTE
				  35, 36,										// REM_LINE_NTSC(3MX2)
				  30,											// REM_LINE_NORMAL
				  37, 38, 31, 32, 33, 34, 39, 40, 41,
				  42, 43, 44, 45, 46,
				  91
				};

			/****************************/

			m_tblRegCameras = new System.Collections.Hashtable();

			/* MX1-94CPU/ND4100Hybrid+ */
			m_tblRegCameras.Add( (0x00 << 16) | 0x0000, t11_Record1_Camera0 );
			/* MX2-94CPU/ND4100Hybrid+ */
			m_tblRegCameras.Add( (0x00 << 16) | 0x0001, t11_Record1_Line0 );
			/* MX3-PCI-ATM/DNR94CPU+ */
			m_tblRegCameras.Add( (0x01 << 16) | 0x0000, t11_Player1_Camera0 );
			/* MX3-PCI-ATM/DNR94CPU+ */
			m_tblRegCameras.Add( (0x01 << 16) | 0x0001, t11_Player1_Line0 );

			// The compression codes 1, 6 and 7 match the low-word codes used in the rate table
			// above and in m_tblCamModelComp. All five models share this one array instance.
			int[] compTypes = new int[] { 1, 6, 7 };
			m_tblRegCamComp.Add( 159, compTypes );
			m_tblRegCamComp.Add( 160, compTypes );
			m_tblRegCamComp.Add( 161, compTypes );
			m_tblRegCamComp.Add( 162, compTypes );
			m_tblRegCamComp.Add( 163, compTypes );
		}


		/* ConvCamModelComp() */
		protected override void CreateConvCamModelComp()
		{
			base.CreateConvCamModelComp();

			// Key = model * 65536 + compression code, the same packing as model << 16. For
			// example, 0x9F*65536+6 = 0x9F0006 maps to the combined code 0x01E0. The combined
			// codes 0x01DF to 0x01ED run in sequence, three per model.
			m_tblCamModelComp.Add( 0x9F*65536+1, 0x01DF );					/* 3MX28: MAI1612HS */
			m_tblCamModelComp.Add( 0x9F*65536+6, 0x01E0 );					/* 3MX28: MAI1612IS_v1.00 */
			m_tblCamModelComp.Add( 0x9F*65536+7, 0x01E1 );					/* 3MX28: MAI1612IS_v1.01 */

			m_tblCamModelComp.Add( 0xA0*65536+1, 0x01E2 );					/* 3MX29: MAI3612HS */
			m_tblCamModelComp.Add( 0xA0*65536+6, 0x01E3 );					/* 3MX29: MAI3612IS_v1.00 */
			m_tblCamModelComp.Add( 0xA0*65536+7, 0x01E4 );					/* 3MX29: MAI3612IS_v1.01 */

			m_tblCamModelComp.Add( 0xA1*65536+1, 0x01E5 );					/* 3MX30: MAI3612HS */
			m_tblCamModelComp.Add( 0xA1*65536+6, 0x01E6 );					/* 3MX30: MAI3612IS_v1.00 */
			m_tblCamModelComp.Add( 0xA1*65536+7, 0x01E7 );					/* 3MX30: MAI3612IS_v1.01 */

			m_tblCamModelComp.Add( 0xA2*65536+1, 0x01E8 );					/* 3MX31: MAI1612HS */
			m_tblCamModelComp.Add( 0xA2*65536+6, 0x01E9 );					/* 3MX31: MAI1612IS_v1.00 */
			m_tblCamModelComp.Add( 0xA2*65536+7, 0x01EA );					/* 3MX31: MAI1612IS_v1.01 */

			m_tblCamModelComp.Add( 0xA3*65536+1, 0x01EB );					/* 3MX32: MAI1612HS */
			m_tblCamModelComp.Add( 0xA3*65536+6, 0x01EC );					/* 3MX32: MAI1612IS_v1.00 */
			m_tblCamModelComp.Add( 0xA3*65536+7, 0x01ED );					/* 3MX32: MAI1612IS_v1.01 */
		}

		/* ConvCamIfNo() */
		protected override void CreateConvCamIfNo()
		{
			base.CreateConvCamIfNo();

			// Maps each combined code to an interface number. The compression-1 variants use 17,
			// and the 6 and 7 variants use 35 and 36.
			m_tblCamIfNo.Add( 0x01DF, 17 );						/* 3MX28: MAI1612HS */
			m_tblCamIfNo.Add( 0x01E0, 35 );						/* 3MX28: MAI1612IS_v1.00 */
			m_tblCamIfNo.Add( 0x01E1, 36 );						/* 3MX28: MAI1612IS_v1.01 */

			m_tblCamIfNo.Add( 0x01E2, 17 );						/* 3MX29: MAI3612HS */
			m_tblCamIfNo.Add( 0x01E3, 35 );						/* 3MX29: MAI3612IS_v1.00 */
			m_tblCamIfNo.Add( 0x01E4, 36 );						/* 3MX29: MAI3612IS_v1.01 */

			m_tblCamIfNo.Add( 0x01E5, 17 );						/* 3MX30: MAI3612HS */
			m_tblCamIfNo.Add( 0x01E6, 35 );						/* 3MX30: MAI3612IS_v1.00 */
			m_tblCamIfNo.Add( 0x01E7, 36 );						/* 3MX30: MAI3612IS_v1.01 */

			m_tblCamIfNo.Add( 0x01E8, 17 );						/* 3MX31: MAI1612HS */
			m_tblCamIfNo.Add( 0x01E9, 35 );						/* 3MX31: MAI1612IS_v1.00 */
			m_tblCamIfNo.Add( 0x01EA, 36 );						/* 3MX31: MAI1612IS_v1.01 */

			m_tblCamIfNo.Add( 0x01EB, 17 );						/* 3MX32: MAI1612HS */
			m_tblCamIfNo.Add( 0x01EC, 35 );						/* 3MX32: MAI1612IS_v1.00 */
			m_tblCamIfNo.Add( 0x01ED, 36 );						/* 3MX32: MAI1612IS_v1.01 */
		}

		/* CreateConvCamMaker() */
		protected override void CreateConvCamMaker()
		{
			base.CreateConvCamMaker();

			// Every combined code added here maps to maker 0.
			m_tblCamMaker.Add( 0x01DF, 0 );						/* 3MX28: MAI1612HS */
			m_tblCamMaker.Add( 0x01E0, 0 );						/* 3MX28: MAI1612IS_v1.00 */
			m_tblCamMaker.Add( 0x01E1, 0 );						/* 3MX28: MAI1612IS_v1.01 */

			m_tblCamMaker.Add( 0x01E2, 0 );						/* 3MX29: MAI3612HS */
			m_tblCamMaker.Add( 0x01E3, 0 );						/* 3MX29: MAI3612IS_v1.00 */
			m_tblCamMaker.Add( 0x01E4, 0 );						/* 3MX29: MAI3612IS_v1.01 */

			m_tblCamMaker.Add( 0x01E5, 0 );						/* 3MX30: MAI3612HS */
			m_tblCamMaker.Add( 0x01E6, 0 );						/* 3MX30: MAI3612IS_v1.00 */
			m_tblCamMaker.Add( 0x01E7, 0 );						/* 3MX30: MAI3612IS_v1.01 */

			m_tblCamMaker.Add( 0x01E8, 0 );						/* 3MX31: MAI1612HS */
			m_tblCamMaker.Add( 0x01E9, 0 );						/* 3MX31: MAI1612IS_v1.00 */
			m_tblCamMaker.Add( 0x01EA, 0 );						/* 3MX31: MAI1612IS_v1.01 */

			m_tblCamMaker.Add( 0x01EB, 0 );						/* 3MX32: MAI1612HS */
			m_tblCamMaker.Add( 0x01EC, 0 );						/* 3MX32: MAI1612IS_v1.00 */
			m_tblCamMaker.Add( 0x01ED, 0 );						/* 3MX32: MAI1612IS_v1.01 */
		}

		/* CreateConvCamModel() */
		protected override void CreateConvCamModel()
		{
			base.CreateConvCamModel();

			// Reverse lookup from the combined code to its model code. It must agree with the
			// upper word of the key in CreateConvCamModelComp.
			m_tblCamModel.Add( 0x01DF, 0x009F );					/* 3MX28: MAI1612HS */
			m_tblCamModel.Add( 0x01E0, 0x009F );					/* 3MX28: MAI1612IS_v1.00 */
			m_tblCamModel.Add( 0x01E1, 0x009F );					/* 3MX28: MAI1612IS_v1.01 */

			m_tblCamModel.Add( 0x01E2, 0x00A0 );					/* 3MX29: MAI3612HS */
			m_tblCamModel.Add( 0x01E3, 0x00A0 );					/* 3MX29: MAI3612IS_v1.00 */
			m_tblCamModel.Add( 0x01E4, 0x00A0 );					/* 3MX29: MAI3612IS_v1.01 */

			m_tblCamModel.Add( 0x01E5, 0x00A1 );					/* 3MX30: MAI3612HS */
			m_tblCamModel.Add( 0x01E6, 0x00A1 );					/* 3MX30: MAI3612IS_v1.00 */
			m_tblCamModel.Add( 0x01E7, 0x00A1 );					/* 3MX30: MAI3612IS_v1.01 */

			m_tblCamModel.Add( 0x01E8, 0x00A2 );					/* 3MX31: MAI1612HS */
			m_tblCamModel.Add( 0x01E9, 0x00A2 );					/* 3MX31: MAI1612IS_v1.00 */
			m_tblCamModel.Add( 0x01EA, 0x00A2 );					/* 3MX31: MAI1612IS_v1.01 */

			m_tblCamModel.Add( 0x01EB, 0x00A3 );					/* 3MX32: MAI1612HS */
			m_tblCamModel.Add( 0x01EC, 0x00A3 );					/* 3MX32: MAI1612IS_v1.00 */
			m_tblCamModel.Add( 0x01ED, 0x00A3 );					/* 3MX32: MAI1612IS_v1.01 */
		}

		/* CreateConvCamCompress() */
		protected override void CreateConvCamCompress()
		{
			base.CreateConvCamCompress();

			// Reverse lookup from the combined code to its compression code. It must agree with
			// the lower word of the key in CreateConvCamModelComp.
			m_tblCamCompress.Add( 0x01DF, 1 );						/* 3MX28: MAI1612HS */
			m_tblCamCompress.Add( 0x01E0, 6 );						/* 3MX28: MAI1612IS_v1.00 */
			m_tblCamCompress.Add( 0x01E1, 7 );						/* 3MX28: MAI1612IS_v1.01 */

			m_tblCamCompress.Add( 0x01E2, 1 );						/* 3MX29: MAI3612HS */
			m_tblCamCompress.Add( 0x01E3, 6 );						/* 3MX29: MAI3612IS_v1.00 */
			m_tblCamCompress.Add( 0x01E4, 7 );						/* 3MX29: MAI3612IS_v1.01 */

			m_tblCamCompress.Add( 0x01E5, 1 );						/* 3MX30: MAI3612HS */
			m_tblCamCompress.Add( 0x01E6, 6 );						/* 3MX30: MAI3612IS_v1.00 */
			m_tblCamCompress.Add( 0x01E7, 7 );						/* 3MX30: MAI3612IS_v1.01 */

			m_tblCamCompress.Add( 0x01E8, 1 );						/* 3MX31: MAI1612HS */
			m_tblCamCompress.Add( 0x01E9, 6 );						/* 3MX31: MAI1612IS_v1.00 */
			m_tblCamCompress.Add( 0x01EA, 7 );						/* 3MX31: MAI1612IS_v1.01 */

			m_tblCamCompress.Add( 0x01EB, 1 );						/* 3MX32: MAI1612HS */
			m_tblCamCompress.Add( 0x01EC, 6 );						/* 3MX32: MAI1612IS_v1.00 */
			m_tblCamCompress.Add( 0x01ED, 7 );						/* 3MX32: MAI1612IS_v1.01 */
		}

		/* CreateSettableCamNetPort() */
		protected override void CreateSettableCamNetPort()
		{
			base.CreateSettableCamNetPort();
		}

		/* GetOptCamIfNo() */
		protected override int GetOptCamIfNo( ref int [] propOptions )
		{
			System.Collections.Generic.List<int>	opts;
			int	i;

			// A base failure is returned as is, and propOptions is then left as the base set it.
			int ret = base.GetOptCamIfNo( ref propOptions );
			if ( ret != (int)ErrorCode.OK ) { return ret; }

			opts = new System.Collections.Generic.List<int>();
			// Copies the base options into a list so the new entries can be appended. propOptions
			// must be non-null once the base returns OK.
			for ( i = 0; i <propOptions.Length; i++ ) {
				opts.Add( propOptions[i] );
			}

			// Interface numbers are appended once per combined code, so 17, 35 and 36 appear five
			// times each, and the list can hold duplicates.
			opts.Add(17);						/* 3MX28: MAI1612HS */
			opts.Add(35);						/* 3MX28: MAI1612IS_v1.00 */
			opts.Add(36);						/* 3MX28: MAI1612IS_v1.01 */

			opts.Add(17);						/* 3MX29: MAI3612HS */
			opts.Add(35);						/* 3MX29: MAI3612IS_v1.00 */
			opts.Add(36);						/* 3MX29: MAI3612IS_v1.01 */

			opts.Add(17);						/* 3MX30: MAI3612HS */
			opts.Add(35);						/* 3MX30: MAI3612IS_v1.00 */
			opts.Add(36);						/* 3MX30: MAI3612IS_v1.01 */

			opts.Add(17);						/* 3MX31: MAI1612HS */
			opts.Add(35);						/* 3MX31: MAI1612IS_v1.00 */
			opts.Add(36);						/* 3MX31: MAI1612IS_v1.01 */

			opts.Add(17);						/* 3MX32: MAI1612HS */
			opts.Add(35);						/* 3MX32: MAI1612IS_v1.00 */
			opts.Add(36);						/* 3MX32: MAI1612IS_v1.01 */

			propOptions = opts.ToArray();

			return (int)ErrorCode.OK;
		}

		/* GetOptCamNetModelCompress() */
		protected override int GetOptCamNetModelCompress( ref int [] propOptions )
		{
			System.Collections.Generic.List<int>	opts;
			int	i;

			// On a base failure, its error is passed up unchanged.
			int ret = base.GetOptCamNetModelCompress( ref propOptions );
			if ( ret != (int)ErrorCode.OK ) { return ret; }

			opts = new System.Collections.Generic.List<int>();
			for ( i = 0; i <propOptions.Length; i++ ) {
				opts.Add( propOptions[i] );
			}

			// 479 to 493 are the decimal forms of 0x01DF to 0x01ED, the combined codes added
			// above, in the same order.
			opts.Add(479);						/* 3MX28: MAI1612HS */
			opts.Add(480);						/* 3MX28: MAI1612IS_v1.00 */
			opts.Add(481);						/* 3MX28: MAI1612IS_v1.01 */

			opts.Add(482);						/* 3MX29: MAI3612HS */
			opts.Add(483);						/* 3MX29: MAI3612IS_v1.00 */
			opts.Add(484);						/* 3MX29: MAI3612IS_v1.01 */

			opts.Add(485);						/* 3MX30: MAI3612HS */
			opts.Add(486);						/* 3MX30: MAI3612IS_v1.00 */
			opts.Add(487);						/* 3MX30: MAI3612IS_v1.01 */

			opts.Add(488);						/* 3MX31: MAI1612HS */
			opts.Add(489);						/* 3MX31: MAI1612IS_v1.00 */
			opts.Add(490);						/* 3MX31: MAI1612IS_v1.01 */

			opts.Add(491);						/* 3MX32: MAI1612HS */
			opts.Add(492);						/* 3MX32: MAI1612IS_v1.00 */
			opts.Add(493);						/* 3MX32: MAI1612IS_v1.01 */

			propOptions = opts.ToArray();

			return (int)ErrorCode.OK;
		}

		/* CreateGetStringTable() */
		protected override void CreateGetStringTable()
		{
			System.Collections.Hashtable	context;

			base.CreateGetStringTable();

			context = new System.Collections.Hashtable();
			// The display texts are keyed by option value: 0 is Manual and 1 is Auto, matching
			// MntDiskFormatMode.
			context.Add( 0,  m_wordCtrl.GetWord( 2291014 ) );				// MSG:2291014
			context.Add( 1,  m_wordCtrl.GetWord( 2291015 ) );				// MSG:2291015
			m_tblStrings.Add( 476, context );								// REM_MNT_CHG_DF_DISP_MODE
		}

		/* GetValMntDiskFormatMode() */
		protected override int GetValMntDiskFormatMode( ref int value )
		{
			value = DiskFormatModeValue;

			return (int)ErrorCode.OK;
		}

		/* SetValMntDiskFormatMode() */
		protected override int SetValMntDiskFormatMode( int value )
		{
			int		nRet;

			// Accepts only 0 and 1. Any other value returns ERR_INVALID and leaves the stored mode
			// unchanged.
			switch (value) {
			case (byte)MntDiskFormatMode.Manual:
			case (byte)MntDiskFormatMode.Auto:
					DiskFormatModeValue = (byte)value;
				nRet = (int)ErrorCode.OK;
				break;

			default:
				nRet = (int)ErrorCode.ERR_INVALID;
				break;
			}

			return nRet;
		}

		/* ChkValMntDiskFormatMode() */
		protected override int ChkValMntDiskFormatMode( int value )
		{
			// Validates against the options registered under 476, the same key as the display
			// texts.
			return CheckOption( 476, value );
		}

		/* GetOptMntDiskFormatMode() */
		protected override int GetOptMntDiskFormatMode( ref int [] propOptions )					/* 3MX33v2 */
		{
			int []		opt;										/* "Auto Format Disk Display" */

			// The order here is the order in which the options are offered, Manual before Auto.
			opt = new int[]{
				(int)MntDiskFormatMode.Manual,						/* Manual */
				(int)MntDiskFormatMode.Auto,						/* Auto */
			};

			propOptions = opt;

			return (int)ErrorCode.OK;
		}
	}

	/// <summary>
	/// Adds property 434, the per-camera network resolution, wiring it into the get, option, set,
	/// check and string tables.
	/// </summary>
	public class RecPropertiesNd4V52x : RecPropertiesNd4V51x
	{
		public RecPropertiesNd4V52x()
		{
		}

		/* CreateGetValueTable() */
		protected override void CreateGetValueTable()
		{
			base.CreateGetValueTable();

			// Each table's key 434 must be unused in the base tables, or Hashtable.Add throws.
			m_fGetValue.Add( 434, new GetValInt_Idx( GetValCamNetResolveV52 ) );	// REM_CAM_NET_RESOLVE			V52 Add
		}

		/* CreateGetOptionTable() */
		protected override void CreateGetOptionTable()
		{
			base.CreateGetOptionTable();

			m_fGetOption.Add( 434, new GetOptNone( GetOptCamNetResolveV52 ) );		// REM_CAM_NET_RESOLVE			V52 Add
		}

		/* CreateSetValueTable() */
		protected override void CreateSetValueTable()
		{
			base.CreateSetValueTable();

			m_fSetValue.Add( 434, new SetValInt_Idx( SetValCamNetResolveV52 ) );	// REM_CAM_NET_RESOLVE			V52 Add
		}

		/* CreateCheckValueTable() */
		protected override void CreateCheckValueTable()
		{
			base.CreateCheckValueTable();

			m_fChkValue.Add( 434, new ChkValInt( ChkValCamNetResolveV52 ) );		// REM_CAM_NET_RESOLVE			V52 Add
		}

		/* CreateGetStringTable() */
		protected override void CreateGetStringTable()
		{
			System.Collections.Hashtable	context;

			base.CreateGetStringTable();

			context = new System.Collections.Hashtable();
			// Texts for the values 0 to 7. GetOptCamNetResolveV52 offers only 0, 1, 2 and 6, so
			// some of these entries are never offered as options.
			context.Add( 0,  m_wordCtrl.GetWord( 2000600 ) );				// MSG:2000600
			context.Add( 1,  m_wordCtrl.GetWord( 2000601 ) );				// MSG:2000601
			context.Add( 2,  m_wordCtrl.GetWord( 2000602 ) );				// MSG:2000602
			context.Add( 3,  m_wordCtrl.GetWord( 2000603 ) );				// MSG:2000603
			context.Add( 4,  m_wordCtrl.GetWord( 2000604 ) );				// MSG:2000604
			context.Add( 5,  m_wordCtrl.GetWord( 2000605 ) );				// MSG:2000605
			context.Add( 6,  m_wordCtrl.GetWord( 2000606 ) );				// MSG:2000606
			context.Add( 7,  m_wordCtrl.GetWord( 2000607 ) );				// MSG:2000607
			m_tblStrings.Add( 434, context );								// REM_CAM_NET_RESOLVE			V52 Add
		}

		/* GetValCamNetResolveV52() */
		protected int GetValCamNetResolveV52( int index, ref int value )
		{
			// index selects an entry in CameraOnvifUnits and is not range-checked here. An index
			// outside the array throws IndexOutOfRangeException.
			value = CameraOnvifUnits[index].Resolve;

			return (int)ErrorCode.OK;
		}

		/* SetValCamNetResolveV52() */
		protected int SetValCamNetResolveV52( int index, int value )				/* 7010118v1  */
		{
			// The value is truncated to a byte without a range check, so a caller should pass it
			// through ChkValCamNetResolveV52 first. An out-of-range index throws.
			CameraOnvifUnits[index].Resolve = (byte)value;

			return (int)ErrorCode.OK;
		}

		/* ChkValCamNetResolveV52() */
		protected int ChkValCamNetResolveV52( int value )
		{
			// Validates against the options registered under 434, which are the four values
			// returned by GetOptCamNetResolveV52.
			return CheckOption( 434, value );				// REM_CAM_NET_RESOLVE			V52 Add
		}

		/* GetOptCamNetResolveV52() */
		protected int GetOptCamNetResolveV52( ref int [] propOptions )
		{
			int []		opt;											/* REM_CAM_NET_RESOLVE		V52 Add */
			// The allowed resolutions are 0, 1, 2 and 6. Values 3 to 5 are not offered.
			opt = new int[]{
				(int)CamNetResolve.D1,									/* 0 */
				(int)CamNetResolve.CIF,									/* 1 */
				(int)CamNetResolve.QCIF,								/* 2 */
				(int)CamNetResolve.VGA,									/* 6 */
			};
			propOptions = opt;

			return (int)ErrorCode.OK;
		}
	}
}
