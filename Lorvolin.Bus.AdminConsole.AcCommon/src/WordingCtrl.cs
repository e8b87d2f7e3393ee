/*
 * Loads translated UI text from tab-separated wording files into an in-memory table keyed by
 * positive word id, and serves lookups from it. Each file's header row names a language in every
 * column after the first. LoadFile picks the column matching m_HdrLangArry for the requested
 * LanguageType, unescapes that column's text with AdjustWording and stores it. Repeated LoadFile
 * calls add to one table, where the first entry for an id wins. Every GetWord overload ends in the
 * StringBuilder version, which returns an eRET status; GetWord(int) turns any failure into a
 * WordingException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// ワーディング管理クラス
    /// </summary>
    public class WordingCtrl
    {
        #region method: constructor

        /// <summary>
        /// The names are indexed by LanguageType: position 0 "Japanese" is JPN and position 9
        /// "Portugal" is PRT. The array length is LANG_MAX (10), so the initializer must hold
        /// exactly ten names.
        /// </summary>
        public WordingCtrl()
        {
            // メンバ変数初期化
            m_HdrLangArry = new string[(Int32)LanguageType.LANG_MAX] { "Japanese", "English", "French", "Italian", "German", "Spanish", "Russian", "Chinese", "Thai", "Portugal"};

            // 単語テーブル初期化
            m_WordTable = new Hashtable();

            // After Clear the table is empty, Language is UNKNOWN (0) and LastOsError is empty, so
            // GetWord reports ERR_BEFORE_CALL_LOADFILE_METHOD until a file loads.
            Clear();

        }   // End of WordingCtrl constructor

        #endregion

        #region method: LoadFile(static)(overload)


        /// <summary>
        /// ワーディングファイルを読み込みます。
        /// </summary>
        /// <param name="nLanguage">言語</param>
        /// <param name="pstrFiles">ファイル名配列</param>
        /// <returns>処理結果</returns>
        public int LoadFile(int nLanguage, string[] pstrFiles)
        {

            // A null array gives ErrBadParm (2). An empty array returns OK without reading
            // anything.
            if (null == pstrFiles)
            {
                return (int)eRET.ErrBadParm;
            }
            for ( int i = 0; i < pstrFiles.Length; i++ )
            {
                string strFile = pstrFiles[i];
                // Loading stops at the first failing file, and files read before it keep their
                // words unless the failure was an invalid id, which clears the table. A null
                // element makes FileStream throw, which comes back as ERR_FILE.
                int nRet = LoadFile(nLanguage, strFile);
                if (eRET.OK != (eRET)nRet)
                {
                    return nRet;
                }
            }

            return (int)eRET.OK;
        }


        /// -------------------------------------------------------------------------
        /// <summary>
        ///     ワーディングファイルを取得し、メモリテーブルに格納する処理です。
        /// </summary>
        /// <param name="nLanguage">言語</param>
        /// <param name="pstrPathFile">ファイルパス</param>
        /// <returns>
        ///     処理結果 <br/>
        ///     eRET.OK                          正常 <br/>
        ///     eRET.ERR_BAD_PARAM_LANG          言語ｉｄが不正 <br/>
        ///     eRET.ERR_FILE                    ファイルの読み込みに失敗 <br/>
        ///     eRET.ERR_INVALID_FORMAT_WORD_ID  単語IDが不正 <br/>
        /// </returns>
        /// -------------------------------------------------------------------------
        public int LoadFile(Int32 nLanguage, String pstrPathFile)
        {

            FileStream fsFile = null;
            StreamReader srFile = null;
            string[] strLangs;
            string[] strLines = null;
            string[] strWords;
            string strWord = null;
            int i, j = 0;
            int nRet = (int)eRET.OK;
            char[] sepsTab;
            List<string> lineList = new List<string>();

            /* ファイルを読み込む */
            try
            {
                // A missing or unreadable file throws here; the handlers below turn that into
                // ERR_FILE and keep the message in LastOsError.
                fsFile = new FileStream(pstrPathFile, FileMode.Open, FileAccess.Read);
                srFile = new StreamReader(fsFile);
                // Before any read, CurrentEncoding is the default (UTF-8), so the reader is
                // replaced by one that decodes UTF-16 (Encoding.Unicode). Both readers share
                // fsFile, which the finally block closes.
                if (Encoding.Unicode != srFile.CurrentEncoding)
                {
                    srFile = new StreamReader(fsFile, Encoding.Unicode);
                }

                /* 見出し行をタブで分割 */
                sepsTab = new[] { '\t' };
                // An empty file makes ReadLine return null, and the Split call then throws, which
                // ends as ERR_FILE.
                strLangs = srFile.ReadLine().Split(sepsTab);

                /** 言語にマッチするかチェック **/
                /* 見出しはスルー */
                for (i = 1; i < strLangs.Length; i++)
                {
                    // A language index of 10 or more, such as Vietnamese (11), runs past
                    // m_HdrLangArry; the IndexOutOfRangeException ends as ERR_FILE, not
                    // ERR_BAD_PARAM_LANG. The comparison is case-sensitive, so "english" does not
                    // match "English".
                    if (0 == string.Compare(m_HdrLangArry[nLanguage], strLangs[i]))
                    {
                        break;
                    }
                }
                // No matching header gives ERR_BAD_PARAM_LANG (3). Returning inside try still runs
                // the finally block that closes the streams.
                if (i == strLangs.Length)
                {
                    return (int)eRET.ERR_BAD_PARAM_LANG;
                }

                /* 渡された言語がファイル上の何番目の列か設定 */
                j = i;

                /* 残りの行を読み込む */
                while (0 <= srFile.Peek())
                {
                    // Peek returns -1 at end of stream. Blank lines are kept here and skipped
                    // during parsing.
                    lineList.Add(srFile.ReadLine());
                }
                strLines = lineList.ToArray();
            }
            catch (ArgumentOutOfRangeException aorex)
            {
                // This is handled like any other exception: it is logged when
                // SharedInstance.AppLog is set and returns ERR_FILE.
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(aorex.ToString());
                }
                m_strLastOsError = aorex.Message;
                nRet = (int)eRET.ERR_FILE;
            }
            catch (Exception ex)
            {
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(ex.ToString());
                }
                m_strLastOsError = ex.Message;
                nRet = (int)eRET.ERR_FILE;
            }
            finally
            {
                if (null != srFile)
                {
                    srFile.Close();
                }
                if (null != fsFile)
                {
                    fsFile.Close();
                }
            }

            // After a read failure the table is not touched.
            if (eRET.OK != (eRET)nRet)
            {
                return nRet;
            }

            /** ワーディングファイルを解析する **/
            /* タブで分割 */
            sepsTab = new[] { '\t' };

            // Example: with header "ID\tJapanese\tEnglish" and English requested, j is 2, so row
            // "120\tKonnichiwa\tHello" stores id 120 as "Hello".
            for (i = 0; i < strLines.Length; i++)
            {
                strWords = strLines[i].Split(sepsTab);

                /* 単語id取得 */
                if (false == String.IsNullOrEmpty(strWords[0]))
                {
                    // One bad id aborts the load: Clear empties the table, including words from
                    // files loaded earlier, and the remaining rows are not read.
                    if (false == IsValidWordId(strWords[0]))
                    {
                        nRet = (int)eRET.ERR_INVALID_FORMAT_WORD_ID;
                        Clear();
                        break;
                    }

                    // A row with fewer columns than the chosen language's index gives an empty
                    // word.
                    strWord = (j < strWords.Length) ? strWords[j] : String.Empty;
                    AdjustWording(ref strWord);

                    /** 単語管理テーブルに追加 **/
                    if (m_WordTable.ContainsKey(Convert.ToInt32(strWords[0], null)))
                    {
                        Debug.WriteLine(string.Format("Duplicated word id: {0}", strWords[0]));
                    }
                    else
                    {
                        m_WordTable.Add(Convert.ToInt32(strWords[0], null), strWord);
                    }
                }

            }   // End of for


            // This also runs when the loop ended with ERR_INVALID_FORMAT_WORD_ID, so Language then
            // holds the requested value even though the table is empty.
            m_nLanguage = nLanguage;

            return nRet;

        }   // End of hLoadFile


        /// -------------------------------------------------------------------------
        /// <summary>
        ///     ワーディングファイルを取得し、メモリテーブルに格納する処理です。
        /// </summary>
        /// <param name="nLanguage">言語</param>
        /// <param name="pstrPath">フォルダパス</param>
        /// <param name="pstrFile">ファイル名</param>
        /// <returns>
        ///     処理結果 <br/>
        ///     eRET.OK                          正常 <br/>
        ///     eRET.ERR_BAD_PARAM_LANG          言語ｉｄが不正 <br/>
        ///     eRET.ERR_FILE                    ファイルの読み込みに失敗 <br/>
        ///     eRET.ERR_INVALID_FORMAT_WORD_ID  単語IDが不正 <br/>
        /// </returns>
        /// -------------------------------------------------------------------------
        public int LoadFile(int nLanguage, string pstrPath, string pstrFile)
        {
            string strPathFile;

            // The parts are joined with a forward slash, so "C:\words" and "ac.txt" give
            // "C:\words/ac.txt".
            strPathFile = pstrPath + "/" + pstrFile;

            return LoadFile(nLanguage, strPathFile);

        }   // End of hLoadFile

        #endregion

        #region method: GetWord

        /// <summary>GetWord for word ids held as uint (066's user level page)</summary>
        public string GetWord(uint nWordId)
        {
            // The id is cast to int and looked up in the same table.
            return GetWord((int)nWordId);
        }

        /// <summary>
        /// 単語取得（オーバーロード）
        /// </summary>
        /// <param name="nWordId">単語ID</param>
        /// <returns>単語</returns>
        public string GetWord(int nWordId)
        {
            string strWord;
            int nRet;

            StringBuilder sbWord = null;
            // sbWord is assigned only when the result is OK.
            nRet = GetWord(nWordId, ref sbWord);

            if (eRET.OK == (eRET)nRet)
            {
                strWord = sbWord.ToString();
            }
            else
            {
                // Every non-OK result, including an empty table, is thrown as ERR_WORD_NOT_FOUND
                // (5) with the requested id.
                WordingException ex = new WordingException((int)eRET.ERR_WORD_NOT_FOUND, nWordId);
                throw ex;
            }

            return strWord;
        }

        /// <summary>
        /// 単語取得（オーバーロード）
        /// </summary>
        /// <param name="nWordId">単語ID</param>
        /// <param name="pstrWord">単語</param>
        /// <returns>処理結果</returns>
        public int GetWord(int nWordId, ref string pstrWord)
        {
            int nRet;

            StringBuilder sbWord = null;
            nRet = GetWord(nWordId, ref sbWord);

            if ( eRET.OK != (eRET)nRet )
            {
                // On failure pstrWord keeps the value the caller passed in.
                return nRet;
            }

            pstrWord = sbWord.ToString();

            return (int)eRET.OK;
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     指定した単語IDに対応する単語を取得します。
        /// </summary>
        /// <param name="nWordId">単語ID</param>
        /// <param name="pstrWord">単語を格納</param>
        /// <returns>
        ///     処理結果 <br/>
        ///     eRET.OK               正常 <br/>
        ///     eRET.ERR              予期しない例外が発生した場合 <br/>
        ///     eRET.ERR_BEFORE_CALL_LOADFILE_METHOD  単語が読み込まれていない <br/>
        ///     eRET.ERR_WORD_NOT_FOUND  指定した単語IDの単語が無い <br/>
        /// </returns>
        /// -------------------------------------------------------------------------
        public int GetWord(int nWordId, ref StringBuilder pstrWord)
        {
            int nRet;
            string strWord = null;
            Exception exp;
            ArgumentOutOfRangeException expArg;

            nRet = (int)eRET.OK;
            exp = null;
            expArg = null;

            nRet = (int)eRET.OK;
            // LastOsError is cleared on every call, so afterwards it reflects only this lookup.
            m_strLastOsError = String.Empty;
            try
            {

                // An empty table is reported as not loaded. This also happens when the loaded
                // files had no data rows, or when a bad id cleared the table.
                if (0 == m_WordTable.Count)
                {
                    return (int)eRET.ERR_BEFORE_CALL_LOADFILE_METHOD;
                }

                // Keys are boxed ints, and Hashtable matches them by value.
                if (false == m_WordTable.ContainsKey(nWordId))
                {
                    return (int)eRET.ERR_WORD_NOT_FOUND;
                }

                strWord = (string)m_WordTable[nWordId];

                // A new builder is created, replacing any builder the caller passed rather than
                // appending to it.
                pstrWord = new StringBuilder(strWord);
            }
            catch (ArgumentOutOfRangeException aorex)
            {
                // Both handlers log to SharedInstance.AppLog when it is set and return ERR (1).
                expArg = aorex;
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(expArg.ToString());
                }
                m_strLastOsError = expArg.Message;
                nRet = (int)eRET.ERR;
            }
            catch (Exception expEx)     // 予期しない例外
            {
                exp = expEx;
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(exp.ToString());
                }
                m_strLastOsError = exp.Message;
                nRet = (int)eRET.ERR;
            }

            return nRet;

        }   /* End of GetWord() */

        #endregion

        #region method: AdjustWording

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     ワードを加工する処理です。
        /// </summary>
        /// <remarks>
        ///     ""を"に、\nを改行に、\tをタブに変換し、単独の"は取り除く<br/>
        /// </remarks>
        /// <param name="strWord">ワード</param>
        /// -------------------------------------------------------------------------
        public static void AdjustWording(ref string strWord)
        {

            int i, j;
            StringBuilder sbWord;

            // Null or empty input is left unchanged.
            if (false == String.IsNullOrEmpty(strWord))
            {
                sbWord = new StringBuilder();
                
                i = 0;
                if (0 < strWord.Length)
                {
                    // i is the current character and j is always i + 1, used as a one-character
                    // lookahead.
                    j = 1;
                    while (true)
                    {
                        // A doubled quote becomes one quote, and both characters are consumed.
                        if (j < strWord.Length
                                && '"' == strWord[i]
                                && '"' == strWord[j])
                        {
                            sbWord.Append('"');
                            i += 2;
                            j += 2;
                        }
                        else
                        {
                            // A single quote not followed by another is dropped.
                            if ('"' != strWord[i])
                            {
                                if (j < strWord.Length && '\\' == strWord[i] && 'n' == strWord[j])
                                {
                                    // The escape becomes CRLF. The increments here and after the
                                    // branch together consume both characters, as they do for the
                                    // tab case.
                                    sbWord.Append("\r\n");
                                    i++;
                                    j++;
                                }
                                else if (j < strWord.Length && '\\' == strWord[i] && 't' == strWord[j])
                                {
                                    sbWord.Append('\t');
                                    i++;
                                    j++;
                                }
                                else
                                {
                                    // A backslash at the end, or one before any other character,
                                    // is copied unchanged.
                                    sbWord.Append(strWord[i]);
                                }
                            }
                            i++;
                            j++;
                        }
                        // Example: a""b\tc"d becomes a"b, a tab, then cd, because the doubled
                        // quote is kept once and the single quote is dropped.
                        if ( (i >= strWord.Length) )
                            break;
                    }
                }

                strWord = sbWord.ToString();
                    
            }   // End of if (false == String.IsNullOrEmpty(strWord))

        }   // End of AdjustWording


        #endregion

        #region method: Clear

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     単語管理データをクリアします。
        /// </summary>
        /// -------------------------------------------------------------------------
        protected void Clear()
        {
            m_strLastOsError = String.Empty;
            m_WordTable.Clear();
            // UNKNOWN and JPN share the value 0, so after Clear, Language reads the same as
            // Japanese.
            m_nLanguage = (int)LanguageType.UNKNOWN;

        }   // End of Clear


        #endregion

        #region method: IsValidWordId

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     指定した文字列が単語として正当な文字列と
        ///     されている文字列かチェックする処理です。
        /// </summary>
        /// <param name="strWordId">チェック対象文字列</param>
        /// <returns>チェック結果 true:有効、false:無効</returns>
        /// -------------------------------------------------------------------------
        protected bool IsValidWordId(string strWordId)
        {
            int nWordId;
            bool bErr;

            // An id is valid only if it is non-empty, at most 9 characters long, parses as Int32
            // and is greater than zero.
            if (true == String.IsNullOrEmpty(strWordId))
            {
                return false;
            }

            // Nine digits reach at most 999,999,999, which fits in Int32.
            if ((int)MaxSize.MaxWordIdLen < strWordId.Length)
            {
                return false;
            }

            nWordId = -1;
            bErr = false;
            try
            {
                // Convert.ToInt32 accepts surrounding white space and a sign, so " +12" parses as
                // 12. "-5" also parses but is rejected below.
                nWordId = Convert.ToInt32(strWordId);
            }
            catch (ArgumentNullException expANull)
            {
                bErr = true;
                m_strLastOsError = expANull.Message;
            }
            catch (FormatException expFormat)
            {
                bErr = true;
                m_strLastOsError = expFormat.Message;
            }
            catch (OverflowException expOver)
            {
                bErr = true;
                m_strLastOsError = expOver.Message;
            }

            if (true == bErr)
            {
                return false;
            }

            // Zero is rejected, so "0" and "000" are invalid ids.
            if (0 < nWordId)
            {
                return true;
            }

            return false;

        }   // End of IsValidWordId


        #endregion
        #region property(read-only)

        public int Language
        {
            // Holds the index from the last LoadFile call that got past reading the file, or 0
            // after Clear.
            get { return m_nLanguage; }
        }

        public string LastOsError
        {
            // Holds the message of the last exception caught, or empty after Clear and at the
            // start of each GetWord.
            get { return m_strLastOsError; }
        }
        #endregion
        #region enum/定数定義
        /// -------------------------------------------------------------------------
        /// <summary>
        ///     ワーディング列番号定義
        /// </summary>
        /// -------------------------------------------------------------------------
        private enum Column
        {
            /// <summary>
            /// Column 0 of every row is the word id that the parser reads from strWords[0].
            /// </summary>
            WordId,       // 単語ID
            WordText      // 単語
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     言語種別定義
        /// </summary>
        /// -------------------------------------------------------------------------
        public enum LanguageType
        {
            UNKNOWN = 0,
            JPN = UNKNOWN,  /* 日本語 */
            ENG,  /* 英語 */
            FRA,  /* フランス語 */
            ITA,  /* イタリア語 */
            DEU,  /* ドイツ語 */
            ESP,  /* スペイン語 */
            RUS,  /* ロシア語 */
            CHN,  /* 中国語 */
            THA,  /* タイ語 */
            PRT,  /* ポルトガル語 */
            /// <summary>
            /// LANG_MAX is 10 and sizes m_HdrLangArry; the values JPN through PRT are its indices.
            /// </summary>
            LANG_MAX,

            // Other spellings the PropEditor pages (066/067) use for the languages above.
            // The wording files carry one Chinese column, so every Chinese spelling is CHN.
            Japanese = JPN, Ja = JPN,
            English = ENG, ENGLISH = ENG, En = ENG,
            French = FRA, FRENCH = FRA,
            Italian = ITA, ITALIAN = ITA,
            GERMAN = DEU,
            Spanish = ESP, SPANISH = ESP,
            Thai = THA, THAI = THA,
            PORTUGUESE = PRT,
            Chinese = CHN, CHINESE = CHN, China = CHN, China2 = CHN, Ch = CHN, CH = CHN, Ch1 = CHN, Ch2 = CHN,
            ChineseSimplified = CHN, Chinese_Simplified = CHN, ChineseSmall = CHN,
            ChineseTraditional = CHN, Chinese_Traditional = CHN, TRADITIONALCHINESE = CHN, ChineseBig = CHN,

            // Languages the pages test for that have no wording column: never set, so those tests stay false.
            Vietnamese = LANG_MAX + 1, VNM = Vietnamese,
            /// <summary>
            /// These continue from Vietnamese (11): Indonesian is 12 through KOR at 16, Ar is 17
            /// (with ARAB as an alias), and Travel is 18. All are above LANG_MAX, so LoadFile with
            /// them ends in ERR_FILE.
            /// </summary>
            Indonesian, Poland, Burmese, Khmer, KOR,
            Ar, ARAB = Ar,
            Travel,
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     処理結果定義
        /// </summary>
        /// -------------------------------------------------------------------------
        public enum eRET
        {
            /// <summary>
            /// Methods return these codes as int, and callers cast them back to eRET to compare.
            /// </summary>
            OK = 0,                           // 正常
            ERR = 1,                          // 予期しない例外
            ErrBadParm = 2,                   // パラメータが不正
            ERR_BAD_PARAM_LANG = 3,           // 言語ｉｄが不正
            ERR_FILE = 4,                     // ファイルエラー
            ERR_WORD_NOT_FOUND = 5,           // 指定した単語IDの単語が無い
            ERR_BEFORE_CALL_LOADFILE_METHOD = 6,  // LoadFileを呼ぶ前にGetWordメソッドを呼んでいる
            ERR_INVALID_FORMAT_WORD_ID = 7,   // ワーディングファイルに記載された単語IDが数値にできない
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     各種最大サイズ定義
        /// </summary>
        /// -------------------------------------------------------------------------
        private enum MaxSize
        {
            Dummy = 0,
            MemoryExpand = 2048,       // メモリ拡張時のサイズ
            /// <summary>
            /// Nine characters is the longest word id IsValidWordId accepts.
            /// </summary>
            MaxWordIdLen = 9           // 単語IDの最大文字数
        }
        #endregion
        #region member
        string[] m_HdrLangArry;
        /// <summary>
        /// Keys are boxed int word ids and values are the unescaped text strings.
        /// </summary>
        Hashtable m_WordTable;		// word管理テーブル
        Int32 m_nLanguage;			// ワーディングおよび日時の言語
        string m_strLastOsError;
        #endregion

    }   // End of WordingCtrl
}
