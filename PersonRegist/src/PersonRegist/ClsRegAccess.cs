/*
 * Reads display settings (date format, time format and language) and an SSL permission flag from
 * the Windows registry, and returns them as integer codes and a culture name. A ClsRegAccess
 * instance fixes its mode in the constructor. That mode decides which hive every read uses, and
 * which key layout and value encoding getSystem translates from. getSystem and CanUseSSL read
 * through the two getRegData overloads. These call the matching getRegist overload and fall back
 * to the caller's default when the read fails or, for numbers, when the value falls outside the
 * given range. ASM970SystemData is a plain property holder for the same kinds of settings.
 */
using Microsoft.Win32;

namespace PersonRegist
{
    public class ASM970SystemData
    {
        #region メンバー

        private int _DayFormat;
        private int _TimeFormat;
        private int _Language;
        #endregion

        #region プロパティ

        public int DayFormat
        {
            get { return _DayFormat; }
            set { _DayFormat = value; }
        }

        public int TimeFormat
        {
            get { return _TimeFormat; }
            set { _TimeFormat = value; }
        }

        public int Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        public string Culture
        {
            get;
            set;
        }

        #endregion
    }

    public class ClsRegAccess
    {
        /// <summary>
        /// Key path for the non-CALRIVEX mode, computed once when the class is first used by
        /// passing two candidate paths to RegistryMove.FileMoveInstallPass. Every non-CALRIVEX read
        /// in getSystem and CanUseSSL opens this path under the local machine hive.
        /// </summary>
        public static string STR_REG_ASM200 = Lorvolin.Bus.Asx.FW.RegistryLib.RegistryMove.FileMoveInstallPass(@"SOFTWARE\Lorvolin\ASM300", @"SOFTWARE\garsaVik\ASM300");
        // レジストリルートキーパス
        public const string STR_REG = @"SOFTWARE\Lorvolin\CALRIVEX";
        /// <summary>
        /// Appended to STR_REG to form the subkey that holds the CALRIVEX day, time and language
        /// values.
        /// </summary>
        public const string STR_REG_SYSTEM = @"\System";
        public const string STR_REG_DAYFORMAT = "Day Format";
        public const string STR_REG_TIMEFORMAT = "Time Format";
        public const string STR_REG_LANGUAGE = "Language";

        /// <summary>
        /// Value names read under STR_REG_ASM200. The date and time values must be stored as DWORDs
        /// and the language values as strings, to match the getRegData overloads used for them.
        /// </summary>
        public const string STR_REG_DAYFORMAT_ASM200 = "DateFormatSetting";
        public const string STR_REG_TIMEFORMAT_ASM200 = "TimeFormatSetting";
        public const string STR_REG_LANGUAGE_ASM200 = "LanguageSetting";
        public const string STR_REG_LANGUAGE_INST_ASM200 = "LanguageDefault";

        public const string STR_REG_FACE = @"\FaceMatching";
        public const string STR_REG_FACE_JPEG_SEND = "JpegSend";
        public const string STR_REG_FACE_JPEG_QUALITY = "JpegQuality";
        public const string STR_REG_FACE_EXCESS_REGION = "FaceExcessRegion";
        public const string STR_REG_FACE_DETECT_BASE_SIZE = "FaceDetectBaseSize";
        private ASM registoryMode { get; set; }

