/*
 * Keeps a catalogue of capability entries, each holding key=value text for one display name and
 * version, and packs or unpacks backup files that carry a copy of that catalogue's XML. Load fills
 * the catalogue from two XML files. AddTemp and ChangeCapabilityFile stage entries in a separate
 * pending dictionary, and Update merges them in by priority and version, keeps one version per
 * name and writes the result to the primary XML file. The name lookups match by exact key, key
 * prefix or substring, checking the pending dictionary before the catalogue. JoinFile writes a
 * header of ASCII sizes, four backup files and the catalogue XML into one file, and SplitFile
 * tries each known header layout in turn to cut such a file back into its parts. All state sits in
 * the one shared object from Instance, and keys built before Load use a version precision of 0.
 */
namespace Lorvolin.Bus.Asx.FW.Equipments
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;

    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DBConnectionLib;

    using System.Data.SQLite;
    using Lorvolin.Bus.Asx.FW.RegistryLib;

    #endregion

    /// <summary>
    /// Only Instance can create an object, because the constructor is private. The two dictionaries
    /// are per object, while the file paths and the last version arrays read during a split are
    /// static. Every name lookup, merge and split below works on the fields of that single shared
    /// object.
    /// </summary>
    public class CapabilityInfoManager
    {

        #region Declaration
        # region *** CapabilityInfo ***
        #region Private Start Key
        /// <summary>
        /// Each start key is written in ASCII at the very start of a combined backup file, and it
        /// tells SplitFile which header layout follows. The keys are 12 or 16 characters long, and
        /// each split attempt compares exactly as many leading characters as its own key has.
        /// </summary>
        private const string _startKeyASM300V100 = "ASM300V100BACKUP";
        /// <summary>
        /// ASM300 V1.70用 Start key
        /// </summary>
        private const string _startKeyASM300V170 = "ASM300V170BACKUP";
        /// <summary>
        /// ASM300 V3.10用 Start key
        /// </summary>
        private const string _startKeyASM300V310 = "ASM300V310BACKUP";
        /// <summary>
        /// ASM200 V1.40用 Start key
        /// </summary>
        private const string _startKeyASM200V140 = "ASM200V140BACKUP";
        /// <summary>
        /// ASM200用 Start key
        /// </summary>
        private const string _startKeyASM200 = "ASM200BACKUP";
        /// <summary>
        /// ASM100用 Start key
        /// </summary>
        private const string _startKeyASM100 = "ASM100BACKUP";
        /// <summary>
        /// ASM200 V1.10b用 Start key
        /// </summary>
        private const string _startKeyASM200V110B = "ASM200REPORT";
        #endregion
        #region Private Const
        /// <summary>
        /// Format string for int.ToString that zero-pads to five digits, so 3 gives "00003". Its
        /// length, 5, also sets the width of each of the four version fields in every header
        /// layout.
        /// </summary>
        private const string _versionDigit = "00000"; // VersionDigit
        /// <summary>
        /// Ten-digit size field used by the single-block layouts. StartSplit parses it as the byte
        /// count of the one backup block that follows the header.
        /// </summary>
        private const string _sizeDigit = "0000000000";
        /// <summary>
        /// Fifteen-digit size field used by the two-block and four-block layouts. For example, a
        /// block of 1234 bytes is written as "000000000001234".
        /// </summary>
        private const string _sizeDigitV170 = "000000000000000";
        /// <summary>
        /// Number of dotted version parts kept by GetSqlServerVersion, and the number of five-digit
        /// version fields stored in the _startKeyASM200V140 header.
        /// </summary>
        private const int SQLSERVER_VERSION_NUM = 4;
        private const string _sqlserverVersionDigit = "00000"; // SQL Server ProductVersionDigit

        /// <summary>
        /// Path.ChangeExtension swaps the extension of each backup path for this one, so a temp
        /// file sits beside its target. For example, "keep.bak" becomes "keep.tempBak", and that
        /// temp file later replaces the target.
        /// </summary>
        private const string _tempBackupExtension = ".tempBak";
        /// <summary>
        /// The XML part cut out of a combined file is written to backupPath with this extension,
        /// and the split methods return that path to the caller.
        /// </summary>
        private const string _tempXmlExtension = ".tempXml";
        /// <summary>
        /// MakeKey inserts this between name and version even when the version is empty, so every
        /// key built here contains it at least once. SplitKey and GetCapability split on it.
        /// </summary>
        private const string _delimiter = "<delimiter>"; // capabilityXmlファイルのキーの名称とVerを分割している部分
        /// <summary>
        /// Matches the run of capital letters A to Z at the very end of a string, which can be
        /// empty. Replacing it with "" drops that run. Lowercase letters or digits stop the match,
        /// so "ABC12XY" becomes "ABC12" while "ABC12x" is kept whole.
        /// </summary>
        private const string SUFFIX_PATTERN = @"[A-Z]*$";

        /// <summary>
        /// Each header size below repeats its start key as a literal string rather than using the
        /// constant, so a change to a start key must be matched here. This one is 12 + 4 × 5 + 10 =
        /// 42 bytes, and StartSplit reads exactly that many bytes before it checks the key.
        /// </summary>
        private readonly int _headerSizeASM100
            = "ASM100BACKUP".Length
              + _versionDigit.Length * 4 // VersionDigit
              + _sizeDigit.Length; // BackupまでのSize
        /// <summary>
        /// Same layout and the same 42 bytes as the ASM100 header. Only the start key tells the two
        /// layouts apart.
        /// </summary>
        private readonly int _headerSizeASM200
            = "ASM200BACKUP".Length
              + _versionDigit.Length * 4 // VersionDigit
              + _sizeDigit.Length; // BackupまでのSize

        /// <summary>
        /// Also 42 bytes. This key is tried last by SplitFile.
        /// </summary>
        private readonly int _headerSizeASM200V110B
            = "ASM200REPORT".Length
              + _versionDigit.Length * 4 // VersionDigit
              + _sizeDigit.Length; // BackupまでのSize
        /// <summary>
        /// Comes to 16 + 20 + 10 + 20 = 66 bytes. The last 20 are the four stored five-digit
        /// version fields that GetSqlServerVersionBackup reads.
        /// </summary>
        private readonly int _headerSizeASM200V140
            = "ASM200V140BACKUP".Length
              + _versionDigit.Length * 4 // VersionDigit
              + _sizeDigit.Length // BackupまでのSize
              + _sqlserverVersionDigit.Length * 4; // SQL Server Version
        /// <summary>
        /// Comes to 16 + 20 + 10 = 46 bytes, with one 10-digit size for a single block.
        /// </summary>
        private readonly int _headerSizeASM300V100
            = "ASM300V100BACKUP".Length
              + _versionDigit.Length * 4 // VersionDigit
              + _sizeDigit.Length; // BackupまでのSize
        /// <summary>
        /// Comes to 16 + 20 + 15 + 15 = 66 bytes, holding a manager size and then a system size, in
        /// the order StartSplitV170 reads them.
        /// </summary>
        private readonly int _headerSizeASM300V170
            = "ASM300V170BACKUP".Length
              + _versionDigit.Length * 4 // VersionDigit
              + _sizeDigitV170.Length // ManageDBのSize
              + _sizeDigitV170.Length; // NVDBのSize
        /// <summary>
        /// All four size fields use the 15-digit width, although the trailing note names only one
        /// of them. The sum must stay equal to what JoinFile writes.
        /// </summary>
        private readonly int _headerSizeASM300V310
            = "ASM300V310BACKUP".Length
              + _versionDigit.Length * 4 // VersionDigit
              + _sizeDigitV170.Length * 4; // KeepDBのSize

        #endregion
        #region Private Variavle
        /// <summary>
        /// Lock object taken only by Instance during first creation. No other member of this class
        /// takes it, so calls on the shared object from several threads are not serialized by this
        /// class.
        /// </summary>
        static private object _syncRoot = new object();
        /// <summary>
        /// Primary catalogue path, built from the folder returned by
        /// RegistryMove.FileMoveInstallPass for two candidate folders. Load reads it first, Update
        /// writes here, and JoinFile appends this file to a combined backup.
        /// </summary>
        static private string _fileName = RegistryMove.FileMoveInstallPass(@"C:\ProgramData\Lorvolin\ASM300", @"C:\ProgramData\garsaVik\ASM300") + @"\capabilityinfo.xml";	// 実体
        /// <summary>
        /// Second catalogue source. Load reads it after the primary file, so its entries are used
        /// only for keys the primary file lacks. No method in this class writes to it.
        /// </summary>
        static private string _fileNameB = ConstantManager.GetApplicationXmlPath() + @"\capabilityinfo.xml";	// バックアップ

        /// <summary>
        /// Created on first use of Instance and never replaced afterwards.
        /// </summary>
        static private CapabilityInfoManager _capabilityManager = null;
        /// <summary>
        /// The committed catalogue, keyed by MakeKey(name, version). Load, Update and
        /// CheckDuplication replace this object with a new one, while Delete and Update remove keys
        /// from it in place.
        /// </summary>
        private Dictionary<string, CapabilityInfoItem> _xmlInfoDictionary;
        /// <summary>
        /// Staged entries from AddTemp or ChangeCapabilityFile. They are kept apart until Update
        /// merges them and clears this dictionary, and every name lookup checks them first.
        /// </summary>
        private Dictionary<string, CapabilityInfoItem> _xmlInfoDictionaryTemp;
        /// <summary>
        /// Number of version decimals kept in a key. Load sets it from the CapabilityVersionDigit
        /// setting, and it stays 0 until then.
        /// </summary>
        private int _digit = 0;
        /// <summary>
        /// The order of these entries matters, because each pass strips a character set and not a
        /// prefix. For "DG-WV-SC", the "WV-" pass does nothing because the text starts with D. The
        /// "DG-" pass then leaves "WV-SC", and the "WJ-" pass strips only the W, giving "V-SC".
        /// </summary>
        private string[] _excludeChars = { "WV-", "DG-", "**-", "WJ-", "BB-", "RP-", "*" };
        /// <summary>
        /// Set only when StartSplit tries the _startKeyASM200V140 layout. It holds the live version
        /// as four five-digit strings, and it keeps that value across later calls.
        /// </summary>
        static private string[] _sqlVer = null;
        /// <summary>
        /// The four version fields stored in the _startKeyASM200V140 header, or null when they are
        /// not numeric. It is set alongside _sqlVer.
        /// </summary>
        static private string[] _sqlVerBackup = null;
        #endregion
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Both dictionaries start empty and stay empty until Load or AddTemp fills them.
        /// </summary>
        private CapabilityInfoManager()
        {
            _xmlInfoDictionary = new Dictionary<string, CapabilityInfoItem>();
            _xmlInfoDictionaryTemp = new Dictionary<string, CapabilityInfoItem>();
        }

        ~CapabilityInfoManager()
        {
        }
        #endregion

        #region Common Method
        #region public
        /// <summary>
        /// Rebuilds the catalogue from the two XML files and discards every staged entry. Any
        /// exception is logged and swallowed, so a failure after the clears leaves an empty
        /// catalogue, and callers get no signal either way.
        /// </summary>
        public void Load()
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Load()");
            try
            {
                // The staged entries are lost for good here. The catalogue clear matters only when
                // a later step throws, because LoadFile returns a new dictionary that replaces
                // this object.
                _xmlInfoDictionary.Clear();
                _xmlInfoDictionaryTemp.Clear();
                // _digit must be set before LoadFile, because MakeKey uses it to build every key.
                _digit = ConstantManager.Instance.GetAsInt("CapabilityVersionDigit");
                // The primary file is read first, so for equal keys its entries win over those in
                // the base file. A file that is missing or unreadable only adds nothing.
                _xmlInfoDictionary = LoadFile(_fileName, _fileNameB);
                // The two files can hold one name under different versions, which produce
                // different keys. This keeps only the highest version of each name.
                CheckDuplication();
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Load() ★ex=" + ex.ToString());
            }
        }

        /// <summary>
        /// Reads one XML array of CapabilityInfoItem into a fresh dictionary, and
        /// ChangeCapabilityFile uses it. A missing or malformed file is logged and gives an empty
        /// dictionary instead of an exception.
        /// </summary>
        private Dictionary<string, CapabilityInfoItem> LoadFile(string fileName)
        {
            Dictionary<string, CapabilityInfoItem> xmlInfo = new Dictionary<string, CapabilityInfoItem>();
            FileStream fs = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof (CapabilityInfoItem[]));
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                foreach (CapabilityInfoItem capa in ((CapabilityInfoItem[]) xs.Deserialize(fs)))
                {
                    // Keys use the current _digit, so versions that differ only past that
                    // precision fall into one key. With _digit 0, "2.00" and "2.10" both give
                    // "name<delimiter>2", and the first item wins.
                    string key = MakeKey(capa.Name, capa.Version);
                    // For a duplicate key the first item is kept and later ones are ignored.
                    if (!xmlInfo.ContainsKey(key))
                    {
                        // SplitString throws on a null Data. That exception ends the loop through
                        // the catch, and the entries added so far are returned.
                        capa.ConvertedData = SplitString(capa.Data);
                        xmlInfo.Add(key, capa);
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.LoadFile() ★ex=" + ex.ToString());
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return xmlInfo;
        }

        /// <summary>
        /// Each file is read inside its own try, so a missing or broken file does not stop the
        /// other one. Items from fileNameA are placed first in capaList, so for a shared key the
        /// item from A is kept.
        /// </summary>
        private Dictionary<string, CapabilityInfoItem> LoadFile(string fileNameA, string fileNameB)
        {
            Dictionary<string, CapabilityInfoItem> xmlInfo = new Dictionary<string, CapabilityInfoItem>();
            List<CapabilityInfoItem> capaList = new List<CapabilityInfoItem>();
            FileStream fsA = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(CapabilityInfoItem[]));
                fsA = new FileStream(fileNameA, FileMode.Open, FileAccess.Read);

                // The whole array is deserialized before anything is added, so a malformed file
                // contributes no items at all, not a partial list.
                capaList.AddRange(new List<CapabilityInfoItem>((CapabilityInfoItem[])xs.Deserialize(fsA)));
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.LoadFile() ★ex=" + ex.ToString());
            }
            finally
            {
                if (fsA != null)
                {
                    fsA.Close();
                }
            }

            FileStream fsB = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(CapabilityInfoItem[]));
                fsB = new FileStream(fileNameB, FileMode.Open, FileAccess.Read);

                capaList.AddRange(new List<CapabilityInfoItem>((CapabilityInfoItem[])xs.Deserialize(fsB)));
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.LoadFile() ★ex=" + ex.ToString());
            }
            finally
            {
                if (fsB != null)
                {
                    fsB.Close();
                }
            }

            // The key loop has its own try. An exception here, for example a null Data, stops the
            // loop, and the entries added so far are returned.
            try
            {
                foreach (CapabilityInfoItem capa in capaList)
                {
                    string key = MakeKey(capa.Name, capa.Version);
                    if (!xmlInfo.ContainsKey(key))
                    {
                        capa.ConvertedData = SplitString(capa.Data);
                        xmlInfo.Add(key, capa);
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.LoadFile() ★ex=" + ex.ToString());
            }

            return xmlInfo;
        }
        /// <summary>
        /// シングルトンのアクセサ
        /// </summary>
        static public CapabilityInfoManager Instance
        {
            // Double-checked creation. The first test skips the lock once the object exists. The
            // second test, made under the lock, makes a thread that waited on the lock reuse the
            // object the first thread created.
            get
            {
                if (_capabilityManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_capabilityManager == null)
                        {
                            _capabilityManager = new CapabilityInfoManager();
                        }
                    }
                }
                return _capabilityManager;
            }
        }
        /// <summary>
        /// Capability Info XMLファイルアクセサ
        /// </summary>
        static public string FileName
        {
            get
            {
                return _fileName;
            }
        }

        static public string FileNameBase
        {
            get
            {
                return _fileNameB;
            }
        }

        /// <summary>
        /// Null until a split attempt on the _startKeyASM200V140 layout. Callers get the array
        /// object itself, so changes to its elements change the stored value.
        /// </summary>
        static public string[] SQLServerVersion
        {
            get
            {
                return _sqlVer;
            }
        }

        /// <summary>
        /// Null both before any such split attempt and after an attempt whose stored version fields
        /// were not numeric.
        /// </summary>
        static public string[] SQLServerVersionBackup
        {
            get
            {
                return _sqlVerBackup;
            }
        }

        /// <summary>
        /// 追加処理
        /// AddTempのみ使用
        /// </summary>
        /// <param name="realName"></param>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <param name="data"></param>
        public void AddTemp(string dispCatalogName, string version, string data, string realName = "")
        {
            // Builds a staged entry whose Name keeps the display name as given, while RealName is
            // the trimmed form of realName, or of dispCatalogName when realName is null or empty.
            // The version stays as given in the item, and only the key is trimmed by MakeKey.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Add()");
            // Re-adding the same name and version replaces the pending entry rather than throwing.
            string key = MakeKey(dispCatalogName, version);
            if (_xmlInfoDictionaryTemp.ContainsKey(key))
            {
                _xmlInfoDictionaryTemp.Remove(key);
            }

            string getRealName = string.Empty;
            if (string.IsNullOrEmpty(realName))
            {
                getRealName = dispCatalogName;
            }
            else
            {
                getRealName = realName;
            }

            // TrimStart takes a set of characters, not a prefix. Each pass strips any leading
            // characters found in that entry, so "WV-" also removes leading 'W', 'V' or '-'.
            // Example: "WV-SC385" becomes "SC385".
            foreach (var ex in _excludeChars)
            {
                getRealName = getRealName.TrimStart(ex.ToCharArray());
            }
            // Trailing capital letters are dropped. Example: "SC385PJ" becomes "SC385".
            getRealName = System.Text.RegularExpressions.Regex.Replace(getRealName, SUFFIX_PATTERN, "");

            // ConvertedData is filled now, so the name lookups can see the entry's key=value pairs
            // before Update runs.
            CapabilityInfoItem item = new CapabilityInfoItem();
            item.Name = dispCatalogName;
            item.RealName = getRealName;
            item.Version = version;
            item.Data = data;
            item.ConvertedData = SplitString(data);
            _xmlInfoDictionaryTemp.Add(key, item);
        }

        /// <summary>
        /// 削除処理
        /// TDのみ使用
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        public void Delete(string dispCatalogName, string version)
        {
            // Removes the key from both dictionaries, but nothing is written to disk here. Because
            // MakeKey trims the version, any version with the same leading part removes the entry.
            // With _digit 0, deleting "2.50" also removes a stored "2.00".
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Delete()");
            string key = MakeKey(dispCatalogName, version);
            if (_xmlInfoDictionaryTemp.ContainsKey(key))
            {
                _xmlInfoDictionaryTemp.Remove(key);
            }
            if (_xmlInfoDictionary.ContainsKey(key))
            {
                _xmlInfoDictionary.Remove(key);
            }
        }

        /// <summary>
        /// 削除処理
        /// Tempの内容のみ削除
        /// </summary>
        public void DeleteTemp()
        {
            // Drops all staged entries and leaves the committed catalogue untouched.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Delete()");
            if (_xmlInfoDictionaryTemp.Count > 0)
            {
                _xmlInfoDictionaryTemp.Clear();
            }
        }
        /// <summary>
        /// 更新処理
        /// </summary>
        /// <returns></returns>
        /// 
        public bool Update()
        {
            // Runs the merge, then serializes the catalogue it returns to the path it returns. The
            // result is true only when both the merge and the write succeed.
            Dictionary<string, CapabilityInfoItem> xmlInfoDictionary = null;
            string fileName = null;
            bool retVal = Update(out fileName, out xmlInfoDictionary);
            if (retVal)
            {
                //取得した情報から配列を作成
                try
                {
                    // Writing with FileMode.Create truncates the catalogue first, so a failed
                    // serialize can leave it partly written.
                    CapabilityInfoItem[] capa = new CapabilityInfoItem[xmlInfoDictionary.Count];
                    // Entries are written in dictionary enumeration order. Because keys are
                    // unique, the next Load reads back one item per key.
                    int index = 0;
                    foreach (KeyValuePair<string, CapabilityInfoItem> kvp in xmlInfoDictionary)
                    {
                        capa[index++] = kvp.Value;
                    }

                    //作成した配列をSerialize化し保存する
                    XmlSerializer serializer =
                        new XmlSerializer(typeof(CapabilityInfoItem[]));
                    FileStream fs =
                        new FileStream(fileName, FileMode.Create);
                    serializer.Serialize(fs, capa);
                    fs.Close();
                }
                catch (Exception)
                {
                    // A failed write leaves the merged catalogue in memory, so memory and file can
                    // differ until a later Update succeeds.
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 更新処理
        /// 従来、capabilityinfo.xmlに保存していたが、capabilityinfoBk.xmlに保存するように。
        /// backupのapplyで呼ばれるため、引数に戻り値用のものを追加し、capabilitinfoBk.xmlにバックアップする前の
        /// 変数に戻すために、戻り値を追加。
        /// </summary>
        /// <returns></returns>
        public bool Update(out string fileName, out Dictionary<string, CapabilityInfoItem> xmlInfoDictionary)
        {
            // The merge runs in this order: CheckXmlInfo reduces staged entries to one per name,
            // each staged entry is merged into the catalogue, CheckDuplication trims old versions,
            // and the staged dictionary is cleared. An exception stops at once, keeps the
            // catalogue changes already made and leaves the staged entries in place.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Update() Start");
            try
            {
                // This must run before the loop, because the loop removes at most one catalogue
                // match per staged name. It also drops staged keys that SplitKey rejects, so every
                // key reaching the loop parses.
                CheckXmlInfo();
                foreach (KeyValuePair<string, CapabilityInfoItem> pair in _xmlInfoDictionaryTemp)
                {
                    string dispCatalogName = null;
                    float version = 0;
                    if (SplitKey(pair.Key, out dispCatalogName, out version))
                    {
                        float xmlVersion = GetXmlVersion(dispCatalogName);
                        // The version passed here is the one already in the catalogue, not the
                        // incoming one. A special model at catalogue version 9 or higher has its
                        // existing entry replaced by the incoming one, whatever their versions.
                        if (CheckSpecialDispCatalogName(dispCatalogName, xmlVersion))
                        {
                            //特殊型番はリアル型番またはバージョンが重複している場合に適用しない
                            foreach (KeyValuePair<string, CapabilityInfoItem> capability in _xmlInfoDictionary)
                            {
                                string dispCatalog = null;
                                float catalogVersion = 0;
                                if (SplitKey(capability.Key, out dispCatalog, out catalogVersion))
                                {
                                    if (dispCatalogName == dispCatalog)
                                    {
                                        // Each removal is followed by break, so the catalogue is
                                        // never enumerated after it changes.
                                        _xmlInfoDictionary.Remove(capability.Key);
                                        break;
                                    }
                                }
                            }
                            // Indexer assignment adds or overwrites, so this works whether or not
                            // the removal above found a match.
                            _xmlInfoDictionary[pair.Key] = pair.Value;
                            continue;
                        }
                        // Only the first catalogue entry with the same display name is examined,
                        // and CheckDuplication handles any others afterwards.
                        foreach (KeyValuePair<string, CapabilityInfoItem> capability in _xmlInfoDictionary)
                        {
                            string dispCatalog = null;
                            float catalogVersion = 0;
                            if (SplitKey(capability.Key, out dispCatalog, out catalogVersion))
                            {
                                if (dispCatalogName == dispCatalog)
                                {
                                    // When the real model differs, the old entry is removed
                                    // whatever its version, so the incoming one replaces it.
                                    if (pair.Value.RealName != capability.Value.RealName)
                                    {
                                        // RealNameが異なる場合は型式が同じであっても重複していないものと判断し、Verに関係なく登録
                                        _xmlInfoDictionary.Remove(capability.Key);
                                        break;
                                    }

                                    // RealNameが同じか、未登録の場合は、バージョンの比較を行う
                                    if (version > catalogVersion)
                                    {
                                        // バージョンの方が大きい場合は、登録されているものを削除。
                                        _xmlInfoDictionary.Remove(capability.Key);
                                    }
                                    // When the staged version is not greater, the old entry stays.
                                    // For example, with "X<delimiter>3" stored and "X<delimiter>2"
                                    // staged under the same RealName, 2 is not greater than 3, so
                                    // nothing is removed. The staged key is then added below, and
                                    // CheckDuplication later keeps only version 3.
                                    break;
                                }
                            }
                        }
                    }
                    
                    // The same key can still be present when the incoming version is not newer. It
                    // is replaced only if the first value of the PTZ "supported" entry differs.
                    if (!_xmlInfoDictionary.ContainsKey(pair.Key))
                    {
                        // A key that is new to the catalogue is added with no further comparison.
                        _xmlInfoDictionary.Add(pair.Key, pair.Value);
                    }
                    else
                    {
                        // capability office変更対応
                        string cgiCommand = "video_server.cam_ctrl.ptz.supported";
                        string[] supported1;
                        string[] supported2;
                        // This uses the dictionary overload of Search. The comparison happens only
                        // when both the stored and the staged data have the PTZ key, and otherwise
                        // the stored entry stays.
                        if (Search(_xmlInfoDictionary[pair.Key].ConvertedData, cgiCommand, out supported1)
                            && Search(pair.Value.ConvertedData, cgiCommand, out supported2))
                        {
                            // Only the first trimmed comma-separated value is compared. "1,0"
                            // against "0" replaces the stored entry, while "1,0" against "1" keeps
                            // it.
                            if (supported1[0] != supported2[0])
                            {
                                _xmlInfoDictionary.Remove(pair.Key);
                                _xmlInfoDictionary.Add(pair.Key, pair.Value);
                            }
                        }
                    }
                }

                // The merge can leave several versions of one name under different keys, so this
                // keeps only the newest.
                CheckDuplication();
                // The staged entries are cleared only after a successful merge. From then on the
                // lookups find them through the catalogue instead.
                _xmlInfoDictionaryTemp.Clear();

                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Update() End");

                //バックアップ前の値に戻すために（static変数なので）
                fileName = _fileName;
                // The caller receives the catalogue object itself. Later in-place changes, such as
                // Delete, show through it until Load or CheckDuplication replaces the object.
                xmlInfoDictionary = _xmlInfoDictionary;
                    
                return true;
            }
            catch (Exception ex)
            {
                // On failure nothing is rolled back, so the catalogue keeps whatever removals and
                // additions ran before the exception.
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Update() ★ex=" + ex.ToString());

                //元の値を復元
                fileName = null;
                xmlInfoDictionary = null;

                return false;
            }
        }

        /// <summary>
        /// Reduces the pending entries to one per display name. A lower PriorityLevel value wins:
        /// Level1 means RealName is found within Name, Level2 means a RealName is set, and Level3
        /// means no RealName. On a tie at Level1 the higher version wins, and at other levels the
        /// later entry wins.
        /// </summary>
        private void CheckXmlInfo()
        {
            // A fresh dictionary is built, so it can be changed while _xmlInfoDictionaryTemp is
            // being enumerated. At the end it replaces the staged set.
            Dictionary<string, CapabilityInfoItem> xmlInfo = new Dictionary<string, CapabilityInfoItem>();
            foreach (KeyValuePair<string, CapabilityInfoItem> pair in _xmlInfoDictionaryTemp)
            {
                bool duplicate = false;
                string dispCatalogName = null;
                float version = 0;
                // Staged keys that SplitKey rejects are never copied into xmlInfo, so they are
                // dropped before the merge.
                if (SplitKey(pair.Key, out dispCatalogName, out version))
                {
                    // xmlInfo holds at most one key per name, because every insert for a name
                    // first removes the previous holder. The break after the first match relies on
                    // that.
                    foreach (KeyValuePair<string, CapabilityInfoItem> info in xmlInfo)
                    {
                        string dispCatalog = null;
                        float catalogVersion = 0;
                        if (SplitKey(info.Key, out dispCatalog, out catalogVersion))
                        {
                            if (dispCatalogName == dispCatalog)
                            {
                                duplicate = true;

                                // For example, Name "WV-SC385" with RealName "SC385" is Level1,
                                // because the name contains it. With RealName "SF539" it is
                                // Level2.
                                PriorityLevel newPriority = GetDuplicationPriority(pair.Value.Name, pair.Value.RealName);
                                PriorityLevel oldPriority = GetDuplicationPriority(info.Value.Name, info.Value.RealName);
                                if (oldPriority == newPriority)
                                {
                                    // 優先度が同じだったら新しいほうを取る
                                    if (newPriority == PriorityLevel.Level1)
                                    {
                                        if (version > catalogVersion)
                                        {
                                            xmlInfo.Remove(info.Key);
                                            xmlInfo.Add(pair.Key, pair.Value);
                                        }
                                    }
                                    else
                                    {
                                        // PriorityLevel2, 3 はバージョン比較には影響されない
                                        xmlInfo.Remove(info.Key);
                                        xmlInfo.Add(pair.Key, pair.Value);
                                    }
                                }
                                else if (newPriority < oldPriority)
                                {
                                    // A better priority wins whatever the versions are. A worse
                                    // staged entry is dropped, and so is an equal Level1 entry
                                    // whose version is not higher.
                                    xmlInfo.Remove(info.Key);
                                    xmlInfo.Add(pair.Key, pair.Value);
                                }

                                break;
                            }
                        }
                    }
                    if (!duplicate)
                    {
                        xmlInfo.Add(pair.Key, pair.Value);
                    }
                }
            }
            _xmlInfoDictionaryTemp = xmlInfo;
        }

        private PriorityLevel GetDuplicationPriority(string name, string realName)
        {
            // An empty RealName is contained in every name, so Level1 is returned before the empty
            // check. Level3 is only reached when realName is null, and a null realName makes
            // Contains throw.
            if (name.Contains(realName))
            {
                // Name == RealName
                return PriorityLevel.Level1;
            }
            else if (!string.IsNullOrEmpty(realName))
            {
                // RealNameあり
                return PriorityLevel.Level2;
            }
            else
            {
                // RealName無し
                return PriorityLevel.Level3;
            }
        }

        /// <summary>
        /// Search capability by dispCatalogName and version
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool Search(string dispCatalogName, string version)
        {
            // Exact key match, checking the staged entries first. The version is trimmed by
            // MakeKey, so with _digit 0 a search for "2.50" finds an entry stored as "2.00".
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");
            string key = MakeKey(dispCatalogName, version);
            if (_xmlInfoDictionaryTemp.ContainsKey(key))
            {
                return true;
            }
            if (_xmlInfoDictionary.ContainsKey(key))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Search capability by dispCatalogName
        /// version can be omitted.
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool Search(string dispCatalogName)
        {
            // The delimiter follows the name in the search key, so a shorter name cannot match a
            // longer one. "SC38<delimiter>" is not a prefix of "SC385<delimiter>2".
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");
            string key = MakeKey(dispCatalogName, null);
            foreach (string capabilityKey in _xmlInfoDictionaryTemp.Keys)
            {
                // This is a prefix match on "name<delimiter>", so any version of that name
                // matches, and pending entries are checked before the catalogue.
                if (key.Length <= capabilityKey.Length)
                {
                    string others = capabilityKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        return true;
                    }
                }
            }
            foreach (string capabilityKey in _xmlInfoDictionary.Keys)
            {
                if (key.Length <= capabilityKey.Length)
                {
                    string others = capabilityKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Search capability by dispCatalogName, version and subKey(e.g. "video_server.network.pppoe.supported")
        /// version can be omitted.
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool Search(string dispCatalogName, string version, string subKey)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");

            string tempName  = dispCatalogName;
            // Only the search name and the stored keys are stripped of the leading excluded
            // characters. Only the first key with a matching prefix is checked in each dictionary,
            // and the version argument is not used.
            foreach (var ex in _excludeChars)
            {
                tempName = tempName.TrimStart(ex.ToCharArray());
            }

            // For example, searching "WV-SC385" builds "SC385<delimiter>". That matches a stored
            // key "DG-SC385<delimiter>2", because its leading "DG-" is stripped before the
            // comparison.
            string key = MakeKey(tempName, null);
            string setKey = string.Empty;
            foreach (var capabilityKey in _xmlInfoDictionaryTemp.Keys)
            {
                setKey = capabilityKey;
                foreach (var ex in _excludeChars)
                {
                    setKey = setKey.TrimStart(ex.ToCharArray());
                }
                if (key.Length <= setKey.Length)
                {
                    var others = setKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        // The first matching key decides for this dictionary. If its data lacks
                        // subKey, the loop stops and the catalogue is tried next.
                        if (_xmlInfoDictionaryTemp[capabilityKey].ConvertedData.ContainsKey(subKey))
                        {
                            return true;
                        }
                        break;
                    }
                }
            }
            foreach (string capabilityKey in _xmlInfoDictionary.Keys)
            {
                setKey = capabilityKey;
                foreach (var ex in _excludeChars)
                {
                    setKey = setKey.TrimStart(ex.ToCharArray());
                }
                if (key.Length <= setKey.Length)
                {
                    var others = setKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        if (_xmlInfoDictionary[capabilityKey].ConvertedData.ContainsKey(subKey))
                        {
                            return true;
                        }
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Search capability by dispCatalogName, version and subKey(e.g. "video_server.network.pppoe.supported")
        /// version can be omitted.
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool SearchContainsSubKey(string dispCatalogName, string version, string subKey)
        {
            // Same prefix lookup as Search, but subKey only has to appear inside a data key. "ptz"
            // matches "video_server.cam_ctrl.ptz.supported". Names are compared as given, with no
            // stripping.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");
            string key = MakeKey(dispCatalogName, null);
            foreach (string capabilityKey in _xmlInfoDictionaryTemp.Keys)
            {
                if (key.Length <= capabilityKey.Length)
                {
                    string others = capabilityKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        foreach (var capaKey in _xmlInfoDictionaryTemp[capabilityKey].ConvertedData.Keys)
                        {
                            if (capaKey.Contains(subKey))
                            {
                                return true;
                            }
                        }
                        // Only the first key with the matching prefix is scanned in each
                        // dictionary, even when a later key of the same name has the data.
                        break;
                    }
                }
            }
            foreach (string capabilityKey in _xmlInfoDictionary.Keys)
            {
                if (key.Length <= capabilityKey.Length)
                {
                    string others = capabilityKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        foreach (var capaKey in _xmlInfoDictionary[capabilityKey].ConvertedData.Keys)
                        {
                            if (capaKey.Contains(subKey))
                            {
                                return true;
                            }
                        }
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Search capability by dispCatalogName, version and subKey(e.g. "video_server.network.pppoe.supported")
        /// version can be omitted.
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool Search(string dispCatalogName, string version, string subKey, out string[] arrayData)
        {
            // Finds the first key that starts with name plus delimiter, staged entries first, and
            // returns the subKey value split on commas and trimmed. " A , B" gives "A" and "B". A
            // staged entry that lacks subKey falls through to the catalogue.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");
            arrayData = null;
            string key = MakeKey(dispCatalogName, null);

            bool tempFind = false;
            string tempKey = null;
            foreach (string capabilityKey in _xmlInfoDictionaryTemp.Keys)
            {
                if (key.Length <= capabilityKey.Length)
                {
                    string others = capabilityKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        tempKey = capabilityKey;
                        tempFind = true;
                        break;
                    }
                }
            }
            if (tempFind && _xmlInfoDictionaryTemp[tempKey].ConvertedData.ContainsKey(subKey))
            {
                // temp(InOut)にデータが登録されていないことがある
                string tempString = _xmlInfoDictionaryTemp[tempKey].ConvertedData[subKey];
                arrayData = tempString.Split(',');
                for (int i = 0; i < arrayData.Length; i++)
                {
                    arrayData[i] = arrayData[i].Trim();
                }
                return true;
            }
            arrayData = null;


            bool find = false;
            string findKey = null;
            foreach (string capabilityKey in _xmlInfoDictionary.Keys)
            {
                if (key.Length <= capabilityKey.Length)
                {
                    string others = capabilityKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        findKey = capabilityKey;
                        find = true;
                        break;
                    }
                }
            }
            if (find && _xmlInfoDictionary[findKey].ConvertedData.ContainsKey(subKey))
            {
                // notify文字列が変更されている場合あり
                string capaVal = _xmlInfoDictionary[findKey].ConvertedData[subKey];
                // An empty stored value gives an array holding one empty string, and the method
                // still returns true.
                arrayData = capaVal.Split(',');
                for (int i = 0; i < arrayData.Length; i++)
                {
                    arrayData[i] = arrayData[i].Trim();
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compare method for Evク user capability.
        /// need nvasm side configuration.
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="subKey"></param>
        /// <param name="arrayData"></param>
        /// <returns></returns>
        public bool FuzzySearch(string dispCatalogName, string subKey, out string[] arrayData)
        {
            // The name is matched against the whole key, delimiter and version included, so a
            // short fragment such as "2" can match a key through its version part.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.FuzzySearch()");
            arrayData = null;

            bool tempFind = false;
            string tempKey = null;
            foreach (string capabilityKey in _xmlInfoDictionaryTemp.Keys)
            {
                // This is a substring match, so "SC38" also matches "SC385". The first key in
                // dictionary order wins.
                if (capabilityKey.Contains(dispCatalogName))
                {
                    tempKey = capabilityKey;
                    tempFind = true;
                    break;
                }
            }

            if (tempFind && _xmlInfoDictionaryTemp[tempKey].ConvertedData.ContainsKey(subKey))
            {
                // temp(InOut)にデータが登録されていないことがある
                string tempString = _xmlInfoDictionaryTemp[tempKey].ConvertedData[subKey];
                arrayData = tempString.Split(',');
                if (arrayData != null)
                {
                    for (int i = 0; i < arrayData.Length; i++)
                    {
                        arrayData[i] = arrayData[i].Trim();
                    }
                    return true;
                }
            }
            arrayData = null;

            bool find = false;
            string findKey = null;
            foreach (string capabilityKey in _xmlInfoDictionary.Keys)
            {
                if (capabilityKey.Contains(dispCatalogName))
                {
                    findKey = capabilityKey;
                    find = true;
                    break;
                }
            }

            if (find && _xmlInfoDictionary[findKey].ConvertedData.ContainsKey(subKey))
            {
                string capaVal = _xmlInfoDictionary[findKey].ConvertedData[subKey];
                arrayData = capaVal.Split(',');
                if (arrayData != null)
                {
                    for (int i = 0; i < arrayData.Length; i++)
                    {
                        arrayData[i] = arrayData[i].Trim();
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 配列内に場合に使用し、比較文字を格納する配列に加えるメソッド
        /// ただし、InOutに登録されている場合のみ使用すること
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="subKey"></param>
        /// <param name="valueList"></param>
        /// <returns></returns>
        public bool ContainsSearch(string dispCatalogName, string subKey, out List<string> valueList)
        {
            // Collects, without duplicates and in the order met, the values of every data key
            // containing subKey in the first entry whose key contains the name. Staged entries
            // count only when they give at least one value. Otherwise the list is reset and the
            // catalogue entry is used.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.FuzzySearch()");
            valueList = new List<string>();

            bool tempFind = false;
            string tempKey = null;
            foreach (string capabilityKey in _xmlInfoDictionaryTemp.Keys)
            {
                if (capabilityKey.Contains(dispCatalogName))
                {
                    tempKey = capabilityKey;
                    tempFind = true;
                    break;
                }
            }

            if (tempFind)
            {
                foreach (string key in _xmlInfoDictionaryTemp[tempKey].ConvertedData.Keys)
                {
                    if (key.Contains(subKey))
                    {
                        // temp(InOut)にデータが登録されていないことがある
                        string[] stringArray = _xmlInfoDictionaryTemp[tempKey].ConvertedData[key].Split(',');
                        if (stringArray != null)
                        {
                            for (int i = 0; i < stringArray.Length; i++)
                            {
                                stringArray[i] = stringArray[i].Trim();
                            }
                        }
                        // For example, "ptz.a" = "1, 2" and "ptz.b" = "2,3", met in that order,
                        // give the list 1, 2, 3.
                        foreach (var val in stringArray)
                        {
                            if (!valueList.Contains(val))
                            {
                                valueList.Add(val);
                            }
                        }
                    }
                }
                if (valueList.Count > 0)
                {
                    return true;
                }
            }
            valueList = new List<string>();

            bool find = false;
            string findKey = null;
            foreach (string capabilityKey in _xmlInfoDictionary.Keys)
            {
                if (capabilityKey.Contains(dispCatalogName))
                {
                    findKey = capabilityKey;
                    find = true;
                    break;
                }
            }

            if (find)
            {
                foreach (string key in _xmlInfoDictionary[findKey].ConvertedData.Keys)
                {
                    if (key.Contains(subKey))
                    {
                        string[] stringArray = _xmlInfoDictionary[findKey].ConvertedData[key].Split(',');
                        if (stringArray != null)
                        {
                            for (int i = 0; i < stringArray.Length; i++)
                            {
                                stringArray[i] = stringArray[i].Trim();
                            }
                        }
                        foreach (var val in stringArray)
                        {
                            if (!valueList.Contains(val))
                            {
                                valueList.Add(val);
                            }
                        }
                    }
                }
                if (valueList.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 取得したcapabilityの中を配列args文字列で比較してデータがあるか判断
        /// args(key）
        ///  eg.video_server.media.h264.frame_size
        /// args(data）
        ///  eg.UXGA,VGA,QVGA
        ///  ※複数ある場合、","で区切られていること。
        ///   スペースの有無についてはtrimを行います
        /// </summary>
        /// <param name="CapabilityDictionary">取得したcapability</param>
        /// <param name="lstArgs">capability内のkey</param>
        /// <param name="lstReturn">capability内の内容</param>
        public bool Search(Dictionary<string, string> capabilityDictionary, string subKey, out string[] arrayData)
        {
            // Works on any key=value dictionary, such as an item's ConvertedData, and Update uses
            // it to compare PTZ support. It reads no field of this class.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");
            arrayData = null;

            if (capabilityDictionary.ContainsKey(subKey))
            {
                string tempString = capabilityDictionary[subKey];
                arrayData = tempString.Split(',');

                for (int i = 0; i < arrayData.Length; i++)
                {
                    arrayData[i] = arrayData[i].Trim();
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// DG&SF解像度Capability判定処理
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <param name="capaData"></param>
        /// <returns></returns>
        public bool CheckResolutionDispType(string dispCatalogName, string version)
        {
            // Uses the same prefix lookup as the other searches, staged entries first. It returns
            // true as soon as any data key containing the each-mode resolution name has a value
            // holding both numbers.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.CheckResolutionDispType()");

            string jpegEachModeKey = "video_server.image.jpeg.resolution_each_mode";
            string key = MakeKey(dispCatalogName, null);

            bool tempFind = false;
            string tempKey = null;
            foreach (string capabilityKey in _xmlInfoDictionaryTemp.Keys)
            {
                if (key.Length <= capabilityKey.Length)
                {
                    string others = capabilityKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        tempKey = capabilityKey;
                        tempFind = true;
                        break;
                    }
                }
            }

            if (tempFind)
            {
                foreach (KeyValuePair<string, string> val in _xmlInfoDictionaryTemp[tempKey].ConvertedData)
                {
                    if (val.Key.Contains(jpegEachModeKey))
                    {
                        // This only checks that the raw text contains both "640" and "800", for
                        // example "1280x800,640x480".
                        if (val.Value.Contains("640") && val.Value.Contains("800"))
                        {
                            return true;
                        }
                    }
                }
            }

            bool find = false;
            string findKey = null;
            foreach (string capabilityKey in _xmlInfoDictionary.Keys)
            {
                if (key.Length <= capabilityKey.Length)
                {
                    string others = capabilityKey.Substring(0, key.Length);
                    if (key == others)
                    {
                        findKey = capabilityKey;
                        find = true;
                        break;
                    }
                }
            }
            if (find)
            {
                foreach (KeyValuePair<string,string> val in _xmlInfoDictionary[findKey].ConvertedData)
                {
                    if (val.Key.Contains(jpegEachModeKey))
                    {
                        if (val.Value.Contains("640") && val.Value.Contains("800"))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 全てのcapability取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CapabilityInfoItem> GetCapabilityInfoAll()
        {
            // Returns the catalogue object itself, not a copy, so changes made by the caller
            // change the catalogue.
            return _xmlInfoDictionary;
        }

        #region public Static Method

        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> myDictionary = new Dictionary<string, string>();
            // Both "\r\n" and "\n" line endings are accepted. A lone trailing '\r' stays on the
            // line until Trim removes it from the value.
            string[] stringSeparators = new string[] { "\r\n", "\n" };
            string[] arrayString;
            string[] seaprators = new string[] { "=" };
            // Each line is split on "=". Empty pieces are removed, so a line with no value is
            // skipped, and anything after a second "=" is lost. For duplicate keys the first one
            // wins.
            arrayString = cgiRetStr.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);

            foreach (string str in arrayString)
            {
                string[] sp = str.Split(seaprators, StringSplitOptions.RemoveEmptyEntries);
                // For example, "a.b = x" gives key "a.b" and value "x", while "a.b=" splits into
                // one piece and is skipped.
                if (sp.Length >= 2 && !myDictionary.ContainsKey(sp[0].Trim()))
                {
                    myDictionary.Add(sp[0].Trim(), sp[1].Trim());
                }

            }
            return myDictionary;
        }

        #endregion

        #endregion

        #region private

        #region private Static Method

        /// <summary>
        /// The version is cut according to CapabilityVersionDigit. Example: "2.00.002" gives "2"
        /// for 0, "2.0" for 1, and "2.00" for 2. Any other value keeps the whole string. A version
        /// with no dot or a leading dot is kept unchanged. A null or empty version gives
        /// "name&lt;delimiter&gt;", which the prefix searches rely on.
        /// </summary>
        public string MakeKey(string dispCatalogName, string version)
        {
            string tempVer = string.Empty;
            if (!string.IsNullOrEmpty(version))
            {
                tempVer = version;
                // If the version has fewer characters after the dot than _digit asks for,
                // Substring throws. The catch logs it and the whole version is kept, so "2." with
                // _digit 1 gives "name<delimiter>2.".
                try
                {
                    int p = tempVer.IndexOf(".");
                    if (p > 0)
                    {
                        switch (_digit)
                        {
                            case 0:
                                tempVer = tempVer.Substring(0, p); // v2.00
                                break;
                            case 1:
                                tempVer = tempVer.Substring(0, p + 2); // v2.00.002(x.xx始まりのver使用要望後日談有）
                                break;
                            case 2:
                                tempVer = tempVer.Substring(0, p + 3); // v2.00.002
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.MakeKey() ★ex=" + ex.ToString());
                }
            }
            // Example: "SC385" with version "2.00" and _digit 0 gives "SC385<delimiter>2".
            return string.Format("{0}{1}{2}", dispCatalogName, _delimiter, tempVer);
        }

        /// <summary>
        /// Turns a key back into a name and a numeric version, and every merge step uses it to
        /// compare versions of one name. A rejected key gives false and version 0.
        /// </summary>
        public bool SplitKey(string key, out string dispCatalogName, out float version)
        {
            bool retVal = false;
            string[] delim = { _delimiter };
            dispCatalogName = null;
            version = 0;
            try
            {
                // RemoveEmptyEntries means a key with an empty version gives one part, which is
                // treated as version 0. A name that itself contains the delimiter gives three or
                // more parts and is rejected.
                string[] strArray = key.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                if (strArray.Length == 2)
                {
                    // The name is set before the number check, so on a false return
                    // dispCatalogName can still hold the name.
                    dispCatalogName = strArray[0];
                    // The unescaped dot matches any character, so "2-5" would also be taken up to
                    // "2-5" and then fail to parse.
                    var regex = new Regex(@"^[0-9]+(.[0-9]+)?");
                    // Only the leading number is taken. "2.00.002" matches "2.00" and parses as 2,
                    // and any text after the match is ignored.
                    var match = regex.Match(strArray[1]);

                    // The fixed ja-JP culture uses '.' as its decimal separator, so the parsed
                    // version does not depend on the machine's culture.
                    if (match.Success && 
                        float.TryParse(match.Value, 
                        NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | 
                        NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | 
                        NumberStyles.AllowThousands | NumberStyles.AllowExponent,
                        new CultureInfo("ja-JP"), out version))
                    {
                        retVal = true;
                    }

                }
                else if (strArray.Length == 1)
                {
                    // バージョンなし
                    APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.SplitKey() バージョンなし name=" + strArray[0]);
                    dispCatalogName = strArray[0];
                    version = 0f;
                    retVal = true;
                }
                else
                {
                    APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.SplitKey() キー不正 key=" + key);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.SplitKey() ★ex=" + ex.ToString());
            }
            return retVal;
        }
        /// <summary>
        /// capablitiyファイルとcapabilitydb暗号化ファイルを結合する
        /// </summary>
        /// <param name="capabilityDbBackupFilePath"></param>
        /// <returns></returns>
        public bool JoinFile(string backupPath,
                             string backupPath2,
                             string backupPath3,
                             string backupPath4)
        {
            // Packs the four backup files and the primary catalogue into the V310 layout under
            // backupPath's name, and deletes the other three inputs. A missing input throws inside
            // the try and gives false.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.JoinFile()");
            string tempPath = null;
            FileStream fs = null;
            FileStream capaFsA = null;
            FileStream capaFsB = null;
            FileStream capaFsC = null;
            FileStream capaFsD = null;
            FileStream capaFsE = null;
            // When there is no catalogue file, nothing is joined and this still reports success,
            // leaving the four backups separate.
            if (!File.Exists(_fileName))
            {
                return true;
            }
            try
            {
                // The combined file is built under a temp name and only replaces backupPath after
                // all four inputs are deleted. If an exception occurs, the temp file is removed
                // and the inputs are left in place.
                tempPath = Path.ChangeExtension(backupPath, _tempBackupExtension);
                // FileShare.ReadWrite lets other handles that read or write these files stay open
                // while they are copied. The catalogue is opened with the default sharing.
                capaFsA = new FileStream(backupPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                capaFsB = new FileStream(backupPath2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                capaFsC = new FileStream(backupPath3, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                capaFsD = new FileStream(backupPath4, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                capaFsE = new FileStream(_fileName, FileMode.Open, FileAccess.Read);
                // The output is created after all inputs are open, so a missing input fails before
                // any temp output exists.
                fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write);

                // ASMV
                FileVersionInfo vi = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
                string asmFileVer = vi.FileMajorPart.ToString(_versionDigit)
                    + vi.FileMinorPart.ToString(_versionDigit)
                    + vi.FileBuildPart.ToString(_versionDigit)
                    + vi.FilePrivatePart.ToString(_versionDigit);
                // Sizes are padded to 15 digits. StartSplitV310 parses them with Int32.TryParse,
                // so a part of 2 GB or more cannot be split back.
                string capaSize = capaFsA.Length.ToString(_sizeDigitV170);
                string managerSize = capaFsB.Length.ToString(_sizeDigitV170);
                string systemSize = capaFsC.Length.ToString(_sizeDigitV170);
                string keepSize = capaFsD.Length.ToString(_sizeDigitV170);
                // Header layout for the V310 format: start key, then four 5-digit version fields,
                // then four 15-digit sizes in the order keep, system, manager, capa. The body is
                // written in that same order, followed by the catalogue XML. Example: start key 16
                // chars + 20 + 60 gives 96 header bytes, which matches _headerSizeASM300V310.
                string startKey = _startKeyASM300V310 + asmFileVer + keepSize + systemSize + managerSize + capaSize;
                // ASCII encoding gives one byte per character, so the header's byte count equals
                // its character count.
                byte[] bytes = Encoding.ASCII.GetBytes(startKey);
                fs.Write(bytes, 0, bytes.Length);

                int data;
                while ((data = capaFsD.ReadByte()) != -1)
                {
                    fs.WriteByte((byte)data);
                }
                while ((data = capaFsC.ReadByte()) != -1)
                {
                    fs.WriteByte((byte)data);
                }
                while ((data = capaFsB.ReadByte()) != -1)
                {
                    fs.WriteByte((byte)data);
                }
                data = 0;
                while ((data = capaFsA.ReadByte()) != -1)
                {
                    fs.WriteByte((byte)data);
                }
                while ((data = capaFsE.ReadByte()) != -1)
                {
                    fs.WriteByte((byte)data);
                }

                // Every stream is closed before the deletes and the move, because an open file
                // cannot be deleted or replaced here. Nulling them keeps the catch from disposing
                // them a second time.
                fs.Close();
                capaFsE.Close();
                capaFsA.Close();
                capaFsB.Close();
                capaFsC.Close();
                capaFsD.Close();
                fs = null;
                capaFsE = null;
                capaFsA = null;
                capaFsB = null;
                capaFsC = null;
                capaFsD = null;

                // Once the deletes begin, a later failure still goes to the catch, which removes
                // the temp file. Inputs deleted before that failure are not restored.
                File.Delete(backupPath);
                File.Delete(backupPath2);
                File.Delete(backupPath3);
                File.Delete(backupPath4);
                // Afterwards only backupPath exists, and it holds the combined file, while
                // backupPath2 to backupPath4 are gone.
                File.Move(tempPath, backupPath);

                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.JoinFile() ★ex=" + ex.ToString());
                if (tempPath != null)
                {
                    File.Delete(tempPath);
                }
                if (fs != null)
                {
                    fs.Dispose();
                }
                if (capaFsE != null)
                {
                    capaFsE.Dispose();
                }
                if (capaFsA != null)
                {
                    capaFsA.Dispose();
                }
                if (capaFsB != null)
                {
                    capaFsB.Dispose();
                }
                if (capaFsC != null)
                {
                    capaFsC.Dispose();
                }
                if (capaFsD != null)
                {
                    capaFsD.Dispose();
                }
                return false;
            }
        }
        /// <summary>
        /// capablitiyファイルからcapabilitydb暗号化ファイルを切り出し、再度capabilityファイルを作成する
        ///  <param name="backupPath">差分バックアップファイルパス</param>
        ///  <param name="backupPath2">Managerdbバックアップファイルパス</param>
        ///  <param name="backupPath3">systemdbバックアップファイルパス</param>
        ///  <param name="backupPath4">keepdbバックアップファイルパス</param>
        ///
        /// </summary>
        /// <returns></returns>
        public string SplitFile(string backupPath,
                                string backupPath2,
                                string backupPath3,
                                string backupPath4)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.SplitFile()");
            // Formats are tried from newest to oldest, and the first one whose start key and sizes
            // match wins. Every attempt creates the temp files before it reads the header, so a
            // failed attempt can leave empty temp files behind. A null or empty result means no
            // format matched.
            string retPath = StartSplitV310(backupPath, backupPath2, backupPath3, backupPath4, _startKeyASM300V310, _headerSizeASM300V310);
            // Only backupPath is read by every attempt. The other paths receive blocks only when
            // the V310 or V170 layout matches.
            if (string.IsNullOrEmpty(retPath))
            {
                retPath = StartSplitV170(backupPath, backupPath2, _startKeyASM300V170, _headerSizeASM300V170);
                if (string.IsNullOrEmpty(retPath))
                {
                    retPath = StartSplit(backupPath, _startKeyASM300V100, _headerSizeASM300V100);
                    if (string.IsNullOrEmpty(retPath))
                    {
                        retPath = StartSplit(backupPath, _startKeyASM200V140, _headerSizeASM200V140);
                        if (string.IsNullOrEmpty(retPath))
                        {
                            retPath = StartSplit(backupPath, _startKeyASM200, _headerSizeASM200);
                            if (string.IsNullOrEmpty(retPath))
                            {
                                retPath = StartSplit(backupPath, _startKeyASM100, _headerSizeASM100);
                                if (string.IsNullOrEmpty(retPath))
                                {
                                    // "ASM200REPORT" is checked last, and any other prefix gives
                                    // an empty result.
                                    retPath = StartSplit(backupPath, _startKeyASM200V110B, _headerSizeASM200V110B);
                                }
                            }
                        }
                    }
                }
            }
            return retPath;
        }

        /// <summary>
        /// Cuts a single-block file into a header, dataSize bytes of backup written back to
        /// backupPath, and the rest as XML. It returns the XML path, or null when the key, size or
        /// length check fails or an exception occurs.
        /// </summary>
        private string StartSplit(string backupPath, string startKey, int headerSize)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.StartSplit()");
            string tempPath = null;
            string tempXmlPath = null;
            FileStream rs = null;
            FileStream fs = null;
            FileStream xml = null;
            string path = null;

            try
            {
                // Both temp paths come from backupPath, so the data temp and the XML temp sit
                // beside it with different extensions.
                tempPath = Path.ChangeExtension(backupPath, _tempBackupExtension);
                tempXmlPath = Path.ChangeExtension(backupPath, _tempXmlExtension);
                rs = new FileStream(backupPath, FileMode.Open, FileAccess.Read);
                fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write);
                xml = new FileStream(tempXmlPath, FileMode.Create, FileAccess.Write);

                byte[] dataRaed = new byte[headerSize];
                // On a file shorter than the header, Read fills only part of the buffer. The rest
                // stays zero, so the key comparison below fails.
                rs.Read(dataRaed, 0, dataRaed.Length);

                string read = Encoding.ASCII.GetString(dataRaed);
                // For _startKeyASM100 the key is characters 0 to 11, the version fields are 12 to
                // 31 and the size is 32 to 41.
                string key = read.Substring(0, startKey.Length);
                string version = read.Substring(startKey.Length, _versionDigit.Length * 4);
                string size = read.Substring(startKey.Length + (_versionDigit.Length * 4), _sizeDigit.Length);

                // SQLServerのバージョンを取得する
                if (startKey == _startKeyASM200V140)
                {
                    // Both static version arrays are set only while this layout is tried.
                    // SplitFile tries it only after the V310, V170 and V100 attempts fail.
                    _sqlVer = GetSqlServerVersion();
                    // If the stored version fields do not parse as numbers, the callee sets
                    // startKey to empty. The key comparison below then fails, so the file is not
                    // split as this format.
                    _sqlVerBackup = GetSqlServerVersionBackup(read, ref startKey);
                }

                int dataSize;
                // The file must be longer than the header plus the block, so at least one XML byte
                // is needed. An empty XML part rejects this layout.
                if (key == startKey
                    && Int32.TryParse(size, out dataSize)
                    && (headerSize + dataSize) < rs.Length)
                {
                    int data;
                    for (int i = 0; i < dataSize; i++)
                    {
                        data = rs.ReadByte();
                        // ReadByte gives -1 at the end of the stream, which would become 255 when
                        // cast. The length check above keeps every read inside the file.
                        fs.WriteByte((byte)data);
                    }
                    while ((data = rs.ReadByte()) != -1)
                    {
                        xml.WriteByte((byte)data);
                    }

                    fs.Close();
                    xml.Close();
                    rs.Close();
                    fs = null;
                    xml = null;
                    rs = null;

                    // The temp data replaces the original only after every stream is closed. The
                    // extracted XML stays at tempXmlPath for the caller.
                    File.Delete(backupPath);
                    File.Move(tempPath, backupPath);

                    path = tempXmlPath;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.StartSplit() ★ex=" + ex.ToString());
            }
            finally
            {
                // After success the streams are already null, so this disposes only after a
                // rejected or failed attempt.
                if (fs != null)
                {
                    fs.Dispose();
                }
                if (xml != null)
                {
                    xml.Dispose();
                }
                if (rs != null)
                {
                    rs.Dispose();
                }
            }
            return path;
        }

        /// <summary>
        /// Two-block layout. With a 16-character key, the version fields are at 16 to 35, the
        /// manager size at 36 to 50 and the system size at 51 to 65, which makes 66 bytes.
        /// </summary>
        private string StartSplitV170(string backupPath, string backupPath2, string startKey, int headerSize)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.StartSplitV170()");
            string tempPath = null;
            string tempPath2 = null;
            string tempXmlPath = null;
            FileStream fs = null;
            FileStream fs2 = null;
            FileStream rs = null;
            FileStream xml = null;
            string path = null;

            try
            {
                tempPath = Path.ChangeExtension(backupPath, _tempBackupExtension);
                tempPath2 = Path.ChangeExtension(backupPath2, _tempBackupExtension);
                tempXmlPath = Path.ChangeExtension(backupPath, _tempXmlExtension);
                rs = new FileStream(backupPath, FileMode.Open, FileAccess.Read);
                fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write);
                fs2 = new FileStream(tempPath2, FileMode.Create, FileAccess.Write);
                xml = new FileStream(tempXmlPath, FileMode.Create, FileAccess.Write);

                byte[] dataRaed = new byte[headerSize];
                rs.Read(dataRaed, 0, dataRaed.Length);

                string read = Encoding.ASCII.GetString(dataRaed);
                string key = read.Substring(0, startKey.Length);
                string version = read.Substring(startKey.Length, _versionDigit.Length * 4);
                string managerSize = read.Substring(startKey.Length + (_versionDigit.Length * 4), _sizeDigitV170.Length);
                string systemSize = read.Substring(startKey.Length + (_versionDigit.Length * 4) + _sizeDigitV170.Length, _sizeDigitV170.Length);

                int systemDataSize;
                int managerDataSize;
                // Both sizes must parse, and together with the header they must leave at least one
                // byte for the XML.
                if ( key == startKey
                    && Int32.TryParse(systemSize, out systemDataSize)
                    && Int32.TryParse(managerSize, out managerDataSize)
                    && (headerSize + systemDataSize + managerDataSize) < rs.Length)
                {
                    int data;
                    // The manager block comes before the system block in the body, matching the
                    // header field order read above. The manager block goes to backupPath2 and the
                    // system block to backupPath.
                    for (int i = 0; i < managerDataSize; i++)
                    {
                        data = rs.ReadByte();
                        fs2.WriteByte((byte)data);
                    }
                    for (int i = 0; i < systemDataSize; i++)
                    {
                        data = rs.ReadByte();
                        fs.WriteByte((byte)data);
                    }
                    while ((data = rs.ReadByte()) != -1)
                    {
                        xml.WriteByte((byte)data);
                    }

                    fs.Close();
                    fs2.Close();
                    xml.Close();
                    rs.Close();
                    fs = null;
                    fs2 = null;
                    xml = null;
                    rs = null;

                    File.Delete(backupPath);
                    File.Move(tempPath, backupPath);
                    File.Delete(backupPath2);
                    File.Move(tempPath2, backupPath2);

                    path = tempXmlPath;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.StartSplitV170() ★ex=" + ex.ToString());
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
                if (fs2 != null)
                {
                    fs2.Dispose();
                }
                if (xml != null)
                {
                    xml.Dispose();
                }
                if (rs != null)
                {
                    rs.Dispose();
                }
            }
            return path;
        }

        /// <summary>
        /// Four-block layout written by JoinFile, which SplitFile tries first. With a 16-character
        /// key, the version fields are at 16 to 35 and the four 15-digit sizes start at 36, 51, 66
        /// and 81.
        /// </summary>
        private string StartSplitV310(string backupPath, string backupPath2, string backupPath3, string backupPath4, string startKey, int headerSize)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.StartSplitV310()");
            string tempPath = null;
            string tempPath2 = null;
            string tempPath3 = null;
            string tempPath4 = null;
            string tempXmlPath = null;
            FileStream fs = null;
            FileStream fs2 = null;
            FileStream fs3 = null;
            FileStream fs4 = null;
            FileStream rs = null;
            FileStream xml = null;
            string path = null;

            try
            {
                tempPath = Path.ChangeExtension(backupPath, _tempBackupExtension);
                tempPath2 = Path.ChangeExtension(backupPath2, _tempBackupExtension);
                tempPath3 = Path.ChangeExtension(backupPath3, _tempBackupExtension);
                tempPath4 = Path.ChangeExtension(backupPath4, _tempBackupExtension);
                tempXmlPath = Path.ChangeExtension(backupPath, _tempXmlExtension);
                rs = new FileStream(backupPath, FileMode.Open, FileAccess.Read);
                fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write);
                fs2 = new FileStream(tempPath2, FileMode.Create, FileAccess.Write);
                fs3 = new FileStream(tempPath3, FileMode.Create, FileAccess.Write);
                fs4 = new FileStream(tempPath4, FileMode.Create, FileAccess.Write);
                xml = new FileStream(tempXmlPath, FileMode.Create, FileAccess.Write);

                byte[] dataRaed = new byte[headerSize];
                rs.Read(dataRaed, 0, dataRaed.Length);

                string read = Encoding.ASCII.GetString(dataRaed);
                string key = read.Substring(0, startKey.Length);
                string version = read.Substring(startKey.Length, _versionDigit.Length * 4);
                // Sizes are read in the order capa, manager, system, keep, which is the reverse of
                // the order JoinFile writes them. The body loops below follow this read order, so
                // the header fields and the body blocks must stay paired the same way. Changing
                // one order without the other would cut the blocks at the wrong offsets.
                string capaSize = read.Substring(key.Length + version.Length, _sizeDigitV170.Length);
                string managerSize = read.Substring(key.Length + version.Length + capaSize.Length, _sizeDigitV170.Length);
                string systemSize = read.Substring(key.Length + version.Length + capaSize.Length + managerSize.Length, _sizeDigitV170.Length);
                string keepSize = read.Substring(key.Length + version.Length + capaSize.Length + managerSize.Length + systemSize.Length, _sizeDigitV170.Length);

                int keepDataSize;
                int systemDataSize;
                int managerDataSize;
                int capaDataSize;
                if (   key == startKey
                    && Int32.TryParse(keepSize, out keepDataSize)
                    && Int32.TryParse(systemSize, out systemDataSize)
                    && Int32.TryParse(managerSize, out managerDataSize)
                    && Int32.TryParse(capaSize, out capaDataSize)
                    && (headerSize + keepDataSize + systemDataSize + managerDataSize + capaDataSize) < rs.Length)
                {
                    // The first header field and first block go to backupPath4, and the last field
                    // and block go to backupPath. JoinFile writes backupPath4's data first and
                    // backupPath's last, so a round trip returns each block to the path it came
                    // from.
                    int data;
                    // The four blocks are copied byte by byte with no end-of-stream check inside
                    // the count loops. The header sum is checked against the file length before
                    // any copy, so each count is assumed to fit. Whatever remains after the four
                    // blocks is the capability XML.
                    for (int i = 0; i < capaDataSize; i++)
                    {
                        data = rs.ReadByte();
                        fs4.WriteByte((byte)data);
                    }
                    for (int i = 0; i < managerDataSize; i++)
                    {
                        data = rs.ReadByte();
                        fs3.WriteByte((byte)data);
                    }
                    for (int i = 0; i < systemDataSize; i++)
                    {
                        data = rs.ReadByte();
                        fs2.WriteByte((byte)data);
                    }
                    for (int i = 0; i < keepDataSize; i++)
                    {
                        data = rs.ReadByte();
                        fs.WriteByte((byte)data);
                    }
                    // Everything after the fourth block, up to the end of the stream, is copied to
                    // the XML temp file.
                    while ((data = rs.ReadByte()) != -1)
                    {
                        xml.WriteByte((byte)data);
                    }

                    fs.Close();
                    fs2.Close();
                    fs3.Close();
                    fs4.Close();
                    xml.Close();
                    rs.Close();
                    fs = null;
                    fs2 = null;
                    fs3 = null;
                    fs4 = null;
                    xml = null;
                    rs = null;

                    // Each target is deleted and then replaced by its own temp file, in path
                    // order. The XML stays at tempXmlPath.
                    File.Delete(backupPath);
                    File.Move(tempPath, backupPath);
                    File.Delete(backupPath2);
                    File.Move(tempPath2, backupPath2);
                    File.Delete(backupPath3);
                    File.Move(tempPath3, backupPath3);
                    File.Delete(backupPath4);
                    File.Move(tempPath4, backupPath4);

                    path = tempXmlPath;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.StartSplitV240() ★ex=" + ex.ToString());
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
                if (fs2 != null)
                {
                    fs2.Dispose();
                }
                if (fs3 != null)
                {
                    fs3.Dispose();
                }
                if (fs4 != null)
                {
                    fs4.Dispose();
                }
                if (xml != null)
                {
                    xml.Dispose();
                }
                if (rs != null)
                {
                    rs.Dispose();
                }
            }
            return path;
        }

        /// <summary>
        /// 不要ファイルの削除
        /// </summary>
        /// <returns></returns>
        public bool DeleteFile(string path)
        {
            // Returns true when the file is gone afterwards, including when it never existed. It
            // returns false only when the delete throws.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.DeleteFile(path)");
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.DeleteFile(path) ★ex=" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// TEMP-CapaFileのみのApply
        /// ダウングレードの場合は、削除して置き換えすること
        /// MFD特殊機種を置き換えコマンドで送った場合、
        /// Capabilityの内容が普通の機種で書き換えられてしまうため、
        /// 置き換えするCapability-XMLから特殊機種のCapabilityを削除してからApplyさせる
        /// </summary>
        /// <returns></returns>
        public bool ChangeCapabilityFile(string path)
        {
            // Stages every entry of the given XML file, removes the special-model entries whose
            // own version is 9 or higher, then merges through Update and deletes the file. A path
            // that does not exist does nothing and returns true.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.ChangeCapabilityFile(path)");
            try
            {
                if (File.Exists(path))
                {
                    // Any entries staged earlier by AddTemp are discarded here, before the file's
                    // entries replace them.
                    _xmlInfoDictionaryTemp.Clear();
                    _xmlInfoDictionaryTemp = LoadFile(path);

                    // Keys are collected first and removed afterwards, because removing from a
                    // Dictionary during a foreach over it throws InvalidOperationException.
                    List<string> list = new List<string>();
                    foreach (var capabilityKey in _xmlInfoDictionaryTemp)
                    {
                        string dispCatalogName = null;
                        float version = 0;
                        if (SplitKey(capabilityKey.Key, out dispCatalogName, out version))
                        {
                            // Here the version comes from the file's own key, unlike in Update,
                            // which checks the catalogue's version.
                            if (CheckSpecialDispCatalogName(dispCatalogName, version))
                            {
                                list.Add(capabilityKey.Key);
                            }
                        }
                    }
                    foreach (var capa in list)
                    {
                        if (_xmlInfoDictionaryTemp.ContainsKey(capa))
                        {
                            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.ChangeCapabilityFile(path) Delete Capability = " + capa);
                            _xmlInfoDictionaryTemp.Remove(capa);
                        }
                    }

                    // Update's result is not checked, and the source file is deleted either way.
                    Update();
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.ChangeCapabilityFile() ★ex=" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// SQLServerのバージョンを取得する
        /// </summary>
        /// <returns></returns>
        private string[] GetSqlServerVersion()
        {
            // Queries SERVERPROPERTY('productversion') through SQLiteDBConnection and returns four
            // zero-padded parts. A failure is logged and gives an array of four nulls, or a partly
            // filled one.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.GetSqlServerVersion()");
            SQLiteDBConnection conn = null;
            SQLiteCommand comm = null;
            SQLiteDataReader data = null;
            string[] arrayVersion = null;
            string[] returnVersion = new string[SQLSERVER_VERSION_NUM];
            try
            {
                conn = new SQLiteDBConnection();
                conn.SqlConnection(false);
                comm = new SQLiteCommand("SELECT SERVERPROPERTY('productversion')");
                data = conn.ExecQuery(comm, 0, 1000);
                // Only the first row is read. An empty result makes data[0] throw, and the catch
                // logs that.
                data.Read();
                if (data[0] != DBNull.Value)
                {
                    APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.GetSqlServerVersion()" +data[0].ToString());
                    arrayVersion = data[0].ToString().Split('.');
                    // Up to four dotted parts are zero-padded to 5 digits. Missing parts stay
                    // null, and a non-numeric part throws. That exception is caught below, so the
                    // array comes back partly filled. Example: "12.0.2000.8" gives 00012, 00000,
                    // 02000, 00008.
                    for (int i = 0; i < SQLSERVER_VERSION_NUM; i++)
                    {
                    	if (i < arrayVersion.Length)
                    	{
                        	returnVersion[i] = (int.Parse(arrayVersion[i])).ToString(_sqlserverVersionDigit);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.GetSqlServerVersion() ★ex=" + ex.ToString());
            }
            finally
            {
                if (conn != null)
                {
                    conn.Disconnect();
                    conn.Dispose();
                }
                if (data != null)
                {
                    data.Close();
                }
            }
            return returnVersion;
        }

        /// <summary>
        /// バックアップのSQLServerのバージョンを取得する
        /// </summary>
        /// <returns></returns>
        private string[] GetSqlServerVersionBackup(string readString, ref string startKey)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.GetSqlServerVersionBackup()");
            // The fields are returned as stored, with their leading zeros, for example "00012".
            // Nothing here compares them with the live version.
            string[] arrayVersion = new string[SQLSERVER_VERSION_NUM];
            try
            {
                for (int i = 0; i < SQLSERVER_VERSION_NUM; i++)
                {
                    // Offset example: 16-char key + 20 version chars + 10 size chars = 46, so
                    // field i starts at 46 + 5*i. The int.Parse below only checks that the field
                    // is numeric, and its result is not kept.
                    arrayVersion[i] = readString.Substring(startKey.Length + (_versionDigit.Length * 4) + _sizeDigit.Length + (_sqlserverVersionDigit.Length * i), _sqlserverVersionDigit.Length);
                    APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.GetSqlServerVersionBackup() SQLServerVersion[" + i.ToString() +  "]=" + arrayVersion[i]);
                    int.Parse(arrayVersion[i]);
                }
            }
            catch(Exception)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.GetSqlServerVersionBackup() ★バックアップファイルにSQLServerVersion無し");
                arrayVersion = null;
                startKey = string.Empty;
            }
            return arrayVersion;
        }

        /// <summary>
        /// Keeps only the highest version for each display name. On equal versions, the entry met
        /// first stays. Keys that SplitKey rejects are dropped from the catalogue altogether.
        /// </summary>
        private void CheckDuplication()
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.CheckDuplication()");
            Dictionary<string, CapabilityInfoItem> xmlInfo = new Dictionary<string, CapabilityInfoItem>();
            // For example, keys "X<delimiter>1", "X<delimiter>3" and "X<delimiter>2", in that
            // order, keep only "X<delimiter>3". Version 3 replaces 1, and 2 is not higher than 3.
            foreach (KeyValuePair<string, CapabilityInfoItem> pair in _xmlInfoDictionary)
            {
                string catalogKey = null;
                float versionKey = 0;
                if (SplitKey(pair.Key, out catalogKey, out versionKey))
                {
                    // Set to false when an entry for the same name with an equal or higher version
                    // is already kept.
                    bool isNewestSoFar = true;
                    foreach (KeyValuePair<string, CapabilityInfoItem> pair2 in xmlInfo)
                    {
                        string catalogKey2 = null;
                        float versionKey2 = 0;
                        if (SplitKey(pair2.Key, out catalogKey2, out versionKey2))
                        {
                            if (catalogKey == catalogKey2)
                            {
                                if (versionKey > versionKey2)
                                {
                                    // Removing from xmlInfo while enumerating it is followed by
                                    // break, so the enumeration never resumes after the change.
                                    xmlInfo.Remove(pair2.Key);
                                    APLog.Print("FW", APLog.LogLevel.Debug, 
                                        "CapabilityInfoManager.CheckDuplication()\u3000kvp.key=" + pair.Key 
                                        + " バージョンがTEMPより新しいのでTEMPを削除");
                                }
                                else
                                {
                                    isNewestSoFar = false;
                                    APLog.Print("FW", APLog.LogLevel.Debug, 
                                        "CapabilityInfoManager.CheckDuplication() kvp.key=" + pair.Key
                                        + " バージョンがTEMPより古いのでTEMPに追加しない");
                                }
                                break;
                            }
                        }
                    }
                    if (isNewestSoFar)
                    {
                        xmlInfo.Add(pair.Key, pair.Value);
                    }
                }
            }
            // The catalogue object is replaced, so references taken earlier through
            // GetCapabilityInfoAll or Update's out parameter no longer see later changes.
            _xmlInfoDictionary = xmlInfo;
        }
        #endregion

        /// <summary>
        /// 特殊型番であるかのチェック
        /// </summary>
        /// <param name="dispCatalogName"></param>
        public bool CheckSpecialDispCatalogName(string dispCatalogName)
        {
            // A substring match on eight fixed code strings, so any display name containing one of
            // them counts, with or without a prefix or suffix. The version tested is that of the
            // first catalogue key whose name part equals dispCatalogName exactly.
            if (dispCatalogName.Contains("SF539") || 
                dispCatalogName.Contains("SF538") ||
                dispCatalogName.Contains("SF549") ||
                dispCatalogName.Contains("SF548") ||
                dispCatalogName.Contains("SFV481") ||
                dispCatalogName.Contains("SFN480") ||
                dispCatalogName.Contains("SC385") ||
                dispCatalogName.Contains("SP305"))
            {
                float xmlVersion = GetXmlVersion(dispCatalogName);
                if (xmlVersion >= 9f)
                {
                    //型番、バージョンが特殊型番の条件を満たす場合のみ
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For example, "WV-SC385" with 9.0 is special and with 8.99 is not, while "SC38" matches
        /// none of the strings and is never special.
        /// </summary>
        public bool CheckSpecialDispCatalogName(string dispCatalogName, float xmlVersion)
        {
            if (dispCatalogName.Contains("SF539") ||
                dispCatalogName.Contains("SF538") ||
                dispCatalogName.Contains("SF549") ||
                dispCatalogName.Contains("SF548") ||
                dispCatalogName.Contains("SFV481") ||
                dispCatalogName.Contains("SFN480") ||
                dispCatalogName.Contains("SC385") ||
                dispCatalogName.Contains("SP305"))
            {
                if (xmlVersion >= 9f)
                {
                    //型番、バージョンが特殊型番の条件を満たす場合のみ
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns the version of the first catalogue key for this name, or -1 when there is none.
        /// With -1, the special-model check returns false.
        /// </summary>
        public float GetXmlVersion(string dispCatalogName)
        {
            // A linear scan that runs SplitKey on every key. The name must equal the key's name
            // part exactly, so "WV-X" and "X" count as different names.
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Add()");
            foreach (KeyValuePair<string, CapabilityInfoItem> pair in _xmlInfoDictionary)
            {
                string dispCatalog = null;
                float version = 0;
                if (SplitKey(pair.Key, out dispCatalog, out version))
                {
                    if (dispCatalogName == dispCatalog)
                    {
                        return version;
                    }
                }
            }
            return -1f;
        }


        /// <summary>
        /// リアル型番チェック
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool CheckRealName(string dispCatalogName, string version, string catalogName)
        {
            // Looks up the exact key in the catalogue only, so staged entries are not consulted.
            // catalogName is trimmed the same way AddTemp trims RealName, so the two compare on
            // equal terms.
            APLog.Print("Common", APLog.LogLevel.Debug, "CapabilityInfoCommon.CheckRealName()");

            if (dispCatalogName == null)
            {
                throw new ArgumentNullException("dispCatalogName");
            }

            string trimResult = catalogName;

            foreach (var ex in _excludeChars)
            {
                trimResult = trimResult.TrimStart(ex.ToCharArray());
            }
            trimResult = System.Text.RegularExpressions.Regex.Replace(trimResult, SUFFIX_PATTERN, "");

            // For example, catalogName "WV-SC385PJ" trims to "SC385", which matches an item whose
            // RealName is "SC385".
            string key = MakeKey(dispCatalogName, version);
            if (_xmlInfoDictionary.ContainsKey(key))
            {
                CapabilityInfoItem item = _xmlInfoDictionary[key];
                if (string.IsNullOrEmpty(item.RealName))
                {
                    // With no RealName stored, a match of the trimmed name anywhere within Name is
                    // accepted.
                    if (item.Name.Contains(trimResult))
                    {
                        return true;
                    }
                }
                else if (item.RealName == trimResult)
                {
                    // リアル型番と一致
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Version付きのCapability
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCapability()
        {
            // Builds a map from name to version text for every catalogue key. The version is the
            // trimmed text from the key, not a parsed number, so "2" stays "2".
            Dictionary<string, string> cgiRetList = new Dictionary<string, string>();
            foreach (var capability in _xmlInfoDictionary)
            {
                string catalogName = capability.Key;
                // A key with no version part reports "1.00". For the same name the first key wins.
                string version = "1.00";

                string[] delim = { _delimiter };
                string[] strArray = capability.Key.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                if (strArray.Length > 1)
                {
                    catalogName = strArray[0];
                    version = strArray[1];
                }
                else
                {
                    // A key with an empty version splits into one part, and removing the delimiter
                    // recovers the name.
                    if (catalogName.Contains(_delimiter))
                    {
                        catalogName = catalogName.Replace(_delimiter, "");
                    }
                }
                if (!cgiRetList.ContainsKey(catalogName))
                {
                    cgiRetList.Add(catalogName, version);
                }
            }
            return cgiRetList;
        }

        /// <summary>
        /// A lower value means a higher priority, because CheckXmlInfo compares these values with
        /// &lt;.
        /// </summary>
        private enum PriorityLevel
        {
            Level1 = 0x00,
            Level2 = 0x01,
            Level3 = 0x02
        }

        #endregion

        #endregion
    }
}
