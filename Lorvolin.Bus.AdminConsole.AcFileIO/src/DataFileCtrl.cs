/*
 * Base class for setup-file handlers. It routes load, save, validation and merge requests by a
 * numeric format code to per-format virtual methods. It also provides low-level helpers for
 * reading and writing binary files and decoding their contents. The constructor builds four tables
 * keyed 1, 2 and 3, matching FileType Bin, Csv and Xml, each bound to overridable methods. By
 * default those methods return RESULT_ERROR_INVALID, so a format works only when a derived class
 * overrides its method. Results are integer codes, with 3000 meaning success; the public wrappers
 * turn them into bool or pass them through. The helpers cover byte-order swaps, IPv4 and UTF-8
 * decoding from raw pointers, a key-driven text encoding and a 16-bit checksum.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

using System.Runtime.InteropServices;


namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// バイナリ操作の親子関係共通処理を持つクラス
    /// </summary>
    public class DataFileCtrl : FileCtrl
    {
        /// <summary>実行関数定義（読み込み）</summary>
        protected delegate int ExeFuncRead(String fileName, RecProperties PropRec);
        /// <summary>実行関数定義（書き込み）</summary>
        protected delegate int ExeFuncWrite(RecProperties PropRec, String strFileName);
        /// <summary>実行関数定義（設定ファイル判定）</summary>
        protected delegate int ExeFuncValid(String fileName);
        /// <summary>実行関数定義（ファイルマージ）</summary>
        protected delegate int ExeFuncMerge(String baseFile, String copyFile, String newFile, long mergeFlg);
        /// <summary>実行関数テーブル（取り込み）</summary>
        private Hashtable m_readFuncs;
        /// <summary>実行関数テーブル（書き出し）</summary>
        private Hashtable m_writeFuncs;
        /// <summary>実行関数テーブル（設定ファイル判定）</summary>
        private Hashtable m_invalidFuncs;
        /// <summary>実行関数テーブル（ファイルマージ）</summary>
        private Hashtable m_mergeFuncs;
        /// <summary>アプリケーションログ管理クラス</summary>
        private AppLogCtrl m_appLog = null;
        /// <summary>PSICTMode区分</summary>
        bool m_bPSICTMode = false;

        /// <summary>処理結果：正常</summary>
        private const int RESULT_SUCCESS = 3000;
        /// <summary>処理結果：ファイルマージ失敗</summary>
        private const int RESULT_ERROR_FILE_MERGE = 3017;
        /// <summary>処理結果：ファイルなし</summary>
        private const int RESULT_ERROR_FILE_NOT_FOUND = 3021;
        /// <summary>処理結果：ファイル読み込み失敗</summary>
        private const int RESULT_ERROR_FILE_READ = 3024;
        /// <summary>処理結果：ファイル書き込み失敗</summary>
        private const int RESULT_ERROR_FILE_WRITE = 3025;
        /// <summary>処理結果：無効（未実装・不正データ）</summary>
        private const int RESULT_ERROR_INVALID = 3029;
        /// <summary>チェックサム算出単位（バイト）</summary>
        private const UInt32 SETUP_CHECKSUM_UNIT_BYTES = 32768;

        /// <summary>
        /// アプリケーションログ管理クラスにアクセスするためのクラス
        /// </summary>
        public AppLogCtrl AppLog { get { return m_appLog; } }
        /// <summary>
        /// PSICTMode区分
        /// </summary>
        public bool PSICTMode
        {
            // Marshals the flag as a single byte for callers across an interop boundary; the
            // setter below does the same for incoming values.
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get { return m_bPSICTMode; }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set { m_bPSICTMode = value; }
        }

        /// <summary>PropEditor (066) sets the mode flag under this name</summary>
        public bool TORSAVOMode
        {
            // Alias of PSICTMode: it reads and writes the same m_bPSICTMode field, so both names
            // always agree.
            get { return PSICTMode; }
            set { PSICTMode = value; }
        }

        //--------------------------------------------------------------
        // ENUM定義
        //--------------------------------------------------------------
        /// <summary>
        /// 数値定数
        /// </summary>
        public enum ComDef
        {
            Dummy = 0,
            ExceptYear = 99,    /// 除外値年
            DefaultYear = 2000,	/// 規定値年
            PasswdKeyLen = 6,   /// 最小パスワードキー（4文字）+ CR LF + NULL
            PasswdKeyBuffLen = 9,   /// パスワードキー
            PasswdBufLen = 70,   /// パスワードデータ
            KeyPassLen = 32,   /// パスワードキー文字数
            /// <summary>
            /// NonError is -1, so it cannot clash with the positive result codes defined above.
            /// </summary>
            NonError = -1       /// 除外エラー（compareToで使用）
        }

        /// <summary>
        /// ファイル種別
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// Values 1 to 3 match the keys of the constructor's dispatch tables. For example,
            /// (int)FileType.Bin can be passed as the type argument of Load, Save, IsValidSetupFile
            /// and Merge.
            /// </summary>
            Dummy = 0,
            Bin,     /// バイナリファイル
            Csv,     /// ＣＳＶファイル
            Xml      /// ＸＭＬファイル
        }

        /// <summary>
        /// 数値定数
        /// </summary>
        public enum NetAddress
        {
            Dummy = 0,
            AdrCnt = 4,	/// IPアドレスの数
        }

        /// <summary>
        /// 数値定数
        /// </summary>
        public enum DaysRecord
        {
            /// <summary>
            /// Values run contiguously from 0 (Monday) to 8 (Ext), with Daily at 7 following
            /// Sunday.
            /// </summary>
            Monday = 0,	/// 月曜日
            Tuesday,	/// 火曜日
            Wednesday,	/// 水曜日
            Thursday,	/// 木曜日
            Friday,		/// 金曜日
            Saturday,	/// 土曜日
            Sunday,		/// 日曜日
            Daily,		/// 毎日
            Ext         /// 拡張
        }

        /// <summary>
        /// カメラ連接
        /// </summary>
        public enum CamGroup
        {
            /// <summary>01:カメラ1-4</summary>
            Camera1_4 = 0,
            /// <summary>02:カメラ5-8</summary>
            Camera5_8,
            /// <summary>03:カメラ9-12</summary>
            Camera9_12,
            /// <summary>04:カメラ13-16</summary>
            Camera13_16,
            /// <summary>05:カメラ17-20</summary>
            Camera17_20,
            /// <summary>06:カメラ21-24</summary>
            Camera21_24,
            /// <summary>07:カメラ25-28</summary>
            Camera25_28,
            /// <summary>08:カメラ29-32</summary>
            Camera29_32,
            /// <summary>09:カメラ33-36</summary>
            Camera33_36,
            /// <summary>10:カメラ37-40</summary>
            Camera37_40,
            /// <summary>11:カメラ41-44</summary>
            Camera41_44,
            /// <summary>12:カメラ45-48</summary>
            Camera45_48,
            /// <summary>13:カメラ49-52</summary>
            Camera49_52,
            /// <summary>14:カメラ53-56</summary>
            Camera53_56,
            /// <summary>15:カメラ57-60</summary>
            Camera57_60,
            /// <summary>16:カメラ61-64</summary>
            Camera61_64
        }
        /// <summary>
        /// ＮＶ２形式情報
        /// </summary>
        public enum FormatNv2
        {
            /// <summary>
            /// These are explicit codes with gaps, since no member uses 13 or 14. Reordering the
            /// list therefore does not renumber them.
            /// </summary>
            IndexPuls1 = 1,    //指標データ+1 00002Ah
            IndexPuls1DateFormat = 2,    //指標データ+1 日付表示形式 000017h
            IndexPuls1Camera = 3,        //指標データ+1 カメラ00001Ch
            IndexPuls17Camera = 4,        //指標データ+1 カメラ00007Eh
            DateFormat = 5,    //日付表示形式 0003BFh
            Cipher = 6,        //パスワード 0003C1h
            UserLevel = 7, //ユーザレベル 0003C9h
            DaysRecord = 8,         //曜日レコード
            CamGroup = 9,        //カメラ連接
            NetworkPort = 10,    //ネットワークポート
            UserLevelND4 = 11,   //ユーザレベル（ND4用）
            UserAccessPriorityND4 = 12,  //ユーザアクセス優先（ND4用）
            ScreenSel = 15,             //画面セレクタの画面名称（ND4用）
            NetworkPortNV3 = 16,        //ネットワークポート（NV3用）
            IndexPuls1Terminal = 17,    //指標データ+1 00002Bh
            IndexPuls1CMD = 18,        //指標データ+1 カメラ000086h
            IndexCamera = 19,        //指標データ カメラ000047h
            SpotEvent = 20,        //スポットイベント用
            IndexCameraOff = 21,        //指標データ カメラ Off対応 000084h
            AutoManual = 22,        //記録モード（自動・手動） ND2対応 000085h
            NetworkPortNX4 = 23,        //ネットワークポート（NX4用）
        }

        /// <summary>
        /// ネットワークポートNo
        /// </summary>
        public enum NetworkPort
        {
            /// <summary>カメラ映像ネットワークポートNo.</summary>
            CameraPort = 0,
            /// <summary>クライアントPC映像ネットワークNo.</summary>
            ClientPcPort,
            /// <summary>メンテナンスポートネットワークNo.</summary>
            MaintenancePort
        }

        /// <summary>
        /// ユーザレベルND2版
        /// </summary>
        public enum UserLevel
        {
            Manager = 0,    /// 管理者レベル
            Operator,   /// 黒レベル
            Viewer, /// 赤レベル
            Logout, /// 緑レベル
        }

        /// <summary>
        /// ユーザレベルND4
        /// </summary>
        public enum UserLevelND4
        {
            /// <summary>利用者LV</summary>
            LV1 = 0,
            /// <summary>管理者LV</summary>
            LV2,
            /// <summary>主管理者LV</summary>
            LV3,
            /// <summary>システム管理者LV</summary>
            LV4
        }

        //--------------------------------------------------------------
        // メンバ関数
        //--------------------------------------------------------------
        //-----------------------
        // コンストラクタ
        //-----------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataFileCtrl()
        {
            // The mode flag starts false for every new handler.
            m_bPSICTMode = false;
            //---------------
            // 実行関数準備
            //---------------
            m_readFuncs = new Hashtable(3);	// ファイル読み込み用の関数テーブル
            // Keys 1 to 3 are the only ones registered. Looking up any other type returns null
            // from the Hashtable, and the wrapper's delegate call then throws
            // NullReferenceException.
            m_readFuncs.Add(1, new ExeFuncRead(this.LoadBin));
            m_readFuncs.Add(2, new ExeFuncRead(this.LoadCSV));
            m_readFuncs.Add(3, new ExeFuncRead(this.LoadXML));

            m_writeFuncs = new Hashtable(3);	// ファイル書き込み用の関数テーブル
            m_writeFuncs.Add(1, new ExeFuncWrite(this.SaveBin));
            m_writeFuncs.Add(2, new ExeFuncWrite(this.SaveCSV));
            m_writeFuncs.Add(3, new ExeFuncWrite(this.SaveXML));

            m_invalidFuncs = new Hashtable(3);	// 設定ファイル判定用の関数テーブル
            // Validation goes to the string overloads; the pointer overload of ValidSetupFileBin
            // is not in this table.
            m_invalidFuncs.Add(1, new ExeFuncValid(this.ValidSetupFileBin));
            m_invalidFuncs.Add(2, new ExeFuncValid(this.ValidSetupFileCSV));
            m_invalidFuncs.Add(3, new ExeFuncValid(this.ValidSetupFileXML));

            m_mergeFuncs = new Hashtable(3);	// ファイルマージ用の関数テーブル
            m_mergeFuncs.Add(1, new ExeFuncMerge(this.MergeFileBin));
            m_mergeFuncs.Add(2, new ExeFuncMerge(this.MergeFileCSV));
            m_mergeFuncs.Add(3, new ExeFuncMerge(this.MergeFileXML));
            // ログ機能を追加
            if (null == (object)m_appLog)
            {
                // The field is null at construction, so this always picks up the shared log
                // controller.
                m_appLog = SharedInstance.AppLog;
            }
        }

        //-----------------------
        // public
        //-----------------------
        /// <summary>
        /// ＣＦＧファイル展開
        /// </summary>
        /// <param name="type">ファイル種別</param>
        /// <param name="fileName">ＣＦＧファイル名</param>
        /// <param name="PropRec">対象クラス格納クラス</param>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool Load(int type, String fileName, RecProperties PropRec)
        {
            // The table value is cast back to the delegate type. A type outside 1 to 3 makes func
            // null, and the call below then throws instead of returning false.
            ExeFuncRead func = (ExeFuncRead)m_readFuncs[type];

            // Only RESULT_SUCCESS counts; every other code, including RESULT_ERROR_INVALID from a
            // default stub, becomes false.
            return (RESULT_SUCCESS == func(fileName, PropRec) ? true : false);
        }

        /// <summary>
        /// ファイル書き出し
        /// </summary>
        /// <param name="type">ファイル種別</param>
        /// <param name="fileName">ＣＦＧファイル名</param>
        /// <param name="PropRec">対象クラス格納クラス</param>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool Save(int type, String fileName, RecProperties PropRec)
        {
            ExeFuncWrite func = (ExeFuncWrite)m_writeFuncs[type];

            return (RESULT_SUCCESS == func(PropRec, fileName) ? true : false);
        }

        /// <summary>
        /// 設定ファイル判定
        /// </summary>
        /// <param name="type">ファイル種別</param>
        /// <param name="fileName">ＣＦＧファイル名</param>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool IsValidSetupFile(int type, String fileName)
        {
            ExeFuncValid func = (ExeFuncValid)m_invalidFuncs[type];

            // The nested conditionals reduce to a plain success test: true only when the validator
            // returns RESULT_SUCCESS.
            return (true == (RESULT_SUCCESS == func(fileName) ? true : false) ? true : false);
        }

        /// <summary>
        /// ファイルマージ（出力先はマージ先ファイル）
        /// </summary>
        /// <param name="strDestBinFileName">
        /// 出力するバイナリファイル名
        /// （このバイナリファイルにマージが施された）
        /// </param>
        /// <param name="strSrcBinFileName">
        /// マージする元のバイナリファイル名
        /// （マージしたいデータが含まれているファイル）
        /// </param>
        /// <param name="nMergeFlags">
        /// マージするページの識別情報（分解能を超える領域は複数のページに分割して適用する）
        /// </param>
        public int Merge(int type, String strDestBinFileName, String strSrcBinFileName, long nMergeFlags)
        {
            // Passing the destination as both base and output makes the merge overwrite the file
            // it started from.
            return Merge(type, strDestBinFileName, strSrcBinFileName, strDestBinFileName, nMergeFlags);
        }

        /// <summary>
        /// ファイルマージ
        /// </summary>
        /// <param name="strBaseBinFileName">
        /// ベースとなるバイナリファイル名
        /// （サービスコードで取得したファイル名）
        /// </param>
        /// <param name="strSrcBinFileName">
        /// マージする元のバイナリファイル名
        /// （マージしたいデータが含まれているファイル）
        /// </param>
        /// <param name="strMergedFileName">
        /// マージが施されたバイナリファイルの出力先ファイル名
        /// </param>
        /// <param name="nMergeFlags">
        /// マージするページの識別情報（分解能を超える領域は複数のページに分割して適用する）
        /// </param>
        public int Merge(int type, String strBaseBinFileName, String strSrcBinFileName, String strMergedFileName, long nMergeFlags)
        {
            try
            {
                // Both input files must exist before dispatch; the output file may be new.
                if (!File.Exists(strBaseBinFileName)
                    || !File.Exists(strSrcBinFileName)
                )
                {
                    return RESULT_ERROR_FILE_NOT_FOUND;
                }

                ExeFuncMerge func = (ExeFuncMerge)m_mergeFuncs[type];
                // A non-success code from the format handler is returned unchanged, so callers can
                // see which step failed. Exceptions, including the NullReferenceException from an
                // unknown type, become RESULT_ERROR_FILE_MERGE.
                int iRet = func(strBaseBinFileName, strSrcBinFileName, strMergedFileName, nMergeFlags);
                if (RESULT_SUCCESS != iRet)
                {
                    return iRet;
                }
            }
            catch (Exception)
            {
                return RESULT_ERROR_FILE_MERGE;
            }
            return RESULT_SUCCESS;
        }

        /// <summary>
        /// バイナリファイルを開いてファイルの内容を byte 配列に読み込む
        /// </summary>
        /// <param name="fileName">開きたいファイル名</param>
        /// <param name="bufArry">読み込んだファイルの内容</param>
        /// <returns>処理成否</returns>
        protected int ReadBinFile(String fileName, ref Byte[] bufArry)
        {
            try
            {
                // A missing file returns RESULT_ERROR_FILE_NOT_FOUND (3021). Any exception while
                // opening or reading returns RESULT_ERROR_FILE_READ (3024).
                if (!File.Exists(fileName))
                {
                    return RESULT_ERROR_FILE_NOT_FOUND;
                }
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                // The whole file is read in one call, with its length cast to int.
                int size = (int)fs.Length;
                bufArry = br.ReadBytes(size);
                br.Close();
                fs.Close();
            }
            catch (Exception)
            {
                return RESULT_ERROR_FILE_READ;
            }
            return RESULT_SUCCESS;
        }
        /// <summary>
        /// バイナリファイルを開いてバッファを確保しファイルの内容を読み込む
        /// </summary>
        /// <param name="fileName">開きたいファイル名</param>
        /// <param name="ppBuf">確保したバッファのアドレスの格納先</param>
        /// <param name="fileBuffLen">バッファの長さの格納先</param>
        /// <returns>処理成否</returns>
        protected unsafe virtual int ReadBinFile(String fileName, Byte** ppBuf, int* fileBuffLen)
        {
            // Reads into a managed array first, then copies it byte by byte into a block from
            // UnmanagedMemory.@new. The block is not released here, so the pointer stored in
            // *ppBuf passes to the caller. On failure, both out pointers are left untouched.
            Byte[] bufArry = null;
            int wInt;
            int ret = ReadBinFile(fileName, ref bufArry);
            if (RESULT_SUCCESS != ret) { return ret; }
            wInt = bufArry.Length;
            void* voidPtr;
            voidPtr = UnmanagedMemory.@new((UInt32)wInt);
            Byte* sptr = (Byte*)voidPtr;
            for (int icnt = 0; icnt < wInt; icnt++)
            {
                sptr[icnt] = bufArry[icnt];
            }
            *ppBuf = sptr;
            *fileBuffLen = wInt;
            return RESULT_SUCCESS;
        }

        /// <summary>
        /// endian を（plus <> minus）切り替える
        /// </summary>
        /// <param name="input">
        /// 切り替える値
        /// </param>
        /// <returns>変換後の値</returns>
        protected UInt32 Endian(UInt32 input)
        {
            // Reverses all four bytes: 0x12345678 becomes 0x78563412. The right-hand term moves
            // the top two bytes to the bottom in swapped order. The left-hand term moves the
            // bottom two bytes to the top, dropping bits shifted past 32.
            return (((((input & 0x00ff0000) | (input >> 16)) >> 8) | (((input & 0x0000ff00) | (input << 16)) << 8)));
        }

        /// <summary>
        /// endian を（plus <> minus）切り替える
        /// </summary>
        /// <param name="input">
        /// 切り替える値
        /// </param>
        /// <returns>変換後の値</returns>
        protected UInt16 Endian(UInt16 input)
        {
            // Swaps the two bytes: 0x1234 becomes 0x3412.
            return ((UInt16)(((input << 8) & 0xff00) | ((UInt32)input >> 8)));
        }

        protected unsafe string ConvertV4AdrByteToStr(byte* pAdr, int pSize)
        {
            // Copies pSize bytes but formats only the first four, so pSize must be at least 4.
            // Each byte prints as an unsigned decimal without padding, and the bytes are joined by
            // dots.
            Byte[] adr = new byte[pSize];
            for (int i = 0; i < pSize; i++)
            {
                adr[i] = *(pAdr + i);
            }

            string ret = String.Empty;

            for (int lp = 0; 4 > lp; lp++)
            {
                if (0 == lp)
                {
                    ret = Convert.ToUInt32(adr[0]).ToString();
                }
                else
                {
                    ret += ("." + Convert.ToUInt32(adr[lp]).ToString());
                }
            }

            return ret;
        }

        /// <summary>
        /// アドレスが 0.0.0.0 の場合を検出する
        /// </summary>
        /// <param name="ipStr">ipアドレス文字列</param>
        /// <returns>
        /// 無効判定（trueなら無効 a.k.a 0.0.0.0）
        /// </returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        protected bool ValidIpadrAll0(String ipStr)
        {
            if (null == ipStr) { throw new ArgumentNullException("ipStr"); }
            bool ret = true;
            String[] strArry = ipStr.Split(new char[] { '.' });
            for (int cnt = 0; cnt < strArry.Length; ++cnt)
            {
                if ("0" != strArry[cnt]) { ret = false; break; }
            }
            return ret;
        }

        /// <summary>
        /// 暗号化処理
        /// </summary>
        /// <remarks>
        /// 平文 strInput を鍵 strKey で iSize 文字分にする
        /// </remarks>
        /// <param name="strInput">平文</param>
        /// <param name="strKey">鍵</param>
        /// <param name="iSize">暗号文の文字数</param>
        /// <returns>暗号文</returns>
        protected string Encryption(string strInput, string strKey, int iSize)
        {
            // Null or empty input returns an empty string before the key is checked, so a null key
            // only throws when there is text to encode.
            if (true == string.IsNullOrEmpty(strInput)) { return string.Empty; }
            if (null == strKey) { throw new ArgumentNullException("strKey"); }

            UInt16 chr;
            UInt16 wk_val = 0;
            ushort key_cnt;
            StringBuilder sbEncode = new StringBuilder();
            // The output always has 2 × iSize hex digits. Input shorter than iSize is padded with
            // zero characters, and longer input is cut off. An iSize of 0 or less gives an empty
            // string.
            if (0 < iSize)
            {
                for (int ucnt = 0; ucnt < iSize; ucnt++)
                {
                    if (ucnt < strInput.Length)
                    {
                        chr = (UInt16)Convert.ToChar(strInput[ucnt]);
                    }
                    else
                    {
                        chr = 0;
                    }
                    // From the second position on, each character is first XORed with the previous
                    // output byte, so every output byte depends on all earlier ones.
                    if (0 != ucnt)
                    {
                        chr = (UInt16)(chr ^ wk_val);
                    }

                    // Each key character in turn is XORed in and then subtracted, in 16-bit
                    // arithmetic that wraps. Example with input "A" (0x41), key "B" (0x42) and
                    // iSize 1: 0x42 ^ 0x41 = 0x03, minus 0x42 wraps to 0xFFC1, and the kept low
                    // byte gives "c1".
                    for (int lcnt = 0; lcnt < strKey.Length; lcnt++)
                    {
                        key_cnt = Convert.ToUInt16(strKey.ToCharArray()[lcnt]);
                        chr = (UInt16)((key_cnt ^ chr) - key_cnt);
                    }
                    // Only the low byte is kept, written as two lowercase hex digits; the leading
                    // zero for values below 16 is added by hand.
                    wk_val = (UInt16)(chr & 0xff);
                    string temp = Convert.ToString(wk_val, 16);
                    if (wk_val < 16)
                    {
                        sbEncode.Append("0");
                    }
                    sbEncode.Append(Convert.ToString(temp, (System.IFormatProvider)null));
                }
            }
            return sbEncode.ToString();
        }

        /// <summary>
        /// UTF-8文字列を取得
        /// </summary>
        /// <param name="pByte"></param>
        /// <param name="bSize"></param>
        protected unsafe string GetStringUtf8(Byte* pByte, int bSize)
        {
            // Copies at most bSize bytes, stops at the first zero byte, and decodes only the bytes
            // before it. For example, bytes 'a', 'b', 0, 'c' with bSize 4 give "ab".
            UTF8Encoding enc = new UTF8Encoding();
            int size = 0;
            Byte[] bArry = new Byte[bSize];
            for (int ucnt = 0; ucnt < bArry.Length; ucnt++)
            {
                bArry[ucnt] = *(pByte + ucnt);
                if (0 == *(pByte + ucnt)) { break; }
                size++;
            }

            return enc.GetString(bArry, 0, size);
        }

        /// <summary>
        /// 型が違った際の値を変換する
        /// </summary>
        /// <param name="input">入力されたデータ</param>
        /// <param name="retVal">変換した値</param>
        /// <returns>
        /// 戻り値
        /// </returns>
        protected int ConvertInvalidBool(Byte input, ref bool retVal)
        {
            retVal = false;
            // Only 0 and 1 are accepted. Any other byte leaves retVal false and returns
            // RESULT_ERROR_INVALID.
            switch (input)
            {
                case 0:
                    retVal = false;	/// Not 正常
                    break;
                case 1:
                    retVal = true;	/// 正常
                    break;
                default:
                    return RESULT_ERROR_INVALID;
            }
            return RESULT_SUCCESS;
        }

        /// <summary>
        /// バイナリ書き込み
        /// </summary>
        /// <param name="binFileName">ファイル名</param>
        /// <param name="buf">書き込むデータ</param>
        /// <param name="bufLen">書き込むデータの長さ</param>
        /// <returns>書き込み処理戻り値</returns>
        protected unsafe virtual int WriteBinary(String binFileName, Byte* buf, int bufLen)
        {
            // Copies bufLen bytes from unmanaged memory into a managed array, then reuses the
            // array overload. The source buffer is not freed here.
            Byte[] bArry = new byte[bufLen];
            for (int ucnt = 0; ucnt < bufLen; ucnt++)
            {
                bArry[ucnt] = *(buf + ucnt);
            }
            return WriteBinary(binFileName, bArry);
        }

        protected int WriteBinary(String binFileName, Byte[] dataArray)
        {
            try
            {
                // FileMode.Create truncates an existing file or creates a new one. Any exception
                // maps to RESULT_ERROR_FILE_WRITE.
                FileStream fs = new FileStream(binFileName, FileMode.Create, FileAccess.Write);
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(dataArray);
                // Clearing the parameter only drops this method's local reference; the caller's
                // array is unaffected.
                dataArray = null;
                bw.Close();
                fs.Close();
            }
            catch (Exception)
            {
                return RESULT_ERROR_FILE_WRITE;
            }
            return RESULT_SUCCESS;
        }

        /// <summary>
        /// チェックサム値を算出します。
        /// </summary>
        /// <remarks>
        /// チェックサム値を算出します。
        /// </remarks>
        /// <param name="dataPtr">チェックサムの算出に使用するデータのポインタ</param>
        /// <param name="uiDataSize">チェックサムの算出に使用するデータのサイズ</param>
        /// <returns>算出されたチェックサム</returns>
        protected unsafe UInt16 SETUP_SumValue(void* dataPtr, UInt32 uiDataSize)
        {
            UInt32 sum = 0;
            UInt32 nbytes;
            UInt32 byteOffset = 0;

            // Data is summed in blocks of at most SETUP_CHECKSUM_UNIT_BYTES (32768), with each
            // block's checksum added to a 32-bit total. For example, a 70000-byte buffer is
            // processed as 32768, 32768 and 4464 bytes.
            while (uiDataSize > 0)
            {
                if (uiDataSize > SETUP_CHECKSUM_UNIT_BYTES)
                {
                    nbytes = SETUP_CHECKSUM_UNIT_BYTES;
                }
                else
                {
                    nbytes = uiDataSize;
                }
                sum += SETUP_getCksumBad((void*)((byte*)dataPtr + byteOffset), nbytes);
                uiDataSize -= nbytes;
                byteOffset += nbytes;
            }

            // Folds the carry into 16 bits and takes the complement. Example: block results 0xFFFF
            // and 0x0002 sum to 0x10001, fold to 0x0002, and give a final value of 0xFFFD.
            // Zero-length data skips the loop and yields 0xFFFF.
            sum = (sum >> 16) + (sum & 0xFFFF);
            return ((UInt16)(~((sum >> 16) + sum)));
        }

        /// <summary>
        /// チェックサム値を算出します。
        /// </summary>
        /// <remarks>
        /// チェックサム値を算出します。
        /// </remarks>
        /// <param name="data">チェックサム算出元のデータのポインタ</param>
        /// <param name="nbytes">データのバイト数</param>
        /// <returns>算出されたチェックサム</returns>
        protected unsafe UInt16 SETUP_getCksumBad(void* data, UInt32 nbytes)
        {
            UInt32 cksum, a, v0;
            UInt32 swapToHighByte = 0;
            byte* _data = (byte*)data;

            cksum = 0;

            // When the start address is odd, the first byte goes into the high half of the
            // accumulator and summing continues from the next address. This keeps the later 16-bit
            // reads aligned.
            if ((((long)data) & 1) != 0)
            {
                swapToHighByte = _data[0];
                swapToHighByte <<= 8;
                _data = (byte*)data + 1;
                nbytes--;
            }

            // aligned length
            a = nbytes >> 1;
            // a is the number of whole 16-bit words, read in native byte order in pairs split
            // across two accumulators. For a = 5 the loop covers words 0 to 3 and the check below
            // adds word 4. For a = 1 the loop is skipped and word 0 is added there.
            v0 = 0;
            UInt32 add1 = 0;
            if (a >= 2)
            {
                UInt32 l = a - 1;
                for (; v0 < l; v0 += 2)
                {
                    UInt16 a0 = ((UInt16*)(_data + (v0 << 1)))[0];
                    UInt16 a0_1 = ((UInt16*)(_data + (v0 << 1) + 2))[0];
                    add1 += a0;
                    cksum += a0_1;
                }
            }
            if (v0 < a)
            {
                swapToHighByte += ((UInt16*)(_data + (v0 << 1)))[0];
            }

            swapToHighByte += cksum + add1;

            // A trailing odd byte is added as a low-order value.
            if ((nbytes & 1) != 0)
            {
                UInt32 _t = (_data + nbytes - 1)[0];
                swapToHighByte += _t;
            }

            // Two folds bring the total back to 16 bits, the complement is taken, and the two
            // bytes of the result are swapped before returning.
            swapToHighByte = (swapToHighByte >> 16) + (swapToHighByte & 0xFFFF);
            UInt16 _retval = (UInt16)~((swapToHighByte >> 16) + (swapToHighByte & 0xFFFF));
            return ((UInt16)(((_retval << 8) & 0xff00) | ((UInt32)_retval >> 8)));
        }

        //-----------------------
        // protected
        //-----------------------
        /// <summary>
        /// データ読み込み関数
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="PropRec">読み込んだデータ配置先</param>
        /// <returns>読み込みに成功したら処理成功コードを返します</returns>
        protected virtual int LoadBin(String fileName, RecProperties PropRec)
        {
            // These default stubs return RESULT_ERROR_INVALID, so a format loads only once a
            // derived class overrides its method; until then Load returns false.
            return RESULT_ERROR_INVALID;
        }
        protected virtual int LoadCSV(String fileName, RecProperties PropRec)
        {
            return RESULT_ERROR_INVALID;
        }
        protected virtual int LoadXML(String fileName, RecProperties PropRec)
        {
            return RESULT_ERROR_INVALID;
        }

        /// <summary>
        /// データ書き込み関数
        /// </summary>
        /// <param name="PropRec">書き込むデータが格納されている構造体</param>
        /// <param name="strFileName">ファイル名</param>
        /// <returns>書き込みに成功したら処理成功コードを返します</returns>
        protected virtual int SaveBin(RecProperties PropRec, String strFileName)
        {
            // As with loading, Save returns false for any format whose writer is not overridden.
            return RESULT_ERROR_INVALID;
        }
        protected virtual int SaveCSV(RecProperties PropRec, String strFileName)
        {
            return RESULT_ERROR_INVALID;
        }
        protected virtual int SaveXML(RecProperties PropRec, String strFileName)
        {
            return RESULT_ERROR_INVALID;
        }

        /// <summary>
        /// バイナリファイル判定
        /// </summary>
        /// <param name="pFileBuf">判定するデータ</param>
        /// <param name="dwFileLen">判定するデータの長さ</param>
        protected virtual unsafe int ValidSetupFileBin(Byte* pFileBuf, int dwFileLen)
        {
            // The pointer overload is not in the validation table, so IsValidSetupFile never
            // dispatches to it.
            return RESULT_ERROR_INVALID;
        }
        protected virtual int ValidSetupFileBin(String strFileName)
        {
            return RESULT_ERROR_INVALID;
        }
        protected virtual int ValidSetupFileCSV(String strFileName)
        {
            return RESULT_ERROR_INVALID;
        }
        protected virtual int ValidSetupFileXML(String strFileName)
        {
            return RESULT_ERROR_INVALID;
        }

        /// <summary>
        /// バイナリファイルのバージョンチェック
        /// </summary>
        /// <param name="fileVersion">判定するファイルバージョン</param>
        protected virtual int CheckVerBin(UInt16 fileVersion)
        {
            // The version and size checks are not called from this class. They default to
            // RESULT_ERROR_INVALID for derived classes to override.
            return RESULT_ERROR_INVALID;
        }
        protected virtual int CheckVerCSV(UInt16 fileVersion)
        {
            return RESULT_ERROR_INVALID;
        }
        protected virtual int CheckVerXML(UInt16 fileVersion)
        {
            return RESULT_ERROR_INVALID;
        }

        protected virtual int CheckSizeBin(int len)
        {
            return RESULT_ERROR_INVALID;
        }

        /// <summary>
        /// With these defaults every merge returns RESULT_ERROR_INVALID, and Merge forwards that
        /// code to its caller unchanged.
        /// </summary>
        protected virtual int MergeFileBin(String baseFile, String copyFile, String newFile, long mergeFlg)
        {
            return RESULT_ERROR_INVALID;
        }
        protected virtual int MergeFileCSV(String baseFile, String copyFile, String newFile, long mergeFlg)
        {
            return RESULT_ERROR_INVALID;
        }
        protected virtual int MergeFileXML(String baseFile, String copyFile, String newFile, long mergeFlg)
        {
            return RESULT_ERROR_INVALID;
        }

        /// <summary>
        /// データ型オブジェクト生成
        /// </summary>
        protected virtual RecProperties CreateRecProperties()
        {
            // The default factory returns null, so callers must handle a missing record object
            // unless a derived class supplies one.
            return null;
        }
    }
}
