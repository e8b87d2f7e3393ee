/*
 * Extends the property tables of RecPropertiesNd4V45x with 23 more camera model ids, 136 to 158,
 * each offered with three compression settings (1, 6 and 7), which gives 69 new camera codes
 * numbered 410 to 478. Every override first runs the base version and then adds its own entries,
 * so the base tables must already exist and must not already hold any key added here. The tables
 * link to each other: a combined key of model × 65536 + compression (8912897 is 136 × 65536 + 1)
 * maps to a code in m_tblCamModelComp. That code then maps to its model, compression, interface
 * number and maker in the other tables. The two option getters append the same 69 codes, and their
 * interface numbers, in one matching order after the lists the base builds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    // ND4Vシリーズ/Ver.5.00.xx用のプロパティ定義
    public class RecPropertiesNd4V50x : RecPropertiesNd4V45x
    {
        /// <summary>
        /// Adds no state of its own; every table used below is a field inherited from the base
        /// class.
        /// </summary>
        public RecPropertiesNd4V50x()
            : base()
        {
        }

        /// <summary>
        /// Builds on the base option tables in four steps. It adds the new model ids to the
        /// camera-audio table and the combined keys to the Type3 rate table. It then replaces the
        /// registered-camera table outright and records compressions 1, 6 and 7 as allowed for each
        /// new model id in m_tblRegCamComp.
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // Must run before the additions below, because the Type3 rate entries read the value
            // the base stored under key 1245185. Any key the base had already added would also
            // collide with the Add calls here.
            base.CreateGetOptionTable();

            // カメラ単体音声
            m_tblCamAudio.Add(136, this.m_optOnOff);
            m_tblCamAudio.Add(137, this.m_optOnOff);
            m_tblCamAudio.Add(138, this.m_optOnOff);
            m_tblCamAudio.Add(140, this.m_optOnOff);
            m_tblCamAudio.Add(143, this.m_optOnOff);
            m_tblCamAudio.Add(144, this.m_optOnOff);
            m_tblCamAudio.Add(141, this.m_optOnOff);
            m_tblCamAudio.Add(142, this.m_optOnOff);
            m_tblCamAudio.Add(145, this.m_optOnOff);
            m_tblCamAudio.Add(146, this.m_optOnOff);
            m_tblCamAudio.Add(147, this.m_optOnOff);
            m_tblCamAudio.Add(148, this.m_optOnOff);
            m_tblCamAudio.Add(149, this.m_optOnOff);
            m_tblCamAudio.Add(150, this.m_optOnOff);
            m_tblCamAudio.Add(139, this.m_optOnOff);
            m_tblCamAudio.Add(151, this.m_optOnOff);
            m_tblCamAudio.Add(152, this.m_optOnOff);
            m_tblCamAudio.Add(153, this.m_optOnOff);
            m_tblCamAudio.Add(154, this.m_optOnOff);
            m_tblCamAudio.Add(155, this.m_optOnOff);
            m_tblCamAudio.Add(156, this.m_optOnOff);
            m_tblCamAudio.Add(157, this.m_optOnOff);
            m_tblCamAudio.Add(158, this.m_optOnOff);

            // 目標転送レート(Type3)
            m_tblRateType3.Add(8912897, m_tblRateType3[1245185]);
            m_tblRateType3.Add(8912902, this.m_optOnOff);
            m_tblRateType3.Add(8912903, this.m_optOnOff);
            m_tblRateType3.Add(8978433, m_tblRateType3[1245185]);
            m_tblRateType3.Add(8978438, this.m_optOnOff);
            m_tblRateType3.Add(8978439, this.m_optOnOff);
            m_tblRateType3.Add(9043969, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9043974, this.m_optOnOff);
            m_tblRateType3.Add(9043975, this.m_optOnOff);
            m_tblRateType3.Add(9109505, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9109510, this.m_optOnOff);
            m_tblRateType3.Add(9109511, this.m_optOnOff);
            m_tblRateType3.Add(9175041, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9175046, this.m_optOnOff);
            m_tblRateType3.Add(9175047, this.m_optOnOff);
            m_tblRateType3.Add(9240577, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9240582, this.m_optOnOff);
            m_tblRateType3.Add(9240583, this.m_optOnOff);
            m_tblRateType3.Add(9306113, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9306118, this.m_optOnOff);
            m_tblRateType3.Add(9306119, this.m_optOnOff);
            m_tblRateType3.Add(9371649, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9371654, this.m_optOnOff);
            m_tblRateType3.Add(9371655, this.m_optOnOff);
            m_tblRateType3.Add(9437185, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9437190, this.m_optOnOff);
            m_tblRateType3.Add(9437191, this.m_optOnOff);
            m_tblRateType3.Add(9502721, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9502726, this.m_optOnOff);
            m_tblRateType3.Add(9502727, this.m_optOnOff);
            m_tblRateType3.Add(9568257, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9568262, this.m_optOnOff);
            m_tblRateType3.Add(9568263, this.m_optOnOff);
            m_tblRateType3.Add(9633793, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9633798, this.m_optOnOff);
            m_tblRateType3.Add(9633799, this.m_optOnOff);
            m_tblRateType3.Add(9699329, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9699334, this.m_optOnOff);
            m_tblRateType3.Add(9699335, this.m_optOnOff);
            m_tblRateType3.Add(9764865, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9764870, this.m_optOnOff);
            m_tblRateType3.Add(9764871, this.m_optOnOff);
            m_tblRateType3.Add(9830401, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9830406, this.m_optOnOff);
            m_tblRateType3.Add(9830407, this.m_optOnOff);
            m_tblRateType3.Add(9895937, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9895942, this.m_optOnOff);
            m_tblRateType3.Add(9895943, this.m_optOnOff);
            m_tblRateType3.Add(9961473, m_tblRateType3[1245185]);
            m_tblRateType3.Add(9961478, this.m_optOnOff);
            m_tblRateType3.Add(9961479, this.m_optOnOff);
            m_tblRateType3.Add(10027009, m_tblRateType3[1245185]);
            m_tblRateType3.Add(10027014, this.m_optOnOff);
            m_tblRateType3.Add(10027015, this.m_optOnOff);
            m_tblRateType3.Add(10092545, m_tblRateType3[1245185]);
            m_tblRateType3.Add(10092550, this.m_optOnOff);
            m_tblRateType3.Add(10092551, this.m_optOnOff);
            m_tblRateType3.Add(10158081, m_tblRateType3[1245185]);
            m_tblRateType3.Add(10158086, this.m_optOnOff);
            m_tblRateType3.Add(10158087, this.m_optOnOff);
            m_tblRateType3.Add(10223617, m_tblRateType3[1245185]);
            m_tblRateType3.Add(10223622, this.m_optOnOff);
            m_tblRateType3.Add(10223623, this.m_optOnOff);
            m_tblRateType3.Add(10289153, m_tblRateType3[1245185]);
            m_tblRateType3.Add(10289158, this.m_optOnOff);
            m_tblRateType3.Add(10289159, this.m_optOnOff);
            m_tblRateType3.Add(10354689, m_tblRateType3[1245185]);
            m_tblRateType3.Add(10354694, this.m_optOnOff);
            m_tblRateType3.Add(10354695, this.m_optOnOff);

            // カメラ登録
            int[] tmpTable1 = new int[]
            {
                0, 92, 56, 57, 58, 59, 1, 17, 21, 22,
                3, 2, 18, 23, 19, 4, 5, 24, 6, 9,
                10, 11, 12, 13, 14, 15, 16, 25, 7, 20,
                8, 136, 63, 62, 74, 137, 96, 69, 70, 99,
                52, 53, 93, 87, 111, 112, 126, 138, 102, 103,
                116, 127, 140, 106, 107, 143, 109, 60, 108, 48,
                49, 77, 117, 118, 119, 120, 121, 122, 123, 144,
                132, 133, 134, 125, 85, 84, 72, 98, 83, 81,
                82, 76, 75, 67, 141, 68, 73, 142, 94, 78,
                97, 26, 27, 28, 29, 55
            };

            // tmpTable2 holds 18 ids, starting with 0 and ending with 91; none of the new model
            // ids appears in it.
            int[] tmpTable2 = new int[]
            {
                0, 90, 30, 37, 38, 31, 32, 33, 34, 39,
                40, 41, 42, 43, 44, 45, 46, 91
            };

            // tmpTable3 holds 132 ids and lists every new model id except 136 and 141. Like the
            // other lists it starts with 0 and keeps its own order rather than numeric order.
            int[] tmpTable3 = new int[]
            {
                0, 92, 56, 57, 58, 59, 1, 17, 21, 3,
                2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
                11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
                63, 62, 74, 137, 96, 69, 70, 99, 51, 53,
                54, 101, 64, 65, 93, 95, 86, 87, 88, 89,
                111, 112, 145, 146, 126, 138, 147, 148, 149, 150,
                102, 103, 113, 114, 139, 104, 105, 115, 116, 151,
                152, 127, 140, 153, 154, 106, 107, 143, 109, 60,
                61, 47, 49, 50, 100, 79, 77, 117, 118, 128,
                129, 119, 130, 131, 120, 121, 122, 123, 144, 133,
                155, 156, 124, 157, 158, 134, 125, 85, 84, 110,
                71, 72, 98, 83, 81, 82, 76, 75, 66, 67,
                68, 73, 142, 94, 80, 78, 97, 26, 27, 28,
                29, 55
            };

            // tmpTable4 is tmpTable2 with 35 and 36 inserted after 90, 20 ids in all, and it also
            // has no new model ids.
            int[] tmpTable4 = new int[]
            {
                0, 90, 35, 36, 30, 37, 38, 31, 32, 33,
                34, 39, 40, 41, 42, 43, 44, 45, 46, 91
            };

            // Creates a new Hashtable instead of adding to the one the base may have built, so
            // earlier entries in m_tblRegCameras are dropped and only the four keys 0, 1, 65536
            // and 65537 remain. The arrays are stored by reference, and Hashtable.Add throws on a
            // repeated key.
            m_tblRegCameras = new Hashtable();
            m_tblRegCameras.Add(0, tmpTable1);
            m_tblRegCameras.Add(1, tmpTable2);
            m_tblRegCameras.Add(65536, tmpTable3);
            m_tblRegCameras.Add(65537, tmpTable4);

            // One array {1, 6, 7} is shared by all 23 entries below, so changing an element
            // through any entry changes it for every new model. The three values are the
            // compression settings that m_tblCamCompress gives the new codes.
            int[] tmpRegModel = new int[3];
            tmpRegModel[0] = 1;
            tmpRegModel[1] = 6;
            tmpRegModel[2] = 7;

            // Registers each new model id from 136 to 158 with that shared set of allowed
            // compressions, in numeric order.
            m_tblRegCamComp.Add(136, tmpRegModel);
            m_tblRegCamComp.Add(137, tmpRegModel);
            m_tblRegCamComp.Add(138, tmpRegModel);
            m_tblRegCamComp.Add(139, tmpRegModel);
            m_tblRegCamComp.Add(140, tmpRegModel);
            m_tblRegCamComp.Add(141, tmpRegModel);
            m_tblRegCamComp.Add(142, tmpRegModel);
            m_tblRegCamComp.Add(143, tmpRegModel);
            m_tblRegCamComp.Add(144, tmpRegModel);
            m_tblRegCamComp.Add(145, tmpRegModel);
            m_tblRegCamComp.Add(146, tmpRegModel);
            m_tblRegCamComp.Add(147, tmpRegModel);
            m_tblRegCamComp.Add(148, tmpRegModel);
            m_tblRegCamComp.Add(149, tmpRegModel);
            m_tblRegCamComp.Add(150, tmpRegModel);
            m_tblRegCamComp.Add(151, tmpRegModel);
            m_tblRegCamComp.Add(152, tmpRegModel);
            m_tblRegCamComp.Add(153, tmpRegModel);
            m_tblRegCamComp.Add(154, tmpRegModel);
            m_tblRegCamComp.Add(155, tmpRegModel);
            m_tblRegCamComp.Add(156, tmpRegModel);
            m_tblRegCamComp.Add(157, tmpRegModel);
            m_tblRegCamComp.Add(158, tmpRegModel);
        }

        /// <summary>
        /// Maps each combined key, model × 65536 + compression, to a camera code: 69 entries, three
        /// per model. For example, 8912897 (model 136, compression 1) gives 410 and 8912903 (model
        /// 136, compression 7) gives 412. Codes are not assigned in model order; model 139 (key
        /// 9109505) gets 437 to 439.
        /// </summary>
        protected override void CreateConvCamModelComp()
        {
            // Base entries come first; none of the combined keys below may already be in the
            // table.
            base.CreateConvCamModelComp();

            m_tblCamModelComp.Add(8912897, 410);
            m_tblCamModelComp.Add(8912902, 411);
            m_tblCamModelComp.Add(8912903, 412);
            m_tblCamModelComp.Add(8978433, 413);
            m_tblCamModelComp.Add(8978438, 414);
            m_tblCamModelComp.Add(8978439, 415);
            m_tblCamModelComp.Add(9043969, 422);
            m_tblCamModelComp.Add(9043974, 423);
            m_tblCamModelComp.Add(9043975, 424);
            m_tblCamModelComp.Add(9109505, 437);
            m_tblCamModelComp.Add(9109510, 438);
            m_tblCamModelComp.Add(9109511, 439);
            m_tblCamModelComp.Add(9175041, 446);
            m_tblCamModelComp.Add(9175046, 447);
            m_tblCamModelComp.Add(9175047, 448);
            m_tblCamModelComp.Add(9240577, 473);
            m_tblCamModelComp.Add(9240582, 474);
            m_tblCamModelComp.Add(9240583, 475);
            m_tblCamModelComp.Add(9306113, 476);
            m_tblCamModelComp.Add(9306118, 477);
            m_tblCamModelComp.Add(9306119, 478);
            m_tblCamModelComp.Add(9371649, 455);
            m_tblCamModelComp.Add(9371654, 456);
            m_tblCamModelComp.Add(9371655, 457);
            m_tblCamModelComp.Add(9437185, 458);
            m_tblCamModelComp.Add(9437190, 459);
            m_tblCamModelComp.Add(9437191, 460);
            // Models 145 and 146 take codes 416 to 421 and models 147 to 150 take 425 to 436.
            // Between them sit model 138's codes 422 to 424.
            m_tblCamModelComp.Add(9502721, 416);
            m_tblCamModelComp.Add(9502726, 417);
            m_tblCamModelComp.Add(9502727, 418);
            m_tblCamModelComp.Add(9568257, 419);
            m_tblCamModelComp.Add(9568262, 420);
            m_tblCamModelComp.Add(9568263, 421);
            m_tblCamModelComp.Add(9633793, 425);
            m_tblCamModelComp.Add(9633798, 426);
            m_tblCamModelComp.Add(9633799, 427);
            m_tblCamModelComp.Add(9699329, 428);
            m_tblCamModelComp.Add(9699334, 429);
            m_tblCamModelComp.Add(9699335, 430);
            m_tblCamModelComp.Add(9764865, 431);
            m_tblCamModelComp.Add(9764870, 432);
            m_tblCamModelComp.Add(9764871, 433);
            m_tblCamModelComp.Add(9830401, 434);
            m_tblCamModelComp.Add(9830406, 435);
            m_tblCamModelComp.Add(9830407, 436);
            // Models 151 to 158 take 440 to 445, 449 to 454 and 461 to 472. The gaps hold 446 to
            // 448 for model 140, 455 to 460 for models 143 and 144, and 473 to 478 for models 141
            // and 142.
            m_tblCamModelComp.Add(9895937, 440);
            m_tblCamModelComp.Add(9895942, 441);
            m_tblCamModelComp.Add(9895943, 442);
            m_tblCamModelComp.Add(9961473, 443);
            m_tblCamModelComp.Add(9961478, 444);
            m_tblCamModelComp.Add(9961479, 445);
            m_tblCamModelComp.Add(10027009, 449);
            m_tblCamModelComp.Add(10027014, 450);
            m_tblCamModelComp.Add(10027015, 451);
            m_tblCamModelComp.Add(10092545, 452);
            m_tblCamModelComp.Add(10092550, 453);
            m_tblCamModelComp.Add(10092551, 454);
            m_tblCamModelComp.Add(10158081, 461);
            m_tblCamModelComp.Add(10158086, 462);
            m_tblCamModelComp.Add(10158087, 463);
            m_tblCamModelComp.Add(10223617, 464);
            m_tblCamModelComp.Add(10223622, 465);
            m_tblCamModelComp.Add(10223623, 466);
            m_tblCamModelComp.Add(10289153, 467);
            m_tblCamModelComp.Add(10289158, 468);
            m_tblCamModelComp.Add(10289159, 469);
            m_tblCamModelComp.Add(10354689, 470);
            m_tblCamModelComp.Add(10354694, 471);
            m_tblCamModelComp.Add(10354695, 472);
        }

        /// <summary>
        /// Sets each new code's interface number by its compression alone: compression 1 maps to
        /// 17, 6 to 35 and 7 to 36. For example, 410, 411 and 412 map to 17, 35 and 36. A code
        /// added to m_tblCamCompress needs a matching entry here so both tables cover the same
        /// codes.
        /// </summary>
        protected override void CreateConvCamIfNo()
        {
            base.CreateConvCamIfNo();

            m_tblCamIfNo.Add(410, 17);
            m_tblCamIfNo.Add(411, 35);
            m_tblCamIfNo.Add(412, 36);
            m_tblCamIfNo.Add(413, 17);
            m_tblCamIfNo.Add(414, 35);
            m_tblCamIfNo.Add(415, 36);
            m_tblCamIfNo.Add(422, 17);
            m_tblCamIfNo.Add(423, 35);
            m_tblCamIfNo.Add(424, 36);
            m_tblCamIfNo.Add(446, 17);
            m_tblCamIfNo.Add(447, 35);
            m_tblCamIfNo.Add(448, 36);
            m_tblCamIfNo.Add(455, 17);
            m_tblCamIfNo.Add(456, 35);
            m_tblCamIfNo.Add(457, 36);
            m_tblCamIfNo.Add(458, 17);
            m_tblCamIfNo.Add(459, 35);
            m_tblCamIfNo.Add(460, 36);
            m_tblCamIfNo.Add(473, 17);
            m_tblCamIfNo.Add(474, 35);
            m_tblCamIfNo.Add(475, 36);
            m_tblCamIfNo.Add(476, 17);
            m_tblCamIfNo.Add(477, 35);
            m_tblCamIfNo.Add(478, 36);
            m_tblCamIfNo.Add(416, 17);
            m_tblCamIfNo.Add(417, 35);
            m_tblCamIfNo.Add(418, 36);
            m_tblCamIfNo.Add(419, 17);
            m_tblCamIfNo.Add(420, 35);
            m_tblCamIfNo.Add(421, 36);
            m_tblCamIfNo.Add(425, 17);
            m_tblCamIfNo.Add(426, 35);
            m_tblCamIfNo.Add(427, 36);
            m_tblCamIfNo.Add(428, 17);
            m_tblCamIfNo.Add(429, 35);
            m_tblCamIfNo.Add(430, 36);
            m_tblCamIfNo.Add(431, 17);
            m_tblCamIfNo.Add(432, 35);
            m_tblCamIfNo.Add(433, 36);
            m_tblCamIfNo.Add(434, 17);
            m_tblCamIfNo.Add(435, 35);
            m_tblCamIfNo.Add(436, 36);
            m_tblCamIfNo.Add(437, 17);
            m_tblCamIfNo.Add(438, 35);
            m_tblCamIfNo.Add(439, 36);
            m_tblCamIfNo.Add(440, 17);
            m_tblCamIfNo.Add(441, 35);
            m_tblCamIfNo.Add(442, 36);
            m_tblCamIfNo.Add(443, 17);
            m_tblCamIfNo.Add(444, 35);
            m_tblCamIfNo.Add(445, 36);
            m_tblCamIfNo.Add(449, 17);
            m_tblCamIfNo.Add(450, 35);
            m_tblCamIfNo.Add(451, 36);
            m_tblCamIfNo.Add(452, 17);
            m_tblCamIfNo.Add(453, 35);
            m_tblCamIfNo.Add(454, 36);
            m_tblCamIfNo.Add(461, 17);
            m_tblCamIfNo.Add(462, 35);
            m_tblCamIfNo.Add(463, 36);
            m_tblCamIfNo.Add(464, 17);
            m_tblCamIfNo.Add(465, 35);
            m_tblCamIfNo.Add(466, 36);
            m_tblCamIfNo.Add(467, 17);
            m_tblCamIfNo.Add(468, 35);
            m_tblCamIfNo.Add(469, 36);
            m_tblCamIfNo.Add(470, 17);
            m_tblCamIfNo.Add(471, 35);
            m_tblCamIfNo.Add(472, 36);
        }

        /// <summary>
        /// Every one of the 69 new codes maps to maker value 0, with no exception by model or
        /// compression.
        /// </summary>
        protected override void CreateConvCamMaker()
        {
            base.CreateConvCamMaker();

            m_tblCamMaker.Add(410, 0);
            m_tblCamMaker.Add(411, 0);
            m_tblCamMaker.Add(412, 0);
            m_tblCamMaker.Add(413, 0);
            m_tblCamMaker.Add(414, 0);
            m_tblCamMaker.Add(415, 0);
            m_tblCamMaker.Add(422, 0);
            m_tblCamMaker.Add(423, 0);
            m_tblCamMaker.Add(424, 0);
            m_tblCamMaker.Add(446, 0);
            m_tblCamMaker.Add(447, 0);
            m_tblCamMaker.Add(448, 0);
            m_tblCamMaker.Add(455, 0);
            m_tblCamMaker.Add(456, 0);
            m_tblCamMaker.Add(457, 0);
            m_tblCamMaker.Add(458, 0);
            m_tblCamMaker.Add(459, 0);
            m_tblCamMaker.Add(460, 0);
            m_tblCamMaker.Add(473, 0);
            m_tblCamMaker.Add(474, 0);
            m_tblCamMaker.Add(475, 0);
            m_tblCamMaker.Add(476, 0);
            m_tblCamMaker.Add(477, 0);
            m_tblCamMaker.Add(478, 0);
            m_tblCamMaker.Add(416, 0);
            m_tblCamMaker.Add(417, 0);
            m_tblCamMaker.Add(418, 0);
            m_tblCamMaker.Add(419, 0);
            m_tblCamMaker.Add(420, 0);
            m_tblCamMaker.Add(421, 0);
            m_tblCamMaker.Add(425, 0);
            m_tblCamMaker.Add(426, 0);
            m_tblCamMaker.Add(427, 0);
            m_tblCamMaker.Add(428, 0);
            m_tblCamMaker.Add(429, 0);
            m_tblCamMaker.Add(430, 0);
            m_tblCamMaker.Add(431, 0);
            m_tblCamMaker.Add(432, 0);
            m_tblCamMaker.Add(433, 0);
            m_tblCamMaker.Add(434, 0);
            m_tblCamMaker.Add(435, 0);
            m_tblCamMaker.Add(436, 0);
            m_tblCamMaker.Add(437, 0);
            m_tblCamMaker.Add(438, 0);
            m_tblCamMaker.Add(439, 0);
            m_tblCamMaker.Add(440, 0);
            m_tblCamMaker.Add(441, 0);
            m_tblCamMaker.Add(442, 0);
            m_tblCamMaker.Add(443, 0);
            m_tblCamMaker.Add(444, 0);
            m_tblCamMaker.Add(445, 0);
            m_tblCamMaker.Add(449, 0);
            m_tblCamMaker.Add(450, 0);
            m_tblCamMaker.Add(451, 0);
            m_tblCamMaker.Add(452, 0);
            m_tblCamMaker.Add(453, 0);
            m_tblCamMaker.Add(454, 0);
            m_tblCamMaker.Add(461, 0);
            m_tblCamMaker.Add(462, 0);
            m_tblCamMaker.Add(463, 0);
            m_tblCamMaker.Add(464, 0);
            m_tblCamMaker.Add(465, 0);
            m_tblCamMaker.Add(466, 0);
            m_tblCamMaker.Add(467, 0);
            m_tblCamMaker.Add(468, 0);
            m_tblCamMaker.Add(469, 0);
            m_tblCamMaker.Add(470, 0);
            m_tblCamMaker.Add(471, 0);
            m_tblCamMaker.Add(472, 0);
        }

        /// <summary>
        /// Maps each code back to its model id, three codes per model, which matches the model part
        /// of the key that led to it. For example, 473 to 475 give 141 because 9240577 = 141 ×
        /// 65536 + 1 maps to 473 in m_tblCamModelComp.
        /// </summary>
        protected override void CreateConvCamModel()
        {
            base.CreateConvCamModel();

            m_tblCamModel.Add(410, 136);
            m_tblCamModel.Add(411, 136);
            m_tblCamModel.Add(412, 136);
            m_tblCamModel.Add(413, 137);
            m_tblCamModel.Add(414, 137);
            m_tblCamModel.Add(415, 137);
            m_tblCamModel.Add(422, 138);
            m_tblCamModel.Add(423, 138);
            m_tblCamModel.Add(424, 138);
            m_tblCamModel.Add(446, 140);
            m_tblCamModel.Add(447, 140);
            m_tblCamModel.Add(448, 140);
            m_tblCamModel.Add(455, 143);
            m_tblCamModel.Add(456, 143);
            m_tblCamModel.Add(457, 143);
            m_tblCamModel.Add(458, 144);
            m_tblCamModel.Add(459, 144);
            m_tblCamModel.Add(460, 144);
            m_tblCamModel.Add(473, 141);
            m_tblCamModel.Add(474, 141);
            m_tblCamModel.Add(475, 141);
            m_tblCamModel.Add(476, 142);
            m_tblCamModel.Add(477, 142);
            m_tblCamModel.Add(478, 142);
            m_tblCamModel.Add(416, 145);
            m_tblCamModel.Add(417, 145);
            m_tblCamModel.Add(418, 145);
            m_tblCamModel.Add(419, 146);
            m_tblCamModel.Add(420, 146);
            m_tblCamModel.Add(421, 146);
            m_tblCamModel.Add(425, 147);
            m_tblCamModel.Add(426, 147);
            m_tblCamModel.Add(427, 147);
            m_tblCamModel.Add(428, 148);
            m_tblCamModel.Add(429, 148);
            m_tblCamModel.Add(430, 148);
            m_tblCamModel.Add(431, 149);
            m_tblCamModel.Add(432, 149);
            m_tblCamModel.Add(433, 149);
            m_tblCamModel.Add(434, 150);
            m_tblCamModel.Add(435, 150);
            m_tblCamModel.Add(436, 150);
            m_tblCamModel.Add(437, 139);
            m_tblCamModel.Add(438, 139);
            m_tblCamModel.Add(439, 139);
            m_tblCamModel.Add(440, 151);
            m_tblCamModel.Add(441, 151);
            m_tblCamModel.Add(442, 151);
            m_tblCamModel.Add(443, 152);
            m_tblCamModel.Add(444, 152);
            m_tblCamModel.Add(445, 152);
            m_tblCamModel.Add(449, 153);
            m_tblCamModel.Add(450, 153);
            m_tblCamModel.Add(451, 153);
            m_tblCamModel.Add(452, 154);
            m_tblCamModel.Add(453, 154);
            m_tblCamModel.Add(454, 154);
            m_tblCamModel.Add(461, 155);
            m_tblCamModel.Add(462, 155);
            m_tblCamModel.Add(463, 155);
            m_tblCamModel.Add(464, 156);
            m_tblCamModel.Add(465, 156);
            m_tblCamModel.Add(466, 156);
            m_tblCamModel.Add(467, 157);
            m_tblCamModel.Add(468, 157);
            m_tblCamModel.Add(469, 157);
            m_tblCamModel.Add(470, 158);
            m_tblCamModel.Add(471, 158);
            m_tblCamModel.Add(472, 158);
        }

        /// <summary>
        /// Maps each code to its compression setting, repeating 1, 6, 7 in each triple. Together
        /// with m_tblCamModel this recovers both halves of the combined key: 437 gives 139 and 1,
        /// and 139 × 65536 + 1 = 9109505 is the key that maps to 437.
        /// </summary>
        protected override void CreateConvCamCompress()
        {
            base.CreateConvCamCompress();

            m_tblCamCompress.Add(410, 1);
            m_tblCamCompress.Add(411, 6);
            m_tblCamCompress.Add(412, 7);
            m_tblCamCompress.Add(413, 1);
            m_tblCamCompress.Add(414, 6);
            m_tblCamCompress.Add(415, 7);
            m_tblCamCompress.Add(422, 1);
            m_tblCamCompress.Add(423, 6);
            m_tblCamCompress.Add(424, 7);
            m_tblCamCompress.Add(446, 1);
            m_tblCamCompress.Add(447, 6);
            m_tblCamCompress.Add(448, 7);
            m_tblCamCompress.Add(455, 1);
            m_tblCamCompress.Add(456, 6);
            m_tblCamCompress.Add(457, 7);
            m_tblCamCompress.Add(458, 1);
            m_tblCamCompress.Add(459, 6);
            m_tblCamCompress.Add(460, 7);
            m_tblCamCompress.Add(473, 1);
            m_tblCamCompress.Add(474, 6);
            m_tblCamCompress.Add(475, 7);
            m_tblCamCompress.Add(476, 1);
            m_tblCamCompress.Add(477, 6);
            m_tblCamCompress.Add(478, 7);
            m_tblCamCompress.Add(416, 1);
            m_tblCamCompress.Add(417, 6);
            m_tblCamCompress.Add(418, 7);
            m_tblCamCompress.Add(419, 1);
            m_tblCamCompress.Add(420, 6);
            m_tblCamCompress.Add(421, 7);
            m_tblCamCompress.Add(425, 1);
            m_tblCamCompress.Add(426, 6);
            m_tblCamCompress.Add(427, 7);
            m_tblCamCompress.Add(428, 1);
            m_tblCamCompress.Add(429, 6);
            m_tblCamCompress.Add(430, 7);
            m_tblCamCompress.Add(431, 1);
            m_tblCamCompress.Add(432, 6);
            m_tblCamCompress.Add(433, 7);
            m_tblCamCompress.Add(434, 1);
            m_tblCamCompress.Add(435, 6);
            m_tblCamCompress.Add(436, 7);
            m_tblCamCompress.Add(437, 1);
            m_tblCamCompress.Add(438, 6);
            m_tblCamCompress.Add(439, 7);
            m_tblCamCompress.Add(440, 1);
            m_tblCamCompress.Add(441, 6);
            m_tblCamCompress.Add(442, 7);
            m_tblCamCompress.Add(443, 1);
            m_tblCamCompress.Add(444, 6);
            m_tblCamCompress.Add(445, 7);
            m_tblCamCompress.Add(449, 1);
            m_tblCamCompress.Add(450, 6);
            m_tblCamCompress.Add(451, 7);
            m_tblCamCompress.Add(452, 1);
            m_tblCamCompress.Add(453, 6);
            m_tblCamCompress.Add(454, 7);
            m_tblCamCompress.Add(461, 1);
            m_tblCamCompress.Add(462, 6);
            m_tblCamCompress.Add(463, 7);
            m_tblCamCompress.Add(464, 1);
            m_tblCamCompress.Add(465, 6);
            m_tblCamCompress.Add(466, 7);
            m_tblCamCompress.Add(467, 1);
            m_tblCamCompress.Add(468, 6);
            m_tblCamCompress.Add(469, 7);
            m_tblCamCompress.Add(470, 1);
            m_tblCamCompress.Add(471, 6);
            m_tblCamCompress.Add(472, 7);
        }

        /// <summary>
        /// Adds nothing at this level; the settable network-port table stays exactly as the base
        /// builds it.
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
            base.CreateSettableCamNetPort();
        }

        /// <summary>
        /// Extends the interface-number option list that the base returns through propOptions. A
        /// nonzero base result is passed back at once, with propOptions left as the base set it. On
        /// 0, the base array is copied into a list, 69 values are appended, and propOptions is
        /// replaced by the longer array.
        /// </summary>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            int ret = base.GetOptCamIfNo(ref propOptions);
            // Any nonzero base result is returned as is, and nothing is appended in that case.
            if (ret != 0)
            {
                return ret;
            }

            // Copying the base entries first keeps their positions unchanged, so the new values
            // only ever follow them.
            List<int> tmpOptions = new List<int>();
            // propOptions must be non-null when the base returns 0; a null array would throw here
            // at Length.
            int optnum = propOptions.Length;
            // An empty base array gives a result of just the 69 appended values.
            for (int i = 0; i < optnum; i++)
            {
                tmpOptions.Add(propOptions[i]);
            }

            // Appends 17, 35, 36 once for each of the 23 new models, 69 values in the same triple
            // order as the codes GetOptCamNetModelCompress appends. So the nth value appended here
            // equals the m_tblCamIfNo entry of the nth code appended there; the first 17 lines up
            // with 410. Repeated values stay in the list.
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);
            tmpOptions.Add(17);
            tmpOptions.Add(35);
            tmpOptions.Add(36);

            // Replaces the caller's reference with a new array built from the list; the base array
            // itself is not written to.
            propOptions = tmpOptions.ToArray();
            return 0;
        }

        /// <summary>
        /// Extends the camera-code option list the base returns, using the same pattern as
        /// GetOptCamIfNo. A nonzero base result is passed back untouched; otherwise the 69 new
        /// codes follow the base entries and propOptions is replaced by a new array.
        /// </summary>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            // The base list is built first, and its result code decides whether anything is added.
            int ret = base.GetOptCamNetModelCompress(ref propOptions);
            if (ret != 0)
            {
                return ret;
            }

            // Copies the base entries first so they keep their positions; an empty base array
            // yields only the new codes.
            List<int> tmpOptions = new List<int>();
            int optnum = propOptions.Length;
            for (int i = 0; i < optnum; i++)
            {
                tmpOptions.Add(propOptions[i]);
            }

            // Codes are appended in the order the conversion tables list them, not numerically
            // (416 to 421 come after 478). Keeping this order keeps each code level with the
            // interface number GetOptCamIfNo appends at the same position.
            tmpOptions.Add(410);
            tmpOptions.Add(411);
            tmpOptions.Add(412);
            tmpOptions.Add(413);
            tmpOptions.Add(414);
            tmpOptions.Add(415);
            tmpOptions.Add(422);
            tmpOptions.Add(423);
            tmpOptions.Add(424);
            tmpOptions.Add(446);
            tmpOptions.Add(447);
            tmpOptions.Add(448);
            tmpOptions.Add(455);
            tmpOptions.Add(456);
            tmpOptions.Add(457);
            tmpOptions.Add(458);
            tmpOptions.Add(459);
            tmpOptions.Add(460);
            tmpOptions.Add(473);
            tmpOptions.Add(474);
            tmpOptions.Add(475);
            tmpOptions.Add(476);
            tmpOptions.Add(477);
            tmpOptions.Add(478);
            tmpOptions.Add(416);
            tmpOptions.Add(417);
            tmpOptions.Add(418);
            tmpOptions.Add(419);
            tmpOptions.Add(420);
            tmpOptions.Add(421);
            tmpOptions.Add(425);
            tmpOptions.Add(426);
            tmpOptions.Add(427);
            tmpOptions.Add(428);
            tmpOptions.Add(429);
            tmpOptions.Add(430);
            tmpOptions.Add(431);
            tmpOptions.Add(432);
            tmpOptions.Add(433);
            tmpOptions.Add(434);
            tmpOptions.Add(435);
            tmpOptions.Add(436);
            tmpOptions.Add(437);
            tmpOptions.Add(438);
            tmpOptions.Add(439);
            tmpOptions.Add(440);
            tmpOptions.Add(441);
            tmpOptions.Add(442);
            tmpOptions.Add(443);
            tmpOptions.Add(444);
            tmpOptions.Add(445);
            tmpOptions.Add(449);
            tmpOptions.Add(450);
            tmpOptions.Add(451);
            tmpOptions.Add(452);
            tmpOptions.Add(453);
            tmpOptions.Add(454);
            tmpOptions.Add(461);
            tmpOptions.Add(462);
            tmpOptions.Add(463);
            tmpOptions.Add(464);
            tmpOptions.Add(465);
            tmpOptions.Add(466);
            tmpOptions.Add(467);
            tmpOptions.Add(468);
            tmpOptions.Add(469);
            tmpOptions.Add(470);
            tmpOptions.Add(471);
            tmpOptions.Add(472);

            // Returns 0 after replacing propOptions, the same value the base result was checked
            // against for success.
            propOptions = tmpOptions.ToArray();
            return 0;
        }
    }
}
