/*
 * Adds five more camera models to the v5.6 recording settings by appending entries to the lookup
 * tables and option lists the base class builds. A camera's protocol setting value packs its
 * camera model and compression code as model * 65536 + code. m_tblCamModelComp maps that value to
 * a model-comp number from 627 to 641. That number then keys the IF No., maker, model and
 * compression tables filled by the other overrides. Each override calls its base first so
 * inherited entries exist before these are added, and the two GetOpt methods append this class's
 * values after the base's options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// クラス	管理PC 録画設定クラス(ND4Vファミリ v5.5.7～)
    /// </summary>
    public class RecPropertiesNd4V57x : RecordingPropertiesV56
    {
        /// <summary>
        /// Holds a MntDiskFormatMode value stored as a byte. The constructor starts it at Manual
        /// (0), and casting it back to the enum gives a named member only while it holds 0 (Manual)
        /// or 1 (Auto).
        /// </summary>
        protected byte StateFlags;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecPropertiesNd4V57x()
            : base()
        {
            // base() has already run when this line executes, so this default is set after all
            // base construction. The enum's underlying value 0 fits in a byte without loss.
            StateFlags = (byte)MntDiskFormatMode.Manual;
        }

        /// <summary>
        /// 取得オプション テーブル作成
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // The base call must come first because the SR rows below read
            // m_tblRateType3[1245185], an entry this method never adds itself. These Add calls
            // also assume the base has not already used the keys added here.
            base.CreateGetOptionTable();

            // ************************************************
            //   カメラ 音声入力
            // ************************************************
            m_tblCamAudio.Add(208, m_optOnOff);     // WV-SPV511/L
            // Keys 208 to 212 are the camera model numbers that m_tblCamModel returns for 627 to
            // 641, so audio options are looked up by camera model rather than by model-comp
            // number. All five models point at the same m_optOnOff object.
            m_tblCamAudio.Add(209, m_optOnOff);     // WV-SPV531/L
            m_tblCamAudio.Add(210, m_optOnOff);     // WV-SPV611/L
            m_tblCamAudio.Add(211, m_optOnOff);     // WV-SPV631/L
            m_tblCamAudio.Add(212, m_optOnOff);     // WV-VSTK20/L

            // Each key packs a camera model and a compression code: 13631489 = 208 * 65536 + 1,
            // matching m_tblCamModel 627 → 208 and m_tblCamCompress 627 → 1. The SR row reuses the
            // base's entry stored under 1245185, which is 19 * 65536 + 1 under the same packing.
            m_tblRateType3.Add(13631489, m_tblRateType3[1245185]);     // WV-SPV511:カメラSR
            // The FR/30p and FR/25p rows use codes 6 and 7 (13631494 = 13631488 + 6, 13631495 =
            // 13631488 + 7), the same codes m_tblCamCompress gives 628 and 629. These rows take
            // plain on/off options instead of the SR entry.
            m_tblRateType3.Add(13631494, m_optOnOff);   // WV-SPV511:FR/30p
            m_tblRateType3.Add(13631495, m_optOnOff);   // WV-SPV511:FR/25p
            // The same three rows for model 209: 209 * 65536 = 13697024, plus codes 1, 6 and 7.
            m_tblRateType3.Add(13697025, m_tblRateType3[1245185]);     // WV-SPV531:カメラSR
            m_tblRateType3.Add(13697030, m_optOnOff);   // WV-SPV531:FR/30p
            m_tblRateType3.Add(13697031, m_optOnOff);   // WV-SPV531:FR/25p
            // The same three rows for model 210: 210 * 65536 = 13762560, plus codes 1, 6 and 7.
            m_tblRateType3.Add(13762561, m_tblRateType3[1245185]);     // WV-SPV611:カメラSR
            m_tblRateType3.Add(13762566, m_optOnOff);   // WV-SPV611:FR/30p
            m_tblRateType3.Add(13762567, m_optOnOff);   // WV-SPV611:FR/25p
            // The same three rows for model 211: 211 * 65536 = 13828096, plus codes 1, 6 and 7.
            m_tblRateType3.Add(13828097, m_tblRateType3[1245185]);     // WV-SPV631:カメラSR
            m_tblRateType3.Add(13828102, m_optOnOff);   // WV-SPV631:FR/30p
            m_tblRateType3.Add(13828103, m_optOnOff);   // WV-SPV631:FR/25p
            // The same three rows for model 212: 212 * 65536 = 13893632, plus codes 1, 6 and 7.
            m_tblRateType3.Add(13893633, m_tblRateType3[1245185]);     // WV-VSTK20:カメラSR
            m_tblRateType3.Add(13893638, m_optOnOff);   // WV-VSTK20:FR/30p
            m_tblRateType3.Add(13893639, m_optOnOff);   // WV-VSTK20:FR/25p

            // ************************************************
            //   レジスタ間引き情報テーブル
            // ************************************************
            int[] regXvIntLiveSr = new int[] {
                0x00,		// 000
                0x5c,		// 001
                0x38,		// 002
                0x39,		// 003
                0x3a,		// 004
                0x3b,		// 005
                0x01,		// 006
                0x11,		// 007
                0x15,		// 008
                0x16,		// 009
                0x03,		// 010
                0x02,		// 011
                0x12,		// 012
                0x17,		// 013
                0x13,		// 014
                0x04,		// 015
                0x05,		// 016
                0x18,		// 017
                0x06,		// 018
                0x09,		// 019
                0x0a,		// 020
                0x0b,		// 021
                0x0c,		// 022
                0x0d,		// 023
                0x0e,		// 024
                0x0f,		// 025
                0x10,		// 026
                0x19,		// 027
                0x07,		// 028
                0x14,		// 029
                0x08,		// 030
                0xa9,		// 031
                0xaa,		// 032
                0xab,		// 033
                0xac,		// 034
                0xad,		// 035
                0xae,		// 036
                0xb5,		// 037
                0xb6,		// 038
                0xb7,		// 039
                0xb8,		// 040
                0xb9,		// 041
                0xbc,		// 042
                0xbd,		// 043
                0xc2,		// 044
                0xc5,		// 045
                0xd0,		// 046
                0xd1,		// 047
                0xd2,		// 048
                0xd3,		// 049
                0xd4,		// 050
                0x88,		// 051
                0x9f,		// 052
                0x3f,		// 053
                0xa0,		// 054
                0x3e,		// 055
                0x4a,		// 056
                0x89,		// 057
                0x60,		// 058
                0x45,		// 059
                0x46,		// 060
                0x63,		// 061
                0x34,		// 062
                0x35,		// 063
                0x5d,		// 064
                0x57,		// 065
                0xa4,		// 066
                0xa5,		// 067
                0x6f,		// 068
                0x70,		// 069
                0x7e,		// 070
                0x8a,		// 071
                0x66,		// 072
                0x67,		// 073
                0xa6,		// 074
                0xa7,		// 075
                0x74,		// 076
                0x7f,		// 077
                0x8c,		// 078
                0x6a,		// 079
                0x6b,		// 080
                0x8f,		// 081
                0x6d,		// 082
                0x3c,		// 083
                0x6c,		// 084
                0xa1,		// 085
                0x30,		// 086
                0x31,		// 087
                0x4d,		// 088
                0x75,		// 089
                0x76,		// 090
                0x77,		// 091
                0x78,		// 092
                0x79,		// 093
                0x7a,		// 094
                0x7b,		// 095
                0x90,		// 096
                0x84,		// 097
                0x85,		// 098
                0x86,		// 099
                0x7d,		// 100
                0x55,		// 101
                0x54,		// 102
                0xa8,		// 103
                0x48,		// 104
                0x62,		// 105
                0x53,		// 106
                0x51,		// 107
                0x52,		// 108
                0x4c,		// 109
                0x4b,		// 110
                0x43,		// 111
                0x8d,		// 112
                0x44,		// 113
                0x49,		// 114
                0x8e,		// 115
                0x5e,		// 116
                0x4e,		// 117
                0x61,		// 118
                0xce,		// 119
                0xcf,		// 120
                0x1a,		// 121
                0x1b,		// 122
                0x1c,		// 123
                0x1d,		// 124
                0x37,		// 125
            };

            // The four arrays are positional tables: an index picks the int at that slot, and the
            // trailing comments number the slots. Their lengths differ (126, 18, 175 and 20
            // entries), so any index used with one must stay inside the array chosen. Inserting or
            // removing a value shifts every later slot.
            int[] regXvIntLiveSub = new int[] {
                0x00,		// 00
                0x5a,		// 01
                0x1e,		// 02
                0x25,		// 03
                0x26,		// 04
                0x1f,		// 05
                0x20,		// 06
                0x21,		// 07
                0x22,		// 08
                0x27,		// 09
                0x28,		// 10
                0x29,		// 11
                0x2a,		// 12
                0x2b,		// 13
                0x2c,		// 14
                0x2d,		// 15
                0x2e,		// 16
                0x5b,		// 17
            };

            // Starts like regXvIntLiveSr but soon diverges. For example, slot 009 here holds 0x03,
            // while slot 009 of regXvIntLiveSr holds 0x16, so a slot number from one array does
            // not carry over to the other.
            int[] regV56AlmLiveSr = new int[] {
                0x00,		// 000
                0x5c,		// 001
                0x38,		// 002
                0x39,		// 003
                0x3a,		// 004
                0x3b,		// 005
                0x01,		// 006
                0x11,		// 007
                0x15,		// 008
                0x03,		// 009
                0x02,		// 010
                0x12,		// 011
                0x17,		// 012
                0x13,		// 013
                0x04,		// 014
                0x05,		// 015
                0x18,		// 016
                0x06,		// 017
                0x09,		// 018
                0x0a,		// 019
                0x0b,		// 020
                0x0c,		// 021
                0x0d,		// 022
                0x0e,		// 023
                0x0f,		// 024
                0x10,		// 025
                0x19,		// 026
                0x07,		// 027
                0x14,		// 028
                0x08,		// 029
                0xa9,		// 030
                0xaa,		// 031
                0xab,		// 032
                0xac,		// 033
                0xad,		// 034
                0xae,		// 035
                0xaf,		// 036
                0xb0,		// 037
                0xb3,		// 038
                0xb4,		// 039
                0xb6,		// 040
                0xb7,		// 041
                0xb8,		// 042
                0xb9,		// 043
                0xbc,		// 044
                0xbd,		// 045
                0xbe,		// 046
                0xbf,		// 047
                0xc0,		// 048
                0xc1,		// 049
                0xc2,		// 050
                0xc5,		// 051
                0xc6,		// 052
                0xc7,		// 053
                0xd1,		// 054
                0xd2,		// 055
                0xd3,		// 056
                0xd4,		// 057
                0x3f,		// 058
                0x3e,		// 059
                0x4a,		// 060
                0x89,		// 061
                0x60,		// 062
                0x45,		// 063
                0x46,		// 064
                0x63,		// 065
                0x33,		// 066
                0x35,		// 067
                0x36,		// 068
                0x65,		// 069
                0x40,		// 070
                0x41,		// 071
                0x5d,		// 072
                0x5f,		// 073
                0x56,		// 074
                0x57,		// 075
                0x58,		// 076
                0x59,		// 077
                0xa4,		// 078
                0xa5,		// 079
                0x6f,		// 080
                0x70,		// 081
                0x91,		// 082
                0x92,		// 083
                0x7e,		// 084
                0x8a,		// 085
                0x93,		// 086
                0x94,		// 087
                0x95,		// 088
                0x96,		// 089
                0x66,		// 090
                0x67,		// 091
                0x71,		// 092
                0x72,		// 093
                0x8b,		// 094
                0x68,		// 095
                0x69,		// 096
                0xa6,		// 097
                0xa7,		// 098
                0x73,		// 099
                0x74,		// 100
                0x97,		// 101
                0x98,		// 102
                0x7f,		// 103
                0x8c,		// 104
                0x99,		// 105
                0x9a,		// 106
                0x6a,		// 107
                0x6b,		// 108
                0x8f,		// 109
                0x6d,		// 110
                0x3c,		// 111
                0x3d,		// 112
                0x2f,		// 113
                0x31,		// 114
                0x32,		// 115
                0x64,		// 116
                0x4f,		// 117
                0x4d,		// 118
                0x75,		// 119
                0x76,		// 120
                0x80,		// 121
                0x81,		// 122
                0x77,		// 123
                0x82,		// 124
                0x83,		// 125
                0x78,		// 126
                0x79,		// 127
                0x7a,		// 128
                0x7b,		// 129
                0x90,		// 130
                0x85,		// 131
                0xa2,		// 132
                0x9b,		// 133
                0x9c,		// 134
                0x7c,		// 135
                0xa3,		// 136
                0x9d,		// 137
                0x9e,		// 138
                0x86,		// 139
                0x7d,		// 140
                0x55,		// 141
                0x54,		// 142
                0xa8,		// 143
                0x6e,		// 144
                0x47,		// 145
                0x48,		// 146
                0x62,		// 147
                0x53,		// 148
                0x51,		// 149
                0x52,		// 150
                0x4c,		// 151
                0x4b,		// 152
                0x42,		// 153
                0x43,		// 154
                0x44,		// 155
                0x49,		// 156
                0x8e,		// 157
                0x5e,		// 158
                0x50,		// 159
                0x4e,		// 160
                0x61,		// 161
                0xc8,		// 162
                0xc9,		// 163
                0xca,		// 164
                0xcb,		// 165
                0xcc,		// 166
                0xcd,		// 167
                0xce,		// 168
                0xcf,		// 169
                0x1a,		// 170
                0x1b,		// 171
                0x1c,		// 172
                0x1d,		// 173
                0x37,		// 174
            };

            // Two entries longer than regXvIntLiveSub. 0x23 and 0x24 sit at slots 02 and 03, and
            // the remaining values follow in the same order, each two slots later than in that
            // array.
            int[] regV56AlmLiveSub = new int[] {
                0x00,		// 00
                0x5a,		// 01
                0x23,		// 02
                0x24,		// 03
                0x1e,		// 04
                0x25,		// 05
                0x26,		// 06
                0x1f,		// 07
                0x20,		// 08
                0x21,		// 09
                0x22,		// 10
                0x27,		// 11
                0x28,		// 12
                0x29,		// 13
                0x2a,		// 14
                0x2b,		// 15
                0x2c,		// 16
                0x2d,		// 17
                0x2e,		// 18
                0x5b,		// 19
            };

            // Assigning a new Hashtable replaces the field. Any entries base.CreateGetOptionTable
            // put in m_tblRegCameras are dropped, and only the four keys below remain.
            m_tblRegCameras = new Hashtable();
            // The keys follow the same high/low packing as the rate table. 0 and 1 have high word
            // 0, while 65536 and 65537 are 1 * 65536 + 0 and 1 * 65536 + 1. Low word 0 holds the
            // longer SR arrays and low word 1 the Sub arrays.
            m_tblRegCameras.Add(0, regXvIntLiveSr);
            m_tblRegCameras.Add(1, regXvIntLiveSub);
            m_tblRegCameras.Add(65536, regV56AlmLiveSr);
            m_tblRegCameras.Add(65537, regV56AlmLiveSub);

            // ************************************************
            // camera compression support
            // ************************************************
            int[] m_tblCamModels;

            // One array instance is registered under all five models, so a write through any key
            // changes what every model sees. Its codes 1, 6 and 7 are the low words of this
            // class's m_tblRateType3 keys and the values stored in m_tblCamCompress.
            m_tblCamModels = new int[3] { 1, 6, 7 };
            // Keyed by camera model (208 to 212), like m_tblCamAudio. Unlike m_tblRegCameras, this
            // table is not reassigned here, so these entries add to what the base put in it.
            m_tblRegCamComp.Add(208, m_tblCamModels);
            m_tblRegCamComp.Add(209, m_tblCamModels);
            m_tblRegCamComp.Add(210, m_tblCamModels);
            m_tblRegCamComp.Add(211, m_tblCamModels);
            m_tblRegCamComp.Add(212, m_tblCamModels);
        }

        /// <summary>
        /// カメラ設定情報を変換する base class で呼ばれる
        /// </summary>
        /// <remarks>
        /// プロトコル設定値とカメラモデル番号の対応付けテーブル
        /// </remarks>
        protected override void CreateConvCamModelComp()
        {
            // ************************************************
            // カメラモデルの設定
            // * フォーマット：プロトコル設定値，カメラモデル番号
            // * 戻  り  値：無し
            // * 引      数：無し
            // * 機      能：カメラモデル番号の設定
            // ************************************************
            base.CreateConvCamModelComp();

            // Maps each protocol setting value to a model-comp number. The values 627 to 641 run
            // in the same order as the keys, three per model (SR, FR/30p, FR/25p). Example:
            // setting 13697030 is 209 * 65536 + 6, which maps to 631.
            m_tblCamModelComp.Add(13631489, 627);    // WV-SPV511:SR    ND-NVR4200V5.7
            m_tblCamModelComp.Add(13631494, 628);    // WV-SPV511:FR/30p
            m_tblCamModelComp.Add(13631495, 629);    // WV-SPV511:FR/25p
            m_tblCamModelComp.Add(13697025, 630);    // WV-SPV531:SR
            m_tblCamModelComp.Add(13697030, 631);    // WV-SPV531:FR/30p
            m_tblCamModelComp.Add(13697031, 632);    // WV-SPV531:FR/25p
            m_tblCamModelComp.Add(13762561, 633);    // WV-SPV611:SR
            m_tblCamModelComp.Add(13762566, 634);    // WV-SPV611:FR/30p
            m_tblCamModelComp.Add(13762567, 635);    // WV-SPV611:FR/25p
            m_tblCamModelComp.Add(13828097, 636);    // WV-SPV631:SR
            m_tblCamModelComp.Add(13828102, 637);    // WV-SPV631:FR/30p
            m_tblCamModelComp.Add(13828103, 638);    // WV-SPV631:FR/25p
            m_tblCamModelComp.Add(13893633, 639);    // WV-VSTK20:SR
            m_tblCamModelComp.Add(13893638, 640);    // WV-VSTK20:FR/30p
            m_tblCamModelComp.Add(13893639, 641);    // WV-VSTK20:FR/25p
        }

        /// <summary>
        /// カメラIF No.を設定する base class で呼ばれる
        /// </summary>
        /// <remarks>
        /// カメラモデル番号とカメラIF No.の対応付けテーブル
        /// </remarks>
        protected override void CreateConvCamIfNo()
        {
            // ************************************************
            // IF No.
            // * フォーマット：(CAMERA_MODEL_COMP)，IF No.
            // * 戻  り  値：無し
            // * 引      数：無し
            // * 機      能：IF Noの設定
            // ************************************************
            base.CreateConvCamIfNo();

            // The IF No. depends only on the position within each trio: SR → 17, FR/30p → 35,
            // FR/25p → 36, for all five models. Tracing the example, 631 (model 209, code 6) → 35.
            m_tblCamIfNo.Add(627, 17);     // WV-SPV511:SR              17
            m_tblCamIfNo.Add(628, 35);     // WV-SPV511:FR/30p          35
            m_tblCamIfNo.Add(629, 36);     // WV-SPV511:FR/25p          36
            m_tblCamIfNo.Add(630, 17);     // WV-SPV531:SR              17
            m_tblCamIfNo.Add(631, 35);     // WV-SPV531:FR/30p          35
            m_tblCamIfNo.Add(632, 36);     // WV-SPV531:FR/25p          36
            m_tblCamIfNo.Add(633, 17);     // WV-SPV611:SR              17
            m_tblCamIfNo.Add(634, 35);     // WV-SPV611:FR/30P          35
            m_tblCamIfNo.Add(635, 36);     // WV-SPV611:FR/25P          36
            m_tblCamIfNo.Add(636, 17);     // WV-SPV631:SR              17
            m_tblCamIfNo.Add(637, 35);     // WV-SPV631:FR/30P          35
            m_tblCamIfNo.Add(638, 36);     // WV-SPV631:FR/25P          36
            m_tblCamIfNo.Add(639, 17);     // WV-VSTK20:SR              17
            m_tblCamIfNo.Add(640, 35);     // WV-VSTK20:FR/30P          35
            m_tblCamIfNo.Add(641, 36);     // WV-VSTK20:FR/25P          36
        }

        /// <summary>
        /// カメラメーカーを設定する base class で呼ばれる
        /// </summary>
        protected override void CreateConvCamMaker()
        {
            // ************************************************
            // CAMERA_MAKER
            // * フォーマット：(CAMERA_MODEL_COMP)，CAMERA_MAKER
            // * 戻  り  値：無し
            // * 引      数：無し
            // * 機      能：メーカーの設定, ND-NVRのみ
            // ************************************************
            base.CreateConvCamMaker();

            // All 15 new model-comp numbers map to maker 0, so a lookup here never tells these
            // models apart.
            m_tblCamMaker.Add(627, 0);     // WV-SPV511:SR
            m_tblCamMaker.Add(628, 0);     // WV-SPV511:FR/30p
            m_tblCamMaker.Add(629, 0);     // WV-SPV511:FR/25p
            m_tblCamMaker.Add(630, 0);     // WV-SPV531:SR
            m_tblCamMaker.Add(631, 0);     // WV-SPV531:FR/30p
            m_tblCamMaker.Add(632, 0);     // WV-SPV531:FR/25p
            m_tblCamMaker.Add(633, 0);     // WV-SPV611:SR
            m_tblCamMaker.Add(634, 0);     // WV-SPV611:FR/30p
            m_tblCamMaker.Add(635, 0);     // WV-SPV611:FR/25p
            m_tblCamMaker.Add(636, 0);     // WV-SPV631:SR
            m_tblCamMaker.Add(637, 0);     // WV-SPV631:FR/30p
            m_tblCamMaker.Add(638, 0);     // WV-SPV631:FR/25p
            m_tblCamMaker.Add(639, 0);     // WV-VSTK20:SR
            m_tblCamMaker.Add(640, 0);     // WV-VSTK20:FR/30p
            m_tblCamMaker.Add(641, 0);     // WV-VSTK20:FR/25p

        }

        /// <summary>
        /// カメラ機種を設定する base class で呼ばれる
        /// </summary>
        /// <remarks>
        /// カメラモデル番号とカメラ機種の対応付けテーブル
        /// </remarks>
        protected override void CreateConvCamModel()
        {
            // ************************************************
            // CAMERA_MODEL
            // * フォーマット：(CAMERA_MODEL_COMP)，CAMERA_MODEL
            // * 戻  り  値：無し
            // * 引      数：無し
            // * 機      能：カメラモデルの設定, ND-NVRのみ
            // ************************************************
            base.CreateConvCamModel();

            // Returns the camera model for a model-comp number, equal to the high word of the
            // matching protocol setting value: 627–629 → 208, 630–632 → 209, 633–635 → 210,
            // 636–638 → 211, 639–641 → 212. These model numbers are the keys used in m_tblCamAudio
            // and m_tblRegCamComp.
            m_tblCamModel.Add(627,  208);    // WV-SPV511:SR
            m_tblCamModel.Add(628,  208);    // WV-SPV511:FR/30p
            m_tblCamModel.Add(629,  208);    // WV-SPV511:FR/25p
            m_tblCamModel.Add(630,  209);    // WV-SPV531:SR
            m_tblCamModel.Add(631,  209);    // WV-SPV531:FR/30p
            m_tblCamModel.Add(632,  209);    // WV-SPV531:FR/25p
            m_tblCamModel.Add(633,  210);    // WV-SPV611:SR
            m_tblCamModel.Add(634,  210);    // WV-SPV611:FR/30p
            m_tblCamModel.Add(635,  210);    // WV-SPV611:FR/25p
            m_tblCamModel.Add(636,  211);    // WV-SPV631:SR
            m_tblCamModel.Add(637,  211);    // WV-SPV631:FR/30p
            m_tblCamModel.Add(638,  211);    // WV-SPV631:FR/25p
            m_tblCamModel.Add(639,  212);    // WV-VSTK20:SR
            m_tblCamModel.Add(640,  212);    // WV-VSTK20:FR/30p
            m_tblCamModel.Add(641,  212);    // WV-VSTK20:FR/25p
        }

        /// <summary>
        /// カメラ圧縮を設定する base class で呼ばれる
        /// </summary>
        protected override void CreateConvCamCompress()
        {
            // The base entries are added first, and the 15 rows below extend them.
            base.CreateConvCamCompress();

            // Returns the compression code, equal to the low word of the protocol setting value:
            // 1, 6 and 7 in each trio. For example, 631 → 6, and 13697030 - 13697024 = 6.
            m_tblCamCompress.Add(627, 1);     // WV-SPV511:SR
            m_tblCamCompress.Add(628, 6);     // WV-SPV511:FR/30p
            m_tblCamCompress.Add(629, 7);     // WV-SPV511:FR/25p
            m_tblCamCompress.Add(630, 1);     // WV-SPV531:SR
            m_tblCamCompress.Add(631, 6);     // WV-SPV531:FR/30p
            m_tblCamCompress.Add(632, 7);     // WV-SPV531:FR/25p
            m_tblCamCompress.Add(633, 1);     // WV-SPV611:SR
            m_tblCamCompress.Add(634, 6);     // WV-SPV611:FR/30p
            m_tblCamCompress.Add(635, 7);     // WV-SPV611:FR/25p
            m_tblCamCompress.Add(636, 1);     // WV-SPV631:SR
            m_tblCamCompress.Add(637, 6);     // WV-SPV631:FR/30p
            m_tblCamCompress.Add(638, 7);     // WV-SPV631:FR/25p
            m_tblCamCompress.Add(639, 1);     // WV-VSTK20:SR
            m_tblCamCompress.Add(640, 6);     // WV-VSTK20:FR/30p
            m_tblCamCompress.Add(641, 7);     // WV-VSTK20:FR/25p
        }

        /// <summary>
        /// カメラ網ポート番号を設定する base class で呼ばれる
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
            // Only delegates to the base, so no port entries are added for the five models handled
            // in this class.
            base.CreateSettableCamNetPort();
        }

        /// <summary>
        /// カメラIF No. のオプションを取得する
        /// </summary>
        /// <returns>0: Normal, その他: Error</returns>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            int iRetError;
            List<Int32> lstOptions = new List<Int32>();
            int iIndex;
            int iNumbers;

            // ************************************************
            // オプションリストの作成
            // ************************************************
            iRetError = base.GetOptCamIfNo(ref propOptions);
            // A nonzero base result is returned unchanged. propOptions then keeps whatever the
            // base left in it, and nothing is appended.
            if (0 != iRetError)
            {
                return iRetError;
            }

            // The list is rebuilt from the base's array so the base's options keep their order at
            // the front, ahead of the new values.
            lstOptions = new List<Int32>();
            iNumbers = propOptions.Length;
            for (iIndex = 0; iIndex < iNumbers; iIndex++)
            {
                lstOptions.Add(propOptions[iIndex]);
            }

            // Appends one value per model-comp number from 627 to 641 in that order, so 17, 35 and
            // 36 repeat five times. With n base options, the result holds n + 15 entries. When
            // both base arrays have the same length n, entry n + k here lines up with entry n + k
            // of GetOptCamNetModelCompress, which is 627 + k, and this agrees with m_tblCamIfNo.
            lstOptions.Add(17);     // WV-SPV511:SR
            lstOptions.Add(35);     // WV-SPV511:FR/30p
            lstOptions.Add(36);     // WV-SPV511:FR/25p
            lstOptions.Add(17);     // WV-SPV531:SR
            lstOptions.Add(35);     // WV-SPV531:FR/30p
            lstOptions.Add(36);     // WV-SPV531:FR/25p
            lstOptions.Add(17);     // WV-SPV611:SR
            lstOptions.Add(35);     // WV-SPV611:FR/30P
            lstOptions.Add(36);     // WV-SPV611:FR/25P
            lstOptions.Add(17);     // WV-SPV631:SR
            lstOptions.Add(35);     // WV-SPV631:FR/30P
            lstOptions.Add(36);     // WV-SPV631:FR/25P
            lstOptions.Add(17);     // WV-VSTK20:SR
            lstOptions.Add(35);     // WV-VSTK20:FR/30P
            lstOptions.Add(36);     // WV-VSTK20:FR/25P

            // Replaces the caller's array with a new, longer array. Because the parameter is
            // passed by ref, the caller's variable sees the appended options.
            propOptions = lstOptions.ToArray();

            return 0;
        }

        /// <summary>
        /// カメラモデル番号のオプションを取得する
        /// 0: Normal, その他: Error
        /// </summary>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            int iRetError;
            List<Int32> lstOptions = new List<Int32>();
            int iIndex;
            int iNumbers;

            // ************************************************
            // オプションリストの作成
            // ************************************************
            iRetError = base.GetOptCamNetModelCompress(ref propOptions);
            // Same early return as GetOptCamIfNo: a nonzero base result passes straight through,
            // and propOptions is left as the base set it.
            if (0 != iRetError)
            {
                return iRetError;
            }

            // The base's options are copied first so they keep their positions at the start of the
            // result.
            lstOptions = new List<Int32>();
            iNumbers = propOptions.Length;
            for (iIndex = 0; iIndex < iNumbers; iIndex++)
            {
                lstOptions.Add(propOptions[iIndex]);
            }

            // Appends 627 to 641 in ascending order, one per entry added in
            // CreateConvCamModelComp. These are the keys of m_tblCamIfNo, m_tblCamMaker,
            // m_tblCamModel and m_tblCamCompress, so each appended option resolves in all four
            // tables.
            lstOptions.Add(627);    // WV-SPV511:SR
            lstOptions.Add(628);    // WV-SPV511:FR/30p
            lstOptions.Add(629);    // WV-SPV511:FR/25p
            lstOptions.Add(630);    // WV-SPV531:SR
            lstOptions.Add(631);    // WV-SPV531:FR/30p
            lstOptions.Add(632);    // WV-SPV531:FR/25p
            lstOptions.Add(633);    // WV-SPV611:SR
            lstOptions.Add(634);    // WV-SPV611:FR/30p
            lstOptions.Add(635);    // WV-SPV611:FR/25p
            lstOptions.Add(636);    // WV-SPV631:SR
            lstOptions.Add(637);    // WV-SPV631:FR/30p
            lstOptions.Add(638);    // WV-SPV631:FR/25p
            lstOptions.Add(639);    // WV-VSTK20:SR
            lstOptions.Add(640);    // WV-VSTK20:FR/30p
            lstOptions.Add(641);    // WV-VSTK20:FR/25p

            // Because the parameter is passed by ref, the caller's array is replaced by one that
            // is 15 entries longer than the base's.
            propOptions = lstOptions.ToArray();

            return 0;
        }

        #region "フォーマット ディスク初期化 モード"
        /// <summary>
        /// 録画設定- ディスク初期化 モード
        /// </summary>
        public enum MntDiskFormatMode
        {
            /// <summary>手動復旧</summary>
            Manual = 0,

            /// <summary>自動復旧</summary>
            Auto = 1,
        };
        #endregion "フォーマット ディスク初期化 モード"
    }

}
