/*
 * Keeps one shared manager that reads the equipment catalog XML into EquipmentType entries and
 * builds one IEquipment for every EquipmentKey registered in the static key list. Load copies
 * those keys into a queue that several worker tasks drain in parallel; the first worker error
 * empties the queue and is rethrown by Load. Keys must be registered through AddEquipmentKey
 * before Instance is first read, or before Load is called again, because Load only sees the keys
 * present when it starts. Instance methods forward to the loaded IEquipment for an ID, while
 * static methods answer camera and time questions straight from the key list. Local times are
 * converted to AsDateTime by one of three paths, chosen by the equipment's IconType info.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System.Threading.Tasks;
using System.Diagnostics;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 機器管理のクラス
    /// </summary>
    public class EquipmentManager
    {
        #region メンバ変数

        /// <summary>
        /// 機器情報のエレメント名の定義(VI & SS)
        /// </summary>
        public const string ICON_TYPE = "IconType";

        /// <summary>
        /// 機器情報のエレメント名の定義(VI & SS)
        /// </summary>
        public const string ASR500 = "ASR500";

        /// <summary>
        /// 機器情報のエレメント名の定義(VI & SS)
        /// </summary>
        public const string VI = "VI";

        /// <summary>
        /// The equipment kinds the console (017) compares an equipment's or area's type with, in the
        /// database's numbering (053 DBEquipmentType): a recorder with channels (0), an edge camera
        /// that plays from its own SD memory (1), an encoder (2).
        /// </summary>
        public enum EquipIDTypes
        {
            /// <summary>
            /// Explicit values tie each member to its number, so reordering the members does not
            /// change what they compare equal to.
            /// </summary>
            VIP = 0,
            VIBOX = 1,
            ASX_ENC = 2,
        }

        /// <summary>
        /// 機器登録部のロックオブジェクト
        /// </summary>
        private Object _lockSetEqu = new Object();

        /// <summary>
        /// 機器情報取得部のロックオブジェクト
        /// </summary>
        private Object _lockGetDeviceInfo = new Object();

        /// <summary>
        /// タスクのリスト
        /// </summary>
        private List<Task> _tasksList = new List<Task>();

        /// <summary>
        /// 機器情報1機器毎のリストを格納する変数
        /// </summary>
        private Dictionary<int, IEquipment> _equipments;

        /// <summary>
        /// 機器名、バージョンを格納する変数
        /// </summary>
        private Collection<EquipmentType> _equipmentTypes;

        /// <summary>
        /// XMLを格納する変数
        /// </summary>
        private XmlDocument _reader;

        /// <summary>
        /// インスタンスを格納する変数
        /// </summary>
        private static EquipmentManager _equipmentManager = null;

        /// <summary>
        /// パス、ファイル名を格納する変数
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() +
                                            "\\Equipments.xml";

        /// <summary>
        /// ロックに使用するオブジェクト
        /// </summary>
        private static Object _syncRoot = new Object();

        /// <summary>
        /// 機器情報管理の参照用
        /// </summary>
        private static Dictionary<int, EquipmentKey> _equpimentList
                                                   = new Dictionary<int, EquipmentKey>();

        /// <summary>
        /// 列見出しに出力できる機器名の最大数
        /// </summary>
        private const int MaxDispCatalogName = 100;

        /// <summary>
        /// 登録待ちの機器情報を格納するキュー
        /// </summary>
        private Queue<EquipmentKey> _deviceInfo;

        /// <summary>
        /// 例外発生のフラグ
        /// </summary>
        private bool _exceptionFlag;

        /// <summary>
        /// スレッド内で発生した例外
        /// </summary>
        private Exception _exception;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EquipmentManager()
        {
            // データを読み込む
            Load();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 機器情報を読み込む
        /// </summary>
        public void Load()
        {
            // Every piece of instance state is rebuilt here, so calling Load again replaces the
            // previous result instead of adding to it.
            APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Debug, "Start");

            // New containers are assigned rather than cleared, so a caller still holding the
            // dictionary from an earlier Equipments read keeps the old one.
            _equipments = new Dictionary<int, IEquipment>();
            _equipmentTypes = new Collection<EquipmentType>();
            _reader = new XmlDocument();

            // デバイス情報を保存するキュー
            _deviceInfo = new Queue<EquipmentKey>();

            // 例外発生のフラグと例外内容を初期化する
            _exceptionFlag = false;
            // Resetting the flag and the stored exception keeps an error from an earlier Load from
            // being reported again by this one.
            _exception = null;

            // スレッド数の初期値
            int threadCount = 1;

            XmlNodeList list;

            //--------------------------------------------------------------------------------------
            // スレッド数を取得
            // 取得の出来なかった場合、1以下の場合は1に設定する
            //--------------------------------------------------------------------------------------
            try
            {
                // A value of zero or less falls back to one worker, and any ArgumentException from
                // the lookup is logged and also gives one worker.
                threadCount = ConstantManager.Instance.GetAsInt("EquipmentManagerThread");

                if (0 >= threadCount)
                {
                    threadCount = 1;
                }
            }
            catch (ArgumentException e)
            {
                threadCount = 1;
                APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Error, e.ToString());
            }
            try
            {
                // HSMode only raises the count: with HSMode set to 1, a configured count of 2
                // becomes 4, while a configured 6 stays 6.
                if (threadCount < 4)
                {
                    if (ConstantManager.Instance.CheckKey("HSMode"))
                    {
                        if (ConstantManager.Instance.GetAsInt("HSMode") == 1)
                        {
                            threadCount = 4;
                        }
                    }
                }
            }
            catch (ArgumentException e)
            {
                // A failure while reading HSMode is only logged, and the count from the previous
                // step is kept.
                APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Error, e.ToString());
            }
            APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Debug, "ThreadCount : "
                          + threadCount);
            //--------------------------------------------------------------------------------------

            //--------------------------------------------------------------------------------------
            // 実効キャッシュのXMLファイルを読み込む
            _reader.Load(_fileName);
            //--------------------------------------------------------------------------------------

            //--------------------------------------------------------------------------------------
            // equipment要素のエレメントすべてを取得
            list = ((XmlDocument)_reader.Clone()).GetElementsByTagName("equipment");

            // XMLファイルの情報を格納したデータを作成します	
            for (int index = 0; index < list.Count; index++)
            {
                // Each equipment element becomes one EquipmentType, kept in document order, and
                // the lookups below return the first or last match in that order.
                XmlElement element = (XmlElement)list.Item(index);

                EquipmentType asx = new EquipmentType(element);
                _equipmentTypes.Add(asx);
            }

            // With no keys registered the queue stays empty, every worker exits on its first pass,
            // and Load ends with an empty Equipments dictionary.
            if ((_equpimentList != null))
            {
                // コールバック関数定義
                NotifyTaskErr callback = new NotifyTaskErr(ThreadCallback);

                APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Debug, "Count : "
                              + _equpimentList.Count);

                //------------------------------------------------------------------------
                // キューに情報を登録する
                //------------------------------------------------------------------------
                foreach (EquipmentKey value in _equpimentList.Values)
                {
                    // All keys are queued before any worker starts, so the workers see the whole
                    // set; keys added afterwards are not loaded until Load runs again.
                    _deviceInfo.Enqueue(value);
                }
                //------------------------------------------------------------------------

                //------------------------------------------------------------------------
                // 機器毎の設定情報が保存されている機器リストXMLを登録する
                // スレッド数の分だけ、回す
                //------------------------------------------------------------------------
                for (int i = 1; i <= threadCount; i++)
                {
                    // Each call starts one loop on the thread pool, and the loops compete for
                    // items of the shared queue: with 3 workers and 10 keys, each worker takes
                    // whatever is next until the queue is empty.
                    _tasksList.Add(SetEquipments(callback));
                }
                foreach (Task task in _tasksList)
                {
                    // This blocks the caller until every worker has ended. Worker errors are
                    // caught inside the loop, so Wait does not throw them; they come back through
                    // the flag. Because the awaited task uses ConfigureAwait(false), the workers'
                    // continuations do not need the calling thread, so waiting here on a UI thread
                    // does not block them.
                    task.Wait();
                }
                //------------------------------------------------------------------------

                // 例外発生フラグが立っている場合
                if (_exceptionFlag)
                {
                    if (_exception != null)
                    {
                        APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Error, "上位に以下の例外をスロー" + _exception?.ToString());
                        // Throwing the stored object resets its stack trace to this point, but the
                        // worker has already logged the full exception with its original trace.
                        throw _exception;
                    }

                    //----------------------------------------------------------------------
                    // FileNotFoundExceptionを送出する
                    //----------------------------------------------------------------------
                    APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Error, "例外発生フラグが立っているが、例外内容がNullの為、スロー");
                    // Makes sure a raised flag never lets Load end normally, even without a stored
                    // exception.
                    throw new FileNotFoundException();
                    //----------------------------------------------------------------------
                }
            }
            APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Debug, "End : "
                               + _equipments.Count);
        }

        /// <summary>
        /// 機器ごとの情報のロードを行うメソッド
        /// </summary>
        /// <param name="threadCallback">エラー通知用コールバック</param>
        private async Task SetEquipments(NotifyTaskErr threadCallback)
        {
            NotifyTaskErr callback = threadCallback;

            // The whole loop runs on a thread-pool thread; the returned task completes when the
            // loop leaves, either on an empty queue or after an error has cleared it.
            await Task.Run(() =>
            {
                while (true)
                {
                    try
                    {
                        //----------------------------------------------------------------------
                        // キューから機器情報のデータを取得する
                        //----------------------------------------------------------------------
                        EquipmentKey equipmentKey = null;
                        // The empty check and the dequeue share the lock that ThreadCallback uses
                        // to clear the queue, so no worker can dequeue while the queue is being
                        // cleared. The break leaves the while loop and releases the lock.
                        lock (_lockGetDeviceInfo)
                        {
                            if (_deviceInfo.Count > 0)
                            {
                                equipmentKey = _deviceInfo.Dequeue();
                            }
                            else
                            {
                                //キューにデータがない場合は、関数から抜ける
                                break;
                            }
                        }
                        //----------------------------------------------------------------------

                        int id = equipmentKey.Id;
                        // Name and version select the catalog entry; the ID becomes the key in the
                        // Equipments dictionary.
                        string name = equipmentKey.Name;
                        string version = equipmentKey.Version;

                        // FindEquipmentType throws ArgumentException for a malformed version or an
                        // unknown name and version, which the catch below turns into a stop of the
                        // whole load.
                        EquipmentType asx;
                        IEquipment staticEquipment;

                        // 指定されたカタログID・バージョンの機器種別情報を取得する
                        asx = FindEquipmentType(name, version);

                        // 動的ライブラリ管理クラスのインスタンスを実体化する
                        staticEquipment = asx.NewEquipment();

                        // パラメータを保存する
                        staticEquipment.Load(id, asx, version);

                        //----------------------------------------------------------------------
                        // 機器情報をディクショナリに保存する
                        //----------------------------------------------------------------------
                        lock (_lockSetEqu)
                        {
                            // Dictionary is not safe for concurrent writes, so every worker adds
                            // under this lock. IDs come from the keys of the static dictionary, so
                            // one Load never adds the same ID twice.
                            _equipments.Add(id, staticEquipment);
                        }
                        //----------------------------------------------------------------------
                    }
                    catch (Exception ex)
                    {
                        // After reporting, the loop goes round again; the callback has emptied the
                        // queue, so the next dequeue attempt ends this worker, and every other
                        // worker ends at its next attempt. Items already being built by other
                        // workers still finish and may still be added.
                        APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Error, "Error : " + ex);
                        // 例外発生をコールバック関数へ送出しフリーズ防止
                        callback(ex);
                    }
                }
                return;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// エラー時に呼び出されるためのコールバック
        /// </summary>
        /// <param name="exception">例外内容</param>
        private void ThreadCallback(Exception exception)
        {
            lock (_lockGetDeviceInfo)
            {
                // The first error is recorded even when the queue is already empty, so an error
                // on the last item is also reported by Load; later errors are only logged by the
                // worker.
                _deviceInfo.Clear();
                if (!_exceptionFlag)
                {
                    _exceptionFlag = true;
                    _exception = exception;
                    APLog.PrintEx(AssemblyID.AssemblyName, APLog.LogLevel.Error,
                                  exception + "の発生によりスレッドの終了");
                }
            }
        }

        /// <summary>
        /// 機器が問合せコマンドに対して持つ情報を返す
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="name">コマンド名</param>
        /// <param name="queryParameter">パラメータ情報</param>
        /// <returns>コマンド情報</returns>
        public CommandInfo QueryCommand(int id, string name, IQueryParameter queryParameter = null)
        {
            // GetEquipment throws ArgumentException for an ID that has no loaded equipment, and
            // each forwarding method below behaves the same way.
            return GetEquipment(id).QueryCommand(name, queryParameter);
        }

        /// <summary>
        /// 機器が問合せコマンドに対して持つ情報を返す
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="name">コマンド名</param>
        /// <param name="queryParameter">パラメータ情報</param>
        /// <returns>コマンド情報</returns>
        public bool IsQueryCommand(int id, string name, IQueryParameter queryParameter = null)
        {
            return GetEquipment(id).IsQueryCommand(name, queryParameter);
        }

        /// <summary>
        /// 機器が持つ映像ActiveXインスタンスを生成する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">ビューワの種別(MAIN・SUB・STREAMVIEW・STREAM2VIEW)</param>
        /// <param name="dewarpCheckResult">Dewarp Assymmetric Position Judgement Result</param>
        /// <returns>映像ActiveX</returns>
        public IVideoActiveX NewVideoActiveX(int equipmentId,
                                             int cameraId,
                                             string type,
                                             bool dewarpCheckResult)
        {
            return GetEquipment(equipmentId).NewVideoActiveX(cameraId, type, dewarpCheckResult);
        }

        /// <summary>
        /// 映像ActiveXを生成する（Dewarp の判定結果なし: 009, 016, 017 の呼び方）
        /// </summary>
        public IVideoActiveX NewVideoActiveX(int equipmentId, int cameraId, string type)
        {
            // Passes false as the Dewarp judgement result.
            return NewVideoActiveX(equipmentId, cameraId, type, false);
        }

        /// <summary>
        /// ActiveXのイベントリスナを削除する。
        /// (機器A が　リストの取得を行っているときに別セッションで在る機器B がActiveのイベントリスナを削除対象の場合の対応)
        /// </summary>
        /// <param name="activeX">映像ActiveX</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        public void DeleteActiveXEvent(IVideoActiveX activeX, int equipmentId, int cameraId)
        {
            GetEquipment(equipmentId).DeleteActiveXEvent(activeX, cameraId);
        }

        /// <summary>
        /// ActiveXのイベントリスナを追加する。
        /// </summary>
        /// <param name="activeX">映像ActiveX</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        public void AddActiveXEvent(IVideoActiveX activeX, int equipmentId, int cameraId)
        {
            GetEquipment(equipmentId).AddActiveXEvent(activeX, cameraId);
        }

        /// <summary>
        /// 機器の情報を取得する
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="name">情報名</param>
        /// <param name="additionalInfo">付加情報</param>
        /// <returns>機器情報</returns>
        public string GetInfo(int id, string name, object additionalInfo)
        {
            // The name and additional information are passed unchanged; what comes back is decided
            // by the equipment implementation.
            return GetEquipment(id).GetInfo(name, additionalInfo);
        }

        // The LiveMonitorIP viewer (016) asks without additional information.
        public string GetInfo(int id, string name)
        {
            // Passes null as the additional information.
            return GetInfo(id, name, null);
        }

        /// <summary>
        /// 機器情報を取得する
        /// </summary>
        /// <param name="catalogName">カタログ名</param>
        /// <param name="version">バージョン</param>
        /// <returns>機器情報の種別</returns>
        public EquipmentType GetEquipmentType(string catalogName, string version)
        {
            // Uses the same version rule as loading: the first entry of that catalog name in
            // document order whose version is not newer than the one requested, or
            // ArgumentException when none matches or a version is malformed.
            return FindEquipmentType(catalogName, version);
        }

        /// <summary>
        /// 機器情報種別を取得する
        /// </summary>
        /// <param name="catalogName">カタログ名</param>
        /// <returns>機器情報種別</returns>
        public EquipmentType GetEquipmentType(string catalogName)
        {
            // Stays null when no type matches, and null is returned to the caller.
            EquipmentType equipmentType = null;
            for (int i = 0; i < _equipmentTypes.Count; i++)
            {
                EquipmentType equipmentTypeValue = _equipmentTypes[i];
                // Checks the keys DispCatalogName1 through DispCatalogName100; a missing key is
                // skipped, so numbered names with gaps are still found.
                for (int j = 0; j < MaxDispCatalogName; j++)
                {
                    string key = string.Format(null, "DispCatalogName{0}", j + 1);
                    string dispCatalogName;
                    if (equipmentTypeValue.TryGetInfo(key, out dispCatalogName))
                    {
                        // This is a substring test: a requested "AB" matches a display name
                        // "XAB-1". The search term must not be null, because Contains rejects a
                        // null argument.
                        if (dispCatalogName.Contains(catalogName))
                        {
                            equipmentType = equipmentTypeValue;
                            // Leaves only the inner loop, so later types are still checked and the
                            // last matching type in document order is returned.
                            break;
                        }
                    }
                }
            }
            return equipmentType;
        }

        /// <summary>
        /// 機器種別のコレクションを取得する
        /// </summary>
        /// <param name="type">種別</param>
        /// <returns>機器種別のコレクション</returns>
        public Collection<EquipmentType> FindEquipmentTypeCollection(string type)
        {
            // A null type throws before the scan; types that have no Type info are skipped rather
            // than treated as an error.
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            Collection<EquipmentType> collection = new Collection<EquipmentType>();
            for (int i = 0; i < _equipmentTypes.Count; i++)
            {
                EquipmentType equipmentType = _equipmentTypes[i];
                string typeValue;
                if (equipmentType.TryGetInfo("Type", out typeValue))
                {
                    // Ordinal exact match; an empty collection is returned when no type matches.
                    if (type.Equals(typeValue))
                    {
                        collection.Add(equipmentType);
                    }
                }
            }

            return collection;
        }

        /// <summary>
        /// 機器種別のコレクションを取得する
        /// </summary>
        /// <param name="type">種別</param>
        /// <param name="independenceType">機器独立種別</param>
        /// <returns>機器種別のコレクション</returns>
        public Collection<EquipmentType> FindEquipmentTypeCollection(string type, string independenceType)
        {
            // Both filters must be non-null, and a type is kept only when it has both infos and
            // each one equals its filter exactly.
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (independenceType == null)
            {
                throw new ArgumentNullException("independenceType");
            }

            Collection<EquipmentType> collection = new Collection<EquipmentType>();
            for (int i = 0; i < _equipmentTypes.Count; i++)
            {
                EquipmentType equipmentType = _equipmentTypes[i];
                string typeValue;
                string independenceTypeValue;
                if (equipmentType.TryGetInfo("Type", out typeValue) && type.Equals(typeValue))
                {
                    if (equipmentType.TryGetInfo("IndependenceType", out independenceTypeValue) && independenceType.Equals(independenceTypeValue))
                    {
                        collection.Add(equipmentType);
                    }
                }
            }

            return collection;
        }

        /// <summary>
        /// 親機器IDを取得する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>親機器ID</returns>
        public static int GetParentEquipmentId(int cameraId)
        {
            // Reads the static key list without a lock, so it should not run while keys are being
            // added or cleared.
            Dictionary<int, EquipmentKey>.Enumerator enumerator = _equpimentList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                EquipmentKey equipmentKey = enumerator.Current.Value;
                // The first key whose cameras contain the ID wins; if several keys held the same
                // camera ID, whichever the dictionary enumerates first is returned.
                if (equipmentKey.FromId(cameraId) != null)
                {
                    return equipmentKey.Id;
                }
            }

            //カメラIDが機器管理に存在しない場合
            throw new ArgumentException("カメラID:" + cameraId + "は親の機器が存在しない");
        }

        /// <summary>
        /// カメラキーのコレクションを取得する
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <returns>カメラキーのコレクション</returns>
        public static Collection<CameraKey> GetChildCameraKeyCollection(int id)
        {
            // Unknown equipment IDs throw ArgumentException rather than returning null or an empty
            // collection.
            if (_equpimentList.ContainsKey(id))
            {
                return _equpimentList[id].CameraKeys;
            }

            //機器情報管理内に機器IDが存在しない場合
            throw new ArgumentException("機器ID:" + id + "は機器管理に登録されていない");
        }

        /// <summary>
        /// 映像IDから映像キーを取得する
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="channel">映像ID</param>
        /// <returns>映像キー</returns>
        public static CameraKey GetCameraKeyFromChannel(int id, int channel)
        {
            if (_equpimentList.ContainsKey(id))
            {
                EquipmentKey key = _equpimentList[id];
                // A known equipment without a camera collection gives null, which differs from an
                // unknown equipment ID, which throws.
                if (key.CameraKeys != null)
                {
                    // The match itself is done by FromChannel on the key, and its result is
                    // returned as is.
                    return key.FromChannel(channel);
                }
                return null;
            }

            //機器情報管理内に機器IDが存在しない場合
            throw new ArgumentException("機器ID:" + id + "は機器管理に登録されていない");
        }

        /// <summary>
        /// 映像キーからカメラ情報を取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>映像キー</returns>
        public static CameraKey GetCameraKeyFromId(int equipmentId, int cameraId)
        {
            if (_equpimentList.ContainsKey(equipmentId))
            {
                EquipmentKey key = _equpimentList[equipmentId];
                if (key.CameraKeys != null)
                {
                    // The match itself is done by FromId on the key, and its result is returned as
                    // is.
                    return key.FromId(cameraId);
                }
                return null;
            }

            //機器情報管理内に機器IDが存在しない場合
            throw new ArgumentException("機器ID:" + equipmentId + "は機器管理に登録されていない");
        }

        /// <summary>
        /// 列の見出しで表示される機器名よりカタログ定義に記述されている機器名を検索する
        /// </summary>
        /// <param name="dispCatalogName">列の見出しで表示される機器名</param>
        /// <param name="independent">当該機器が独立型かどうか(true:独立型,false:独立型でない)</param>
        /// <returns>カタログ定義に記述されている機器名</returns>
        public string FindCatalogName(string dispCatalogName, bool independent)
        {
            string catalogName = null;
            // The loop condition stops the scan once a name is found, so the first matching type
            // in document order wins; null is returned when nothing matches.
            for (int i = 0; (i < _equipmentTypes.Count) && (catalogName == null); i++)
            {
                EquipmentType equipmentType = _equipmentTypes[i];
                // Compared below with the exact strings "True" and "False", so any other spelling
                // or case excludes the type from both searches.
                string independenceTypeOriginal = equipmentType.GetInfo("IndependenceType");
                bool target = false;
                if (independent)
                {
                    if ("True".Equals(independenceTypeOriginal))
                    {
                        target = true;
                    }
                }
                else
                {
                    if ("False".Equals(independenceTypeOriginal))
                    {
                        target = true;
                    }
                }

                if (target)
                {
                    for (int j = 0; j < MaxDispCatalogName; j++)
                    {
                        string key = string.Format(null, "DispCatalogName{0}", j + 1);
                        string dispCatalogNameValue;
                        if (equipmentType.TryGetInfo(key, out dispCatalogNameValue))
                        {
                            // An exact, case-sensitive match, unlike the substring test in
                            // GetEquipmentType.
                            if (dispCatalogNameValue.Equals(dispCatalogName))
                            {
                                // The returned value is the catalog name of the type, not the
                                // display name that matched.
                                catalogName = equipmentType.CatalogName;
                                break;
                            }
                        }
                    }
                }
            }
            return catalogName;
        }

        /// <summary>
        /// ローカル時間(Local)からGMT時間へ変換する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="localTime">ローカル時間</param>
        /// <returns>GMT</returns>
        public static DateTime ToGmt(int equipmentId, DateTime localTime)
        {
            // Takes the Gmt of the AsDateTime built below, so it throws and converts exactly as
            // ToAsDateTime does.
            return (ToAsDateTime(equipmentId, localTime)).Gmt;
        }

        /// <summary>
        /// ローカル時間(Local)からAsDateTime型へ変換する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="localTime">ローカル時間</param>
        /// <returns>AsDateTime</returns>
        public static AsDateTime ToAsDateTime(int equipmentId, DateTime localTime)
        {
            // Unknown IDs throw ArgumentException; a known ID without time information gets an
            // offset of 0 and no daylight saving.
            if (_equpimentList.ContainsKey(equipmentId))
            {
                TimeInfo timeInfo = _equpimentList[equipmentId].TimeInfo;
                if (timeInfo != null)
                {
                    // Used only by the last branch below; the ASR500 and VI branches decide
                    // daylight saving from Windows time zones instead.
                    bool dayLightSaving = false;

                    // サマータイムの種別が設定されている場合
                    if (timeInfo.SummertimeType != 0)
                    {
                        // 1時間前にして判定する。
                        DateTime pastDateTime = localTime.AddHours(-1);
                        // Each index pairs a start time with an end time; a pair with either side
                        // null is skipped.
                        DateTime?[] summertimeOn = timeInfo.GetSummertimeOnDateTimes();
                        DateTime?[] summertimeOff = timeInfo.GetSummertimeOffDateTimes();
                        for (int i = 0; i < summertimeOn.Length; i++)
                        {
                            DateTime? on = summertimeOn[i];
                            DateTime? off = summertimeOff[i];
                            if (on != null && off != null)
                            {
                                // The test takes one hour off the local time and compares it with
                                // start through end minus one hour. With a start of 2:00 and an
                                // end of 3:00 the same year: 3:30 on the start day gives 2:30, so
                                // daylight saving; 2:30 gives 1:30, before the start, so not. On
                                // the end day 2:59 gives 1:59, within the limit of 2:00, so
                                // daylight saving; 3:30 gives 2:30, past it, so not.
                                DateTime afterDateTime = ((DateTime)off).AddHours(-1);
                                //機器時刻取得結果が サマータイム終了日 時刻以内 ふくむ　であるか判定する。
                                if ((on <= pastDateTime) && (pastDateTime <= afterDateTime))
                                {
                                    dayLightSaving = true;
                                    break;
                                }
                            }
                        }
                    }

                    // アイコンの機種判定用の値
                    string icon_type = "";
                    // Goes through the shared instance, so this static call creates and loads the
                    // manager on first use, and it throws ArgumentException if the ID has a key
                    // but no loaded equipment.
                    icon_type = EquipmentManager.Instance.GetInfo(equipmentId, EquipmentManager.ICON_TYPE, null);

                    // String equality on C# strings compares by value, so the icon type must equal
                    // the constant exactly.
                    if (icon_type == EquipmentManager.ASR500)
                    {
                        TimeZoneInfo ti_asr500 = TimeZoneInfo.Utc;

                        // The device's zone number is an index into the timeZoneInfos table; a
                        // number not in the table falls back to the local machine's zone.
                        ti_asr500 = getEquipmentTimeZoneInfo(timeInfo.TimeZone);
                        // Gives the base offset in minutes, ignoring daylight saving. For index 83
                        // ("Tokyo Standard Time", UTC+9:00) this is 540; for index 22
                        // ("Newfoundland Standard Time", UTC-3:30) Hours and Minutes are both
                        // negative, so -3*60 + -30 = -210.
                        int SelectedValueInt_asr500 = ti_asr500.BaseUtcOffset.Hours * 60 + ti_asr500.BaseUtcOffset.Minutes;

                        // Daylight saving comes from the Windows rules of that zone for the given
                        // local time, not from the device's summertime table.
                        bool ti_SavingTime_asr500 = ti_asr500.IsDaylightSavingTime(localTime);

                        return AsDateTime.FromLocalTime(localTime, SelectedValueInt_asr500, ti_SavingTime_asr500);
                    }
                    else if (icon_type == EquipmentManager.VI) // VI500の場合
                    {
                        // Here TimeZone is passed on unchanged and only the daylight-saving flag
                        // comes from Windows.
                        bool saveFlg_vi = false;

                        // VI500でゾーンエリアが設定されている状態の場合
                        if ((timeInfo.TimeZoneArea == null) || (timeInfo.TimeZoneArea == ""))
                        {
                            // VI500でゾーンエリアが設定されていない場合、falseを返す
                            saveFlg_vi = false;
                        }
                        else
                        {
                            // タイムゾーンリストから該当ゾーンエリアのTimeZoneInfoを取得
                            TimeZoneInfo tzi_vi = TimeZoneInfo.FindSystemTimeZoneById(timeInfo.TimeZoneArea);

                            // FindSystemTimeZoneById throws TimeZoneNotFoundException when the
                            // area ID is not a zone known on this machine.
                            saveFlg_vi = tzi_vi.IsDaylightSavingTime(localTime);
                        }

                        return AsDateTime.FromLocalTime(localTime, timeInfo.TimeZone, saveFlg_vi);

                    }
                    else
                    {
                        // Every icon type other than the two above uses the device's own
                        // summertime table result computed earlier.
                        return AsDateTime.FromLocalTime(localTime, timeInfo.TimeZone, dayLightSaving);
                    }

                }

                //機器の時刻情報が機器管理に無い場合
                return (new AsDateTime(localTime, 0, false));
            }

            //機器情報管理内に機器IDが存在しない場合
            throw new ArgumentException("機器ID:" + equipmentId + "は機器管理に登録されていない");
        }

        /// <summary>
        /// ゾーン情報を取得するメソッド
        /// </summary>
        /// <param name="timeZone">時刻情報取得結果のゾーン情報</param>
        /// <returns>ゾーン情報</returns>
        private static TimeZoneInfo getEquipmentTimeZoneInfo(int timeZone)
        {
            // The table is searched for a matching zone number, so the fallback to the local
            // machine's zone is used for numbers such as -1 or 101 that are not listed.
            TimeZoneInfo ti = TimeZoneInfo.Local;
            for (int i = 0; i < timeZoneInfos.Length; i++)
            {
                if (timeZoneInfos[i].RegistIdx == timeZone)
                {
                    // FindSystemTimeZoneById throws when the Windows ID is not installed on this
                    // machine, and that exception reaches the caller.
                    ti = TimeZoneInfo.FindSystemTimeZoneById(timeZoneInfos[i].TimeZoneID);
                    break;
                }
            }
            return ti;
        }

        /// <summary>
        /// 機器の時刻情報取得によるゾーン情報からシステムゾーン情報を取得する。
        /// </summary>
        /// <param name="timeZone">時刻情報取得結果のゾーン情報</param>
        /// <returns>UTCとの差(分)</returns>
        public static int GetEquipmentTimeZoneASR500(int timeZone)
        {
            TimeZoneInfo ti = TimeZoneInfo.Utc;

            ti = getEquipmentTimeZoneInfo(timeZone);
            // Same minute formula as the ASR500 path of ToAsDateTime: index 83 gives 540, and an
            // unlisted index gives the local machine's base offset.
            int SelectedValueInt = ti.BaseUtcOffset.Hours * 60 + ti.BaseUtcOffset.Minutes;

            return SelectedValueInt;
        }

        /// <summary>
        /// 機器IDが機器管理に存在するかを判定する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>判定結果</returns>
        public static bool IsValidEquipmentId(int equipmentId)
        {
            // Checks only the registered keys, so it returns true for an ID whose equipment has
            // not been loaded or whose load failed.
            return _equpimentList.ContainsKey(equipmentId);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 機器情報管理クラスのインスタンスを取得する
        /// </summary>
        public static EquipmentManager Instance
        {
            get
            {
                // First access runs the constructor and therefore a full Load, so the first caller
                // pays for reading the XML and building all equipment, and any Load exception
                // leaves Instance.
                if (_equipmentManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_equipmentManager == null)
                        {
                            // The field is assigned only after the constructor returns, so a
                            // failed Load leaves it null and the next access tries again.
                            _equipmentManager = new EquipmentManager();
                        }
                    }
                }
                return _equipmentManager;
            }
        }

        /// <summary>
        /// 機器情報XMLファイルパス・ファイル名を取得する
        /// </summary>
        public static String XmlPathName
        {
            get
            {
                return _fileName;
            }
            set
            {
                // Affects only later Load calls, so it must be set before the first Instance
                // access to change the file the shared instance reads.
                _fileName = value;
            }
        }

        /// <summary>
        /// 機器情報管理に機器情報を追加する
        /// </summary>
        /// <param name="key">機器情報</param>
        public static void AddEquipmentKey(EquipmentKey key)
        {
            // A null key throws ArgumentNullException and an ID already present throws
            // ArgumentException; neither changes the list.
            if (key != null)
            {
                if (!_equpimentList.ContainsKey(key.Id))
                {
                    // Only registers the key; the equipment is not built until the next Load.
                    _equpimentList.Add(key.Id, key);
                }
                else
                {
                    //既に指定された機器IDが機器管理に存在する場合
                    throw new ArgumentException("機器ID:" + key.Id + "は既に登録されている");
                }
            }
            else
            {
                throw new ArgumentNullException("key");
            }
        }

        /// <summary>
        /// 機器情報管理をクリアする
        /// </summary>
        public static void ClearEquipmentKeyList()
        {
            // Static lookups then throw for every ID, but equipment already loaded stays in
            // Equipments until Load runs again.
            _equpimentList.Clear();
        }

        /// <summary>
        /// 機器情報を取得する
        /// </summary>
        public Dictionary<int, IEquipment> Equipments
        {
            // Returns the dictionary itself, so changes made through it are seen by every
            // forwarding method.
            get { return _equipments; }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 機器インスタンスを取得する。
        /// </summary>
        /// <param name="id">機器ID</param>
        private IEquipment GetEquipment(int id)
        {
            if (_equipments.ContainsKey(id))
            {
                IEquipment equipment = _equipments[id];
                // A null entry is treated the same as a missing ID.
                if (equipment != null)
                {
                    return equipment;
                }
            }
            throw new ArgumentException("機器ID:" + id + "は、機器管理に登録されていない");
        }

        /// <summary>
        /// 指定されたカタログ定義の機器名、バージョンの情報を検索する
        /// </summary>
        /// <param name="catalogName">カタログ定義の機器名</param>
        /// <param name="version">バージョン</param>
        /// <returns>機器情報の種別</returns>
        private EquipmentType FindEquipmentType(string catalogName, string version)
        {
            EquipmentType equipmentType = null;
            // The requested version is checked first, so a malformed request throws even when no
            // entry has that catalog name.
            int[] versionNumber = GetVersionNumber(version);
            if (versionNumber == null)
            {
                throw new ArgumentException("バージョン:" + version + "が不正");
            }

            // Entries are tried in document order, and the first one that is not newer than the
            // request is used, so the closest older version is chosen only when entries of one
            // name are listed newest first.
            for (int i = 0; i < _equipmentTypes.Count; i++)
            {
                // カタログの機器名が一致しているか
                if (_equipmentTypes[i].CatalogName == catalogName)
                {
                    EquipmentType equipmentTypeValue = null;
                    int[] versionValue = GetVersionNumber(_equipmentTypes[i].Version);
                    // A malformed version in any entry with the same name throws, even when a
                    // later entry would have matched.
                    if (versionValue == null)
                    {
                        throw new ArgumentException("バージョン:" + _equipmentTypes[i].Version + "が不正");
                    }

                    // Both arrays always have three parts once parsed, so the index stays in
                    // range. The first differing part decides; if all parts are equal the entry
                    // matches exactly.
                    for (int j = 0; j < versionNumber.Length; j++)
                    {
                        //定義のバージョンが要求されたバージョンより古い場合は、
                        //この定義を対象とする
                        if (versionValue[j] < versionNumber[j])
                        {
                            equipmentTypeValue = _equipmentTypes[i];
                            break;
                        }
                        else if (versionValue[j] == versionNumber[j])
                        {
                            equipmentTypeValue = _equipmentTypes[i];
                        }
                        else
                        {
                            equipmentTypeValue = null;
                            break;
                        }
                    }

                    if (equipmentTypeValue != null)
                    {
                        equipmentType = equipmentTypeValue;
                        break;
                    }
                }
            }
            if (equipmentType == null)
            {
                // Thrown both when no entry has that name and when every entry with that name is
                // newer than requested.
                throw new ArgumentException("機器名:" + catalogName + " " +
                                             "バージョン:" + version + "の情報が機器情報" +
                                             "XMLに存在しない");
            }
            return equipmentType;
        }

        /// <summary>
        /// カタログのバージョン文字列を数値の配列に変換する
        /// </summary>
        /// <param name="version">バージョン</param>
        /// <returns>バージョンの配列</returns>
        private static int[] GetVersionNumber(string version)
        {
            // A null version throws NullReferenceException here.
            string[] versionParts = version.Split('.');
            int major;
            // Only "<integer>.<two characters>" is accepted: "1.5" and "1.2.3" give null, as does
            // a first part that is not an integer.
            if ((versionParts.Length == 2) && (int.TryParse(versionParts[0], out major)))
            {
                if (versionParts[1].Length == 2)
                {
                    string vmPStr = (versionParts[1]).ToUpper();
                    // The second part is upper-cased and each character becomes its UTF-16 code,
                    // so "1.0b" gives {1, 48, 66}, and any digit sorts below any letter, as '9' is
                    // 57 and 'A' is 65.
                    int vmP = (int)vmPStr[0];
                    int vmS = (int)vmPStr[1];
                    return new int[] { major, vmP, vmS};
                }
            }
            return null;
        }

        #endregion

        #region タイムゾーン定義

        /// <summary>
        /// 機器のゾーン番号とシステムのタイムゾーンの対応表
        /// </summary>
        public static timeZoneInfoItem[] timeZoneInfos = new timeZoneInfoItem[]
        {
            new timeZoneInfoItem(0, "Dateline Standard Time", "EQP_CTL_TZ_DATELINE"),
            new timeZoneInfoItem(1, "UTC-11", "EQP_CTL_TZ_UTC_11"),
            new timeZoneInfoItem(2, "Hawaiian Standard Time", "EQP_CTL_TZ_HAWAIIAN"),
            new timeZoneInfoItem(3, "Alaskan Standard Time", "EQP_CTL_TZ_ALASKAN"),
            new timeZoneInfoItem(4, "Pacific Standard Time (Mexico)", "EQP_CTL_TZ_PACIFIC_MEXICO"),
            new timeZoneInfoItem(5, "Pacific Standard Time", "EQP_CTL_TZ_PACIFIC"),
            new timeZoneInfoItem(6, "US Mountain Standard Time", "EQP_CTL_TZ_US_MOUNTAIN"),
            new timeZoneInfoItem(7, "Mountain Standard Time (Mexico)", "EQP_CTL_TZ_MOUNTAIN_MEXICO"),
            new timeZoneInfoItem(8, "Mountain Standard Time", "EQP_CTL_TZ_MOUNTAIN"),
            new timeZoneInfoItem(9, "Central America Standard Time", "EQP_CTL_TZ_CENTRAL_AMERICA"),
            new timeZoneInfoItem(10, "Central Standard Time", "EQP_CTL_TZ_CENTRAL"),
            new timeZoneInfoItem(11, "Central Standard Time (Mexico)", "EQP_CTL_TZ_CENTRAL_MEXICO"),
            new timeZoneInfoItem(12, "Canada Central Standard Time", "EQP_CTL_TZ_CANADA_CENTRAL"),
            new timeZoneInfoItem(13, "SA Pacific Standard Time", "EQP_CTL_TZ_SA_PACIFIC"),
            new timeZoneInfoItem(14, "Eastern Standard Time", "EQP_CTL_TZ_EASTERN"),
            new timeZoneInfoItem(15, "US Eastern Standard Time", "EQP_CTL_TZ_US_EASTERN"),
            new timeZoneInfoItem(16, "Venezuela Standard Time", "EQP_CTL_TZ_VENEZUELA"),
            new timeZoneInfoItem(17, "Paraguay Standard Time", "EQP_CTL_TZ_PARAGUAY"),
            new timeZoneInfoItem(18, "Atlantic Standard Time", "EQP_CTL_TZ_ATLANTIC"),
            new timeZoneInfoItem(19, "Central Brazilian Standard Time", "EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
            new timeZoneInfoItem(20, "SA Western Standard Time", "EQP_CTL_TZ_SA_WESTERN"),
            new timeZoneInfoItem(21, "Pacific SA Standard Time", "EQP_CTL_TZ_PACIFIC_SA"),
            new timeZoneInfoItem(22, "Newfoundland Standard Time", "EQP_CTL_TZ_NEWFOUNDLAND"),
            new timeZoneInfoItem(23, "E. South America Standard Time", "EQP_CTL_TZ_E_SOUTH_AMERICA"),
            new timeZoneInfoItem(24, "Argentina Standard Time", "EQP_CTL_TZ_ARGENTINA"),
            new timeZoneInfoItem(25, "SA Eastern Standard Time", "EQP_CTL_TZ_SA_EASTERN"),
            new timeZoneInfoItem(26, "Greenland Standard Time", "EQP_CTL_TZ_GREENLAND"),
            new timeZoneInfoItem(27, "Montevideo Standard Time", "EQP_CTL_TZ_MONTEVIDEO"),
            new timeZoneInfoItem(28, "Bahia Standard Time", "EQP_CTL_TZ_BAHIA"),
            new timeZoneInfoItem(29, "UTC-02", "EQP_CTL_TZ_UTC_02"),
            new timeZoneInfoItem(30, "Mid-Atlantic Standard Time", "EQP_CTL_TZ_MID_ATRANTIC"),
            new timeZoneInfoItem(31, "Azores Standard Time", "EQP_CTL_TZ_AZORES"),
            new timeZoneInfoItem(32, "Cape Verde Standard Time", "EQP_CTL_TZ_CAPE_VERDE"),
            new timeZoneInfoItem(33, "Morocco Standard Time", "EQP_CTL_TZ_MOROCCO"),
            new timeZoneInfoItem(34, "UTC", "EQP_CTL_TZ_UTC"),
            new timeZoneInfoItem(35, "GMT Standard Time", "EQP_CTL_TZ_GMT"),
            new timeZoneInfoItem(36, "Greenwich Standard Time", "EQP_CTL_TZ_GREENWICH"),
            new timeZoneInfoItem(37, "W. Europe Standard Time", "EQP_CTL_TZ_W_EUROPE"),
            new timeZoneInfoItem(38, "Central Europe Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPE"),
            new timeZoneInfoItem(39, "Romance Standard Time", "EQP_CTL_TZ_ROMANCE"),
            new timeZoneInfoItem(40, "Central European Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPEAN"),
            new timeZoneInfoItem(41, "W. Central Africa Standard Time", "EQP_CTL_TZ_W_CENTRAL_AFRICA"),
            new timeZoneInfoItem(42, "Namibia Standard Time", "EQP_CTL_TZ_NAMIBIA"),
            new timeZoneInfoItem(43, "Jordan Standard Time", "EQP_CTL_TZ_JORDAN"),
            new timeZoneInfoItem(44, "GTB Standard Time", "EQP_CTL_TZ_GTB"),
            new timeZoneInfoItem(45, "Middle East Standard Time", "EQP_CTL_TZ_MIDDLE_EAST"),
            new timeZoneInfoItem(46, "Egypt Standard Time", "EQP_CTL_TZ_EGYPT"),
            new timeZoneInfoItem(47, "Syria Standard Time", "EQP_CTL_TZ_SYRIA"),
            new timeZoneInfoItem(48, "E. Europe Standard Time", "EQP_CTL_TZ_E_EUROPE"),
            new timeZoneInfoItem(49, "South Africa Standard Time", "EQP_CTL_TZ_SOUTH_AFRICA"),
            new timeZoneInfoItem(50, "FLE Standard Time", "EQP_CTL_TZ_FLE"),
            new timeZoneInfoItem(51, "Turkey Standard Time", "EQP_CTL_TZ_TURKEY"),
            new timeZoneInfoItem(52, "Israel Standard Time", "EQP_CTL_TZ_ISRAEL"),
            new timeZoneInfoItem(53, "Arabic Standard Time", "EQP_CTL_TZ_ARABIC"),
            new timeZoneInfoItem(54, "Kaliningrad Standard Time", "EQP_CTL_TZ_KALININGRAD"),
            new timeZoneInfoItem(55, "Arab Standard Time", "EQP_CTL_TZ_ARAB"),
            new timeZoneInfoItem(56, "E. Africa Standard Time", "EQP_CTL_TZ_E_AFRICA"),
            new timeZoneInfoItem(57, "Iran Standard Time", "EQP_CTL_TZ_IRAN"),
            new timeZoneInfoItem(58, "Arabian Standard Time", "EQP_CTL_TZ_ARABIAN"),
            new timeZoneInfoItem(59, "Azerbaijan Standard Time", "EQP_CTL_TZ_AZERBAIJAN"),
            new timeZoneInfoItem(60, "Russian Standard Time", "EQP_CTL_TZ_RUSSIAN"),
            new timeZoneInfoItem(61, "Mauritius Standard Time", "EQP_CTL_TZ_MAURITIUS"),
            new timeZoneInfoItem(62, "Georgian Standard Time", "EQP_CTL_TZ_GEORGIAN"),
            new timeZoneInfoItem(63, "Caucasus Standard Time", "EQP_CTL_TZ_CAUCASUS"),
            new timeZoneInfoItem(64, "Afghanistan Standard Time", "EQP_CTL_TZ_AFGHANISTAN"),
            new timeZoneInfoItem(65, "Pakistan Standard Time", "EQP_CTL_TZ_PAKISTAN"),
            new timeZoneInfoItem(66, "West Asia Standard Time", "EQP_CTL_TZ_WEST_ASIA"),
            new timeZoneInfoItem(67, "India Standard Time", "EQP_CTL_TZ_INDIA"),
            new timeZoneInfoItem(68, "Sri Lanka Standard Time", "EQP_CTL_TZ_SRILANKA"),
            new timeZoneInfoItem(69, "Nepal Standard Time", "EQP_CTL_TZ_NEPAL"),
            new timeZoneInfoItem(70, "Central Asia Standard Time", "EQP_CTL_TZ_CENTRAL_ASIA"),
            new timeZoneInfoItem(71, "Bangladesh Standard Time", "EQP_CTL_TZ_BANGLADESH"),
            new timeZoneInfoItem(72, "Ekaterinburg Standard Time", "EQP_CTL_TZ_EKATERINBURG"),
            new timeZoneInfoItem(73, "Myanmar Standard Time", "EQP_CTL_TZ_MYANMAR"),
            new timeZoneInfoItem(74, "SE Asia Standard Time", "EQP_CTL_TZ_SE_ASIA"),
            new timeZoneInfoItem(75, "N. Central Asia Standard Time", "EQP_CTL_TZ_N_CENTRAL_ASIA"),
            new timeZoneInfoItem(76, "China Standard Time", "EQP_CTL_TZ_CHINA"),
            new timeZoneInfoItem(77, "North Asia Standard Time", "EQP_CTL_TZ_NORTH_ASIA"),
            new timeZoneInfoItem(78, "Singapore Standard Time", "EQP_CTL_TZ_SINGAPORE"),
            new timeZoneInfoItem(79, "W. Australia Standard Time", "EQP_CTL_TZ_W_AUSTRALIA"),
            new timeZoneInfoItem(80, "Taipei Standard Time", "EQP_CTL_TZ_TAIPEI"),
            new timeZoneInfoItem(81, "Ulaanbaatar Standard Time", "EQP_CTL_TZ_ULAANBAATAR"),
            new timeZoneInfoItem(82, "North Asia East Standard Time", "EQP_CTL_TZ_NORTH_ASIA_EAST"),
            new timeZoneInfoItem(83, "Tokyo Standard Time", "EQP_CTL_TZ_TOKYO"),
            new timeZoneInfoItem(84, "Korea Standard Time", "EQP_CTL_TZ_KOREA"),
            new timeZoneInfoItem(85, "Cen. Australia Standard Time", "EQP_CTL_TZ_CEN_AUSTRALIA"),
            new timeZoneInfoItem(86, "AUS Central Standard Time", "EQP_CTL_TZ_AUS_CENTRAL"),
            new timeZoneInfoItem(87, "E. Australia Standard Time", "EQP_CTL_TZ_E_AUSTRALIA"),
            new timeZoneInfoItem(88, "AUS Eastern Standard Time", "EQP_CTL_TZ_AUS_EASTERN"),
            new timeZoneInfoItem(89, "West Pacific Standard Time", "EQP_CTL_TZ_WEST_PACIFIC"),
            new timeZoneInfoItem(90, "Tasmania Standard Time", "EQP_CTL_TZ_TASMANIA"),
            new timeZoneInfoItem(91, "Yakutsk Standard Time", "EQP_CTL_TZ_YAKUTSK"),
            new timeZoneInfoItem(92, "Central Pacific Standard Time", "EQP_CTL_TZ_CENTRAL_PACIFIC"),
            new timeZoneInfoItem(93, "Vladivostok Standard Time", "EQP_CTL_TZ_VLADIVOSTOK"),
            new timeZoneInfoItem(94, "New Zealand Standard Time", "EQP_CTL_TZ_NEW_ZEALAND"),
            new timeZoneInfoItem(95, "UTC+12", "EQP_CTL_TZ_UTC_12"),
            new timeZoneInfoItem(96, "Fiji Standard Time", "EQP_CTL_TZ_FIJI"),
            new timeZoneInfoItem(97, "Magadan Standard Time", "EQP_CTL_TZ_MAGADAN"),
            new timeZoneInfoItem(98, "Kamchatka Standard Time", "EQP_CTL_TZ_KAMCHATKA"),
            new timeZoneInfoItem(99, "Tonga Standard Time", "EQP_CTL_TZ_TONGA"),
            new timeZoneInfoItem(100, "Samoa Standard Time", "EQP_CTL_TZ_SAMOA")
        };

        /// <summary>
        /// タイムゾーン対応表の1項目
        /// </summary>
        public struct timeZoneInfoItem
        {
            /// <summary>
            /// 機器のゾーン番号
            /// </summary>
            private int registIdx;

            /// <summary>
            /// システムのタイムゾーンID
            /// </summary>
            private string timeZoneID;

            /// <summary>
            /// タイムゾーン名のリソースID
            /// </summary>
            private string timeZoneNameResID;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="value1">機器のゾーン番号</param>
            /// <param name="value2">システムのタイムゾーンID</param>
            /// <param name="value3">タイムゾーン名のリソースID</param>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                // Only RegistIdx and TimeZoneID are used by this class; TimeZoneNameResID is
                // carried for callers.
                registIdx = value1;
                timeZoneID = value2;
                timeZoneNameResID = value3;
            }

            /// <summary>
            /// 機器のゾーン番号を取得する
            /// </summary>
            public int RegistIdx
            {
                get { return registIdx; }
            }

            /// <summary>
            /// システムのタイムゾーンIDを取得する
            /// </summary>
            public string TimeZoneID
            {
                get { return timeZoneID; }
            }

            /// <summary>
            /// タイムゾーン名のリソースIDを取得する
            /// </summary>
            public string TimeZoneNameResID
            {
                get { return timeZoneNameResID; }
            }
        }

        #endregion

        #region 中断補助

        /// <summary>
        /// コールバック関数定義
        /// スレッド内で例外が発生した場合の通知に使用する
        /// </summary>
        private delegate void NotifyTaskErr(Exception exception);

        #endregion
    }
}
