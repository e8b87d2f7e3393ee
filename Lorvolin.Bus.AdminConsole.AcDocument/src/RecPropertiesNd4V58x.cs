/*
 * Extends the 5.7 recorder property set with two more camera model codes, 213 and 214. Each
 * override first lets the base class fill its tables and then adds entries for the new models. The
 * entries link across tables: a combined key such as 13959169 (213 × 65536 + 1) maps to local
 * camera code 642 in m_tblCamModelComp. Code 642 then maps to model 213, compression 1, interface
 * code 17 and maker 0 in the other conversion tables. CreateGetOptionTable also replaces
 * m_tblRegCameras outright instead of extending it. The two GetOpt overrides append the new
 * interface codes and local camera codes to whatever option list the base produced.
 */
using System.Collections;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// レコーダニュータイプ用 レコーダ機器情報 [プロパティファイル]クラス (ver. 5.8.0以降)
    /// </summary>
    public class RecPropertiesNd4V58x : RecPropertiesNd4V57x
    {
        #region 公開列挙型

        /// <summary>
        /// ディスク管理 フォーマット設定モード列挙型
        /// </summary>
        public enum MntDiskFormatMode
        {
            /// <summary>
            /// 手動設定モード
            /// </summary>
            Manual = 0x00,

            /// <summary>
            /// 自動フォーマット設定モード
            /// </summary>
            Auto = 0x01
        }

        #endregion

        #region 保護メンバ変数

        /// <summary>
        /// デフォルトモード
        /// </summary>
        protected byte DefaultMode;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecPropertiesNd4V58x() : base()
        {
            // The default mode starts at 0, the same numeric value as MntDiskFormatMode.Manual,
            // and nothing in this class changes it afterwards.
            DefaultMode = (byte)0x00;
        }

        #endregion

        #region 保護関数

        /// <summary>
        /// 選択状態値協調チェック値テーブル生成
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // 共通の選択状態値協調チェック値テーブル生成
            base.CreateGetOptionTable();

            // 選択状態値協調チェック値テーブルに指定機種の値を追加
            m_tblCamAudio.Add(213, m_optOnOff);
            // Both new model codes get the shared on/off option set for camera audio.
            m_tblCamAudio.Add(214, m_optOnOff);

            // This one array instance is stored under eight keys below, so any change to its
            // contents would show up under all of them.
            int[] ifCam = { 0 };

            // 選択状態値協調チェック値テーブルに指定機種の値を追加
            m_tblRateType3.Add(13959169, m_tblRateType3[1245185]);
            // Keys in this table are model code × 65536 plus compression code: 13959169 is 213 ×
            // 65536 + 1. The line above shares whatever the base stored under 1245185 (19 × 65536
            // + 1). The low parts 1, 6, 7, 9, 10, 11 and 12 match the compression list registered
            // for 213 in m_tblRegCamComp.
            m_tblRateType3.Add(13959174, m_optOnOff);
            m_tblRateType3.Add(13959175, m_optOnOff);
            m_tblRateType3.Add(13959177, ifCam);
            m_tblRateType3.Add(13959178, ifCam);
            m_tblRateType3.Add(13959179, ifCam);
            m_tblRateType3.Add(13959180, ifCam);

            // The same layout is used for model 214: 14024705 is 214 × 65536 + 1, again sharing
            // the entry stored under 1245185.
            m_tblRateType3.Add(14024705, m_tblRateType3[1245185]);
            m_tblRateType3.Add(14024710, m_optOnOff);
            m_tblRateType3.Add(14024711, m_optOnOff);
            m_tblRateType3.Add(14024713, ifCam);
            m_tblRateType3.Add(14024714, ifCam);
            m_tblRateType3.Add(14024715, ifCam);
            m_tblRateType3.Add(14024716, ifCam);

            //------------------------
            // カメラ情報テーブル
            //------------------------
            int[] camIfTbl0 = { 0, 92, 56, 57, 58, 59, 1, 17, 21, 22,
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
                                97, 206, 207, 26, 27, 28, 29, 55 };

            // This list is paired with camIfTbl0 under keys 0 and 1 below, and unlike that
            // interface list it contains neither 213 nor 214.
            int[] camCompTbl0 = { 0, 90, 30, 37, 38, 31, 32, 33, 34, 39,
                                  40, 41, 42, 43, 44, 45, 46, 91 };

            // This is a longer variant of camIfTbl0, registered under 65536, and it also lists 213
            // and 214, so both new models appear in each of the two interface lists.
            int[] camIfTbl1 = { 0, 92, 56, 57, 58, 59, 1, 17, 21, 3,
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
                                206, 207, 26, 27, 28, 29, 55 };

            int[] camCompTbl1 = { 0, 90, 35, 36, 30, 37, 38, 31, 32, 33,
                                  34, 39, 40, 41, 42, 43, 44, 45, 46, 91 };

            //------------------------
            // カメラ グループ紐付けテーブル
            //------------------------
            Hashtable tblRegCameras = new Hashtable();
            // The field is pointed at a fresh Hashtable before anything is added, so whatever the
            // base call put into m_tblRegCameras is dropped and only the four lists below remain.
            // tblRegCameras and m_tblRegCameras are the same object, so adds through either name
            // land in one table.
            m_tblRegCameras = tblRegCameras;
            tblRegCameras.Add(0, camIfTbl0);
            m_tblRegCameras.Add(1, camCompTbl0);
            // Keys 65536 and 65537 are 1 × 65536 plus 0 and 1, mirroring keys 0 and 1 above: a low
            // part of 0 holds an interface list and 1 holds a compression list.
            m_tblRegCameras.Add(65536, camIfTbl1);
            m_tblRegCameras.Add(65537, camCompTbl1);

            // These compression codes equal the values m_tblCamCompress gives to 642–648 and to
            // 649–655, and both models share this one array instance.
            int[] regCamComp = { 1, 6, 7, 9, 10, 11, 12 };
            m_tblRegCamComp.Add(213, regCamComp);
            m_tblRegCamComp.Add(214, regCamComp);
        }

        /// <summary>
        /// カメラ：機種IF - 固有型番対応テーブル生成処理
        /// </summary>
        protected override void CreateConvCamModelComp()
        {
            // 共通のカメラ：機種IF - 固有型番対応テーブル生成処理
            base.CreateConvCamModelComp();

            // 固有型番対応テーブルに指定機種の値を追加
            m_tblCamModelComp.Add(13959169, 642);
            // Each combined key from the rate table maps to a local camera code. For example,
            // 13959174 (213 × 65536 + 6) becomes 643, which CreateConvCamModel maps back to 213
            // and CreateConvCamCompress back to 6. Codes 642–648 cover model 213 and 649–655 cover
            // model 214.
            m_tblCamModelComp.Add(13959174, 643);
            m_tblCamModelComp.Add(13959175, 644);
            m_tblCamModelComp.Add(13959177, 645);
            m_tblCamModelComp.Add(13959178, 646);
            m_tblCamModelComp.Add(13959179, 647);
            m_tblCamModelComp.Add(13959180, 648);
            m_tblCamModelComp.Add(14024705, 649);
            m_tblCamModelComp.Add(14024710, 650);
            m_tblCamModelComp.Add(14024711, 651);
            m_tblCamModelComp.Add(14024713, 652);
            m_tblCamModelComp.Add(14024714, 653);
            m_tblCamModelComp.Add(14024715, 654);
            m_tblCamModelComp.Add(14024716, 655);
        }

        /// <summary>
        /// カメラ：機種IF - 機種IF用コード対応テーブル生成処理
        /// </summary>
        protected override void CreateConvCamIfNo()
        {
            // 共通のカメラ：機種IF - 機種IF用コード対応テーブル生成処理
            base.CreateConvCamIfNo();

            // 機種IF用コード対応テーブルに指定機種の値を追加
            m_tblCamIfNo.Add(642, 17);
            // Interface codes repeat per model: 642 and 649 both give 17, and 648 and 655 both
            // give 61, so this lookup alone cannot tell the two models apart.
            m_tblCamIfNo.Add(643, 35);
            m_tblCamIfNo.Add(644, 36);
            m_tblCamIfNo.Add(645, 49);
            m_tblCamIfNo.Add(646, 53);
            m_tblCamIfNo.Add(647, 57);
            m_tblCamIfNo.Add(648, 61);
            m_tblCamIfNo.Add(649, 17);
            m_tblCamIfNo.Add(650, 35);
            m_tblCamIfNo.Add(651, 36);
            m_tblCamIfNo.Add(652, 49);
            m_tblCamIfNo.Add(653, 53);
            m_tblCamIfNo.Add(654, 57);
            m_tblCamIfNo.Add(655, 61);
        }

        /// <summary>
        /// カメラ：機種IF - メーカー用コード対応テーブル生成処理
        /// </summary>
        protected override void CreateConvCamMaker()
        {
            // 共通のカメラ：機種IF - メーカー用コード対応テーブル生成処理
            base.CreateConvCamMaker();

            // メーカー用コード対応テーブルに指定機種の値を追加 ※すべてメーカーコードは「0」
            m_tblCamMaker.Add(642, 0);
            m_tblCamMaker.Add(643, 0);
            m_tblCamMaker.Add(644, 0);
            m_tblCamMaker.Add(645, 0);
            m_tblCamMaker.Add(646, 0);
            m_tblCamMaker.Add(647, 0);
            m_tblCamMaker.Add(648, 0);
            m_tblCamMaker.Add(649, 0);
            m_tblCamMaker.Add(650, 0);
            m_tblCamMaker.Add(651, 0);
            m_tblCamMaker.Add(652, 0);
            m_tblCamMaker.Add(653, 0);
            m_tblCamMaker.Add(654, 0);
            m_tblCamMaker.Add(655, 0);
        }

        /// <summary>
        /// カメラ：機種IF - 機種用コード対応テーブル生成処理
        /// </summary>
        protected override void CreateConvCamModel()
        {
            // 共通のカメラ：機種IF - 機種用コード対応テーブル生成処理
            base.CreateConvCamModel();

            // 機種用コード対応テーブルに指定機種の値を追加
            m_tblCamModel.Add(642, 213);
            // Codes 642–648 resolve to model 213 and 649–655 to model 214, the same split that
            // m_tblCamModelComp encodes in the high part of its keys.
            m_tblCamModel.Add(643, 213);
            m_tblCamModel.Add(644, 213);
            m_tblCamModel.Add(645, 213);
            m_tblCamModel.Add(646, 213);
            m_tblCamModel.Add(647, 213);
            m_tblCamModel.Add(648, 213);
            m_tblCamModel.Add(649, 214);
            m_tblCamModel.Add(650, 214);
            m_tblCamModel.Add(651, 214);
            m_tblCamModel.Add(652, 214);
            m_tblCamModel.Add(653, 214);
            m_tblCamModel.Add(654, 214);
            m_tblCamModel.Add(655, 214);
        }

        /// <summary>
        /// カメラ：機種IF - 圧縮方式用コード対応テーブル生成処理
        /// </summary>
        protected override void CreateConvCamCompress()
        {
            // 共通のカメラ：機種IF - 圧縮方式用コード対応テーブル生成処理
            base.CreateConvCamCompress();

            // 圧縮方式用コード対応テーブルに指定機種の値を追加
            m_tblCamCompress.Add(642, 1);
            // The seven compression codes per model are the low parts of the matching
            // m_tblCamModelComp keys; for example, 645 maps to 9, matching key 13959177 (213 ×
            // 65536 + 9).
            m_tblCamCompress.Add(643, 6);
            m_tblCamCompress.Add(644, 7);
            m_tblCamCompress.Add(645, 9);
            m_tblCamCompress.Add(646, 10);
            m_tblCamCompress.Add(647, 11);
            m_tblCamCompress.Add(648, 12);
            m_tblCamCompress.Add(649, 1);
            m_tblCamCompress.Add(650, 6);
            m_tblCamCompress.Add(651, 7);
            m_tblCamCompress.Add(652, 9);
            m_tblCamCompress.Add(653, 10);
            m_tblCamCompress.Add(654, 11);
            m_tblCamCompress.Add(655, 12);
        }

        /// <summary>
        /// ネット用・ポート番号設定可能リスト生成処理
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
            // 共通のネット用・ポート番号設定可能リスト生成処理
            base.CreateSettableCamNetPort();
        }

        /// <summary>
        /// カメラ機種IF選択肢取得
        /// </summary>
        /// <param name="propOptions">プロパティオプション</param>
        /// <returns>取得結果</returns>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            // 親クラスの処理
            int ret_value = base.GetOptCamIfNo(ref propOptions);
            // A nonzero result from the base is passed straight back, and propOptions is left as
            // the base set it, without the new codes.
            if (0 != ret_value)
            {
                return ret_value;
            }

            List<int> options = new List<int>();
            // A null list from the base is treated as empty, so the result then holds only the
            // fourteen codes appended below.
            if (null != propOptions)
            {
                int length = propOptions.Length;
                for (int idx = 0; idx < length; idx++)
                {
                    options.Add(propOptions[idx]);
                }
            }

            // The seven interface codes are appended once for model 213 and once for 214, in the
            // order of m_tblCamIfNo, so the result holds each of them twice; a base list of 3
            // entries becomes 17 entries.
            options.Add(17);
            options.Add(35);
            options.Add(36);
            options.Add(49);
            options.Add(53);
            options.Add(57);
            options.Add(61);

            options.Add(17);
            options.Add(35);
            options.Add(36);
            options.Add(49);
            options.Add(53);
            options.Add(57);
            options.Add(61);

            // The caller's reference is replaced with a new array built from the list, and the
            // array the base produced is not modified.
            propOptions = options.ToArray();
            return 0;
        }

        /// <summary>
        /// カメラネット機種/各圧縮方式選択肢取得
        /// </summary>
        /// <param name="propOptions">プロパティオプション</param>
        /// <returns>取得結果</returns>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            // 親クラスの処理
            int ret_value = base.GetOptCamNetModelCompress(ref propOptions);
            // This follows the same pattern as GetOptCamIfNo: a base failure is returned unchanged
            // and the local camera codes are not appended.
            if (0 != ret_value)
            {
                return ret_value;
            }

            List<int> options = new List<int>();
            if (null != propOptions)
            {
                int length = propOptions.Length;
                for (int idx = 0; idx < length; idx++)
                {
                    options.Add(propOptions[idx]);
                }
            }

            // This appends 642–648 for model 213 and then 649–655 for model 214, the same order as
            // the conversion tables; with a null base list the result is exactly these 14 codes.
            options.Add(642);
            options.Add(643);
            options.Add(644);
            options.Add(645);
            options.Add(646);
            options.Add(647);
            options.Add(648);

            options.Add(649);
            options.Add(650);
            options.Add(651);
            options.Add(652);
            options.Add(653);
            options.Add(654);
            options.Add(655);

            propOptions = options.ToArray();
            return 0;
        }
        #endregion
    }
}
