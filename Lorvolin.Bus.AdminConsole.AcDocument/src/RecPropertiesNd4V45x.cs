/*
 * Extends the camera tables of RecPropertiesNd4V44x with a further set of camera models. Each
 * override first lets the base class fill its table and then adds entries for models 126 to 134
 * and their image values 375 to 409. An image value links the tables: m_tblCamModelComp maps a
 * combined model-and-compression key to it, and m_tblCamModel, m_tblCamCompress, m_tblCamIfNo and
 * m_tblCamMaker map it back to model, compression, I/F value and maker. The two GetOpt methods
 * append the same image values and I/F values, in matching order, to the option arrays the base
 * class returns. Hashtable.Add throws on a duplicate key, so no key added here may already exist
 * in a base table.
 */
using System.Collections;


namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// ネットワークカメラレコーダ用の
	/// カメラの設定値・設定オプションを提供するクラス
	/// </summary>
	public class RecPropertiesNd4V45x : RecPropertiesNd4V44x
	{
		/// <summary>
		/// オブジェクトを初期化する
		/// </summary>
		public RecPropertiesNd4V45x()
			: base()
		{
		}


		/// <summary>
		/// プロパティ(カメラプロパティのビットフィールド用のデータテーブル)に対する
		/// オプション値を取得するテーブルを作成する。
		/// サブクラスでは、オーバーライドして使用する値を追加すること
		/// </summary>
		protected override void CreateGetOptionTable()
		{
			// The base entries must exist first, because the lookups of key 1245185 below read an
			// option array that the base class put in m_tblRateType3, and the new entries share
			// it.
			base.CreateGetOptionTable();

			// Holds one option, 0, so a property given this list offers no other choice. The array
			// is local, so each call builds a new one.
			int[] m_optNegPos = new int[] {
				0,		// 機能無し
			};

			// Every new model except 132 gets the base class's on/off option array for audio.
			m_tblCamAudio.Add(126, m_optOnOff);
			m_tblCamAudio.Add(127, m_optOnOff);
			m_tblCamAudio.Add(128, m_optOnOff);
			m_tblCamAudio.Add(129, m_optOnOff);
			m_tblCamAudio.Add(130, m_optOnOff);
			m_tblCamAudio.Add(131, m_optOnOff);
			m_tblCamAudio.Add(133, m_optOnOff);
			m_tblCamAudio.Add(134, m_optOnOff);

			// Each key is a model value times 65536 plus a compression value, as the tables below
			// confirm. For example, 8257537 = 126 × 65536 + 1, CreateConvCamModelComp maps it to
			// 375, and 375 maps back to model 126 and compression 1. For model 126, suffix 1
			// reuses the option array of key 1245185, suffixes 6 and 7 take on/off, and 9 to 12
			// take the 0-only list.
			m_tblRateType3.Add(8257537, m_tblRateType3[1245185]);
			m_tblRateType3.Add(8257542, m_optOnOff);
			m_tblRateType3.Add(8257543, m_optOnOff);
			m_tblRateType3.Add(8257545, m_optNegPos);
			m_tblRateType3.Add(8257546, m_optNegPos);
			m_tblRateType3.Add(8257547, m_optNegPos);
			m_tblRateType3.Add(8257548, m_optNegPos);

			// Model 127 follows the same pattern, on 8323072 plus 1, 6, 7 and 9 to 12.
			m_tblRateType3.Add(8323073, m_tblRateType3[1245185]);
			m_tblRateType3.Add(8323078, m_optOnOff);
			m_tblRateType3.Add(8323079, m_optOnOff);
			m_tblRateType3.Add(8323081, m_optNegPos);
			m_tblRateType3.Add(8323082, m_optNegPos);
			m_tblRateType3.Add(8323083, m_optNegPos);
			m_tblRateType3.Add(8323084, m_optNegPos);

			// Models 128 to 131, 133 and 134 offer only suffixes 1, 6 and 7, matching regCamComp
			// below. For example, model 128 is keyed 8388608 plus the suffix.
			m_tblRateType3.Add(8388609, m_tblRateType3[1245185]);
			m_tblRateType3.Add(8388614, m_optOnOff);
			m_tblRateType3.Add(8388615, m_optOnOff);

			m_tblRateType3.Add(8454145, m_tblRateType3[1245185]);
			m_tblRateType3.Add(8454150, m_optOnOff);
			m_tblRateType3.Add(8454151, m_optOnOff);

			m_tblRateType3.Add(8519681, m_tblRateType3[1245185]);
			m_tblRateType3.Add(8519686, m_optOnOff);
			m_tblRateType3.Add(8519687, m_optOnOff);

			m_tblRateType3.Add(8585217, m_tblRateType3[1245185]);
			m_tblRateType3.Add(8585222, m_optOnOff);
			m_tblRateType3.Add(8585223, m_optOnOff);

			m_tblRateType3.Add(8716289, m_tblRateType3[1245185]);
			m_tblRateType3.Add(8716294, m_optOnOff);
			m_tblRateType3.Add(8716295, m_optOnOff);

			m_tblRateType3.Add(8781825, m_tblRateType3[1245185]);
			m_tblRateType3.Add(8781830, m_optOnOff);
			m_tblRateType3.Add(8781831, m_optOnOff);

			// Model 132 (8650752 plus 1, 6 and 7) takes the 0-only list for all three suffixes,
			// including suffix 1, unlike the other models.
			m_tblRateType3.Add(8650753, m_optNegPos);
			m_tblRateType3.Add(8650758, m_optNegPos);
			m_tblRateType3.Add(8650759, m_optNegPos);

			// 登録可能カメラのテーブル
			int[] regCameras0 = new int[] {
				0, 92, 56, 57, 58, 59, 1, 17, 21, 22,
				3, 2, 18, 23, 19, 4, 5, 24, 6, 9,
				10, 11, 12, 13, 14, 15, 16, 25, 7, 20,
				8, 63, 62, 74, 96, 69, 70, 99, 52, 53,
				93, 87, 111, 112, 126, 102, 103, 116, 127, 106,
				107, 109, 60, 108, 48, 49, 77, 117, 118, 119,
				120, 121, 122, 123, 132, 134, 125, 85, 84, 72,
				98, 83, 81, 82, 76, 75, 67, 68, 73, 94,
				78, 97, 26, 27, 28, 29, 55,
			};

			int[] regCameras1 = new int[] {
				0, 90, 30, 37, 38, 31, 32, 33, 34, 39,
				40, 41, 42, 43, 44, 45, 46, 91,
			};

			// The lists under keys 0 and 65536 allow different new models. The 0 list has 126,
			// 127, 132 and 134, while the 65536 list has 126 to 131, 133 and 134 but not 132.
			int[] regCameras65536 = new int[] {
				0, 92, 56, 57, 58, 59, 1, 17, 21, 3,
				2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
				11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
				63, 62, 74, 96, 69, 70, 99, 51, 53, 54,
				101, 64, 65, 93, 95, 86, 87, 88, 89, 111,
				112, 126, 102, 103, 113, 114, 104, 105, 115, 116,
				127, 106, 107, 109, 60, 61, 47, 49, 50, 100,
				79, 77, 117, 118, 128, 129, 119, 130, 131, 120,
				121, 122, 123, 133, 124, 134, 125, 85, 84, 110,
				71, 72, 98, 83, 81, 82, 76, 75, 66, 67,
				68, 73, 94, 80, 78, 97, 26, 27, 28, 29,
				55,
			};

			int[] regCameras65537 = new int[] {
				0, 90, 35, 36, 30, 37, 38, 31, 32, 33,
				34, 39, 40, 41, 42, 43, 44, 45, 46, 91,
			};

			// A new Hashtable replaces the base table instead of adding to it, so these four lists
			// are the complete set. Whatever the base class stored here is dropped, and the Adds
			// below cannot clash with base keys.
			m_tblRegCameras = new Hashtable();
			m_tblRegCameras.Add(0, regCameras0);
			m_tblRegCameras.Add(1, regCameras1);
			m_tblRegCameras.Add(65536, regCameras65536);
			m_tblRegCameras.Add(65537, regCameras65537);

			// 登録可能カメラの圧縮形式のテーブル
			int[] regCamComp = new int[] { 1, 6, 7 };
			// One array instance is shared by all seven keys, so changing its contents changes the
			// options of every one of these models. Each set lists exactly the compression values
			// that m_tblCamCompress gives the model's image values.
			m_tblRegCamComp.Add(128, regCamComp);
			m_tblRegCamComp.Add(129, regCamComp);
			m_tblRegCamComp.Add(130, regCamComp);
			m_tblRegCamComp.Add(131, regCamComp);
			m_tblRegCamComp.Add(133, regCamComp);
			m_tblRegCamComp.Add(134, regCamComp);
			m_tblRegCamComp.Add(132, regCamComp);

			int[] regCamCompEx = new int[] { 1, 6, 7, 9, 10, 11, 12 };
			// Models 126 and 127 also allow compression 9 to 12, matching their seven image values
			// each (375–381 and 382–388).
			m_tblRegCamComp.Add(126, regCamCompEx);
			m_tblRegCamComp.Add(127, regCamCompEx);
		}



		/// <summary>
		/// カメラ画像指定値・カメラ機種識別番号のテーブルを生成する
		/// サブクラスでは、オーバーライドして使用する値を追加すること
		/// </summary>
		protected override void CreateConvCamModelComp()
		{
			base.CreateConvCamModelComp();

			// Keys are the composite model and compression keys used in m_tblRateType3, and values
			// are image values. The numbering does not follow model order: 132 takes 389–391, 133
			// and 134 take 392–397, and 128 to 131 take 398–409. Look values up instead of
			// computing them.
			m_tblCamModelComp.Add(8257537, 375);
			m_tblCamModelComp.Add(8257542, 376);
			m_tblCamModelComp.Add(8257543, 377);
			m_tblCamModelComp.Add(8257545, 378);
			m_tblCamModelComp.Add(8257546, 379);
			m_tblCamModelComp.Add(8257547, 380);
			m_tblCamModelComp.Add(8257548, 381);
			m_tblCamModelComp.Add(8323073, 382);
			m_tblCamModelComp.Add(8323078, 383);
			m_tblCamModelComp.Add(8323079, 384);
			m_tblCamModelComp.Add(8323081, 385);
			m_tblCamModelComp.Add(8323082, 386);
			m_tblCamModelComp.Add(8323083, 387);
			m_tblCamModelComp.Add(8323084, 388);
			m_tblCamModelComp.Add(8388609, 398);
			m_tblCamModelComp.Add(8388614, 399);
			m_tblCamModelComp.Add(8388615, 400);
			m_tblCamModelComp.Add(8454145, 401);
			m_tblCamModelComp.Add(8454150, 402);
			m_tblCamModelComp.Add(8454151, 403);
			m_tblCamModelComp.Add(8519681, 404);
			m_tblCamModelComp.Add(8519686, 405);
			m_tblCamModelComp.Add(8519687, 406);
			m_tblCamModelComp.Add(8585217, 407);
			m_tblCamModelComp.Add(8585222, 408);
			m_tblCamModelComp.Add(8585223, 409);
			m_tblCamModelComp.Add(8716289, 392);
			m_tblCamModelComp.Add(8716294, 393);
			m_tblCamModelComp.Add(8716295, 394);
			m_tblCamModelComp.Add(8781825, 395);
			m_tblCamModelComp.Add(8781830, 396);
			m_tblCamModelComp.Add(8781831, 397);
			m_tblCamModelComp.Add(8650753, 389);
			m_tblCamModelComp.Add(8650758, 390);
			m_tblCamModelComp.Add(8650759, 391);
		}


		/// <summary>
		/// カメラ画像指定値・I/F本数のテーブルを生成する
		/// サブクラスでは、オーバーライドして使用する値を追加すること
		/// </summary>
		protected override void CreateConvCamIfNo()
		{
			base.CreateConvCamIfNo();

			// In every entry the I/F value follows the compression of the image value: 1→17, 6→35,
			// 7→36, 9→49, 10→53, 11→57, 12→61. Several image values share one I/F value, so this
			// table cannot be inverted.
			m_tblCamIfNo.Add(375, 17);
			m_tblCamIfNo.Add(376, 35);
			m_tblCamIfNo.Add(377, 36);
			m_tblCamIfNo.Add(378, 49);
			m_tblCamIfNo.Add(379, 53);
			m_tblCamIfNo.Add(380, 57);
			m_tblCamIfNo.Add(381, 61);


			m_tblCamIfNo.Add(382, 17);
			m_tblCamIfNo.Add(383, 35);
			m_tblCamIfNo.Add(384, 36);
			m_tblCamIfNo.Add(385, 49);
			m_tblCamIfNo.Add(386, 53);
			m_tblCamIfNo.Add(387, 57);
			m_tblCamIfNo.Add(388, 61);

			m_tblCamIfNo.Add(398, 17);
			m_tblCamIfNo.Add(399, 35);
			m_tblCamIfNo.Add(400, 36);
			m_tblCamIfNo.Add(401, 17);
			m_tblCamIfNo.Add(402, 35);
			m_tblCamIfNo.Add(403, 36);
			m_tblCamIfNo.Add(404, 17);
			m_tblCamIfNo.Add(405, 35);
			m_tblCamIfNo.Add(406, 36);
			m_tblCamIfNo.Add(407, 17);
			m_tblCamIfNo.Add(408, 35);
			m_tblCamIfNo.Add(409, 36);


			m_tblCamIfNo.Add(392, 17);
			m_tblCamIfNo.Add(393, 35);
			m_tblCamIfNo.Add(394, 36);
			m_tblCamIfNo.Add(395, 17);
			m_tblCamIfNo.Add(396, 35);
			m_tblCamIfNo.Add(397, 36);
			m_tblCamIfNo.Add(389, 17);
			m_tblCamIfNo.Add(390, 35);
			m_tblCamIfNo.Add(391, 36);
		}

		/// <summary>
		/// カメラ画像指定値・対応カメラメーカーのテーブルを生成する
		/// サブクラスでは、オーバーライドして使用する値を追加すること
		/// </summary>
		protected override void CreateConvCamMaker()
		{
			base.CreateConvCamMaker();

			// Every new image value maps to maker 0.
			m_tblCamMaker.Add(375,	0);
			m_tblCamMaker.Add(376,	0);
			m_tblCamMaker.Add(377,	0);
			m_tblCamMaker.Add(378,	0);
			m_tblCamMaker.Add(379,	0);
			m_tblCamMaker.Add(380,	0);
			m_tblCamMaker.Add(381,	0);

			m_tblCamMaker.Add(382, 0);
			m_tblCamMaker.Add(383, 0);
			m_tblCamMaker.Add(384, 0);
			m_tblCamMaker.Add(385, 0);
			m_tblCamMaker.Add(386, 0);
			m_tblCamMaker.Add(387, 0);
			m_tblCamMaker.Add(388, 0);

			m_tblCamMaker.Add(398, 0);
			m_tblCamMaker.Add(399, 0);
			m_tblCamMaker.Add(400, 0);
			m_tblCamMaker.Add(401, 0);
			m_tblCamMaker.Add(402, 0);
			m_tblCamMaker.Add(403, 0);
			m_tblCamMaker.Add(404, 0);
			m_tblCamMaker.Add(405, 0);
			m_tblCamMaker.Add(406, 0);
			m_tblCamMaker.Add(407, 0);
			m_tblCamMaker.Add(408, 0);
			m_tblCamMaker.Add(409, 0);

			m_tblCamMaker.Add(392, 0);
			m_tblCamMaker.Add(393, 0);
			m_tblCamMaker.Add(394, 0);
			m_tblCamMaker.Add(395, 0);
			m_tblCamMaker.Add(396, 0);
			m_tblCamMaker.Add(397, 0);
			m_tblCamMaker.Add(389, 0);
			m_tblCamMaker.Add(390, 0);
			m_tblCamMaker.Add(391, 0);
		}

		/// <summary>
		/// カメラ画像指定値・カメラ機種のテーブルを生成する
		/// サブクラスでは、オーバーライドして使用する値を追加すること
		/// </summary>
		protected override void CreateConvCamModel()
		{
			base.CreateConvCamModel();

			// Together with m_tblCamCompress this table reverses m_tblCamModelComp. For example,
			// 389 maps to model 132 and compression 1, which gives back key 132 × 65536 + 1 =
			// 8650753.
			m_tblCamModel.Add(375,	126);
			m_tblCamModel.Add(376,	126);
			m_tblCamModel.Add(377,	126);
			m_tblCamModel.Add(378,	126);
			m_tblCamModel.Add(379,	126);
			m_tblCamModel.Add(380,	126);
			m_tblCamModel.Add(381,	126);

			m_tblCamModel.Add(382,	127);
			m_tblCamModel.Add(383,	127);
			m_tblCamModel.Add(384,	127);
			m_tblCamModel.Add(385,	127);
			m_tblCamModel.Add(386,	127);
			m_tblCamModel.Add(387,	127);
			m_tblCamModel.Add(388,	127);

			m_tblCamModel.Add(398,	128);
			m_tblCamModel.Add(399,	128);
			m_tblCamModel.Add(400,	128);
			m_tblCamModel.Add(401,	129);
			m_tblCamModel.Add(402,	129);
			m_tblCamModel.Add(403,	129);
			m_tblCamModel.Add(404,	130);
			m_tblCamModel.Add(405,	130);
			m_tblCamModel.Add(406,	130);
			m_tblCamModel.Add(407,	131);
			m_tblCamModel.Add(408,	131);
			m_tblCamModel.Add(409,	131);

			m_tblCamModel.Add(392,	133);
			m_tblCamModel.Add(393,	133);
			m_tblCamModel.Add(394,	133);
			m_tblCamModel.Add(395,	134);
			m_tblCamModel.Add(396,	134);
			m_tblCamModel.Add(397,	134);
			m_tblCamModel.Add(389,	132);
			m_tblCamModel.Add(390,	132);
			m_tblCamModel.Add(391,	132);
		}

		/// <summary>
		/// カメラ画像指定値とサポート圧縮形式のテーブルを生成する
		/// </summary>
		protected override void CreateConvCamCompress()
		{
			base.CreateConvCamCompress();

			// Each compression value must stay equal to the low part of the image value's key in
			// m_tblCamModelComp. It must also be in the model's set in m_tblRegCamComp.
			m_tblCamCompress.Add(375,	1);
			m_tblCamCompress.Add(376,	6);
			m_tblCamCompress.Add(377,	7);
			m_tblCamCompress.Add(378,	9);
			m_tblCamCompress.Add(379,	10);
			m_tblCamCompress.Add(380,	11);
			m_tblCamCompress.Add(381,	12);

			m_tblCamCompress.Add(382,	1);
			m_tblCamCompress.Add(383,	6);
			m_tblCamCompress.Add(384,	7);
			m_tblCamCompress.Add(385,	9);
			m_tblCamCompress.Add(386,	10);
			m_tblCamCompress.Add(387,	11);
			m_tblCamCompress.Add(388,	12);

			m_tblCamCompress.Add(398,	1);
			m_tblCamCompress.Add(399,	6);
			m_tblCamCompress.Add(400,	7);
			m_tblCamCompress.Add(401,	1);
			m_tblCamCompress.Add(402,	6);
			m_tblCamCompress.Add(403,	7);
			m_tblCamCompress.Add(404,	1);
			m_tblCamCompress.Add(405,	6);
			m_tblCamCompress.Add(406,	7);
			m_tblCamCompress.Add(407,	1);
			m_tblCamCompress.Add(408,	6);
			m_tblCamCompress.Add(409,	7);

			m_tblCamCompress.Add(392,	1);
			m_tblCamCompress.Add(393,	6);
			m_tblCamCompress.Add(394,	7);
			m_tblCamCompress.Add(395,	1);
			m_tblCamCompress.Add(396,	6);
			m_tblCamCompress.Add(397,	7);
			m_tblCamCompress.Add(389,	1);
			m_tblCamCompress.Add(390,	6);
			m_tblCamCompress.Add(391,	7);
		}


		/// <summary>
		/// 指定バージョンで設定可能なポートタイプを設定する
		/// サブクラスでは、オーバーライドして使用する値を追加すること
		/// </summary>
		protected override void CreateSettableCamNetPort()
		{
			// No port types are added for these models, so the settable ports are exactly the base
			// class's.
			base.CreateSettableCamNetPort();

		}


		/// <summary>
		/// ｶﾒﾗｲﾒｰｼﾞのI/F情報のオプションを得る
		/// </summary>
		/// <returns>エラー番号</returns>	
		protected override int GetOptCamIfNo(ref int[] propOptions)
		{
			// On a base error the code is returned at once, and propOptions stays as the base call
			// left it, without the new entries.
			int nRet = base.GetOptCamIfNo(ref propOptions);
			if (nRet != 0)
			{
				return (nRet);
			}

			// オプション値からVectorを生成し、サポートカメラを追加する
			System.Collections.Generic.List<int> optList = new System.Collections.Generic.List<int>();

			// The base options are copied first so they keep their positions and the new values
			// follow them.
			int len = propOptions.Length;
			for (int ix = 0; ix < len; ix++)
			{
				optList.Add(propOptions[ix]);
			}

			// 35 values are appended, one for each image value, in the order GetOptCamIfNo's
			// counterpart GetOptCamNetModelCompress appends them, so the two tails line up by
			// position. The trailing numbers mark the image value each group starts at. These
			// values repeat m_tblCamIfNo by hand, so a change there must be made here too.
			optList.Add(17);	//375
			optList.Add(35);
			optList.Add(36);
			optList.Add(49);
			optList.Add(53);
			optList.Add(57);
			optList.Add(61);

			optList.Add(17);	//382
			optList.Add(35);
			optList.Add(36);
			optList.Add(49);
			optList.Add(53);
			optList.Add(57);
			optList.Add(61);

			optList.Add(17);	//398
			optList.Add(35);
			optList.Add(36);
			optList.Add(17);	//401
			optList.Add(35);
			optList.Add(36);
			optList.Add(17);	//404
			optList.Add(35);
			optList.Add(36);
			optList.Add(17);	//407
			optList.Add(35);
			optList.Add(36);

			optList.Add(17);	//392
			optList.Add(35);
			optList.Add(36);
			optList.Add(17);	//395
			optList.Add(35);
			optList.Add(36);
			optList.Add(17);	//389
			optList.Add(35);
			optList.Add(36);

			// The ref parameter now refers to a new array, and the array the caller passed in is
			// only read, not changed.
			propOptions = optList.ToArray();

			// Zero signals success, as the base call's return value did.
			return (0);
		}


		/// <summary>
		/// ｶﾒﾗｲﾒｰｼﾞの機種・対応ｺｰﾃﾞｯｸ情報のオプションを得る
		/// </summary>
		/// <returns>エラー番号</returns>	
		protected override int GetOptCamNetModelCompress(ref int[] propOptions)
		{
			// On a base error the code is returned at once, and the image values below are not
			// appended.
			int nRet = base.GetOptCamNetModelCompress(ref propOptions);
			if (nRet != 0)
			{
				return (nRet);
			}

			// オプション値からVectorを生成し、サポートカメラを追加する
			System.Collections.Generic.List<int> optList = new System.Collections.Generic.List<int>();

			int len = propOptions.Length;
			for (int ix = 0; ix < len; ix++)
			{
				optList.Add(propOptions[ix]);
			}

			// The 35 image values are appended in the same order that GetOptCamIfNo appends their
			// I/F values. A new model needs an entry in both methods at the same position.
			optList.Add(375);
			optList.Add(376);
			optList.Add(377);
			optList.Add(378);
			optList.Add(379);
			optList.Add(380);
			optList.Add(381);
		
			optList.Add(382);
			optList.Add(383);
			optList.Add(384);
			optList.Add(385);
			optList.Add(386);
			optList.Add(387);
			optList.Add(388);
		
			optList.Add(398);
			optList.Add(399);
			optList.Add(400);
			optList.Add(401);
			optList.Add(402);
			optList.Add(403);
			optList.Add(404);
			optList.Add(405);
			optList.Add(406);
			optList.Add(407);
			optList.Add(408);
			optList.Add(409);
		
			optList.Add(392);
			optList.Add(393);
			optList.Add(394);
			optList.Add(395);
			optList.Add(396);
			optList.Add(397);
			optList.Add(389);
			optList.Add(390);
			optList.Add(391);

			propOptions = optList.ToArray();

			return (0);
		}
	} // class RecPropertiesNd4V45x
} // namespace Lorvolin.Bus.AdminConsole.AcDocument
