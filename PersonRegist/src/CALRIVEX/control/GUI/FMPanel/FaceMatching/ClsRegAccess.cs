/*
 * Reads system and face-matching settings from the Windows registry through two getRegData
 * wrappers that turn a failed read into a caller-given default. The integer wrapper also turns an
 * out-of-range read into that default. getSystem builds on them to produce a culture name, a
 * numeric language and date and time format codes, translating the ASM200 values into those same
 * outputs. The integer reader swallows registry and conversion errors, while the string reader
 * lets an exception from opening the key reach its caller. Every read uses the mode given to the
 * constructor to pick the registry root.
 */
using System;
using Microsoft.Win32;


namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// Reads display and face settings from the registry. The mode chosen at construction decides
    /// the root (current user for CALRIVEX, local machine otherwise) and which value names getSystem
    /// looks up.
    /// </summary>
    public class ClsRegAccess
    {
        #region レジストリアクセス用定数
        /// <summary>
        /// Sub-path constants begin with a backslash so they can be appended directly; STR_REG +
        /// STR_REG_SYSTEM names the System subkey under STR_REG.
        /// </summary>
        public const string STR_REG = @"SOFTWARE\Lorvolin\CALRIVEX";
        public const string STR_REG_ASM200 = @"SOFTWARE\Lorvolin\ASM200";
        public const string STR_REG_SYSTEM = @"\System";
        public const string STR_REG_DAYFORMAT = "Day Format";
        public const string STR_REG_TIMEFORMAT = "Time Format";
        public const string STR_REG_LANGUAGE = "Language";
        //ASM200用
        public const string STR_REG_DAYFORMAT_ASM200 = "DateFormatSetting";
        /// <summary>
        /// The ASM200 value names are read directly under STR_REG_ASM200, with no subkey appended.
        /// </summary>
        public const string STR_REG_TIMEFORMAT_ASM200 = "TimeFormatSetting";
        public const string STR_REG_LANGUAGE_ASM200 = "LanguageSetting";

        /// <summary>
        /// STR_REG_FACE also starts with a backslash for appending to a root path; the names after
        /// it are value names, not paths.
        /// </summary>
        public const string STR_REG_FACE = @"\FaceMatching";
        public const string STR_REG_FACE_JPEG_SEND = "JpegSend";
        public const string STR_REG_FACE_JPEG_QUALITY = "JpegQuality";
        public const string STR_REG_FACE_EXCESS_REGION = "FaceExcessRegion";
        public const string STR_REG_FACE_DETECT_BASE_SIZE = "FaceDetectBaseSize";

        #endregion //レジストリアクセス用定数

        /// <summary>
        /// 利用プロジェクト指定
        /// </summary>
        private ASM registoryMode { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsRegAccess(ASM mode = ASM.CALRIVEX)
        {
            // The mode is fixed for the object's lifetime because the property is private, so
            // reading under the other root needs another ClsRegAccess instance.
            this.registoryMode = mode;
        }

        #region システム設定(日付、時間、言語)情報取得処理

        /// <summary>
        /// システム設定(日付、時間、言語)情報取得
        /// HKEY_CURRENT_USER/SOFTWARE/Lorvolin/CALRIVEX/System
        /// </summary>
        /// <param name="language">言語(ローカライズに必要なカルチャー名)</param>
        /// <param name="iLanguage">言語(CUBEltimateから取得した数値)</param>
        /// <param name="dayFormat">日付形式</param>
        /// <param name="timeFormat">時刻表示</param>
        /// <returns>true:取得成功 false:取得失敗</returns>
        public bool getSystem(out string language, out int iLanguage, out int dayFormat, out int timeFormat)
        {
            // ASM970の場合
            if (registoryMode == ASM.CALRIVEX)
            {
                // 日付形式の取得
                dayFormat = getRegData(STR_REG + STR_REG_SYSTEM, STR_REG_DAYFORMAT, 0, 0, 4);

                // 時刻表示設定の取得
                timeFormat = getRegData(STR_REG + STR_REG_SYSTEM, STR_REG_TIMEFORMAT, 0, 0, 1);

                // 言語設定の取得
                int lan = getRegData(STR_REG + STR_REG_SYSTEM, STR_REG_LANGUAGE, 0, 0, 3);
                // Each read above falls back to 0 when its value is missing or outside its range
                // (day 0-4, time 0-1, language 0-3), so an absent key yields culture "en" with
                // iLanguage 0.
                language = "en";
                iLanguage = 0;

                // CUBEltimateから取得した値を、言語用カルチャー値に変換する
                // あわせて、iLanguage用に変換
                if (lan == 1)
                {
                    language = "zh-CN";
                }
                else if (lan == 2)
                {
                    language = "en-GB";
                }
                // iLanguage takes the registry number unchanged, while only 1 and 2 change the
                // culture; a stored 3 therefore gives iLanguage 3 with culture "en".
                iLanguage = lan;
            }
            //ASM200の場合
            else
            {
                /* 設定レジストリKey */
                // "DateFormatSetting" REG_SZ "0" または "1"
                // DateFormatSetting = eYMD_Setting(0) または eMDY_Setting(1)
                // ASM200設定   " 2012/12/31 "(0) または " 12/31/2012 "(1)
                // 次に戻す。   " 2012/12/31 "(0) → "eYMD(4)" と  " 12/31/2012 " (1) → "eMDY(2)"
                //                                   ,"eDMY(3)","eJapanese(0)","eDYM(1)"
                int dayFmt = getRegData(STR_REG_ASM200, STR_REG_DAYFORMAT_ASM200, 0, 0, 4);
                int[] arrDateFormat = { 4, 2, 3, 0, 1 }; ;
                // The read is clamped to 0-4 by getRegData, so the index is always valid: stored 0
                // gives 4 and 1 gives 2, while 2, 3 and 4 would give 3, 0 and 1.
                dayFormat = arrDateFormat[dayFmt];

                // "TimeFormatSetting" REG_SZ "0" または "1"
                // TimeFormatSetting = eAMPM24H(0)または eAMPM12H(1)
                // ASM200設定　"18:30 または "6:30PM"
                // 次に戻す。　"18:30" → "h:mm"  "6:30PM" → "hh:mm"
                int timeFmt = getRegData(STR_REG_ASM200, STR_REG_TIMEFORMAT_ASM200, 0, 0, 1);
                // The ASM200 setting is inverted: stored 0 returns timeFormat 1 and stored 1
                // returns 0. An absent or out-of-range value reads as the default 0 and so returns
                // 1.
                if (timeFmt == 0)
                {
                    timeFormat = 1;
                }
                else
                {
                    timeFormat = 0;
                }

                // "LanguageSetting" REG_SZ "ja", "en", "fr", "de", "it", "ru", "es", "zh-CN"
                language = getRegData(STR_REG_ASM200, STR_REG_LANGUAGE_ASM200, "en");

                // A missing value gives "en". A present one is returned as stored, so an unlisted
                // code such as "ko" keeps that culture string while iLanguage falls to 0 in the
                // final branch. All comparisons are exact and case-sensitive.
                if (language == "en")
                {
                    iLanguage = 0; //CUBEltimateの言語設定ENGLISHを設定する
                }
                else if (language == "zh-CN")
                {
                    iLanguage = 1; //CUBEltimateの言語設定CHINAを設定する
                }
                else if (language == "ja")
                {
                    iLanguage = 2; //CUBEltimateの言語設定JAPANESEを設定する
                }
                else if (language == "de")
                {
                    iLanguage = 3; //CUBEltimateの言語設定GERMANを設定する
                }
                else if (language == "es")
                {
                    iLanguage = 4; //CUBEltimateの言語設定SPANISHを設定する
                }
                else if (language == "fr")
                {
                    iLanguage = 5; //CUBEltimateの言語設定FRENCHを設定する
                }
                else if (language == "it")
                {
                    iLanguage = 6; //CUBEltimateの言語設定ITALYを設定する
                }
                else if (language == "ru")
                {
                    iLanguage = 7; //CUBEltimateの言語設定RUSSIAを設定する
                }
                else
                {
                    iLanguage = 0; //CUBEltimateの言語設定ENGLISHを設定する
                }
            }
            // This is the only return, so the result is true whenever the method completes. Read
            // failures become defaults, and only an exception from the string read can end the
            // method otherwise.
            return true;
        }

        #endregion

        #region カスタマイズ情報取得

        /// <summary>
        /// The range check is inclusive and the default itself is not checked. With MinNum 0 and
        /// MaxNum 4, a stored 7 or -1 returns DefaultNum, while 4 is kept.
        /// </summary>
        public int getRegData(string myRegKey, string Value, int DefaultNum, int MinNum, int MaxNum)
        {
            bool fResult = false;
            int data;
            fResult = getRegist(myRegKey, Value, out data);

            // 取得失敗
            if (fResult == false)
            {
                data = DefaultNum;
            }
            // 範囲外
            else if (data > MaxNum || data < MinNum)
            {
                data = DefaultNum;
            }
            return data;
        }

        /// <summary>
        /// No range check applies here; a stored empty string counts as a successful read and is
        /// returned as "" rather than DefaultValue.
        /// </summary>
        public string getRegData(string myRegKey, string Value, string DefaultValue)
        {
            bool fResult = false;
            string data = string.Empty;
            fResult = getRegist(myRegKey, Value, out data);

            // 取得失敗
            if (fResult == false)
            {
                data = DefaultValue;
            }
            return data;
        }

        #endregion //カスタマイズ情報取得

        #region レジストリ情報取得

        /// <summary>
        /// レジストリ参照(int型)
        /// </summary>
        /// <param name="myRegKey">レジストリキー</param>
        /// <param name="Value">値の名前</param>
        /// <param name="nVal">取得値</param>
        /// <returns>true:取得成功 false:取得失敗</returns>
        private bool getRegist(string myRegKey, string Value, out int nVal)
        {
            // -1 marks failure, and getRegData replaces it with its default whenever the result is
            // false.
            nVal = -1;
            bool result = false;

            RegistryKey parentKey;
            // ASM970の場合
            if (registoryMode == ASM.CALRIVEX)
            {
                parentKey = Registry.CurrentUser;       //カレントユーザー
            }
            // ASM200の場合
            else
            {
                parentKey = Registry.LocalMachine;       //ローカルマシン
            }

            try
            {
                // OpenSubKey opens the key read-only and returns null for a missing key, which
                // leaves the result false.
                RegistryKey myKey = parentKey.OpenSubKey(myRegKey);
                if (myKey != null)
                {
                    try
                    {
                        Object val = myKey.GetValue(Value);
                        if (val != null)
                        {
                            // Convert.ToInt32 accepts a DWORD directly and parses a numeric REG_SZ
                            // such as "3". Non-numeric text or binary data throws, and the empty
                            // catch below turns that into false.
                            nVal = Convert.ToInt32(val);
                            result = true;
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        parentKey.Close();
                    }
                }
            }
            catch
            {
                // This is reached when opening the subkey throws, for example when access is
                // denied; the method then returns false.
                if (parentKey != null)
                {
                    parentKey.Close();
                }
            }
            return result;
        }


        /// <summary>
        /// レジストリ参照(string型)
        /// </summary>
        /// <param name="myRegKey">レジストリキー</param>
        /// <param name="Value">値の名前</param>
        /// <param name="nVal">取得値</param>
        /// <returns>true:取得成功 false:取得失敗</returns>
        public bool getRegist(string myRegKey, string Value, out string nVal)
        {
            // The result is null with false for each failure that does not throw: a missing key, a
            // missing value or a non-string value.
            nVal = null;
            bool bRet = false;

            RegistryKey parentKey;
            // ASM970の場合
            if (registoryMode == ASM.CALRIVEX)
            {
                parentKey = Registry.CurrentUser;       //カレントユーザー
            }
            else //ASM200の場合
            {
                parentKey = Registry.LocalMachine;       //ローカルマシン
            }

            // Unlike the int overload, nothing here catches exceptions: a failure to open the key
            // reaches the caller, and through getRegData reaches getSystem.
            parentKey = parentKey.OpenSubKey(myRegKey);

            if (parentKey != null)
            {
                try
                {
                    Object val = parentKey.GetValue(Value);

                    // 取得成功
                    if (val != null)
                    {
                        // A non-string value, such as a DWORD, is treated as a failed read.
                        nVal = val as string;
                        bRet = nVal != null;
                    }
                }
                finally
                {
                    // parentKey now refers to the opened subkey, so this closes that handle
                    // whether or not GetValue throws.
                    parentKey.Close();
                }
            }

            return bRet;
        }

        #endregion //レジストリ情報取得

    }
}
