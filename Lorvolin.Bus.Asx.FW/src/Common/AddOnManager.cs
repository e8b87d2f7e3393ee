/*
 * Builds a process-wide catalog of plugin assemblies found under the application's base directory
 * and exposes it as parallel lists in which the same index describes the same plugin. The lazily
 * created singleton's constructor calls Load, which calls GetPlugins. GetPlugins first fills the
 * registry-derived state: decoded installer paths, the per-application order map, and Uninstall
 * entries keyed Publisher_DisplayName. It then creates a separate AppDomain and reads each
 * candidate DLL through a Proxy built there, with an order map deciding which entries are
 * published and in what sequence. GetGuid, GetVendor and GetVersion read the Uninstall data from
 * that pass, and UnLoadAppDomain unloads the domain it created.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using RegistryKey = Microsoft.Win32.RegistryKey;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.AsEK;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class AddOnManager
    {
        public const string VENDOR_PIPS = "PIPS";
        // レジストリ(64bit)
        private const string PASS64_UNINSTALLPATH =
            @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
        // レジストリ(32bit)
        private const string PASS32_UNINSTALLPATH =
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        // fast singleton (http://msdn.microsoft.com/ja-jp/library/ff650316.aspx#sectioncoins5)
        private static AddOnManager _addOnManager;
        /// <summary>
        /// Lock used only by Instance, so concurrent first calls construct a single AddOnManager.
        /// </summary>
        private static object _syncRoot = new object();

        // レジストリ(64bit)
        private string PASS64 = RegistryMove.FileMoveInstallPass(
            @"SOFTWARE\WOW6432Node\Lorvolin\ASM300\PluginsInfo", @"SOFTWARE\WOW6432Node\garsaVik\ASM300\PluginsInfo");
        // レジストリ(32bit)
        private string PASS32 = RegistryMove.FileMoveInstallPass(
            @"SOFTWARE\Lorvolin\ASM300\PluginsInfo", @"SOFTWARE\garsaVik\ASM300\PluginsInfo");

        /// <summary>
        /// Decoded strings from the Plugin1, Plugin2, ... values under the PluginsInfo key;
        /// reassigned on each GetPlugins run.
        /// </summary>
        private List<String> _installInfoByInstaller = new List<String>();
        /// <summary>
        /// Maps "Publisher_DisplayName" from the Uninstall key to that entry's subkey name;
        /// CheckedPluginNumber treats a plugin as installed only when its "Vendor_Name" is a key
        /// here.
        /// </summary>
        private Dictionary<string, string> _guids = new Dictionary<string, string>();
        /// <summary>
        /// Same keys as _guids, holding the Publisher value.
        /// </summary>
        private Dictionary<string, string> _vendors = new Dictionary<string, string>();
        /// <summary>
        /// Same keys as _guids, holding the DisplayVersion value.
        /// </summary>
        private Dictionary<string, string> _versions = new Dictionary<string, string>();
        /// <summary>
        /// Plugin name to registry value, inserted in ascending value order; CheckedPluginNumber
        /// uses an entry's enumeration position as that plugin's sort key.
        /// </summary>
        private Dictionary<string, string> _installInfoByApp = new Dictionary<string, string>();

        /// <summary>
        /// Private so instances come only from Instance; it runs Load, so the first Instance access
        /// performs the registry reads and the DLL scan.
        /// </summary>
        private AddOnManager()
        {
            Load();
        }

        /// <summary>
        /// プラグイン名リスト
        /// </summary>
        private List<String> _name;
        /// <summary>
        /// Entries are "VendorName_Name". Every public list is a new instance after each Load, so a
        /// list obtained before a reload keeps the old catalog.
        /// </summary>
        public List<String> Name { get { return _name; } }

        /// <summary>
        /// 表示名リスト
        /// </summary>
        private List<String> _displayName;
        public List<String> DisplayName { get { return _displayName; } }

        /// <summary>
        /// プラグインデータリスト
        /// </summary>
        private List<String> _pathData;
        /// <summary>
        /// Holds each proxy's Data value, index-aligned with Name.
        /// </summary>
        public List<String> PathData { get { return _pathData; } }

        /// <summary>
        /// DLLファイルリスト
        /// </summary>
        private List<String> _dll;
        /// <summary>
        /// Full path of the DLL each entry was loaded from.
        /// </summary>
        public List<String> Dll { get { return _dll; } }

        /// <summary>
        /// メインクラス名
        /// </summary>
        private List<String> _mainClassName;
        public List<String> MainClassName { get { return _mainClassName; } }

        /// <summary>
        /// 外部CGIリスト
        /// </summary>
        private List<string[]> _externalCGIs;
        public List<string[]> ExternalCGIs { get { return _externalCGIs; } }

        /// <summary>
        /// サブプラグインリスト
        /// </summary>
        private List<string[]> _subPlugins;
        /// <summary>
        /// For a plugin listed as a sub-plugin of an earlier entry this is { "" }; otherwise it
        /// holds its sub-plugin names, at most ActiveSubPluginMaxNumber and never more than five.
        /// </summary>
        public List<String[]> SubPlugins { get { return _subPlugins; } }

        /// <summary>
        /// 設定アクセス無しフラグリスト
        /// </summary>
        private List<bool> _noSettings;
        public List<bool> NoSettings { get { return _noSettings; } }

        /// <summary>
        /// 対象製品名
        /// </summary>
        private List<string> _productName;
        public List<string> ProductName { get { return _productName; } }

        /// <summary>
        /// メイン製品コード
        /// </summary>
        private List<string> _productCode;
        /// <summary>
        /// When the proxy's code contains ':' or ',', only the first part is stored here and the
        /// rest goes to SubProductCodes.
        /// </summary>
        public List<string> ProductCode { get { return _productCode; } }

        /// <summary>
        /// サブ製品コード
        /// </summary>
        private List<string[]> _subProductCodes;
        /// <summary>
        /// May grow after the entry is added, because later sub-plugins with the same main product
        /// code merge their extra codes into the parent entry's array.
        /// </summary>
        public List<string[]> SubProductCodes { get { return _subProductCodes; } }

        /// <summary>
        /// ベンダー名
        /// </summary>
        private List<string> _vendorName;
        public List<string> VendorName { get { return _vendorName; } }

        /// <summary>
        /// SDKバージョン
        /// </summary>
        private List<int> _sdkVersion;
        public List<int> SDKVersion { get { return _sdkVersion; } }

        /// <summary>AppDomain</summary>
        private AppDomain appDomain = null;

        /// <summary>Proxy</summary>
        private Proxy proxy;

        /// <summary>
        /// True only when the PluginDeveloperMode constant exists and is non-zero; CheckKey is
        /// evaluated first, so GetAsInt is not reached for a missing key. It is read on every
        /// access, not cached.
        /// </summary>
        public static bool isDeveloperMode { get => ConstantManager.Instance.CheckKey("PluginDeveloperMode") && ConstantManager.Instance.GetAsInt("PluginDeveloperMode") != 0; }

        #region 外部制御用メソッド

        /// <summary>
        /// シングルトン
        /// </summary>
        public static AddOnManager Instance
        {
            get
            {
                // Double-checked creation: the unlocked test skips the lock once the instance
                // exists, and the second test under the lock stops a thread that waited from
                // creating a second instance.
                if (_addOnManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_addOnManager == null)
                        {
                            _addOnManager = new AddOnManager();
                        }
                    }
                }
                return _addOnManager;
            }
        }

        /// <summary>
        /// Unloads the plugin domain created by the last GetPlugins run and clears the field, so a
        /// second call does nothing; the proxy field is not reset.
        /// </summary>
        public void UnLoadAppDomain()
        {
            if(appDomain != null)
            {
                AppDomain.Unload(appDomain);
                appDomain = null;
            }
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <returns>結果</returns>
        public void Load()
        {
            // プラグイン名、プラグイン表示名、プラグインデータパスリスト、DLLファイルまでのパスリストを取得
            string path = AppDomain.CurrentDomain.BaseDirectory;

            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "Load() path=" + path);

            // Public so the catalog can be rebuilt: each call reruns the registry reads and the
            // DLL scan, and replaces every public list and the three lookup dictionaries.
            GetPlugins(path);
        }

        /// <summary>
        /// 表示名から GUID を取得する
        /// 但し、表示名でインストールされていない場合は NG
        /// </summary>
        /// <param name="name">発行者＋表示名</param>
        /// <returns>GUID。インストールされていなかった場合は null</returns>
        public string GetGuid(string name)
        {
            // The key has the form "Publisher_DisplayName" as built in GetRegistryInstallList, and
            // the value is the Uninstall subkey name. GetVendor and GetVersion use the same key
            // over data from the same pass.
            if (_guids.ContainsKey(name))
                return _guids[name];
            return null;
        }

        public string GetVendor(string name)
        {
            if (_vendors.ContainsKey(name))
                return _vendors[name];
            return null;
        }

        public string GetVersion(string name)
        {
            if (_versions.ContainsKey(name))
                return _versions[name];
            return null;
        }

        /// <summary>
        /// Returns the executing assembly's directory without a trailing separator, e.g.
        /// Dir\Lib.dll gives Dir.
        /// </summary>
        public static String GetAssemblyPath()
        {
            // 自分自身のパス
            string path = Assembly.GetExecutingAssembly().Location;
            // 自分自身のパスから最後の\を検索
            int i = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // パス部分を取り出し
            return path.Substring(0, i);
        }

        /// <summary>
        /// サブプラグインかどうか
        /// </summary>
        /// <param name="name">プラグイン名</param>
        /// <returns>構成</returns>
        public bool isSubPlugin(string name)
        {
            // Reads the published VendorName and SubPlugins lists, so it reflects the last Load.
            // For vendor "V" with SubPlugins { "A", "B" }, the name "V_B" returns true; entries
            // stored as { "" } only match "V_".
            for (int i = 0; i < VendorName.Count; i++)
            {
                foreach (string subPlugin in SubPlugins[i])
                {
                    if (name == VendorName[i] + "_" + subPlugin)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks run in order and the first failing one returns false. The lineup must be ASM300,
        /// and the China foreign type is rejected. Foreign destinations then need PluginSupport
        /// equal to 1 plus a Product, ProductDemo or Demo edition or developer mode. Other
        /// destinations need a Product or ProductDemo edition or developer mode. Any exception is
        /// logged and also yields false.
        /// </summary>
        public static bool IsAvailablePluginFunction()
        {
            try
            {
                APLog.Print("AddOnManager", APLog.LogLevel.Debug, "IsAvailablePluginFunction() Start");

                if (ConstantManager.Lineup != ConstantManager.LineupValue.ASM300)
                    return false;

                if (ConstantManager.Foreign == ConstantManager.ForeignType.China)
                    return false;

                if (ConstantManager.Destination == ConstantManager.DestinationType.Foreign)
                {
                    if (ConstantManager.Instance.GetAsInt("PluginSupport") != 1)
                        return false;
                    if (ConstantManager.Edition != ConstantManager.EditionType.Product
                            && ConstantManager.Edition != ConstantManager.EditionType.ProductDemo
                                && ConstantManager.Edition != ConstantManager.EditionType.Demo
                                    && !isDeveloperMode)
                        return false;
                }
                else if (ConstantManager.Edition != ConstantManager.EditionType.Product
                            && ConstantManager.Edition != ConstantManager.EditionType.ProductDemo
                                && !isDeveloperMode)
                    return false;

                APLog.Print("AddOnManager", APLog.LogLevel.Debug, "IsAvailablePluginFunction() End");

                return true;
            }
            catch (ArgumentException ex)
            {
                APLog.Print("AddOnManager", APLog.LogLevel.Error, "IsAvailablePluginFunction() ex = " + ex);
            }
            catch (Exception ex)
            {
                APLog.Print("AddOnManager", APLog.LogLevel.Error, "IsAvailablePluginFunction() ex = " + ex);
            }
            return false;
        }

        #endregion 外部制御用メソッド

        #region 内部処理用メソッド

        /// <summary>
        /// プラグインリストを取得
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>プラグインリストの取得結果</returns>
        private bool GetPlugins(String path)
        {
            // Only indices that receive an entry in order are published, sorted by that entry's
            // value. Registry-ordered installed plugins use their position, sub-plugins of earlier
            // entries use dllList.Count + count, and in developer mode other plugins use count;
            // any other plugin is read but dropped.
            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetPlugins() Start");

            // FileInstaller でインストールされたプラグインを取得
            Dictionary<int, int> order = new Dictionary<int, int>();
            // Number of accepted plugins so far, which is also the index of the next slot in every
            // temporary list; it advances only after all of them have grown.
            int count = 0;
            List<string> name = new List<string>();
            List<string> displayName = new List<string>();
            List<string> pathData = new List<string>();
            List<string> mainClassName = new List<string>();
            List<string[]> externalCGIs = new List<string[]>();
            List<string[]> subPlugins = new List<String[]>();
            List<bool> noSettings = new List<bool>();
            List<string> productName = new List<string>();
            List<string> productCode = new List<string>();
            List<string[]> subProductCodes = new List<string[]>();
            List<string> vendorName = new List<string>();
            List<int> sdkVersion = new List<int>();
            List<String> dll = new List<String>();

            // インストーラからインストール実行したプラグインリスト取得
            _installInfoByInstaller = GetRegistryPluginInstaller();
            // アプリケーション情報からのプラグイン情報取得
            _installInfoByApp = GetRegistryPluginApp();
            // UNINSTALLレジストリキーからのプラグインインストール一覧取得
            GetRegistryInstallList(out _guids, out _vendors, out _versions);

            // アプリケーション内のプラグイン情報取得

            // Add AppDomain
            appDomain = AppDomain.CreateDomain("ASM300PluginDomain");

            // dllファイルを全て取得する。
            List<string> dllList = new List<string>();
            // Only this one file is taken from the base directory itself, and it is listed before
            // anything under Plugins.
            foreach (string msg in Directory.GetFiles(path, "NumberCatchPlugin.dll"))
                dllList.Add(msg);

            // Pluginsフォルダがある場合、下の階層をすべて調査
            if (Directory.Exists(path + "\\Plugins"))
            {
                // Assigned null first so the anonymous method can call itself through find.
                Action<string> find = null;
                find = delegate(string plugins)
                {
                    // Each direct subfolder contributes its DLLs, and recursion only follows
                    // folders named SubPlugins: Plugins\A\SubPlugins\B is scanned, Plugins\A\Other
                    // is not.
                    foreach (string eachPath in Directory.GetDirectories(plugins))
                    {
                        foreach (string msg in Directory.GetFiles(eachPath, "*.dll"))
                            dllList.Add(msg);

                        // Plugins\Xxx\SubYyy\SubPluginsフォルダも調査
                        if (!Regex.IsMatch(eachPath, @"\SubPlugins$")
                            && Directory.Exists(eachPath + "\\SubPlugins"))
                            find(eachPath + "\\SubPlugins");
                    }
                };
                find(path + "\\Plugins");
            }

            foreach (string msg in dllList)
            {
                // An exception anywhere in this body discards only the current DLL: the catch
                // trims each list back to count and the loop moves to the next file. Merges
                // already made into an earlier entry's subProductCodes stay.
                try
                {
                    // プロキシーとして、methodを使用する
                    Type ObjectType = typeof(Proxy);
                    // Constructs a Proxy inside appDomain with the DLL path as its only
                    // constructor argument; the field keeps only the proxy for the latest DLL.
                    proxy = (Proxy)appDomain.CreateInstanceAndUnwrap(
                                                   Assembly.GetExecutingAssembly().FullName,
                                                   ObjectType.FullName,
                                                   true, BindingFlags.Default, null, new object[] { msg }, null, null);

                    // A null proxy skips the DLL without using an index.
                    if (!proxy.isNullProxy())
                    {
                        name.Add(proxy.VendorName + "_" + proxy.Name);
                        displayName.Add(proxy.DisplayName);
                        pathData.Add(proxy.Data);
                        mainClassName.Add(proxy.MainClassName);
                        externalCGIs.Add(proxy.ExternalCGIs);
                        noSettings.Add(proxy.NoSettings);
                        productName.Add(proxy.ProductName);
                        productCode.Add(proxy.ProductCode);
                        subProductCodes.Add(proxy.SubProductCodes);
                        sdkVersion.Add(proxy.SDKVersion);
                        dll.Add(msg);

                        // vendorName and subPlugins are appended further down, so at this point
                        // they cover earlier plugins only. The plugin counts as imported when an
                        // earlier entry that has an order key and the same vendor lists this Name
                        // among its sub-plugins. For example, an earlier V with { "X", "Y" } makes
                        // a later V/Y imported.
                        bool imported = false;
                        for (int i = 0; i < vendorName.Count && !imported; i++)
                        {
                            if (order.ContainsKey(i) && vendorName[i] == proxy.VendorName)
                            {
                                // 同じid_nameのプラグインが処理済みなら、その要素を記録
                                foreach (string subPlugin in subPlugins[i])
                                {
                                    if (subPlugin == proxy.Name)
                                    {
                                        imported = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // メイン製品コードとサブ製品コードの分離の、ソート後の再適用

                        // 仮実装：メイン製品コードが複数の場合はハズレ
                        if (Regex.IsMatch(proxy.ProductCode, @".+[:,].+"))
                        {
                            string productMain;
                            string[] productSub;
                            SplitProductCode(proxy.ProductCode, out productMain, out productSub);

                            // The slot just appended for this plugin, equal to count.
                            var pos = dll.Count - 1;
                            productCode[pos] = productMain;
                            subProductCodes[pos] = productSub;

                            // サブプラグインの場合、メインプラグインの、対応サブプラグインの一覧を更新
                            // 仮実装：
                            //   条件：対応するメインプラグインの検索はメインの名前・製品コードの先頭だけ見ている
                            //   デフォルトサブプラグインは全プラグインで共通なのでサブ製品コードの対象外
                            if (imported) // サブプラグインの場合
                                for (int i = 0; i < subPlugins.Count; i++)
                                    if (subPlugins[i].Contains(proxy.Name)
                                            && productCode[i] == productMain)
                                    {
                                        // The first earlier entry listing this sub-plugin with the
                                        // same main code gets the extra codes merged, with ""
                                        // dropped and duplicates removed in first-seen order. For
                                        // example, { "" } plus { "B", "C" } gives { "B", "C" },
                                        // and then plus { "C", "D" } gives { "B", "C", "D" }.
                                        var uniq = subProductCodes[i]
                                                        .Where(code => code != "") // 初期状態は ""
                                                        .Concat(productSub)
                                                        .Distinct()
                                                        .ToArray();
                                        subProductCodes[i] = uniq;
                                        break;
                                    }
                        }

                        // The configured cap is limited to five; a value of zero or below keeps no
                        // sub-plugin names, because Take then returns an empty sequence.
                        int activeSubPluginMaxNumber = Math.Min(
                            ConstantManager.Instance.GetAsInt("ActiveSubPluginMaxNumber"),
                            5);
                        vendorName.Add(proxy.VendorName);
                        // Sub-plugins get { "" }, so they list no sub-plugins of their own.
                        subPlugins.Add(imported
                            ? (new string[] { "" }) // サブプラグインである場合は表示させない
                            : proxy.SubPlugins.Take(activeSubPluginMaxNumber).ToArray());

                        // Non-negative only when the plugin appears both in the Uninstall data and
                        // in the per-application registry list; the value is its position in the
                        // latter.
                        int number = CheckedPluginNumber(proxy.VendorName + "_" + proxy.Name);
                        if (number >= 0)
                        {
                            APLog.Print("AddOnManager", APLog.LogLevel.Debug,
                                "GetPlugins() 仮追加 " + proxy.VendorName + "_" + proxy.Name);

                            order.Add(count, number);
                        }
                        else if (imported)
                        {
                            // This key grows with discovery order and is at least dllList.Count.
                            // Such sub-plugins therefore keep their relative order, and they sort
                            // after registry-ordered entries whenever the registry list is no
                            // longer than dllList.
                            order.Add(count, dllList.Count + count);
                        }
                        else
                        {
                            // Outside developer mode, a plugin that is neither registry-ordered
                            // nor a sub-plugin gets no order key and is not published. In
                            // developer mode its key count may equal a registry position, and ties
                            // keep discovery order.
                            if (isDeveloperMode)
                                order.Add(count, count);
                        }

                        count++;
                    }
                }
                catch (Exception)
                {
                    // 途中まで追加された要素を取り除き、各リストの長さを count に揃える
                    TrimTo(name, count);
                    TrimTo(displayName, count);
                    TrimTo(pathData, count);
                    TrimTo(mainClassName, count);
                    TrimTo(externalCGIs, count);
                    TrimTo(subPlugins, count);
                    TrimTo(noSettings, count);
                    TrimTo(productName, count);
                    TrimTo(productCode, count);
                    TrimTo(subProductCodes, count);
                    TrimTo(vendorName, count);
                    TrimTo(sdkVersion, count);
                    TrimTo(dll, count);
                }
            }

            // OrderBy is stable, so entries with equal keys keep their discovery order.
            var list = order.OrderBy(x => x.Value);

            // カタログ機能側で使用するプラグイン情報をセットする
            // 存在を確認できなかったプラグインは、一緒に設定しない
            _name = new List<string>();
            _displayName = new List<string>();
            _pathData = new List<string>();
            _dll = new List<string>();
            _mainClassName = new List<string>();
            _externalCGIs = new List<string[]>();
            _subPlugins = new List<string[]>();
            _noSettings = new List<bool>();
            _productName = new List<string>();
            _productCode = new List<string>();
            _subProductCodes = new List<string[]>();
            _vendorName = new List<string>();
            _sdkVersion = new List<int>();

            foreach (KeyValuePair<int, int> pair in list)
            {
                // Every key added above is non-negative, so every entry in order passes this test.
                if (pair.Value >= 0)
                {
                    _name.Add(name[pair.Key]);
                    _displayName.Add(displayName[pair.Key]);
                    _pathData.Add(pathData[pair.Key]);
                    _mainClassName.Add(mainClassName[pair.Key]);
                    _externalCGIs.Add(externalCGIs[pair.Key]);
                    _subPlugins.Add(subPlugins[pair.Key]);
                    _noSettings.Add(noSettings[pair.Key]);
                    _productName.Add(productName[pair.Key]);
                    _productCode.Add(productCode[pair.Key]);
                    _subProductCodes.Add(subProductCodes[pair.Key]);
                    _vendorName.Add(vendorName[pair.Key]);
                    _sdkVersion.Add(sdkVersion[pair.Key]);
                    _dll.Add(dll[pair.Key]);
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug,
                        "GetPlugins() 追加 " + name[pair.Key]);
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug,
                        "GetPlugins()       displayName=" + displayName[pair.Key]);
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug,
                        "GetPlugins()       productName=" + productName[pair.Key]);
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug,
                        "GetPlugins()       productCode=" + productCode[pair.Key]);
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug,
                        "GetPlugins()       dll=" + dll[pair.Key]);
                }
            }

            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetPlugins() End");

            // Always returns true; Load ignores the result.
            return true;
        }

        /// <summary>
        /// Removes elements beyond length and leaves shorter or equal lists as they are, e.g.
        /// length 3 on a four-item list removes index 3.
        /// </summary>
        private static void TrimTo<T>(List<T> list, int length)
        {
            if (list.Count > length)
                list.RemoveRange(length, list.Count - length);
        }

        /**
         * 製品コード(カンマ区切りかコロン区切り)を分割する
         * メイプラグインの最初の製品コードのみをメイン製品コードとして、残りはすべてサブ製品コードとする
         * @param code 入力文字列
         * @param main メイン製品コード
         * @param sub サブ製品コード配列
         */
        private void SplitProductCode(string code, out string main, out string[] sub)
        {
            // Whitespace around each ':' or ',' is removed with the separator, so "A : B,C" gives
            // main "A" and sub { "B", "C" }. Codes that pass the check in GetPlugins contain a
            // separator, so array has at least two elements there.
            string[] array = Regex.Split(code, @"\s*[:,]\s*");
            main = array.First();
            sub = array.Skip(1).ToArray();
        }

        /// <summary>
        /// プラグインが有効かチェック
        /// </summary>
        /// <param name="name">プラグイン名</param>
        /// <returns>順番</returns>
        private int CheckedPluginNumber(string name)
        {
            // Returns -1 unless the name is in _guids; otherwise it returns the zero-based
            // position of the matching key in _installInfoByApp, or -1 when the name is absent
            // there. With entries ordered by value as { "V_X": "1", "V_Y": "2" }, "V_Y" gives 1.
            // Values compare as strings, so "10" sorts before "2".
            int number = -1;

            if (_guids.ContainsKey(name))
            {
                APLog.Print("AddOnManager", APLog.LogLevel.Debug,
                    "CheckedPluginNumber() インストール有り " + name);

                int i = 0;
                foreach (KeyValuePair<string, string> pair in _installInfoByApp)
                {
                    if (name == pair.Key)
                    {
                        number = i;
                        break;
                    }
                    i++;
                }
            }
            else
            {
                APLog.Print("AddOnManager", APLog.LogLevel.Debug,
                    "CheckedPluginNumber() インストール無し " + name);
            }

            return number;
        }

        /// <summary>
        /// プラグインのインストール情報を取得する
        /// </summary>
        /// <returns>プラグインのインストール情報</returns>
        private List<String> GetRegistryPluginInstaller()
        {
            // Reads values Plugin1, Plugin2, ... from the PluginsInfo key of the view picked by
            // Check64bitOs and stops at the first missing number, so with Plugin1 and Plugin3 only
            // Plugin1 is read. Each value is decoded with AESConverter. Null results are left out,
            // and a value that throws on decode is skipped while the loop goes on.
            List<String> pathList = new List<String>();

            string path = null;
            if (Check64bitOs())
                path = PASS64;
            else
                path = PASS32;

            RegistryKey regkey = Registry.LocalMachine.OpenSubKey(path);
            if (regkey != null)
            {
                string key = new AsEKManager().getAsEK();

                int ix = 1;
                while (true)
                {
                    string value = (string)regkey.GetValue("Plugin" + ix.ToString());
                    if (value == null)
                        break;

                    try
                    {
                        //安全なパスに戻す
                        string path2 = AESConverter.Decode(key, value);
                        if (path2 != null)
                            pathList.Add(path2);
                    }
                    catch (Exception)
                    {
                        // プラグインから、レジストリに書かれているパスへアクセス権限がない場合に、Exceptionが発生するが、
                        // この場合は、そのまま処理を続ける
                        // Exceptionが発生していても、Pluginsフォルダ内のdllの取得は正常に行われる
                    }
                    ix++;
                }
            }

            return pathList;
        }

        /// <summary>
        /// プラグインのアプリ起動ログインタイミングを取得する
        /// </summary>
        /// <returns>プラグインのインストール情報</returns>
        private Dictionary<string, string> GetRegistryPluginApp()
        {
            // Processes whose name contains asm300ope or asm300liveIP read the list through
            // RegistryRemoteObjectWrapper, and others through RegistryPlugin. The result is copied
            // in ascending value order, so its enumeration order carries the sort order used by
            // CheckedPluginNumber.
            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetRegistryPluginApp() Start");

            Dictionary<string, string> pathList = new Dictionary<string, string>();

            // ソートして返す(レジストリが取れなくてbyDefault割り当ての場合）
            Dictionary<string, string> pathList2 = new Dictionary<string, string>();

            Process cp = Process.GetCurrentProcess();
            if (cp.ProcessName.Contains("asm300ope") || cp.ProcessName.Contains("asm300liveIP"))
            {
                RegistryRemoteObjectWrapper.GetPluginRegistry(out pathList);
            }
            else
            {
                RegistryPlugin.GetPluginInfo(out pathList);
            }

            foreach (KeyValuePair<string, string> pair in pathList.OrderBy(c => c.Value))
            {
                APLog.Print("AddOnManager", APLog.LogLevel.Debug,
                    "GetRegistryPluginApp() " + pair.Key + ", " + pair.Value);

                pathList2.Add(pair.Key, pair.Value);
            }

            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetRegistryPluginApp() End");

            return pathList2;
        }

        /// <summary>
        /// UNINSTALLレジストリキーからインストール一覧を取得
        /// </summary>
        /// <param name="guids">インストール済みのGUID 名前（表示名＋発行者）⇒DisplayName</param>
        /// <param name="vendors">インストール済みのGUID 発行者 ⇒ Publisher</param>
        /// <returns>GUID数</returns>
        private int GetRegistryInstallList(out Dictionary<string, string> guids, out Dictionary<string, string> vendors, out Dictionary<string, string> versions)
        {
            // Keeps an Uninstall subkey only when DisplayName, Publisher and DisplayVersion all
            // exist and Publisher and DisplayVersion are non-empty strings; a non-string value
            // becomes null through as. The key is Publisher_DisplayName, and the first subkey with
            // a given key wins. For example, Publisher "V" with DisplayName "X" gives key "V_X"
            // mapped to the subkey name.
            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetRegistryInstallList() Start");

            guids = new Dictionary<string, string>();
            vendors = new Dictionary<string, string>();
            versions = new Dictionary<string, string>();

            string path = null;
            // On a 64-bit system the path under WOW6432Node is read; otherwise the plain path.
            if (Check64bitOs())
                path = PASS64_UNINSTALLPATH;
            else
                path = PASS32_UNINSTALLPATH;

            RegistryKey uninstallKey = Registry.LocalMachine.OpenSubKey(path, false);
            if (uninstallKey != null)
            {
                string[] applicationKeyNames = uninstallKey.GetSubKeyNames();
                foreach (string applicationKeyName in applicationKeyNames)
                {
                    // Each subkey is opened read-only by its full path under HKLM.
                    RegistryKey applicationKey = Registry.LocalMachine.OpenSubKey(path + @"\" + applicationKeyName, false);
                    if (applicationKey != null)
                    {
                        object disp = applicationKey.GetValue("DisplayName");
                        object pub = applicationKey.GetValue("Publisher");
                        object ver = applicationKey.GetValue("DisplayVersion");
                        if (disp != null && pub != null && ver != null)
                        {
                            string disp2 = disp as string;
                            string pub2 = pub as string;
                            string ver2 = ver as string;
                            if (!guids.ContainsKey(pub2 + "_" + disp2) && !String.IsNullOrEmpty(pub2) && !String.IsNullOrEmpty(ver2))
                            {
                                guids.Add(pub2 + "_" + disp2, applicationKeyName);
                                vendors.Add(pub2 + "_" + disp2, pub2);
                                versions.Add(pub2 + "_" + disp2, ver2);
                            }
                        }
                    }
                }
            }

            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetRegistryInstallList() End");

            return guids.Count;
        }

        /// <summary>
        /// 64bit判定
        /// </summary>
        /// <returns>結果</returns>
        private bool Check64bitOs()
        {
            // Uses the machine-level PROCESSOR_ARCHITECTURE variable, so the answer does not
            // depend on the bitness of the running process. A missing value or "x86" means 32-bit
            // and any other value means 64-bit; non-NT platforms always report false.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // .NET Frameworkが動いているシステムのアーキテクチャを調べる。
                // → "x86": 32ビット OS
                // → "AMD64" および "IA64": 64 ビット OS
                string cEnvPArcn = Environment.GetEnvironmentVariable(
                                        @"PROCESSOR_ARCHITECTURE",
                                        EnvironmentVariableTarget.Machine);
                if (cEnvPArcn == null || cEnvPArcn == "x86")
                    return false;

                return true;
            }
            return false;
        }

        #endregion 内部処理用メソッド
    }
}
