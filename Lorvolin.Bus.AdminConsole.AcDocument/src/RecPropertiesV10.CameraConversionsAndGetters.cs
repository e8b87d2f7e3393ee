using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// ND348/232 ver.1.0x文書管理クラス
	/// </summary>
	public partial class RecPropertiesV10 : RecPropertiesNd400
	{
		/// <summary>
		/// カメラ製造元・機種・圧縮形式コンバートテーブル作成
		/// </summary>
		protected override void CreateConvCamModelComp()
		{
			// The base entries are added first, and the ones below extend them. Adding a key that
			// is already present throws in the standard keyed collections. Any new entry therefore
			// needs a key that neither the base nor this list already uses.
			base.CreateConvCamModelComp();
			/// 新追加機種
			m_tblCamModelComp.Add(0x00010001, 108);		//	WV-SS836/G                                   MASTER STANDARD(Quad Stream)	
			// The raw keys come in pairs that share the upper 16 bits and differ in the low word
			// (0x0001, 0x0002). Each pair maps to two distinct compound values.
			m_tblCamModelComp.Add(0x00010002, 109);		//	WV-SW558/G                                   MASTER STANDARD(Quad Stream)	
			m_tblCamModelComp.Add(0x00110001, 124);		//	WV-S2536L                                    Lite Series(Quad Stream)	
			m_tblCamModelComp.Add(0x00110002, 125);		//	WV-S2531L                                    Lite Series(Quad Stream)	
			m_tblCamModelComp.Add(0x00120001, 126);		//	WV-S1636L                                    Lite Series(Quad Stream)	
			m_tblCamModelComp.Add(0x00120002, 127);		//	WV-S1531L                                    Lite Series(Quad Stream)	
			m_tblCamModelComp.Add(0x00040001, 16);		//	WV-SF438                                     Fisheye Series(Quad Stream)	
			m_tblCamModelComp.Add(0x00040002, 17);		//	WV-SF448                                     Fisheye Series(Quad Stream)	
			m_tblCamModelComp.Add(0x00050001, 110);		//	WV-SFV630                                    STANDARD                    (Quad Stream)	
			m_tblCamModelComp.Add(0x00050002, 111);		//	WV-SFV631L                                   Mid Range PLUS              (Quad Stream)	
			m_tblCamModelComp.Add(0x00060001, 120);		//	WV-SFN631                                    MID RANGE PLUS              (Quad Stream)	
			m_tblCamModelComp.Add(0x00060002, 121);		//	WV-SFN611L                                   MID RANGE                   (Quad Stream)	
			m_tblCamModelComp.Add(0x00070001, 18);		//	WV-SFV481L                                   Mid Range Series(Quad Stream)	
			m_tblCamModelComp.Add(0x00070002, 19);		//	WV-SFV481                                    Mid Range Series(Quad Stream)	
			m_tblCamModelComp.Add(0x00080001, 122);		//	WV-S3131                                     AI Series(Quad Stream)	
			m_tblCamModelComp.Add(0x00080002, 123);		//	WV-S3131L                                    AI Series(Quad Stream)	

			/// NW100
			m_tblCamModelComp.Add(0x00090001, 100);		//	WV-SC385                                     Box Series(H.264/MobileLow)	
			// Two raw keys map to separate compound values for the same model name. The
			// compression table later tells them apart as 1 and 2.
			m_tblCamModelComp.Add(0x00090002, 101);		//	WV-SC385                                     Box Series(H.264/MobileHigh)	
			m_tblCamModelComp.Add(0x000A0001, 102);		//	WV-SW395                                     Box Series(H.264/MobileLow)	
			m_tblCamModelComp.Add(0x000A0002, 103);		//	WV-SW395                                     Box Series(H.264/MobileHigh)	
			m_tblCamModelComp.Add(0x000B0001, 104);		//	WV-SC385A                                    Box Series(H.264/MobileLow)	
			m_tblCamModelComp.Add(0x000B0002, 105);		//	WV-SC385A                                    Box Series(H.264/MobileHigh)	
			m_tblCamModelComp.Add(0x000C0001, 106);		//	WV-SW395A                                    Box Series(H.264/MobileLow)	
			m_tblCamModelComp.Add(0x000C0002, 107);		//	WV-SW395A                                    Box Series(H.264/MobileHigh)	
			m_tblCamModelComp.Add(0x000D0001, 112);		//	WV-SFC631                                    Cube Series(H.264/MobileLow)	
			m_tblCamModelComp.Add(0x000D0002, 113);		//	WV-SFC631                                    Cube Series(H.264/MobileHigh)	
			m_tblCamModelComp.Add(0x000E0001, 114);		//	WV-SFC531                                    Cube Series(H.264/MobileLow)	
			m_tblCamModelComp.Add(0x000E0002, 115);		//	WV-SFC531                                    Cube Series(H.264/MobileHigh)	
			m_tblCamModelComp.Add(0x000F0001, 116);		//	WV-SFN531                                    Indoor Compact IR Series(H.264/MobileLow)	
			m_tblCamModelComp.Add(0x000F0002, 117);		//	WV-SFN531                                    Indoor Compact IR Series(H.264/MobileHigh)	
			m_tblCamModelComp.Add(0x00100001, 118);		//	WV-SFN531A                                   Indoor Compact IR Series(H.264/MobileLow)	
			m_tblCamModelComp.Add(0x00100002, 119);		//	WV-SFN531A                                   Indoor Compact IR Series(H.264/MobileHigh)

			/// 既存機種
			m_tblCamModelComp.Add(0x001A0001, 205);		//	WV-X6511N/X6511NC                            Wide View Series	
			// The keys in this group are not in ascending order (0x001B, 0x001D, 0x001C). Only
			// uniqueness matters to the table, not order.
			m_tblCamModelComp.Add(0x001B0001, 206);		//	WV-SW558N/SW558NC                            HD WV-SW500 Series	
			m_tblCamModelComp.Add(0x001D0001, 207);		//	WV-SW556N/SW556NC                            HD WV-SW500 Series	
			m_tblCamModelComp.Add(0x001C0001, 208);		//	WV-X65300N/X65300NC                          Wide View series	
			m_tblCamModelComp.Add(0x001E0001, 23);		//	WV-SP306                                     UHD Series(H.264/MOBILE)	
			m_tblCamModelComp.Add(0x001F0001, 24);		//	WV-SC384                                     HD WV-SC300 Series(H.264/MOBILE)	
			m_tblCamModelComp.Add(0x00200001, 25);		//	WV-SW396                                     HD WV-SW300 Series(H.264/MOBILE)	
			m_tblCamModelComp.Add(0x00210001, 26);		//	WV-SAN631(H.264/MOBILE)                      Lite Series	
			m_tblCamModelComp.Add(0x00220001, 27);		//	WV-SAC841(H.264/MOBILE)                      Lite Series	
			m_tblCamModelComp.Add(0x00230001, 20);		//	WV-SPN611L                                   STANDARD (H.264/Mobile)	
			m_tblCamModelComp.Add(0x00240001, 28);		//	WV-SPV781L                                   Mid Range Series(H.264/MOBILE)	
		}
		/// <summary>
		/// カメラ機種・端子番号コンバートテーブル作成
		/// </summary>
		protected override void CreateConvCamIfNo()
		{
			// The base entries come first. Every compound value produced by CreateConvCamModelComp
			// needs a matching key here, or input-number lookups for that camera find nothing.
			base.CreateConvCamIfNo();
			/// 新追加機種
			m_tblCamIfNo.Add(108, 17);	//	WV-SS836/G                                   -                                            -	
			m_tblCamIfNo.Add(109, 18);	//	WV-SW558/G                                   -                                            -	
			m_tblCamIfNo.Add(124, 17);	//	WV-S2536L                                    -                                            -	
			m_tblCamIfNo.Add(125, 18);	//	WV-S2531L                                    -                                            -	
			m_tblCamIfNo.Add(126, 17);	//	WV-S1636L                                    -                                            -	
			m_tblCamIfNo.Add(127, 18);	//	WV-S1531L                                    -                                            -	
			m_tblCamIfNo.Add(16, 17);	//	WV-SF438                                     -                                            -	
			m_tblCamIfNo.Add(17, 18);	//	WV-SF448                                     -                                            -	
			m_tblCamIfNo.Add(110, 17);	//	WV-SFV630                                    -                                            -	
			m_tblCamIfNo.Add(111, 18);	//	WV-SFV631L                                   -                                            -	
			m_tblCamIfNo.Add(120, 17);	//	WV-SFN631                                    -                                            -	
			m_tblCamIfNo.Add(121, 18);	//	WV-SFN611L                                   -                                            -	
			// The keys here are the compound values (the second column of the raw-key table), not
			// the raw hex keys.
			m_tblCamIfNo.Add(18, 17);	//	WV-SFV481L                                   No.1                                         No.2	
			m_tblCamIfNo.Add(19, 18);	//	WV-SFV481                                    No.1                                         No.2	
			m_tblCamIfNo.Add(122, 17);	//	WV-S3131                                     -                                            -	
			m_tblCamIfNo.Add(123, 18);	//	WV-S3131L                                    -                                            -

			// NW100
			m_tblCamIfNo.Add(100, 21);	//	WV-SC385                                     -                                            -	
			m_tblCamIfNo.Add(101, 22);	//	WV-SC385                                     -                                            -	
			m_tblCamIfNo.Add(102, 23);	//	WV-SW395                                     -                                            -	
			m_tblCamIfNo.Add(103, 24);	//	WV-SW395                                     -                                            -	
			m_tblCamIfNo.Add(104, 25);	//	WV-SC385A                                    -                                            -	
			m_tblCamIfNo.Add(105, 26);	//	WV-SC385A                                    -                                            -	
			m_tblCamIfNo.Add(106, 27);	//	WV-SW395A                                    -                                            -	
			m_tblCamIfNo.Add(107, 28);	//	WV-SW395A                                    -                                            -	
			m_tblCamIfNo.Add(112, 21);	//	WV-SFC631                                    -                                            -	
			m_tblCamIfNo.Add(113, 22);	//	WV-SFC631                                    -                                            -	
			m_tblCamIfNo.Add(114, 23);	//	WV-SFC531                                    -                                            -	
			m_tblCamIfNo.Add(115, 24);	//	WV-SFC531                                    -                                            -	
			m_tblCamIfNo.Add(116, 25);	//	WV-SFN531                                    -                                            -	
			m_tblCamIfNo.Add(117, 26);	//	WV-SFN531                                    -                                            -	
			m_tblCamIfNo.Add(118, 27);	//	WV-SFN531A                                   -                                            -	
			m_tblCamIfNo.Add(119, 28);	//	WV-SFN531A                                   -                                            -

			/// 既存機種
			m_tblCamIfNo.Add(205, 20);	//	WV-X6511N/X6511NC                            -                                            -	
			m_tblCamIfNo.Add(206, 20);	//	WV-SW558N/SW558NC                            -                                            -	
			// This entry is added out of key order (208 before 207). That is harmless for a keyed
			// table, but keep it in mind when checking a key for duplicates by scanning.
			m_tblCamIfNo.Add(208, 20);	//	WV-X6530N/X6530NC                            -                                            -	
			m_tblCamIfNo.Add(207, 20);	//	WV-SW556N/SW556NC                            -                                            -	
			m_tblCamIfNo.Add(23, 6);	//	WV-SP306                                     -                                            -	
			m_tblCamIfNo.Add(24, 12);	//	WV-SC384                                     -                                            -	
			m_tblCamIfNo.Add(25, 13);	//	WV-SW396                                     -                                            -	
			m_tblCamIfNo.Add(26, 14);	//	WV-SAN631                                    -                                            -	
			m_tblCamIfNo.Add(27, 15);	//	WV-SAC841                                    -                                            -	
			m_tblCamIfNo.Add(20, 6);	//	WV-SPN611L                                   -                                            -	
			m_tblCamIfNo.Add(28, 6);	//	WV-SPV781L                                   -                                            -
		}
		/// <summary>
		/// カメラモデル・メーカーコンバートテーブル作成
		/// </summary>
		protected override void CreateConvCamMaker()
		{
			// The base entries come first. Every key must be a compound value produced by
			// CreateConvCamModelComp, or GetValCamNetMaker returns 9 for that camera.
			base.CreateConvCamMaker();
			/// 新追加機種
			m_tblCamMaker.Add(108, 0);  //	WV-SS836/G                                   -                                            -	
			m_tblCamMaker.Add(109, 0);  //	WV-SW558/G                                   -                                            -	
			m_tblCamMaker.Add(124, 0);  //	WV-S2536L                                    -                                            -	
			m_tblCamMaker.Add(125, 0);  //	WV-S2531L                                    -                                            -	
			m_tblCamMaker.Add(126, 0);  //	WV-S1636L                                    -                                            -	
			m_tblCamMaker.Add(127, 0);  //	WV-S1531L                                    -                                            -	
			m_tblCamMaker.Add(16, 0);   //	WV-SF438                                     -                                            -	
			m_tblCamMaker.Add(17, 0);   //	WV-SF448                                     -                                            -	
			m_tblCamMaker.Add(110, 0);  //	WV-SFV630                                    -                                            -	
			m_tblCamMaker.Add(111, 0);  //	WV-SFV631L                                   -                                            -	
			m_tblCamMaker.Add(120, 0);  //	WV-SFN631                                    -                                            -	
			m_tblCamMaker.Add(121, 0);  //	WV-SFN611L                                   -                                            -	
			m_tblCamMaker.Add(18, 0);   //	WV-SFV481L                                   -                                            -	
			m_tblCamMaker.Add(19, 0);   //	WV-SFV481                                    -                                            -	
			m_tblCamMaker.Add(122, 0);  //	WV-S3131                                     -                                            -	
			m_tblCamMaker.Add(123, 0);  //	WV-S3131L                                    -                                            -

			/// NW100
			m_tblCamMaker.Add(100, 0);  //	WV-SC385                                     -                                            -	
			m_tblCamMaker.Add(101, 0);  //	WV-SC385                                     -                                            -	
			m_tblCamMaker.Add(102, 0);  //	WV-SW395                                     -                                            -	
			m_tblCamMaker.Add(103, 0);  //	WV-SW395                                     -                                            -	
			m_tblCamMaker.Add(104, 0);  //	WV-SC385A                                    -                                            -	
			m_tblCamMaker.Add(105, 0);  //	WV-SC385A                                    -                                            -	
			m_tblCamMaker.Add(106, 0);  //	WV-SW395A                                    -                                            -	
			m_tblCamMaker.Add(107, 0);  //	WV-SW395A                                    -                                            -	
			m_tblCamMaker.Add(112, 0);  //	WV-SFC631                                    -                                            -	
			m_tblCamMaker.Add(113, 0);  //	WV-SFC631                                    -                                            -	
			m_tblCamMaker.Add(114, 0);  //	WV-SFC531                                    -                                            -	
			m_tblCamMaker.Add(115, 0);  //	WV-SFC531                                    -                                            -	
			m_tblCamMaker.Add(116, 0);  //	WV-SFN531                                    -                                            -	
			m_tblCamMaker.Add(117, 0);  //	WV-SFN531                                    -                                            -	
			m_tblCamMaker.Add(118, 0);  //	WV-SFN531A                                   -                                            -	
			m_tblCamMaker.Add(119, 0);  //	WV-SFN531A                                   -                                            -

			/// 既存機種
			m_tblCamMaker.Add(205, 0);  //	WV-X6511N/X6511NC                            -                                            -	
			m_tblCamMaker.Add(206, 0);  //	WV-SW558N/SW558NC                            -                                            -	
			m_tblCamMaker.Add(208, 0);  //	WV-X6530N/X6530NC                            -                                            -	
			m_tblCamMaker.Add(207, 0);  //	WV-SW556N/SW556NC                            -                                            -	
			// From this entry on the maker value is 1. All earlier entries in this method use 0,
			// and 0 is also the fallback value in GetValCamNetMaker.
			m_tblCamMaker.Add(23, 1);   //	WV-SP306                                     -                                            -	
			m_tblCamMaker.Add(24, 1);   //	WV-SC384                                     -                                            -	
			m_tblCamMaker.Add(25, 1);   //	WV-SW396                                     -                                            -	
			m_tblCamMaker.Add(26, 1);   //	WV-SAN631                                    -                                            -	
			m_tblCamMaker.Add(27, 1);   //	WV-SAC841                                    -                                            -	
			m_tblCamMaker.Add(20, 1);   //	WV-SPN611L                                   -                                            -	
			m_tblCamMaker.Add(28, 1);   //	WV-SPV781L                                   -                                            -
		}
		/// <summary>
		/// カメラモデルコンバートテーブル作成
		/// </summary>
		protected override void CreateConvCamModel()
		{
			// The base entries come first. A missing key here makes GetValCamNetModel return
			// 999999 with code 9.
			base.CreateConvCamModel();
			/// 新追加機種
			m_tblCamModel.Add(108, 1);      //	WV-SS836/G                                   -                                            -	
			m_tblCamModel.Add(109, 1);      //	WV-SW558/G                                   -                                            -	
			m_tblCamModel.Add(124, 17);     //	WV-S2536L                                    -                                            -	
			m_tblCamModel.Add(125, 17);     //	WV-S2531L                                    -                                            -	
			m_tblCamModel.Add(126, 18);     //	WV-S1636L                                    -                                            -	
			m_tblCamModel.Add(127, 18);     //	WV-S1531L                                    -                                            -	
			m_tblCamModel.Add(16, 4);       //	WV-SF438                                     -                                            -	
			m_tblCamModel.Add(17, 4);       //	WV-SF448                                     -                                            -	
			m_tblCamModel.Add(110, 5);      //	WV-SFV630                                    -                                            -	
			m_tblCamModel.Add(111, 5);      //	WV-SFV631L                                   -                                            -	
			m_tblCamModel.Add(120, 6);      //	WV-SFN631                                    -                                            -	
			m_tblCamModel.Add(121, 6);      //	WV-SFN611L                                   -                                            -	
			m_tblCamModel.Add(18, 7);       //	WV-SFV481L                                   -                                            -	
			m_tblCamModel.Add(19, 7);       //	WV-SFV481                                    -                                            -	
			m_tblCamModel.Add(122, 8);      //	WV-S3131                                     -                                            -	
			m_tblCamModel.Add(123, 8);      //	WV-S3131L                                    -                                            -

			/// NW100
			m_tblCamModel.Add(100, 9);      //	WV-SC385                                     -                                            -	
			m_tblCamModel.Add(101, 9);      //	WV-SC385                                     -                                            -	
			m_tblCamModel.Add(102, 10);     //	WV-SW395                                     -                                            -	
			m_tblCamModel.Add(103, 10);     //	WV-SW395                                     -                                            -	
			m_tblCamModel.Add(104, 11);     //	WV-SC385A                                    -                                            -	
			m_tblCamModel.Add(105, 11);     //	WV-SC385A                                    -                                            -	
			m_tblCamModel.Add(106, 12);     //	WV-SW395A                                    -                                            -	
			m_tblCamModel.Add(107, 12);     //	WV-SW395A                                    -                                            -	
			m_tblCamModel.Add(112, 13);     //	WV-SFC631                                    -                                            -	
			m_tblCamModel.Add(113, 13);     //	WV-SFC631                                    -                                            -	
			m_tblCamModel.Add(114, 14);     //	WV-SFC531                                    -                                            -	
			m_tblCamModel.Add(115, 14);     //	WV-SFC531                                    -                                            -	
			m_tblCamModel.Add(116, 15);     //	WV-SFN531                                    -                                            -	
			m_tblCamModel.Add(117, 15);     //	WV-SFN531                                    -                                            -	
			m_tblCamModel.Add(118, 16);     //	WV-SFN531A                                   -                                            -	
			m_tblCamModel.Add(119, 16);     //	WV-SFN531A                                   -                                            -

			/// 既存機種
			m_tblCamModel.Add(205, 26);     //	WV-X6511N/X6511NC                            -                                            -	
			m_tblCamModel.Add(206, 27);     //	WV-SW558N/SW558NC                            -                                            -	
			m_tblCamModel.Add(208, 28);     //	WV-X6530N/X6530NC                            -                                            -	
			m_tblCamModel.Add(207, 29);     //	WV-SW556N/SW556NC                            -                                            -	
			m_tblCamModel.Add(23, 30);      //	WV-SP306                                     -                                            -	
			m_tblCamModel.Add(24, 31);      //	WV-SC384                                     -                                            -	
			m_tblCamModel.Add(25, 32);      //	WV-SW396                                     -                                            -	
			m_tblCamModel.Add(26, 33);      //	WV-SAN631                                    -                                            -	
			m_tblCamModel.Add(27, 34);      //	WV-SAC841                                    -                                            -	
			m_tblCamModel.Add(20, 35);      //	WV-SPN611L                                   -                                            -	
			m_tblCamModel.Add(28, 36);      //	WV-SPV781L                                   -
		}
		/// <summary>
		/// カメラ圧縮形式コンバートテーブル作成
		/// </summary>
		protected override void CreateConvCamCompress()
		{
			// The base entries come first. A missing key here makes GetValCamNetCompress return 0
			// with code 9.
			base.CreateConvCamCompress();
			/// 新追加機種
			m_tblCamCompress.Add(108, 1);       //	WV-SS836/G                                   -                                            -	
			m_tblCamCompress.Add(109, 2);       //	WV-SW558/G                                   -                                            -	
			m_tblCamCompress.Add(124, 1);       //	WV-S2536L                                    -                                            -	
			m_tblCamCompress.Add(125, 2);       //	WV-S2531L                                    -                                            -	
			m_tblCamCompress.Add(126, 1);       //	WV-S1636L                                    -                                            -	
			m_tblCamCompress.Add(127, 2);       //	WV-S1531L                                    -                                            -	
			m_tblCamCompress.Add(16, 1);        //	WV-SF438                                     -                                            -	
			m_tblCamCompress.Add(17, 2);        //	WV-SF448                                     -                                            -	
			m_tblCamCompress.Add(110, 1);       //	WV-SFV630                                    -                                            -	
			m_tblCamCompress.Add(111, 2);       //	WV-SFV631L                                   -                                            -	
			m_tblCamCompress.Add(120, 1);       //	WV-SFN631                                    -                                            -	
			m_tblCamCompress.Add(121, 2);       //	WV-SFN611L                                   -                                            -	
			m_tblCamCompress.Add(18, 1);        //	WV-SFV481L                                   -                                            -	
			m_tblCamCompress.Add(19, 2);        //	WV-SFV481                                    -                                            -	
			m_tblCamCompress.Add(122, 1);       //	WV-S3131                                     -                                            -	
			m_tblCamCompress.Add(123, 2);       //	WV-S3131L                                    -                                            -

			/// NW100
			m_tblCamCompress.Add(100, 1);       //	WV-SC385                                     -                                            -	
			m_tblCamCompress.Add(101, 2);       //	WV-SC385                                     -                                            -	
			m_tblCamCompress.Add(102, 1);       //	WV-SW395                                     -                                            -	
			m_tblCamCompress.Add(103, 2);       //	WV-SW395                                     -                                            -	
			m_tblCamCompress.Add(104, 1);       //	WV-SC385A                                    -                                            -	
			m_tblCamCompress.Add(105, 2);       //	WV-SC385A                                    -                                            -	
			m_tblCamCompress.Add(106, 1);       //	WV-SW395A                                    -                                            -	
			m_tblCamCompress.Add(107, 2);       //	WV-SW395A                                    -                                            -	
			m_tblCamCompress.Add(112, 1);       //	WV-SFC631                                    -                                            -	
			m_tblCamCompress.Add(113, 2);       //	WV-SFC631                                    -                                            -	
			m_tblCamCompress.Add(114, 1);       //	WV-SFC531                                    -                                            -	
			m_tblCamCompress.Add(115, 2);       //	WV-SFC531                                    -                                            -	
			m_tblCamCompress.Add(116, 1);       //	WV-SFN531                                    -                                            -	
			m_tblCamCompress.Add(117, 2);       //	WV-SFN531                                    -                                            -	
			m_tblCamCompress.Add(118, 1);       //	WV-SFN531A                                   -                                            -	
			m_tblCamCompress.Add(119, 2);       //	WV-SFN531A                                   -                                            -

			/// 既存機種
			m_tblCamCompress.Add(205, 1);       //	WV-X6511N/X6511NC                            -                                            -	
			m_tblCamCompress.Add(206, 1);       //	WV-SW558N/SW558NC                            -                                            -	
			m_tblCamCompress.Add(208, 1);       //	WV-X6530N/X6530NC                            -                                            -	
			m_tblCamCompress.Add(207, 1);       //	WV-SW556N/SW556NC                            -                                            -	
			m_tblCamCompress.Add(23, 1);        //	WV-SP306                                     -                                            -	
			m_tblCamCompress.Add(24, 1);        //	WV-SC384                                     -                                            -	
			m_tblCamCompress.Add(25, 1);        //	WV-SW396                                     -                                            -	
			m_tblCamCompress.Add(26, 1);        //	WV-SAN631                                    -                                            -	
			m_tblCamCompress.Add(27, 1);        //	WV-SAC841                                    -                                            -	
			m_tblCamCompress.Add(20, 1);        //	WV-SPN611L                                   -                                            -	
			m_tblCamCompress.Add(28, 1);        //	WV-SPV781L                                   -
		}
		/// <summary>
		/// NdValGetインターフェースを実装するメソッド群ここから
		/// </summary>

		// システム設定関連
		/// <summary>
		/// パネルロック状態取得
		/// </summary>
		/// <param name="value">パネルロック状態</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysBasAutoLock(ref bool value)
		{
			// Only a stored 1 reads as true. Any other value, including 2 or a negative, reads as
			// false. The same rule applies to every "1 ==" conversion in this class.
			value = (1 == m_sysFrontLock) ? true : false;
			return 0;
		}
		/// <summary>
		/// パネルロックパスワード取得
		/// </summary>
		/// <param name="value">パネルロックパスワード</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysBasLockPass(ref string value)
		{
			// The stored string is handed out as is. No null or empty check is made, so an empty
			// or null password reaches the caller unchanged.
			value = m_sysFrontLockPass;
			return 0;
		}
		/// <summary>
		/// モニタ異常検出時間取得(分)
		/// </summary>
		/// <param name="value">モニタ異常検出時間(分)</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysBasErrorTime(ref int value)
		{
			value = m_sysErrorTime;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム開始年取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム開始年</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateInYear(int index, ref int value)
		{
			// index must lie inside m_sysSummerTimes, or the array access throws. The summary
			// gives 0 to 9. The same bound applies to all nine summer-time getters below.
			value = m_sysSummerTimes[index].SummerIn.TimeYear;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム開始月取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム開始月</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateInMonth(int index, ref int value)
		{
			value = m_sysSummerTimes[index].SummerIn.TimeMonth;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム開始日取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム開始日</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateInDay(int index, ref int value)
		{
			value = m_sysSummerTimes[index].SummerIn.TimeDay;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム開始時取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム開始時</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateInHour(int index, ref int value)
		{
			value = m_sysSummerTimes[index].SummerIn.TimeHour;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム開始分取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム開始分</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateInMinute(int index, ref int value)
		{
			value = m_sysSummerTimes[index].SummerIn.TimeMinute;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム終了年取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム終了年</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateOutYear(int index, ref int value)
		{
			// The end fields come from SummerOut and the start fields from SummerIn. Swapping the
			// two would reverse the daylight-saving period.
			value = m_sysSummerTimes[index].SummerOut.TimeYear;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム終了月取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム終了月</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateOutMonth(int index, ref int value)
		{
			value = m_sysSummerTimes[index].SummerOut.TimeMonth;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム終了日取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム終了日</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateOutDay(int index, ref int value)
		{
			value = m_sysSummerTimes[index].SummerOut.TimeDay;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム終了時取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム終了時</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateOutHour(int index, ref int value)
		{
			value = m_sysSummerTimes[index].SummerOut.TimeHour;
			return 0;
		}
		/// <summary>
		/// 夏時刻サマータイム終了分取得
		/// </summary>
		/// <param name="index">0～9、地域番号</param>
		/// <param name="value">夏時刻サマータイム終了分</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSysDateOutMinute(int index, ref int value)
		{
			value = m_sysSummerTimes[index].SummerOut.TimeMinute;
			return 0;
		}
		// 緊急モードテンプレート取得関連
		/// <summary>
		/// テンプレートカメラ録画レート取得
		/// </summary>
		/// <param name="index">0～19、録画カメラ番号</param>
		/// <param name="value">テンプレートカメラ録画レート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEmeCamRecRate(int index, ref int value)
		{
			// index must lie inside m_emeRecCam, or the array access throws. The summary gives 0
			// to 19.
			value = m_emeRecCam[index].RecRate;
			return 0;
		}
		/// <summary>
		/// テンプレート録画設定音声取得
		/// </summary>
		/// <param name="index">0～19、録画カメラ番号</param>
		/// <param name="value">テンプレート録画設定音声</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEmeCamRecAudio(int index, ref bool value)
		{
			// The audio flag follows the rule that only 1 counts as true.
			value = (1 == m_emeRecCam[index].Audio) ? true : false;
			return 0;
		}
		/// <summary>
		/// テンプレート録画設定SD取得
		/// </summary>
		/// <param name="index">0～19、録画カメラ番号</param>
		/// <param name="value">テンプレート録画設定SD</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEmeCamRecSd(int index, ref int value)
		{
			value = m_emeRecCam[index].SDMemRate;
			return 0;
		}
		// イベント処理端子入力関連
		/// <summary>
		/// アラームトリガー端子動作設定：録画カメラ番号取得
		/// </summary>
		/// <param name="index">0～19、端子番号</param>
		/// <param name="value">録画カメラ番号</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveTermTrmCh(int index, ref int value)
		{
			// index must lie inside m_eveTrmAlm, or the array access throws. The summary gives 0
			// to 19.
			value = m_eveTrmAlm[index].RecChannel;
			return 0;
		}
		/// <summary>
		/// アラームトリガー端子動作設定：動作プリセット取得
		/// </summary>
		/// <param name="index">0～19、端子番号</param>
		/// <param name="value">動作プリセット</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveTermTrmPreset(int index, ref int value)
		{
			value = m_eveTrmAlm[index].Preset;
			return 0;
		}
		/// <summary>
		/// アラームトリガー端子動作設定：動作プリセット表示文字列取得
		/// </summary>
		/// <param name="index">0～19、端子番号</param>
		/// <param name="value">動作プリセット表示文字列</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveTermTrmPresetDisp(int index, ref string value)
		{
			// Preset 0 is shown as an empty string instead of "0". Any other value is shown in
			// decimal, so 12 gives "12" and a negative value keeps its minus sign.
			value = (0 == m_eveTrmAlm[index].Preset) ? string.Empty : m_eveTrmAlm[index].Preset.ToString();
			return 0;
		}
		/// <summary>
		/// アラームトリガー端子動作設定：動作端子取得
		/// </summary>
		/// <param name="index">0～19、端子番号</param>
		/// <param name="value">動作端子</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveTermTrmOutput(int index, ref int value)
		{
			value = m_eveTrmAlm[index].OutTrm;
			return 0;
		}
		// サイトアラーム関連
		/// <summary>
		/// サイトアラーム時動作：録画カメラ番号取得
		/// </summary>
		/// <param name="index">0～19、取得エリア番号</param>
		/// <param name="value">録画カメラ番号</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveSiteCamCh(int index, ref int value)
		{
			value = m_eveSiteAlm[index].RecChannel;
			return 0;
		}
		/// <summary>
		/// サイトアラーム時動作：動作プリセット取得
		/// </summary>
		/// <param name="index">0～19、取得エリア番号</param>
		/// <param name="value">動作プリセット</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveSiteCamPreset(int index, ref int value)
		{
			value = m_eveSiteAlm[index].Preset;
			return 0;
		}
		/// <summary>
		/// サイトアラーム時動作：動作プリセット表示文字列取得
		/// </summary>
		/// <param name="index">0～19、取得エリア番号</param>
		/// <param name="value">動作プリセット表示文字列</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveSiteCamPresetDisp(int index, ref string value)
		{
			// Same display rule as the terminal alarm: preset 0 becomes an empty string.
			value = (0 == m_eveSiteAlm[index].Preset) ? string.Empty : m_eveSiteAlm[index].Preset.ToString();
			return 0;
		}
		/// <summary>
		/// サイトアラーム時動作：動作端子取得
		/// </summary>
		/// <param name="index">0～19、取得エリア番号</param>
		/// <param name="value">動作端子</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveSiteCamOutput(int index, ref int value)
		{
			value = m_eveSiteAlm[index].OutTrm;
			return 0;
		}
		/// <summary>
		/// 外部コマンド入力時動作：録画カメラ番号取得
		/// </summary>
		/// <param name="index">0～31、取得カメラ番号</param>
		/// <param name="value">録画カメラ番号</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveCmdCamCh(int index, ref int value)
		{
			// index must lie inside m_eveCmdAlm, or the array access throws. The summary gives 0
			// to 31, a wider range than the terminal and site alarm arrays.
			value = m_eveCmdAlm[index].RecChannel;
			return 0;
		}
		/// <summary>
		/// 外部コマンド入力時動作：動作プリセット取得
		/// </summary>
		/// <param name="index">0～31、取得カメラ番号</param>
		/// <param name="value">動作プリセット</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveCmdCamPreset(int index, ref int value)
		{
			value = m_eveCmdAlm[index].Preset;
			return 0;
		}
		/// <summary>
		/// 外部コマンド入力時動作：動作プリセット表示文字列取得
		/// </summary>
		/// <param name="index">0～31、取得カメラ番号</param>
		/// <param name="value">動作プリセット表示文字列</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveCmdCamPresetDisp(int index, ref string value)
		{
			// Same display rule: preset 0 becomes an empty string.
			value = (0 == m_eveCmdAlm[index].Preset) ? string.Empty : m_eveCmdAlm[index].Preset.ToString();
			return 0;
		}
		/// <summary>
		/// 外部コマンド入力時動作：動作端子取得
		/// </summary>
		/// <param name="index">0～31、取得カメラ番号</param>
		/// <param name="value">動作端子</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValEveCmdCamOutput(int index, ref int value)
		{
			value = m_eveCmdAlm[index].OutTrm;
			return 0;
		}
		// スケジュール別処理関連
		/// <summary>
		/// スケジュール別処理開始時刻(時)取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">スケジュール別処理開始時刻(時)</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeStartHour(int index, int index2, ref int value)
		{
			// The first index is the day of the week and the second is the schedule slot.
			// m_schRecCam below takes its indices the other way round (schedule, then camera), so
			// the argument order must not be copied between the two groups.
			value = m_schTimeTable[index, index2].StartHour;
			return 0;
		}
		/// <summary>
		/// スケジュール別処理開始時刻(分)取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">スケジュール別処理開始時刻(分)</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeStartMin(int index, int index2, ref int value)
		{
			value = m_schTimeTable[index, index2].StartMin;
			return 0;
		}
		/// <summary>
		/// スケジュール別処理終了時刻(時)取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">スケジュール別処理終了時刻(時)</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeEndHour(int index, int index2, ref int value)
		{
			// The end time is read from the Stop fields. No check is made that it falls after the
			// start time.
			value = m_schTimeTable[index, index2].StopHour;
			return 0;
		}
		/// <summary>
		/// スケジュール別処理終了時刻(分)取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">スケジュール別処理終了時刻(分)</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeEndMin(int index, int index2, ref int value)
		{
			value = m_schTimeTable[index, index2].StopMin;
			return 0;
		}
		/// <summary>
		/// スケジュール別処理設定取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">スケジュール別処理設定</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeProgram(int index, int index2, ref int value)
		{
			// ScheduleMode is returned as stored, with no range check or conversion.
			value = m_schTimeTable[index, index2].ScheduleMode;
			return 0;
		}
		/// <summary>
		/// 連動スケジュール設定取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">連動スケジュール設定</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeEvent(int index, int index2, ref bool value)
		{
			// The event flag follows the rule that only 1 counts as true. The same applies to the
			// flags below.
			value = (1 == m_schTimeTable[index, index2].EventMode) ? true : false;
			return 0;
		}
		/// <summary>
		/// 定時ft送信取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">定時ft送信</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeFtpIntSend(int index, int index2, ref bool value)
		{
			value = (1 == m_schTimeTable[index, index2].FtpIntSend) ? true : false;
			return 0;
		}
		/// <summary>
		/// 警報時ft送信設定取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">警報時ft送信設定</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeFtpAlmSend(int index, int index2, ref bool value)
		{
			value = (1 == m_schTimeTable[index, index2].FtpAlmSend) ? true : false;
			return 0;
		}
		/// <summary>
		/// 警報画面自動表示設定取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">警報画面自動表示設定</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeAlmPopup(int index, int index2, ref bool value)
		{
			value = (1 == m_schTimeTable[index, index2].AlmPopup) ? true : false;
			return 0;
		}
		/// <summary>
		/// LORVOLIN ADVANCE NETWORK PROTOCOL情報送信取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">LORVOLIN ADVANCE NETWORK PROTOCOL情報送信</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimePanpSend(int index, int index2, ref bool value)
		{
			value = (1 == m_schTimeTable[index, index2].PANPSend) ? true : false;
			return 0;
		}
		/// <summary>
		/// 警報時Eメール送信設定取得
		/// </summary>
		/// <param name="index">0～6(日～土)曜日種別</param>
		/// <param name="index2">0～9、スケジュール番号</param>
		/// <param name="value">警報時Eメール送信設定</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchTimeAlmMailSend(int index, int index2, ref bool value)
		{
			value = (1 == m_schTimeTable[index, index2].AlmMail) ? true : false;
			return 0;
		}
		// スケジュール別録画設定関連取得関連
		/// <summary>
		/// カメラ録画設定：プレ録画レート
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">プレ録画レート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamLiveRate(int index, int index2, ref int value)
		{
			// The first index is the schedule slot and the second is the recording camera. This is
			// the reverse of the [day, slot] order used by m_schTimeTable.
			value = m_schRecCam[index, index2].LiveRate;
			return 0;
		}
		/// <summary>
		/// カメラ録画設定：プレ録画音声
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">プレ録画音声</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamLiveAudio(int index, int index2, ref bool value)
		{
			value = (1 == m_schRecCam[index, index2].LiveAudio) ? true : false;
			return 0;
		}
		/// <summary>
		/// カメラ録画設定：MANUAL録画レート
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">MANUAL録画レート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamManualRate(int index, int index2, ref int value)
		{
			value = m_schRecCam[index, index2].ManualRate;
			return 0;
		}
		/// <summary>
		/// カメラ録画設定：SCHEDULE録画レート
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">SCHEDULE録画レート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamScheduleRate(int index, int index2, ref int value)
		{
			value = m_schRecCam[index, index2].ScheduleRate;
			return 0;
		}
		/// <summary>
		/// カメラ録画設定：EVENT PRE録画レート
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">EVENT PRE録画レート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamEvtPreRate(int index, int index2, ref int value)
		{
			value = m_schRecCam[index, index2].EventPreRate;
			return 0;
		}
		/// <summary>
		/// カメラ録画設定：EVENT PRE録画時間
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">EVENT PRE録画時間</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamEvtPreTime(int index, int index2, ref int value)
		{
			// The pre-event time is returned as stored, with no unit conversion.
			value = m_schRecCam[index, index2].EventPreTime;
			return 0;
		}
		/// <summary>
		/// カメラ録画設定：EVENT POST録画レート
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">EVENT POST録画レート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamEvtPostRate(int index, int index2, ref int value)
		{
			value = m_schRecCam[index, index2].EventPostRate;
			return 0;
		}
		/// <summary>
		/// カメラ録画設定：EVENT POST録画時間
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">EVENT POST録画時間</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamEvtPostTime(int index, int index2, ref int value)
		{
			value = m_schRecCam[index, index2].EventPostTime;
			return 0;
		}
		/// <summary>
		/// カメラ録画設定：録画音声
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">録画音声</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamAudio(int index, int index2, ref bool value)
		{
			value = (1 == m_schRecCam[index, index2].Audio) ? true : false;
			return 0;
		}
		/// <summary>
		/// カメラ録画設定：SD
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="index2">0～19、録画カメラ番号</param>
		/// <param name="value">SD</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchCamSd(int index, int index2, ref int value)
		{
			value = m_schRecCam[index, index2].SDMemRate;
			return 0;
		}
		// スケジュール別特定日設定受取関連
		/// <summary>
		/// スケジュール別特定日設定取得：月
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="value">スケジュール別特定日設定：月</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchSpecialMonth(int index, ref int value)
		{
			// index must lie inside m_schSpDay, or the array access throws. Month, day and date
			// are returned separately and are not checked to form a valid calendar date.
			value = m_schSpDay[index].Month;
			return 0;
		}
		/// <summary>
		/// スケジュール別特定日設定取得：日
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="value">スケジュール別特定日設定：日</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchSpecialDay(int index, ref int value)
		{
			value = m_schSpDay[index].Day;
			return 0;
		}
		/// <summary>
		/// スケジュール別特定日設定取得：日付
		/// </summary>
		/// <param name="index">0～9、スケジュール番号</param>
		/// <param name="value">スケジュール別特定日設定：日付</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValSchSpecialDate(int index, ref int value)
		{
			value = m_schSpDay[index].Date;
			return 0;
		}
		// カメラ設定関連取得関連
		/// <summary>
		/// カメラ設定：カメラ端子番号参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：カメラ端子番号</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamIfNo(int index, ref int value)
		{
			// index must lie inside NetworkCameras, or the access throws. The summary gives 0 to
			// 19, shown to users as No.1 to No.20.
			value = NetworkCameras[index].CamIFNo;
			return 0;
		}
		/// <summary>
		/// カメラ設定：カメラメーカー設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：カメラメーカー</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetMaker(int index, ref int value)
		{
			// The model/compression value is fetched through the overridable getter rather than
			// from NetworkCameras directly, so a subclass that changes that getter also changes
			// which key is looked up here.
			int camModCmp = 0;
			GetValCamNetModelCompress(index, ref camModCmp);

			// Every compound value that CreateConvCamModelComp can produce must also be a key in
			// m_tblCamMaker. Otherwise a configured camera falls into this branch.
			if (!m_tblCamMaker.ContainsKey(camModCmp))
			{
				// An unknown compound value yields maker 0 with return code 9. Callers must check
				// the return code, because 0 is also a valid maker value in the table.
				value = 0;
				return 9;
			}
			// The cast to int means the table stores values that need unboxing. A value of any
			// other boxed type would throw here.
			value = (int)m_tblCamMaker[camModCmp];
			return 0;
		}
		/// <summary>
		/// カメラ設定：カメラ機種と圧縮形式の複合値参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ機種と圧縮形式複合時取得値</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetModelCompress(int index, ref int value)
		{
			// The stored CamModel is already the converted compound value, such as 108 or 205. It
			// is not the raw hex key from m_tblCamModelComp. That is why the maker, model and
			// compression tables are keyed by these smaller numbers.
			value = NetworkCameras[index].CamModel;
			return 0;
		}
		/// <summary>
		/// カメラ設定：カメラ機種設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：カメラ機種</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetModel(int index, ref int value)
		{
			// The lookup follows the same pattern as GetValCamNetMaker, with a different table and
			// fallback.
			int camModCmp = 0;
			GetValCamNetModelCompress(index, ref camModCmp);

			if (!m_tblCamModel.ContainsKey(camModCmp))
			{
				// An unknown compound value yields 999999 with return code 9. No entry in the
				// shown table uses that value, so it cannot be confused with a real model number.
				value = 999999;
				return 9;
			}
			value = (int)m_tblCamModel[camModCmp];
			return 0;
		}
		/// <summary>
		/// カメラ設定：カメラ圧縮形式設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：カメラ圧縮形式</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetCompress(int index, ref int value)
		{
			// The lookup follows the same pattern as GetValCamNetMaker.
			int camModCmp = 0;
			GetValCamNetModelCompress(index, ref camModCmp);

			if (!m_tblCamCompress.ContainsKey(camModCmp))
			{
				// An unknown compound value yields compression 0 with return code 9. The shown
				// entries only use 1 and 2, so 0 marks the fallback here.
				value = 0;
				return 9;
			}
			value = (int)m_tblCamCompress[camModCmp];
			return 0;
		}
		/// <summary>
		/// カメラ設定：カメラアドレス設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：カメラアドレス</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetAddress(int index, ref string value)
		{
			// The address string is returned as stored, with no parsing or validation.
			value = NetworkCameras[index].Address;
			return 0;
		}
		/// <summary>
		/// カメラ設定：ポート設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：ポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetPort(int index, ref int value)
		{
			value = NetworkCameras[index].HttpPort;
			return 0;
		}
		/// <summary>
		/// カメラ設定：グループ設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：グループ</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetGroup(int index, ref int value)
		{
			value = NetworkCameras[index].GroupNo;
			return 0;
		}
		/// <summary>
		/// カメラ設定：タイトル設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：タイトル</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetTitle(int index, ref string value)
		{
			value = NetworkCameras[index].Title;
			return 0;
		}
		/// <summary>
		/// カメラ設定：ユーザー（カメラパソコン通信用ID）設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：ユーザー（カメラパソコン通信用ID）</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetUser(int index, ref string value)
		{
			value = NetworkCameras[index].UserName;
			return 0;
		}
		/// <summary>
		/// カメラ設定：パスワード（カメラパソコン通信用パスワード）設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：パスワード（カメラパソコン通信用パスワード）</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetPassword(int index, ref string value)
		{
			// The camera password is handed out as stored. No masking is applied here.
			value = NetworkCameras[index].Password;
			return 0;
		}
		/// <summary>
		/// カメラ設定：タイムゾーン設定参照
		/// </summary>
		/// <param name="index">0～19(NO.1～20)、カメラ番号</param>
		/// <param name="value">カメラ設定：タイムゾーン</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamNetTimeZome(int index, ref int value)
		{
			value = NetworkCameras[index].TimeZone;
			return 0;
		}
		/// <summary>
		/// カメラグループ名設定取得
		/// </summary>
		/// <param name="index">0～49(0～49)、グループ番号</param>
		/// <param name="value">カメラグループ名</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamGroupTitle(int index, ref string value)
		{
			// index must lie inside m_camGroupTitle, or the access throws. The summary gives 0 to
			// 49.
			value = m_camGroupTitle[index];
			return 0;
		}
		/// <summary>
		/// 1画面順次切替設定：画面番号[Step1]参照
		/// </summary>
		/// <param name="index">0～9(1～10シーケンス目)、シーケンス目</param>
		/// <param name="value">1画面順次切替設定：画面番号[Step1]</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamStepScreen1seq(int index, ref int value)
		{
			value = m_cam1Sequence[index].CamChannel;
			return 0;
		}
		/// <summary>
		/// 1画面順次切替設定：プリセット[Step1]参照
		/// </summary>
		/// <param name="index">0～9(1～10シーケンス目)、シーケンス目</param>
		/// <param name="value">1画面順次切替設定：プリセット[Step1]</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamStepPreset1seq(int index, ref int value)
		{
			// For the single-screen sequence, the Address field holds the preset number.
			value = m_cam1Sequence[index].Address;
			return 0;
		}
		/// <summary>
		/// 1画面順次切替設定：プリセット表示文字列[Step1]参照
		/// </summary>
		/// <param name="index">0～9(1～10シーケンス目)、シーケンス目</param>
		/// <param name="value">1画面順次切替設定：プリセット[Step1]</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamStepPresetDis1seq(int index, ref string value)
		{
			// Preset 0 is shown as an empty string, matching the alarm preset display rule.
			value = (0 == m_cam1Sequence[index].Address) ? string.Empty : m_cam1Sequence[index].Address.ToString();
			return 0;
		}
		/// <summary>
		/// 1画面順次切替設定：表示間隔[Step1]参照
		/// </summary>
		/// <param name="index">0～9(1～10シーケンス目)、シーケンス目</param>
		/// <param name="value">1画面順次切替設定：表示間隔[Step1]</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamStepInterval1seq(int index, ref int value)
		{
			value = m_cam1Sequence[index].Duration;
			return 0;
		}
		/// <summary>
		/// 4画面順次切替設定：画面番号[Step4]参照
		/// </summary>
		/// <param name="index">0～4(1～5シーケンス目)、シーケンス目</param>
		/// <param name="value">4画面順次切替設定：画面番号[Step4]</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamStepScreen4seq(int index, ref int value)
		{
			// index must lie inside m_cam4Sequence, or the access throws. The summary gives 0 to
			// 4, a shorter range than the ten-step single-screen sequence.
			value = m_cam4Sequence[index].CamChannel;
			return 0;
		}
		/// <summary>
		/// 4画面順次切替設定：表示間隔[Step4]参照
		/// </summary>
		/// <param name="index">0～4(1～5シーケンス目)、シーケンス目</param>
		/// <param name="value">4画面順次切替設定：表示間隔[Step4]</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValCamStepInterval4seq(int index, ref int value)
		{
			value = m_cam4Sequence[index].Duration;
			return 0;
		}
		/// <summary>
		/// ネットワークサービス設定：定時ftp送信カメラ番号参照
		/// </summary>
		/// <param name="index">0～19、ネットワークサービス設定：定時ftp送信カメラ設定番号</param>
		/// <param name="value">定時ftp送信カメラ</param>
		/// <returns>0:NdValインターフェイスにより規定される正常状態</returns>
		protected override int GetValSrvFtpIntCamCh(int index, ref bool value)
		{
			// Each element is a per-camera flag, and only 1 means the camera is included in the
			// scheduled FTP transfer.
			value = (1 == m_srvFtpIntCam[index]) ? true : false;
			return 0;
		}
		/// <summary>
		/// ネットワークサービス設定：SMTPサーバポート番号参照
		/// </summary>
		/// <param name="value">ネットワークサービス設定：SMTPサーバポート番号</param>
		/// <returns>0:NdValインターフェイスにより規定される正常状態</returns>
		protected override int GetValSrvMailSmtpPortNum(ref int value)
		{
			value = m_srvMailSmtpPort;
			return 0;
		}
		/// <summary>
		/// ネットワークサービス設定：SMTPサーバアドレス参照
		/// </summary>
		/// <param name="value">ネットワークサービス設定：SMTPサーバアドレス</param>
		/// <returns>0:NdValインターフェイスにより規定される正常状態</returns>
		protected override int GetValSrvMailSmtpSrvAdr(ref string value)
		{
			value = m_srvMailSmtpAddress;
			return 0;
		}
		/// <summary>
		/// ネットワークサービス設定：POPサーバアドレス参照
		/// </summary>
		/// <param name="value">ネットワークサービス設定：POPサーバアドレス</param>
		/// <returns>0:NdValインターフェイスにより規定される正常状態</returns>
		protected override int GetValSrvMailPopSrvAdr(ref string value)
		{
			value = m_srvMailPopAddress;
			return 0;
		}
		/// <summary>
		/// ネットワークサービス設定：認証方式参照
		/// </summary>
		/// <param name="value">ネットワークサービス設定：認証方式</param>
		/// <returns>0:NdValインターフェイスにより規定される正常状態</returns>
		protected override int GetValSrvMailAuthMethod(ref int value)
		{
			// The authentication method comes from m_srvMailBeforeChk and is returned as its raw
			// number.
			value = m_srvMailBeforeChk;
			return 0;
		}
		/// <summary>
		/// ネットワークサービス設定：宛先メールアドレス参照
		/// </summary>
		/// <param name="index">0～1、ネットワークサービス設定：宛先メールアドレス設定番号</param>
		/// <param name="value">宛先メールアドレス</param>
		/// <returns>0:NdValインターフェイスにより規定される正常状態</returns>
		protected override int GetValSrvMailToAddress(int index, ref string value)
		{
			// index must lie inside m_srvMailToAddress, or the access throws. The summary gives 0
			// to 1.
			value = m_srvMailToAddress[index].MailAddress;
			return 0;
		}
		/// <summary>
		/// ネットワークサービス設定：エラー通知参照
		/// </summary>
		/// <param name="index">0～1、ネットワークサービス設定：宛先メールアドレス設定番号</param>
		/// <param name="value">エラー通知</param>
		/// <returns>0:NdValインターフェイスにより規定される正常状態</returns>
		protected override int GetValSrvMailErrMail(int index, ref bool value)
		{
			value = (1 == m_srvMailToAddress[index].ErrorMail) ? true : false;
			return 0;
		}
		/// <summary>
		/// ネットワークサービス設定：アラーム通知参照
		/// </summary>
		/// <param name="index">0～1、ネットワークサービス設定：宛先メールアドレス設定番号</param>
		/// <param name="value">アラーム通知</param>
		/// <returns>0:NdValインターフェイスにより規定される正常状態</returns>
		protected override int GetValSrvMailAlmMail(int index, ref bool value)
		{
			value = (1 == m_srvMailToAddress[index].AlarmMail) ? true : false;
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：DHCP・カメラポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：DHCP・カメラポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4CamDhcp(ref bool value)
		{
			// Element 0 of m_netV4Ip is the camera port, element 1 is the PC port and element 2 is
			// the VM-NSP port. The DHCP, address, mask and gateway getters all rely on this order.
			value = (1 == m_netV4Ip[0].Dhcp) ? true : false;
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：IPアドレス・カメラポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：IPアドレス・カメラポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4CamIpAdr(ref byte[] value)
		{
			value = new byte[4];
			// Unpacks the stored 32-bit address into four bytes, low byte first. The shift runs 0,
			// 8, 16 and 24, because sizeof(uint) << 3 is 32 and sizeof(byte) << 3 is 8. For
			// example, 0x0A000001 gives {0x01, 0x00, 0x00, 0x0A}. Callers that expect the first
			// byte to be the leading octet must read this order as it stands. The same loop is
			// repeated in the mask, gateway and PC/VM-NSP getters below, so a change to byte order
			// has to be made in all nine.
			for (int ofst = 0, idx = 0; ofst < sizeof(uint) << 3; ofst += sizeof(byte) << 3, idx++)
			{
				// The cast to byte keeps only the low 8 bits of each shifted value, so higher
				// octets never leak into the current element.
				value[idx] = (byte)(m_netV4Ip[0].IpAddress >> ofst);
			}
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：ネットマスク・カメラポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：ネットマスク・カメラポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4CamMask(ref byte[] value)
		{
			value = new byte[4];
			for (int ofst = 0, idx = 0; ofst < sizeof(uint) << 3; ofst += sizeof(byte) << 3, idx++)
			{
				value[idx] = (byte)(m_netV4Ip[0].NetMask >> ofst);
			}
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：デフォルトゲートウェイ・カメラポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：デフォルトゲートウェイ・カメラポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4CamGateway(ref byte[] value)
		{
			value = new byte[4];
			for (int ofst = 0, idx = 0; ofst < sizeof(uint) << 3; ofst += sizeof(byte) << 3, idx++)
			{
				value[idx] = (byte)(m_netV4Ip[0].GateWay >> ofst);
			}
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：DHCP・PCポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：DHCP・PCポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4PcDhcp(ref bool value)
		{
			// Element 1 of m_netV4Ip is the PC port.
			value = (1 == m_netV4Ip[1].Dhcp) ? true : false;
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：IPアドレス・PCポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：IPアドレス・PCポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4PcIpAdr(ref byte[] value)
		{
			value = new byte[4];
			for (int ofst = 0, idx = 0; ofst < sizeof(uint) << 3; ofst += sizeof(byte) << 3, idx++)
			{
				value[idx] = (byte)(m_netV4Ip[1].IpAddress >> ofst);
			}
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：ネットマスク・PCポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：ネットワーク・PCポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4PcMask(ref byte[] value)
		{
			value = new byte[4];
			for (int ofst = 0, idx = 0; ofst < sizeof(uint) << 3; ofst += sizeof(byte) << 3, idx++)
			{
				value[idx] = (byte)(m_netV4Ip[1].NetMask >> ofst);
			}
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：デフォルトゲートウェイ・PCポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：デフォルトゲートウェイ・PCポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4PcGateway(ref byte[] value)
		{
			value = new byte[4];
			for (int ofst = 0, idx = 0; ofst < sizeof(uint) << 3; ofst += sizeof(byte) << 3, idx++)
			{
				value[idx] = (byte)(m_netV4Ip[1].GateWay >> ofst);
			}
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：DHCP・VM-NSPポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：DHCP・VM-NSPポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4MntDhcp(ref bool value)
		{
			// Element 2 of m_netV4Ip is the VM-NSP port.
			value = (1 == m_netV4Ip[2].Dhcp) ? true : false;
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：IPアドレス・VM-NSPポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：IPアドレス・VM-NSPポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4MntIpAdr(ref byte[] value)
		{
			value = new byte[4];
			for (int ofst = 0, idx = 0; ofst < sizeof(uint) << 3; ofst += sizeof(byte) << 3, idx++)
			{
				value[idx] = (byte)(m_netV4Ip[2].IpAddress >> ofst);
			}
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：ネットマスク・VM-NSPポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：ネットマスク・VM-NSPポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4MntMask(ref byte[] value)
		{
			value = new byte[4];
			for (int ofst = 0, idx = 0; ofst < sizeof(uint) << 3; ofst += sizeof(byte) << 3, idx++)
			{
				value[idx] = (byte)(m_netV4Ip[2].NetMask >> ofst);
			}
			return 0;
		}
		/// <summary>
		/// ネットワークインターフェース設定：デフォルトゲートウェイ・VM-NSPポート参照
		/// </summary>
		/// <param name="value">ネットワークインターフェース設定：デフォルトゲートウェイ・VM-NSPポート</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetIpv4MntGateway(ref byte[] value)
		{
			value = new byte[4];
			for (int ofst = 0, idx = 0; ofst < sizeof(uint) << 3; ofst += sizeof(byte) << 3, idx++)
			{
				value[idx] = (byte)(m_netV4Ip[2].GateWay >> ofst);
			}
			return 0;
		}
		/// <summary>
		/// ネットワーク設定：ポートフォワードモード参照
		/// </summary>
		/// <param name="value">ネットワーク設定：ポートフォワードモード</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetPortForwarding(ref bool value)
		{
			value = (1 == m_netPortFwMode) ? true : false;
			return 0;
		}
		/// <summary>
		/// ネットワーク設定：ポート番号取得
		/// </summary>
		/// <param name="index">0～14(Port1～Port15)、カメラポート番号</param>
		/// <param name="value">カメラポートの外部ポート番号</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetPortNumCam(int index, ref int value)
		{
			// index must lie inside m_netPortFw, or the access throws. The summary gives 0 to 14.
			value = m_netPortFw[index];
			return 0;
		}
		/// <summary>
		/// ネットワーク設定：PANAPROTOCOL送信先設定参照
		/// </summary>
		/// <param name="index">0～9(送信先1～送信先10)、PANAPROTOCOL送信先番号</param>
		/// <param name="value">PANAPROTOCOL送信先</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValNetPanpAddress(int index, ref string value)
		{
			// index must lie inside m_netPanpAddress, or the access throws. The summary gives 0 to
			// 9.
			value = m_netPanpAddress[index];
			return 0;
		}
		/// <summary>
		/// ユーザー：カメラ操作権限設定番号取得
		/// </summary>
		/// <param name="index">0～7(管理者権限・ユーザー1～7)、ユーザー管理部の画面セグメント設定番号</param>
		/// <param name="value">カメラ操作権限：表示と制御の状態設定番号</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValUsrAdminCamPart(int index, ref int value)
		{
			// camdisp is a fixed true used only as the value to compare against. It is not read
			// from the settings.
			bool camdisp = true;
			bool camctrl = false;
			bool viewset = false;

			// Display must be read before the branch below, because the result is chosen from
			// display first and control second. The return codes of both reads are ignored, since
			// they always return 0 here.
			GetValUsrAdminCamDisp(index, ref viewset);
			GetValUsrAdminCamCtrl(index, ref camctrl);
			// Display true and control true gives 0.
			if (camdisp == viewset && camdisp == camctrl)
			{
				value = 0;  // 0:「表示・操作」
			}
			else if (camdisp == viewset)
			{
				value = 1;  // 1:「表示エリア選択」
			}
			else
			{
				value = 2;  // 2:「表示のみ」
			}
			return 0;
		}
		/// <summary>
		/// ユーザー：カメラ表示権限取得
		/// </summary>
		/// <param name="index">0～7(管理者権限・ユーザー1～7)、ユーザー管理部の画面セグメント設定番号</param>
		/// <param name="value">カメラ操作権限：カメラ表示権限</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValUsrAdminCamDisp(int index, ref bool value)
		{
			// PartitionCam is indexed by the same 0 to 7 user slot as the other user getters.
			value = (1 == m_athAdmin.PartitionCam[index].Display) ? true : false;
			return 0;
		}
		/// <summary>
		/// ユーザー：カメラ制御権限取得
		/// </summary>
		/// <param name="index">0～7(管理者権限・ユーザー1～7)、ユーザー管理部の画面セグメント設定番号</param>
		/// <param name="value">カメラ操作権限：カメラ制御権限</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValUsrAdminCamCtrl(int index, ref bool value)
		{
			value = (1 == m_athAdmin.PartitionCam[index].Ctrl) ? true : false;
			return 0;
		}
		/// <summary>
		/// ユーザー名参照
		/// </summary>
		/// <param name="index">0～7(管理者権限・ユーザー1～7)、ユーザー設定No.</param>
		/// <param name="value">ユーザー名参照文字変数アドレス</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValUsrUserName(int index, ref string value)
		{
			// index must lie inside m_athUser, or the access throws. Slot 0 is the administrator
			// and slots 1 to 7 are users.
			value = m_athUser[index].UserName;
			return 0;
		}
		/// <summary>
		/// ユーザーパスワード参照
		/// </summary>
		/// <param name="index">0～7(管理者権限・ユーザー1～7)、ユーザー設定No.</param>
		/// <param name="value">ユーザーパスワード参照文字変数アドレス</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValUsrUserPassword(int index, ref string value)
		{
			// The user password is handed out as stored. No masking is applied here.
			value = m_athUser[index].Password;
			return 0;
		}
		/// <summary>
		/// ユーザー管理用ユーザーパスワード変更フラグ参照
		/// </summary>
		/// <param name="index">0～7(管理者権限・ユーザー1～7)、ユーザー設定No.</param>
		/// <param name="value">パスワード変更フラグ参照値</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValUsrUserChgPass(int index, ref bool value)
		{
			value = (1 == m_athUser[index].PassChgFlg) ? true : false;
			return 0;
		}
		/// <summary>
		/// ユーザー：パスワード変更日時取得
		/// </summary>
		/// <param name="index">0～7(管理者権限・ユーザー1～7)、ユーザー設定No.</param>
		/// <param name="value">ユーザー管理：ユーザー変更日時</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValUsrUserChgPassDate(int index, ref int value)
		{
			// The unchecked cast to int keeps only the low 32 bits if RegistTime is a wider
			// integer type, so a large stored value can come back changed or negative.
			value = (int)m_athUser[index].RegistTime;
			return 0;
		}
		/// <summary>
		/// ユーザーの登録状態取得
		/// </summary>
		/// <param name="index">0～7(管理者権限・ユーザー1～7)、ユーザー設定No.</param>
		/// <param name="value">ユーザー登録フラグ参照値</param>
		/// <returns>0:正常取得</returns>
		protected override int GetValUsrUserRegFlg(int index, ref bool value)
		{
			// Only 1 means the user slot is registered. The name and password of an unregistered
			// slot are still returned by the getters above.
			value = (1 == m_athUser[index].Regist) ? true : false;
			return 0;
		}
	}
}
