/*
 * Holds the application's shared ImageLists in one lazily created control, and translates between
 * equipment or camera descriptors and positions in the equipment-tree image list. The private
 * constructor runs InitializeComponent, which loads every list from the embedded resources, so all
 * lists are ready once Instance first returns. Icon-type strings, either passed in or read from
 * EquipmentManager by equipment ID, and camera pan-tilt codes are turned into a normal-state image
 * index. ChangeIconNG and ChangeIconOK swap between that index and its alarm partner,
 * CheckIconStatus tells the two apart, and SearchEquipmentImageIndex maps an index back to a type
 * string. The translation methods are static and use only the constants, so only the ImageList
 * getters need the instance.
 */
using System;
using System.Drawing;

using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;



namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
	/// <summary>
	/// アイコン管理クラスです。
	/// </summary>
	public class IconManager : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Lock object for the double-checked creation in Instance. It is static and never
        /// reassigned, so every thread that races on the first access waits on the same monitor.
        /// </summary>
        private static object _syncRoot = new Object();
        /// <summary>
        /// The single instance. It stays null until Instance is first read and is assigned nowhere
        /// else, so it is never cleared or replaced afterwards, not even by Dispose.
        /// </summary>
        private static IconManager _iconManager;

        #region 機器情報定義
		/// <summary>機器アイコンタイプ</summary>
		public const string ICON_TYPE = "IconType";
		/// <summary>HD300 正常時，無効化時用 HD300（b_HD300.bmp）</summary>
		private const int HD300_IMAGE_INDEX = 0;
		/// <summary>HD300 アラーム時 HD300_X（b_HD300_x.bmp）</summary>
		private const int HD300_X_IMAGE_INDEX = 1;
		/// <summary>ND300 正常時，無効化時用 ND300（b_ND300.bmp）</summary>
		private const int ND300_IMAGE_INDEX = 2;
		/// <summary>ND300 アラーム時 ND300_X（b_ND300_x.bmp）</summary>
		private const int ND300_X_IMAGE_INDEX = 3;
		/// <summary>ND200 正常時，無効化時用 ND200（b_ND200.bmp）</summary>
		private const int ND200_IMAGE_INDEX = 4;
		/// <summary>ND200 アラーム時 ND200_X（b_ND200_x.bmp）</summary>
		private const int ND200_X_IMAGE_INDEX = 5;
		/// <summary>6_ドームカメラ01  正常時，無効化時用 6_カメラ01（t_camera_05.bmp）</summary>
		private const int DOME_CAMERA_01_INDEX = 6;
		/// <summary>6_ドームカメラ01  異常時用 6_カメラ01_x（t_camera_not_05.bmp）</summary>
		private const int DOME_X_CAMERA_01_INDEX = 7;
		/// <summary>2_ボックスカメラ  正常時，無効化時用 2_カメラ01（t_camera_01.bmp）</summary>
		private const int BOX_CAMERA_01_INDEX = 8;
		/// <summary>2_ボックスカメラ  異常時用 2_カメラ01_x（t_camera_not_01.bmp）</summary>
		private const int BOX_X_CAMERA_01_INDEX = 9;
		/// <summary>NT304 正常時，無効化時用 NT304（b_NT304.bmp）</summary>
		private const int NT304_IMAGE_INDEX = 10;
		/// <summary>NT304 アラーム時 NT304_X（b_NT304_x.bmp）</summary>
		private const int NT304_X_IMAGE_INDEX = 11;
		/// <summary>ND400 正常時，無効化時用 ND400（b_ND400.bmp）</summary>
		private const int ND400_IMAGE_INDEX = 12;
		/// <summary>ND400 アラーム時 ND400_X（b_ND400_x.bmp）</summary>
		private const int ND400_X_IMAGE_INDEX = 13;
		/// <summary>4K2K HD600 正常時，無効化時用</summary>
		private const int HD600_IMAGE_INDEX = 14;
		/// <summary>4K2K HD600 アラーム時</summary>
		private const int HD600_X_IMAGE_INDEX = 15;
        /// <summary>NV200 正常時，無効化時用 NV200（b_NV200.bmp）</summary>
		private const int NV200_IMAGE_INDEX = 16;
		/// <summary>NV200 アラーム時 NV200_X（b_NV200_x.bmp）</summary>
		private const int NV200_X_IMAGE_INDEX = 17;
		/// <summary>6_ドームカメラ02  正常時，無効化時用 6_カメラ02（t_camera_08.bmp）</summary>
		private const int DOME_CAMERA_02_INDEX = 18;
		/// <summary>6_ドームカメラ02  異常時用 6_カメラ02_x（t_camera_not_08.bmp）</summary>
		private const int DOME_X_CAMERA_02_INDEX = 19;
		/// <summary>6_ドームカメラ03  正常時，無効化時用 6_カメラ03（t_camera_09.bmp）</summary>
		private const int DOME_CAMERA_03_INDEX = 20;
		/// <summary>6_ドームカメラ03  異常時用 6_カメラ03_x（t_camera_not_09.bmp）</summary>
		private const int DOME_X_CAMERA_03_INDEX = 21;
		/// <summary>6_ドームカメラ04  正常時，無効化時用 6_カメラ04（t_camera_11.bmp）</summary>
		private const int DOME_CAMERA_04_INDEX = 22;
		/// <summary>6_ドームカメラ04  異常時用 6_カメラ04_x（t_camera_not_11.bmp）</summary>
		private const int DOME_X_CAMERA_04_INDEX = 23;
		/// <summary>6_ドームカメラ05  正常時，無効化時用 6_カメラ05（t_camera_06.bmp）</summary>
		private const int DOME_CAMERA_05_INDEX = 24;
		/// <summary>6_ドームカメラ05  異常時用 6_カメラ05_x（t_camera_not_06.bmp）</summary>
		private const int DOME_X_CAMERA_05_INDEX = 25;
		/// <summary>6_ドームカメラ06  正常時，無効化時用 6_カメラ06（t_camera_07.bmp）</summary>
		private const int DOME_CAMERA_06_INDEX = 26;
		/// <summary>6_ドームカメラ06  異常時用 6_カメラ06_x（t_camera_not_07.bmp）</summary>
		private const int DOME_X_CAMERA_06_INDEX = 27;
		/// <summary>6_ドームカメラ07  正常時，無効化時用 6_カメラ07（t_camera_12.bmp）</summary>
		private const int DOME_CAMERA_07_INDEX = 28;
		/// <summary>6_ドームカメラ07  異常時用 6_カメラ07_x（t_camera_not_12.bmp）</summary>
		private const int DOME_X_CAMERA_07_INDEX = 29;
		/// <summary>6_ドームカメラ08  正常時，無効化時用 6_カメラ08（t_camera_10.bmp）</summary>
		private const int DOME_CAMERA_08_INDEX = 30;
		/// <summary>6_ドームカメラ08  異常時用 6_カメラ08_x（t_camera_not_10.bmp）</summary>
		private const int DOME_X_CAMERA_08_INDEX = 31;
		/// <summary>6_ドームカメラ09  正常時，無効化時用 6_カメラ09（t_camera_04.bmp）</summary>
		private const int DOME_CAMERA_09_INDEX = 32;
		/// <summary>6_ドームカメラ09  異常時用 6_カメラ09_x（t_camera_not_04.bmp）</summary>
		private const int DOME_X_CAMERA_09_INDEX = 33;
		/// <summary>2_ボックスカメラ  正常時，無効化時用 2_カメラ02（t_camera_02.bmp）</summary>
		private const int BOX_CAMERA_02_INDEX = 34;
		/// <summary>2_ボックスカメラ  異常時用 2_カメラ02_x（t_camera_not_02.bmp）</summary>
		private const int BOX_X_CAMERA_02_INDEX = 35;
		/// <summary>2_ボックスカメラ  正常時，無効化時用 2_カメラ03（t_camera_03.bmp）</summary>
		private const int BOX_CAMERA_03_INDEX = 36;
		/// <summary>2_ボックスカメラ  異常時用 2_カメラ03_x（t_camera_not_03.bmp）</summary>
		private const int BOX_X_CAMERA_03_INDEX = 37;
		/// <summary>GXD400 正常時，無効化時用 GXD400（t_GXD400.bmp）</summary>
		private const int GXD400_IMAGE_INDEX = 38;
		/// <summary>GXD400 アラーム時 GXD400_X_（t_GXD400_x.bmp）</summary>
		private const int GXD400_X_IMAGE_INDEX = 39;
		/// <summary>9_全周囲カメラ01  正常時，無効化時用 9_全周囲カメラ01（t_camera_15.bmp）</summary>
		private const int FISHEYE_CAMERA_01_INDEX = 40;
		/// <summary>9_全周囲カメラ01  異常時用 9_全周囲カメラ01_x（t_camera_not_15.bmp）</summary>
		private const int FISHEYE_X_CAMERA_01_INDEX = 41;
		/// <summary>9_全周囲カメラ02  正常時，無効化時用 9_全周囲カメラ02（t_camera_16.bmp）</summary>
		private const int FISHEYE_CAMERA_02_INDEX = 42;
		/// <summary>9_全周囲カメラ02  異常時用 9_全周囲カメラ02_x（t_camera_not_16.bmp）</summary>
		private const int FISHEYE_X_CAMERA_02_INDEX = 43;
		/// <summary>2_ボックスカメラ  正常時，無効化時用 2_カメラ04（t_camera_14.bmp）</summary>
		private const int BOX_CAMERA_04_INDEX = 44;
		/// <summary>2_ボックスカメラ  異常時用 2_カメラ04_x（t_camera_not_14.bmp）</summary>
		private const int BOX_X_CAMERA_04_INDEX = 45;
		/// <summary>6_ドームカメラ10  正常時，無効化時用 6_カメラ10（t_camera_13.bmp）</summary>
		private const int DOME_CAMERA_10_INDEX = 46;
		/// <summary>6_ドームカメラ10  異常時用 6_カメラ10_x（t_camera_not_13.bmp）</summary>
		private const int DOME_X_CAMERA_10_INDEX = 47;
		/// <summary>GXE100 正常時，無効化時用 GXE100（b_GXE100.bmp）</summary>
		private const int GXE100_IMAGE_INDEX = 48;
		/// <summary>GXE100 アラーム時 GXE100_X（b_GXE100_x.bmp）</summary>
        private const int GXE100_X_IMAGE_INDEX = 49;
		/// <summary>SANYODVR 正常時，無効化時用 SANYODVR（b_VHD_F2161.bmp）</summary>
		private const int SANYODVR_IMAGE_INDEX = 50;
		/// <summary>SANYODVR アラーム時 SANYODVR_X（b_VHD_F2161_x.bmp）</summary>
        private const int SANYODVR_X_IMAGE_INDEX = 51;
        /// <summary>ASR500 正常時，無効化時用 ASR500（b_ASR500.png）</summary>
        private const int ASR500_IMAGE_INDEX = 52;
        /// <summary>ASR500 アラーム時 ASR500_X（b_ASR500_x.png）</summary>
        private const int ASR500_X_IMAGE_INDEX = 53;
        /// <summary>ASF900 正常時，無効化時用 ASF900（b_ASF900.png）</summary>
        private const int ASF900_IMAGE_INDEX = 54;
        /// <summary>ASF900 アラーム時 ASF900_X（b_ASF900_x.png）</summary>
        private const int ASF900_X_IMAGE_INDEX = 55;
        /// <summary>6_ドームカメラ11 正常時，無効化時用 6_カメラ11（t_camera_17.bmp）</summary>
        private const int DOME_CAMERA_11_INDEX = 56;
        /// <summary>6_ドームカメラ11  異常時用 6_カメラ11_x（t_camera_not_17.bmp）</summary>
        private const int DOME_X_CAMERA_11_INDEX = 57;
        /// <summary>9_全周囲カメラ03  正常時，無効化時用 9_全周囲カメラ03（t_camera_18.bmp）</summary>
        private const int FISHEYE_CAMERA_03_INDEX = 58;
        /// <summary>9_全周囲カメラ03  異常時用 9_全周囲カメラ03_x（t_camera_not_18.bmp）</summary>
        private const int FISHEYE_X_CAMERA_03_INDEX = 59;
        /// <summary>ツリー展開時アイコン</summary>
        public const int HIERARCHY_CLOSED_ICON_INDEX = 60;
        /// <summary>ツリー折り畳み時アイコン</summary>
        public const int HIERARCHY_OPEN_ICON_INDEX = 61;
		/// <summary>VIサーバ 正常時，無効化時用 VI（b_ASR500.png）</summary>
		private const int VI_SERVER_IMAGE_INDEX = 62;
		/// <summary>VIサーバ アラーム時 VI_X（b_ASR500_x.png）</summary>
		private const int VI_SERVER_X_IMAGE_INDEX = 63;
        /// <summary>パン・チルト機能付きPTZカメラ（デフォルトPTZカメラ）正常時，無効化時用 3_防滴PTZカメラ（t_camera_19.bmp）</summary>
        private const int AEROPTZ_CAMERA_INDEX = 64;
        /// <summary>パン・チルト機能付きPTZカメラ（デフォルトPTZカメラ）  異常時用 3_防滴PTZカメラ_x（t_camera_not_19.bmp）</summary>
        private const int AEROPTZ_X_CAMERA_INDEX = 65;
        /// <summary>NX400 正常時，無効化時用 VR（b_NX400.png）</summary>
		private const int NX400_IMAGE_INDEX = 66;
		/// <summary>NX400 アラーム時 VR_X（b_NX400_x.png）</summary>
		private const int NX400_X_IMAGE_INDEX = 67;
		/// <summary>NX200 正常時，無効化時用 NX200（b_NV200.png）</summary>
		private const int NX200_IMAGE_INDEX = 68;
		/// <summary>NX200 アラーム時 NX200_X（b_NV200_x.png）</summary>
		private const int NX200_X_IMAGE_INDEX = 69;
        /// <summary>NX300 正常時，無効化時用 NX300（b_NV200.png）</summary>
        private const int NX300_IMAGE_INDEX = 70;
        /// <summary>NX300 アラーム時 NX300_X（b_NV200_x.png）</summary>
        private const int NX300_X_IMAGE_INDEX = 71;
		/// <summary>NX400 STB 正常時，無効化時用 NX400_STB（b_NX400_STB.png）</summary>
		private const int NX400_STB_IMAGE_INDEX = 72;
		/// <summary>NX400 STB アラーム時 NX400_STB_X（b_NX400_STB_x.png）</summary>
		private const int NX400_STB_X_IMAGE_INDEX = 73;
		/// <summary>NX400 ACT 正常時，無効化時用 NX400_ACT（b_NX400_ACT.png）</summary>
		private const int NX400_ACT_IMAGE_INDEX = 74;
		/// <summary>NX400 ACT アラーム時 NX400_ACT_X（b_NX400_ACT_x.png）</summary>
		private const int NX400_ACT_X_IMAGE_INDEX = 75;
		/// <summary>マルチセンサ固定画角カメラ パン能力無しカメラ 正常時，無効化時用 30_ドームカメラ12_2ch（t_camera_30.png）</summary>
		private const int DOME_CAMERA_12_FIX_INDEX = 76;
		/// <summary>マルチセンサ固定画角カメラ パン能力無しカメラ 異常時用 30_ドームカメラ12_2ch（t_camera_not_30.png）</summary>
		private const int DOME_X_CAMERA_12_FIX_INDEX = 77;
		/// <summary>同上 パン能力付きカメラ 正常時，無効化時用（t_camera_31.png）</summary>
		private const int DOME_CAMERA_12_PTZ_INDEX = 78;
		/// <summary>同上 パン能力付きカメラ 異常時用（t_camera_not_31.png）</summary>
		private const int DOME_X_CAMERA_12_PTZ_INDEX = 79;
        /// <summary>GXD300 正常時，無効化時用 GXD300（b_GXD300_unselected_normal_mouseover.png）</summary>
		private const int GXD300_IMAGE_INDEX = 80;
		/// <summary>GXD300 アラーム時 GXD300_X_（b_GXD300_unselected_normal_mouseover.png）</summary>
		private const int GXD300_X_IMAGE_INDEX = 81;
        /// <summary>NX100 正常時，無効化時用 NX100（b_NX100_unselected_normal_mouseover.png）</summary>
        private const int NX100_IMAGE_INDEX = 82;
		/// <summary>NX100 アラーム時 NX100_X（b_NX100_unselected_normal_mouseover.png）</summary>
		private const int NX100_X_IMAGE_INDEX = 83;
        /// <summary>6_ドームカメラ13  正常時，無効化時用 6_カメラ13（t_camera_32.png）</summary>
        private const int DOME_CAMERA_13_INDEX = 84;
        /// <summary>6_ドームカメラ13  異常時用 6_カメラ13_x（t_camera_not_32.png）</summary>
        private const int DOME_X_CAMERA_13_INDEX = 85;
        /// <summary>2_ボックスカメラ（PTZ) 正常時，無効化時用 2_カメラ03（t_camera_33.png）</summary>
        private const int COMPACT_CAMERA_INDEX = 86;
        /// <summary>2_ボックスカメラ（PTZ) 異常時用 2_カメラ03_x（t_camera_not_33.png）</summary>
        private const int COMPACT_X_CAMERA_INDEX = 87;
		/// <summary>6_ドームカメラ14  正常時，無効化時用 6_カメラ14（t_camera_34.png）</summary>
		private const int DOME_CAMERA_14_INDEX = 88;
		/// <summary>6_ドームカメラ14  異常時用 6_カメラ14_x（t_camera_not_34.png）</summary>
		private const int DOME_X_CAMERA_14_INDEX = 89;
        /// <summary>6_ドームカメラ15  正常時，無効化時用 6_カメラ15（t_camera_35.png）</summary>
        private const int DOME_CAMERA_15_INDEX = 90;
        /// <summary>6_ドームカメラ15  異常時用 6_カメラ15_x（t_camera_not_35.png）</summary>
        private const int DOME_X_CAMERA_15_INDEX = 91;
        /// <summary>6_ドームカメラ16  正常時，無効化時用 6_カメラ16（t_camera_36.png）</summary>
        private const int DOME_CAMERA_16_INDEX = 92;
        /// <summary>6_ドームカメラ16  異常時用 6_カメラ16_x（t_camera_not_36.png）</summary>
        private const int DOME_X_CAMERA_16_INDEX = 93;
        /// <summary>NU101 正常時，無効化時用 NU101（b_NU101,201,300.png）</summary>
		private const int NU101_IMAGE_INDEX = 94;
        /// <summary>NU101 アラーム時 NU101_X（b_NU101,201,300_x.png）</summary>
		private const int NU101_X_IMAGE_INDEX = 95;
        /// <summary>NU201 正常時，無効化時用 NU201（b_NU101,201,300.png）</summary>
		private const int NU201_IMAGE_INDEX = 96;
        /// <summary>NU201 アラーム時 NU201_X（b_NU101,201,300_x.png）</summary>
		private const int NU201_X_IMAGE_INDEX = 97;
        /// <summary>NU300 正常時，無効化時用 NU300（b_NU101,201,300.png）</summary>
		private const int NU300_IMAGE_INDEX = 98;
        /// <summary>NU300 アラーム時 NU300_X（b_NU101,201,300_x.png）</summary>
		private const int NU300_X_IMAGE_INDEX = 99;
        /// <summary>NU301 正常時，無効化時用 NU301（b_NU301.png）</summary>
		private const int NU301_IMAGE_INDEX = 100;
        /// <summary>NU301 アラーム時 NU301_X（b_NU301_x.png）</summary>
		private const int NU301_X_IMAGE_INDEX = 101;
		/// <summary>6_ドームカメラ17 正常時，無効化時用 37_ドームカメラ17（t_camera_37.png）</summary>
		private const int DOME_CAMERA_17_INDEX = 102;
		/// <summary>6_ドームカメラ17 異常時用 37_ドームカメラ17（t_camera_not_37.png）</summary>
		private const int DOME_X_CAMERA_17_INDEX = 103;
		/// <summary>6_ドームカメラ18  正常時，無効化時用 40_ドームカメラ18（t_camera_40.png）</summary>
		private const int DOME_CAMERA_18_INDEX = 104;
		/// <summary>6_ドームカメラ18  異常時用 40_ドームカメラ18（t_camera_not_40.png）</summary>
		private const int DOME_X_CAMERA_18_INDEX = 105;
        /// <summary>NX310 正常時，無効化時用 NU310（b_NU310.png）</summary>
        private const int NX310_IMAGE_INDEX = 106;
        /// <summary>NX310 アラーム時 NU310_X（b_NU310_x.png）</summary>
        private const int NX310_X_IMAGE_INDEX = 107;
        /// <summary>NX410 正常時，無効化時用 NU410（b_NU410,510.png）</summary>
        private const int NX410_IMAGE_INDEX = 108;
        /// <summary>NX410 アラーム時 NU410_X（b_NU410,510_x.png）</summary>
        private const int NX410_X_IMAGE_INDEX = 109;
        /// <summary>NX510 正常時，無効化時用 NU510（b_NU410,510.png）</summary>
        private const int NX510_IMAGE_INDEX = 110;
        /// <summary>NX510 アラーム時 NU510_X（b_NU410,510_x.png）</summary>
        private const int NX510_X_IMAGE_INDEX = 111;
		/// <summary>コーナーカメラ 正常時，無効化時用 カメラ41（t_camera_41.png）</summary>
		private const int CORNER_CAMERA_INDEX = 112;
		/// <summary>コーナーカメラ 異常時用 カメラ41（t_camera_not_41.png）</summary>
		private const int CORNER_X_CAMERA_INDEX = 113;
        /// <summary>NX210 正常時，無効化時用 NU310（b_NU310.png）</summary>
        private const int NX210_IMAGE_INDEX = 114;
        /// <summary>NX210 アラーム時 NU310_X（b_NU310_x.png）</summary>
        private const int NX210_X_IMAGE_INDEX = 115;
		/// <summary>
		/// Icon-type strings are compared with == against the equipment's IconType value, so
		/// matching is exact and case-sensitive: "HD300" matches, but "hd300" or "HD300 " falls
		/// through and yields -1.
		/// </summary>
		public const string HD300 = "HD300";
		public const string ND300 = "ND300";
		public const string ND200 = "ND200";
		public const string NT304 = "NT304";
		public const string ND400 = "ND400";
		/// <summary>
		/// HD600 maps to index 14, and the tree image stored at that position carries the key
		/// b_HD716.bmp, so the type string and the image file name differ.
		/// </summary>
		public const string HD600 = "HD600";
        public const string NV200 = "NV200";
        public const string GXD400 = "GXD400";
		/// <summary>
		/// These two equipment types are drawn with camera images rather than equipment images.
		/// FishEyeCamera gets index 42, the second all-around camera, and Camera4K2K gets index 8,
		/// the first box camera. ChangeIconNG therefore turns them into 43 and 9.
		/// </summary>
		public const string FISHEYE_CAMERA = "FishEyeCamera";
		public const string CAMERA_4K2K = "Camera4K2K";
		public const string GXE100 = "GXE100";
        /// <summary>
        /// The constant's name and its value differ: the string matched and returned for this DVR
        /// is "SANYODVR", which is what callers must supply and what SearchEquipmentImageIndex
        /// hands back.
        /// </summary>
        public const string TALVATO_DVR = "SANYODVR";
        public const string ASR500 = "ASR500";
        public const string ASF900 = "ASF900";
		public const string VI_SERVER = "VI";
		public const string NX400 = "NX400";
        public const string NX200 = "NX200";
        public const string NX300 = "NX300";
        /// <summary>
        /// The STB and ACT strings of NX210, NX310, NX410 and NX510 all share the NX400 STB and ACT
        /// images at 72 and 74. The model is lost in the index, and SearchEquipmentImageIndex needs
        /// the base model string as its second argument to rebuild the right variant.
        /// </summary>
        public const string NX400_STB = "NX400STB";
		public const string NX400_ACT = "NX400ACT";
		/// <summary>
		/// MULTISENSOR_CAMERA is the only type whose image depends on the dispCatalogName argument
		/// as well as on the type string.
		/// </summary>
		public const string MULTISENSOR_CAMERA = "MultisensorCamera";
		public const string NX100 = "NX100";
        public const string GXD300 = "GXD300";
        public const string NU101 = "NU101";
		public const string NU201 = "NU201";
		public const string NU300 = "NU300";
		public const string NU301 = "NU301";
        /// <summary>
        /// NX210 and NX310 both load an image keyed b_NU310.png, at 114 and 106, but keep separate
        /// index pairs. This lets each one map back to its own type string.
        /// </summary>
        public const string NX210 = "NX210";
        public const string NX210_STB = "NX210STB";
        public const string NX210_ACT = "NX210ACT";
        public const string NX310 = "NX310";
        public const string NX410 = "NX410";
        public const string NX510 = "NX510";
        public const string NX310_STB = "NX310STB";
        public const string NX310_ACT = "NX310ACT";
        public const string NX410_STB = "NX410STB";
        public const string NX410_ACT = "NX410ACT";
        public const string NX510_STB = "NX510STB";
        public const string NX510_ACT = "NX510ACT";
		/// <summary>6_ドームカメラ01</summary>
		private const int DOME_CAMERA_01 = 1;
        /// <summary>6_ドームカメラ02</summary>
        private const int DOME_CAMERA_02 = 9;
		/// <summary>6_ドームカメラ03</summary>
		private const int DOME_CAMERA_03 = 10;
		/// <summary>6_ドームカメラ04</summary>
		private const int DOME_CAMERA_04 = 11;
		/// <summary>6_ドームカメラ05</summary>
		private const int DOME_CAMERA_05 = 6;
		/// <summary>6_ドームカメラ06</summary>
		private const int DOME_CAMERA_06 = 8;
		/// <summary>6_ドームカメラ07</summary>
		private const int DOME_CAMERA_07 = 13;
		/// <summary>6_ドームカメラ08</summary>
		private const int DOME_CAMERA_08 = 12;
        /// <summary>6_ドームカメラ09</summary>
        private const int DOME_CAMERA_09 = 17;
		/// <summary>6_ドームカメラ10</summary>
		private const int DOME_CAMERA_10 = 18;
        /// <summary>6_ドームカメラ11</summary>
        private const int DOME_CAMERA_11 = 24;
        /// <summary>パン・チルト機能付きPTZカメラ（デフォルトPTZカメラ）</summary>
        private const int AEROPTZ_CAMERA = 25;
		/// <summary>2_ボックスカメラ</summary>
		private const int BOX_CAMERA_01 = 2;
		/// <summary>2_ボックスカメラ</summary>
		private const int BOX_CAMERA_02 = 4;
		/// <summary>2_ボックスカメラ</summary>
		private const int BOX_CAMERA_03 = 5;
		/// <summary>2_ボックスカメラ</summary>
		private const int BOX_CAMERA_04 = 19;
		/// <summary>9_全周囲カメラ01</summary>
		private const int FISHEYE_CAMERA_01 = 20;
		/// <summary>9_全周囲カメラ02</summary>
		private const int FISHEYE_CAMERA_02 = 200;
		/// <summary>9_全周囲カメラ03</summary>
		private const int FISHEYE_CAMERA_03 = 201;
        /// <summary>ネットワークマイク</summary>
        private const int NETWORK_MIC = 23;
		/// <summary>マルチセンサ固定画角カメラ パン能力無しカメラ</summary>
		private const int DOME_CAMERA_12_FIX = 30;
		/// <summary>同上 パン能力付きカメラ</summary>
		private const int DOME_CAMERA_12_PTZ = 31;
        /// <summary>6_ドームカメラ13</summary>
        private const int DOME_CAMERA_13 = 32;
        /// <summary>2_ボックスカメラ（PTZ)</summary>
        private const int COMPACT_CAMERA = 33;
		/// <summary>6_ドームカメラ14</summary>
		private const int DOME_CAMERA_14 = 34; 
        /// <summary>6_ドームカメラ15</summary>
        private const int DOME_CAMERA_15 = 27; 
        /// <summary>6_ドームカメラ16</summary>
        private const int DOME_CAMERA_16 = 28;
        /// <summary>6_ドームカメラ17</summary>
        private const int DOME_CAMERA_17 = 37;
        /// <summary>6_ドームカメラ18</summary>
        private const int DOME_CAMERA_18 = 40;
		/// <summary>マルチセンサ固定画角カメラ　コーナーカメラ</summary>
		private const int CORNER_CAMERA = 41;
		#endregion

		#region 1画面，4画面，9画面，16画面，36画面，49画面，64画面の定義
		/// <summary> １画面  アイコンイメージ上のインデックス定義</summary>
		public const int ONE_SCREEN_IMAGE_INDEX = 0;
		/// <summary> ４画面  アイコンイメージ上のインデックス定義</summary>
		public const int FOUR_SCREEN_IMAGE_INDEX = 1;
		/// <summary> ９画面  アイコンイメージ上のインデックス定義</summary>
		public const int NINE_SCREEN_IMAGE_INDEX = 2;
		/// <summary>１６画面  アイコンイメージ上のインデックス定義</summary>
		public const int SIXTEEN_SCREEN_IMAGE_INDEX = 3;
		/// <summary>２５画面  アイコンイメージ上のインデックス定義</summary>
		public const int TWENTYFIVE_SCREEN_IMAGE_INDEX = 4;
		/// <summary>３６画面  アイコンイメージ上のインデックス定義</summary>
		public const int THRTYSIX_SCREEN_IMAGE_INDEX = 5;
		/// <summary>４９画面  アイコンイメージ上のインデックス定義</summary>
		public const int FORTYNINE_SCREEN_IMAGE_INDEX = 6;
		/// <summary>６４画面  アイコンイメージ上のインデックス定義</summary>
		public const int SIXTYFOUR_SCREEN_IMAGE_INDEX = 7;
		/// <summary>６画面  アイコンイメージ上のインデックス定義</summary>
		public const int SIX_SCREEN_IMAGE_INDEX = 8;
		/// <summary>３A画面  アイコンイメージ上のインデックス定義</summary>
		public const int THREE_A_IMAGE_INDEX = 9;
		/// <summary>３B画面  アイコンイメージ上のインデックス定義</summary>
		public const int THREE_B_IMAGE_INDEX = 10;
		/// <summary>７画面1,3拡大  アイコンイメージ上のインデックス定義</summary>
		public const int SEVEN_IMAGE_INDEX = 11;
		/// <summary>１０画面 アイコンイメージ上のインデックス定義</summary>
		public const int TEN_IMAGE_INDEX = 12;
		/// <summary>１３画面 アイコンイメージ上のインデックス定義</summary>
		public const int THIRTEEN_IMAGE_INDEX = 13;
        #endregion

		#region イベント通知関連
		/// <summary>
		/// イベント通知領域ダイアログ  アラーム通知文、送出操作ボタン、再生ボタンのイメージ上のインデックス定義
		/// </summary>
		public const int REPLAY_IMAGE_INDEX = 0;
		/// <summary>
		/// イベント通知領域ダイアログ  非表示ボタンのイメージ上のインデックス定義
		/// </summary>
		public const int TRANSPARENT_IMAGE_INDEX = 1;
		#endregion


		#region カメラ操作定義
		/// <summary>カメラ操作 上（tab_02_camera_01.bmp）</summary>
		public const int ICON_CAMERA_UP = 0;
		/// <summary>カメラ操作 下 (tab_02_camera_02.bmp）</summary>
		public const int ICON_CAMERA_DOWN = 1;
		/// <summary>カメラ操作 左（tab_02_camera_05.bmp）</summary>
		public const int ICON_CAMERA_LEFT= 2;
		/// <summary>カメラ操作 右（tab_02_camera_06.bmp）</summary>
		public const int ICON_CAMERA_RIGHT = 3;
		/// <summary>カメラ操作 左上（tab_02_camera_07.bmp）</summary>
		public const int ICON_CAMERA_UPPER_LEFT = 4;
		/// <summary>カメラ操作 右上 (tab_02_camera_08.bmp）</summary>
		public const int ICON_CAMERA_UPPER_RIGHT = 5;
		/// <summary>カメラ操作 左下（tab_02_camera_03.bmp）</summary>
		public const int ICON_CAMERA_LOWER_LEFT = 6;
		/// <summary>カメラ操作 右下（tab_02_camera_04.bmp）</summary>
		public const int ICON_CAMERA_LOWER_RIGHT = 7;
		#endregion


		/// Required designer variable.
		private System.ComponentModel.IContainer components;	

		/// <summary>
		/// 機器ツリー用イメージリスト
		/// </summary>
		private System.Windows.Forms.ImageList imageListEquipmentTree;
		/// <summary>
		/// グループリスト用イメージリスト
		/// </summary>
		private System.Windows.Forms.ImageList imageListGroupList;
		/// <summary>
		/// イベント通知用イメージリスト
		/// </summary>
		private System.Windows.Forms.ImageList imageListAlarmNotice;
		/// <summary>
		/// デコーダ用イメージリスト
		/// </summary>
		private System.Windows.Forms.ImageList imageListDecoderState;
		/// <summary>
		/// イベント通知レポート用イメージリスト
		/// </summary>
		private System.Windows.Forms.ImageList imageListAlarmNoticeReport;

		/// <summary>
		/// グループリスト用イメージリスト(4K非対応画面用)
		/// </summary>
		private System.Windows.Forms.ImageList imageListGroupList4K;
		/// <summary>
		/// イベント通知用イメージリスト(4K非対応画面用)
		/// </summary>
		private System.Windows.Forms.ImageList imageListAlarmNotice4K;

		/// <summary>インスタンス作成</summary>
		private IconManager()
		{
			// 作成
			InitializeComponent();
		}

        /// <summary>
        /// Returns the single IconManager and creates it on first use with double-checked locking.
        /// The outer null test avoids taking the lock once the instance exists. The inner test
        /// stops a second thread that waited on the lock from building another copy.
        /// </summary>
        public static IconManager Instance
        {
            get
            {
                // Fast path: once the field is set, reads return it without touching the lock.
                if (_iconManager == null)
                {
                    // The lock is taken only while the instance is still null, so contention is
                    // limited to the first concurrent callers.
                    lock (_syncRoot)
                    {
                        // Re-tested under the lock because another thread may have created the
                        // instance while this one waited. Without this check two controls, each
                        // with its own seven ImageLists, could be built.
                        if (_iconManager == null)
                        {
                            // The private constructor makes this the only place an IconManager is
                            // created. It runs InitializeComponent, which loads all image lists
                            // from resources before the field is published to other threads.
                            _iconManager = new IconManager();
                        }
                    }
                }
                return _iconManager;
            }
        }

		/// <summary>機器ツリー用イメージリスト取得</summary>
		public ImageList EquipmentImageList
		{
			// Every index returned by SerchEquipmentIconType, SerchCameraIconType, ChangeIconNG
			// and ChangeIconOK is a position in this list. Normal images sit at even positions and
			// their alarm images directly after them, for example 18 and 19. The exceptions are 60
			// and 61, the tree closed and open icons. Adding an image means keeping the resource
			// stream, the SetKeyName calls and the constants in step.
			get{return imageListEquipmentTree;}
		}
		/// <summary>イベント通知用イメージリスト取得</summary>
		public ImageList AlarmNoticeImageList
		{
			// Position 0 is the play image and position 1 the transparent one, matching
			// REPLAY_IMAGE_INDEX and TRANSPARENT_IMAGE_INDEX.
			get{return imageListAlarmNotice;}
		}

		/// <summary>イベント通知用イメージリスト取得(4K非対応画面用)</summary>
		public ImageList AlarmNoticeImageList4K
		{
			// Has the same two positions as AlarmNoticeImageList but holds the _4K images, so a
			// caller can switch lists without changing any index.
			get{return imageListAlarmNotice4K;}
		}

		/// <summary>イベント通知レポート用イメージリスト取得</summary>
		public ImageList AlarmNoticeImageListReport
		{
			// Carries the same two key names as AlarmNoticeImageList, Play.bmp and
			// Transparency.bmp. It is still a separate ImageList object loaded from its own
			// resource stream, so changing one does not affect the other.
			get{return imageListAlarmNoticeReport;}
		}
		/// <summary>グループリスト用イメージリスト取得</summary>
		public ImageList GroupImageList
		{
			// Positions 0 to 13 follow the screen-layout constants. The order is not by screen
			// count: 4 is 25 screens, 8 is 6 screens, and 9 and 10 are the 3A and 3B layouts, so
			// always use the named constants rather than computing a position.
			get{return imageListGroupList;}
		}
		/// <summary>グループリスト用イメージリスト取得(4K非対応画面用)</summary>
		public ImageList GroupImageList4K
		{
			// Has the same fourteen positions as GroupImageList, filled with the _4K variants, so
			// the layout constants work with either list.
			get{return imageListGroupList4K;}
		}

		/// <summary>デコーダ用イメージリスト取得</summary>
		public ImageList DecoderStateImageList
		{
			// Holds a single entry, decoderPlay.bmp at position 0.
			get { return imageListDecoderState; }
		}

		/// <summary>
		/// 機器ステータスイメージ検索
		/// </summary>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="dispCatalogName">機種名称</param>
        /// <returns>機器イメージ型</returns>
		public static int SerchEquipmentIconType( int equipmentId ,string dispCatalogName = null)
		{
			// アイコンタイプ取得
            return SerchEquipmentIconType(EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE, null), dispCatalogName);
		}

		/// <summary>
		/// 機器ステータスイメージ検索（アイコンタイプから: 機器IDを持たない一覧の機器、例 HSMode のレコーダー名一覧の "SANYODVR"）
		/// </summary>
		/// <param name="type">アイコンタイプ（Equipments.xml の IconType）</param>
		/// <param name="dispCatalogName">機種名称</param>
		/// <returns>機器イメージ型</returns>
		public static int SerchEquipmentIconType(string type, string dispCatalogName = null)
		{
			// 戻り値
			int imageIndex = -1;

			// HD300
			if(type == HD300)
			{
				// HD300 is tested in a standalone if, not at the head of the else-if chain. No
				// later branch equals "HD300", so the 0 set here survives to the return.
				imageIndex = HD300_IMAGE_INDEX;
			}
			// ND300
			if(type == ND300)
			{
				// The else-if chain starts here, so at most one of the following branches runs for
				// a given type string.
				imageIndex = ND300_IMAGE_INDEX;
			}
			// ND200
			else if (type == ND200)
			{
				imageIndex = ND200_IMAGE_INDEX;
			}
			// NT304
			else if (type == NT304)
			{
				imageIndex = NT304_IMAGE_INDEX;
			}
			// ND400
			else if (type == ND400)
			{
				imageIndex = ND400_IMAGE_INDEX;
			}
			// HD600(4K2K)
			else if(type == HD600)
			{
				imageIndex = HD600_IMAGE_INDEX;
			}
			// NV200
			else if (type == NV200)
			{
				imageIndex = NV200_IMAGE_INDEX;
			}
			// GXD400
			else if(type == GXD400)
			{
				imageIndex = GXD400_IMAGE_INDEX;
			}
			// 全周囲
			else if (type == FISHEYE_CAMERA)
			{
				// A fisheye equipment type reuses the second all-around camera image, index 42,
				// not the first one at 40.
				imageIndex = FISHEYE_CAMERA_02_INDEX;
			}
			// Lorvolin 4K2Kカメラ
			else if (type == CAMERA_4K2K)
			{
				// The 4K2K camera equipment type is drawn with the first box-camera image, index
				// 8, whose alarm partner is 9.
				imageIndex = BOX_CAMERA_01_INDEX;
			}
			// GXE100
			else if(type == GXE100)
			{
				imageIndex = GXE100_IMAGE_INDEX;
			}
            // SANYODVR
            else if (type == TALVATO_DVR)
            {
                // This branch matches the string "SANYODVR". Index 50 is stored under the key
                // b_VHD_F2161.bmp.
                imageIndex = SANYODVR_IMAGE_INDEX;
            }
            // ASR500
            else if (type == ASR500)
            {
                imageIndex = ASR500_IMAGE_INDEX;
            }
            // ASF900
            else if (type == ASF900)
            {
                imageIndex = ASF900_IMAGE_INDEX;
            }
			// VI SERVER
			else if( type == VI_SERVER )
			{
				// VI gets its own index 62, although the image list stores b_ASR500.png there, the
				// same file name as ASR500's index 52. The separate index is what lets
				// SearchEquipmentImageIndex return "VI" rather than "ASR500".
				imageIndex = VI_SERVER_IMAGE_INDEX;
			}
			// NX400 D(ClearOs or Linux)
			else if( type == NX400 )
			{
				imageIndex = NX400_IMAGE_INDEX;
			}
			// NX200
			else if( type == NX200 )
			{
				imageIndex = NX200_IMAGE_INDEX;
			}
            // NX300
            else if( type == NX300 )
            {
                // NX200 at 68 and NX300 at 70 load the same file names as each other, b_NV200.png
                // and b_NV200_x.png, but keep separate index pairs so they round-trip to their own
                // strings.
                imageIndex = NX300_IMAGE_INDEX;
            }
			// NX100 D(ClearOs)
			else if (type == NX100)
			{
				// NX100 uses index 82. Its alarm partner 83 is loaded under the same key name, so
				// the normal and alarm entries have identical key names.
				imageIndex = NX100_IMAGE_INDEX;
			}
			// NX400 D STB
			else if( type == NX400_STB )
			{
				imageIndex = NX400_STB_IMAGE_INDEX;
			}
			// NX400 D ACT
			else if( type == NX400_ACT )
			{
				imageIndex = NX400_ACT_IMAGE_INDEX;
			}
			// NU101
			else if( type == NU101 )
			{
				imageIndex = NU101_IMAGE_INDEX;
			}
			// NU201
			else if( type == NU201 )
			{
				imageIndex = NU201_IMAGE_INDEX;
			}
			// NU300
			else if( type == NU300 )
			{
				imageIndex = NU300_IMAGE_INDEX;
			}
			// NU301
			else if( type == NU301 )
			{
				imageIndex = NU301_IMAGE_INDEX;
			}
            // NX210
            else if (type == NX210)
            {
                imageIndex = NX210_IMAGE_INDEX;
            }
            // NX210 STB
            else if (type == NX210_STB)
            {
                // Every STB variant returns the shared index 72. For example, "NX210STB" yields
                // 72, and SearchEquipmentImageIndex(72, "NX210") is needed to get "NX210STB" back.
                imageIndex = NX400_STB_IMAGE_INDEX;
            }
            // NX210 ACT
            else if (type == NX210_ACT)
            {
                // Every ACT variant returns the shared index 74, and the base model string must be
                // passed back in to recover which ACT type it was.
                imageIndex = NX400_ACT_IMAGE_INDEX;
            }
            // NX310
            else if (type == NX310)
            {
                imageIndex = NX310_IMAGE_INDEX;
            }
            // NX410
            else if (type == NX410)
            {
                imageIndex = NX410_IMAGE_INDEX;
            }
            // NX510
            else if (type == NX510)
            {
                imageIndex = NX510_IMAGE_INDEX;
            }
            // NX310 STB
            else if (type == NX310_STB)
            {
                imageIndex = NX400_STB_IMAGE_INDEX;
            }
            // NX310 ACT
            else if (type == NX310_ACT)
            {
                imageIndex = NX400_ACT_IMAGE_INDEX;
            }
            // NX410 STB
            else if (type == NX410_STB)
            {
                imageIndex = NX400_STB_IMAGE_INDEX;
            }
            // NX410 ACT
            else if (type == NX410_ACT)
            {
                imageIndex = NX400_ACT_IMAGE_INDEX;
            }
            // NX510 STB
            else if (type == NX510_STB)
            {
                imageIndex = NX400_STB_IMAGE_INDEX;
            }
            // NX510 ACT
            else if (type == NX510_ACT)
            {
                imageIndex = NX400_ACT_IMAGE_INDEX;
            }
			// マルチセンサ
			else if (type == MULTISENSOR_CAMERA)
			{
				// The multisensor image is chosen by passing dispCatalogName to the
				// MultiSensorCameraCommon predicates in the order written. The first that returns
				// true decides the result, and the final else takes every catalog name that none
				// of them accepts. dispCatalogName defaults to null when the caller omits it and
				// is passed on as is.
				if (MultiSensorCameraCommon.IsMultiPtzCameraLongName(dispCatalogName))
				{
					// ドームカメラ13
					imageIndex = DOME_CAMERA_13_INDEX;
				}
				else if (MultiSensorCameraCommon.IsOldMultiSensorCamera(dispCatalogName))
				{
					imageIndex = DOME_CAMERA_12_FIX;
				}
				else if (MultiSensorCameraCommon.IsMultiSensorCamera2Eyes(dispCatalogName))
				{
					// ドームカメラ17
					imageIndex = DOME_CAMERA_17;
				}
				else
				{
					// ドームカメラ14
					imageIndex = DOME_CAMERA_14;
				}
			}
            // GXD300
            else if (type == GXD300)
            {
                // GXD300 is the last test. Adding a type means adding a branch here and, for the
                // reverse lookup, a case in SearchEquipmentImageIndex.
                imageIndex = GXD300_IMAGE_INDEX;
            }

			// -1 means no branch matched, including for a null type, because == on a null string
			// is simply false. Callers must check for -1 before indexing the image list.
			// CheckIconStatus throws on it, and ChangeIconNG returns it unchanged.
			return imageIndex;
		}

		/// <summary>
		/// 機器イメージ検索
		/// </summary>
		/// <param name="imageIndex">イメージリストのインデックス</param>
		/// <param name="type">機器種類判定文字列</param>
		/// <returns>機器イメージ型</returns>
		public static string SearchEquipmentImageIndex( int imageIndex, string type = null )
		{
			// 戻り値
			string iconType = null;

			// Reverses SerchEquipmentIconType: the normal index and its alarm partner map to the
			// same type string, so the result does not depend on alarm state. An index without a
			// case leaves iconType null. Examples are camera indexes such as 6 or 18, the
			// hierarchy icons 60 and 61, and -1.
			switch( imageIndex )
			{
				case HD300_IMAGE_INDEX:
				case HD300_X_IMAGE_INDEX:
					// Example: both 0 and 1 return "HD300".
					iconType = HD300;
					break;

					// ND300
				case ND300_IMAGE_INDEX:
				case ND300_X_IMAGE_INDEX:
					iconType = ND300;
					break;
					// ND200
				case ND200_IMAGE_INDEX:
				case ND200_X_IMAGE_INDEX:
					iconType = ND200;
					break;
					// ND400
				case ND400_IMAGE_INDEX:
				case ND400_X_IMAGE_INDEX:
					iconType = ND400;
					break;
					// HD600
				case HD600_IMAGE_INDEX:
				case HD600_X_IMAGE_INDEX:
					iconType = HD600;
					break;
					// NV200
				case NV200_IMAGE_INDEX:
				case NV200_X_IMAGE_INDEX:
					iconType = NV200;
					break;
					// SANYODVR
				case SANYODVR_IMAGE_INDEX:
				case SANYODVR_X_IMAGE_INDEX:
					iconType = TALVATO_DVR;
					break;
                    // ASR500
                case ASR500_IMAGE_INDEX:
                case ASR500_X_IMAGE_INDEX:
                    iconType = ASR500;
                    break;
                    // ASF900
                case ASF900_IMAGE_INDEX:
                case ASF900_X_IMAGE_INDEX:
                    iconType = ASF900;
                    break;
					// VI SERVER
				case VI_SERVER_IMAGE_INDEX:
				case VI_SERVER_X_IMAGE_INDEX:
					iconType = VI_SERVER;
					break;
				// NX400
				case NX400_IMAGE_INDEX:
				case NX400_X_IMAGE_INDEX:
					iconType = NX400;
					break;
				// NX200
				case NX200_IMAGE_INDEX:
				case NX200_X_IMAGE_INDEX:
					iconType = NX200;
					break;
                // NX300
                case NX300_IMAGE_INDEX:
                case NX300_X_IMAGE_INDEX:
                    iconType = NX300;
                    break;
					// NX100
				case NX100_IMAGE_INDEX:
				case NX100_X_IMAGE_INDEX:
					iconType = NX100;
					break;
					// NX400 STB
				case NX400_STB_IMAGE_INDEX:
				case NX400_STB_X_IMAGE_INDEX:
					// type is consulted only for the shared STB and ACT images. (72, "NX310") and
					// (73, "NX310") both give "NX310STB". A null or unrecognised type, including
					// an STB string itself such as "NX310STB", falls back to "NX400STB".
					if( type == NX400 )
					{
						iconType = NX400_STB;
					}
                    else if (type == NX210)
                    {
                        iconType = NX210_STB;
                    }
                    else if (type == NX310)
                    {
                        iconType = NX310_STB;
                    }
                    else if (type == NX410)
                    {
                        iconType = NX410_STB;
                    }
                    else if (type == NX510)
                    {
                        iconType = NX510_STB;
                    }
                    else
                    {
                        // Fallback when the base model is unknown: the result is the NX400
                        // variant, not null.
                        iconType = NX400_STB;
                    }
					break;
					// NX400 ACT
				case NX400_ACT_IMAGE_INDEX:
				case NX400_ACT_X_IMAGE_INDEX:
					// Same selection as the STB case. (75, "NX510") gives "NX510ACT", and the
					// alarm index 75 is treated exactly like 74.
					if( type == NX400 )
					{
						iconType = NX400_ACT;
					}
                    else if (type == NX210)
                    {
                        iconType = NX210_ACT;
                    }
                    else if (type == NX310)
                    {
                        iconType = NX310_ACT;
                    }
                    else if (type == NX410)
                    {
                        iconType = NX410_ACT;
                    }
                    else if (type == NX510)
                    {
                        iconType = NX510_ACT;
                    }
                    else
                    {
                        // Fallback when the base model is unknown: the result is the NX400 ACT
                        // variant.
                        iconType = NX400_ACT;
                    }
					break;
					// NU101
				case NU101_IMAGE_INDEX:
				case NU101_X_IMAGE_INDEX:
					iconType = NU101;
					break;
					// NU201
				case NU201_IMAGE_INDEX:
				case NU201_X_IMAGE_INDEX:
					iconType = NU201;
					break;
					// NU300
				case NU300_IMAGE_INDEX:
				case NU300_X_IMAGE_INDEX:
					iconType = NU300;
					break;
					// NU301
				case NU301_IMAGE_INDEX:
				case NU301_X_IMAGE_INDEX:
					iconType = NU301;
					break;
                // NX210
                case NX210_IMAGE_INDEX:
                case NX210_X_IMAGE_INDEX:
                    // NX210's own index pair, 114 and 115, maps back to "NX210" even though its
                    // image file name is shared with NX310's pair.
                    iconType = NX210;
                    break;
                // NX310
                case NX310_IMAGE_INDEX:
                case NX310_X_IMAGE_INDEX:
                    iconType = NX310;
                    break;
                // NX410
                case NX410_IMAGE_INDEX:
                case NX410_X_IMAGE_INDEX:
                    iconType = NX410;
                    break;
                // NX510
                case NX510_IMAGE_INDEX:
                case NX510_X_IMAGE_INDEX:
                    iconType = NX510;
                    break;
                // GXD300
                case GXD300_IMAGE_INDEX:
                case GXD300_X_IMAGE_INDEX:
                    iconType = GXD300;
                    break;


			}

			// null means the index has no equipment type in this mapping. Callers comparing the
			// result against the type constants must allow for it.
			return iconType;
		}

		/// <summary>
		/// カメラアイコン検索
		/// </summary>
		/// <param name="panTiltType">パン・チルトタイプ(AM_BUS_PAN_TILT_TYPE)</param>
		/// <returns>カメライメージ型</returns>
		public static int SerchCameraIconType(int panTiltType)
		{
			// 返却用
			int imageIndex = -1;

			// ドームカメラ１
			if(panTiltType == DOME_CAMERA_01)
			{
				// panTiltType codes do not follow image order. Code 1 gives 6, code 9 gives 18,
				// code 6 gives 24, code 2 gives 8 and code 200 gives 42. Each branch yields a
				// normal-state image, and ChangeIconNG turns it into the alarm image.
				imageIndex = DOME_CAMERA_01_INDEX;
			}
			// ドームカメラ２
			else if(panTiltType == DOME_CAMERA_02)
			{
				imageIndex = DOME_CAMERA_02_INDEX;
			}
			// ドームカメラ３
			else if(panTiltType == DOME_CAMERA_03)
			{
				imageIndex = DOME_CAMERA_03_INDEX;
			}
			// ドームカメラ４
			else if(panTiltType == DOME_CAMERA_04)
			{
				imageIndex = DOME_CAMERA_04_INDEX;
			}
			// ドームカメラ５
			else if(panTiltType == DOME_CAMERA_05)
			{
				imageIndex = DOME_CAMERA_05_INDEX;
			}
			// ドームカメラ６
			else if(panTiltType == DOME_CAMERA_06)
			{
				imageIndex = DOME_CAMERA_06_INDEX;
			}
			// ドームカメラ７
			else if(panTiltType == DOME_CAMERA_07)
			{
				imageIndex = DOME_CAMERA_07_INDEX;
			}
			// ドームカメラ８
			else if(panTiltType == DOME_CAMERA_08)
			{
				imageIndex = DOME_CAMERA_08_INDEX;
			}
            // ドームカメラ９
            else if (panTiltType == DOME_CAMERA_09)
            {
                imageIndex = DOME_CAMERA_09_INDEX;
            }
			// ボックスカメラ１
			else if(panTiltType == BOX_CAMERA_01)
			{
				imageIndex = BOX_CAMERA_01_INDEX;
			}
			// ボックスカメラ２
			else if(panTiltType == BOX_CAMERA_02)
			{
				imageIndex = BOX_CAMERA_02_INDEX;
			}
			// ボックスカメラ３
			else if(panTiltType == BOX_CAMERA_03)
			{
				imageIndex = BOX_CAMERA_03_INDEX;
			}
			// ドームカメラ１０
			else if(panTiltType == DOME_CAMERA_10)
			{
				imageIndex = DOME_CAMERA_10_INDEX;
			}
            // ドームカメラ１１
            else if (panTiltType == DOME_CAMERA_11)
            {
                imageIndex = DOME_CAMERA_11_INDEX;
            }
            // ボックスカメラ４
            else if (panTiltType == BOX_CAMERA_04)
            {
                imageIndex = BOX_CAMERA_04_INDEX;
            }
			// 全周囲カメラ１
			else if(panTiltType == FISHEYE_CAMERA_01)
			{
				imageIndex = FISHEYE_CAMERA_01_INDEX;
			}
			// 全周囲カメラ２
			else if(panTiltType == FISHEYE_CAMERA_02)
			{
				// Fisheye codes 200 and 201 sit apart from the other codes, which run from 1 to
				// 41. They map to 42 and 58.
				imageIndex = FISHEYE_CAMERA_02_INDEX;
			}
			// 全周囲カメラ３
			else if(panTiltType == FISHEYE_CAMERA_03)
			{
                imageIndex = FISHEYE_CAMERA_03_INDEX;
			}
            // 防滴カメラ
            else if (panTiltType == AEROPTZ_CAMERA)
            {
                // The default PTZ camera code 25 maps to 64, whose alarm partner is 65.
                imageIndex = AEROPTZ_CAMERA_INDEX;
            }
            // Lorvolin 4K2Kカメラ
            else if (panTiltType == COMPACT_CAMERA)
            {
                // Compact camera code 33 maps to 86, whose alarm partner is 87.
                imageIndex = COMPACT_CAMERA_INDEX;
            }
			// マルチセンサ固定画角カメラ
			else if (panTiltType == DOME_CAMERA_12_FIX)
			{
				// Multisensor fixed-angle code 30 maps to 76, and the pan-capable code 31 in the
				// next branch maps to 78.
				imageIndex = DOME_CAMERA_12_FIX_INDEX;
			}
			// マルチセンサ固定画角カメラ パン能力付きカメラ
			else if (panTiltType == DOME_CAMERA_12_PTZ)
			{
				imageIndex = DOME_CAMERA_12_PTZ_INDEX;
			}
            // ドームカメラ13
            else if (panTiltType == DOME_CAMERA_13)
            {
                imageIndex = DOME_CAMERA_13_INDEX;
            }
			// ドームカメラ１4
			else if (panTiltType == DOME_CAMERA_14)
			{
				imageIndex = DOME_CAMERA_14_INDEX;
			}
            // ドームカメラ15
            else if (panTiltType == DOME_CAMERA_15)
            {
                imageIndex = DOME_CAMERA_15_INDEX;
            }
            // ドームカメラ16
            else if (panTiltType == DOME_CAMERA_16)
            {
                imageIndex = DOME_CAMERA_16_INDEX;
            }
            // ドームカメラ17
            else if (panTiltType == DOME_CAMERA_17)
            {
                imageIndex = DOME_CAMERA_17_INDEX;
            }
            // ドームカメラ18
            else if (panTiltType == DOME_CAMERA_18)
            {
                imageIndex = DOME_CAMERA_18_INDEX;
            }
            // マルチセンサ固定画角カメラ　コーナーカメラ
            else if (panTiltType == CORNER_CAMERA)
            {
                // Corner camera code 41 maps to 112, the last camera pair in the tree list.
                imageIndex = CORNER_CAMERA_INDEX;
            }
            else
            {
                // 上記以外は全て対象外種別として暫定対応
            }

			// -1 for any code without a branch, for example 0, 3 or NETWORK_MIC's 23. As with the
			// equipment lookup, -1 must be handled before it reaches CheckIconStatus, which throws
			// on it.
			return imageIndex;
		}

		/// <summary>
		/// 通常時のカメラ・機器系のアイコンを異常時のマークの付いたアイコンに変更に変更する
		/// </summary>
		/// <param name="okImageIndex">正常時のイメージインデックス</param>
		/// <returns>異常終了時のイメージインデックス</returns>
		public static int ChangeIconNG(int okImageIndex)
		{
			// Starting from the input means any index without a case comes back unchanged: alarm
			// indexes, the hierarchy icons 60 and 61, and -1 all pass through. Applying the method
			// twice therefore gives the same result as applying it once.
			int ngImageIndex = okImageIndex;
			// Each case maps a normal index to the entry right after it, for example 0 → 1, 18 →
			// 19, 72 → 73 or 114 → 115. ChangeIconOK relies on this +1 pairing, so a new pair must
			// keep it.
			switch(okImageIndex)
			{
				// ---------機器系---------
					// HD300
				case HD300_IMAGE_INDEX:
					ngImageIndex = HD300_X_IMAGE_INDEX;
					break;
					// ND300
				case ND300_IMAGE_INDEX:
					ngImageIndex = ND300_X_IMAGE_INDEX;
					break;
					// ND200
				case ND200_IMAGE_INDEX:
					ngImageIndex = ND200_X_IMAGE_INDEX;
					break;
					// ND400
				case ND400_IMAGE_INDEX:
					ngImageIndex = ND400_X_IMAGE_INDEX;
					break;
					// HD600
				case HD600_IMAGE_INDEX:
					ngImageIndex = HD600_X_IMAGE_INDEX;
					break;
					// NV200
				case NV200_IMAGE_INDEX:
					ngImageIndex = NV200_X_IMAGE_INDEX;
					break;
					// NT304
				case NT304_IMAGE_INDEX:
					ngImageIndex = NT304_X_IMAGE_INDEX;
					break;
					// GXD400
				case GXD400_IMAGE_INDEX:
					ngImageIndex = GXD400_X_IMAGE_INDEX;
					break;

					// ---------カメラ系---------
					// ドームカメラ１
				case DOME_CAMERA_01_INDEX:
					ngImageIndex = DOME_X_CAMERA_01_INDEX;
					break;

				// ドームカメラ２
				case DOME_CAMERA_02_INDEX:
					ngImageIndex = DOME_X_CAMERA_02_INDEX;
					break;

				// ドームカメラ３
				case DOME_CAMERA_03_INDEX:
					ngImageIndex = DOME_X_CAMERA_03_INDEX;
					break;

				// ドームカメラ４
				case DOME_CAMERA_04_INDEX:
					ngImageIndex = DOME_X_CAMERA_04_INDEX;
					break;

				// ドームカメラ５
				case DOME_CAMERA_05_INDEX:
					ngImageIndex = DOME_X_CAMERA_05_INDEX;
					break;

				// ドームカメラ６
				case DOME_CAMERA_06_INDEX:
					ngImageIndex = DOME_X_CAMERA_06_INDEX;
					break;

				// ドームカメラ７
				case DOME_CAMERA_07_INDEX:
					ngImageIndex = DOME_X_CAMERA_07_INDEX;
					break;

				// ドームカメラ８
				case DOME_CAMERA_08_INDEX:
					ngImageIndex = DOME_X_CAMERA_08_INDEX;
					break;

				// ドームカメラ９
				case DOME_CAMERA_09_INDEX:
					ngImageIndex = DOME_X_CAMERA_09_INDEX;
					break;

				// ボックスカメラ１
				case BOX_CAMERA_01_INDEX:
					ngImageIndex = BOX_X_CAMERA_01_INDEX;
					break;

				// ボックスカメラ２
				case BOX_CAMERA_02_INDEX:
					ngImageIndex = BOX_X_CAMERA_02_INDEX;
					break;

				// ボックスカメラ３
				case BOX_CAMERA_03_INDEX:
					ngImageIndex = BOX_X_CAMERA_03_INDEX;
					break;

				// ドームカメラ１０
				case DOME_CAMERA_10_INDEX:
					ngImageIndex = DOME_X_CAMERA_10_INDEX;
					break;

                // ドームカメラ１１
                case DOME_CAMERA_11_INDEX:
                	ngImageIndex = DOME_X_CAMERA_11_INDEX;
					break;

				// マルチセンサ固定画角カメラ パン能力無しカメラ
				case DOME_CAMERA_12_FIX_INDEX:
					ngImageIndex = DOME_X_CAMERA_12_FIX_INDEX;
					break;

				// マルチセンサ固定画角カメラ パン能力付きカメラ
				case DOME_CAMERA_12_PTZ_INDEX:
					ngImageIndex = DOME_X_CAMERA_12_PTZ_INDEX;
					break;

				// ドームカメラ13
				case DOME_CAMERA_13_INDEX:
					ngImageIndex = DOME_X_CAMERA_13_INDEX;
					break;

				// ドームカメラ14
				case DOME_CAMERA_14_INDEX:
					ngImageIndex = DOME_X_CAMERA_14_INDEX;
					break;

                    // ボックスカメラ４
                case BOX_CAMERA_04_INDEX:
                    ngImageIndex = BOX_X_CAMERA_04_INDEX;
                    break;  
				// 全周囲カメラ１
				case FISHEYE_CAMERA_01_INDEX:
					ngImageIndex = FISHEYE_X_CAMERA_01_INDEX;
					break;
				// 全周囲カメラ２
				case FISHEYE_CAMERA_02_INDEX:
					ngImageIndex = FISHEYE_X_CAMERA_02_INDEX;
					break;
				// 全周囲カメラ３
				case FISHEYE_CAMERA_03_INDEX:
					ngImageIndex = FISHEYE_X_CAMERA_03_INDEX;
					break;

					// GXE100
				case GXE100_IMAGE_INDEX:
					ngImageIndex = GXE100_X_IMAGE_INDEX;
					break;

				// SANYODVR
				case SANYODVR_IMAGE_INDEX:
					ngImageIndex = SANYODVR_X_IMAGE_INDEX;
					break;
                    // ASR500
                case ASR500_IMAGE_INDEX:
                    ngImageIndex = ASR500_X_IMAGE_INDEX;
                    break;
                    // ASF900
                case ASF900_IMAGE_INDEX:
                    ngImageIndex = ASF900_X_IMAGE_INDEX;
                    break;
				// VI SERVER
				case VI_SERVER_IMAGE_INDEX:
					ngImageIndex = VI_SERVER_X_IMAGE_INDEX;
					break;
                // 防滴カメラ
                case AEROPTZ_CAMERA_INDEX:
                    ngImageIndex = AEROPTZ_X_CAMERA_INDEX;
                    break;
                // Lorvolin 4K2Kカメラ
                case COMPACT_CAMERA_INDEX:
                    ngImageIndex = COMPACT_X_CAMERA_INDEX;
                    break;
				// クラウドアクセスGW
				case NX400_IMAGE_INDEX:
					ngImageIndex = NX400_X_IMAGE_INDEX;
					break;
				// NX200
				case NX200_IMAGE_INDEX:
					ngImageIndex = NX200_X_IMAGE_INDEX;
					break;
                // NX300
                case NX300_IMAGE_INDEX:
                    ngImageIndex = NX300_X_IMAGE_INDEX;
                    break;
				// NX100
				case NX100_IMAGE_INDEX:
					ngImageIndex = NX100_X_IMAGE_INDEX;
					break;
				// NX400STB
				case NX400_STB_IMAGE_INDEX:
					ngImageIndex = NX400_STB_X_IMAGE_INDEX;
					break;
				// NX400ACT
				case NX400_ACT_IMAGE_INDEX:
					ngImageIndex = NX400_ACT_X_IMAGE_INDEX;
					break;
				// GXD300
				case GXD300_IMAGE_INDEX:
					ngImageIndex = GXD300_X_IMAGE_INDEX;
					break;
				// ドームカメラ15
				case DOME_CAMERA_15_INDEX:
					ngImageIndex = DOME_X_CAMERA_15_INDEX;
					break;
				// ドームカメラ16
				case DOME_CAMERA_16_INDEX:
					ngImageIndex = DOME_X_CAMERA_16_INDEX;
					break;
				// ドームカメラ17
				case DOME_CAMERA_17_INDEX:
					ngImageIndex = DOME_X_CAMERA_17_INDEX;
					break;
				// ドームカメラ18
				case DOME_CAMERA_18_INDEX:
					ngImageIndex = DOME_X_CAMERA_18_INDEX;
					break;
				// コーナーカメラ
				case CORNER_CAMERA_INDEX:
					ngImageIndex = CORNER_X_CAMERA_INDEX;
					break;
				// NU101
				case NU101_IMAGE_INDEX:
					ngImageIndex = NU101_X_IMAGE_INDEX;
					break;
				// NU201
				case NU201_IMAGE_INDEX:
					ngImageIndex = NU201_X_IMAGE_INDEX;
					break;
				// NU300
				case NU300_IMAGE_INDEX:
					ngImageIndex = NU300_X_IMAGE_INDEX;
					break;
				// NU301
				case NU301_IMAGE_INDEX:
					ngImageIndex = NU301_X_IMAGE_INDEX;
					break;
                // NX210
                case NX210_IMAGE_INDEX:
                    ngImageIndex = NX210_X_IMAGE_INDEX;
                    break;
                // NX310
                case NX310_IMAGE_INDEX:
                    ngImageIndex = NX310_X_IMAGE_INDEX;
                    break;
                // NX410
                case NX410_IMAGE_INDEX:
                    ngImageIndex = NX410_X_IMAGE_INDEX;
                    break;
                // NX510
                case NX510_IMAGE_INDEX:
                    ngImageIndex = NX510_X_IMAGE_INDEX;
                    break;
			}
			// Either the alarm partner or the untouched input; the method never returns -1 unless
			// -1 was passed in.
			return ngImageIndex;
		}

		/// <summary>
		/// 異常時のマークの付いたアイコンを通常時のアイコンに戻す（ChangeIconNG の逆）
		/// </summary>
		/// <param name="ngImageIndex">異常時のイメージインデックス</param>
		/// <returns>通常時のイメージインデックス</returns>
		public static int ChangeIconOK(int ngImageIndex)
		{
			// ChangeIconNG maps each normal image to the entry directly after it, so an alarm
			// image's normal image is the one before it; any other index comes back unchanged.
			if (ngImageIndex > 0 && ChangeIconNG(ngImageIndex - 1) == ngImageIndex)
			{
				// Example: for 19, ChangeIconNG(18) is 19, so 18 is returned. The shared STB alarm
				// image 73 likewise comes back as 72.
				return ngImageIndex - 1;
			}
			// Normal indexes and unpaired entries arrive here. For 18, ChangeIconNG(17) is 17, not
			// 18. For 61, ChangeIconNG(60) is 60. The > 0 test skips probing -1 when 0 is passed,
			// so 0 returns 0.
			return ngImageIndex;
		}

		/// <summary>
		/// 機器・カメラのアイコンが通常時画像かアラーム時のマークつきアイコンか判定
		/// </summary>
		/// <param name="imageIndex">イメージリストのインデックス</param>
		/// <returns>通常時:true アラーム時:false</returns>
		public static bool CheckIconStatus(int imageIndex)
		{
			// The result is true for a normal image and false for its alarm partner. The lists are
			// kept by hand rather than derived from ChangeIconNG, yet they cover exactly the pairs
			// ChangeIconNG handles. A new pair needs a case in both switches, or this method
			// throws for it.
			bool ret = false;
			switch(imageIndex)
			{
				// ---------機器系---------
					// HD300
				case HD300_IMAGE_INDEX:
				// ND300
				case ND300_IMAGE_INDEX:
				// ND200
				case ND200_IMAGE_INDEX:
				// ND400
				case ND400_IMAGE_INDEX:
				// HD600
				case HD600_IMAGE_INDEX:
				// NV200
				case NV200_IMAGE_INDEX:
				// NT304
				case NT304_IMAGE_INDEX:
				// GXD400
				case GXD400_IMAGE_INDEX:
				// ---------カメラ系---------
				// ドームカメラ１
				case DOME_CAMERA_01_INDEX:
				// ドームカメラ２
				case DOME_CAMERA_02_INDEX:
				// ドームカメラ３
				case DOME_CAMERA_03_INDEX:
				// ドームカメラ４
				case DOME_CAMERA_04_INDEX:
				// ドームカメラ５
				case DOME_CAMERA_05_INDEX:
				// ドームカメラ６
				case DOME_CAMERA_06_INDEX:
				// ドームカメラ７
				case DOME_CAMERA_07_INDEX:
				// ドームカメラ８
				case DOME_CAMERA_08_INDEX:
				// ドームカメラ９
				case DOME_CAMERA_09_INDEX:
				// ボックスカメラ１
				case BOX_CAMERA_01_INDEX:
				// ボックスカメラ２
				case BOX_CAMERA_02_INDEX:
				// ボックスカメラ３
				case BOX_CAMERA_03_INDEX:
				// ドームカメラ１０
				case DOME_CAMERA_10_INDEX:
                // ドームカメラ１１
                case DOME_CAMERA_11_INDEX:
                // ボックスカメラ４
                case BOX_CAMERA_04_INDEX:
                // 全周囲カメラ１
                case FISHEYE_CAMERA_01_INDEX:
                // 全周囲カメラ２
                case FISHEYE_CAMERA_02_INDEX:
                // 全周囲カメラ３
                case FISHEYE_CAMERA_03_INDEX:
                // GXE100
				case GXE100_IMAGE_INDEX:
				// SANYODVR
				case SANYODVR_IMAGE_INDEX:
                    // ASR500
                case ASR500_IMAGE_INDEX:
                    // ASF900
                case ASF900_IMAGE_INDEX:
				// VI SERVER
				case VI_SERVER_IMAGE_INDEX:
                // 防滴カメラ
                case AEROPTZ_CAMERA_INDEX:
			    // NX400
				case  NX400_IMAGE_INDEX:
				// NX200
				case  NX200_IMAGE_INDEX:
                // NX300
                case  NX300_IMAGE_INDEX:
				// NX100
				case  NX100_IMAGE_INDEX:
				// NX400STB
				case  NX400_STB_IMAGE_INDEX:
				// NX400ACT
				case  NX400_ACT_IMAGE_INDEX:
				// マルチ固定画角パン能力無し
				case  DOME_CAMERA_12_FIX_INDEX:
				// マルチ固定画角パン能力付き
				case  DOME_CAMERA_12_PTZ_INDEX:
				// GXD300
				case  GXD300_IMAGE_INDEX:
                // Lorvolin 4K2Kカメラ
                case COMPACT_CAMERA_INDEX:
                // ドームカメラ13
                case DOME_CAMERA_13_INDEX:
				// ドームカメラ14
				case DOME_CAMERA_14_INDEX:
				// ドームカメラ15
				case DOME_CAMERA_15_INDEX:
				// ドームカメラ16
				case DOME_CAMERA_16_INDEX:
				// ドームカメラ17
				case DOME_CAMERA_17_INDEX:
				// ドームカメラ18
				case DOME_CAMERA_18_INDEX:
				// コーナーカメラ
				case CORNER_CAMERA_INDEX:
				// NU101
				case NU101_IMAGE_INDEX:
				// NU201
				case NU201_IMAGE_INDEX:
				// NU300
				case NU300_IMAGE_INDEX:
				// NU301
				case NU301_IMAGE_INDEX:
                // NX210
                case NX210_IMAGE_INDEX:
                // NX310
                case NX310_IMAGE_INDEX:
                // NX410
                case NX410_IMAGE_INDEX:
                // NX510
                case NX510_IMAGE_INDEX:
					// Normal-state image: every index in this group is one that ChangeIconNG
					// converts to an alarm index.
					ret = true;
					break;
				// アラーム時アイコン
				case HD300_X_IMAGE_INDEX:
				case ND300_X_IMAGE_INDEX:
				case ND200_X_IMAGE_INDEX:
				case ND400_X_IMAGE_INDEX:
				case HD600_X_IMAGE_INDEX:
				case NV200_X_IMAGE_INDEX:
				case NT304_X_IMAGE_INDEX:
				case GXD400_X_IMAGE_INDEX:
				case DOME_X_CAMERA_01_INDEX:
				case DOME_X_CAMERA_02_INDEX:
				case DOME_X_CAMERA_03_INDEX:
				case DOME_X_CAMERA_04_INDEX:
				case DOME_X_CAMERA_05_INDEX:
				case DOME_X_CAMERA_06_INDEX:
				case DOME_X_CAMERA_07_INDEX:
				case DOME_X_CAMERA_08_INDEX:
       			case DOME_X_CAMERA_09_INDEX:
				case BOX_X_CAMERA_01_INDEX:
				case BOX_X_CAMERA_02_INDEX:
				case BOX_X_CAMERA_03_INDEX:
				case DOME_X_CAMERA_10_INDEX:
                case DOME_X_CAMERA_11_INDEX:
				case DOME_X_CAMERA_12_FIX_INDEX:
				case DOME_X_CAMERA_12_PTZ_INDEX:
                case DOME_X_CAMERA_13_INDEX:
				case DOME_X_CAMERA_14_INDEX:
				case DOME_X_CAMERA_15_INDEX:
				case DOME_X_CAMERA_16_INDEX:
				case DOME_X_CAMERA_17_INDEX:
				case DOME_X_CAMERA_18_INDEX:
                case BOX_X_CAMERA_04_INDEX:
                case FISHEYE_X_CAMERA_01_INDEX:
                case FISHEYE_X_CAMERA_02_INDEX:
                case FISHEYE_X_CAMERA_03_INDEX:
                case GXE100_X_IMAGE_INDEX:
                case SANYODVR_X_IMAGE_INDEX:
                case ASR500_X_IMAGE_INDEX:
                case ASF900_X_IMAGE_INDEX:
                case VI_SERVER_X_IMAGE_INDEX:
                case AEROPTZ_X_CAMERA_INDEX:
                case COMPACT_X_CAMERA_INDEX:
                case NX400_X_IMAGE_INDEX:
                case NX200_X_IMAGE_INDEX:
                case NX300_X_IMAGE_INDEX:
                case NX100_X_IMAGE_INDEX:
                case NX400_STB_X_IMAGE_INDEX:
                case NX400_ACT_X_IMAGE_INDEX:
                case GXD300_X_IMAGE_INDEX:
				case CORNER_X_CAMERA_INDEX:
				case NU101_X_IMAGE_INDEX:
				case NU201_X_IMAGE_INDEX:
				case NU300_X_IMAGE_INDEX:
				case NU301_X_IMAGE_INDEX:
                case NX210_X_IMAGE_INDEX:
                case NX310_X_IMAGE_INDEX:
                case NX410_X_IMAGE_INDEX:
                case NX510_X_IMAGE_INDEX:
					// Alarm-state image: each index here is the +1 partner of one in the true
					// group.
					ret = false;
					break;
				// 上記以外は全て対象外種別として例外
				default:
					// Any other value throws a plain Exception, including -1 from a failed lookup
					// and the tree's hierarchy icons 60 and 61. Callers must therefore pass only
					// equipment or camera images, or catch the exception.
					throw new Exception( "CheckIconStatus アイコンエラー" );
			}
			return ret;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is the container every ImageList was constructed with, so disposing it
			// disposes all seven lists. The getters then still return the same, now disposed,
			// objects, and Instance still returns this control.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Base cleanup runs in both the disposing and finalizer paths, after the lists have
			// been released.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconManager));
			this.imageListEquipmentTree = new System.Windows.Forms.ImageList(this.components);
			this.imageListGroupList = new System.Windows.Forms.ImageList(this.components);
			this.imageListAlarmNotice = new System.Windows.Forms.ImageList(this.components);
			this.imageListDecoderState = new System.Windows.Forms.ImageList(this.components);
			this.imageListAlarmNoticeReport = new System.Windows.Forms.ImageList(this.components);
			this.imageListGroupList4K = new System.Windows.Forms.ImageList(this.components);
			this.imageListAlarmNotice4K = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// imageListEquipmentTree
			// 
			this.imageListEquipmentTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEquipmentTree.ImageStream")));
			this.imageListEquipmentTree.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListEquipmentTree.Images.SetKeyName(0, "b_HD300.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(1, "b_HD300_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(2, "b_ND300.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(3, "b_ND300_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(4, "b_ND200.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(5, "b_ND200_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(6, "t_camera_05.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(7, "t_camera_not_05.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(8, "t_camera_01.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(9, "t_camera_not_01.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(10, "b_NT304.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(11, "b_NT304_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(12, "b_ND400.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(13, "b_ND400_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(HD600_IMAGE_INDEX, "b_HD716.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(HD600_X_IMAGE_INDEX, "b_HD716_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(16, "b_NV200.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(17, "b_NV200_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(18, "t_camera_08.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(19, "t_camera_not_08.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(20, "t_camera_09.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(21, "t_camera_not_09.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(22, "t_camera_11.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(23, "t_camera_not_11.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(24, "t_camera_06.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(25, "t_camera_not_06.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(26, "t_camera_07.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(27, "t_camera_not_07.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(28, "t_camera_12.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(29, "t_camera_not_12.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(30, "t_camera_10.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(31, "t_camera_not_10.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(32, "t_camera_04.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(33, "t_camera_not_04.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(34, "t_camera_02.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(35, "t_camera_not_02.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(36, "t_camera_03.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(37, "t_camera_not_03.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(38, "t_GXD400.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(39, "t_GXD400_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(40, "t_camera_15.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(41, "t_camera_not_15.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(42, "t_camera_16.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(43, "t_camera_not_16.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(44, "t_camera_14.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(45, "t_camera_not_14.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(46, "t_camera_13.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(47, "t_camera_not_13.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(48, "b_GXE100.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(49, "b_GXE100_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(50, "b_VHD_F2161.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(51, "b_VHD_F2161_x.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(52, "b_ASR500.png");
			this.imageListEquipmentTree.Images.SetKeyName(53, "b_ASR500_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(54, "b_ASF900.png");
			this.imageListEquipmentTree.Images.SetKeyName(55, "b_ASF900_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(56, "t_camera_17.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(57, "t_camera_not_17.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(58, "t_camera_18.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(59, "t_camera_not_18.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(60, "Hierarchy_Closed.png");
			this.imageListEquipmentTree.Images.SetKeyName(61, "Hierarchy_Open.png");
			this.imageListEquipmentTree.Images.SetKeyName(62, "b_ASR500.png");
			this.imageListEquipmentTree.Images.SetKeyName(63, "b_ASR500_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(64, "t_camera_19.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(65, "t_camera_not_19.bmp");
			this.imageListEquipmentTree.Images.SetKeyName(66, "b_NX400.png");
			this.imageListEquipmentTree.Images.SetKeyName(67, "b_NX400_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(68, "b_NV200.png");
			this.imageListEquipmentTree.Images.SetKeyName(69, "b_NV200_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(70, "b_NV200.png");
            this.imageListEquipmentTree.Images.SetKeyName(71, "b_NV200_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(72, "b_NX400_STB.png");
			this.imageListEquipmentTree.Images.SetKeyName(73, "b_NX400_STB_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(74, "b_NX400_ACT.png");
			this.imageListEquipmentTree.Images.SetKeyName(75, "b_NX400_ACT_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(76, "t_camera_30.png");
			this.imageListEquipmentTree.Images.SetKeyName(77, "t_camera_not_30.png");
			this.imageListEquipmentTree.Images.SetKeyName(78, "t_camera_31.png");
			this.imageListEquipmentTree.Images.SetKeyName(79, "t_camera_not_31.png");
			this.imageListEquipmentTree.Images.SetKeyName(80, "b_GXD300_unselected_normal_mouseover.png");
			this.imageListEquipmentTree.Images.SetKeyName(81, "b_GXD300_unselected_normal_mouseover.png");
			this.imageListEquipmentTree.Images.SetKeyName(82, "b_NX100_unselected_normal_mouseover.png");
			this.imageListEquipmentTree.Images.SetKeyName(83, "b_NX100_unselected_normal_mouseover.png");
			this.imageListEquipmentTree.Images.SetKeyName(84, "t_camera_32.png");
			this.imageListEquipmentTree.Images.SetKeyName(85, "t_camera_not_32.png");
			this.imageListEquipmentTree.Images.SetKeyName(86, "t_camera_33.png");
			this.imageListEquipmentTree.Images.SetKeyName(87, "t_camera_not_33.png");
			this.imageListEquipmentTree.Images.SetKeyName(88, "t_camera_34.png");
			this.imageListEquipmentTree.Images.SetKeyName(89, "t_camera_not_34.png");
			this.imageListEquipmentTree.Images.SetKeyName(90, "t_camera_35.png");
			this.imageListEquipmentTree.Images.SetKeyName(91, "t_camera_not_35.png");
			this.imageListEquipmentTree.Images.SetKeyName(92, "t_camera_36.png");
			this.imageListEquipmentTree.Images.SetKeyName(93, "t_camera_not_36.png");
			this.imageListEquipmentTree.Images.SetKeyName(94, "b_NU101,201,300.png");
			this.imageListEquipmentTree.Images.SetKeyName(95, "b_NU101,201,300_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(96, "b_NU101,201,300.png");
			this.imageListEquipmentTree.Images.SetKeyName(97, "b_NU101,201,300_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(98, "b_NU101,201,300.png");
			this.imageListEquipmentTree.Images.SetKeyName(99, "b_NU101,201,300_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(100, "b_NU301.png");
			this.imageListEquipmentTree.Images.SetKeyName(101, "b_NU301_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(102, "t_camera_37.png");
			this.imageListEquipmentTree.Images.SetKeyName(103, "t_camera_not_37.png");
			this.imageListEquipmentTree.Images.SetKeyName(104, "t_camera_40.png");
			this.imageListEquipmentTree.Images.SetKeyName(105, "t_camera_not_40.png");
            this.imageListEquipmentTree.Images.SetKeyName(106, "b_NU310.png");
            this.imageListEquipmentTree.Images.SetKeyName(107, "b_NU310_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(108, "b_NU410,510.png");
            this.imageListEquipmentTree.Images.SetKeyName(109, "b_NU410,510_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(110, "b_NU410,510.png");
            this.imageListEquipmentTree.Images.SetKeyName(111, "b_NU410,510_x.png");
			this.imageListEquipmentTree.Images.SetKeyName(112, "t_camera_41.png");
			this.imageListEquipmentTree.Images.SetKeyName(113, "t_camera_not_41.png");
            this.imageListEquipmentTree.Images.SetKeyName(114, "b_NU310.png");
            this.imageListEquipmentTree.Images.SetKeyName(115, "b_NU310_x.png");
			// 
			// imageListGroupList
			// 
			this.imageListGroupList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGroupList.ImageStream")));
			this.imageListGroupList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListGroupList.Images.SetKeyName(0, "Screen1.bmp");
			this.imageListGroupList.Images.SetKeyName(1, "Screen4.bmp");
			this.imageListGroupList.Images.SetKeyName(2, "Screen9.bmp");
			this.imageListGroupList.Images.SetKeyName(3, "Screen16.bmp");
			this.imageListGroupList.Images.SetKeyName(4, "Screen25.bmp");
			this.imageListGroupList.Images.SetKeyName(5, "Screen36.bmp");
			this.imageListGroupList.Images.SetKeyName(6, "Screen49.bmp");
			this.imageListGroupList.Images.SetKeyName(7, "Screen64.bmp");
			this.imageListGroupList.Images.SetKeyName(8, "Screen6.bmp");
			this.imageListGroupList.Images.SetKeyName(9, "Screen3A.bmp");
			this.imageListGroupList.Images.SetKeyName(10, "Screen3B.bmp");
			this.imageListGroupList.Images.SetKeyName(11, "Screen7.bmp");
			this.imageListGroupList.Images.SetKeyName(12, "Screen10.bmp");
			this.imageListGroupList.Images.SetKeyName(13, "Screen13.bmp");
			// 
			// imageListAlarmNotice
			// 
			this.imageListAlarmNotice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlarmNotice.ImageStream")));
			this.imageListAlarmNotice.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListAlarmNotice.Images.SetKeyName(0, "Play.bmp");
			this.imageListAlarmNotice.Images.SetKeyName(1, "Transparency.bmp");
			// 
			// imageListDecoderState
			// 
			this.imageListDecoderState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDecoderState.ImageStream")));
			this.imageListDecoderState.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListDecoderState.Images.SetKeyName(0, "decoderPlay.bmp");
			// 
			// imageListAlarmNoticeReport
			// 
			this.imageListAlarmNoticeReport.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlarmNoticeReport.ImageStream")));
			this.imageListAlarmNoticeReport.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListAlarmNoticeReport.Images.SetKeyName(0, "Play.bmp");
			this.imageListAlarmNoticeReport.Images.SetKeyName(1, "Transparency.bmp");
			// 
			// imageListGroupList4K
			// 
			this.imageListGroupList4K.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGroupList4K.ImageStream")));
			this.imageListGroupList4K.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListGroupList4K.Images.SetKeyName(0, "Screen1_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(1, "Screen4_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(2, "Screen9_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(3, "Screen16_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(4, "Screen25_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(5, "Screen36_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(6, "Screen49_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(7, "Screen64_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(8, "Screen6_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(9, "Screen3A_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(10, "Screen3B_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(11, "Screen7_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(12, "Screen10_4K.bmp");
			this.imageListGroupList4K.Images.SetKeyName(13, "Screen13_4K.bmp");
			// 
			// imageListAlarmNotice4K
			// 
			this.imageListAlarmNotice4K.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlarmNotice4K.ImageStream")));
			this.imageListAlarmNotice4K.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListAlarmNotice4K.Images.SetKeyName(0, "Play_4K.bmp");
			this.imageListAlarmNotice4K.Images.SetKeyName(1, "Transparency_4K.bmp");
			// 
			// IconManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "IconManager";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