        /// <summary>
        /// Selects the hive and key layout for every later read; the mode cannot change after
        /// construction.
        /// </summary>
        public ClsRegAccess(ASM mode = ASM.CALRIVEX)
        {
            registoryMode = mode;
        }
        #region "システム環境のレジストリを取得" 
        /// <summary>
        /// Always returns true. A value that is missing, of the wrong type or out of range falls
        /// back to its default rather than failing, so every out parameter is always set.
        /// </summary>
        public bool getSystem(out string language, out int iLanguage, out int dayFormat, out int timeFormat)
        {
            if (registoryMode == ASM.CALRIVEX)
            {
                // This value, like time format and language, is read from System.
                dayFormat = getRegData(STR_REG + STR_REG_SYSTEM, STR_REG_DAYFORMAT, 0, 0, 4);
                timeFormat = getRegData(STR_REG + STR_REG_SYSTEM, STR_REG_TIMEFORMAT, 0, 0, 1);
                // Language codes run from 0 to 3; anything else becomes 0.
                int lang = getRegData(STR_REG + STR_REG_SYSTEM, STR_REG_LANGUAGE, 0, 0, 3);
                language = "en";
                iLanguage = 0;
                // Only codes 1 and 3 get a specific culture name, while codes 0 and 2 leave "en".
                // iLanguage keeps the raw code in every case, so a stored 2 yields "en" with index
                // 2.
                if (lang == 1) language = "zh-CN";
                else if (lang == 3) language = "en-GB";
                iLanguage = lang;
            }
            else
            {
                // ASM200の値とコードビハインドの値の対応付け
                // ASM200｜コードビハインド 
                // DMY ? "d/M/yyyy":"M/d/yyyy"　←②
                // DMD ? "d M yyyy" 　　　　　   ←③
                // MDY ? "M/d/yyyy"　　　        ←①  
                // YMD ? "yyyy年M月d日"　        ←⑤  
                // YMD_ ? "yyyy年M月d日（dddd）"  ←④  ※「（dddd）」部分はスペックと異なり"yyyy年M月d日"とする。(XMLの文字列編集が正規表現等を使用しない単純文字列置換となっており複雑な文字列置換がSylphidのみで実現できなかったことへの対応策である) 
                // APIでのデータ指定 
                // 1 MDY ・・・ M/d/yyyy 
                // 2 DMY ・・・ d/m/yyyy 
                // 3 DMD ・・・ d Month (文字列) yyyy 
                // 4 YMD ・・・ yyyy年M月d日 (カレントカルチャーでの曜日名付き) 
                // 5 YMD_ ・・・ yyyy年M月d日（dddd） ( カレントカルチャーでの曜日名付き ) 
                int DateRegInt = getRegData(STR_REG_ASM200, STR_REG_DAYFORMAT_ASM200, 0, 0, 4);
                // ASM200は[0]yyyy年M月d日　[1]DMY　[2]MDY　[3]DMD　[4]YMD ASM300は[0]この指定はない　[1]生けるにはYMY [2]YMD [3]DMD [4]MDY 3:d Month (文字列) yyyy
                int[] tmpList = { 4, 2, 3, 0, 1 }; ;
                // The read is clamped to 0..4 first, so the index is always in range. The table
                // reorders the codes: a stored 0 becomes 4, 1 becomes 2, 2 becomes 3, 3 becomes 0
                // and 4 becomes 1.
                dayFormat = tmpList[DateRegInt];
                // ASM200は[0]24時間　[1]12時間　ASM300は[0]12時間　[1]24時間
                int TimeRegInt = getRegData(STR_REG_ASM200, STR_REG_TIMEFORMAT_ASM200, 0, 0, 1);
                // The two products number time formats in opposite order, so a stored 0 becomes 1
                // and a stored 1 becomes 0. A missing or out-of-range value reads as the default 0
                // and so also becomes 1.
                if (TimeRegInt == 0)
                {
                    timeFormat = 1;
                }
                else
                {
                    timeFormat = 0;
                }
                // ASM200は[0]日本語、[1]中国語（簡体）の２言語に対応し値も1byteである
                // ASM300は[0]英語、[1]中国語（簡体）、[2]日本語の３言語に対応
                language = getRegData(STR_REG_ASM200, STR_REG_LANGUAGE_ASM200, "en");
                // Culture names are compared exactly and case-sensitively. Any other string,
                // including a regional name such as en-GB, gives index 0, while language keeps the
                // stored string unchanged.
                if (language == "en")
                {
                    iLanguage = 0;
                }
                else if (language == "zh-CN")
                {
                    iLanguage = 1;
                }
                else if (language == "ja")
                {
                    iLanguage = 2;
                }
                else if (language == "de")
                {
                    iLanguage = 3;
                }
                else if (language == "es")
                {
                    iLanguage = 4;
                }
                else if (language == "fr")
                {
                    iLanguage = 5;
                }
                else if (language == "it")
                {
                    iLanguage = 6;
                }
                else if (language == "ru")
                {
                    iLanguage = 7;
                }
                else if (language == "th")
                {
                    iLanguage = 8;
                }
                else
                {
                    iLanguage = 0;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// In the other mode the value is read from the local machine hive. The result is false
        /// only for the exact string "zh-CN"; a missing value falls back to "en" and gives true.
        /// </summary>
        public bool CanUseSSL()
        {
            bool CanUse = true;

            if (registoryMode == ASM.CALRIVEX)
            {

            }
            else
            {
                // Only the newer product's install-time default language decides this. Under
                // CALRIVEX the result is always true.
                string language = getRegData(STR_REG_ASM200, STR_REG_LANGUAGE_INST_ASM200, "en");
                if (language == "zh-CN")
                {
                    CanUse = false;
                }
            }
            return CanUse;
        }
        #region レジストリデータ取得 数値
        // レジストリから値の取得
        // myRegKey:レジストリルートパス
        // Value:取得する値のラベル
        // DefaultNum:取得が出来なかったときに入れておく値
        // maxNum:レジストリから取得した値が正しいか調べるための上限値
        // men:レジストリから取得した値が正しいか調べるための下限値
        public int getRegData(string myRegKey, string Value, int DefaultNum, int MinNum, int MaxNum)
        {
            bool nGetRegistFlag = false;
            int nVal;
            // The range check is inclusive at both ends. For example, with MinNum 0 and MaxNum 4,
            // a stored 2 is returned as is, while a stored 7 or a missing value returns
            // DefaultNum.
            nGetRegistFlag = getRegist(myRegKey, Value, out nVal);
            // 取得に失敗した場合はDefaultの値を返す
            if (nGetRegistFlag == false)
            {
                nVal = DefaultNum;
            }
            else
            {
                // 正しい値が入っているか調べる
                if (nVal > MaxNum || nVal < MinNum)
                {
                    nVal = DefaultNum;
                }
            }
            return nVal;
        }
        #endregion
        #region レジストリデータ取得 文字列
        // レジストリから値の取得
        // myRegKey:レジストリルートパス
        // Vaue:取得する値のラベル
        // Default:取得が出来ないときに入れておく値
        public string getRegData(string myRegKey, string Value, string DefaultValue)
        {
            bool nGetRegistFlag = false;
            string nVal = string.Empty;
            // No check is made on a string that was read; any stored string is returned unchanged.
            nGetRegistFlag = getRegist(myRegKey, Value, out nVal);
            // 取得に失敗した場合はDefaultを返す
            if (nGetRegistFlag == false)
            {
                // A value that exists but is not a string counts as a failed read and gets the
                // default.
                nVal = DefaultValue;
            }
            return nVal;
        }
        #endregion

        #region レジストリ実アクセス共通
        // レジストリに保存した値の取得
        // myRegKey:取得するレジストリ値のルートキー
        // Value:取得したい値のパス(\ストリング)
        // nVal:取得した値
        // true:成功　false:失敗
        private bool getRegist(string myRegKey, string Value, out int nVal)
        {
            // Callers only see -1 when the read fails, and getRegData then replaces it with its
            // default.
            nVal = -1;
            bool nGetRegistFlag = false;

            RegistryKey AccessRegistUser;
            // The mode chosen in the constructor picks the hive for every read: the current user
            // for CALRIVEX, the local machine otherwise.
            if (registoryMode == ASM.CALRIVEX)
                AccessRegistUser = Registry.CurrentUser;//レジストリキー : HKEY_CURRENT_USER 
            else
                AccessRegistUser = Registry.LocalMachine;//レジストリキー : HKEY_LOCAL_MACHINE 
            try
            {
                // A missing subkey gives null, and the method returns false without reading any
                // value.
                RegistryKey CurrentAppReg = AccessRegistUser.OpenSubKey(myRegKey);//指定サブキー情報取得
                if (CurrentAppReg != null)
                {
                    // The unboxing cast succeeds only for a value stored as a 32-bit integer. A
                    // missing value (null) or a value of another type throws, the empty catch
                    // swallows the exception, and the method returns false.
                    try
                    {
                        //自社プログラムのReadメソッドを使う代わり
                        nVal = (int)CurrentAppReg.GetValue(Value);
                        nGetRegistFlag = true;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        AccessRegistUser.Close();
                    }
                }
            }
            catch
            {
                // Reached when opening the subkey throws; the method then returns false.
                if (AccessRegistUser != null)
                {
                    AccessRegistUser.Close();
                }
            }
            return nGetRegistFlag;
        }
        #endregion
        // レジストリに保存した値の取得
        // myRegKey:取得するレジストリ値のルートキー
        // Value:取得したい値のパス(\ストリング)
        // nVal:取得した値
        // true:成功　false:失敗
        public bool getRegist(string myRegKey, string Value, out string nVal)
        {
            // Unlike the int overload, this one catches no exceptions from OpenSubKey or GetValue,
            // so they reach the caller. The finally block only makes sure the opened subkey is
            // closed.
            nVal = null;
            bool nGetRegistFlag = false;

            RegistryKey AccessRegistUser;
            if (registoryMode == ASM.CALRIVEX)
                AccessRegistUser = Registry.CurrentUser;//レジストリキー : HKEY_CURRENT_USER 
            else
                AccessRegistUser = Registry.LocalMachine;//レジストリキー : HKEY_LOCAL_MACHINE 
            // The variable is reused for the opened subkey, so the Close in the finally block
            // closes that subkey rather than the hive.
            AccessRegistUser = AccessRegistUser.OpenSubKey(myRegKey);
            if (AccessRegistUser != null)
            {
                try
                {
                    object CurrentAppReg = AccessRegistUser.GetValue(Value);
                    if (CurrentAppReg != null)
                    {
                        // A non-string value, such as a DWORD, is treated as a failed read.
                        nVal = CurrentAppReg as string;
                        nGetRegistFlag = nVal != null;
                    }
                }
                finally
                {
                    AccessRegistUser.Close();
                }            
            }
            return nGetRegistFlag;
        }
    }
}
