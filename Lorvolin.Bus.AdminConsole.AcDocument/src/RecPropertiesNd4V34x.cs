using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// Spec.4.34x
    /// </summary>
    public class RecPropertiesNd4V34x : RecPropertiesNd4V33x
    {
        public RecPropertiesNd4V34x()
            : base()
        {
        }

        /// <summary>
        /// GET option対応テーブル生成
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // The base tables must be filled first. Line 40 and the similar lines read
            // m_tblRateType3[0x130001], and the Remove/Add pairs replace base entries, so both
            // depend on those entries already being present. Every Add below also assumes its key
            // is new; a key the base already added would make Add throw.
            base.CreateGetOptionTable();

            // This single array object is stored under all four WV-SLE310L MPEG4 keys. Changing
            // its contents later changes the options for all four entries at once.
            int[] propOptions = { 0x00 };

            // 音声対応
            m_tblCamAudio.Add(0x60, this.m_optOnOff);   // WV-SLE310
            m_tblCamAudio.Add(0x63, this.m_optOnOff);   // WV-SLE310V
            m_tblCamAudio.Add(0x65, this.m_optOnOff);   // WV-SLE310J
            m_tblCamAudio.Add(0x5f, this.m_optOnOff);   // WV-SLE310L
            m_tblCamAudio.Add(0x64, this.m_optOnOff);   // WV-SLE316
            m_tblCamAudio.Add(0x62, this.m_optOnOff);   // WV-SLE316V
            m_tblCamAudio.Add(0x61, this.m_optOnOff);   // WV-SLE316L

            // レート制限(自社レコーダー型式：WJ-ND400)
            m_tblRateType3.Add(0x600001, m_tblRateType3[0x130001]); // WV-SLE310 - 240
            m_tblRateType3.Add(0x600006, this.m_optOnOff);  // WV-SLE310 - 240/H.264(1)
            m_tblRateType3.Add(0x600007, this.m_optOnOff);  // WV-SLE310 - 240/H.264(2)
            m_tblRateType3.Add(0x630001, m_tblRateType3[0x130001]); // WV-SLE310V - 240
            m_tblRateType3.Add(0x630006, this.m_optOnOff);  // WV-SLE310V - 240/H.264(1)
            m_tblRateType3.Add(0x630007, this.m_optOnOff);  // WV-SLE310V - 240/H.264(2)
            m_tblRateType3.Add(0x650001, m_tblRateType3[0x130001]); // WV-SLE310J - 240
            m_tblRateType3.Add(0x650006, this.m_optOnOff);  // WV-SLE310J - 240/H.264(1)
            m_tblRateType3.Add(0x650007, this.m_optOnOff);  // WV-SLE310J - 240/H.264(2)
            m_tblRateType3.Add(0x640001, m_tblRateType3[0x130001]); // WV-SLE316 - 240
            m_tblRateType3.Add(0x640006, this.m_optOnOff);  // WV-SLE316 - 240/H.264(1)
            m_tblRateType3.Add(0x640007, this.m_optOnOff);  // WV-SLE316 - 240/H.264(2)
            m_tblRateType3.Add(0x620001, m_tblRateType3[0x130001]); // WV-SLE316V - 240
            m_tblRateType3.Add(0x620006, this.m_optOnOff);  // WV-SLE316V - 240/H.264(1)
            m_tblRateType3.Add(0x620007, this.m_optOnOff);  // WV-SLE316V - 240/H.264(2)
            m_tblRateType3.Add(0x610001, m_tblRateType3[0x130001]); // WV-SLE316L - 240
            m_tblRateType3.Add(0x610006, this.m_optOnOff);  // WV-SLE316L - 240/H.264(1)
            m_tblRateType3.Add(0x610007, this.m_optOnOff);  // WV-SLE316L - 240/H.264(2)
            m_tblRateType3.Add(0x5F0001, m_tblRateType3[0x130001]);  // WV-SLE310L - 240
            m_tblRateType3.Add(0x5F0006, this.m_optOnOff);  // WV-SLE310L - 240/H.264(1)
            m_tblRateType3.Add(0x5F0007, this.m_optOnOff);  // WV-SLE310L - 240/H.264(2)
            // These MPEG4 keys (compression codes 0x09 to 0x0C) exist only for model 0x5f. They
            // match the extra codes in MODEL35VCAM and the common codes 292 to 295.
            m_tblRateType3.Add(0x5f0009, propOptions);      // WV-SLE310L - 15/MPEG4
            m_tblRateType3.Add(0x5f000A, propOptions);      // WV-SLE310L - 12/MPEG4
            m_tblRateType3.Add(0x5f000B, propOptions);      // WV-SLE310L - 10/MPEG4
            m_tblRateType3.Add(0x5f000C, propOptions);      // WV-SLE310L - 8 /MPEG4
            // Hashtable.Add and Dictionary.Add both throw when the key already exists, so the 0x5d
            // and 0x5e H.264 entries are removed first and then re-added with m_optOnOff. Remove
            // does nothing when a key is absent, so this pair works whether or not the base class
            // created them. The same Remove-then-Add pattern is repeated for 0x5e below.
            m_tblRateType3.Remove(0x5d0006);
            m_tblRateType3.Remove(0x5d0007);
            m_tblRateType3.Add(0x5d0006, this.m_optOnOff);
            m_tblRateType3.Add(0x5d0007, this.m_optOnOff);
            m_tblRateType3.Remove(0x5e0006);
            m_tblRateType3.Remove(0x5e0007);
            m_tblRateType3.Add(0x5e0006, this.m_optOnOff);
            m_tblRateType3.Add(0x5e0007, this.m_optOnOff);

            // 登録個別
            int[] REG_COMMON_X1 = { 0x00, 0x5C, 0x38, 0x39, 0x3A, 0x3B, 0x01, 0x11, 0x15, 0x16, 0x03, 0x02, 0x12, 0x17, 0x13, 0x04, 0x05, 0x18, 0x06, 0x09, 0x0A, 0x0B, 0x0C,
							        0x0D, 0x0E, 0x0F, 0x10, 0x19, 0x07, 0x14, 0x08, 0x3F, 0x3E, 0x4A, 0x60, 0x45, 0x46, 0x63, 0x34, 0x35, 0x5D, 0x57, 0x3C, 0x30,
							        0x31, 0x4D, 0x55, 0x54, 0x48, 0x62, 0x53, 0x51, 0x52, 0x4C, 0x4B, 0x43, 0x44, 0x49, 0x5E, 0x4E, 0x61, 0x1A, 0x1B, 0x1C, 0x1D, 0x37 };
            // The X3 and L3 lists are registered under keys 0x010000 and 0x010001. They differ
            // from X1 and L1 by extra item codes, and the order of each list is kept as written.
            int[] REG_COMMON_X3 = { 0x00, 0x5C, 0x38, 0x39, 0x3A, 0x3B, 0x01, 0x11, 0x15, 0x03, 0x02, 0x12, 0x17, 0x13, 0x04, 0x05, 0x18, 0x06, 0x09, 0x0A, 0x0B, 0x0C,
							        0x0D, 0x0E, 0x0F, 0x10, 0x19, 0x07, 0x14, 0x08, 0x3F, 0x3E, 0x4A, 0x60, 0x45, 0x46, 0x63, 0x33, 0x35, 0x36, 0x65, 0x40, 0x41,
							        0x5D, 0x5F, 0x56, 0x57, 0x58, 0x59, 0x3C, 0x3D, 0x2F, 0x31, 0x32, 0x64, 0x4F, 0x4D, 0x55, 0x54, 0x47, 0x48, 0x62, 0x53, 0x51,
							        0x52, 0x4C, 0x4B, 0x42, 0x43, 0x44, 0x49, 0x5E, 0x50, 0x4E, 0x61, 0x1A, 0x1B, 0x1C, 0x1D, 0x37 };
            int[] REG_COMMON_L1 = { 0x00, 0x5A, 0x1E, 0x25, 0x26, 0x1F, 0x20, 0x21, 0x22, 0x27, 0x28, 0x29, 0x2A, 0x2B, 0x2C, 0x2D, 0x2E, 0x5B };
            int[] REG_COMMON_L3 = { 0x00, 0x5A, 0x23, 0x24, 0x1E, 0x25, 0x26, 0x1F, 0x20, 0x21, 0x22, 0x27, 0x28, 0x29, 0x2A, 0x2B, 0x2C, 0x2D, 0x2E, 0x5B };

            // This replaces the whole registration table rather than extending it, so every entry
            // the base classes put in m_tblRegCameras is dropped. Only the four keys added below
            // exist after this point, and any lookup for another key will find nothing.
            this.m_tblRegCameras = new Hashtable();
            this.m_tblRegCameras.Add(0x00, REG_COMMON_X1);
            this.m_tblRegCameras.Add(0x01, REG_COMMON_L1);
            this.m_tblRegCameras.Add(0x010000, REG_COMMON_X3);
            this.m_tblRegCameras.Add(0x010001, REG_COMMON_L3);

            // モデル、使用可能な圧縮方式
            int[] MODEL35 = { 0x01, 0x06, 0x07 };
            // This list is MODEL35 plus 0x09 to 0x0C, so only model 0x5f offers the MPEG4 options
            // that have rate entries above.
            int[] MODEL35VCAM = { 0x01, 0x06, 0x07, 0x09, 0x0A, 0x0B, 0x0C };
            // MODEL35 is one shared array, so all six models point at the same instance.
            m_tblRegCamComp.Add(0x60, MODEL35);
            m_tblRegCamComp.Add(0x61, MODEL35);
            m_tblRegCamComp.Add(0x62, MODEL35);
            m_tblRegCamComp.Add(0x63, MODEL35);
            m_tblRegCamComp.Add(0x64, MODEL35);
            m_tblRegCamComp.Add(0x65, MODEL35);
            m_tblRegCamComp.Add(0x5f, MODEL35VCAM);
        }

        /// <summary>
        /// カメラモデルコード／圧縮方式共通コードテーブル生成(WJ-ND400対応)
        /// </summary>
        protected override void CreateConvCamModelComp()
        {
            base.CreateConvCamModelComp();

            // カメラモデルコード／圧縮方式共通コードテーブルから、
            //   追加するカメラモデル情報をインポート
            this.m_tblCamModelComp.Add(6291457, 280);   // WV-SLE310 - 240
            this.m_tblCamModelComp.Add(6291462, 281);   // WV-SLE310 - 240/H.264(1)
            this.m_tblCamModelComp.Add(6291463, 282);   // WV-SLE310 - 240/H.264(2)
            this.m_tblCamModelComp.Add(6488065, 283);   // WV-SLE310V - 240
            this.m_tblCamModelComp.Add(6488070, 284);   // WV-SLE310V - 240/H.264(1)
            this.m_tblCamModelComp.Add(6488071, 285);   // WV-SLE310V - 240/H.264(2)
            this.m_tblCamModelComp.Add(6619137, 286);   // WV-SLE310J - 240
            this.m_tblCamModelComp.Add(6619142, 287);   // WV-SLE310J - 240/H.264(1)
            this.m_tblCamModelComp.Add(6619143, 288);   // WV-SLE310J - 240/H.264(2)
            this.m_tblCamModelComp.Add(6225921, 289);   // WV-SLE310L - 240
            this.m_tblCamModelComp.Add(6225926, 290);   // WV-SLE310L - 240/H.264(1)
            this.m_tblCamModelComp.Add(6225927, 291);   // WV-SLE310L - 240/H.264(2)
            this.m_tblCamModelComp.Add(6225929, 292);   // WV-SLE310L - 15/MPEG4
            this.m_tblCamModelComp.Add(6225930, 293);   // WV-SLE310L - 12/MPEG4
            this.m_tblCamModelComp.Add(6225931, 294);   // WV-SLE310L - 10/MPEG4
            this.m_tblCamModelComp.Add(6225932, 295);   // WV-SLE310L - 8 /MPEG4
            this.m_tblCamModelComp.Add(6553601, 296);   // WV-SLE316 - 240
            this.m_tblCamModelComp.Add(6553606, 297);   // WV-SLE316 - 240/H.264(1)
            this.m_tblCamModelComp.Add(6553607, 298);   // WV-SLE316 - 240/H.264(2)
            this.m_tblCamModelComp.Add(6422529, 299);   // WV-SLE316V - 240
            this.m_tblCamModelComp.Add(6422534, 300);   // WV-SLE316V - 240/H.264(1)
            this.m_tblCamModelComp.Add(6422535, 301);   // WV-SLE316V - 240/H.264(2)
            this.m_tblCamModelComp.Add(6356993, 302);   // WV-SLE316L - 240
            this.m_tblCamModelComp.Add(6356998, 303);   // WV-SLE316L - 240/H.264(1)
            this.m_tblCamModelComp.Add(6356999, 304);   // WV-SLE316L - 240/H.264(2)
        }

        /// <summary>
        /// カメラモデルコードとカメラの入力ポート数テーブルの生成(WJ-ND400対応)
        /// </summary>
        protected override void CreateConvCamIfNo()
        {
            base.CreateConvCamIfNo();

            /* カメラモデルコードとカメラの入力ポート数テーブルから、 */
            /*   追加するカメラモデル情報をインポート */
            this.m_tblCamIfNo.Add(280, 17); // WV-SLE310 - 240
            this.m_tblCamIfNo.Add(281, 35); // WV-SLE310 - 240/H.264(1)
            this.m_tblCamIfNo.Add(282, 36); // WV-SLE310 - 240/H.264(2)
            this.m_tblCamIfNo.Add(283, 17); // WV-SLE310V - 240
            this.m_tblCamIfNo.Add(284, 35); // WV-SLE310V - 240/H.264(1)
            this.m_tblCamIfNo.Add(285, 36); // WV-SLE310V - 240/H.264(2)
            this.m_tblCamIfNo.Add(286, 17); // WV-SLE310J - 240
            this.m_tblCamIfNo.Add(287, 35); // WV-SLE310J - 240/H.264(1)
            this.m_tblCamIfNo.Add(288, 36); // WV-SLE310J - 240/H.264(2)
            this.m_tblCamIfNo.Add(289, 17); // WV-SLE310L - 240
            this.m_tblCamIfNo.Add(290, 35); // WV-SLE310L - 240/H.264(1)
            this.m_tblCamIfNo.Add(291, 36); // WV-SLE310L - 240/H.264(2)
            this.m_tblCamIfNo.Add(292, 49); // WV-SLE310L - 15/MPEG4
            this.m_tblCamIfNo.Add(293, 53); // WV-SLE310L - 12/MPEG4
            this.m_tblCamIfNo.Add(294, 57); // WV-SLE310L - 10/MPEG4
            this.m_tblCamIfNo.Add(295, 61); // WV-SLE310L - 8 /MPEG4
            this.m_tblCamIfNo.Add(296, 17); // WV-SLE316 - 240
            this.m_tblCamIfNo.Add(297, 35); // WV-SLE316 - 240/H.264(1)
            this.m_tblCamIfNo.Add(298, 36); // WV-SLE316 - 240/H.264(2)
            this.m_tblCamIfNo.Add(299, 17); // WV-SLE316V - 240
            this.m_tblCamIfNo.Add(300, 35); // WV-SLE316V - 240/H.264(1)
            this.m_tblCamIfNo.Add(301, 36); // WV-SLE316V - 240/H.264(2)
            this.m_tblCamIfNo.Add(302, 17); // WV-SLE316L - 240
            this.m_tblCamIfNo.Add(303, 35); // WV-SLE316L - 240/H.264(1)
            this.m_tblCamIfNo.Add(304, 36); // WV-SLE316L - 240/H.264(2)
        }

        /// <summary>
        /// カメラモデルコードとカメラのメーカコードテーブルの生成(WJ-ND400対応)
        /// </summary>
        protected override void CreateConvCamMaker()
        {
            base.CreateConvCamMaker();

            /* カメラモデルコードとカメラのメーカコードテーブルから、 */
            /*   追加するカメラモデル情報（カメラメーカ）をインポート */
            this.m_tblCamMaker.Add(280, 0x00);  // WV-SLE310 - 240
            this.m_tblCamMaker.Add(281, 0x00);  // WV-SLE310 - 240/H.264(1)
            this.m_tblCamMaker.Add(282, 0x00);  // WV-SLE310 - 240/H.264(2)
            this.m_tblCamMaker.Add(283, 0x00);  // WV-SLE310V - 240
            this.m_tblCamMaker.Add(284, 0x00);  // WV-SLE310V - 240/H.264(1)
            this.m_tblCamMaker.Add(285, 0x00);  // WV-SLE310V - 240/H.264(2)
            this.m_tblCamMaker.Add(286, 0x00);  // WV-SLE310J - 240
            this.m_tblCamMaker.Add(287, 0x00);  // WV-SLE310J - 240/H.264(1)
            this.m_tblCamMaker.Add(288, 0x00);  // WV-SLE310J - 240/H.264(2)
            this.m_tblCamMaker.Add(289, 0x00);  // WV-SLE310L - 240
            this.m_tblCamMaker.Add(290, 0x00);  // WV-SLE310L - 240/H.264(1)
            this.m_tblCamMaker.Add(291, 0x00);  // WV-SLE310L - 240/H.264(2)
            this.m_tblCamMaker.Add(292, 0x00);  // WV-SLE310L - 15/MPEG4
            this.m_tblCamMaker.Add(293, 0x00);  // WV-SLE310L - 12/MPEG4
            this.m_tblCamMaker.Add(294, 0x00);  // WV-SLE310L - 10/MPEG4
            this.m_tblCamMaker.Add(295, 0x00);  // WV-SLE310L - 8 /MPEG4
            this.m_tblCamMaker.Add(296, 0x00);  // WV-SLE316 - 240
            this.m_tblCamMaker.Add(297, 0x00);  // WV-SLE316 - 240/H.264(1)
            this.m_tblCamMaker.Add(298, 0x00);  // WV-SLE316 - 240/H.264(2)
            this.m_tblCamMaker.Add(299, 0x00);  // WV-SLE316V - 240
            this.m_tblCamMaker.Add(300, 0x00);  // WV-SLE316V - 240/H.264(1)
            this.m_tblCamMaker.Add(301, 0x00);  // WV-SLE316V - 240/H.264(2)
            this.m_tblCamMaker.Add(302, 0x00);  // WV-SLE316L - 240
            this.m_tblCamMaker.Add(303, 0x00);  // WV-SLE316L - 240/H.264(1)
            this.m_tblCamMaker.Add(304, 0x00);  // WV-SLE316L - 240/H.264(2)
        }

        /// <summary>
        /// カメラモデルコードとカメラのモデルコードテーブルを生成(WJ-ND400対応)
        /// </summary>
        protected override void CreateConvCamModel()
        {
            base.CreateConvCamModel();

            /* カメラモデルコードとカメラのモデルコードテーブルから、 */
            /*   追加するカメラモデル情報（カメラモデル）をインポート */
            this.m_tblCamModel.Add(280, 0x60);  // WV-SLE310 - 240
            this.m_tblCamModel.Add(281, 0x60);  // WV-SLE310 - 240/H.264(1)
            this.m_tblCamModel.Add(282, 0x60);  // WV-SLE310 - 240/H.264(2)
            this.m_tblCamModel.Add(283, 0x63);  // WV-SLE310V - 240
            this.m_tblCamModel.Add(284, 0x63);  // WV-SLE310V - 240/H.264(1)
            this.m_tblCamModel.Add(285, 0x63);  // WV-SLE310V - 240/H.264(2)
            this.m_tblCamModel.Add(286, 0x65);  // WV-SLE310J - 240
            this.m_tblCamModel.Add(287, 0x65);  // WV-SLE310J - 240/H.264(1)
            this.m_tblCamModel.Add(288, 0x65);  // WV-SLE310J - 240/H.264(2)
            this.m_tblCamModel.Add(289, 0x5F);  // WV-SLE310L - 240
            this.m_tblCamModel.Add(290, 0x5F);  // WV-SLE310L - 240/H.264(1)
            this.m_tblCamModel.Add(291, 0x5F);  // WV-SLE310L - 240/H.264(2)
            this.m_tblCamModel.Add(292, 0x5F);  // WV-SLE310L - 15/MPEG4
            this.m_tblCamModel.Add(293, 0x5F);  // WV-SLE310L - 12/MPEG4
            this.m_tblCamModel.Add(294, 0x5F);  // WV-SLE310L - 10/MPEG4
            this.m_tblCamModel.Add(295, 0x5F);  // WV-SLE310L - 8 /MPEG4
            this.m_tblCamModel.Add(296, 0x64);  // WV-SLE316 - 240
            this.m_tblCamModel.Add(297, 0x64);  // WV-SLE316 - 240/H.264(1)
            this.m_tblCamModel.Add(298, 0x64);  // WV-SLE316 - 240/H.264(2)
            this.m_tblCamModel.Add(299, 0x62);  // WV-SLE316V - 240
            this.m_tblCamModel.Add(300, 0x62);  // WV-SLE316V - 240/H.264(1)
            this.m_tblCamModel.Add(301, 0x62);  // WV-SLE316V - 240/H.264(2)
            this.m_tblCamModel.Add(302, 0x61);  // WV-SLE316L - 240
            this.m_tblCamModel.Add(303, 0x61);  // WV-SLE316L - 240/H.264(1)
            this.m_tblCamModel.Add(304, 0x61);  // WV-SLE316L - 240/H.264(2)
        }

        /// <summary>
        /// カメラモデルコードとカメラの圧縮方式テーブルを生成(WJ-ND400対応)
        /// </summary>
        protected override void CreateConvCamCompress()
        {
            base.CreateConvCamCompress();

            /* カメラモデルコードとカメラの圧縮方式テーブルから、 */
            /*   追加するカメラモデル情報（圧縮方式）をインポート */
            this.m_tblCamCompress.Add(280, 0x01);   // WV-SLE310 - 240
            this.m_tblCamCompress.Add(281, 0x06);   // WV-SLE310 - 240/H.264(1)
            this.m_tblCamCompress.Add(282, 0x07);   // WV-SLE310 - 240/H.264(2)
            this.m_tblCamCompress.Add(283, 0x01);   // WV-SLE310V - 240
            this.m_tblCamCompress.Add(284, 0x06);   // WV-SLE310V - 240/H.264(1)
            this.m_tblCamCompress.Add(285, 0x07);   // WV-SLE310V - 240/H.264(2)
            this.m_tblCamCompress.Add(286, 0x01);   // WV-SLE310J - 240
            this.m_tblCamCompress.Add(287, 0x06);   // WV-SLE310J - 240/H.264(1)
            this.m_tblCamCompress.Add(288, 0x07);   // WV-SLE310J - 240/H.264(2)
            this.m_tblCamCompress.Add(289, 0x01);   // WV-SLE310L - 240
            this.m_tblCamCompress.Add(290, 0x06);   // WV-SLE310L - 240/H.264(1)
            this.m_tblCamCompress.Add(291, 0x07);   // WV-SLE310L - 240/H.264(2)
            this.m_tblCamCompress.Add(292, 0x09);   // WV-SLE310L - 15/MPEG4
            this.m_tblCamCompress.Add(293, 0x0A);   // WV-SLE310L - 12/MPEG4
            this.m_tblCamCompress.Add(294, 0x0B);   // WV-SLE310L - 10/MPEG4
            this.m_tblCamCompress.Add(295, 0x0C);   // WV-SLE310L - 8 /MPEG4
            this.m_tblCamCompress.Add(296, 0x01);   // WV-SLE316 - 240
            this.m_tblCamCompress.Add(297, 0x06);   // WV-SLE316 - 240/H.264(1)
            this.m_tblCamCompress.Add(298, 0x07);   // WV-SLE316 - 240/H.264(2)
            this.m_tblCamCompress.Add(299, 0x01);   // WV-SLE316V - 240
            this.m_tblCamCompress.Add(300, 0x06);   // WV-SLE316V - 240/H.264(1)
            this.m_tblCamCompress.Add(301, 0x07);   // WV-SLE316V - 240/H.264(2)
            this.m_tblCamCompress.Add(302, 0x01);   // WV-SLE316L - 240
            this.m_tblCamCompress.Add(303, 0x06);   // WV-SLE316L - 240/H.264(1)
            this.m_tblCamCompress.Add(304, 0x07);   // WV-SLE316L - 240/H.264(2)
        }

        /// <summary>
        /// 設定可能カメラ通信ポートテーブル生成(WJ-ND400対応)
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
            // This override only calls the base, so the settable port table is the same as the
            // base class's.
            base.CreateSettableCamNetPort();
        }

        /// <summary>
        /// カメラ入力ポート数取得
        /// </summary>
        /// <param name="propOptions">入力ポート数ポインタ</param>
        /// <returns>結果コード</returns>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            // WJ-ND400機能追加
            int nRet = base.GetOptCamIfNo(ref propOptions);
            // When the base call fails, its result code is returned unchanged and propOptions is
            // left exactly as the base set it, with nothing appended.
            if (Define.RECLOOKUP_SUCCESS != nRet)
            {
                return nRet;
            }
            List<int> lstItem = new List<int>();
            // On success this reads Length, so the base must return a non-null array. An empty
            // array is allowed and yields only the 25 values appended below.
            int len = propOptions.Length;
            for (int Ix = 0; Ix < len; Ix++)
            {
                lstItem.Add(propOptions[Ix]);
            }
            // The values keep their duplicates (17, 35 and 36 repeat), giving one entry per common
            // code from 280 to 304 in the same order as the list built in
            // GetOptCamNetModelCompress. Entries added here must be kept in step with that list.
            lstItem.Add(17);    // WV-SLE310 - 240
            lstItem.Add(35);    // WV-SLE310 - 240/H.264(1)
            lstItem.Add(36);    // WV-SLE310 - 240/H.264(2)
            lstItem.Add(17);    // WV-SLE310V - 240
            lstItem.Add(35);    // WV-SLE310V - 240/H.264(1)
            lstItem.Add(36);    // WV-SLE310V - 240/H.264(2)
            lstItem.Add(17);    // WV-SLE310J - 240
            lstItem.Add(35);    // WV-SLE310J - 240/H.264(1)
            lstItem.Add(36);    // WV-SLE310J - 240/H.264(2)
            lstItem.Add(17);    // WV-SLE310L - 240
            lstItem.Add(35);    // WV-SLE310L - 240/H.264(1)
            lstItem.Add(36);    // WV-SLE310L - 240/H.264(2)
            lstItem.Add(49);    // WV-SLE310L - 15/MPEG4
            lstItem.Add(53);    // WV-SLE310L - 12/MPEG4
            lstItem.Add(57);    // WV-SLE310L - 10/MPEG4
            lstItem.Add(61);    // WV-SLE310L - 8 /MPEG4
            lstItem.Add(17);    // WV-SLE316 - 240
            lstItem.Add(35);    // WV-SLE316 - 240/H.264(1)
            lstItem.Add(36);    // WV-SLE316 - 240/H.264(2)
            lstItem.Add(17);    // WV-SLE316V - 240
            lstItem.Add(35);    // WV-SLE316V - 240/H.264(1)
            lstItem.Add(36);    // WV-SLE316V - 240/H.264(2)
            lstItem.Add(17);    // WV-SLE316L - 240
            lstItem.Add(35);    // WV-SLE316L - 240/H.264(1)
            lstItem.Add(36);    // WV-SLE316L - 240/H.264(2)
            // The caller receives a new array made of the base values followed by the appended
            // ones; the array the base returned is not modified.
            propOptions = lstItem.ToArray();
            return Define.RECLOOKUP_SUCCESS;
        }

        /// <summary>
        /// プロパティー(GET対象情報[カメラ通信情報^カメラモデル／圧縮方式共通コード])のオプション情報取得
        /// </summary>
        /// <param name="propOptions">オプション情報ポインタ</param>
        /// <returns>結果コード</returns>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            int nRet = base.GetOptCamNetModelCompress(ref propOptions);
            if (Define.RECLOOKUP_SUCCESS != nRet)
            {
                return nRet;
            }
            // The base options are copied first, so the new common codes always come after the
            // base codes, in ascending order from 280 to 304.
            List<int> lstItem = new List<int>();
            int len = propOptions.Length;
            for (int Ix = 0; Ix < len; Ix++)
            {
                lstItem.Add(propOptions[Ix]);
            }
            // This order matches the one used in GetOptCamIfNo: SLE310, 310V, 310J, 310L
            // (including the four MPEG4 entries), then 316, 316V and 316L.
            lstItem.Add(280);    // WV-SLE310 - 240
            lstItem.Add(281);    // WV-SLE310 - 240/H.264(1)
            lstItem.Add(282);    // WV-SLE310 - 240/H.264(2)
            lstItem.Add(283);    // WV-SLE310V - 240
            lstItem.Add(284);    // WV-SLE310V - 240/H.264(1)
            lstItem.Add(285);    // WV-SLE310V - 240/H.264(2)
            lstItem.Add(286);    // WV-SLE310J - 240
            lstItem.Add(287);    // WV-SLE310J - 240/H.264(1)
            lstItem.Add(288);    // WV-SLE310J - 240/H.264(2)
            lstItem.Add(289);    // WV-SLE310L - 240
            lstItem.Add(290);    // WV-SLE310L - 240/H.264(1)
            lstItem.Add(291);    // WV-SLE310L - 240/H.264(2)
            lstItem.Add(292);    // WV-SLE310L - 15/MPEG4
            lstItem.Add(293);    // WV-SLE310L - 12/MPEG4
            lstItem.Add(294);    // WV-SLE310L - 10/MPEG4
            lstItem.Add(295);    // WV-SLE310L - 8 /MPEG4
            lstItem.Add(296);    // WV-SLE316 - 240
            lstItem.Add(297);    // WV-SLE316 - 240/H.264(1)
            lstItem.Add(298);    // WV-SLE316 - 240/H.264(2)
            lstItem.Add(299);    // WV-SLE316V - 240
            lstItem.Add(300);    // WV-SLE316V - 240/H.264(1)
            lstItem.Add(301);    // WV-SLE316V - 240/H.264(2)
            lstItem.Add(302);    // WV-SLE316L - 240
            lstItem.Add(303);    // WV-SLE316L - 240/H.264(1)
            lstItem.Add(304);    // WV-SLE316L - 240/H.264(2)
            // The result is the base list followed by the 25 new codes. Its position-by-position
            // match with the GetOptCamIfNo list holds only while both methods append in the same
            // order.
            propOptions = lstItem.ToArray();
            return Define.RECLOOKUP_SUCCESS;
        }
    }
}
