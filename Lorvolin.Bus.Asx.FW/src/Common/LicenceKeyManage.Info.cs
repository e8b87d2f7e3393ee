/*
 * Holds the registration side of LicenceKeyManage. It keeps two in-memory lists of entered keys,
 * one for main licences and one for options, looks up the fixed demo and reference registration
 * numbers, checks the SAMPLE_DAYS usage window, and builds and stores a 16-character MPRID. Stored
 * values are read either through the licence service or straight from the local store, depending
 * on _local. CreateMPRIDInfo reads _instrallationInfo, so its model and destination codes must be
 * loaded before an MPRID is made. SetRegisteredInfo works last: it reads the option list, the
 * registered main licence and the installation info from Instance, and writes the derived option
 * list, edition, lineup and destination into ConstantManager.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ライセンスキー管理（登録情報の読込・一覧の操作・利用期間）
    /// Reads go through the licence service (msg) unless _local; the *Direct variants always
    /// read this machine's store. No key is computed here: registration keys come only from what
    /// was entered or stored.
    /// </summary>
    public partial class LicenceKeyManage
    {
        /// <summary>
        /// 利用期間（SAMPLE_DAYS 日）内かを確認する
        /// </summary>
        /// <param name="registrationDate">登録日</param>
        /// <param name="remainingDays">残り日数</param>
        /// <returns>true：期間内 false：期間外（登録日が今日より後の場合も期間外）</returns>
        public bool CheckRegistKeyPeriod(DateTime registrationDate, ref int remainingDays)
        {
            // Both dates are cut to midnight, so the time of day never matters. A registration
            // made late yesterday counts as exactly one elapsed day.
            int elapsedDays = (DateTime.Now.Date - registrationDate.Date).Days;
            // Example: if SAMPLE_DAYS is 30, then 29 elapsed days leave 1 and the check passes,
            // while 30 elapsed days leave 0 and it fails. remainingDays is written even when the
            // result is false, so after expiry the caller gets zero or a negative count.
            remainingDays = SAMPLE_DAYS - elapsedDays;
            // A future registration date gives a negative elapsedDays and is rejected, even though
            // remainingDays then comes out larger than SAMPLE_DAYS.
            return elapsedDays >= 0 && remainingDays > 0;
        }

        /// <summary>
        /// 登録番号から登録キーを取得する（コードに定義された体験版・リファレンス版の組のみ）
        /// </summary>
        public bool GetRegistKeyFromRegistrationNo(string registrationNo, ref string registKey)
        {
            // Each row pairs a registration number in column 0 with its key in column 1, and the
            // lookup is a linear scan over column 0.
            string[,] pairs =
            {
                { DEMO_REGISTRATIONNO_ASM200, DEMO_REGISTKEY_ASM200 },
                { DEMO_REGISTRATIONNO_ASM20, DEMO_REGISTKEY_ASM20 },
                { DEMO_REGISTRATIONNO_ASM300, DEMO_REGISTKEY_ASM300 },
                { DEMO_REGISTRATIONNO_ASM30, DEMO_REGISTKEY_ASM30 },
                { RETAIL_REGISTRATIONNO_ASM300_REFERENCE, RETAIL_REGISTKEY_ASM300_REFERENCE },
                { RETAIL_REGISTRATIONNO_ASM30_REFERENCE, RETAIL_REGISTKEY_ASM30_REFERENCE },
                { DEMO_REGISTRATIONNO_ASE202, DEMO_REGISTKEY_ASE202 },
                { DEMO_REGISTRATIONNO_ASE203, DEMO_REGISTKEY_ASE203 },
                { DEMO_REGISTRATIONNO_ASE204, DEMO_REGISTKEY_ASE204 },
                { DEMO_REGISTRATIONNO_ASE205, DEMO_REGISTKEY_ASE205 },
                { DEMO_REGISTRATIONNO_ASE250, DEMO_REGISTKEY_ASE250 },
                { DEMO_REGISTRATIONNO_ASE251, DEMO_REGISTKEY_ASE251 },
                { DEMO_REGISTRATIONNO_MIKAMI, DEMO_REGISTKEY_MIKAMI },
                { DEMO_REGISTRATIONNO_FACESEARCH, DEMO_REGISTKEY_FACESEARCH },
                { DEMO_REGISTRATIONNO_HEATMAP, DEMO_REGISTKEY_HEATMAP },
                { DEMO_REGISTRATIONNO_POS, DEMO_REGISTKEY_POS },
            };
            // GetLength(0) is the number of rows. The first matching row wins, so a repeated
            // registration number in a later row is never reached.
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                // String == is an ordinal, case-sensitive comparison, so a number that differs
                // only in letter case or surrounding spaces does not match.
                if (pairs[i, 0] == registrationNo)
                {
                    registKey = pairs[i, 1];
                    return true;
                }
            }
            // On a miss registKey keeps whatever the caller passed in, so callers must test the
            // return value rather than the string.
            return false;
        }

        /// <summary>
        /// 登録キー情報を一覧に追加する（同じ登録キーの情報は置き換える）
        /// </summary>
        /// <param name="registrationNo">登録番号</param>
        /// <param name="modelCode">機種コード</param>
        /// <param name="registKey">登録キー</param>
        /// <param name="registrationExistence">0：未登録 1：登録済み</param>
        /// <param name="type">RegistSetting（0,1：本体 2,3：オプション）</param>
        /// <param name="registrationDate">登録日</param>
        public void AddRegistKeyInfo(string registrationNo, string modelCode, string registKey,
                                     int registrationExistence, int type, DateTime registrationDate)
        {
            // These outputs are shared by both branches. The model-code lookups below fill them,
            // and their return values are not checked, so an entry is stored with whatever the ref
            // arguments hold afterwards, starting from these defaults.
            string productNo = string.Empty;
            int category = 0;
            int destinations = 0;
            // Only MainRetail and MainDemo go to the main list. Every other type value, not only
            // the two option settings, is stored as an option.
            if (type == (int)RegistSetting.MainRetail || type == (int)RegistSetting.MainDemo)
            {
                RegistKeyInfoMain info = new RegistKeyInfoMain();
                int softCategory = 0;
                GetMainInfoFromModelCode(modelCode, ref productNo, ref category, ref softCategory, ref destinations);
                info.RegistKey = registKey;
                info.RegistrationNo = registrationNo;
                info.ProductNo = productNo;
                info.Category = category;
                info.SoftCategory = softCategory;
                info.Destinations = destinations;
                info.RegistrationDate = registrationDate;
                info.RegistrationExistence = registrationExistence;
                // Removing by RegistKey before Add means that entering the same key twice leaves
                // one entry, the newer one, at the end of the list.
                _lRegistKeyInfoMain.RemoveAll(item => item.RegistKey == registKey);
                _lRegistKeyInfoMain.Add(info);
            }
            else
            {
                RegistKeyInfoOption info = new RegistKeyInfoOption();
                int function = 0;
                string pluginName = null;
                // Function and PluginName come only from the model code, not from the key text
                // itself.
                GetOptionInfoFromModelCode(modelCode, ref productNo, ref category, ref function, ref destinations, ref pluginName);
                info.RegistKey = registKey;
                info.RegistrationNo = registrationNo;
                info.ProductNo = productNo;
                info.Category = category;
                info.Function = function;
                info.PluginName = pluginName;
                info.RegistrationDate = registrationDate;
                info.RegistrationExistence = registrationExistence;
                // The option list is de-duplicated on its own. A key string held in the main list
                // is not removed from there when it is added here.
                _lRegistKeyInfoOption.RemoveAll(item => item.RegistKey == registKey);
                _lRegistKeyInfoOption.Add(info);
            }
        }

        /// <summary>
        /// 本体の登録キー情報を一覧から削除する
        /// </summary>
        public void DeleteRegistKeyInfoMain(RegistKeyInfoMain info, int type)
        {
            // List.Remove drops only the first matching entry and does nothing when the entry is
            // absent.
            _lRegistKeyInfoMain.Remove(info);
        }

        /// <summary>
        /// 登録キー情報を一覧から削除する（登録日の指定があればその日の情報のみ）
        /// </summary>
        public void DeleteRegistKeyInfo(string registKey, string registrationDate = null, int type = 0)
        {
            // A null or empty date removes every entry with this key from both lists.
            bool anyDate = string.IsNullOrEmpty(registrationDate);
            // With a date, the stored DateTime is turned into text with ToString() and compared
            // exactly. The caller's string must therefore match the current culture's default
            // format, time part included.
            _lRegistKeyInfoMain.RemoveAll(item => item.RegistKey == registKey
                && (anyDate || item.RegistrationDate.ToString() == registrationDate));
            _lRegistKeyInfoOption.RemoveAll(item => item.RegistKey == registKey
                && (anyDate || item.RegistrationDate.ToString() == registrationDate));
        }

        /// <summary>
        /// 接続台数をライセンスの最大接続可能台数以内にする
        /// </summary>
        public void GetOptionInfoCountFromRegistKeyInfoOptionList(ref int maxRecorder, ref int maxCamera,
                                                                  ref int maxEncoder, ref int maxNetworkMic)
        {
            // Each count is lowered to its licence maximum. Values already below the maximum,
            // including negative ones, pass through unchanged.
            maxRecorder = Math.Min(maxRecorder, MAX_RECORDER);
            maxCamera = Math.Min(maxCamera, MAX_CAMERA);
            maxEncoder = Math.Min(maxEncoder, MAX_ENCORDER);
            maxNetworkMic = Math.Min(maxNetworkMic, MAX_NETWORKMIC);
        }

        /// <summary>
        /// MPRID情報（16桁）を作成して保存する。
        /// 0-3：インストール機種コード 4-5：00 6-7：仕向けコード 8-11：作成日(MMdd) 12-15：MACアドレス末尾4桁
        /// </summary>
        /// <returns>true：成功 false：失敗</returns>
        public bool CreateMPRIDInfo()
        {
            try
            {
                string mac = null;
                // The first adapter that is not a loopback wins, in the order the system lists
                // them, so the MPRID suffix depends on that order.
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // PhysicalAddress.ToString() gives the hex digits without separators, which is
                    // 12 characters for a 6-byte address. Adapters whose address is shorter than 4
                    // characters, such as an empty one, are skipped.
                    string address = adapter.GetPhysicalAddress().ToString();
                    if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && address.Length >= 4)
                    {
                        // The last 4 hex digits are the final two bytes of the hardware address.
                        mac = address.Substring(address.Length - 4);
                        break;
                    }
                }
                // Nothing is written when no adapter qualified, when the model code is not exactly
                // four characters, or when the destinations code is negative.
                if (mac == null || _instrallationInfo.ModelCode.Length != 4 || _instrallationInfo.DestinationsCode < 0)
                {
                    return false;
                }
                // Example: ModelCode "0201", DestinationsCode 3 and MAC suffix "4F2A" give "0201"
                // + "00" + "03" + today's MMdd + "4F2A", which is 16 characters.
                string mprid = _instrallationInfo.ModelCode + "00" + _instrallationInfo.DestinationsCode.ToString("D2")
                               + DateTime.Now.ToString("MMdd") + mac;
                // The write uses the same _local switch as the reads: when _local is set it writes
                // directly, otherwise it goes through the licence service with msg.
                bool ret = _local
                    ? WriteRegistryKey(_SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, mprid, "", true)
                    : LicenceRemoteObjectWrapper.Call(msg, _SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, mprid, "", true);
                // The cached MPRID is replaced only after a successful write, so a failed write
                // keeps the earlier cached value.
                if (ret)
                {
                    _strMPRIDInfo = mprid;
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Any exception, whether from adapter enumeration, the model code or the write, is
                // logged at debug level and reported as false.
                APLog.Print("TRACE", APLog.LogLevel.Debug, "CreateMPRIDInfo() 失敗 ex=" + ex.Message);
                return false;
            }
        }

        // 本体の展開設定取得（MAIN、MAIN2）
        private bool GetRegistKeyInfoMain(ref List<RegistKeyInfoMain> lRegistKeyInfoMain)
        {
            // Both value names are always read. The second call still runs when the first
            // succeeds, so entries from both reads collect in the same list, and the result is
            // true when either read succeeded.
            bool result = GetRegistKeyInfoMain(ref lRegistKeyInfoMain, MAIN_TYPE_NAME);
            return GetRegistKeyInfoMain(ref lRegistKeyInfoMain, MAIN_TYPE_NAME2) || result;
        }

        // 利用開始日の取得
        private bool GetStartDate(ref DateTime startDate)
        {
            // A failed read gives null, which ReadDate turns into false. startDate is assigned
            // only when the stored text parses.
            return ReadDate(ReadLicenceValue(START_DATE_USE_PASS, START_DATE_USE_NAME, START_DATE_DECODE_KEY, _local), ref startDate);
        }

        private bool GetStartDateDirect(ref DateTime startDate)
        {
            return ReadDate(ReadLicenceValue(START_DATE_USE_PASS, START_DATE_USE_NAME, START_DATE_DECODE_KEY, true), ref startDate);
        }

        // セットアップキーの取得
        private bool GetSetupKey(ref string setupKey)
        {
            // An empty stored string counts as a failure here, while the date readers reject only
            // null or text that does not parse.
            return ReadText(ReadLicenceValue(SETUP_KEY_USE_PASS, SETUP_KEY_USE_NAME, SETUP_KEY_DECODE_KEY, _local), ref setupKey);
        }

        private bool GetSetupKeyDirect(ref string setupKey)
        {
            return ReadText(ReadLicenceValue(SETUP_KEY_USE_PASS, SETUP_KEY_USE_NAME, SETUP_KEY_DECODE_KEY, true), ref setupKey);
        }

        // MPRID情報の取得
        private bool GetMPRIDInfo(ref string mpridInfo)
        {
            return ReadText(ReadLicenceValue(MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, "", _local), ref mpridInfo);
        }

        private bool GetMPRIDInfoDirect(ref string mpridInfo)
        {
            return ReadText(ReadLicenceValue(MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, "", true), ref mpridInfo);
        }

        // インストール情報（機種コード・仕向けコード）の取得
        private bool GetInstallationInfoFromRegstry(ref InstallationInfo installInfo)
        {
            try
            {
                // The stored integer is turned into four upper-case hex digits, so 513 becomes
                // "0201". CheckRegistKeyCombinationOption later parses this text back as hex.
                installInfo.ModelCode = RegistryRemoteObjectWrapper.GetIntRegistry(INSTALL_INFO_KEY, INSTALL_INFO_MODELCODE).ToString("X4");
                installInfo.DestinationsCode = RegistryRemoteObjectWrapper.GetIntRegistry(INSTALL_INFO_KEY, INSTALL_INFO_DESTINATIONSCODE);
                // installInfo is passed by ref, so if the second read throws, the model code has
                // already been changed while the destinations code has not.
                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "GetInstallationInfoFromRegstry() 失敗 ex=" + ex.Message);
                return false;
            }
        }

        private bool GetInstallationInfoFromRegstryDirect(ref InstallationInfo installInfo)
        {
            try
            {
                // Reads the same two values as GetInstallationInfoFromRegstry, but from the local
                // RegistryFolder instead of the remote wrapper.
                RegistryLib.RegistryKey key = RegistryFolder.Instance.GetKey(INSTALL_INFO_KEY);
                installInfo.ModelCode = key.GetIntValue(INSTALL_INFO_MODELCODE).ToString("X4");
                installInfo.DestinationsCode = key.GetIntValue(INSTALL_INFO_DESTINATIONSCODE);
                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "GetInstallationInfoFromRegstryDirect() 失敗 ex=" + ex.Message);
                return false;
            }
        }

        // インストール情報（暗号版キー・製品区分）の取得：aplxml の定数
        private bool GetInstallationInfoFromXml(ref InstallationInfo installInfo)
        {
            // Both keys must exist before either one is read, so a partial configuration leaves
            // installInfo unchanged.
            if (!ConstantManager.Instance.CheckKey(INSTALL_INFO_ENCRYPTEDVERSION_KEY_NAME)
                || !ConstantManager.Instance.CheckKey(INSTALL_INFO_PRODUCTCATEGORY_KEY_NAME))
            {
                return false;
            }
            installInfo.EncryptedVersion = ConstantManager.Instance.GetAsString(INSTALL_INFO_ENCRYPTEDVERSION_KEY_NAME);
            installInfo.ProductCategory = ConstantManager.Instance.GetAsString(INSTALL_INFO_PRODUCTCATEGORY_KEY_NAME);
            return true;
        }

        /// <summary>
        /// 本体とオプションの組み合わせを確認する（どちらも既知の機種コードで、仕向けが同じか一方が全世界）
        /// </summary>
        private bool CheckCombinationOfMainCodeAndOptionCode(int mainModelCode, int optionModelCode)
        {
            // productNo, category, softCategory, function and pluginName are scratch outputs
            // shared by both lookups and then discarded. Only the two destination values decide
            // the result.
            string productNo = null;
            string pluginName = null;
            int category = 0;
            int softCategory = 0;
            int function = 0;
            int mainDestinations = -1;
            int optionDestinations = -1;
            // Both codes are turned back into four hex digits, so 0x201 becomes "0201". The main
            // code goes through GetMainInfoFromModelCode2, and the option code goes through the
            // same option lookup that AddRegistKeyInfo uses.
            if (!GetMainInfoFromModelCode2(mainModelCode.ToString("X4"), ref productNo, ref category, ref softCategory, ref mainDestinations)
                || !GetOptionInfoFromModelCode(optionModelCode.ToString("X4"), ref productNo, ref category, ref function, ref optionDestinations, ref pluginName))
            {
                return false;
            }
            // Example: equal destination codes pass. Different codes pass only when one of them
            // equals Destinations.Global.
            return mainDestinations == optionDestinations
                || mainDestinations == (int)Destinations.Global
                || optionDestinations == (int)Destinations.Global;
        }

        // サーバ側（HKLM）の値を読む（_SoftwarePass を付ける）
        private string ReadLicenceValue(string pass, string name, string key, bool local)
        {
            // value starts empty and is returned only when the read reports success. A failure
            // gives null, which ReadText and ReadDate both treat as no value.
            string value = string.Empty;
            bool ret = local
                ? ReadRegistryKey(_SoftwarePass + pass, name, key, ref value, true)
                : LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + pass, name, key, ref value, true);
            return ret ? value : null;
        }

        private static bool ReadText(string value, ref string result)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            result = value;
            return true;
        }

        private static bool ReadDate(string value, ref DateTime result)
        {
            DateTime date;
            // TryParse uses the current culture, so a stored date must be in a format that culture
            // accepts.
            if (value == null || !DateTime.TryParse(value, out date))
            {
                return false;
            }
            result = date;
            return true;
        }

        /// <summary>
        /// 64bitのOSかどうかを判定
        /// </summary>
        private static bool Check64bitOs()
        {
            // Only NT-family Windows is examined. Any other platform reports false.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The machine-level variable is read instead of the process one, so the answer
                // reflects the installed system and not the bitness of this process.
                string environment = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine);
                // A missing variable or "x86" means 32-bit. Any other value, such as AMD64 or
                // ARM64, counts as 64-bit.
                return !(null == environment || environment == "x86");
            }
            return false;
        }

        /// <summary>
        /// 登録済みライセンスキーからオプション機能、製品種別、ラインナップ、仕向け地を設定する
        /// (the setup application and the operation application read them at their start)
        /// </summary>
        public void SetRegisteredInfo()
        {
            //オプション情報の登録
            List<RegistKeyInfoOption> registKeyInfoOptions = LicenceKeyManage.Instance.RegistKeyInfoOption;
            // Qualifying options are collected in a fresh list first, and the list is published to
            // ConstantManager only at the end.
            List<LicenceKeyManage.OptionFunction> tempList = new List<LicenceKeyManage.OptionFunction>();
            int remainDays;
            bool demoOption = false;

            //登録オプションのふるい分け
            for (int i = 0; i < registKeyInfoOptions.Count; i++)
            {
                //オプションが永久の場合
                if (registKeyInfoOptions[i].Category == (int)LicenceKeyManage.Category.Permanent)
                {
                    // Permanent options are always enabled.
                    tempList.Add((LicenceKeyManage.OptionFunction)registKeyInfoOptions[i].Function);
                }
                //オプションがデモの場合
                else if (registKeyInfoOptions[i].Category == (int)LicenceKeyManage.Category.Demo)
                {
                    // Options whose category is neither Permanent nor Demo are never added. An
                    // expired demo option, or one whose StartDate has not yet passed, is dropped
                    // without any message.
                    remainDays = 0;
                    // A demo option counts only while its registration period is valid and the
                    // current time is after StartDate.
                    if (LicenceKeyManage.Instance.CheckRegistKeyPeriod(registKeyInfoOptions[i].RegistrationDate, ref remainDays)
                        && DateTime.Now > LicenceKeyManage.Instance.StartDate)
                    {
                        tempList.Add((LicenceKeyManage.OptionFunction)registKeyInfoOptions[i].Function);

                        // demoOption decides between the Pro and ProLimited editions below.
                        demoOption = true;
                    }
                }
            }

            // When no option qualifies, OptionList keeps its previous contents instead of being
            // emptied.
            if (tempList.Count != 0)
            {
                // The list object is replaced, not merged, so options that no longer qualify
                // disappear, except when none qualify at all.
                ConstantManager.OptionList = tempList;
            }

            //XMLのシーケンス件数変更
            ConstantManager.Instance.ChangeMaxSequence();
            // This and the sequence update run on every call after the option step, even when
            // OptionList kept its earlier contents.
            ConstantManager.Instance.ChangeMaxAlarmLog();


            // メイン製品種別の登録
            // もし、オプションがデモの場合
            RegistKeyInfoMain registKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
            // Categories other than these three leave Edition unchanged.
            switch (registKeyInfoMain.Category)
            {
                // 永久版の場合、オプションが期限付きならProだが、そうでないならProLimitedの指定
                case (int)LicenceKeyManage.Category.Permanent:
                    // demoOption is true only when at least one demo option was inside its period
                    // and already started. Permanent options alone give ProLimited.
                    if (demoOption)
                    {
                        ConstantManager.Edition = ConstantManager.EditionType.Pro;
                    }
                    else
                    {
                        ConstantManager.Edition = ConstantManager.EditionType.ProLimited;
                    }
                    break;

                    // 特別版の場合、オプションが期限付きならProだが、そうでないならProLimitedの指定
                case (int)LicenceKeyManage.Category.SpecialOffer:
                    // Same rule as Permanent, but it maps to the Special editions.
                    if (demoOption)
                    {
                        ConstantManager.Edition = ConstantManager.EditionType.ProSpecial;
                    }
                    else
                    {
                        ConstantManager.Edition = ConstantManager.EditionType.ProLimitedSpecial;
                    }
                    break;

                    // デモ版の場合Liteの指定
                case (int)LicenceKeyManage.Category.Demo:
                    // A demo main licence gives Lite whatever options were found.
                    ConstantManager.Edition = ConstantManager.EditionType.Lite;
                    break;
            }

            // ラインナップの登録
            switch (registKeyInfoMain.SoftCategory)
            {
                // SoftCategory values other than PC and MAC leave Lineup as it was.
                case (int)LicenceKeyManage.SoftCategory.PC:
                    ConstantManager.Lineup = ConstantManager.LineupValue.ASM200;
                    break;
                case (int)LicenceKeyManage.SoftCategory.MAC:
                    ConstantManager.Lineup = ConstantManager.LineupValue.ASM190;
                    break;
            }

            //仕向け地情報の登録
            InstallationInfo installationInfo = LicenceKeyManage.Instance.InstallationInfo;
            // Code 6 takes the destination from the LanguageDefault value in the registry, and
            // unlisted codes give NotSet.
            if (installationInfo.DestinationsCode == 0)
            {
                // Code 0 gives JP, and codes 1, 2 and 3 all give Euro.
                ConstantManager.Destination = ConstantManager.DestinationType.JP;
            }
            else if ((installationInfo.DestinationsCode == 1) || (installationInfo.DestinationsCode == 3) || (installationInfo.DestinationsCode == 2))
            {
                ConstantManager.Destination = ConstantManager.DestinationType.Euro;
            }
            else if (installationInfo.DestinationsCode == 6)
            {
                // This reads the local RegistryFolder directly, whatever _local is set to.
                string language = RegistryFolder.Instance.GetKey("ASM200_Constant").GetStringValue("LanguageDefault");
                // Only an exact "ja" selects JP; any other value, including a missing one, selects
                // Euro.
                if (language == "ja")
                {
                    ConstantManager.Destination = ConstantManager.DestinationType.JP;
                }
                else
                {
                    ConstantManager.Destination = ConstantManager.DestinationType.Euro;
                }
            }
            else
            {
                // Codes 4 and 5, codes above 6, and negative codes all end here.
                ConstantManager.Destination = ConstantManager.DestinationType.NotSet;
            }
        }
    }
}
