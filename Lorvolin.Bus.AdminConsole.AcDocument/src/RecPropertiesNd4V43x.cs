/*
 * Extends the base class's method tables for recorder properties with one indexed property, key
 * 474, and one more camera model. Each Create*Table override calls its base first and then adds or
 * replaces entries, so the base tables are already filled when the additions run. The get, set,
 * option and string tables all use key 474. Values for that key are kept in a 64-slot array owned
 * by this class. The new model's conversion chain runs from 7143430 to 329, and then to interface
 * 35, maker 0, model 109 and compression 6.
 */
using System.Collections;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>ネットカメラ録画機プロパティのメソッドテーブル</summary>
    public class RecPropertiesNd4V43x : RecPropertiesNd4V41x
    {
        #region  メンバー変数
        /// <summary>ｶﾒﾗﾍﾟｱﾘﾝｸﾞｶﾒﾗ ﾗｼﾞｵﾎﾞﾀﾝ設定/カメラ(録画ch)(project)</summary>
        protected int[] m_optCamNetPairingCam;
        #endregion

        #region  コンストラクタ
        /// <summary>コンストラクタ</summary>
        public RecPropertiesNd4V43x()
        {
            // ｶﾒﾗﾍﾟｱﾘﾝｸﾞｶﾒﾗ ﾗｼﾞｵﾎﾞﾀﾝ設定/カメラ(録画ch)(project)
            m_optCamNetPairingCam = new int[64];
        }
        #endregion

        #region  テーブルクリエイト関数
        /// <summary>所得値テーブル作成</summary>
        protected override void CreateGetValueTable()
        {
            // Base entries are added first. Hashtable.Add throws ArgumentException on a duplicate
            // key, so key 474 must not already be registered by any base class.
            base.CreateGetValueTable();
            // ｶﾒﾗﾍﾟｱﾘﾝｸﾞｶﾒﾗ
            m_fGetValue.Add(474, new GetValInt_Idx(GetValCamNetPairingCam));
        }
        /// <summary>設定値テーブル作成</summary>
        protected override void CreateSetValueTable()
        {
            // Uses the same order as the getter table. This setter for key 474 writes the same
            // 64-slot array that GetValCamNetPairingCam reads.
            base.CreateSetValueTable();
            // ｶﾒﾗﾍﾟｱﾘﾝｸﾞｶﾒﾗ
            m_fSetValue.Add(474, new SetValInt_Idx(SetValCamNetPairingCam));
        }
        /// <summary>設定可能値テーブル作成</summary>
        protected override void CreateGetOptionTable()
        {
            base.CreateGetOptionTable();

            // Key 7143430 is the value that CreateConvCamModelComp maps to model code 329. Here
            // its rate type is given the shared ON/OFF option list.
            m_tblRateType3.Add(7143430, m_optOnOff);             // → ON/OFF

            // These are lists of selectable model codes. The 0 and 65536 lists both include 109,
            // the model that CreateConvCamModel assigns to 329.
            int[] optRegCameras_0 = new int[]{
				0, 92, 56, 57, 58, 59, 1, 17, 21, 22,
				3, 2, 18, 23, 19, 4, 5, 24, 6, 9,
				10, 11, 12, 13, 14, 15, 16, 25, 7, 20,
				8, 63, 62, 74, 96, 69, 70, 99, 52, 53,
				93, 87, 102, 103, 106, 107, 109, 60, 108, 48,
				49, 77, 85, 84, 72, 98, 83, 81, 82, 76,
				75, 67, 68, 73, 94, 78, 97, 26, 27, 28,
				29, 55};

            int[] optRegCameras_1 = new int[]{
				0, 90, 30, 37, 38, 31, 32, 33, 34, 39,
				40, 41, 42, 43, 44, 45, 46, 91};

            int[] optRegCamerasExt_0 = new int[]{
				0, 92, 56, 57, 58, 59, 1, 17, 21, 3,
				2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
				11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
				63, 62, 74, 96, 69, 70, 99, 51, 53, 54,
				101, 64, 65, 93, 95, 86, 87, 88, 89, 102,
				103, 104, 105, 106, 107, 109, 60, 61, 47, 49,
				50, 100, 79, 77, 85, 84, 110, 71, 72, 98,
				83, 81, 82, 76, 75, 66, 67, 68, 73, 94,
				80, 78, 97, 26, 27, 28, 29, 55};

            int[] optRegCamerasExt_1 = new int[]{
				0, 90, 35, 36, 30, 37, 38, 31, 32, 33,
				34, 39, 40, 41, 42, 43, 44, 45, 46, 91};

            // A new Hashtable replaces whatever the base call stored in m_tblRegCameras, so only
            // these four lists remain. A list added to this table by a base class is dropped by
            // this step.
            m_tblRegCameras = new Hashtable();
            m_tblRegCameras.Add(0, optRegCameras_0);
            m_tblRegCameras.Add(1, optRegCameras_1);
            // The extended lists use the keys 65536 and 65537, which are 0 and 1 plus 65536,
            // alongside the plain keys 0 and 1.
            m_tblRegCameras.Add(65536, optRegCamerasExt_0);
            m_tblRegCameras.Add(65537, optRegCamerasExt_1);

            int[] optRestrictCamComp = new int[]{ 6 };
            // Model 109 is restricted to compression 6, the same value CreateConvCamCompress gives
            // model code 329. Add throws if a base class already registered 109.
            m_tblRegCamComp.Add(109, optRestrictCamComp);

            // ｶﾒﾗﾍﾟｱﾘﾝｸﾞｶﾒﾗ
            m_fGetOption.Add(474, new GetOptNone(GetOptCamNetPairingCam));
        }
        /// <summary>文字列テーブル作成</summary>
        protected override void CreateGetStringTable()
        {
            base.CreateGetStringTable();

            //ﾌﾟﾛﾊﾟﾃｨ文字列テーブル
            Hashtable tbl;

            //カメラ(録画ch)
            tbl = new Hashtable();
            // Keys 1 to 64 map to word ID 2000128 plus the key. For example, key 5 gives 2000133
            // and key 64 gives 2000192, so the 65 entries are key 0 and 64 numbered keys.
            tbl.Add(0, m_wordCtrl.GetWord(110000002));  //指定無し
            tbl.Add(1, m_wordCtrl.GetWord(2000129));
            tbl.Add(2, m_wordCtrl.GetWord(2000130));
            tbl.Add(3, m_wordCtrl.GetWord(2000131));
            tbl.Add(4, m_wordCtrl.GetWord(2000132));
            tbl.Add(5, m_wordCtrl.GetWord(2000133));
            tbl.Add(6, m_wordCtrl.GetWord(2000134));
            tbl.Add(7, m_wordCtrl.GetWord(2000135));
            tbl.Add(8, m_wordCtrl.GetWord(2000136));
            tbl.Add(9, m_wordCtrl.GetWord(2000137));
            tbl.Add(10, m_wordCtrl.GetWord(2000138));
            tbl.Add(11, m_wordCtrl.GetWord(2000139));
            tbl.Add(12, m_wordCtrl.GetWord(2000140));
            tbl.Add(13, m_wordCtrl.GetWord(2000141));
            tbl.Add(14, m_wordCtrl.GetWord(2000142));
            tbl.Add(15, m_wordCtrl.GetWord(2000143));
            tbl.Add(16, m_wordCtrl.GetWord(2000144));
            tbl.Add(17, m_wordCtrl.GetWord(2000145));
            tbl.Add(18, m_wordCtrl.GetWord(2000146));
            tbl.Add(19, m_wordCtrl.GetWord(2000147));
            tbl.Add(20, m_wordCtrl.GetWord(2000148));
            tbl.Add(21, m_wordCtrl.GetWord(2000149));
            tbl.Add(22, m_wordCtrl.GetWord(2000150));
            tbl.Add(23, m_wordCtrl.GetWord(2000151));
            tbl.Add(24, m_wordCtrl.GetWord(2000152));
            tbl.Add(25, m_wordCtrl.GetWord(2000153));
            tbl.Add(26, m_wordCtrl.GetWord(2000154));
            tbl.Add(27, m_wordCtrl.GetWord(2000155));
            tbl.Add(28, m_wordCtrl.GetWord(2000156));
            tbl.Add(29, m_wordCtrl.GetWord(2000157));
            tbl.Add(30, m_wordCtrl.GetWord(2000158));
            tbl.Add(31, m_wordCtrl.GetWord(2000159));
            tbl.Add(32, m_wordCtrl.GetWord(2000160));
            tbl.Add(33, m_wordCtrl.GetWord(2000161));
            tbl.Add(34, m_wordCtrl.GetWord(2000162));
            tbl.Add(35, m_wordCtrl.GetWord(2000163));
            tbl.Add(36, m_wordCtrl.GetWord(2000164));
            tbl.Add(37, m_wordCtrl.GetWord(2000165));
            tbl.Add(38, m_wordCtrl.GetWord(2000166));
            tbl.Add(39, m_wordCtrl.GetWord(2000167));
            tbl.Add(40, m_wordCtrl.GetWord(2000168));
            tbl.Add(41, m_wordCtrl.GetWord(2000169));
            tbl.Add(42, m_wordCtrl.GetWord(2000170));
            tbl.Add(43, m_wordCtrl.GetWord(2000171));
            tbl.Add(44, m_wordCtrl.GetWord(2000172));
            tbl.Add(45, m_wordCtrl.GetWord(2000173));
            tbl.Add(46, m_wordCtrl.GetWord(2000174));
            tbl.Add(47, m_wordCtrl.GetWord(2000175));
            tbl.Add(48, m_wordCtrl.GetWord(2000176));
            tbl.Add(49, m_wordCtrl.GetWord(2000177));
            tbl.Add(50, m_wordCtrl.GetWord(2000178));
            tbl.Add(51, m_wordCtrl.GetWord(2000179));
            tbl.Add(52, m_wordCtrl.GetWord(2000180));
            tbl.Add(53, m_wordCtrl.GetWord(2000181));
            tbl.Add(54, m_wordCtrl.GetWord(2000182));
            tbl.Add(55, m_wordCtrl.GetWord(2000183));
            tbl.Add(56, m_wordCtrl.GetWord(2000184));
            tbl.Add(57, m_wordCtrl.GetWord(2000185));
            tbl.Add(58, m_wordCtrl.GetWord(2000186));
            tbl.Add(59, m_wordCtrl.GetWord(2000187));
            tbl.Add(60, m_wordCtrl.GetWord(2000188));
            tbl.Add(61, m_wordCtrl.GetWord(2000189));
            tbl.Add(62, m_wordCtrl.GetWord(2000190));
            tbl.Add(63, m_wordCtrl.GetWord(2000191));
            tbl.Add(64, m_wordCtrl.GetWord(2000192));

            // Key 0 is the value every slot of m_optCamNetPairingCam holds until
            // SetValCamNetPairingCam writes to it, so an unset slot resolves to the label of word
            // 110000002.
            m_tblStrings.Add(474, tbl);    //ｶﾒﾗﾍﾟｱﾘﾝｸﾞｶﾒﾗ
        }

        #region  カメラ/コーデック/メーカー/品名テーブル作成
        /// <summary>カメラ/コーデック変換テーブル作成</summary>
        protected override void CreateConvCamModelComp()
        {
            base.CreateConvCamModelComp();
            // Starts the new model's chain by mapping 7143430 to 329. The conversion overrides
            // that follow all key their entries on 329.
            m_tblCamModelComp.Add(7143430, 329);
        }
        /// <summary>カメラ/入力端子変換テーブル作成</summary>
        protected override void CreateConvCamIfNo()
        {
            base.CreateConvCamIfNo();
            // Interface 35 is the same value that GetOptCamIfNo appends to the list of selectable
            // interfaces.
            m_tblCamIfNo.Add(329, 35);
        }
        /// <summary>カメラ/メーカー変換テーブル作成</summary>
        protected override void CreateConvCamMaker()
        {
            base.CreateConvCamMaker();
            m_tblCamMaker.Add(329, 0);
        }
        /// <summary>カメラ/品名変換テーブル作成</summary>
        protected override void CreateConvCamModel()
        {
            base.CreateConvCamModel();
            m_tblCamModel.Add(329, 109);
        }
        /// <summary>カメラ/圧縮方式変換テーブル作成</summary>
        protected override void CreateConvCamCompress()
        {
            base.CreateConvCamCompress();
            m_tblCamCompress.Add(329, 6);
        }

        /// <summary>可能なIPポート設定</summary>
        protected override void CreateSettableCamNetPort()
        {
            // Adds nothing, so the settable ports are exactly those the base call registers.
            base.CreateSettableCamNetPort();
        }

        #endregion
        #endregion

        #region  機器依存関数
        /// <summary>ｶﾒﾗ入力端子のGetOption</summary>
        /// <param name="propOptions">プロパティ配列</param>
        /// <returns>結果(0:成功,以外失敗)</returns>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            // A nonzero base result is passed on unchanged, and propOptions is left as the base
            // call set it.
            int iRet = base.GetOptCamIfNo(ref propOptions);
            if (iRet != 0) return iRet;

            //以下追加処理(ﾎﾞﾃｨｬｸﾙ、既存をｺﾋﾟｰして追加してます)
            List<int> lstOptions = new List<int>();
            // The base list is copied into a List and 35 is appended, so the caller gets a new
            // array one element longer. For example, a base list {1, 2} becomes {1, 2, 35}. Each
            // call starts again from the base list, so repeated calls do not add 35 twice.
            int iMax = propOptions.Length;
            for (int i = 0; i < iMax; i++)
            {
                lstOptions.Add(propOptions[i]);
            }
            lstOptions.Add(35);
            propOptions = lstOptions.ToArray();
            return 0;
        }

        /// <summary>ｶﾒﾗ圧縮方式のGetOption</summary>
        /// <param name="propOptions">プロパティ配列</param>
        /// <returns>結果(0:成功,以外失敗)</returns>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            // Uses the same copy-and-append steps as GetOptCamIfNo, here appending model code 329
            // after the base compression options, and only when the base call returned 0.
            int iRet = base.GetOptCamNetModelCompress(ref propOptions);
            if (iRet != 0) return iRet;

            //以下追加処理(ﾎﾞﾃｨｬｸﾙ、既存をｺﾋﾟｰして追加してます)
            List<int> lstOptions = new List<int>();
            int iMax = propOptions.Length;
            for (int i = 0; i < iMax; i++)
            {
                lstOptions.Add(propOptions[i]);
            }
            lstOptions.Add(329);
            propOptions = lstOptions.ToArray();

            return 0;
        }

        /// <summary>ｶﾒﾗﾍﾟｱﾘﾝｸﾞ ｶﾒﾗのGetOption</summary>
        /// <param name="propOptions">プロパティ配列</param>
        /// <returns>結果(0:成功,以外失敗)</returns>
        protected int GetOptCamNetPairingCam(ref int[] propOptions)
        {
            // Hands out the base class's m_optCamChannel array itself, not a copy, so a caller
            // writing into propOptions changes that shared array. The result is always 0.
            propOptions = m_optCamChannel;
            return 0;
        }
        /// <summary>ｶﾒﾗﾍﾟｱﾘﾝｸﾞ ｶﾒﾗ取得</summary>
        /// <param name="index">配列番号</param>
        /// <param name="value">値</param>
        /// <returns>結果(0:正常)</returns>
        protected int GetValCamNetPairingCam(int index, ref int value)
        {
            // index must be 0 to 63. Any other index throws IndexOutOfRangeException instead of
            // returning a nonzero code. A slot that was never set reads 0.
            value = m_optCamNetPairingCam[index];
            return 0;
        }
        /// <summary> ｶﾒﾗﾍﾟｱﾘﾝｸﾞ ｶﾒﾗ設定</summary>
        /// <param name="index">配列番号</param>
        /// <param name="value">値</param>
        /// <returns>結果(0:正常)</returns>
        protected int SetValCamNetPairingCam(int index, int value)
        {
            // Stores value without checking it against the option list, so any int is kept. The
            // same index range of 0 to 63 applies here.
            m_optCamNetPairingCam[index] = value;
            return 0;
        }
        #endregion
    }
}
