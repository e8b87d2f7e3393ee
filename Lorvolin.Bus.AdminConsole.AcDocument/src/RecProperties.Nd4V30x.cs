/*
 * Extends an inherited property model with an aspect-ratio setting under property id 416 and with
 * a further set of camera models, by overriding the base class's table-building hooks. Each
 * override calls the base first and then adds its own entries, so every table holds the base
 * content plus these, and some lines read entries that the base must already have stored. A new
 * camera appears in several tables: a combined code maps to a device code, and that device code
 * maps on to an interface number, a maker, a model and a compression index. The selectable-option
 * methods append matching runs of those values. The file also holds a plain rate, resolution and
 * quality holder for a network camera, and an empty subclass.
 */
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// Table-driven: every behaviour added here is reached by key lookups in tables that are filled
    /// by the Create* overrides below, so changing a setting means changing the matching table
    /// entries rather than control flow.
    /// </summary>
    public class RecPropertiesNd4V30x : RecPropertiesNd4V25x
    {
        /// <summary>
        /// The values are used in three places below: the setter stores them in a byte, the option
        /// list returns them, and the string table uses them as keys. Ratio16_9 takes 1 implicitly,
        /// so reordering the members changes all three at once.
        /// </summary>
        public enum AspectRatio
        {
            Ratio4_3 = 0,
            Ratio16_9,
        }

        /// <summary>
        /// Holds the aspect ratio for property 416; until a set call it stays 0, which is Ratio4_3.
        /// </summary>
        protected byte m_sysAspectRatio;

        public RecPropertiesNd4V30x()
        {
        }

        /// <summary>
        /// カメラプロパティ項目関数マッピングテーブルを作成する
        /// </summary>
        protected override void CreateGetValueTable()
        {
            // The base table must be built before 416 is added; a second Add of the same key fails
            // if the table is a Hashtable or Dictionary, so 416 must not already be registered by
            // the base.
            base.CreateGetValueTable();
            // The Set and Check tables below register the same id 416, so all three entries must
            // change together.
            m_fGetValue.Add(416, new GetValInt(GetValSysBasAspectRatio));
        }

        /// <summary>
        /// カメラプロパティ項目関数マッピングテーブルを作成する
        /// </summary>
        protected override void CreateSetValueTable()
        {
            // Same order as the getter table: base entries first, then the 416 setter.
            base.CreateSetValueTable();
            m_fSetValue.Add(416, new SetValInt(SetValSysBasAspectRatio));
        }

        /// <summary>
        /// カメラプロパティ項目関数マッピングテーブルを作成する
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            // Registers the validator that ChkValSysBasAspectRatio implements through CheckOption.
            base.CreateCheckValueTable();
            m_fChkValue.Add(416, new ChkValInt(ChkValSysBasAspectRatio));
        }

        /// <summary>
        /// オプションテーブルを作成する
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // Must run first: m_tblRateType3[1245185] is read further down, and that entry has to
            // exist by then.
            base.CreateGetOptionTable();

            // 音声圧縮設定のオプションを追加
            int[] optAudioCompress = new int[1] { 0 };
            // Keys 73 to 85 are the model numbers that the new device codes map to in
            // CreateConvCamModel. Keys 76, 79 and 80 get the one-element optAudioCompress list
            // {0}; the others get the inherited on/off list.
            m_tblCamAudio.Add(73, m_optOnOff);
            m_tblCamAudio.Add(74, m_optOnOff);
            m_tblCamAudio.Add(75, m_optOnOff);
            m_tblCamAudio.Add(76, optAudioCompress);
            m_tblCamAudio.Add(77, m_optOnOff);
            m_tblCamAudio.Add(78, m_optOnOff);
            m_tblCamAudio.Add(79, optAudioCompress);
            m_tblCamAudio.Add(80, optAudioCompress);
            m_tblCamAudio.Add(81, m_optOnOff);
            m_tblCamAudio.Add(82, m_optOnOff);
            m_tblCamAudio.Add(83, m_optOnOff);
            m_tblCamAudio.Add(84, m_optOnOff);
            m_tblCamAudio.Add(85, m_optOnOff);

            // 録画フレームレートオプションを追加
            int[] optRateType = new int[1] { 0 };
            // Each key is model*65536 + compression index, e.g. 4784129 = 73*65536 + 1, which
            // matches device 241 (model 73, index 1) below. For most models the index-1 key reuses
            // the option array that the base stored under 1245185; every other key gets the
            // one-element optRateType {0}.
            m_tblRateType3.Add(4784129, m_tblRateType3[1245185]);
            m_tblRateType3.Add(4784131, optRateType);
            m_tblRateType3.Add(4784132, optRateType);
            m_tblRateType3.Add(4784134, optRateType);
            m_tblRateType3.Add(4784135, optRateType);
            m_tblRateType3.Add(4849665, m_tblRateType3[1245185]);
            m_tblRateType3.Add(4849667, optRateType);
            m_tblRateType3.Add(4849668, optRateType);
            m_tblRateType3.Add(4849670, optRateType);
            m_tblRateType3.Add(4849671, optRateType);
            m_tblRateType3.Add(4915201, m_tblRateType3[1245185]);
            m_tblRateType3.Add(4915203, optRateType);
            m_tblRateType3.Add(4915204, optRateType);
            m_tblRateType3.Add(4915206, optRateType);
            m_tblRateType3.Add(4915207, optRateType);
            // Model 76 (4980736 + index) gets optRateType even for index 1, as do models 79, 80
            // and 81 further down.
            m_tblRateType3.Add(4980737, optRateType);
            m_tblRateType3.Add(4980739, optRateType);
            m_tblRateType3.Add(4980740, optRateType);
            m_tblRateType3.Add(4980742, optRateType);
            m_tblRateType3.Add(4980743, optRateType);
            // From here each model carries only indices 1, 6 and 7, e.g. 5177350 = 79*65536 + 6.
            m_tblRateType3.Add(5177345, optRateType);
            m_tblRateType3.Add(5177350, optRateType);
            m_tblRateType3.Add(5177351, optRateType);
            m_tblRateType3.Add(5046273, m_tblRateType3[1245185]);
            m_tblRateType3.Add(5046278, optRateType);
            m_tblRateType3.Add(5046279, optRateType);
            m_tblRateType3.Add(5242881, optRateType);
            m_tblRateType3.Add(5242886, optRateType);
            m_tblRateType3.Add(5242887, optRateType);
            m_tblRateType3.Add(5111809, m_tblRateType3[1245185]);
            m_tblRateType3.Add(5111814, optRateType);
            m_tblRateType3.Add(5111815, optRateType);
            m_tblRateType3.Add(5308417, optRateType);
            m_tblRateType3.Add(5308422, optRateType);
            m_tblRateType3.Add(5308423, optRateType);
            m_tblRateType3.Add(5373953, m_tblRateType3[1245185]);
            m_tblRateType3.Add(5373958, optRateType);
            m_tblRateType3.Add(5373959, optRateType);
            m_tblRateType3.Add(5439489, m_tblRateType3[1245185]);
            m_tblRateType3.Add(5439494, optRateType);
            m_tblRateType3.Add(5439495, optRateType);
            m_tblRateType3.Add(5505025, m_tblRateType3[1245185]);
            m_tblRateType3.Add(5505030, optRateType);
            m_tblRateType3.Add(5505031, optRateType);
            m_tblRateType3.Add(5570561, m_tblRateType3[1245185]);
            m_tblRateType3.Add(5570566, optRateType);
            m_tblRateType3.Add(5570567, optRateType);

            // 回線タイプを追加
            int[] optCreType = new int[58]
            {
                0, 56, 57, 58, 59, 1, 17, 21, 22, 3,
                2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
                11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
                63, 62, 74, 69, 70, 52, 53, 60, 48, 49,
                77, 85, 84, 72, 83, 81, 82, 76, 75, 67,
                68, 73, 78, 26, 27, 28, 29, 55
            };

            // 記録項目のオプションを追加
            int[] optRegMode = new int[16]
            {
                0, 30, 37, 38, 31, 32, 33, 34, 39, 40,
                41, 42, 43, 44, 45, 46
            };

            // 回線タイプのオプションを追加
            int[] optCreType1 = new int[66]
            {
                0, 56, 57, 58, 59, 1, 17, 21, 3, 2,
                18, 23, 19, 4, 5, 24, 6, 9, 10, 11,
                12, 13, 14, 15, 16, 25, 7, 20, 8, 63,
                62, 74, 69, 70, 51, 53, 54, 64, 65, 60,
                61, 47, 49, 50, 79, 77, 85, 84, 71, 72,
                83, 81, 82, 76, 75, 66, 67, 68, 73, 80,
                78, 26, 27, 28, 29, 55
            };

            // 記録項目のオプションを追加
            int[] optRegMode1 = new int[18]
            {
                0, 35, 36, 30, 37, 38, 31, 32, 33, 34,
                39, 40, 41, 42, 43, 44, 45, 46
            };

            // カメラプロパティ項目のオプションを追加
            m_tblRegCameras = new Hashtable();
            // The table is replaced with a new Hashtable just above, so anything the base stored
            // in it is dropped. Keys pair as 0/1 and 65536/65537 (1*65536 + 0 and + 1). The
            // line-type lists go under low part 0 and the record-mode lists under low part 1, and
            // the 65536 pair gets the longer 66- and 18-entry variants. Each array's declared
            // length must equal its initializer count, or the code does not compile.
            m_tblRegCameras.Add(0, optCreType);
            m_tblRegCameras.Add(1, optRegMode);
            m_tblRegCameras.Add(65536, optCreType1);
            m_tblRegCameras.Add(65537, optRegMode1);

            // カメラプロパティ項目に対する詳細コンボのオプションを追加
            int[] optCamCompFive = new int[5] { 1, 3, 4, 6, 7 };
            // Models 73 to 76 offer five compression indices, the same low parts their rate keys
            // use above; models 77 to 85 offer only 1, 6 and 7.
            m_tblRegCamComp.Add(73, optCamCompFive);
            m_tblRegCamComp.Add(74, optCamCompFive);
            m_tblRegCamComp.Add(75, optCamCompFive);
            m_tblRegCamComp.Add(76, optCamCompFive);
            int[] optCamCompThree = new int[3] { 1, 6, 7 };
            // Insertion order does not matter for keyed lookup, so 79 before 77 has no effect.
            m_tblRegCamComp.Add(79, optCamCompThree);
            m_tblRegCamComp.Add(77, optCamCompThree);
            m_tblRegCamComp.Add(80, optCamCompThree);
            m_tblRegCamComp.Add(78, optCamCompThree);
            m_tblRegCamComp.Add(81, optCamCompThree);
            m_tblRegCamComp.Add(82, optCamCompThree);
            m_tblRegCamComp.Add(83, optCamCompThree);
            m_tblRegCamComp.Add(84, optCamCompThree);
            m_tblRegCamComp.Add(85, optCamCompThree);

            // カメラプロパティ機能に対するオプションを追加
            m_fGetOption.Add(416, new GetOptNone(GetOptSysBasAspectRatio));
        }

        /// <summary>
        /// 文字列テーブルを作成する
        /// </summary>
        protected override void CreateGetStringTable()
        {
            base.CreateGetStringTable();

            // Keyed by the enum's int values 0 and 1, so a stored aspect ratio indexes its display
            // word directly.
            Hashtable assAspectRatioString = new Hashtable();
            assAspectRatioString.Add((int)AspectRatio.Ratio4_3, m_wordCtrl.GetWord(2211011));
            assAspectRatioString.Add((int)AspectRatio.Ratio16_9, m_wordCtrl.GetWord(2211012));
            // Stored under 416, the same id as the value, option and check entries.
            m_tblStrings.Add(416, assAspectRatioString);
        }

        /// <summary>
        /// カメラ形番⇔機器データ取得を設定する
        /// </summary>
        protected override void CreateConvCamModelComp()
        {
            // Maps each combined code to a device code. Models 73 to 75 take 241 to 255 in groups
            // of five; the later models reuse lower numbers 39 to 49, 90 to 95 and 226 to 240.
            // Every key here also appears in m_tblRateType3 above.
            base.CreateConvCamModelComp();

            m_tblCamModelComp.Add(4784129, 241);
            m_tblCamModelComp.Add(4784131, 242);
            m_tblCamModelComp.Add(4784132, 243);
            m_tblCamModelComp.Add(4784134, 244);
            m_tblCamModelComp.Add(4784135, 245);
            m_tblCamModelComp.Add(4849665, 246);
            m_tblCamModelComp.Add(4849667, 247);
            m_tblCamModelComp.Add(4849668, 248);
            m_tblCamModelComp.Add(4849670, 249);
            m_tblCamModelComp.Add(4849671, 250);
            m_tblCamModelComp.Add(4915201, 251);
            m_tblCamModelComp.Add(4915203, 252);
            m_tblCamModelComp.Add(4915204, 253);
            m_tblCamModelComp.Add(4915206, 254);
            m_tblCamModelComp.Add(4915207, 255);
            // Model 76 codes map to 39 through 43 in index order 1, 3, 4, 6, 7.
            m_tblCamModelComp.Add(4980737, 39);
            m_tblCamModelComp.Add(4980739, 40);
            m_tblCamModelComp.Add(4980740, 41);
            m_tblCamModelComp.Add(4980742, 42);
            m_tblCamModelComp.Add(4980743, 43);
            m_tblCamModelComp.Add(5177345, 44);
            m_tblCamModelComp.Add(5177350, 45);
            m_tblCamModelComp.Add(5177351, 46);
            m_tblCamModelComp.Add(5046273, 47);
            m_tblCamModelComp.Add(5046278, 48);
            m_tblCamModelComp.Add(5046279, 49);
            m_tblCamModelComp.Add(5242881, 90);
            m_tblCamModelComp.Add(5242886, 91);
            m_tblCamModelComp.Add(5242887, 92);
            m_tblCamModelComp.Add(5111809, 93);
            m_tblCamModelComp.Add(5111814, 94);
            m_tblCamModelComp.Add(5111815, 95);
            m_tblCamModelComp.Add(5308417, 238);
            m_tblCamModelComp.Add(5308422, 239);
            m_tblCamModelComp.Add(5308423, 240);
            m_tblCamModelComp.Add(5373953, 235);
            m_tblCamModelComp.Add(5373958, 236);
            m_tblCamModelComp.Add(5373959, 237);
            m_tblCamModelComp.Add(5439489, 232);
            m_tblCamModelComp.Add(5439494, 233);
            m_tblCamModelComp.Add(5439495, 234);
            m_tblCamModelComp.Add(5505025, 229);
            m_tblCamModelComp.Add(5505030, 230);
            m_tblCamModelComp.Add(5505031, 231);
            m_tblCamModelComp.Add(5570561, 226);
            m_tblCamModelComp.Add(5570566, 227);
            m_tblCamModelComp.Add(5570567, 228);
        }

        /// <summary>
        /// カメラIF番号取得を設定する
        /// </summary>
        protected override void CreateConvCamIfNo()
        {
            base.CreateConvCamIfNo();

            // Keyed by the device codes from CreateConvCamModelComp. The value follows the
            // compression index: index 1 gives 17, 3 gives 33, 4 gives 34, 6 gives 35 and 7 gives
            // 36. For example, 242 (index 3) gives 33.
            m_tblCamIfNo.Add(241, 17);
            m_tblCamIfNo.Add(242, 33);
            m_tblCamIfNo.Add(243, 34);
            m_tblCamIfNo.Add(244, 35);
            m_tblCamIfNo.Add(245, 36);
            m_tblCamIfNo.Add(246, 17);
            m_tblCamIfNo.Add(247, 33);
            m_tblCamIfNo.Add(248, 34);
            m_tblCamIfNo.Add(249, 35);
            m_tblCamIfNo.Add(250, 36);
            m_tblCamIfNo.Add(251, 17);
            m_tblCamIfNo.Add(252, 33);
            m_tblCamIfNo.Add(253, 34);
            m_tblCamIfNo.Add(254, 35);
            m_tblCamIfNo.Add(255, 36);
            m_tblCamIfNo.Add(39, 17);
            m_tblCamIfNo.Add(40, 33);
            m_tblCamIfNo.Add(41, 34);
            m_tblCamIfNo.Add(42, 35);
            m_tblCamIfNo.Add(43, 36);
            // Three-index models only use 17, 35 and 36, e.g. 45 (index 6) gives 35.
            m_tblCamIfNo.Add(44, 17);
            m_tblCamIfNo.Add(45, 35);
            m_tblCamIfNo.Add(46, 36);
            m_tblCamIfNo.Add(47, 17);
            m_tblCamIfNo.Add(48, 35);
            m_tblCamIfNo.Add(49, 36);
            m_tblCamIfNo.Add(90, 17);
            m_tblCamIfNo.Add(91, 35);
            m_tblCamIfNo.Add(92, 36);
            m_tblCamIfNo.Add(93, 17);
            m_tblCamIfNo.Add(94, 35);
            m_tblCamIfNo.Add(95, 36);
            m_tblCamIfNo.Add(238, 17);
            m_tblCamIfNo.Add(239, 35);
            m_tblCamIfNo.Add(240, 36);
            m_tblCamIfNo.Add(235, 17);
            m_tblCamIfNo.Add(236, 35);
            m_tblCamIfNo.Add(237, 36);
            m_tblCamIfNo.Add(232, 17);
            m_tblCamIfNo.Add(233, 35);
            m_tblCamIfNo.Add(234, 36);
            m_tblCamIfNo.Add(229, 17);
            m_tblCamIfNo.Add(230, 35);
            m_tblCamIfNo.Add(231, 36);
            m_tblCamIfNo.Add(226, 17);
            m_tblCamIfNo.Add(227, 35);
            m_tblCamIfNo.Add(228, 36);
        }

        /// <summary>
        /// カメラメーカー番号取得を設定する
        /// </summary>
        protected override void CreateConvCamMaker()
        {
            base.CreateConvCamMaker();

            // Every device code added here maps to maker 0.
            m_tblCamMaker.Add(241, 0);
            m_tblCamMaker.Add(242, 0);
            m_tblCamMaker.Add(243, 0);
            m_tblCamMaker.Add(244, 0);
            m_tblCamMaker.Add(245, 0);
            m_tblCamMaker.Add(246, 0);
            m_tblCamMaker.Add(247, 0);
            m_tblCamMaker.Add(248, 0);
            m_tblCamMaker.Add(249, 0);
            m_tblCamMaker.Add(250, 0);
            m_tblCamMaker.Add(251, 0);
            m_tblCamMaker.Add(252, 0);
            m_tblCamMaker.Add(253, 0);
            m_tblCamMaker.Add(254, 0);
            m_tblCamMaker.Add(255, 0);
            m_tblCamMaker.Add(39, 0);
            m_tblCamMaker.Add(40, 0);
            m_tblCamMaker.Add(41, 0);
            m_tblCamMaker.Add(42, 0);
            m_tblCamMaker.Add(43, 0);
            m_tblCamMaker.Add(44, 0);
            m_tblCamMaker.Add(45, 0);
            m_tblCamMaker.Add(46, 0);
            m_tblCamMaker.Add(47, 0);
            m_tblCamMaker.Add(48, 0);
            m_tblCamMaker.Add(49, 0);
            m_tblCamMaker.Add(90, 0);
            m_tblCamMaker.Add(91, 0);
            m_tblCamMaker.Add(92, 0);
            m_tblCamMaker.Add(93, 0);
            m_tblCamMaker.Add(94, 0);
            m_tblCamMaker.Add(95, 0);
            m_tblCamMaker.Add(238, 0);
            m_tblCamMaker.Add(239, 0);
            m_tblCamMaker.Add(240, 0);
            m_tblCamMaker.Add(235, 0);
            m_tblCamMaker.Add(236, 0);
            m_tblCamMaker.Add(237, 0);
            m_tblCamMaker.Add(232, 0);
            m_tblCamMaker.Add(233, 0);
            m_tblCamMaker.Add(234, 0);
            m_tblCamMaker.Add(229, 0);
            m_tblCamMaker.Add(230, 0);
            m_tblCamMaker.Add(231, 0);
            m_tblCamMaker.Add(226, 0);
            m_tblCamMaker.Add(227, 0);
            m_tblCamMaker.Add(228, 0);
        }

        /// <summary>
        /// カメラ形番⇔カメラ形番を設定する
        /// </summary>
        protected override void CreateConvCamModel()
        {
            base.CreateConvCamModel();

            // Recovers the model from a device code and agrees with the high part of the combined
            // key: 241 came from 4784129, and 4784129 / 65536 = 73.
            m_tblCamModel.Add(241, 73);
            m_tblCamModel.Add(242, 73);
            m_tblCamModel.Add(243, 73);
            m_tblCamModel.Add(244, 73);
            m_tblCamModel.Add(245, 73);
            m_tblCamModel.Add(246, 74);
            m_tblCamModel.Add(247, 74);
            m_tblCamModel.Add(248, 74);
            m_tblCamModel.Add(249, 74);
            m_tblCamModel.Add(250, 74);
            m_tblCamModel.Add(251, 75);
            m_tblCamModel.Add(252, 75);
            m_tblCamModel.Add(253, 75);
            m_tblCamModel.Add(254, 75);
            m_tblCamModel.Add(255, 75);
            m_tblCamModel.Add(39, 76);
            m_tblCamModel.Add(40, 76);
            m_tblCamModel.Add(41, 76);
            m_tblCamModel.Add(42, 76);
            m_tblCamModel.Add(43, 76);
            // Models are not assigned in numeric order: 44 to 46 belong to 79, while 47 to 49
            // belong to 77.
            m_tblCamModel.Add(44, 79);
            m_tblCamModel.Add(45, 79);
            m_tblCamModel.Add(46, 79);
            m_tblCamModel.Add(47, 77);
            m_tblCamModel.Add(48, 77);
            m_tblCamModel.Add(49, 77);
            m_tblCamModel.Add(90, 80);
            m_tblCamModel.Add(91, 80);
            m_tblCamModel.Add(92, 80);
            m_tblCamModel.Add(93, 78);
            m_tblCamModel.Add(94, 78);
            m_tblCamModel.Add(95, 78);
            m_tblCamModel.Add(238, 81);
            m_tblCamModel.Add(239, 81);
            m_tblCamModel.Add(240, 81);
            m_tblCamModel.Add(235, 82);
            m_tblCamModel.Add(236, 82);
            m_tblCamModel.Add(237, 82);
            m_tblCamModel.Add(232, 83);
            m_tblCamModel.Add(233, 83);
            m_tblCamModel.Add(234, 83);
            m_tblCamModel.Add(229, 84);
            m_tblCamModel.Add(230, 84);
            m_tblCamModel.Add(231, 84);
            m_tblCamModel.Add(226, 85);
            m_tblCamModel.Add(227, 85);
            m_tblCamModel.Add(228, 85);
        }

        /// <summary>
        /// カメラ形番⇔詳細コンボインデックスを設定する
        /// </summary>
        protected override void CreateConvCamCompress()
        {
            base.CreateConvCamCompress();

            // Recovers the compression index; it equals the low 16 bits of the combined key, e.g.
            // 242 came from 4784131 and 4784131 - 73*65536 = 3.
            m_tblCamCompress.Add(241, 1);
            m_tblCamCompress.Add(242, 3);
            m_tblCamCompress.Add(243, 4);
            m_tblCamCompress.Add(244, 6);
            m_tblCamCompress.Add(245, 7);
            m_tblCamCompress.Add(246, 1);
            m_tblCamCompress.Add(247, 3);
            m_tblCamCompress.Add(248, 4);
            m_tblCamCompress.Add(249, 6);
            m_tblCamCompress.Add(250, 7);
            m_tblCamCompress.Add(251, 1);
            m_tblCamCompress.Add(252, 3);
            m_tblCamCompress.Add(253, 4);
            m_tblCamCompress.Add(254, 6);
            m_tblCamCompress.Add(255, 7);
            m_tblCamCompress.Add(39, 1);
            m_tblCamCompress.Add(40, 3);
            m_tblCamCompress.Add(41, 4);
            m_tblCamCompress.Add(42, 6);
            m_tblCamCompress.Add(43, 7);
            m_tblCamCompress.Add(44, 1);
            m_tblCamCompress.Add(45, 6);
            m_tblCamCompress.Add(46, 7);
            m_tblCamCompress.Add(47, 1);
            m_tblCamCompress.Add(48, 6);
            m_tblCamCompress.Add(49, 7);
            m_tblCamCompress.Add(90, 1);
            m_tblCamCompress.Add(91, 6);
            m_tblCamCompress.Add(92, 7);
            m_tblCamCompress.Add(93, 1);
            m_tblCamCompress.Add(94, 6);
            m_tblCamCompress.Add(95, 7);
            m_tblCamCompress.Add(238, 1);
            m_tblCamCompress.Add(239, 6);
            m_tblCamCompress.Add(240, 7);
            m_tblCamCompress.Add(235, 1);
            m_tblCamCompress.Add(236, 6);
            m_tblCamCompress.Add(237, 7);
            m_tblCamCompress.Add(232, 1);
            m_tblCamCompress.Add(233, 6);
            m_tblCamCompress.Add(234, 7);
            m_tblCamCompress.Add(229, 1);
            m_tblCamCompress.Add(230, 6);
            m_tblCamCompress.Add(231, 7);
            m_tblCamCompress.Add(226, 1);
            m_tblCamCompress.Add(227, 6);
            m_tblCamCompress.Add(228, 7);
        }

        /// <summary>
        /// カメラ形番⇔NW実装色IFポート番号を設定する
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
            // Adds no entries, so the new device codes get no port mapping beyond what the base
            // already holds.
            base.CreateSettableCamNetPort();
        }

        /// <summary>
        /// 選択可能なカメラIF番号を設定する
        /// </summary>
        /// <param name="propOptions">オプション設定値群</param>
        /// <returns>処理結果</returns>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            int i;

            // The base list comes first; a nonzero result is passed back at once with propOptions
            // as the base left it.
            int iRet = base.GetOptCamIfNo(ref propOptions);
            if( iRet != 0 )
            {
                return iRet;
            }

            List<int> optList = new List<int>();

            // 元のデータを格納する
            int iListMax = propOptions.Length;
            // Copies the base values so the new ones are appended after them in the same order.
            for( i = 0; i < iListMax; i++ )
            {
                optList.Add(propOptions[i]);
            }

            // Thirteen groups in the same order as the device codes appended in
            // GetOptCamNetModelCompress: four groups of five for models 73 to 76, then nine groups
            // of three. Position k of one appended run matches position k of the other through
            // m_tblCamIfNo, e.g. the second value 33 pairs with 242. Adding a model to one method
            // without the other breaks this alignment.
            optList.AddRange(new int[] { 17, 33, 34, 35, 36 });
            optList.AddRange(new int[] { 17, 33, 34, 35, 36 });
            optList.AddRange(new int[] { 17, 33, 34, 35, 36 });
            optList.AddRange(new int[] { 17, 33, 34, 35, 36 });
            optList.AddRange(new int[] { 17, 35, 36 });
            optList.AddRange(new int[] { 17, 35, 36 });
            optList.AddRange(new int[] { 17, 35, 36 });
            optList.AddRange(new int[] { 17, 35, 36 });
            optList.AddRange(new int[] { 17, 35, 36 });
            optList.AddRange(new int[] { 17, 35, 36 });
            optList.AddRange(new int[] { 17, 35, 36 });
            optList.AddRange(new int[] { 17, 35, 36 });
            optList.AddRange(new int[] { 17, 35, 36 });

            // Replaces the caller's array with the longer one; the caller's original array is not
            // modified.
            propOptions = optList.ToArray();

            return 0;
        }

        /// <summary>
        /// 選択可能なカメラ形番・画質設定を設定する
        /// </summary>
        /// <param name="propOptions">オプション設定値群</param>
        /// <returns>処理結果</returns>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            int i;

            // Same early-return rule as GetOptCamIfNo: on a nonzero base result nothing is
            // appended.
            int iRet = base.GetOptCamNetModelCompress(ref propOptions);
            if( iRet != 0 )
            {
                return iRet;
            }

            List<int> optList = new List<int>();

            // 元のデータを格納する
            int iListMax = propOptions.Length;
            for( i = 0; i < iListMax; i++ )
            {
                optList.Add(propOptions[i]);
            }

            // Each group lists one model's device codes in compression-index order. The groups run
            // in the same sequence as the interface-number groups in GetOptCamIfNo, e.g. 241 to
            // 245 line up with 17, 33, 34, 35, 36.
            optList.AddRange(new int[] { 241, 242, 243, 244, 245 });
            optList.AddRange(new int[] { 246, 247, 248, 249, 250 });
            optList.AddRange(new int[] { 251, 252, 253, 254, 255 });
            optList.AddRange(new int[] { 39, 40, 41, 42, 43 });
            optList.AddRange(new int[] { 44, 45, 46 });
            optList.AddRange(new int[] { 47, 48, 49 });
            optList.AddRange(new int[] { 90, 91, 92 });
            optList.AddRange(new int[] { 93, 94, 95 });
            optList.AddRange(new int[] { 238, 239, 240 });
            optList.AddRange(new int[] { 235, 236, 237 });
            optList.AddRange(new int[] { 232, 233, 234 });
            optList.AddRange(new int[] { 229, 230, 231 });
            optList.AddRange(new int[] { 226, 227, 228 });

            propOptions = optList.ToArray();

            return 0;
        }

        /// <summary>
        /// 不思議ファイラー基本部：アスペクト比[機能]：Get関数
        /// </summary>
        /// <param name="value">設定した値</param>
        /// <returns>処理結果</returns>
        protected override int GetValSysBasAspectRatio(ref int value)
        {
            // Widens the stored byte to int; returns 0 (Ratio4_3) if nothing was set.
            value = m_sysAspectRatio;
            return 0;
        }

        /// <summary>
        /// 不思議ファイラー基本部：アスペクト比[機能]：Set関数
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysBasAspectRatio(int value)
        {
            // Stores without a range check. In an unchecked context the cast keeps only the low 8
            // bits, e.g. 257 becomes 1. Validation is left to the check entry registered under
            // 416.
            m_sysAspectRatio = (byte)value;
            return 0;
        }

        /// <summary>
        /// 不思議ファイラー基本部：アスペクト比[機能]：Chk関数
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <returns>処理結果</returns>
        protected override int ChkValSysBasAspectRatio(int value)
        {
            // Uses the same id 416 that GetOptSysBasAspectRatio is registered under in
            // m_fGetOption.
            return CheckOption(416, value);
        }

        /// <summary>
        /// アスペクト比選択オプションを返す
        /// </summary>
        /// <param name="propOptions">オプション設定値群</param>
        /// <returns>処理結果</returns>
        protected override int GetOptSysBasAspectRatio(ref int[] propOptions)
        {
            // Builds a new array on each call, so a caller that edits the result does not change
            // later results. Lists both enum values in order 0, 1.
            int[] eptAspectRatio = new int[2] { (int)AspectRatio.Ratio4_3, (int)AspectRatio.Ratio16_9 };
            propOptions = eptAspectRatio;

            return 0;
        }
    }
    /// <summary>
    /// ネットワーク接続カメラ/OnVif接続カメラ
    /// </summary>
    public class NwCameraOnvif : NwCamera
    {
        /// <summary>
        /// フレームレート
        /// </summary>
        protected ushort m_nwcamRate;

        /// <summary>
        /// 解像度
        /// </summary>
        protected byte m_nwcamResolve;

        /// <summary>
        /// 高画質品質
        /// </summary>
        protected byte m_nwcamQuality;

        /// <summary>
        /// フレームレートのプロパティ
        /// </summary>
        public ushort Rate
        {
            // The accessors pass values through without checks; Rate accepts any ushort from 0 to
            // 65535.
            get { return m_nwcamRate; }
            set { m_nwcamRate = value; }
        }
        /// <summary>
        /// 解像度のプロパティ
        /// </summary>
        public byte Resolve
        {
            // Plain byte pass-through; any value from 0 to 255 is stored.
            get { return m_nwcamResolve; }
            set { m_nwcamResolve = value; }
        }
        /// <summary>
        /// 高画質品質のプロパティ
        /// </summary>
        public byte Quality
        {
            // Plain byte pass-through, like Resolve.
            get { return m_nwcamQuality; }
            set { m_nwcamQuality = value; }
        }
    }
    /// <summary>
    /// Adds nothing to RecPropertiesNd4V30x, so it builds exactly the same tables, including
    /// property 416 and the extra camera models.
    /// </summary>
    public class RecPropertiesNd4V31x : RecPropertiesNd4V30x
    {
        public RecPropertiesNd4V31x()
        {
        }
    }
}
