/*
 * Extends RecPropertiesNd4V58x by adding entries to lookup tables its base class builds and by
 * widening two option lists. Each override calls the base version first and then adds to the
 * inherited tables. The additions form three groups of seven, keyed by the 5m, 3m and 4m hardware
 * rate property names. Each key maps through m_tblCamModelComp to a CameraModel, and that model in
 * turn keys an IF number, a maker, a model value and a compression. The two GetOpt overrides
 * return the base options with the values of those three groups appended after them.
 */
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// ND-4(Ver.5.9.x)用録画録音プロパティクラス
	/// </summary>
	public class RecPropertiesNd4V59x : RecPropertiesNd4V58x
	{
        /// <summary>
        /// 記録ディスクフォーマット モード
        /// </summary>
        public enum MntDiskFormatMode
        {
            /// <summary>
            /// 手動(本ソフト)
            /// </summary>
            Manual = 0,
            /// <summary>
            /// 自動(レコーダー)
            /// </summary>
            Auto = 1,
        }

		/// <summary>
		/// 記録ディスクフォーマット モード
		/// </summary>
		protected byte		m_MntDiskFormatMode;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RecPropertiesNd4V59x()
		{
			// 記録ディスクフォーマット モード初期化
			m_MntDiskFormatMode = (byte)MntDiskFormatMode.Manual;		// デフォルトは手動

		}				
		
        /// <summary>
        /// 設定可否ビットテーブル初期化
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // This must run first: the rate-type block below reads the base's
            // ReComHwRecRateNoConnection entry, and every table this method adds to is used as the
            // base leaves it.
            base.CreateGetOptionTable();

			// This is only used for the AW_HD130 audio entry. The other two models reuse the
			// inherited m_optOnOff array.
			int[] option;

			// カメラ音声
			option = new int[] { 0 };
			// AW_HD130 gets the one-element array {0}. AW_HE100S and AW_HE40N share m_optOnOff, so
			// their audio choices are whatever that array holds.
			m_tblCamAudio.Add( (int)RecPropertyValue.AW_HD130, option );
			m_tblCamAudio.Add( (int)RecPropertyValue.AW_HE100S, m_optOnOff );
			m_tblCamAudio.Add( (int)RecPropertyValue.AW_HE40N, m_optOnOff );
			
			// 録画コマ数
			{
				// A single {0} array is shared by all twelve FIX, MOT, SP and LP entries below.
				// Because it is one instance, changing its contents would change every one of
				// them.
				int[] NotSupport = new int[] { 
												0
											 };

				// The 5m no-connection entry does not build its own options. It stores whatever
				// the base registered for ReComHwRecRateNoConnection, so it relies on the base
				// having added that key.
				m_tblRateType3.Add((int)RecPropertyName.ReCom5mHwRecRateNoConnection, m_tblRateType3[(int)RecPropertyName.ReComHwRecRateNoConnection]);
				// OnOff and Res take the on/off options, while the four rate-mode entries after
				// them take the shared {0} array.
				m_tblRateType3.Add((int)RecPropertyName.ReCom5mHwRecRateValOnOff, m_optOnOff);
				m_tblRateType3.Add((int)RecPropertyName.ReCom5mHwRecRateValRes, m_optOnOff);
				m_tblRateType3.Add((int)RecPropertyName.ReCom5mHwRecRateValFIX, NotSupport);
				m_tblRateType3.Add((int)RecPropertyName.ReCom5mHwRecRateValMOT, NotSupport);
				m_tblRateType3.Add((int)RecPropertyName.ReCom5mHwRecRateValSP, NotSupport);
				m_tblRateType3.Add((int)RecPropertyName.ReCom5mHwRecRateValLP, NotSupport);

				// This is the same seven-key layout as the 5m group, keyed by the 4m property
				// names.
				m_tblRateType3.Add((int)RecPropertyName.ReCom4mHwRecRateNoConnection, m_tblRateType3[(int)RecPropertyName.ReComHwRecRateNoConnection]);
				m_tblRateType3.Add((int)RecPropertyName.ReCom4mHwRecRateValOnOff, m_optOnOff);
				m_tblRateType3.Add((int)RecPropertyName.ReCom4mHwRecRateValRes, m_optOnOff);
				m_tblRateType3.Add((int)RecPropertyName.ReCom4mHwRecRateValFIX, NotSupport);
				m_tblRateType3.Add((int)RecPropertyName.ReCom4mHwRecRateValMOT, NotSupport);
				m_tblRateType3.Add((int)RecPropertyName.ReCom4mHwRecRateValSP, NotSupport);
				m_tblRateType3.Add((int)RecPropertyName.ReCom4mHwRecRateValLP, NotSupport);

				// The 3m names repeat the layout. These 21 keys are exactly the ones
				// CreateConvCamModelComp maps to camera models.
				m_tblRateType3.Add((int)RecPropertyName.ReCom3mHwRecRateNoConnection, m_tblRateType3[(int)RecPropertyName.ReComHwRecRateNoConnection]);
				m_tblRateType3.Add((int)RecPropertyName.ReCom3mHwRecRateValOnOff, m_optOnOff);
				m_tblRateType3.Add((int)RecPropertyName.ReCom3mHwRecRateValRes, m_optOnOff);
				m_tblRateType3.Add((int)RecPropertyName.ReCom3mHwRecRateValFIX, NotSupport);
				m_tblRateType3.Add((int)RecPropertyName.ReCom3mHwRecRateValMOT, NotSupport);
				m_tblRateType3.Add((int)RecPropertyName.ReCom3mHwRecRateValSP, NotSupport);
				m_tblRateType3.Add((int)RecPropertyName.ReCom3mHwRecRateValLP, NotSupport);
			}

			// 登録可能カメラテーブル
            int[] regCamerasType0 = new int[]
            {
                0, 92, 56, 57, 58, 59, 1, 17, 21, 22,
                3, 2, 18, 23, 19, 4, 5, 24, 6, 9,
                10, 11, 12, 13, 14, 15, 16, 25, 7, 20,
                8, 169, 170, 171, 172, 173, 174, 181, 182, 183,
                184, 185, 188, 189, 194, 197, 213, 214, 208, 209,
                210, 211, 212, 136, 159, 63, 160, 62, 74, 137,
                96, 69, 70, 99, 52, 53, 93, 87, 164, 165,
                111, 112, 126, 138, 102, 103, 166, 167, 116, 127,
                140, 106, 107, 143, 109, 60, 108, 161, 48, 49,
                77, 117, 118, 119, 120, 121, 122, 123, 144, 132,
                133, 134, 125, 85, 84, 168, 72, 98, 83, 81,
                82, 76, 75, 67, 141, 68, 73, 142, 94, 78,
                97, 216, 217, 206, 207, 26, 27, 28, 29, 55,
            };

            // Like the other three lists here, this one starts with 0.
            int[] regCamerasType1 = new int[]
            {
                0, 90, 30, 37, 38, 31, 32, 33, 34, 39,
                40, 41, 42, 43, 44, 45, 46, 91,
            };

            // The Ex variant of type 0 is not a superset of the plain list: it lacks 22 and 181
            // but adds IDs such as 175 and 176, and it orders some IDs differently.
            int[] regCamerasExType0 = new int[]
            {
                0, 92, 56, 57, 58, 59, 1, 17, 21, 3,
                2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
                11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
                169, 170, 171, 172, 173, 174, 175, 176, 179, 180,
                182, 183, 184, 185, 188, 189, 190, 191, 192, 193,
                194, 197, 198, 199, 213, 214, 209, 210, 211, 212,
                63, 62, 74, 137, 96, 69, 70, 99, 51, 53,
                54, 101, 64, 65, 93, 95, 86, 87, 88, 89,
                164, 165, 111, 112, 145, 146, 126, 138, 147, 148,
                149, 150, 102, 103, 113, 114, 139, 104, 105, 166,
                167, 115, 116, 151, 152, 127, 140, 153, 154, 106,
                107, 143, 109, 60, 61, 47, 49, 50, 100, 79,
                77, 117, 118, 128, 129, 119, 130, 131, 120, 121,
                122, 123, 144, 133, 162, 155, 156, 124, 163, 157,
                158, 134, 125, 85, 84, 168, 110, 71, 72, 98,
                83, 81, 82, 76, 75, 66, 67, 68, 73, 142,
                94, 80, 78, 97, 200, 201, 202, 203, 204, 205,
                215, 216, 217, 206, 207, 26, 27, 28, 29, 55,
            };

            // This list is identical to the type 1 list except that 35 and 36 are inserted right
            // after 90.
            int[] regCamerasExType1 = new int[]
            {
                0, 90, 35, 36, 30, 37, 38, 31, 32, 33,
                34, 39, 40, 41, 42, 43, 44, 45, 46, 91,
            };

            // A new Hashtable replaces the field instead of being added to, so anything the base
            // stored in m_tblRegCameras is no longer reachable through it. Only these four lists
            // remain.
            m_tblRegCameras = new Hashtable();
            // Keys 0 and 1 hold the plain lists.
            m_tblRegCameras.Add(0, regCamerasType0);
            m_tblRegCameras.Add(1, regCamerasType1);
            // The Ex lists sit under 65536 and 65537, that is 0 and 1 each plus 65536. A lookup
            // with any other key, such as 2, returns null from the Hashtable.
            m_tblRegCameras.Add(65536, regCamerasExType0);
            m_tblRegCameras.Add(65537, regCamerasExType1);

            // These are seven compression modes, in the same order in which each group's models
            // receive them in CreateConvCamCompress.
            int[] regCamComp = new int[]
            {
                (int)RecProperties.CameraCompress.Jpeg,
                (int)RecProperties.CameraCompress.Mpeg4Advanced,
                (int)RecProperties.CameraCompress.Mpeg4AdvancedPlus,
                (int)RecProperties.CameraCompress.H264BaseLine,
                (int)RecProperties.CameraCompress.H264BaseLineFD,
                (int)RecProperties.CameraCompress.H264Main,
                (int)RecProperties.CameraCompress.H264MainFD,
            };
            // All three new model values share this one array instance, so each of them accepts
            // all seven compressions.
            m_tblRegCamComp.Add((int)RecPropertyValue.AW_HD130, regCamComp);
            m_tblRegCamComp.Add((int)RecPropertyValue.AW_HE100S, regCamComp);
            m_tblRegCamComp.Add((int)RecPropertyValue.AW_HE40N, regCamComp);
        }

        /// <summary>
        /// カメラ対応モデルIFNOテーブル設定初期化
        /// </summary>
        protected override void CreateConvCamModelComp()
        {
	        // 親クラスのコマンドフォーマット処理を行う
	        base.CreateConvCamModelComp();

            // カメラ対応モデルIFNOテーブルに追加
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom5mHwRecRateNoConnection,   (int)RecProperties.CameraModel.AW_HD130);
            // Together with the AW_HD130 entry above it, the 5m keys map to the seven models that
            // CreateConvCamModel places under the AW_HD130 model value. For example,
            // ReCom5mHwRecRateValFIX gives AW_HE60PEX.
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom5mHwRecRateValOnOff,       (int)RecProperties.CameraModel.AW_HE40EX);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom5mHwRecRateValRes,         (int)RecProperties.CameraModel.AW_HE40NEX);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom5mHwRecRateValFIX,         (int)RecProperties.CameraModel.AW_HE60PEX);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom5mHwRecRateValMOT,         (int)RecProperties.CameraModel.AW_HE60SEX);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom5mHwRecRateValSP,          (int)RecProperties.CameraModel.AW_NE100EX);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom5mHwRecRateValLP,          (int)RecProperties.CameraModel.AW_NE500EX);

            // The 3m keys map to the seven models that CreateConvCamModel places under AW_HE100S.
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom3mHwRecRateNoConnection,   (int)RecProperties.CameraModel.AW_HE60ST);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom3mHwRecRateValOnOff,       (int)RecProperties.CameraModel.AW_NE100ST);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom3mHwRecRateValRes,         (int)RecProperties.CameraModel.AW_NE500ST);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom3mHwRecRateValFIX,         (int)RecProperties.CameraModel.I01_V23);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom3mHwRecRateValMOT,         (int)RecProperties.CameraModel.I01_V24);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom3mHwRecRateValSP,          (int)RecProperties.CameraModel.V33);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom3mHwRecRateValLP,          (int)RecProperties.CameraModel.V34);

            // The 4m keys map to the models placed under AW_HE40N. The order here is 5m, 3m, 4m,
            // unlike the 5m, 4m, 3m order in CreateGetOptionTable.
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom4mHwRecRateNoConnection,   (int)RecProperties.CameraModel.AW_SE50N);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom4mHwRecRateValOnOff,       (int)RecProperties.CameraModel.AW_HE60N);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom4mHwRecRateValRes,         (int)RecProperties.CameraModel.AW_HE65N);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom4mHwRecRateValFIX,         (int)RecProperties.CameraModel.I01_V21);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom4mHwRecRateValMOT,         (int)RecProperties.CameraModel.I01_V22);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom4mHwRecRateValSP,          (int)RecProperties.CameraModel.V31);
            m_tblCamModelComp.Add((int)RecPropertyName.ReCom4mHwRecRateValLP,          (int)RecProperties.CameraModel.V32);
        }

        /// <summary>
        /// カメラIFNOテーブル設定初期化
        /// </summary>
        protected override void CreateConvCamIfNo()
        {
	        // 親クラスのコマンドフォーマット処理を行う
	        base.CreateConvCamIfNo();

            // カメラIFNOテーブルに追加
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_HD130,       (int)RecPropertyValue.VGA);			// 17
            // Within each group, the seven models take IF numbers by position: VGA, HD720, HD1080,
            // MP5, and then the plain literals 53, 57 and 61. So AW_HE60SEX, the fifth model, gets
            // 53.
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_HE40EX,      (int)RecPropertyValue.HD720);		// 35
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_HE40NEX,     (int)RecPropertyValue.HD1080);		// 36
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_HE60PEX,     (int)RecPropertyValue.MP5);			// 49
            // The last three IF numbers are written as literals rather than RecPropertyValue
            // members, in every group.
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_HE60SEX,     53);
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_NE100EX,     57);
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_NE500EX,     61);

            // The second group repeats the same seven IF numbers, so an IF number alone does not
            // tell which of the three groups a model came from.
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_HE60ST,      (int)RecPropertyValue.VGA);			// 17
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_NE100ST,     (int)RecPropertyValue.HD720);		// 35
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_NE500ST,     (int)RecPropertyValue.HD1080);		// 36
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.I01_V23,        (int)RecPropertyValue.MP5);			// 49
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.I01_V24,        53);
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.V33,            57);
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.V34,            61);

            // The third group repeats the same IF sequence once more.
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_SE50N,       (int)RecPropertyValue.VGA);			// 17
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_HE60N,       (int)RecPropertyValue.HD720);		// 35
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.AW_HE65N,       (int)RecPropertyValue.HD1080);		// 36
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.I01_V21,        (int)RecPropertyValue.MP5);			// 49
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.I01_V22,        53);
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.V31,            57);
            m_tblCamIfNo.Add((int)RecProperties.CameraModel.V32,            61);
        }

        /// <summary>
        /// カメラ対応メーカテーブル設定初期化
        /// </summary>
        protected override void CreateConvCamMaker()
        {
	        // 親クラスのコマンドフォーマット処理を行う
	        base.CreateConvCamMaker();

            // カメラ対応メーカテーブルに追加
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_HD130,      (int)RecProperties.CameraMaker.Lorvolin);
            // Each of the 21 models added in this method gets the same maker, Lorvolin.
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_HE40EX,     (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_HE40NEX,    (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_HE60PEX,    (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_HE60SEX,    (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_NE100EX,    (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_NE500EX,    (int)RecProperties.CameraMaker.Lorvolin);

            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_HE60ST,     (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_NE100ST,    (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_NE500ST,    (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.I01_V23,       (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.I01_V24,       (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.V33,           (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.V34,           (int)RecProperties.CameraMaker.Lorvolin);

            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_SE50N,      (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_HE60N,      (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.AW_HE65N,      (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.I01_V21,       (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.I01_V22,       (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.V31,           (int)RecProperties.CameraMaker.Lorvolin);
            m_tblCamMaker.Add((int)RecProperties.CameraModel.V32,           (int)RecProperties.CameraMaker.Lorvolin);
       }

        /// <summary>
        /// カメラ対応モデル設定初期化
        /// </summary>
        protected override void CreateConvCamModel()
        {
	        // 親クラスのコマンドフォーマット処理を行う
	        base.CreateConvCamModel();

            // カメラ対応モデルに追加
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_HD130,      (int)RecPropertyValue.AW_HD130);    	// 215
            // The model value records which group a model belongs to. All seven 5m-keyed models
            // map to AW_HD130, the same value that keys m_tblCamAudio and m_tblRegCamComp in
            // CreateGetOptionTable.
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_HE40EX,     (int)RecPropertyValue.AW_HD130);		// 215
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_HE40NEX,    (int)RecPropertyValue.AW_HD130);		// 215
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_HE60PEX,    (int)RecPropertyValue.AW_HD130);		// 215
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_HE60SEX,    (int)RecPropertyValue.AW_HD130);		// 215
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_NE100EX,    (int)RecPropertyValue.AW_HD130);		// 215
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_NE500EX,    (int)RecPropertyValue.AW_HD130);		// 215

            // The 3m-keyed models all map to AW_HE100S.
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_HE60ST,     (int)RecPropertyValue.AW_HE100S);		// 216
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_NE100ST,    (int)RecPropertyValue.AW_HE100S);		// 216
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_NE500ST,    (int)RecPropertyValue.AW_HE100S);		// 216
            m_tblCamModel.Add((int)RecProperties.CameraModel.I01_V23,       (int)RecPropertyValue.AW_HE100S);		// 216
            m_tblCamModel.Add((int)RecProperties.CameraModel.I01_V24,       (int)RecPropertyValue.AW_HE100S);		// 216
            m_tblCamModel.Add((int)RecProperties.CameraModel.V33,           (int)RecPropertyValue.AW_HE100S);		// 216
            m_tblCamModel.Add((int)RecProperties.CameraModel.V34,           (int)RecPropertyValue.AW_HE100S);		// 216

            // The 4m-keyed models all map to AW_HE40N.
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_SE50N,      (int)RecPropertyValue.AW_HE40N);		// 217
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_HE60N,      (int)RecPropertyValue.AW_HE40N);		// 217
            m_tblCamModel.Add((int)RecProperties.CameraModel.AW_HE65N,      (int)RecPropertyValue.AW_HE40N);		// 217
            m_tblCamModel.Add((int)RecProperties.CameraModel.I01_V21,       (int)RecPropertyValue.AW_HE40N);		// 217
            m_tblCamModel.Add((int)RecProperties.CameraModel.I01_V22,       (int)RecPropertyValue.AW_HE40N);		// 217
            m_tblCamModel.Add((int)RecProperties.CameraModel.V31,           (int)RecPropertyValue.AW_HE40N);		// 217
            m_tblCamModel.Add((int)RecProperties.CameraModel.V32,           (int)RecPropertyValue.AW_HE40N);		// 217
       }

        /// <summary>
        /// カメラ対応Compressテーブル設定初期化
        /// </summary>
        protected override void CreateConvCamCompress()
        {
	        // 親クラスのコマンドフォーマット処理を行う
	        base.CreateConvCamCompress();

            // カメラ対応Compressテーブルに追加
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_HD130, (int)RecProperties.CameraCompress.Jpeg );
            // Compression follows position in the group, from Jpeg for the first model to
            // H264MainFD for the seventh, in step with the IF number order. Tracing
            // ReCom3mHwRecRateValFIX gives I01_V23, then IF MP5, model value AW_HE100S and
            // H264BaseLine.
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_HE40EX, (int)RecProperties.CameraCompress.Mpeg4Advanced );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_HE40NEX, (int)RecProperties.CameraCompress.Mpeg4AdvancedPlus );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_HE60PEX, (int)RecProperties.CameraCompress.H264BaseLine );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_HE60SEX, (int)RecProperties.CameraCompress.H264BaseLineFD );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_NE100EX, (int)RecProperties.CameraCompress.H264Main );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_NE500EX, (int)RecProperties.CameraCompress.H264MainFD );

            // The second group uses the same seven-step compression order.
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_HE60ST, (int)RecProperties.CameraCompress.Jpeg );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_NE100ST, (int)RecProperties.CameraCompress.Mpeg4Advanced );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_NE500ST, (int)RecProperties.CameraCompress.Mpeg4AdvancedPlus );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.I01_V23, (int)RecProperties.CameraCompress.H264BaseLine );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.I01_V24, (int)RecProperties.CameraCompress.H264BaseLineFD );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.V33, (int)RecProperties.CameraCompress.H264Main );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.V34, (int)RecProperties.CameraCompress.H264MainFD );

            // The third group uses the same order again.
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_SE50N, (int)RecProperties.CameraCompress.Jpeg );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_HE60N, (int)RecProperties.CameraCompress.Mpeg4Advanced );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.AW_HE65N, (int)RecProperties.CameraCompress.Mpeg4AdvancedPlus );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.I01_V21, (int)RecProperties.CameraCompress.H264BaseLine );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.I01_V22, (int)RecProperties.CameraCompress.H264BaseLineFD );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.V31, (int)RecProperties.CameraCompress.H264Main );
            m_tblCamCompress.Add( (int)RecProperties.CameraModel.V32, (int)RecProperties.CameraCompress.H264MainFD );
		}

        /// <summary>
        /// 接続可能カメラの網羅性確保
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
	        // 親クラスの処理
	        base.CreateSettableCamNetPort();
		}

        /// <summary>
        /// カメラIF番号_設定可否ビット取得
        /// </summary>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
	        // 親クラスの処理
	        int nRet = base.GetOptCamIfNo(ref propOptions);
	        // A base failure code is passed straight back, and propOptions is left as the base set
	        // it.
	        if (SaCamCmnCom.cERR_OK != nRet)
	        {
		        return nRet;
	        }

	        // 親クラスの設定可否ビットをコピー
	        System.Collections.Generic.List<int> listOption = new System.Collections.Generic.List<int>();
	        // The base options are copied first, so the appended IF numbers come after them in the
	        // result.
	        for (int i = 0; i < propOptions.Length; i++)
	        {
		        listOption.Add(propOptions[i]);
	        }

			// カメラIF番号を追加
			{		// AW_HD130
					// Each group appends the same seven IF numbers that CreateConvCamIfNo assigns,
					// so the three groups repeat them three times. A base result of length n
					// becomes n + 21.
					listOption.Add((int)RecPropertyValue.VGA);				// 17
					listOption.Add((int)RecPropertyValue.HD720);			// 35
					listOption.Add((int)RecPropertyValue.HD1080);			// 36
					listOption.Add((int)RecPropertyValue.MP5);				// 49
				    listOption.Add(53);
					listOption.Add(57);
					listOption.Add(61);
			}

			{		// AW_HE100S
					// These are the same seven values again, for the AW_HE100S group.
					listOption.Add((int)RecPropertyValue.VGA);				// 17
					listOption.Add((int)RecPropertyValue.HD720);			// 35
					listOption.Add((int)RecPropertyValue.HD1080);			// 36
					listOption.Add((int)RecPropertyValue.MP5);				// 49
				    listOption.Add(53);
					listOption.Add(57);
					listOption.Add(61);
			}

			{		// AW_HE40N
					// These are the same seven values a third time, for the AW_HE40N group.
					listOption.Add((int)RecPropertyValue.VGA);				// 17
					listOption.Add((int)RecPropertyValue.HD720);			// 35
					listOption.Add((int)RecPropertyValue.HD1080);			// 36
					listOption.Add((int)RecPropertyValue.MP5);				// 49
				    listOption.Add(53);
					listOption.Add(57);
					listOption.Add(61);
			}

	        // The caller's reference is replaced with a new array, and this code leaves the base's
	        // array untouched.
	        propOptions = listOption.ToArray();
	        return SaCamCmnCom.cERR_OK;
        }

        /// <summary>
        /// カメラ対応モデル圧縮方式_設定可否ビット取得
        /// </summary>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
	        // 親クラスの処理
	        int nRet = base.GetOptCamNetModelCompress(ref propOptions);
	        // On a base failure, the code returns at once with propOptions as the base left it.
	        if (SaCamCmnCom.cERR_OK != nRet)
	        {
		        return nRet;
	        }

	        // 親クラスの設定可否ビットをコピー
	        System.Collections.Generic.List<int> listOption = new System.Collections.Generic.List<int>();
	        // The base entries keep their positions at the front of the widened list.
	        for (int i = 0; i < propOptions.Length; i++)
	        {
		        listOption.Add(propOptions[i]);
	        }

			// カメラ対応モデル圧縮方式を追加
			{		// AW_HD130
					// Models are appended grouped by model value, in the order AW_HD130,
					// AW_HE100S, AW_HE40N with seven each. This matches the grouping in
					// CreateConvCamModel and turns n base entries into n + 21.
					listOption.Add((int)RecProperties.CameraModel.AW_HD130);
					listOption.Add((int)RecProperties.CameraModel.AW_HE40EX);
					listOption.Add((int)RecProperties.CameraModel.AW_HE40NEX);
					listOption.Add((int)RecProperties.CameraModel.AW_HE60PEX);
					listOption.Add((int)RecProperties.CameraModel.AW_HE60SEX);
					listOption.Add((int)RecProperties.CameraModel.AW_NE100EX);
					listOption.Add((int)RecProperties.CameraModel.AW_NE500EX);
			}

			{		// AW_HE100S
					listOption.Add((int)RecProperties.CameraModel.AW_HE60ST);
					listOption.Add((int)RecProperties.CameraModel.AW_NE100ST);
					listOption.Add((int)RecProperties.CameraModel.AW_NE500ST);
					listOption.Add((int)RecProperties.CameraModel.I01_V23);
					listOption.Add((int)RecProperties.CameraModel.I01_V24);
					listOption.Add((int)RecProperties.CameraModel.V33);
					listOption.Add((int)RecProperties.CameraModel.V34);
			}

			{		// AW_HE40N
					listOption.Add((int)RecProperties.CameraModel.AW_SE50N);
					listOption.Add((int)RecProperties.CameraModel.AW_HE60N);
					listOption.Add((int)RecProperties.CameraModel.AW_HE65N);
					listOption.Add((int)RecProperties.CameraModel.I01_V21);
					listOption.Add((int)RecProperties.CameraModel.I01_V22);
					listOption.Add((int)RecProperties.CameraModel.V31);
					listOption.Add((int)RecProperties.CameraModel.V32);
			}

	        // The method returns cERR_OK only after the widened array has replaced the caller's
	        // reference.
	        propOptions = listOption.ToArray();
	        return SaCamCmnCom.cERR_OK;
        }
	}
}
