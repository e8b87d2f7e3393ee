/*
 * Builds the camera-code conversion tables for this recorder variant and exposes read accessors
 * over the configuration values the class holds. Each of the five Create overrides first runs its
 * base version and then adds this variant's entries, so the base entries stay and these extend
 * them. The first table turns a CameraModelComp selection into a numeric camera code, and the
 * other four use that same code as key to look up interface channel, camera source kind, camera
 * model and compression mode. The getters copy one stored field or element into a ref parameter
 * and return a success code. Only the TRM monitor-action getter checks its indexes; every other
 * indexed getter leaves a bad index to the collection it reads.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesHd600v10x : RecPropertiesHd600
    {
        #region internalConv - Camera Module/Camera Compressのときにセットする変換リストを作成
        /// <summary>
        /// カメラモジュール数を変換するリストの作成
        /// </summary>
        protected override void CreateConvCamModelComp()
        {
            // Calling the base first keeps its entries and appends these after them; because each
            // entry goes in through Add, a key the base table already holds would collide with the
            // one added here.
            base.CreateConvCamModelComp();

            // Each CameraModelComp value maps to a numeric camera code, and that code is the key
            // every other table in this region uses. Trace: Comp1x1_01 becomes 108, and 108 then
            // yields Input720_1 in m_tblCamIfNo, UseIpCamera in m_tblCamMaker and
            // CameraCompress.CameraModel in m_tblCamCompress. The 32 Comp entries come in _01/_02
            // pairs, but the codes do not follow enum order: Comp1x4 gets 16 and 17, while Comp3x1
            // gets 100 and 101.
            m_tblCamModelComp.Add((int)CameraModelComp.Comp1x1_01, 108);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp1x1_02, 109);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp1x2_01, 124);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp1x2_02, 125);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp1x3_01, 126);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp1x3_02, 127);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp1x4_01, 16);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp1x4_02, 17);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp2x1_01, 110);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp2x1_02, 111);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp2x2_01, 120);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp2x2_02, 121);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp2x3_01, 18);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp2x3_02, 19);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp2x4_01, 122);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp2x4_02, 123);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp3x1_01, 100);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp3x1_02, 101);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp3x2_01, 102);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp3x2_02, 103);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp3x3_01, 104);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp3x3_02, 105);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp3x4_01, 106);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp3x4_02, 107);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp4x1_01, 112);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp4x1_02, 113);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp4x2_01, 114);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp4x2_02, 115);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp4x3_01, 116);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp4x3_02, 117);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp4x4_01, 118);
            m_tblCamModelComp.Add((int)CameraModelComp.Comp4x4_02, 119);

            // The four FullHd selections get codes 205 to 208; they are the only pairs whose _01
            // and _02 halves map to different CameraModel values instead of a shared one.
            m_tblCamModelComp.Add((int)CameraModelComp.FullHd1x1_01, 205);
            m_tblCamModelComp.Add((int)CameraModelComp.FullHd1x1_02, 206);
            m_tblCamModelComp.Add((int)CameraModelComp.FullHd2x1_01, 208);
            // FullHd2x1_01 gets 208 and FullHd2x1_02 gets 207, so here the code order runs
            // opposite to the suffix; the other tables key on 207 and 208 directly, so exchanging
            // these two lines would also exchange the models the two selections resolve to.
            m_tblCamModelComp.Add((int)CameraModelComp.FullHd2x1_02, 207);

            // The SDI and capture selections are single entries with no _01/_02 pair; their codes,
            // 20 and 23 to 28, are the only ones the maker table sends to UseCaptureCard.
            m_tblCamModelComp.Add((int)CameraModelComp.SdiSingle, 23);
            m_tblCamModelComp.Add((int)CameraModelComp.SdiQuad, 24);
            m_tblCamModelComp.Add((int)CameraModelComp.SdiTwin, 25);
            m_tblCamModelComp.Add((int)CameraModelComp.SdiHex, 26);
            m_tblCamModelComp.Add((int)CameraModelComp.SdiSix, 27);
            // CaptureF54E and CaptureA38P get codes 20 and 28, placed beside the SDI codes; both
            // later map to InputSDI, the same interface as SdiSingle.
            m_tblCamModelComp.Add((int)CameraModelComp.CaptureF54E, 20);
            m_tblCamModelComp.Add((int)CameraModelComp.CaptureA38P, 28);
        }

        /// <summary>
        /// カメラIF数を変換するリストの作成
        /// </summary>
        protected override void CreateConvCamIfNo()
        {
            // Same base-then-extend order as the other Create methods; the keys added here are the
            // same 43 codes produced by CreateConvCamModelComp, so a code added there without a
            // matching line here would have no interface entry to look up.
            base.CreateConvCamIfNo();

            // For the 1x and 2x Comp rows the interface depends only on the suffix: every _01 code
            // maps to Input720_1 and every _02 code to Input720_2, so 124 gives Input720_1 and 125
            // gives Input720_2.
            m_tblCamIfNo.Add(108, (int)CameraFmtIfAndChannel.Input720_1);
            m_tblCamIfNo.Add(109, (int)CameraFmtIfAndChannel.Input720_2);
            m_tblCamIfNo.Add(124, (int)CameraFmtIfAndChannel.Input720_1);
            m_tblCamIfNo.Add(125, (int)CameraFmtIfAndChannel.Input720_2);
            m_tblCamIfNo.Add(126, (int)CameraFmtIfAndChannel.Input720_1);
            m_tblCamIfNo.Add(127, (int)CameraFmtIfAndChannel.Input720_2);
            m_tblCamIfNo.Add(16, (int)CameraFmtIfAndChannel.Input720_1);
            m_tblCamIfNo.Add(17, (int)CameraFmtIfAndChannel.Input720_2);
            m_tblCamIfNo.Add(110, (int)CameraFmtIfAndChannel.Input720_1);
            m_tblCamIfNo.Add(111, (int)CameraFmtIfAndChannel.Input720_2);
            m_tblCamIfNo.Add(120, (int)CameraFmtIfAndChannel.Input720_1);
            m_tblCamIfNo.Add(121, (int)CameraFmtIfAndChannel.Input720_2);
            m_tblCamIfNo.Add(18, (int)CameraFmtIfAndChannel.Input720_1);
            m_tblCamIfNo.Add(19, (int)CameraFmtIfAndChannel.Input720_2);
            m_tblCamIfNo.Add(122, (int)CameraFmtIfAndChannel.Input720_1);
            m_tblCamIfNo.Add(123, (int)CameraFmtIfAndChannel.Input720_2);
            // Codes 100 to 107, which are Comp3x1_01 through Comp3x4_02, step through Input720_3
            // to Input720_10 one by one, so here both row and suffix matter: 103, which is
            // Comp3x2_02, gives Input720_6.
            m_tblCamIfNo.Add(100, (int)CameraFmtIfAndChannel.Input720_3);
            m_tblCamIfNo.Add(101, (int)CameraFmtIfAndChannel.Input720_4);
            m_tblCamIfNo.Add(102, (int)CameraFmtIfAndChannel.Input720_5);
            m_tblCamIfNo.Add(103, (int)CameraFmtIfAndChannel.Input720_6);
            m_tblCamIfNo.Add(104, (int)CameraFmtIfAndChannel.Input720_7);
            m_tblCamIfNo.Add(105, (int)CameraFmtIfAndChannel.Input720_8);
            m_tblCamIfNo.Add(106, (int)CameraFmtIfAndChannel.Input720_9);
            m_tblCamIfNo.Add(107, (int)CameraFmtIfAndChannel.Input720_10);
            // Codes 112 to 119, the 4x rows, reuse the same Input720_3 to Input720_10 run as 100
            // to 107, so Comp4x2_02 (code 115) also lands on Input720_6, the same interface as
            // Comp3x2_02.
            m_tblCamIfNo.Add(112, (int)CameraFmtIfAndChannel.Input720_3);
            m_tblCamIfNo.Add(113, (int)CameraFmtIfAndChannel.Input720_4);
            m_tblCamIfNo.Add(114, (int)CameraFmtIfAndChannel.Input720_5);
            m_tblCamIfNo.Add(115, (int)CameraFmtIfAndChannel.Input720_6);
            m_tblCamIfNo.Add(116, (int)CameraFmtIfAndChannel.Input720_7);
            m_tblCamIfNo.Add(117, (int)CameraFmtIfAndChannel.Input720_8);
            m_tblCamIfNo.Add(118, (int)CameraFmtIfAndChannel.Input720_9);
            m_tblCamIfNo.Add(119, (int)CameraFmtIfAndChannel.Input720_10);

            // All four FullHd codes share InputFullHD whatever their suffix, so this table cannot
            // tell them apart; the model table does.
            m_tblCamIfNo.Add(205, (int)CameraFmtIfAndChannel.InputFullHD);
            m_tblCamIfNo.Add(206, (int)CameraFmtIfAndChannel.InputFullHD);
            m_tblCamIfNo.Add(208, (int)CameraFmtIfAndChannel.InputFullHD);
            m_tblCamIfNo.Add(207, (int)CameraFmtIfAndChannel.InputFullHD);

            // The SDI interfaces do not follow code order: 23 takes plain InputSDI, 24 takes
            // InputSDI4, 25 takes InputSDI2, 26 takes InputSDI3 and 27 takes InputSDI5.
            m_tblCamIfNo.Add(23, (int)CameraFmtIfAndChannel.InputSDI);
            m_tblCamIfNo.Add(24, (int)CameraFmtIfAndChannel.InputSDI4);
            m_tblCamIfNo.Add(25, (int)CameraFmtIfAndChannel.InputSDI2);
            m_tblCamIfNo.Add(26, (int)CameraFmtIfAndChannel.InputSDI3);
            m_tblCamIfNo.Add(27, (int)CameraFmtIfAndChannel.InputSDI5);
            // Both capture codes, 20 and 28, reuse InputSDI, the interface already given to code
            // 23.
            m_tblCamIfNo.Add(20, (int)CameraFmtIfAndChannel.InputSDI);
            m_tblCamIfNo.Add(28, (int)CameraFmtIfAndChannel.InputSDI);
        }

        /// <summary>
        /// カメラメーカーを変換するリストの作成
        /// </summary>
        protected override void CreateConvCamMaker()
        {
            // Extends the base table with the same 43 codes; the value stored for each code is a
            // CameraFormat member, either UseIpCamera or UseCaptureCard.
            base.CreateConvCamMaker();

            // Every Comp code, that is 16 to 19 and 100 to 127, is marked UseIpCamera; no Comp
            // entry differs, so the split between the two formats follows only the group a code
            // belongs to.
            m_tblCamMaker.Add(108, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(109, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(124, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(125, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(126, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(127, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(16, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(17, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(110, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(111, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(120, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(121, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(18, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(19, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(122, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(123, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(100, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(101, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(102, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(103, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(104, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(105, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(106, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(107, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(112, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(113, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(114, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(115, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(116, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(117, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(118, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(119, (int)CameraFormat.UseIpCamera);

            // The FullHd codes 205 to 208 are UseIpCamera entries as well.
            m_tblCamMaker.Add(205, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(206, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(208, (int)CameraFormat.UseIpCamera);
            m_tblCamMaker.Add(207, (int)CameraFormat.UseIpCamera);

            // Only the SDI and capture codes, 20 and 23 to 28, map to UseCaptureCard in this
            // table.
            m_tblCamMaker.Add(23, (int)CameraFormat.UseCaptureCard);
            m_tblCamMaker.Add(24, (int)CameraFormat.UseCaptureCard);
            m_tblCamMaker.Add(25, (int)CameraFormat.UseCaptureCard);
            m_tblCamMaker.Add(26, (int)CameraFormat.UseCaptureCard);
            m_tblCamMaker.Add(27, (int)CameraFormat.UseCaptureCard);
            m_tblCamMaker.Add(20, (int)CameraFormat.UseCaptureCard);
            m_tblCamMaker.Add(28, (int)CameraFormat.UseCaptureCard);
        }

        /// <summary>
        /// カメラ機種を変換するリストの作成
        /// </summary>
        protected override void CreateConvCamModel()
        {
            // Fills the model table keyed by the same codes; each _01/_02 Comp pair shares one
            // CameraModel value, so the model alone cannot tell the two halves of a pair apart,
            // while the compression table can.
            base.CreateConvCamModel();

            // The 16 Comp pairs map to 16 distinct CameraModel values: for example codes 100 and
            // 101 share one value, and codes 102 and 103 share the next.
            m_tblCamModel.Add(108, (int)CameraModel.CM720);
            m_tblCamModel.Add(109, (int)CameraModel.CM720);
            m_tblCamModel.Add(124, (int)CameraModel.CM720II);
            m_tblCamModel.Add(125, (int)CameraModel.CM720II);
            m_tblCamModel.Add(126, (int)CameraModel.CM720II_IS);
            m_tblCamModel.Add(127, (int)CameraModel.CM720II_IS);
            m_tblCamModel.Add(16, (int)CameraModel.CM1380V_BG710A);
            m_tblCamModel.Add(17, (int)CameraModel.CM1380V_BG710A);
            m_tblCamModel.Add(110, (int)CameraModel.CM1380V_BG717E);
            m_tblCamModel.Add(111, (int)CameraModel.CM1380V_BG717E);
            m_tblCamModel.Add(120, (int)CameraModel.CM1380V_BB500_510_511A);
            m_tblCamModel.Add(121, (int)CameraModel.CM1380V_BB500_510_511A);
            m_tblCamModel.Add(18, (int)CameraModel.CM1380V_WV_NP300_302);
            m_tblCamModel.Add(19, (int)CameraModel.CM1380V_WV_NP300_302);
            m_tblCamModel.Add(122, (int)CameraModel.CM1380V_WV_NS202);
            m_tblCamModel.Add(123, (int)CameraModel.CM1380V_WV_NS202);
            m_tblCamModel.Add(100, (int)CameraModel.CM1380V_WV_X800);
            m_tblCamModel.Add(101, (int)CameraModel.CM1380V_WV_X800);
            m_tblCamModel.Add(102, (int)CameraModel.CM1380V_WV_S2200_WV_X8570N);
            m_tblCamModel.Add(103, (int)CameraModel.CM1380V_WV_S2200_WV_X8570N);
            m_tblCamModel.Add(104, (int)CameraModel.CM1380V_WV_S2100_S2100N);
            m_tblCamModel.Add(105, (int)CameraModel.CM1380V_WV_S2100_S2100N);
            m_tblCamModel.Add(106, (int)CameraModel.CM1380V_WV_SW530_559);
            m_tblCamModel.Add(107, (int)CameraModel.CM1380V_WV_SW530_559);
            m_tblCamModel.Add(112, (int)CameraModel.CM1380V_WV_SW598_595);
            m_tblCamModel.Add(113, (int)CameraModel.CM1380V_WV_SW598_595);
            m_tblCamModel.Add(114, (int)CameraModel.CM1380V_WV_SW558_SW559MK2);
            m_tblCamModel.Add(115, (int)CameraModel.CM1380V_WV_SW558_SW559MK2);
            m_tblCamModel.Add(116, (int)CameraModel.CM1380V_WV_SW598_WV_SW598MK2);
            m_tblCamModel.Add(117, (int)CameraModel.CM1380V_WV_SW598_WV_SW598MK2);
            m_tblCamModel.Add(118, (int)CameraModel.CM1380V_WV_SF_SF134_SF334);
            m_tblCamModel.Add(119, (int)CameraModel.CM1380V_WV_SF_SF134_SF334);

            // Each FullHd code gets its own CameraModel value here, so 205 and 206 resolve to
            // different models even though both have the FullHd1x1 selection behind them.
            m_tblCamModel.Add(205, (int)CameraModel.CM1310H_Full_HD_WV_SF438);
            m_tblCamModel.Add(206, (int)CameraModel.CM1310H_Full_HD_WV_SF438_02);
            m_tblCamModel.Add(208, (int)CameraModel.CM1310H_Full_HD_WV_SF332);
            m_tblCamModel.Add(207, (int)CameraModel.CM1310H_Full_HD_WV_SF332_02);

            // Each SDI and capture code maps to its own CameraModel value, one to one.
            m_tblCamModel.Add(23, (int)CameraModel.SdiCamera);
            m_tblCamModel.Add(24, (int)CameraModel.SdiCapture);
            m_tblCamModel.Add(25, (int)CameraModel.SdiCaptureTwin);
            m_tblCamModel.Add(26, (int)CameraModel.SdiCaptureHex);
            m_tblCamModel.Add(27, (int)CameraModel.SdiCaptureSix);
            m_tblCamModel.Add(20, (int)CameraModel.CaptureF54E);
            m_tblCamModel.Add(28, (int)CameraModel.CaptureA38P);
        }

        /// <summary>
        /// カメラ圧縮方式を変換するリストの作成
        /// </summary>
        protected override void CreateConvCamCompress()
        {
            // Compression table for the same codes; together with the interface table it is what
            // separates the two halves of a Comp pair, since the model table gives both halves one
            // value.
            base.CreateConvCamCompress();

            // For every Comp pair the _01 code maps to CameraCompress.CameraModel and the _02 code
            // to ModelCompressOnly; for example 108 gives CameraModel and 109 gives
            // ModelCompressOnly, and 16 and 17 follow the same rule.
            m_tblCamCompress.Add(108, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(109, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(124, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(125, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(126, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(127, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(16, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(17, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(110, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(111, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(120, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(121, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(18, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(19, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(122, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(123, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(100, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(101, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(102, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(103, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(104, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(105, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(106, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(107, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(112, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(113, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(114, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(115, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(116, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(117, (int)CameraCompress.ModelCompressOnly);
            m_tblCamCompress.Add(118, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(119, (int)CameraCompress.ModelCompressOnly);

            // The FullHd codes all take CameraCompress.CameraModel, including 206 and 207, so
            // outside the Comp group an _02 suffix does not mean ModelCompressOnly.
            m_tblCamCompress.Add(205, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(206, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(208, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(207, (int)CameraCompress.CameraModel);

            // The SDI and capture codes likewise all take CameraCompress.CameraModel, one entry
            // per code.
            m_tblCamCompress.Add(23, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(24, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(25, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(26, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(27, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(20, (int)CameraCompress.CameraModel);
            m_tblCamCompress.Add(28, (int)CameraCompress.CameraModel);
        }
        #endregion

        #region RecProperties メソッドの実装・オーバーライド
        #region シンプル設定情報

        /// <summary>
        /// シンプル設定の変更状況を取得します。
        /// </summary>
        /// <param name="changeFlag">変更状況(0:未変更、1:変更)</param>
        /// <returns>処理結果</returns>
        protected virtual  int GetValSimpleSetupChangeFlag(ref int changeFlag)
        {
            // Copies the stored change flag as is and returns the literal 0; per the parameter doc
            // 0 means unchanged and 1 changed, but no value is checked or translated here.
            changeFlag = m_SimpleChangeFlag;
            return 0;
        }

        /// <summary>
        /// シンプル設定の画質設定を取得します。
        /// </summary>
        /// <param name="resolution">画質（1：標準、2：詳細）</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValSimpleSetupResolution(ref int resolution)
        {
            // Copies m_SimpleResolution as stored; the doc lists 1 for standard and 2 for detail,
            // and any other stored value passes through without a check.
            resolution = m_SimpleResolution;
            return 0;
        }


        /// <summary>
        /// シンプル設定のタイムテーブル設定テーブルの記録開始日時を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="dtStart">記録開始日時</param>
        /// <returns>処理結果</returns>
        protected  virtual int GetValSimpleSetupTimeTableDateStart(int index, ref DateAndTime dtStart)
        {
            // Reads the start DateAndTime of one simple timetable entry; the index is not checked
            // here, so a bad index fails in the collection indexer instead of producing a nonzero
            // result.
            dtStart = m_SimpleTimeTable[index].DateTimeStart;
            return 0;
        }

        /// <summary>
        /// シンプル設定のタイムテーブル設定テーブルの記録終了日時を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="dtEnd">記録終了日時</param>
        /// <returns>処理結果</returns>
        protected  virtual int GetValSimpleSetupTimeTableDateEnd(int index, ref DateAndTime dtEnd)
        {
            // Same entry lookup as the start-date getter, reading DateTimeEnd; a caller building
            // one entry's range must pass the same index to both.
            dtEnd = m_SimpleTimeTable[index].DateTimeEnd;
            return 0;
        }

        /// <summary>
        /// シンプル設定のタイムテーブル設定テーブルの記録曜日を取得します。
        /// </summary>
        /// <param name="week">記録曜日</param>
        /// <returns>処理結果</returns>
        protected  virtual int GetValSimpleSetupTimeTableWeek(int index, ref int week)
        {
            // Returns the entry's Week value as stored, with no conversion between numbering
            // schemes.
            week = m_SimpleTimeTable[index].Week;
            return 0;
        }

        /// <summary>
        /// シンプル設定のタイムテーブル設定テーブルの記録レートを取得します。
        /// </summary>
        /// <param name="rate">記録レート</param>
        /// <returns>処理結果</returns>
        protected  virtual int GetValSimpleSetupTimeTableRecRate(int index, ref int rate)
        {
            // Reads RecRate of the indexed simple timetable entry and passes it through
            // unconverted.
            rate = m_SimpleTimeTable[index].RecRate;
            return 0;
        }

        /// <summary>
        /// シンプル設定のタイムテーブル設定テーブルの記録画質を取得します。
        /// </summary>
        /// <param name="recQuality">記録画質</param>
        /// <returns>処理結果</returns>
        protected  virtual int GetValSimpleSetupTimeTableRecQuality(int index, ref int recQuality)
        {
            // Reads RecQuality from the same entry; like its neighbors it returns 0 on every path
            // that does not throw.
            recQuality = m_SimpleTimeTable[index].RecQuality;
            return 0;
        }

        #endregion

        #region システム
        #region 個別情報
        /// <summary>
        /// フロントロックの有効を取得します。
        /// </summary>
        /// <param name="value">有効かどうか(true:有効/false:無効)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysBasAutoLock(ref bool value)
        {
            // True only when the stored front-lock setting equals Hd600FrontLock.Used as an int;
            // every other stored value, including one outside that enum, reads as false.
            bool r = ((int)Hd600FrontLock.Used == m_sysFrontLock) ? true : false;

            // Always returns AcErr_OK; the AcErr_SystemError named in the doc has no path in this
            // body.
            value = r;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region フロントロックパスワード
        /// <summary>
        /// フロントロックパスワードを取得します。
        /// </summary>
        /// <param name="value">フロントロックパスワード</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysBasLockPass(ref string value)
        {
            // Hands back the stored password string as is, with no trimming, masking or null
            // handling here.
            value = m_sysFrontLockPass;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region ＳＤＩ入力異常時間
        /// <summary>
        /// ＳＤＩ入力異常時間を取得します。
        /// </summary>
        /// <param name="value">ＳＤＩ入力異常時間</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysBasErrorTime(ref int value)
        {
            // Returns the stored SDI input error time with no unit conversion or range check.
            value = m_sysErrorTime;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region サマータイム解除日
        /// <summary>
        /// サマータイム解除日(年)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム解除日(年)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateInYear(int index, ref int value)
        {
            // Reads the SummerIn value of the indexed summer-time entry and returns its year; the
            // In getters for month, day, hour and minute read the same field, so a full date needs
            // the same index in all five calls.
            DateAndTime pDate = m_sysSummerTimes[index].SummerIn;
            value = pDate.TimeYear;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// サマータイム解除日(月)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム解除日(月)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateInMonth(int index, ref int value)
        {
            // Month of the same SummerIn value, returned as stored with no base adjustment.
            DateAndTime pDate = m_sysSummerTimes[index].SummerIn;
            value = pDate.TimeMonth;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// サマータイム解除日(日付)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム解除日(日)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateInDay(int index, ref int value)
        {
            // Day part of the SummerIn value of the indexed entry.
            DateAndTime pDate = m_sysSummerTimes[index].SummerIn;
            value = pDate.TimeDay;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// サマータイム解除日(時)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム解除日(時)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateInHour(int index, ref int value)
        {
            // Hour part of the SummerIn value of the indexed entry.
            DateAndTime pDate = m_sysSummerTimes[index].SummerIn;
            value = pDate.TimeHour;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// サマータイム解除日(分)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム解除日(分)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateInMinute(int index, ref int value)
        {
            // Minute part of the SummerIn value; this completes the five In parts.
            DateAndTime pDate = m_sysSummerTimes[index].SummerIn;
            value = pDate.TimeMinute;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region サマータイム再開日
        /// <summary>
        /// サマータイム再開日(年)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム再開日(年)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateOutYear(int index, ref int value)
        {
            // The Out getters mirror the In ones but read SummerOut, so for one index the year
            // here and the year from GetValSysDateInYear come from two separate fields of the same
            // entry.
            DateAndTime pDate = m_sysSummerTimes[index].SummerOut;
            value = pDate.TimeYear;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// サマータイム再開日(月)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム再開日(月)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateOutMonth(int index, ref int value)
        {
            // Month part of the SummerOut value.
            DateAndTime pDate = m_sysSummerTimes[index].SummerOut;
            value = pDate.TimeMonth;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// サマータイム再開日(日)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム再開日(日)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateOutDay(int index, ref int value)
        {
            // Day part of the SummerOut value.
            DateAndTime pDate = m_sysSummerTimes[index].SummerOut;
            value = pDate.TimeDay;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// サマータイム再開日(時)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム再開日(時)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateOutHour(int index, ref int value)
        {
            // Hour part of the SummerOut value.
            DateAndTime pDate = m_sysSummerTimes[index].SummerOut;
            value = pDate.TimeHour;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// サマータイム再開日(分)を取得します。
        /// </summary>
        /// <param name="index">サマータイムテーブルのインデックス値</param>
        /// <param name="value">サマータイム再開日(分)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSysDateOutMinute(int index, ref int value)
        {
            // Minute part of the SummerOut value; pairing it with the In minute of the same index
            // gives both boundaries of one entry.
            DateAndTime pDate = m_sysSummerTimes[index].SummerOut;
            value = pDate.TimeMinute;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #endregion
        #region 録画共通
        /// <summary>
        /// 埋め込みタイトル表示設定(埋め込みタイトル表示)を取得します。
        /// </summary>
        /// <param name="value">埋め込みタイトル表示設定(埋め込みタイトル表示)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValRecBasEmbeddedTitle(ref int value)
        {
            // Returns the embedded-title display setting as stored, with no range check.
            value = m_RecEmbeddedTitle;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 埋め込みタイトル表示設定(時刻・演出付加)を取得します。
        /// </summary>
        /// <param name="value">埋め込みタイトル表示設定(時刻・演出付加)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValRecBasEmbeddedTimeDate(ref int value)
        {
            // Returns the embedded time and date setting, which is held apart from the title
            // setting above, so both must be read to know the whole embedded display.
            value = m_RecEmbeddedTimeDate;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region 音声
        /// <summary>
        /// 音声モード1を取得します。
        /// </summary>
        /// <param name="value">音声モード1</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValAudioAudio1(ref int value)
        {
            // Audio modes 1 to 4 each live in their own field instead of an indexed array, so each
            // channel has its own getter.
            value = m_AudioAudio1;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 音声モード2を取得します。
        /// </summary>
        /// <param name="value">音声モード2</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValAudioAudio2(ref int value)
        {
            // Same pattern as audio mode 1, reading the second field.
            value = m_AudioAudio2;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 音声モード3を取得します。
        /// </summary>
        /// <param name="value">音声モード3</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValAudioAudio3(ref int value)
        {
            // Same pattern, third field.
            value = m_AudioAudio3;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 音声モード4を取得します。
        /// </summary>
        /// <param name="value">音声モード4</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValAudioAudio4(ref int value)
        {
            // Same pattern, fourth field.
            value = m_AudioAudio4;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// PC再生音声モードを取得しま
        /// </summary>
        /// <param name="value">PC再生音声モード</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValAudioRcvIntForPC(ref int value)
        {
            // PC playback audio mode, stored apart from the four audio modes above.
            value = m_AudioRcvIntForPC;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region 緊急録画状態
        /// <summary>
        /// 緊急録画時の画質を取得します。
        /// </summary>
        /// <param name="value">緊急録画時の画質</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEmeRecResolution(ref int value)
        {
            // Emergency recording resolution is one value for the whole recorder, while the
            // emergency rate and quality below are kept per camera.
            value = m_EmeRecResolution;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルの緊急時の記録レートを取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="value">緊急時の記録レート</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEmeCamRecRate(int index, ref int value)
        {
            // Reads the emergency record rate of one camera entry; index selects the element of
            // m_emeRecCam and is not checked here.
            value = m_emeRecCam[index].RecRate;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 緊急録画の記録画質を取得します。
        /// </summary>
        /// <param name="value">緊急録画の記録画質[index]</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEmeCamRecQuality(int camIndex, ref int value)
        {
            // Same camera table as the rate getter, through the parameter named camIndex; passing
            // the same index to both gives one camera's emergency rate and quality.
            value = m_emeRecCam[camIndex].RecQuality;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region アラーム動作
        /// <summary>
        /// アラーム状態での自動解除設定を取得します。
        /// </summary>
        /// <param name="value">アラーム状態での自動解除設定</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveAlarmAutoReset(ref int value)
        {
            // Returns the alarm auto-reset setting as stored.
            value = m_EveAlarmAutoReset;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// アラーム状態での解除待ち時間を取得します。
        /// </summary>
        /// <param name="value">アラーム状態での解除待ち時間</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveAlarmDisarmTime(ref int value)
        {
            // Returns the disarm wait time as stored, with no unit conversion.
            value = m_EveAlarmDisarmTime;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region コマンドテーブル(ＴＲＭ入力)
        /// <summary>
        /// コマンドテーブルの端子使用有無を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="value">端子使用有無</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveTermTrmTerminalSetup(int index, ref int value)
        {
            // Reads TerminalSetup of one TRM command entry; index here plays the role the other
            // TRM getters call trmIndex.
            value = m_eveAlarmTrmCmd[index].TerminalSetup;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// アラーム端子機能時の動作モードを取得します。
        /// </summary>
        /// <param name="value">アラーム端子機能時の動作モード</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveTermTrmOperationMode(ref int value)
        {
            // One operation mode shared by all TRM entries, not stored per entry.
            value = m_EveAlarmTrmCmdOperationMode;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 入力アラーム動作時の各モニタ操作を取得します。
        /// </summary>
        /// <param name="monitorNo">モニタ番号</param>
        /// <param name="value">各モニタ操作[monitorIndex]</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveTermTrmMonitorAction(int trmIndex, int monitorNo, ref int value)
        {
            // Local alias for the TRM command array used by the two bounds checks; the final read
            // goes through the field again, which finds the same array as long as nothing
            // reassigns the field in between.
            AlarmSetHD600TrmCmd[] pAlarmSet = m_eveAlarmTrmCmd;
            // Only the upper bound is checked: with an array of length 8, trmIndex 8 throws
            // AdminConsoleException(-1), while a negative trmIndex passes this test and fails at
            // the array access instead.
            if (trmIndex >= pAlarmSet.Length)
            {
                // Failure here is thrown rather than returned as an error code, so callers must
                // catch it; this is the only getter in the file that raises its own exception.
                throw new AdminConsoleException(-1);
            }
            // Checked against the chosen entry's own MonitorActions length, so each entry sets its
            // own limit; monitorNo is used directly as an index, so a value equal to the length is
            // rejected.
            if (monitorNo >= pAlarmSet[trmIndex].MonitorActions.Length)
            {
                throw new AdminConsoleException(-1);
            }
            // Both indexes are below their lengths by this point; the value returned is the raw
            // monitor action code.
            value = m_eveAlarmTrmCmd[trmIndex].MonitorActions[monitorNo];
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 入力アラーム動作時の記録レートONカメラを取得します。
        /// </summary>
        /// <param name="camIndex">カメラ入力チャンネル（インデックス）</param>
        /// <param name="value">入力アラーム動作時の記録レートONカメラ[camIndex]</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveTermTrmRecCam(int trmIndex, int camIndex, ref int value)
        {
            // Reads the per-camera record on/off value of one TRM entry; neither index is checked,
            // unlike the monitor-action getter just above.
            value = m_eveAlarmTrmCmd[trmIndex].RecOnOff[camIndex];
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// アラーム記録カメラチャンネルを取得します。
        /// </summary>
        /// <param name="index">アラーム記録カメラチャンネル</param>
        /// <param name="value">入力アラーム記録カメラチャンネル</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveTermTrmCh(int index, ref int value)
        {
            // Returns RecChannel of the indexed TRM entry as stored.
            value = m_eveAlarmTrmCmd[index].RecChannel;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// プリセット番号を取得します。
        /// </summary>
        /// <param name="camIndex">カメラ入力チャンネル（インデックス）</param>
        /// <param name="value">入力アラーム動作時のプリセット番号[camIndex]</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveTermTrmPreset(int trmIndex, int camIndex, ref int value)
        {
            // Returns the raw preset number, so 0 comes back as 0, unlike the Disp variant below.
            value = m_eveAlarmTrmCmd[trmIndex].Preset[camIndex];
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// プリセット番号を取得します。
        /// </summary>
        /// <param name="camIndex">カメラ入力チャンネル（インデックス）</param>
        /// <param name="value">入力アラーム動作時のプリセット番号[camIndex]</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveTermTrmPresetDisp(int trmIndex, int camIndex, ref string value)
        {
            string r;
            // A preset of 0 is shown as no preset: it becomes an empty string, while any other
            // value is formatted with ToString, so 3 becomes "3" and 0 becomes "".
            if (0 == m_eveAlarmTrmCmd[trmIndex].Preset[camIndex])
            {
                r = string.Empty;
            }
            else
            {
                r = m_eveAlarmTrmCmd[trmIndex].Preset[camIndex].ToString();
            }
            // value is set once, after the branch, so both paths reach the caller the same way.
            value = r;
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// アラーム警報出力の項番を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="value">アラーム警報出力項番</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveTermTrmOutput(int index, ref int value)
        {
            // Returns the alarm output item number of the TRM entry.
            value = m_eveAlarmTrmCmd[index].OutTrm;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region アラームテーブル(サイト間)
        /// <summary>
        /// アラーム出力時に記録するカメラ入力チャンネル(アラーム記録カメラチャンネル)を取得します。
        /// </summary>
        /// <param name="siteIndex">インデックス値</param>
        /// <param name="value">アラーム出力時に記録するカメラ入力チャンネル</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveSiteCamCh(int siteIndex, ref int value)
        {
            // Site alarm table indexed by siteIndex; RecChannel as stored, with no bounds check.
            value = m_eveAlarmSite[siteIndex].RecChannel;
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// アラーム出力時に記録するカメラ入力チャンネルのプリセット番号を取得します。
        /// </summary>
        /// <param name="siteIndex">インデックス値</param>
        /// <param name="value">アラーム出力時に記録するカメラ入力チャンネルのプリセット番号</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveSiteCamPreset(int siteIndex, int camIndex, ref int value)
        {
            // Per-camera preset of one site entry; both indexes go straight to the arrays.
            value = m_eveAlarmSite[siteIndex].Preset[camIndex];
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// アラーム出力時に記録するカメラ入力チャンネルのプリセット番号を取得します。
        /// </summary>
        /// <param name="siteIndex">インデックス値</param>
        /// <param name="value">アラーム出力時に記録するカメラ入力チャンネルのプリセット番号</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveSiteCamPresetDisp(int siteIndex, int camIndex, ref string value)
        {
            string r;
            // Same display rule as the TRM preset: a stored 0 gives "", and 12 gives "12".
            if (0 == m_eveAlarmSite[siteIndex].Preset[camIndex])
            {
                r = string.Empty;
            }
            else
            {
                r = m_eveAlarmSite[siteIndex].Preset[camIndex].ToString();
            }
            value = r;
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// アラーム出力時に動作するアラーム警報出力項番を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="value">アラーム出力時に動作するアラーム警報出力項番</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveSiteCamOutput(int index, ref int value)
        {
            // Returns OutTrm of the site entry as stored.
            value = m_eveAlarmSite[index].OutTrm;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region アラーム動作(サイト間)
        /// <summary>
        /// アラーム映像の動作モードを取得します。
        /// </summary>
        /// <param name="value">アラーム映像の動作モード</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveSiteOperationMode(ref int value)
        {
            // One operation mode covers all site entries.
            value = m_EveAlarmSiteOperationMode;
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// アラーム動作時の各モニタ操作を取得します。
        /// </summary>
        /// <param name="monitorNo">(1～4は、監視モニタ1～4を表していますが、「1」の場合
        /// 外部モニタ1と外部モニタ2に、「2」の場合は外部モニタ3を表します。)</param>
        /// <param name="value">0:Live、1:Play、2:無視</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveSiteMonitorAction(int siteIndex, int monitorNo, ref int value)
        {
            // Reads MonitorActions of the site entry without the checks the TRM version performs,
            // so an out-of-range monitorNo fails in the indexer instead of raising
            // AdminConsoleException(-1).
            value = m_eveAlarmSite[siteIndex].MonitorActions[monitorNo];
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// アラーム動作時の記録レートカメラを取得します。
        /// </summary>
        /// <param name="camIndex">カメラ数（インデックス）</param>
        /// <param name="value">アラーム動作時の記録レートカメラ</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValEveSiteRecCam(int siteIndex, int camIndex, ref int value)
        {
            // Returns the RecOnOff value of one camera in a site entry.
            value = m_eveAlarmSite[siteIndex].RecOnOff[camIndex];
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region アラームテーブル(ビデオロス)
        /// <summary>
        /// 記録カメラを取得します。
        /// </summary>
        /// <param name="value">記録カメラ</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVideoCamCh(int videoLossIndex, ref int value)
        {
            // Returns RecChannel of the indexed video-loss entry.
            value = m_eveAlarmVideo[videoLossIndex].RecChannel;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 記録レートカメラ、記録画質カメラを取得します。
        /// </summary>
        /// <param name="camIndex">カメラ（入力）チャンネル数分</param>
        /// <param name="value">アラーム動作時の記録レートカメラ[camIndex] 記録画質カメラ[camIndex]</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVideoRecCam(int videoLossIndex, int camIndex, ref int value)
        {
            // Returns the per-camera RecOnOff value of the video-loss entry.
            value = m_eveAlarmVideo[videoLossIndex].RecOnOff[camIndex];
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// プリセット機能を取得します。
        /// </summary>
        /// <param name="camIndex">カメラ（入力）チャンネル数分</param>
        /// <param name="value">プリセットNo</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVideoCamPreset(int videoLossIndex, int camIndex, ref int value)
        {
            // Raw preset of one camera in a video-loss entry; 0 stays 0 here.
            value = m_eveAlarmVideo[videoLossIndex].Preset[camIndex];
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// プリセット機能を取得します。
        /// </summary>
        /// <param name="camIndex">カメラ（入力）チャンネル数分</param>
        /// <param name="value">プリセットNo</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVideoCamPresetDisp(int videoLossIndex, int camIndex, ref string value)
        {
            string r;
            // Same display rule again: 0 becomes an empty string, any other preset its decimal
            // text.
            if (0 == m_eveAlarmVideo[videoLossIndex].Preset[camIndex])
            {
                r = string.Empty;
            }
            else
            {
                r = m_eveAlarmVideo[videoLossIndex].Preset[camIndex].ToString();
            }
            value = r;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region アラームビデオロステーブル（HD600用ﾋﾞﾃﾞｵﾛｽ）
        /// <summary>
        /// 「アラーム動作」動作モードを取得します。
        /// </summary>
        /// <param name="value">Live,Play</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVideoOperationMode(ref int value)
        {
            // One operation mode for all video-loss entries.
            value = m_EveAlarmVideoOperationMode;
            return (int)AcErrorCode.AcErr_OK;

        }
        /// <summary>
        /// 「アラーム動作」動作時の各モニタ操作を取得する。
        /// </summary>
        /// <param name="monitorNo">モニタNo</param>
        /// <param name="value">Live,Play,無視</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVideoMonitorAction(int videoLossIndex, int monitorNo, ref int value)
        {
            // Monitor action of a video-loss entry, read with no index check.
            value = m_eveAlarmVideo[videoLossIndex].MonitorActions[monitorNo];
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region アラームビデオモーションテーブル
        /// <summary>
        /// 記録カメラを取得します。
        /// </summary>
        /// <param name="value">記録カメラ</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdCamCh(int vmdIndex, ref int value)
        {
            // Returns RecChannel of the indexed VMD entry.
            value = m_eveAlarmVmd[vmdIndex].RecChannel;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// アラーム動作の記録カメラを取得します。
        /// </summary>
        /// <param name="camIndex">カメラ数分</param>
        /// <param name="value">アラーム動作時の記録カメラ</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdRecCam(int vmdIndex, int camIndex, ref int value)
        {
            // Per-camera RecOnOff value of the VMD entry.
            value = m_eveAlarmVmd[vmdIndex].RecOnOff[camIndex];
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// プリセットNoを取得します。
        /// </summary>
        /// <param name="camIndex">カメラ数分</param>
        /// <param name="value">プリセットNo</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdCamPreset(int vmdIndex, int camIndex, ref int value)
        {
            // Raw VMD preset, 0 included.
            value = m_eveAlarmVmd[vmdIndex].Preset[camIndex];
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// プリセットNoを取得します。
        /// </summary>
        /// <param name="camIndex">カメラ数分</param>
        /// <param name="value">プリセットNo</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdCamPresetDisp(int vmdIndex, int camIndex, ref string value)
        {
            string r;
            // VMD display rule: preset 0 gives "", any other value its decimal text.
            if (0 == m_eveAlarmVmd[vmdIndex].Preset[camIndex])
            {
                r = string.Empty;
            }
            else
            {
                r = m_eveAlarmVmd[vmdIndex].Preset[camIndex].ToString();
            }
            value = r;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 「アラーム動作」動作モードを取得します。
        /// </summary>
        /// <param name="value">Live,Play</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdOperationMode(ref int value)
        {
            // One operation mode for all VMD entries.
            value = m_EveAlarmVmdOperationMode;
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// 「アラーム動作」動作時の各モニタ操作を取得します．
        /// </summary>
        /// <param name="monitorNo">モニタNo</param>
        /// <param name="value">Live,Play,無視</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdMonitorAction(int vmdIndex, int monitorNo, ref int value)
        {
            // Monitor action of a VMD entry, read with no index check.
            value = m_eveAlarmVmd[vmdIndex].MonitorActions[monitorNo];
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// アラーム出力端子番号を取得します。
        /// </summary>
        /// <param name="value">端子番号</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdCamOutput(int vmdIndex, ref int value)
        {
            // Returns OutTrm of the VMD entry as stored.
            value = m_eveAlarmVmd[vmdIndex].OutTrm;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 検知精度(レベル)を取得します。
        /// </summary>
        /// <param name="value">1：低～5：高</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdCamDetect(int vmdIndex, ref int value)
        {
            // Returns the detect level as stored; the documented 1 to 5 range is not enforced
            // here.
            value = m_eveAlarmVmd[vmdIndex].Detect;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// VMD全体の検知領域の有無を取得します。
        /// </summary>
        /// <param name="value">VMD全体の検知領域の有無</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdAreaAll(int vmdIndex, ref int value)
        {
            // Returns the whole-area flag as stored; the per-area getters below read separate
            // arrays of the same entry.
            value = m_eveAlarmVmd[vmdIndex].VmdAreaAll;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// VMD検知領域のインデックスの感度を取得します。
        /// </summary>
        /// <param name="vmdAreaIndex">VMD検知領域のインデックス(0～3)</param>
        /// <param name="value">感度</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdAreaSensitivity(int vmdIndex, int vmdAreaIndex, ref int value)
        {
            // Sensitivity of one detection area in one VMD entry; vmdAreaIndex is not checked
            // against the documented 0 to 3 range.
            value = m_eveAlarmVmd[vmdIndex].VmdAreaSensitivity[vmdAreaIndex];
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// VMD検知領域のインデックスの有無を取得します。
        /// </summary>
        /// <param name="vmdAreaIndex">VMD検知領域のインデックス(0～3)</param>
        /// <param name="value">VMD検知領域の有無</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValEveVmdAreaRectangle(int vmdIndex, int vmdAreaIndex, ref Rectangle value)
        {
            // Rectangle is a struct, so the caller receives its own copy; changing the returned
            // rectangle does not alter the stored area.
            value = m_eveAlarmVmd[vmdIndex].VmdArea[vmdAreaIndex];
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region スケジュール
        /// <summary>
        /// タイムテーブルの開始時を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">タイムテーブルの開始時</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeStartHour(int index, int index2, ref int value)
        {
            // The schedule timetable is two-dimensional and read as [index, index2]; the start and
            // end hour and minute getters need the same pair to describe one slot.
            value = m_schTimeTable[index, index2].StartHour;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルの開始分を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">タイムテーブルの開始分</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeStartMin(int index, int index2, ref int value)
        {
            // Start minute of the same slot.
            value = m_schTimeTable[index, index2].StartMin;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルの終了時を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">タイムテーブルの終了時</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeEndHour(int index, int index2, ref int value)
        {
            // The End getters read the Stop fields of the slot, here StopHour.
            value = m_schTimeTable[index, index2].StopHour;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルの終了分を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">タイムテーブルの終了分</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeEndMin(int index, int index2, ref int value)
        {
            // End minute, from StopMin.
            value = m_schTimeTable[index, index2].StopMin;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルの動作モードを取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">タイムテーブルの動作モード</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeProgram(int index, int index2, ref int value)
        {
            // Returns ScheduleMode of the slot as the program value, unconverted.
            value = m_schTimeTable[index, index2].ScheduleMode;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルの外部アラーム動作を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">使用：true／未使用：false</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeEvent(int index, int index2, ref bool value)
        {
            // True only when EventMode equals PosTimeWeekEvent.Used; every other stored value
            // reads as false.
            value = ((int)PosTimeWeekEvent.Used == m_schTimeTable[index, index2].EventMode) ? true : false;

            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルのＦＴＰ送信（定時／通常）を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">使用：true／未使用：false</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeFtpIntSend(int index, int index2, ref bool value)
        {
            // Same test on FtpIntSend against its own enum; each flag compares with its own Used
            // member, so the enums need not share numbering.
            value = ((int)PosTimeWeekFtpIntSend.Used == m_schTimeTable[index, index2].FtpIntSend) ? true : false;

            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルのＦＴＰ送信（アラーム）を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">使用：true／未使用：false</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeFtpAlmSend(int index, int index2, ref bool value)
        {
            // Same test on FtpAlmSend against PosTimeWeekFtpAlmSend.Used.
            value = ((int)PosTimeWeekFtpAlmSend.Used == m_schTimeTable[index, index2].FtpAlmSend) ? true : false;

            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルのアラーム表示（ポップアップ）を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">使用：true／未使用：false</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeAlmPopup(int index, int index2, ref bool value)
        {
            // Same test on AlmPopup against PosTimeWeekAlmPopup.Used.
            value = ((int)PosTimeWeekAlmPopup.Used == m_schTimeTable[index, index2].AlmPopup) ? true : false;

            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルのＰＡＮＰ通知（アラーム）を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">使用：true／未使用：false</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimePanpSend(int index, int index2, ref bool value)
        {
            // Same test on PANPSend against PosTimeWeekPANPSend.Used.
            value = ((int)PosTimeWeekPANPSend.Used == m_schTimeTable[index, index2].PANPSend) ? true : false;

            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// タイムテーブルのアラーム通知メール（アラーム）を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">使用：true／未使用：false</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchTimeAlmMailSend(int index, int index2, ref bool value)
        {
            // Same test on AlmMail against PosTimeWeekAlmMail.Used.
            value = ((int)PosTimeWeekAlmMail.Used == m_schTimeTable[index, index2].AlmMail) ? true : false;

            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルのManual記録レートを取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">Manual記録レート</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchCamManualRate(int index, int index2, ref int value)
        {
            // m_schRecCam is also two-dimensional; the quality getters further down call the same
            // two indexes programIdex and camIndex.
            value = m_schRecCam[index, index2].ManualRate;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルのSchedule記録レートを取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">Schedule記録レート</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchCamScheduleRate(int index, int index2, ref int value)
        {
            // Schedule rate of the same program and camera cell.
            value = m_schRecCam[index, index2].ScheduleRate;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルのEvent-Pre記録レートを取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">Event-Pre記録レート</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchCamEvtPreRate(int index, int index2, ref int value)
        {
            // Event pre-record rate of the cell.
            value = m_schRecCam[index, index2].EventPreRecRate;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルの Event-Pre記録秒数を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">Event-Pre記録秒数</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchCamEvtPreTime(int index, int index2, ref int value)
        {
            // Event pre-record time in seconds, per the doc, returned as stored.
            value = m_schRecCam[index, index2].EventPreRecTime;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルのEvent-Post記録レートを取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">Event-Post記録レート</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchCamEvtPostRate(int index, int index2, ref int value)
        {
            // Event post-record rate of the cell.
            value = m_schRecCam[index, index2].EventPostRecRate;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルの Event-Post記録秒数を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="index2">インデックス値</param>
        /// <param name="value">Event-Post記録秒数</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchCamEvtPostTime(int index, int index2, ref int value)
        {
            // Event post-record time of the cell, returned as stored.
            value = m_schRecCam[index, index2].EventPostRecTime;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルの記録画質を取得します。
        /// </summary>
        /// <param name="value">記録画質[addr] (標準:記録レート＝値)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValSchCamResolution(int programIdex, ref int value)
        {
            // One-dimensional: resolution is held per program in its own array, not per camera
            // inside m_schRecCam.
            value = m_SchCamResolution[programIdex];
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルのManual記録画質を取得します。
        /// </summary>
        /// <param name="value">Manual記録画質</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValSchCamManualQuality(int programIdex, int camIndex, ref int value)
        {
            // Manual quality from the same cell that holds the manual rate above.
            value = m_schRecCam[programIdex, camIndex].ManualQuality;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルのSchedule記録画質を取得します。
        /// </summary>
        /// <param name="value">Schedule記録画質</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValSchCamScheduleQuality(int programIdex, int camIndex, ref int value)
        {
            // Schedule quality of the cell.
            value = m_schRecCam[programIdex, camIndex].ScheduleQuality;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルのEvent-Pre記録画質を取得します。
        /// </summary>
        /// <param name="value">Event-Pre記録画質</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValSchCamEvtPreQuality(int programIdex, int camIndex, ref int value)
        {
            // Event pre-record quality of the cell.
            value = m_schRecCam[programIdex, camIndex].EventPreQuality;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラテーブルのEvent-Post記録画質を取得します。
        /// </summary>
        /// <param name="value">Event-Post記録画質</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValSchCamEvtPostQuality(int programIdex, int camIndex, ref int value)
        {
            // Event post-record quality of the cell.
            value = m_schRecCam[programIdex, camIndex].EventPostQuality;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 特別日の月(固定日の月)を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="value">特別日の月(固定日の月)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchSpecialMonth(int index, ref int value)
        {
            // Month of the indexed special day; the month, day and date getters need the same
            // index to describe one special day.
            value = m_schSpDay[index].Month; ;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 特別日の日(固定日の日)を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="value">特別日の日(固定日の日)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchSpecialDay(int index, ref int value)
        {
            // Day of the indexed special day.
            value = m_schSpDay[index].Day;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 特別日の曜日(第n*の*曜日の*曜日)を取得します。
        /// </summary>
        /// <param name="index">インデックス値</param>
        /// <param name="value">特別日の曜日(第n*の*曜日の*曜日)</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected override int GetValSchSpecialDate(int index, ref int value)
        {
            // Date field of the special day, returned as stored.
            value = m_schSpDay[index].Date;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region ディスプレイ表示
        /// <summary>
        /// 時刻・日付表示位置を取得します。
        /// </summary>
        /// <param name="value">時刻・日付表示位置</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispCamTimePosition(ref int value)
        {
            // Time and date display position as stored.
            value = m_CamTimePosition;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// カメラタイトル表示位置を取得します。
        /// </summary>
        /// <param name="value">カメラタイトル表示位置</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispCamTitlePosition(ref int value)
        {
            // Camera title display position as stored.
            value = m_CamTitlePosition;
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// カメラ番号表示を取得します。
        /// </summary>
        /// <param name="value">カメラ番号表示</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispBoarderMode(ref int value)
        {
            // Returns m_BoarderMode as stored.
            value = m_BoarderMode;
            return (int)AcErrorCode.AcErr_OK;
        }

        /// <summary>
        /// ブラックベルト表示を取得します。
        /// </summary>
        /// <param name="value">ブラックベルト表示</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispBlackBelt(ref int value)
        {
            // Black belt display setting as stored.
            value = m_BlackBelt;
            return (int)AcErrorCode.AcErr_OK;
        }
        #endregion
        #region ディスプレイ制御(ローカル)モニタ1
        /// <summary>
        /// 表示分割の表示有効を取得します。
        /// </summary>
        /// <param name="value">表示有効</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispSetScreenEnable(int dispIndex, ref int value)
        {
            // Returns OnOFF of one display split entry.
            value = m_DispSetScreen[dispIndex].OnOFF;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 表示分割のカメラ表示を取得します。
        /// </summary>
        /// <param name="value">カメラ表示[index]</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispSetScreenCamDisp(int dispIndex, int camIndex, ref int value)
        {
            // Camera shown at position camIndex of one display split; neither index is checked.
            value = m_DispSetScreen[dispIndex].DisplayCamera[camIndex];
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 監視モニタ１の日付・時刻表示を取得します。
        /// </summary>
        /// <param name="value">日付・時刻表示</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispMon1TimeDateDisplay(ref int value)
        {
            // Monitor 1 time and date display setting.
            value = m_DispMon1TimeDateDisplay;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 監視モニタ１のカメラタイトル表示を取得します。
        /// </summary>
        /// <param name="value">カメラタイトル表示</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispMon1CameraTitleDisplay(ref int value)
        {
            // Monitor 1 camera title display setting.
            value = m_DispMon1CameraTitleDisplay;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 監視モニタ１のアラーム発生時の表示を取得します。
        /// </summary>
        /// <param name="value">アラーム発生時の表示</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispMon1AlarmDisplay(ref int value)
        {
            // Monitor 1 display setting for alarms.
            value = m_DispMon1AlarmDisplay;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 監視モニタ１のログイン画面を取得します。
        /// </summary>
        /// <param name="value">ログイン画面</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispMon1LoginScreen(ref int value)
        {
            // Monitor 1 login screen setting.
            value = m_DispMon1LoginScreen;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 監視モニタ１の非認証表示を取得します。
        /// </summary>
        /// <param name="value">非認証表示</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispMon1SecretView(ref int value)
        {
            // Monitor 1 secret view setting.
            value = m_DispMon1SecretView;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 監視モニタ１のライブシーケンス画面を取得します。(ステップ番号指定)
        /// </summary>
        /// <param name="stepNo">ステップ番号</param>
        /// <param name="value">ライブシーケンス画面</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispMon1LiveSeqScreen(int stepNo, ref int value)
        {
            // stepNo is used directly as the index into the live sequence, so if step numbers
            // start at 1 the caller must subtract 1 first.
            value = m_DispMon1LiveSequence[stepNo].Screen;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 監視モニタ１のライブシーケンスプリセットを取得します。(ステップ番号指定)
        /// </summary>
        /// <param name="stepNo">ステップ番号</param>
        /// <param name="value">ライブシーケンスプリセット</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispMon1LiveSeqPreset(int stepNo, ref int value)
        {
            // Raw preset of the step; 0 stays 0 here.
            value = m_DispMon1LiveSequence[stepNo].Preset;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 監視モニタ１のライブシーケンスプリセットを取得します。(ステップ番号指定)
        /// </summary>
        /// <param name="stepNo">ステップ番号</param>
        /// <param name="value">ライブシーケンスプリセット</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispMon1LiveSeqPresetDisp(int stepNo, ref string value)
        {
            string r;
            // Same display rule as the alarm presets: 0 gives "", any other preset its decimal
            // text.
            if (0 == m_DispMon1LiveSequence[stepNo].Preset)
            {
                r = string.Empty;
            }
            else
            {
                r = m_DispMon1LiveSequence[stepNo].Preset.ToString();
            }
            value = r;
            return (int)AcErrorCode.AcErr_OK;
        }
        /// <summary>
        /// 監視モニタ１のライブシーケンス滞在時間を取得します。(ステップ番号指定)
        /// </summary>
        /// <param name="stepNo">ステップ番号</param>
        /// <param name="value">ライブシーケンス滞在時間</param>
        /// <returns>正常：AcErr_OK 処理エラー： AcErr_SystemError</returns>
        protected virtual int GetValDispMon1LiveSeqDwellTime(int stepNo, ref int value)
        {
            // Dwell time of the step, returned as stored.
            value = m_DispMon1LiveSequence[stepNo].DwellTime;
            return (int)AcErrorCode.AcErr_OK;
        }

        #endregion
        #endregion
    }
}
