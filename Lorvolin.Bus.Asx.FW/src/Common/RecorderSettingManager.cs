/*
 * Loads recorder and camera support tables from RecorderSetting.xml and the resolution XML files
 * it names, then answers lookups about which cameras a recorder version supports and which
 * recording parameters and resolutions apply. Initialize builds the one shared instance under a
 * lock, and its constructor reads all files once. It then folds each version's camera entries
 * together with those of every lower version of the same recorder, so a lookup only needs the
 * matching version entry. Many queries map a recorder id or name to a recorderidlist entry and
 * turn the requested version into the highest configured version not above it, via
 * SearchRecorderLastVersion. They then match that version's text exactly. Failures return null,
 * false or -1, many of them after an APLog error entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// The constructor is private, so an instance exists only through Initialize. Every lookup
    /// reads data fixed at construction; no public method rereads the files.
    /// </summary>
    public class RecorderSettingManager
    {
        #region field

        // ログメッセージ関係
        private const string LOG_MSG_TITLE = "RecorderSettingXMLData";
        /// <summary>
        /// Error texts are built by plain concatenation with no separators. For example,
        /// LOG_MSG_ERROR_RECORDEREXISTS + LOG_MSG_ERROR_PARAMETER + "recorderid" + 7 logs "Recorder
        /// does not exist - Recorder Resolution XML - param:recorderid7".
        /// </summary>
        private const string LOG_MSG_ERROR_FILEEXISTS = "File does not exist:";
        private const string LOG_MSG_ERROR_FILEUNREAD = "File unread - filename:";
        private const string LOG_MSG_ERROR_PARAMETERILLEGAL = "Parameter illegal:";
		private const string LOG_MSG_ERROR_PARAMETER = " - param:";
        private const string LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML = "File unread - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_RECORDEREXISTS = "Recorder does not exist - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_NORECPARAMETERTABLE = "No recparametertable data - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_NORECPARAMETER = "No recparameter data - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_NOCAMERADATA = "No camera data - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_NORESOLUTIONDATA = "No resolution data - Recorder Resolution XML";

        // 設定
        private RecorderSetting _RecorderSetting;
        // レコーダ解像度
        private List<RecorderSettingResolution> _RecorderSettingResolution = new List<RecorderSettingResolution>();

        // シングルトン
        public static RecorderSettingManager _RecorderSettingManager = null;
        /// <summary>
        /// Lock object used only by Initialize's double-checked creation. The query methods take no
        /// lock and only read what the constructor loaded.
        /// </summary>
        private static object _syncRoot = new object();

        #endregion

        #region property
        /// <summary>
        /// Stays null until Initialize has run. The public static field behind it can also be
        /// assigned directly.
        /// </summary>
        public static RecorderSettingManager Instance
        {
            get { return _RecorderSettingManager; }
        }
        #endregion

        #region Public 構造体

        /// <summary>
        /// One row per modelidlist entry of a supported camera model: Stream, Compress and RecsetID
        /// are copied from that entry. ModelName holds either the lookup name or the XML model,
        /// depending on which method fills it.
        /// </summary>
        public class CameraInformation
        {
            public string ModelName { get; set; }

            public int Stream { get; set; }

            public int RecsetID { get; set; }

            public string Compress { get; set; }
        }

        #endregion

        #region method

        /// <summary>コンストラクタです。</summary>
        private RecorderSettingManager()
        {
            // All file reading happens here, once, when Initialize creates the instance. A missing
            // RecorderSetting.xml is only logged, while deserialisation errors propagate out of
            // Initialize.
            Load();
        }

        /// <summary>読み込み処理</summary>
        private void Load()
        {
            // Without RecorderSetting.xml (logged) there is nothing to load or merge, and the
            // resolution lookups find no file.
            if (!LoadRecorderSetting())
            {
                return;
            }
            // Its result is not checked. When a resolution file is missing, the files read before
            // it stay in _RecorderSettingResolution and the merge below runs on those.
            LoadRecorderSettingResolution();

            // Versions are parsed as en-US decimals, so "2.01" reads as 2.01 whatever the machine
            // culture.
            NumberStyles styles = NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
            CultureInfo provider = CultureInfo.CreateSpecificCulture("en-US");

            // Orders recorder entries by id ascending and, within one id, by version descending,
            // e.g. id 3 v2.01, id 3 v2.00, id 5 v1.00. The merge below relies on the descending
            // order.
            _RecorderSetting.recorder.Sort(
                (a, b) =>
                {
                    int compare = a.id - b.id;
                    if (compare != 0)
                    {
                        return compare;
                    }

                    return double.Parse(b.version, styles, provider).CompareTo(double.Parse(a.version, styles, provider));
                }
            );

            // Each entry gets the camera models of every strictly lower version with the same id
            // appended. The entry's own models come first and older versions follow newest first,
            // so the nearest version wins. Example for versions 2.01, 2.00 and 1.00: 2.01 gets its
            // own models, then 2.00's, then 1.00's, and a model listed in both 2.00 and 1.00 keeps
            // 2.00's data. 2.00 is processed after 2.01, so 2.01 appends 2.00's list before it is
            // extended.
            _RecorderSetting.recorder.ForEach(
                (rec1) =>
                {
                    _RecorderSetting.recorder.ForEach(
                        (rec2) =>
                        {
                            // バージョンアップは集約。Ver2.00 => Ver2.01 で差分があれば終了
                            if (rec2.id == rec1.id && double.Parse(rec2.version, styles, provider) < double.Parse(rec1.version, styles, provider))
                            {
                                rec1.cameramodellist.AddRange(rec2.cameramodellist);
                            }
                        }
                    );
                    // GroupBy keeps groups in order of first appearance and First takes that
                    // appearance, so one entry per model name survives and the merged order stays
                    // as appended.
                    rec1.cameramodellist = rec1.cameramodellist.GroupBy(camera => camera.model).Select(group => group.First()).ToList();
                }
            );
            // Same folding inside each resolution file's cameralist, comparing only that file's
            // entries. Each version gains the modelinfolist of all lower versions, deduplicated by
            // cameraname, with the nearest version's entry kept.
            _RecorderSettingResolution.ForEach(
                (rec) =>
                {
                    rec.cameralist.Sort(
                        (a, b) =>
                        {
                            return double.Parse(b.version, styles, provider).CompareTo(double.Parse(a.version, styles, provider));
                        }
                    );
                    rec.cameralist.ForEach(
                        (cam1) =>
                        {
                            rec.cameralist.ForEach(
                                (cam2) =>
                                {
                                    // バージョンアップは集約。Ver2.00 => Ver2.01 で差分があれば終了
                                    if (double.Parse(cam2.version, styles, provider) < double.Parse(cam1.version, styles, provider))
                                    {
                                        cam1.modelinfolist.AddRange(cam2.modelinfolist);
                                    }
                                }
                            );
                            cam1.modelinfolist = cam1.modelinfolist.GroupBy(camera => camera.cameraname).Select(group => group.First()).ToList();
                        }
                    );
                }
            );
            return;
        }

        /// <summary>
        /// Normalises a model name for lookups; null or empty gives null. The prefix is removed
        /// only when DeviceSettingCommon reports a registrable camera and IsI_PRO_Old is false: a
        /// leading two characters plus hyphen, or else a leading "*". Examples: "AB-1234" becomes
        /// "1234" and "*1234" becomes "1234". Both patterns are anchored at the start, so at most
        /// one prefix goes. Any other name is returned unchanged.
        /// </summary>
        private string SplitModelName(string modelName)
        {
            if (string.IsNullOrEmpty(modelName))
                return null;

            if (DeviceSettingCommon.IsRegistrableCamera(modelName) && !DeviceSettingCommon.IsI_PRO_Old(modelName))
                // I-PROシリーズ 新モデルの場合は"型番先頭二文字+ハイフン"、海外仕様は"*"を除去する
                return Regex.Replace(modelName, @"^..-|^\*", "");
            else
                return modelName;
        }

        /// <summary>
        /// Deserialises RecorderSetting.xml from the application XML folder with XmlSerializer.
        /// When the file is absent it logs and returns false, leaving _RecorderSetting null.
        /// </summary>
        private bool LoadRecorderSetting()
        {
            string settingFile = ConstantManager.GetApplicationXmlPath() + @"\RecorderSetting.xml";
            if (File.Exists(settingFile) == false)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + settingFile);
                return false;
            }

            FileStream file = new FileStream(settingFile, FileMode.Open, FileAccess.Read);
            XmlSerializer serializer = new XmlSerializer(typeof(RecorderSetting));
            _RecorderSetting = (RecorderSetting)serializer.Deserialize(file);
            file.Close();
            return true;
        }

        /// <summary>
        /// Reads each file named in resolutionXMLfile.cameramodellist, relative to the application
        /// XML folder, in list order and appends it to _RecorderSettingResolution. The first
        /// missing file ends the loop with false, so later files are never read.
        /// </summary>
        private bool LoadRecorderSettingResolution()
        {
            // Without the resolutionXMLfile element no resolution file is read, and the resolution
            // lookups then report an empty _RecorderSettingResolution.
            if (_RecorderSetting.resolutionXMLfile == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return false;
            }

            if (_RecorderSetting.resolutionXMLfile.cameramodellist == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return false;
            }

            foreach (XMLfile file in _RecorderSetting.resolutionXMLfile.cameramodellist)
            {
                string settingFile = ConstantManager.GetApplicationXmlPath() + @"\" + file.filename;
                if (File.Exists(settingFile) == false)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + settingFile);
                    return false;
                }

                FileStream stream = new FileStream(settingFile, FileMode.Open, FileAccess.Read);
                XmlSerializer serializer = new XmlSerializer(typeof(RecorderSettingResolution));
                RecorderSettingResolution resolutionFile = (RecorderSettingResolution)serializer.Deserialize(stream);
                stream.Close();
                _RecorderSettingResolution.Add(resolutionFile);
            }
            return true;
        }

        /// <summary>
        /// 録画パラメータリストを取得する
        /// </summary>
        /// <param name="recorderid">レコーダ識別ID</param>
        /// <param name="version">対象バージョン</param>
        /// <returns>録画パラメータ</returns>
        private List<recparameter> GetRecParameterList(int recorderid, string version)
        {
            // Returns the recparameter list of the first resolution file that lists recorderid. It
            // returns null when no files were loaded, when the id is absent from
            // RecorderSetting.xml's recorderidlist (not logged), when no file lists the id, or
            // when the table or its rows are missing.
            if (_RecorderSettingResolution.Count <= 0)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return null;
            }

            // DefaultIfEmpty(null).First() yields the first match in file order, or null when
            // nothing matches; most single-item lookups below use this idiom.
            var foundRecID =
                (from parm in _RecorderSetting.recorderidlist.recorderid
                 where parm.id == recorderid
                 select parm).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return null;
            }
            SearchRecorderLastVersion(foundRecID.name, version);

            RecorderSettingResolution recorder = null;
            // Resolution files are searched in the order RecorderSetting.xml lists them. The first
            // file naming the id wins, even if a later one also names it.
            foreach (var rec in _RecorderSettingResolution)
            {
                if (rec.recorderidlist != null && rec.recorderidlist.recorderid != null)
                {
                    var findRec =
                        (from parm in rec.recorderidlist.recorderid
                         where parm.id == recorderid
                         select parm).DefaultIfEmpty(null).First();
                    if (findRec != null)
                    {
                        recorder = rec;
                        break;
                    }
                }
            }

            if (recorder == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_RECORDEREXISTS + LOG_MSG_ERROR_PARAMETER + "recorderid" + recorderid);
                return null;
            }

            // 録画パラメータリストが存在しない
            if (recorder.recparametertable == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETERTABLE);
                return null;
            }

            // 録画パラメータデータが存在しない
            if (recorder.recparametertable.recparameter == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETER);
                return null;
            }

            return recorder.recparametertable.recparameter;
        }

        /// <summary>
        /// 解像度リストを取得する
        /// </summary>
        /// <param name="modellist">モデル情報リスト</param>
        /// <param name="model">モデル文字列</param>
        /// <returns>解像度リスト</returns>
        private List<resolutioninfo> GetResolutionList(List<modelinfolist> modellist, string model)
        {
            // Matches by suffix: the first modelinfolist entry whose cameraname ends the model
            // string wins, e.g. "AB-1234" matches cameraname "1234". After Load's merge, a
            // version's own entries are checked before inherited ones. An empty model or a null
            // list gives null.
            if (model.Length <= 0)
            {
                return null;
            }

            if (modellist == null)
            {
                return null;
            }

            foreach (var i in modellist)
            {
                // The length check keeps Substring from getting a negative start when the camera
                // name is longer than the model.
                if (model.Length >= i.cameraname.Length && model.Substring(model.Length - i.cameraname.Length) == i.cameraname)
                {
                    return i.resolutionlist;
                }
            }

            return null;
        }

        /// <summary>
        /// 解像度リストを取得する
        /// </summary>
        /// <param name="modellist">モデル情報リスト</param>
        /// <param name="model">モデル文字列</param>
        /// <returns>解像度リスト</returns>
        private List<resolutioninfo> GetResolutionListContains(List<modelinfolist> modellist, string model)
        {
            // Looser fallback for GetRecorderResolution: the first entry whose cameraname occurs
            // anywhere in the model string, e.g. "1234" inside "AB-1234-X". The same empty and
            // null cases give null.
            if (model.Length <= 0)
            {
                return null;
            }

            if (modellist == null)
            {
                return null;
            }

            foreach (var i in modellist)
            {
                // The comparison is ordinal and case-sensitive, and list order again decides
                // between several entries that occur in the model.
                if (model.Contains(i.cameraname) == true)
                {
                    return i.resolutionlist;
                }
            }

            return null;
        }
        #endregion

        #region Public 処理

        /// <summary>初期化処理</summary>
        public static void Initialize()
        {
            // The outer test skips the lock once the instance exists. The inner test stops a
            // thread that waited on the lock from building a second instance and rereading the
            // files. Later calls do nothing.
            if (_RecorderSettingManager == null)
            {
                lock (_syncRoot)
                {
                    if (_RecorderSettingManager == null)
                    {
                        _RecorderSettingManager = new RecorderSettingManager();
                    }
                }
            }
        }

        public bool IsSupportModel(string recorderModelName, string version, string cameraModelName)
        {
            // True exactly when GetSupportCameraInformation finds the camera for the resolved
            // version; the row list it builds is thrown away.
            bool enable = false;
            List<CameraInformation> camInfoList = null;
            if (GetSupportCameraInformation(recorderModelName, version, cameraModelName, ref camInfoList) == true)
            {
                enable = true;
            }

            return enable;
        }

        /// <summary>
        /// Without a recorder version (the console's, 017, camera registration tree): the check runs
        /// against the recorder's highest configured version; false when none is configured.
        /// </summary>
        public bool IsSupportModel(string recorderModelName, string cameraModelName)
        {
            double lastVersion = GetRecorderLastVersion(recorderModelName);
            if (lastVersion < 0)
            {
                return false;
            }
            // Formatting with "0.00" matches how SearchRecorderLastVersion formats versions, e.g.
            // 2.1 becomes "2.10" and resolves to that same highest version.
            return IsSupportModel(recorderModelName, lastVersion.ToString("0.00", CultureInfo.InvariantCulture), cameraModelName);
        }

        public bool GetSupportCameraInformation(string recorderModelName, string version, string cameraModelName, ref List<CameraInformation> camInfoList)
        {
            // camInfoList is replaced only on success; on every false return it keeps whatever the
            // caller passed in.
            if (string.IsNullOrEmpty(recorderModelName) || string.IsNullOrEmpty(cameraModelName))
                return false;

            string recorderName = SplitModelName(recorderModelName);

            // Resolves the request to the highest configured version at or below it, as "0.00"
            // text. Example: configured 1.00, 2.00, 2.01 and request "2.50" give "2.01". When
            // nothing qualifies the result is null, so the version match below finds no entry.
            string lastVersion = SearchRecorderLastVersion(recorderName, version);

            // The recorder is found by case-insensitive substring: the first recorderidlist entry,
            // in file order, whose name contains the normalised recorder name.
            var foundRecID =
                    (from parm in _RecorderSetting.recorderidlist.recorderid
                     where parm.name.IndexOf(recorderName, StringComparison.OrdinalIgnoreCase) != -1
                     select parm).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }

            // The version is compared as text, so the XML's version attribute must be written in
            // the "0.00" form produced above. A "2.1" in the XML would not match "2.10".
            var recorder =
                    (from parm in
                         (from parm in _RecorderSetting.recorder
                          where parm.id == foundRecID.id
                          select parm)
                     where parm.version == lastVersion
                     select parm).DefaultIfEmpty(null).First();
            if (recorder == null)
            {
                return false;
            }

            string cameraName = SplitModelName(cameraModelName);

            // First attempt: an exact, case-sensitive match of the normalised camera name against
            // that version's models. After Load these also include models inherited from lower
            // versions.
            var camera = recorder?.cameramodellist == null ? null :
                    (from parm in recorder?.cameramodellist
                     where parm?.model == cameraName
                     select parm).DefaultIfEmpty(null).First();
            // Second attempt: the first model that contains the normalised name, ignoring case.
            if (camera == null)
            {
                // モデル先頭2文字を除いて一致(s/l、c/lの区別なし)
                camera = recorder?.cameramodellist == null ? null :
                    (from parm in recorder?.cameramodellist
                     where parm?.model?.IndexOf(cameraName, StringComparison.OrdinalIgnoreCase) != -1
                     select parm).DefaultIfEmpty(null).First();
            }

            if (camera == null)
            {
                // モデル先頭5文字を除いて一致(録画カメラの右側「海外モデルのみ「*」を小文字にする。」が反映されていないレコーダに対応するため)
                // No.3829対応でモデル名先頭1文字が一致で比較する不具合対応
                cameraName = cameraName?.Substring(0, cameraName.Length - 1) + "*";

                // Third attempt: the name with its last character replaced by "*" is searched as a
                // case-insensitive substring, e.g. "1234S" becomes "1234*". The "*" is a literal
                // character here, not a wildcard.
                camera = recorder?.cameramodellist == null ? null :
                    (from parm in recorder?.cameramodellist
                     where parm?.model?.IndexOf(cameraName, StringComparison.OrdinalIgnoreCase) != -1
                     select parm).DefaultIfEmpty(null).First();

                if (camera == null)
                    return false;
            }

            camInfoList = new List<CameraInformation>();

            // One row per modelidlist entry of the matched camera. An empty modelidlist gives an
            // empty list and still returns true.
            foreach (var model in camera.modelidlist)
            {
                CameraInformation camera_info = new CameraInformation();

                // ModelName receives the name used for the lookup, not the XML model; after the
                // third attempt it ends in "*".
                camera_info.ModelName = cameraName;
                camera_info.Stream = model.stream;
                camera_info.Compress = model.comp;
                camera_info.RecsetID = model.recsetid;
                camInfoList.Add(camera_info);
            }

            return true;
        }

        public bool GetSupportCameraList(int recorderModelNo, string version, ref List<CameraInformation> cameraInfoList)
        {
            // Maps the numeric id to its recorderidlist entry and requires at least one recorder
            // entry with that id. It then resolves the requested version and passes the entry's
            // name and the resolved version to the name-based overload.
            var foundRecID =
                    (from parm in _RecorderSetting.recorderidlist.recorderid
                     where parm.id == recorderModelNo
                     select parm).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }
            var recorder11 =
                    (from parm in _RecorderSetting.recorder
                     where parm.id == foundRecID.id
                     select parm)
                     .DefaultIfEmpty(null).First();
            if (recorder11 == null)
            {
                return false;
            }

            string lastVersion = SearchRecorderLastVersion(foundRecID.name, version);
            // The name overload finds the recorder again by substring of this full name, taking
            // the first entry whose name contains it. A null resolved version matches no entry
            // there and gives false.
            return GetSupportCameraList(foundRecID.name, lastVersion, ref cameraInfoList);
        }

        public bool GetSupportCameraList(string recorderModelName, string version, ref List<CameraInformation> cameraInfoList)
        {
            // Unlike GetSupportCameraInformation, this overload uses the version exactly as given,
            // with no resolution. It must equal a configured version string exactly.
            if (string.IsNullOrEmpty(recorderModelName))
            {
                return false;
            }

            string recorderName = SplitModelName(recorderModelName);

            var foundRecID =
                    (from parm in _RecorderSetting.recorderidlist.recorderid
                     where parm.name.IndexOf(recorderName, StringComparison.OrdinalIgnoreCase) != -1
                     select parm).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }
            var recorder =
                    (from parm in
                         (from parm in _RecorderSetting.recorder
                          where parm.id == foundRecID.id
                          select parm)
                          where parm.version == version
                          select parm)
                     .DefaultIfEmpty(null).First();
            if (recorder == null)
            {
                return false;
            }

            // cameraInfoList is replaced only after the recorder entry is found; on earlier false
            // returns the caller's list is untouched.
            cameraInfoList = new List<CameraInformation>();

            CameraInformation camera_info = null;
            // Lists every model of the version, including those Load inherited from lower
            // versions, with one row per modelidlist entry. ModelName here is the model as written
            // in the XML.
            foreach (var model in recorder.cameramodellist)
            {
                foreach (var idlist in model.modelidlist)
                {
                    camera_info = new CameraInformation();
                    camera_info.ModelName = model.model;
                    camera_info.Stream = idlist.stream;
                    camera_info.Compress = idlist.comp;
                    camera_info.RecsetID = idlist.recsetid;
                    cameraInfoList.Add(camera_info);
                }
            }

            return true;
        }

        /// <summary>
		/// 録画パラメータを取得する
		/// </summary>
		/// <remarks>
		/// 存在しない識別子が指定された場合はnullが返却される
		/// </remarks>
		/// <param name="recorder">レコーダ識別ID</param>
		/// <param name="resolutionid">解像度指定番号</param>
        /// <param name="version">指定バージョン</param>
		/// <returns>録画パラメータ</returns>
		public recparameter GetRecParameterByResolutionId(int recorder, int resolutionid, string version)
        {
            // Returns the first row whose resolutionid matches. A missing table and a missing row
            // are logged separately, each with both arguments, e.g. "...param:recorder3,
            // resolutionid7".
            List<recparameter> rec = GetRecParameterList(recorder, version);

            if (rec == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETERTABLE + LOG_MSG_ERROR_PARAMETER + "recorder" + recorder + ", resolutionid" + resolutionid);
                return null;
            }

            var recprm =
                    (from prm in rec
                     where prm.resolutionid == resolutionid
                     select prm)
                .DefaultIfEmpty(null).First();

            // 対象の録画パラメータが見つからない場合
            if (recprm == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETER + LOG_MSG_ERROR_PARAMETER + "recorder" + recorder + ", resolutionid" + resolutionid);
                return null;
            }

            return recprm;
        }

        /// <summary>
		/// 録画パラメータを取得する
		/// </summary>
		/// <remarks>
		/// 存在しない識別子が指定された場合はnullが返却される
		/// </remarks>
		/// <param name="recorder">レコーダ識別ID</param>
		/// <param name="recid">録画識別ID</param>
        /// <param name="version">指定バージョン</param>
		/// <returns>録画パラメータ</returns>
		public recparameter GetRecParameterByRecId(int recorder, int recid, string version)
        {
            // Same lookup as GetRecParameterByResolutionId, but keyed on recid; the first row with
            // that recid is returned.
            List<recparameter> rec = GetRecParameterList(recorder, version);

            if (rec == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETERTABLE + LOG_MSG_ERROR_PARAMETER + "recorder" + recorder + ", recid" + recid);
                return null;
            }

            var recprm =
                    (from prm in rec
                     where prm.recid == recid
                     select prm)
                .DefaultIfEmpty(null).First();

            // 対象の録画パラメータが見つからない場合
            if (recprm == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETER + LOG_MSG_ERROR_PARAMETER + "recorder" + recorder + ", recid" + recid);
                return null;
            }

            return recprm;
        }
        
        /// <summary>
		/// コンプレッションパラメータを取得する
		/// </summary>
		/// <remarks>
		/// 存在しない識別子が指定された場合はnullが返却される
		/// </remarks>
		/// <param name="recorderid">レコーダ識別ID</param>
		/// <param name="model">カメラモデル文字列</param>
        /// <param name="version">対象バージョン</param>
		public List<resolutioninfo> GetRecorderCompress(int recorderid, string model, string version)
        {
            // Picks the first resolution file listing recorderid and resolves the version against
            // RecorderSetting.xml's entries for that id. It then takes the cameralist entry whose
            // version text equals the result and returns the list of the first camera name that
            // ends the model string. There is no substring fallback, so a model that only contains
            // a camera name gives null without a log entry.
            if (_RecorderSettingResolution.Count <= 0)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return null;
            }

            if (model.Length == 0)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_PARAMETERILLEGAL + model);
                return null;
            }

            RecorderSettingResolution recorder = null;
            foreach (var rec in _RecorderSettingResolution)
            {
                if (rec.recorderidlist != null && rec.recorderidlist.recorderid != null)
                {
                    var findRec =
                        (from parm in rec.recorderidlist.recorderid
                         where parm.id == recorderid
                         select parm).DefaultIfEmpty(null).First();
                    if (findRec != null)
                    {
                        recorder = rec;
                        break;
                    }
                }
            }
            if (recorder == null)
            {
                // レコーダの指定番号が見つからない場合
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_RECORDEREXISTS + LOG_MSG_ERROR_PARAMETER + "recorderid" + recorderid + ", model" + model);
                return null;
            }

            var foundRecID =
                    (from parm in _RecorderSetting.recorderidlist.recorderid
                     where parm.id == recorderid
                     select parm).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return null;
            }
            // The resolved version comes from RecorderSetting.xml, so each resolution file needs a
            // cameralist entry whose version text matches it in "0.00" form. After Load's merge,
            // that entry also carries the lower versions' models.
            string lastVersion = SearchRecorderLastVersion(foundRecID.name, version);
            var camerain =
                    (from parm in recorder.cameralist
                     where parm.version == lastVersion
                     select parm).DefaultIfEmpty(null).First();
            // Also reached when the version resolved to null, since no cameralist version equals
            // null.
            if (camerain == null)
            {
                // 該当カメラデータが見つからない場合
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERADATA + LOG_MSG_ERROR_PARAMETER + "recorderid" + recorderid + ", model" + model);
                return null;
            }

            if (camerain.modelinfolist == null)
            {
                // 解像度情報リストが存在しない
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "recorderid" + recorderid + ", model" + model);
                return null;
            }

            return GetResolutionList(camerain.modelinfolist, model);
        }
        #endregion

        #region レコーダ解像度取得
        /// <summary>
		/// レコーダ解像度取得
		/// </summary>
		/// <param name="recorderid">レコーダ識別ID</param>
		/// <param name="model">カメラモデル文字列</param>
		/// <param name="comp">解像度指定番号</param>
        /// <param name="version">バージョン</param>
		public List<resolutioninfo> GetRecorderResolution(int recorderid, string model, int comp, string version, int stream = 0)
        {
            // Locates the recorder and version exactly as GetRecorderCompress does. It then finds
            // the camera by suffix, falling back to substring, and narrows the resolution rows by
            // compression and stream. stream defaults to 0.
            if (_RecorderSettingResolution.Count <= 0)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return null;
            }

            if (model.Length == 0)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_PARAMETERILLEGAL + model);
                return null;
            }

            RecorderSettingResolution recorder = null;
            foreach (var rec in _RecorderSettingResolution)
            {
                if (rec.recorderidlist != null && rec.recorderidlist.recorderid != null)
                {
                    var findRec =
                        (from parm in rec.recorderidlist.recorderid
                         where parm.id == recorderid
                         select parm).DefaultIfEmpty(null).First();
                    if (findRec != null)
                    {
                        recorder = rec;
                        break;
                    }
                }
            }
            if (recorder == null)
            {
                // レコーダの指定番号が見つからない場合
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_RECORDEREXISTS + LOG_MSG_ERROR_PARAMETER + "recorderid" + recorderid + ", model" + model + ", comp" + comp);
                return null;
            }

            var foundRecID =
                    (from parm in _RecorderSetting.recorderidlist.recorderid
                     where parm.id == recorderid
                     select parm).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return null;
            }
            string lastVersion = SearchRecorderLastVersion(foundRecID.name, version);
            var camerain =
                    (from parm in recorder.cameralist
                     where parm.version == lastVersion
                     select parm).DefaultIfEmpty(null).First();
            // Also reached when no configured version is at or below the request, since the
            // resolved version is then null.
            if (camerain == null)
            {
                // 該当カメラデータが見つからない場合
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERADATA + LOG_MSG_ERROR_PARAMETER + "recorderid" + recorderid + ", model" + model + ", comp" + comp);
                return null;
            }

            if (camerain.modelinfolist == null)
            {
                // 解像度情報リストが存在しない
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "recorderid" + recorderid + ", model" + model + ", comp" + comp);
                return null;
            }

            // コンプレッションパラメータを取得するときと同様に比較(コンプレッション取得が先にあるのでその対応)
            List<resolutioninfo> info = GetResolutionList(camerain.modelinfolist, model);
            // Falls back to the substring match only when no camera name ends the model string.
            if (info == null)
            {
                info = GetResolutionListContains(camerain.modelinfolist, model);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "recorderid" + recorderid + ", model" + model + ", comp" + comp);
                    return null;
                }
            }

            // 条件に一致する解像度情報を絞り込む
            var resinfo =
                    (from parm in
                         (from parm in info
                          where parm.comp == comp
                          select parm)
                     where parm.stream == stream
                     select parm).ToList();

            if (resinfo.Count == 0)
            {
                // メインストリームでないものはサブストリームを参照する
                resinfo =
                    (from parm in
                         (from parm in info
                          where parm.comp == comp
                          select parm)
                     where parm.stream == 1
                     select parm).ToList();
                // Last resort ignores the stream, so any row with the requested comp qualifies.
                if (resinfo.Count == 0)
                {
                    resinfo =
                        (from parm in info
                         where parm.comp == comp
                         select parm).ToList();
                }
            }

            // Reached only when no row at all has the requested comp.
            if (resinfo.Count == 0)
            {
                // 該当解像度情報が見つからない場合
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "recorderid" + recorderid + ", model" + model + ", comp" + comp);
                return null;
            }

            return resinfo;
        }

        /// <summary>
        /// Matches the raw text without SplitModelName, as a case-insensitive substring of
        /// recorderidlist names, and returns the first entry's id, or -1 when none contains it.
        /// </summary>
        public int GetRecorderId(string model)
        {
            var foundRecID =
                    (from parm in _RecorderSetting.recorderidlist.recorderid
                     where parm.name.IndexOf(model, StringComparison.OrdinalIgnoreCase) != -1
                     select parm).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return -1;
            }

            return foundRecID.id;
        }

        public double GetRecorderLastVersion(string recorderModelName)
        {
            // RecorderLastVersion sorts ascending, so the last element is the highest version,
            // e.g. [1.00, 2.00, 2.01] gives 2.01. Returns -1 when the list is null or empty.
            List<double> versions = RecorderLastVersion(recorderModelName);
            if (versions != null && versions.Count > 0)
            {
                return versions.Last();
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns an empty list for an empty name but null when no recorderidlist entry matches.
        /// Otherwise it returns every configured version of that recorder id, ascending, with
        /// duplicates kept.
        /// </summary>
        public List<double> RecorderLastVersion(string recorderModelName)
        {
            List<double> versions = new List<double>();
            if (string.IsNullOrEmpty(recorderModelName))
                return versions;

            string recorderName = SplitModelName(recorderModelName);

            var foundRecID =
                    (from parm in _RecorderSetting.recorderidlist.recorderid
                     where parm.name.IndexOf(recorderName, StringComparison.OrdinalIgnoreCase) != -1
                     select parm).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return null;
            }

            var recorder =
                    (from parm in _RecorderSetting.recorder
                     where parm.id == foundRecID.id
                     select parm)
                .DefaultIfEmpty(null).ToList();
            if (recorder == null)
            {
                return null;
            }

            foreach (var model in recorder)
            {
                // Parsed with NumberStyles.Any and the invariant culture, whereas Load parses with
                // en-US, decimal point and thousands separators only.
                versions.Add(double.Parse(model.version, NumberStyles.Any, CultureInfo.InvariantCulture));
            }
            // The ascending order is what GetRecorderLastVersion and SearchRecorderLastVersion
            // rely on.
            versions.Sort();

            return versions;
        }

        /// <summary>
        /// Walks the ascending versions and keeps the last one not above the request, stopping at
        /// the first larger one. With [1.00, 2.00, 2.01]: "2.00" gives "2.00", "2.50" gives "2.01"
        /// and "0.90" gives null. It also gives null when the recorder is unknown or the version
        /// text does not parse.
        /// </summary>
        public string SearchRecorderLastVersion(string recorderModelName, string version)
        {
            string lastVersion = null;

            List<double> versions = RecorderLastVersion(recorderModelName);
            if (versions == null)
                return lastVersion;

            NumberStyles styles = NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
            CultureInfo provider = CultureInfo.CreateSpecificCulture("en-US");

            double dVersion;
            if (!double.TryParse(version, styles, provider, out dVersion))
            {
                return lastVersion;
            }

            foreach (var verData in versions)
            {
                if (verData <= dVersion)
                {
                    // Two decimals in en-US, so 2 becomes "2.00", the form later compared with
                    // version text from the XML.
                    lastVersion = verData.ToString("0.00", provider);
                }
                else
                {
                    break;
                }
            }

            return lastVersion;
        }
        #endregion

    }
}
