/*
 * Extends the recording-server property tables it inherits with fifteen more camera models,
 * numbered 111 through 125, each offered with compression types 1, 6 and 7. Every overridden
 * Create method calls its base version first and then adds entries to tables that the base has
 * already built. The new entries are tied together by option ids 330 to 374. Each id maps to a
 * model, a compression type, a connection port and a maker, and the composite key (model << 16) +
 * compression maps back to the same id. The two GetOpt methods append matching 45-entry tails to
 * the lists returned by the base class.
 */
using System.Collections;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// レコーディングサーバプロパティ保持クラス
    /// </summary>
    public class RecPropertiesNd4V44x
        : RecPropertiesNd4V43x
    {
        # region コンストラクタ／デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecPropertiesNd4V44x()
        {
        }

        # endregion

        # region メソッド

        /// <summary>デフォルト値取得用テーブルを作成する</summary>
        protected override void CreateGetOptionTable()
        {
            // 親クラスの初期化処理
            base.CreateGetOptionTable();

            //-----------------------------------------------------//
            //                    選択肢リストの作成               //
            //-----------------------------------------------------//
            //音声使用有無
            m_tblCamAudio.Add(111, m_optOnOff);
            // Audio on/off entries keyed by plain model number. All of them share the single
            // m_optOnOff reference, so the options are not copied. Only the model numbers listed
            // here get an entry in this method.
            m_tblCamAudio.Add(112, m_optOnOff);
            m_tblCamAudio.Add(114, m_optOnOff);
            m_tblCamAudio.Add(116, m_optOnOff);
            m_tblCamAudio.Add(117, m_optOnOff);
            m_tblCamAudio.Add(118, m_optOnOff);
            m_tblCamAudio.Add(119, m_optOnOff);
            m_tblCamAudio.Add(120, m_optOnOff);
            m_tblCamAudio.Add(121, m_optOnOff);
            m_tblCamAudio.Add(122, m_optOnOff);
            m_tblCamAudio.Add(123, m_optOnOff);
            m_tblCamAudio.Add(124, m_optOnOff);
            m_tblCamAudio.Add(125, m_optOnOff);

            // 送信レート
            // キー = (カメラ型番 << 16) + 圧縮方式
            m_tblRateType3.Add(7274497, m_tblRateType3[1245185]);
            // Rate entries use the composite key from the comment above. For example, 111 << 16 is
            // 7274496, so compression 1 gives 7274497, 6 gives 7274502 and 7 gives 7274503. For
            // compression 1 the key reuses the object stored under 1245185, which is model 19 with
            // compression 1 (19 × 65536 + 1). That indexer reads the table after
            // base.CreateGetOptionTable has run, so the base call must come first. Compression 6
            // and 7 share m_optOnOff instead.
            m_tblRateType3.Add(7274502, m_optOnOff);
            m_tblRateType3.Add(7274503, m_optOnOff);
            // Each later model adds 65536 to the base key. Model 112 starts at 7340032, so its
            // three keys are 7340033, 7340038 and 7340039. The same pattern continues for each
            // model up to 125, which gives 8192001, 8192006 and 8192007.
            m_tblRateType3.Add(7340033, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7340038, m_optOnOff);
            m_tblRateType3.Add(7340039, m_optOnOff);
            m_tblRateType3.Add(7405569, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7405574, m_optOnOff);
            m_tblRateType3.Add(7405575, m_optOnOff);
            m_tblRateType3.Add(7471105, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7471110, m_optOnOff);
            m_tblRateType3.Add(7471111, m_optOnOff);
            m_tblRateType3.Add(7536641, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7536646, m_optOnOff);
            m_tblRateType3.Add(7536647, m_optOnOff);
            m_tblRateType3.Add(7602177, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7602182, m_optOnOff);
            m_tblRateType3.Add(7602183, m_optOnOff);
            m_tblRateType3.Add(7667713, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7667718, m_optOnOff);
            m_tblRateType3.Add(7667719, m_optOnOff);
            m_tblRateType3.Add(7733249, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7733254, m_optOnOff);
            m_tblRateType3.Add(7733255, m_optOnOff);
            m_tblRateType3.Add(7798785, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7798790, m_optOnOff);
            m_tblRateType3.Add(7798791, m_optOnOff);
            m_tblRateType3.Add(7864321, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7864326, m_optOnOff);
            m_tblRateType3.Add(7864327, m_optOnOff);
            m_tblRateType3.Add(7929857, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7929862, m_optOnOff);
            m_tblRateType3.Add(7929863, m_optOnOff);
            m_tblRateType3.Add(7995393, m_tblRateType3[1245185]);
            m_tblRateType3.Add(7995398, m_optOnOff);
            m_tblRateType3.Add(7995399, m_optOnOff);
            m_tblRateType3.Add(8060929, m_tblRateType3[1245185]);
            m_tblRateType3.Add(8060934, m_optOnOff);
            m_tblRateType3.Add(8060935, m_optOnOff);
            m_tblRateType3.Add(8126465, m_tblRateType3[1245185]);
            m_tblRateType3.Add(8126470, m_optOnOff);
            m_tblRateType3.Add(8126471, m_optOnOff);
            m_tblRateType3.Add(8192001, m_tblRateType3[1245185]);
            m_tblRateType3.Add(8192006, m_optOnOff);
            m_tblRateType3.Add(8192007, m_optOnOff);

            //-----------------------------------------------------//
            //              登録可能カメラリスト作成               //
            //-----------------------------------------------------//
            int[] optRegCam0 = new int[]
            {
                0, 92, 56, 57, 58, 59, 1, 17, 21, 22,
                3, 2, 18, 23, 19, 4, 5, 24, 6, 9,
                10, 11, 12, 13, 14, 15, 16, 25, 7, 20,
                8, 63, 62, 74, 96, 69, 70, 99, 52, 53,
                93, 87, 111, 112, 102, 103, 116, 106, 107, 109,
                60, 108, 48, 49, 77, 117, 118, 119, 120, 121,
                122, 123, 125, 85, 84, 72, 98, 83, 81, 82,
                76, 75, 67, 68, 73, 94, 78, 97, 26, 27,
                28, 29, 55
            };

            // Each array below is a list of model numbers, and m_tblRegCameras stores it under its
            // own key (0, 1, 65536 or 65537). The order of the elements is kept exactly as
            // written.
            int[] optRegCam1 = new int[]
            {
                0, 90, 30, 37, 38, 31, 32, 33, 34, 39,
                40, 41, 42, 43, 44, 45, 46, 91
            };

            // Holds every model from 111 to 125. By contrast, optRegCam0 contains 111, 112, 116 to
            // 123 and 125, but not 113, 114, 115 or 124.
            int[] optRegCam65536 = new int[]
            {
                0, 92, 56, 57, 58, 59, 1, 17, 21, 3,
                2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
                11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
                63, 62, 74, 96, 69, 70, 99, 51, 53, 54,
                101, 64, 65, 93, 95, 86, 87, 88, 89, 111,
                112, 102, 103, 113, 114, 104, 105, 115, 116, 106,
                107, 109, 60, 61, 47, 49, 50, 100, 79, 77,
                117, 118, 119, 120, 121, 122, 123, 124, 125, 85,
                84, 110, 71, 72, 98, 83, 81, 82, 76, 75,
                66, 67, 68, 73, 94, 80, 78, 97, 26, 27,
                28, 29, 55
            };

            // Same as optRegCam1 except that 35 and 36 are inserted after 90.
            int[] optRegCam65537 = new int[]
            {
                0, 90, 35, 36, 30, 37, 38, 31, 32, 33,
                34, 39, 40, 41, 42, 43, 44, 45, 46, 91
            };

            //---------------------------------------------------//
            //                   登録テーブル作成                //
            //---------------------------------------------------//

            //カメラ機器情報
            m_tblRegCameras = new Hashtable();
            // m_tblRegCameras is a newly created Hashtable, so these four keys are all it holds.
            // Any contents it had before this assignment are not carried over.
            m_tblRegCameras.Add(0, optRegCam0);
            m_tblRegCameras.Add(1, optRegCam1);
            m_tblRegCameras.Add(65536, optRegCam65536);
            m_tblRegCameras.Add(65537, optRegCam65537);

            //カメラ-圧縮方式対応
            int[] propOptions = new int[] { 1, 6, 7 };

            // 登録
            m_tblRegCamComp.Add(111, propOptions);
            // All fifteen models point to the same propOptions array instance. Changing an element
            // through one entry changes what every model in 111 to 125 sees.
            m_tblRegCamComp.Add(112, propOptions);
            m_tblRegCamComp.Add(113, propOptions);
            m_tblRegCamComp.Add(114, propOptions);
            m_tblRegCamComp.Add(115, propOptions);
            m_tblRegCamComp.Add(116, propOptions);
            m_tblRegCamComp.Add(117, propOptions);
            m_tblRegCamComp.Add(118, propOptions);
            m_tblRegCamComp.Add(119, propOptions);
            m_tblRegCamComp.Add(120, propOptions);
            m_tblRegCamComp.Add(121, propOptions);
            m_tblRegCamComp.Add(122, propOptions);
            m_tblRegCamComp.Add(123, propOptions);
            m_tblRegCamComp.Add(124, propOptions);
            m_tblRegCamComp.Add(125, propOptions);
        }

        /// <summary>Comp選択肢用変換テーブルを作る</summary>
        protected override void CreateConvCamModelComp()
        {
            // 親クラスの初期化処理
            base.CreateConvCamModelComp();

            //-----------------------------------------------------//
            //              Comp選択肢用変換テーブル作成           //
            //-----------------------------------------------------//
            m_tblCamModelComp.Add(7274497, 330);
            // Maps each composite key (model << 16) + compression to the option id used by the
            // conversion tables below. For models 111 to 120 the ids run in order: 330 to 332 for
            // model 111, 333 to 335 for model 112, and so on up to 357 to 359 for model 120.
            m_tblCamModelComp.Add(7274502, 331);
            m_tblCamModelComp.Add(7274503, 332);
            m_tblCamModelComp.Add(7340033, 333);
            m_tblCamModelComp.Add(7340038, 334);
            m_tblCamModelComp.Add(7340039, 335);
            m_tblCamModelComp.Add(7405569, 336);
            m_tblCamModelComp.Add(7405574, 337);
            m_tblCamModelComp.Add(7405575, 338);
            m_tblCamModelComp.Add(7471105, 339);
            m_tblCamModelComp.Add(7471110, 340);
            m_tblCamModelComp.Add(7471111, 341);
            m_tblCamModelComp.Add(7536641, 342);
            m_tblCamModelComp.Add(7536646, 343);
            m_tblCamModelComp.Add(7536647, 344);
            m_tblCamModelComp.Add(7602177, 345);
            m_tblCamModelComp.Add(7602182, 346);
            m_tblCamModelComp.Add(7602183, 347);
            m_tblCamModelComp.Add(7667713, 348);
            m_tblCamModelComp.Add(7667718, 349);
            m_tblCamModelComp.Add(7667719, 350);
            m_tblCamModelComp.Add(7733249, 351);
            m_tblCamModelComp.Add(7733254, 352);
            m_tblCamModelComp.Add(7733255, 353);
            m_tblCamModelComp.Add(7798785, 354);
            m_tblCamModelComp.Add(7798790, 355);
            m_tblCamModelComp.Add(7798791, 356);
            m_tblCamModelComp.Add(7864321, 357);
            m_tblCamModelComp.Add(7864326, 358);
            m_tblCamModelComp.Add(7864327, 359);
            // From model 121 onward the ids no longer increase with the model. 121 maps to 369 to
            // 371, 122 to 360 to 362, 123 to 372 to 374, 124 to 363 to 365, and 125 to 366 to 368.
            // For example, 121 × 65536 + 1 = 7929857, which maps to 369.
            m_tblCamModelComp.Add(7929857, 369);
            m_tblCamModelComp.Add(7929862, 370);
            m_tblCamModelComp.Add(7929863, 371);
            m_tblCamModelComp.Add(7995393, 360);
            m_tblCamModelComp.Add(7995398, 361);
            m_tblCamModelComp.Add(7995399, 362);
            m_tblCamModelComp.Add(8060929, 372);
            m_tblCamModelComp.Add(8060934, 373);
            m_tblCamModelComp.Add(8060935, 374);
            m_tblCamModelComp.Add(8126465, 363);
            m_tblCamModelComp.Add(8126470, 364);
            m_tblCamModelComp.Add(8126471, 365);
            m_tblCamModelComp.Add(8192001, 366);
            m_tblCamModelComp.Add(8192006, 367);
            m_tblCamModelComp.Add(8192007, 368);
        }

        /// <summary>接続用ポート選択肢用テーブルを作る</summary>
        protected override void CreateConvCamIfNo()
        {
            // 親クラス初期化処理
            base.CreateConvCamIfNo();

            // Option id to connection port. In each group of three ids, the first gets 17, the
            // second 35 and the third 36. This matches compression types 1, 6 and 7 in
            // m_tblCamCompress, so a port is fixed by the compression type and not by the model.
            m_tblCamIfNo.Add(330, 17);
            m_tblCamIfNo.Add(331, 35);
            m_tblCamIfNo.Add(332, 36);

            m_tblCamIfNo.Add(333, 17);
            m_tblCamIfNo.Add(334, 35);
            m_tblCamIfNo.Add(335, 36);

            m_tblCamIfNo.Add(336, 17);
            m_tblCamIfNo.Add(337, 35);
            m_tblCamIfNo.Add(338, 36);

            m_tblCamIfNo.Add(339, 17);
            m_tblCamIfNo.Add(340, 35);
            m_tblCamIfNo.Add(341, 36);

            m_tblCamIfNo.Add(342, 17);
            m_tblCamIfNo.Add(343, 35);
            m_tblCamIfNo.Add(344, 36);

            m_tblCamIfNo.Add(345, 17);
            m_tblCamIfNo.Add(346, 35);
            m_tblCamIfNo.Add(347, 36);

            m_tblCamIfNo.Add(348, 17);
            m_tblCamIfNo.Add(349, 35);
            m_tblCamIfNo.Add(350, 36);

            m_tblCamIfNo.Add(351, 17);
            m_tblCamIfNo.Add(352, 35);
            m_tblCamIfNo.Add(353, 36);

            m_tblCamIfNo.Add(354, 17);
            m_tblCamIfNo.Add(355, 35);
            m_tblCamIfNo.Add(356, 36);

            m_tblCamIfNo.Add(357, 17);
            m_tblCamIfNo.Add(358, 35);
            m_tblCamIfNo.Add(359, 36);

            // The groups here follow the same out-of-order ids as m_tblCamModelComp, so 369 to 371
            // come before 360 to 362.
            m_tblCamIfNo.Add(369, 17);
            m_tblCamIfNo.Add(370, 35);
            m_tblCamIfNo.Add(371, 36);

            m_tblCamIfNo.Add(360, 17);
            m_tblCamIfNo.Add(361, 35);
            m_tblCamIfNo.Add(362, 36);

            m_tblCamIfNo.Add(372, 17);
            m_tblCamIfNo.Add(373, 35);
            m_tblCamIfNo.Add(374, 36);

            m_tblCamIfNo.Add(363, 17);
            m_tblCamIfNo.Add(364, 35);
            m_tblCamIfNo.Add(365, 36);

            m_tblCamIfNo.Add(366, 17);
            m_tblCamIfNo.Add(367, 35);
            m_tblCamIfNo.Add(368, 36);
        }

        /// <summary>カメラメーカー選択肢用変換テーブルを作る</summary>
        protected override void CreateConvCamMaker()
        {
            // 親クラスの初期化処理
            base.CreateConvCamMaker();

            //-----------------------------------------------------//
            //                カメラメーカー変換テーブル作成       //
            //-----------------------------------------------------//
            m_tblCamMaker.Add(330, 0);
            // Every new option id from 330 to 374 is given maker value 0.
            m_tblCamMaker.Add(331, 0);
            m_tblCamMaker.Add(332, 0);
            m_tblCamMaker.Add(333, 0);
            m_tblCamMaker.Add(334, 0);
            m_tblCamMaker.Add(335, 0);
            m_tblCamMaker.Add(336, 0);
            m_tblCamMaker.Add(337, 0);
            m_tblCamMaker.Add(338, 0);
            m_tblCamMaker.Add(339, 0);
            m_tblCamMaker.Add(340, 0);
            m_tblCamMaker.Add(341, 0);
            m_tblCamMaker.Add(342, 0);
            m_tblCamMaker.Add(343, 0);
            m_tblCamMaker.Add(344, 0);
            m_tblCamMaker.Add(345, 0);
            m_tblCamMaker.Add(346, 0);
            m_tblCamMaker.Add(347, 0);
            m_tblCamMaker.Add(348, 0);
            m_tblCamMaker.Add(349, 0);
            m_tblCamMaker.Add(350, 0);
            m_tblCamMaker.Add(351, 0);
            m_tblCamMaker.Add(352, 0);
            m_tblCamMaker.Add(353, 0);
            m_tblCamMaker.Add(354, 0);
            m_tblCamMaker.Add(355, 0);
            m_tblCamMaker.Add(356, 0);
            m_tblCamMaker.Add(357, 0);
            m_tblCamMaker.Add(358, 0);
            m_tblCamMaker.Add(359, 0);
            m_tblCamMaker.Add(369, 0);
            m_tblCamMaker.Add(370, 0);
            m_tblCamMaker.Add(371, 0);
            m_tblCamMaker.Add(360, 0);
            m_tblCamMaker.Add(361, 0);
            m_tblCamMaker.Add(362, 0);
            m_tblCamMaker.Add(372, 0);
            m_tblCamMaker.Add(373, 0);
            m_tblCamMaker.Add(374, 0);
            m_tblCamMaker.Add(363, 0);
            m_tblCamMaker.Add(364, 0);
            m_tblCamMaker.Add(365, 0);
            m_tblCamMaker.Add(366, 0);
            m_tblCamMaker.Add(367, 0);
            m_tblCamMaker.Add(368, 0);
        }

        /// <summary>カメラ型番選択肢用変換テーブルを作る</summary>
        protected override void CreateConvCamModel()
        {
            // 親クラスの初期化処理
            base.CreateConvCamModel();

            //-----------------------------------------------------//
            //                カメラ型番変換テーブル作成           //
            //-----------------------------------------------------//
            m_tblCamModel.Add(330, 111);
            // Option id back to model number. This reverses m_tblCamModelComp. For example, 330
            // maps to 111 here and to compression 1 in m_tblCamCompress, and (111 << 16) + 1 =
            // 7274497, which is the key that maps to 330.
            m_tblCamModel.Add(331, 111);
            m_tblCamModel.Add(332, 111);
            m_tblCamModel.Add(333, 112);
            m_tblCamModel.Add(334, 112);
            m_tblCamModel.Add(335, 112);
            m_tblCamModel.Add(336, 113);
            m_tblCamModel.Add(337, 113);
            m_tblCamModel.Add(338, 113);
            m_tblCamModel.Add(339, 114);
            m_tblCamModel.Add(340, 114);
            m_tblCamModel.Add(341, 114);
            m_tblCamModel.Add(342, 115);
            m_tblCamModel.Add(343, 115);
            m_tblCamModel.Add(344, 115);
            m_tblCamModel.Add(345, 116);
            m_tblCamModel.Add(346, 116);
            m_tblCamModel.Add(347, 116);
            m_tblCamModel.Add(348, 117);
            m_tblCamModel.Add(349, 117);
            m_tblCamModel.Add(350, 117);
            m_tblCamModel.Add(351, 118);
            m_tblCamModel.Add(352, 118);
            m_tblCamModel.Add(353, 118);
            m_tblCamModel.Add(354, 119);
            m_tblCamModel.Add(355, 119);
            m_tblCamModel.Add(356, 119);
            m_tblCamModel.Add(357, 120);
            m_tblCamModel.Add(358, 120);
            m_tblCamModel.Add(359, 120);
            // Ids 369 to 371 belong to model 121, and 360 to 362 belong to model 122. This keeps
            // the reversal consistent with the non-sequential ids assigned in
            // CreateConvCamModelComp.
            m_tblCamModel.Add(369, 121);
            m_tblCamModel.Add(370, 121);
            m_tblCamModel.Add(371, 121);
            m_tblCamModel.Add(360, 122);
            m_tblCamModel.Add(361, 122);
            m_tblCamModel.Add(362, 122);
            m_tblCamModel.Add(372, 123);
            m_tblCamModel.Add(373, 123);
            m_tblCamModel.Add(374, 123);
            m_tblCamModel.Add(363, 124);
            m_tblCamModel.Add(364, 124);
            m_tblCamModel.Add(365, 124);
            m_tblCamModel.Add(366, 125);
            m_tblCamModel.Add(367, 125);
            m_tblCamModel.Add(368, 125);
        }

        /// <summary>カメラ圧縮方式選択肢用変換テーブルを作る</summary>
        protected override void CreateConvCamCompress()
        {
            // 親クラスの初期化処理
            base.CreateConvCamCompress();

            //-----------------------------------------------------//
            //              カメラ圧縮方式選択肢用変換テーブル作成 //
            //-----------------------------------------------------//
            m_tblCamCompress.Add(330, 1);
            // Option id to compression type, following 1, 6, 7 within each group of three.
            // Together with m_tblCamModel, this gives both parts of the composite key for every
            // id.
            m_tblCamCompress.Add(331, 6);
            m_tblCamCompress.Add(332, 7);
            m_tblCamCompress.Add(333, 1);
            m_tblCamCompress.Add(334, 6);
            m_tblCamCompress.Add(335, 7);
            m_tblCamCompress.Add(336, 1);
            m_tblCamCompress.Add(337, 6);
            m_tblCamCompress.Add(338, 7);
            m_tblCamCompress.Add(339, 1);
            m_tblCamCompress.Add(340, 6);
            m_tblCamCompress.Add(341, 7);
            m_tblCamCompress.Add(342, 1);
            m_tblCamCompress.Add(343, 6);
            m_tblCamCompress.Add(344, 7);
            m_tblCamCompress.Add(345, 1);
            m_tblCamCompress.Add(346, 6);
            m_tblCamCompress.Add(347, 7);
            m_tblCamCompress.Add(348, 1);
            m_tblCamCompress.Add(349, 6);
            m_tblCamCompress.Add(350, 7);
            m_tblCamCompress.Add(351, 1);
            m_tblCamCompress.Add(352, 6);
            m_tblCamCompress.Add(353, 7);
            m_tblCamCompress.Add(354, 1);
            m_tblCamCompress.Add(355, 6);
            m_tblCamCompress.Add(356, 7);
            m_tblCamCompress.Add(357, 1);
            m_tblCamCompress.Add(358, 6);
            m_tblCamCompress.Add(359, 7);
            m_tblCamCompress.Add(369, 1);
            m_tblCamCompress.Add(370, 6);
            m_tblCamCompress.Add(371, 7);
            m_tblCamCompress.Add(360, 1);
            m_tblCamCompress.Add(361, 6);
            m_tblCamCompress.Add(362, 7);
            m_tblCamCompress.Add(372, 1);
            m_tblCamCompress.Add(373, 6);
            m_tblCamCompress.Add(374, 7);
            m_tblCamCompress.Add(363, 1);
            m_tblCamCompress.Add(364, 6);
            m_tblCamCompress.Add(365, 7);
            m_tblCamCompress.Add(366, 1);
            m_tblCamCompress.Add(367, 6);
            m_tblCamCompress.Add(368, 7);
        }

        /// <summary>設定可能な接続用ポートを作る</summary>
        protected override void CreateSettableCamNetPort()
        {
            // 親クラスの初期化処理
            base.CreateSettableCamNetPort();
        }

        /// <summary>カメラ接続用ポートリストを取得する</summary>
        /// <param name="propOptions">設定可能な値リスト</param>
        /// <returns>ステータス</returns>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            // 親クラスからリストを取得する
            int ret = base.GetOptCamIfNo(ref propOptions);
            // If the base lookup returns any non-zero status, that status is passed straight back
            // and nothing is appended. propOptions then holds whatever the base left in it.
            if (0 != ret)
            {
                return ret;
            }

            // リストを新たにし、返却リストの項目を追加する
            List<int> lstOptions = new List<int>();

            // 親クラスのリストをコピー
            int nCount = propOptions.Length;
            // On success the base must leave propOptions non-null, because its Length is read
            // here. Its entries are copied in order so that the new entries below come after them.
            for (int nI = 0; nI < nCount; nI++)
            {
                lstOptions.Add(propOptions[nI]);
            }

            // 返却リストの項目を追加する（追加カメラ型番 15 機種分）
            for (int nI = 0; nI < 15; nI++)
            {
                // Appends 15 × 3 = 45 ports. Position by position, these line up with the 45 ids
                // appended by GetOptCamNetModelCompress. For example, the 31st appended id is 369
                // and the 31st appended port is 17, which matches m_tblCamIfNo[369].
                lstOptions.Add(17);
                lstOptions.Add(35);
                lstOptions.Add(36);
            }

            // リストを設定
            propOptions = lstOptions.ToArray();

            // 正常終了
            return 0;
        }

        /// <summary>カメラ型番ダイアログから取得したComp値を取得する</summary>
        /// <param name="propOptions">設定可能な値リスト</param>
        /// <returns>ステータス</returns>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            // 親クラスからリストを取得する
            int ret = base.GetOptCamNetModelCompress(ref propOptions);
            // Same status handling as GetOptCamIfNo: any non-zero result from the base is returned
            // without changes.
            if (0 != ret)
            {
                return ret;
            }

            // リストを新たにし、返却リストの項目を追加する
            List<int> lstOptions = new List<int>();

            // 親クラスのリストをコピー
            int nCount = propOptions.Length;
            // The base list is copied first, so its entries stay ahead of the 45 ids added below.
            for (int nI = 0; nI < nCount; nI++)
            {
                // Copies one element of the base list.
                lstOptions.Add(propOptions[nI]);
            }

            // 返却リストの項目を追加する
            lstOptions.AddRange(new int[]
            {
                330, 331, 332, 333, 334, 335, 336, 337, 338, 339,
                340, 341, 342, 343, 344, 345, 346, 347, 348, 349,
                350, 351, 352, 353, 354, 355, 356, 357, 358, 359,
                369, 370, 371, 360, 361, 362, 372, 373, 374, 363,
                364, 365, 366, 367, 368
            });

            // リストを設定
            propOptions = lstOptions.ToArray();

            // 正常終了
            return 0;
        }

        # endregion
    }
}
