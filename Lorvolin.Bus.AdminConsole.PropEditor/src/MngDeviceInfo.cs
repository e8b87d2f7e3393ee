/*
 * Turns a recorder model and version choice into a display name, a version name, a model-version
 * index, the menu and tab word IDs to show, and a default settings file path. The constructor
 * builds every lookup table once, resolving word IDs through MainApp.WordCtrl, and the menu and
 * tab layout depends on MainApp.ActionCooperation at that moment. Callers read the model and
 * version lists, then call SetThisProperties, which chains GetModelString, GetVersionString and
 * GetModelVerIndex. For ND400, HD600 and HD700 it also fetches the menus, tabs and default file.
 * The result is kept in fields behind properties, so a call that fails partway can leave part of
 * an earlier selection in place.
 */
using System;
using System.Collections;
using System.IO;


namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>
    /// Holds both the lookup tables, which are filled in the constructor and only read afterwards,
    /// and the current selection, which SetThisProperties writes. Each instance builds its own copy
    /// of every table.
    /// </summary>
    public class MngDeviceInfo
    {
        //機種モデルコード
        public enum ModelCode
        {
            /// <summary>
            /// Values 0 to 9 are the model keys used by the tables below. Only ND400, ND300, ND200,
            /// HD600 and HD700 have version tables. NV300, NV250 and NX400 have only a display
            /// name, and NX300 and NX200 appear in no table, so GetModelString gives an empty
            /// string for them.
            /// </summary>
            ND400 = 0,  //ND400
            ND300 = 1,  //ND300,301
            ND200 = 2,  //ND200,201
            HD600 = 3,  //HD600
            HD700 = 4,	//HD700
            NV300 = 5,  //NV300
            NV250 = 6,  //NV250
            NX400 = 7,  //NX400
            NX300 = 8,  //NX300
            NX200 = 9,  //NX200
            /// <summary>
            /// All is handled only by GetSupportModelVer, where it adds up the entry counts of
            /// every model's index map. Used as a table key it matches nothing, so
            /// GetModelString(10) returns an empty string.
            /// </summary>
            All = 10,   //すべて
            // The model/version dialog (SelectModelVerForm) lists the models under these names:
            // HD616/HD716 the HD600/HD700 (as 027's BinaryConvert names them), NA the ND400 (the
            // one given its latest version), HCA/HC the two recorders handed to their own admin
            // tools (ND300, ND200), NP700_N3 the model its versions are read for (Nx4: NX400).
            NA = ND400,
            /// <summary>
            /// Each alias has the same value as the model it names, so a table lookup through
            /// either name gives the same entry. For such a shared value, ToString may return
            /// either name.
            /// </summary>
            HCA = ND300,
            HC = ND200,
            HD616 = HD600,
            HD716 = HD700,
            NP700_N3 = NX400,
        };

        //機種別バージョンコード
        public enum ModelVerCode
        {
            /// <summary>
            /// A member with no explicit value is one more than the member before it. Because
            /// Nd4V11x repeats Nd4V10x, counting continues from 0: Nd4V12x is 1, Nd4V30x is 9,
            /// Nd4VLatest is 29, Nd3 is 30, Nd2 is 31 and HD600v10x is 32.
            /// </summary>
            Nd4V10x = 0,
            /// <summary>
            /// Ver1.1x shares index 0 with Ver1.0x, so the two share their menu, tab and
            /// default-file entries. The tables add that index once, as Nd4V10x, because
            /// Hashtable.Add throws ArgumentException on a second key with the same value.
            /// </summary>
            Nd4V11x = Nd4V10x,
            Nd4V12x,
            Nd4V13x,
            Nd4V20x,
            Nd4V21x,
            Nd4V22x,
            Nd4V23x,
            Nd4V24x,
            Nd4V25x,
            Nd4V30x,
            Nd4V31x,
            Nd4V32x,
            Nd4V33x,
            Nd4V34x,
            Nd4V40x,
            Nd4V41x,
            Nd4V42x,
            Nd4V43x,
            Nd4V44x,
            Nd4V45x,
            Nd4V50x,
            Nd4V51x,
            Nd4V52x,
            Nd4V53x,
            Nd4V55x,
            Nd4V56x,
            Nd4V57x,
            Nd4V58x,
            Nd4V59x,
            Nd4VLatest,
            Nd3,
            Nd2,
            HD600v10x,
            /// <summary>
            /// HD600v20x and HD600v21x reuse 32. HD600v22x takes 33, and v23x to v29x reuse it.
            /// HD700v10x then follows at 34 and HD700v22x at 35, so each HD model's eleven versions
            /// fold into two indexes.
            /// </summary>
            HD600v20x = HD600v10x,
            HD600v21x = HD600v10x,
            HD600v22x,
            HD600v23x = HD600v22x,
            HD600v24x = HD600v22x,
            HD600v25x = HD600v22x,
            HD600v26x = HD600v22x,
            HD600v27x = HD600v22x,
            HD600v28x = HD600v22x,
            HD600v29x = HD600v22x,
            HD700v10x,
            HD700v20x = HD700v10x,
            HD700v21x = HD700v10x,
            HD700v22x,
            HD700v23x = HD700v22x,
            HD700v24x = HD700v22x,
            HD700v25x = HD700v22x,
            HD700v26x = HD700v22x,
            HD700v27x = HD700v22x,
            HD700v28x = HD700v22x,
            HD700v29x = HD700v22x,
            /// <summary>
            /// From here the members run on without aliases, from Nv3V102 at 36 to Nx2VLatest at
            /// 80. No table is keyed by them. For NV300, NV250 or NX400, SetThisProperties matches
            /// the caller's version number directly against these values, so 39 becomes Nv3V120.
            /// </summary>
            Nv3V102,
            Nv3V103,
            Nv3V110,
            Nv3V120,
            Nv3V121,
            Nv3V130,
            Nv3V140,
            Nv3V150,
            Nv3V160,
            Nv3V170,
            Nv3V180,
            Nv3V190,
            Nv3V200,
            Nv3V210,
            Nv3VLatest,
            Nv2V100,
            Nv2V110,
            Nv2V111,
            Nv2V120,
            Nv2V131,
            Nv2V140,
            Nv2V150,
            Nv2V160,
            Nv2V161,
            Nv2V170,
            Nv2V180,
            Nv2V190,
            Nv2V200,
            Nv2V210,
            Nv2VLatest,
            Nx4V100,
            Nx4V110,
            Nx4V200,
            Nx4V210,
            Nx4V220,
            Nx4VLatest,
            Nx3V100,
            Nx3V200,
            Nx3V220,
            Nx3VLatest,
            Nx2V100,
            Nx2V110,
            Nx2V200,
            Nx2V220,
            Nx2VLatest,
        };

        //機種別バージョンコード（単体）
        public enum VersionCode
        {
            /// <summary>
            /// These version codes do not depend on the model. They key both the per-model name
            /// lists and the per-model index maps, and each model uses a subset. ND400 has Ver10x
            /// to Ver59x without Ver26x to Ver29x, while HD600 and HD700 have Ver10x plus Ver20x to
            /// Ver29x.
            /// </summary>
            Ver10x = 0,
            Ver11x = 1,
            Ver12x = 2,
            Ver13x = 3,
            Ver20x = 4,
            Ver21x = 5,
            Ver22x = 6,
            Ver23x = 7,
            Ver24x = 8,
            Ver25x = 9,
            Ver26x = 10,
            Ver27x = 11,
            Ver28x = 12,
            Ver29x = 13,
            Ver30x = 14,
            Ver31x = 15,
            Ver32x = 16,
            Ver33x = 17,
            Ver34x = 18,
            Ver40x = 19,
            Ver41x = 20,
            Ver42x = 21,
            Ver43x = 22,
            Ver44x = 23,
            Ver45x = 24,
            Ver50x = 25,
            Ver51x = 26,
            Ver52x = 27,
            Ver53x = 28,
            Ver55x = 29,
            Ver56x = 30,
            Ver57x = 31,
            Ver58x = 32,
            Ver59x = 33,
            LatestND = 34,
            /// <summary>
            /// VerNone (35) is the only version that ND300 and ND200 list. Their index maps turn it
            /// into Nd3 or Nd2.
            /// </summary>
            VerNone = 35,
        };

        //■正規名称登録のメンバ
        //各コードの正規名称
        protected Hashtable m_tblSupportModel;      //サポート機種一覧
        /// <summary>
        /// This table stores NV300, NV250 and NX400 as resolved strings rather than SupportModel
        /// objects, which is why GetModelString reads the two model tables differently.
        /// </summary>
        protected Hashtable m_tblSupportNewModel;   //サポート新機種一覧
        /// <summary>
        /// Maps a model code to an inner Hashtable from VersionCode to version display string.
        /// GetVersionList hands out the inner tables themselves.
        /// </summary>
        protected Hashtable m_tblSupportVersion;    //機種別サポートバージョン一覧
        /// <summary>
        /// Maps a model code to an inner Hashtable from VersionCode to ModelVerCode index. Only the
        /// five older recorders have one, so every other model gets -1 from GetModelVerIndex.
        /// </summary>
        protected Hashtable m_tblModelVersion;      //機種別バージョン→機種バージョンインデックス変換リスト
        /// <summary>
        /// This table, the tab table and the default-file table are keyed by the ModelVerCode
        /// index, not by the version. Versions that share an index therefore share a single entry.
        /// </summary>
        protected Hashtable m_tblMenuWord;          //機種バージョンインデックス別メニュー名称リスト
        protected Hashtable m_tblTabWord;           //機種バージョンインデックス別メニュータブ名称リスト
        protected Hashtable m_tblDefFile;           //機種バージョンインデックス別デフォルト設定ファイル名リスト

        //■選択登録データメンバ
        //設定プロパティでの選択内容
        protected string m_modelString;         //正規化モデル名
        /// <summary>
        /// For ND400, HD600 and HD700 this comes from the version name list. For other models it is
        /// a ModelVerCode member name such as Nd3.
        /// </summary>
        protected string m_versionString;       //正規化バージョン名
        /// <summary>
        /// Holds -1 after a failed lookup. The non-ND400/HD branch of SetThisProperties does not
        /// write it.
        /// </summary>
        protected int m_idxModelVer;            //モデル・バージョンに対応したインデックス
        protected int[] m_menuWords;            //メニューID
        /// <summary>
        /// Row i of this jagged array lists the tab IDs for the menu at m_menuWords[i]. The
        /// constructor builds both arrays with the same length and order.
        /// </summary>
        protected int[][] m_tubWords;           //タブID
        /// <summary>
        /// Holds the full path of the first prefixed copy found, or an empty string when none
        /// exists. It is set only for ND400, HD600 and HD700 in PSSCT mode.
        /// </summary>
        protected string m_fileDefault;         //デフォルト設定ファイルパス
        protected int m_indexModel;             //選択モデルインデックス
        protected int m_indexVersion;           //選択バージョンインデックス

        //設定プロパティでの選択内容プロパティ
        public string ModelString
        {
            get { return m_modelString; }
            set { this.m_modelString = value; }
        }
        public string VersionString
        {
            get { return m_versionString; }
            set { this.m_versionString = value; }
        }
        public int IdxModelVer
        {
            get { return m_idxModelVer; }
            set { this.m_idxModelVer = value; }
        }
        public int IndexModel
        {
            get { return m_indexModel; }
            set { this.m_indexModel = value; }
        }
        public int IndexVersion
        {
            get { return m_indexVersion; }
            set { this.m_indexVersion = value; }
        }

        //設定プロパティ登録メンバへのアクセスプロパティ
        public int[] ListMenuIds
        {
            // Returns the array shared by every version with the same menu set, not a copy.
            // Changing its entries changes what later selections of any of those versions see.
            get { return m_menuWords; }
            set { this.m_menuWords = value; }
        }
        public int[][] ListMenuTabIds
        {
            // Like ListMenuIds, this is the jagged array shared across versions; its row count
            // equals the menu count.
            get { return m_tubWords; }
            set { this.m_tubWords = value; }
        }
        public string DefaultFile
        {
            get { return m_fileDefault; }
            set { this.m_fileDefault = value; }
        }

        //■正規名称登録の定義
        //Wordの番号とデータ文言(.word 12345678等)のマッピング
        //機種ID
        protected enum WordModel
        {
            //機種名(表示用)
            Dummy = 0,
            /// <summary>
            /// These values are word IDs passed to MainApp.WordCtrl.GetWord. The display IDs go
            /// into SupportModel or the new-model table, and the internal IDs are passed only to
            /// SupportModel.
            /// </summary>
            DispRecND400 = 3100001,         //3100001 録画装置 ND400
            DispCamNS202A = 3100002,        //3100002 ネットワークカメラ NS202
            DispCamNW484 = 3100003,         //3100003 ネットワークカメラ NW484
            DispCamNS950 = 3100004,         //3100004 ネットワークカメラ NS950
            DispCamNS960 = 3100005,         //3100005 ネットワークカメラ NS960
            DispRecND300 = 3100006,         //3100006 録画装置 ND300
            DispRecND200 = 3100007,         //3100007 録画装置 ND200
            DispRecHD600 = 3100008,         //3100008 録画装置 HD600
            DispRecHD700 = 3100009,         //3100009 録画装置 HD700
            DispRecNV300 = 3100010,         //3100010 NV300
            DispRecNV250 = 3100011,         //3100011 NV250
            DispRecNX400 = 3100012,         //3100012 NX400
            //機種名(内部使用)
            InternalRecND400 = 3100100,     //3100100 録画装置ND400
            InternalRecND300 = 3100101,     //3100101 録画装置ND300
            InternalRecND200 = 3100102,     //3100102 録画装置ND200
            InternalRecHD600 = 3100103,     //3100103 録画装置HD600
            InternalRecHD700 = 3100104,     //3100104 録画装置HD700
        };
        //バージョンID
        enum WordVersion
        {
            Dummy = 0,
            /// <summary>
            /// The word IDs are not in version order: Ver42X and Ver43X are swapped, and Ver26X to
            /// Ver29X come after Ver32X. They are only passed to GetWord, never compared.
            /// </summary>
            Ver10X = 3101001,       //Ver1.0x
            Ver1X = 3101009,        //Ver1.x 3101009
            Ver200 = 3101002,       //Ver2.00
            Ver201 = 3101003,       //Ver2.01
            Ver2X = 3101010,        //Ver2.x 3101010
            Ver102 = 3101004,       //Ver1.02
            Ver11X = 3101005,       //Ver1.1x
            Ver12X = 3101006,       //Ver1.2x
            Ver13X = 3101007,       //Ver1.3x
            Ver20X = 3101008,       //Ver2.0x 3101008
            Ver21X = 3101011,       //Ver2.1x 3101011
            Ver22X = 3101012,       //Ver2.2x 3101012
            Ver23X = 3101013,       //Ver2.3x 3101013
            Ver24X = 3101014,       //Ver2.4x 3101014
            Ver25X = 3101015,       //Ver2.5x 3101015
            Ver26X = 3101019,       //Ver2.6x 3101019
            Ver27X = 3101020,       //Ver2.7x 3101020
            Ver28X = 3101021,       //Ver2.8x 3101021
            Ver29X = 3101022,       //Ver2.9x 3101022
            Ver30X = 3101016,       //Ver3.0x
            Ver31X = 3101017,       //Ver3.1x
            Ver32X = 3101018,       //Ver3.2x
            Ver33X = 3101023,       //Ver3.3x 3101023
            Ver34X = 3101024,       //Ver3.4x 3101024
            Ver40X = 3101025,       //Ver4.0x 3101025
            Ver41X = 3101026,       //Ver4.1x 3101026
            Ver42X = 3101028,       //Ver4.2x 3101028
            Ver43X = 3101027,       //Ver4.3x 3101027
            Ver44X = 3101029,       //Ver4.4x 3101029
            Ver45X = 3101030,       //Ver4.5x 3101030
            Ver50X = 3101031,       //Ver5.0x 3101031
            Ver51X = 3101032,       //Ver5.1x 3101032
            Ver52X = 3101033,       //Ver5.2x 3101033
            Ver53X = 3101034,       //Ver5.3x 3101034
            Ver55X = 3101035,       //Ver5.5x 3101035
            Ver56X = 3101036,       //Ver5.6x 3101036
            Ver57X = 3101037,       //Ver5.7x 3101037
            Ver58X = 3101038,       //Ver5.8x 3101038
            Ver59X = 3101039,       //Ver5.9x 3101039
            VerNone = 110000002,    //設定なし
        };
        //メニュー名称ID
        enum WordMenu
        {
            //メニュー名称（ND-400Ver10x用）
            Dummy = 0,
            /// <summary>
            /// These are menu word IDs. The arrays built in the constructor hold them in display
            /// order, and each position also indexes a row of tab IDs.
            /// </summary>
            Basic = 3201001,            //基本
            Emergency = 3201002,        //非常時設定
            EventAct = 3201003,         //アクション設定
            Schedule = 3201004,         //動作スケジュール設定
            Camera = 3201005,           //カメラ登録
            Server = 3201006,           //サーバー設定
            Network = 3201007,          //通信設定
            User = 3201008,             //ユーザー設定
            Maintenance = 3201009,      //メンテナンス
            //メニュー名称（VB-S31iVer40x以降用）
            Comm = 3201010,             //通信設定
            //メニュー名称（ND-400Ver30x以降用）
            MultiScreen = 3201011,      //マルチ画面
            Alarm = 3201012,            //アラーム
            //メニュー名称（ND-400Ver40x以降、HD600/HD700用）
            Authentication = 3201013,   //認証設定
            //メニュー名称（共通用）
            Simple = 3201014,           //簡単設定
            //メニュー名称（NV300用）
            Display = 3201015,          //表示
            //メニュー名称（ND-200用）
            Communicate = 3201016,      //通信
        };
        //メニュータブID
        enum WordTab
        {
            //メニュータブ名称（ND-400Ver10x用）
            Dummy = 0,
            /// <summary>
            /// Tab word IDs. A few, such as CameraTitle, CameraControl and Dns, lie outside the
            /// 3202xxx range but are used the same way in the tab rows.
            /// </summary>
            Basic = 3202001,            //基本
            TimeDate = 3202002,         //時刻声日付
            /// <summary>
            /// This separate ID is used in row 0 of the HD600/HD700 tab layout in place of
            /// TimeDate.
            /// </summary>
            TimeDateHD600 = 3202046,    //時刻声日付
            Emergency = 3202003,        //非常時設定
            Terminal = 3202004,         //入出力端子アクション
            SiteAlarm = 3202005,        //サイトアラーム設定
            CommandAlarm = 3202006,     //コマンドアラーム
            TimeTable = 3202007,        //時間割
            SpecialDays = 3202008,      //特定日時刻セット
            NwCamera = 3202009,         //ネットワークカメラ登録
            Group = 3202010,            //グループ登録
            Sequence = 3202011,         //シーケンス登録
            Ntp = 3202012,              //NTP設定
            Ftp = 3202013,              //FTP設定
            Mail = 3202014,             //メール設定
            Proxy = 3202015,            //プロキシ設定
            Ddns = 3202016,             //DDNS設定
            Snmp = 3202017,             //SNMP設定
            LorvolinAlarmProtocol = 3202018,   //Lorvolin Alarm Protocol設定
            AdministratorUser = 3202019,    //管理者ユーザ登録
            Host = 3202020,             //ホスト登録
            UserLevel = 3202021,        //ユーザレベル登録
            ProductInformation = 3202022,	//製品情報
            //メニュータブ名称（VB-S31iVer40x以降用）
            Disk = 3202023,             //ディスク
            SDmemoryCard = 3202024,     //SDメモリカード
            //メニュータブ名称（Ver30x以降用）
            JpegMpeg4 = 3202025,        //JPEG/MPEG-4
            Camera = 3202026,           //カメラ
            Audio = 3202027,            //音声
            ImageAbf = 3202028,         //画像/ABF
            MultiScreen = 3202029,      //マルチ画面
            Alarm = 3202030,            //アラーム
            Notification = 3202031,     //通知
            User = 3202032,             //ユーザー
            Network = 3202033,          //通信
            FtpPeriodic = 3202034,      //FTP周期送出
            //メニュータブ名称（ND-200用）
            Setup = 2284005,            //設定
            Recording = 3202035,        //録画
            Common = 3202036,			//共通
            TerminalCommand = 3202037,	//入出力端子コマンド
            VideoLoss = 3202038,		//ビデオロス
            VMD = 3202039,				//VMD
            Monitor1 = 3202040,			//モニター1
            Monitor2 = 3202041,			//モニター2
            CameraTitle = 2251008,		//カメラタイトル
            Cascade = 3202042,			//カスケード
            CameraControl = 2284012,	//カメラコントロール
            PSDataSetup = 3202043,		//PSデータ設定
            RS485Setup = 3202044,		//RS485設定
            //メニュータブ名称（HD600用）
            Dns = 2271014,				//DNS
            Transmission = 3202045,		//送出設定
        };
        //デフォルト設定ファイルID
        enum WordDefFile
        {
            //録画装置設定ファイル
            Dummy = 0,
            /// <summary>
            /// Several members share one ID, so each version's default-file entry can name its own
            /// member and still resolve to the same word. For example, RecND400v44x, v45x and v50x
            /// all give 3203016.
            /// </summary>
            RecND400v10x = 3203001,     //DefaultND400.vss
            RecND400v11x = 3203001,     //DefaultND400.vss
            RecND400v12x = 3203002,     //DefaultND400v12.vss
            RecND400v20x = 3203006,     //DefaultND400v20.vss
            RecND400v30x = 3203009,     //DefaultND400v30.vss
            RecND400v31x = 3203010,     //DefaultND400v31.vss
            RecND400v32x = 3203013,     //DefaultND400v32.vss
            RecND400v33x = 3203014,     //DefaultND400v33.vss
            RecND400v41x = 3203015,     //DefaultND400v41.vss
            RecND400v42x = 3203015,     //DefaultND400v41.vss
            RecND400v43x = 3203016,     //DefaultND400v43.vss
            RecND400v44x = 3203016,     //DefaultND400v43.vss
            RecND400v45x = 3203016,     //DefaultND400v43.vss
            RecND400v50x = 3203016,     //DefaultND400v43.vss
            RecND400v51x = 3203019,     //DefaultND400v51.vss
            RecND400v52x = 3203019,     //DefaultND400v51.vss
            RecND400v53x = 3203019,     //DefaultND400v51.vss
            RecND400v55x = 3203019,     //DefaultND400v51.vss
            RecND400v56x = 3203019,     //DefaultND400v51.vss
            RecND400v57x = 3203019,     //DefaultND400v51.vss
            RecND400v58x = 3203019,     //DefaultND400v51.vss
            RecND400v59x = 3203019,     //DefaultND400v51.vss
            RecHD600v10x = 3203007,     //DefaultHD600.vss
            RecHD600v20x = 3203007,     //DefaultHD600.vss
            RecHD600v22x = 3203011,     //DefaultHD600v22.vss
            RecHD600v23x = 3203011,     //DefaultHD600v22.vss
            RecHD600v24x = 3203011,     //DefaultHD600v22.vss
            RecHD600v25x = 3203011,     //DefaultHD600v22.vss
            RecHD600v26x = 3203011,     //DefaultHD600v22.vss
            RecHD600v27x = 3203011,     //DefaultHD600v22.vss
            RecHD600v28x = 3203011,     //DefaultHD600v22.vss
            RecHD600v29x = 3203011,     //DefaultHD600v22.vss
            RecHD700v10x = 3203008,     //DefaultHD700.vss
            RecHD700v20x = 3203008,     //DefaultHD700.vss
            RecHD700v22x = 3203012,     //DefaultHD700v22.vss
            RecHD700v23x = 3203012,     //DefaultHD700v22.vss
            RecHD700v24x = 3203012,     //DefaultHD700v22.vss
            RecHD700v25x = 3203012,     //DefaultHD700v22.vss
            RecHD700v26x = 3203012,     //DefaultHD700v22.vss
            RecHD700v27x = 3203012,     //DefaultHD700v22.vss
            RecHD700v28x = 3203012,     //DefaultHD700v22.vss
            RecHD700v29x = 3203012,     //DefaultHD700v22.vss
        };

        //■メンバ定義
        //コード→正規名称変換
        public MngDeviceInfo()
        {
            //機種リスト
            m_tblSupportModel = new Hashtable();
            // Keys are cast to int because Hashtable compares boxed keys with Equals, which is
            // false between a boxed enum and a boxed int. A ModelCode key would never match the
            // int model numbers that callers pass.
            m_tblSupportModel.Add((int)ModelCode.ND400, new SupportModel((int)WordModel.DispRecND400, (int)WordModel.InternalRecND400));  //モデルND400
            m_tblSupportModel.Add((int)ModelCode.ND300, new SupportModel((int)WordModel.DispRecND300, (int)WordModel.InternalRecND300));  //モデルND300,301
            m_tblSupportModel.Add((int)ModelCode.ND200, new SupportModel((int)WordModel.DispRecND200, (int)WordModel.InternalRecND200));  //モデルND200
            m_tblSupportModel.Add((int)ModelCode.HD600, new SupportModel((int)WordModel.DispRecHD600, (int)WordModel.InternalRecHD600));  //モデルHD600
            m_tblSupportModel.Add((int)ModelCode.HD700, new SupportModel((int)WordModel.DispRecHD700, (int)WordModel.InternalRecHD700));  //モデルHD700
            //新機種リスト
            m_tblSupportNewModel = new Hashtable();
            // New models store the resolved string directly. MainApp.WordCtrl must be usable
            // before this constructor runs, because every word is resolved here once and never
            // read again.
            m_tblSupportNewModel.Add((int)ModelCode.NV300, MainApp.WordCtrl.GetWord((int)WordModel.DispRecNV300));  //モデルNV300
            m_tblSupportNewModel.Add((int)ModelCode.NV250, MainApp.WordCtrl.GetWord((int)WordModel.DispRecNV250));  //モデルNV250
            m_tblSupportNewModel.Add((int)ModelCode.NX400, MainApp.WordCtrl.GetWord((int)WordModel.DispRecNX400));  //モデルNX400

            //バージョンリスト（ND400）
            Hashtable nd = new Hashtable();
            // ND400 version names, keyed by VersionCode, which GetVersionString reads. The order
            // of the Add calls does not fix the order in which a Hashtable enumerates its entries.
            nd.Add((int)VersionCode.Ver10x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver10X));
            nd.Add((int)VersionCode.Ver11x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver11X));
            nd.Add((int)VersionCode.Ver12x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver12X));
            nd.Add((int)VersionCode.Ver13x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver13X));
            nd.Add((int)VersionCode.Ver20x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver20X));
            nd.Add((int)VersionCode.Ver21x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver21X));
            nd.Add((int)VersionCode.Ver22x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver22X));
            nd.Add((int)VersionCode.Ver23x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver23X));
            nd.Add((int)VersionCode.Ver24x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver24X));
            nd.Add((int)VersionCode.Ver25x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver25X));
            nd.Add((int)VersionCode.Ver30x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver30X));
            nd.Add((int)VersionCode.Ver31x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver31X));
            nd.Add((int)VersionCode.Ver32x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver32X));
            nd.Add((int)VersionCode.Ver33x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver33X));
            nd.Add((int)VersionCode.Ver34x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver34X));
            nd.Add((int)VersionCode.Ver40x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver40X));
            nd.Add((int)VersionCode.Ver41x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver41X));
            nd.Add((int)VersionCode.Ver42x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver42X));
            nd.Add((int)VersionCode.Ver43x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver43X));
            nd.Add((int)VersionCode.Ver44x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver44X));
            nd.Add((int)VersionCode.Ver45x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver45X));
            nd.Add((int)VersionCode.Ver50x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver50X));
            nd.Add((int)VersionCode.Ver51x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver51X));
            nd.Add((int)VersionCode.Ver52x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver52X));
            nd.Add((int)VersionCode.Ver53x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver53X));
            nd.Add((int)VersionCode.Ver55x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver55X));
            nd.Add((int)VersionCode.Ver56x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver56X));
            nd.Add((int)VersionCode.Ver57x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver57X));
            nd.Add((int)VersionCode.Ver58x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver58X));
            nd.Add((int)VersionCode.Ver59x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver59X));

            //バージョンリスト（ND300）
            Hashtable nd300 = new Hashtable();
            // ND300 and ND200 each get a single VerNone entry, so GetSupportVersionNum returns 1
            // for them.
            nd300.Add((int)VersionCode.VerNone, MainApp.WordCtrl.GetWord((int)WordVersion.VerNone));
            //バージョンリスト（ND200）
            Hashtable nd200 = new Hashtable();
            nd200.Add((int)VersionCode.VerNone, MainApp.WordCtrl.GetWord((int)WordVersion.VerNone));

            //バージョンリスト（HD600）
            Hashtable hd600 = new Hashtable();
            // HD Ver10x is labelled with the Ver1X word, unlike ND400's Ver10x, which uses Ver10X.
            hd600.Add((int)VersionCode.Ver10x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver1X));
            hd600.Add((int)VersionCode.Ver20x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver20X));
            hd600.Add((int)VersionCode.Ver21x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver21X));
            hd600.Add((int)VersionCode.Ver22x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver22X));
            hd600.Add((int)VersionCode.Ver23x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver23X));
            hd600.Add((int)VersionCode.Ver24x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver24X));
            hd600.Add((int)VersionCode.Ver25x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver25X));
            hd600.Add((int)VersionCode.Ver26x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver26X));
            hd600.Add((int)VersionCode.Ver27x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver27X));
            hd600.Add((int)VersionCode.Ver28x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver28X));
            hd600.Add((int)VersionCode.Ver29x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver29X));
            //バージョンリスト（HD700）
            Hashtable hd700 = new Hashtable();
            hd700.Add((int)VersionCode.Ver10x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver1X));
            hd700.Add((int)VersionCode.Ver20x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver20X));
            hd700.Add((int)VersionCode.Ver21x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver21X));
            hd700.Add((int)VersionCode.Ver22x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver22X));
            hd700.Add((int)VersionCode.Ver23x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver23X));
            hd700.Add((int)VersionCode.Ver24x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver24X));
            hd700.Add((int)VersionCode.Ver25x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver25X));
            hd700.Add((int)VersionCode.Ver26x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver26X));
            hd700.Add((int)VersionCode.Ver27x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver27X));
            hd700.Add((int)VersionCode.Ver28x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver28X));
            hd700.Add((int)VersionCode.Ver29x, MainApp.WordCtrl.GetWord((int)WordVersion.Ver29X));

            // Adds the five per-model name lists. Models left out here, such as NV300, make
            // GetVersionList return null and GetSupportVersionNum return -1.
            m_tblSupportVersion = new Hashtable();
            m_tblSupportVersion.Add((int)ModelCode.ND400, nd);      //モデルND400
            m_tblSupportVersion.Add((int)ModelCode.ND300, nd300);   //モデルND300
            m_tblSupportVersion.Add((int)ModelCode.ND200, nd200);   //モデルND200
            m_tblSupportVersion.Add((int)ModelCode.HD600, hd600);   //モデルHD600
            m_tblSupportVersion.Add((int)ModelCode.HD700, hd700);   //モデルHD700

            //機種バージョンID的なものが無いので、適当に
            //キー：選択バージョン（VersionCode）
            //値：機種バージョンインデックス（ModelVerCode）
            Hashtable vndn400 = new Hashtable();
            // Each ND400 version keeps its own index except Ver10x and Ver11x, which both give 0.
            // For example, Ver30x (14) maps to Nd4V30x (9).
            vndn400.Add((int)VersionCode.Ver10x, (int)ModelVerCode.Nd4V10x);
            vndn400.Add((int)VersionCode.Ver11x, (int)ModelVerCode.Nd4V11x);
            vndn400.Add((int)VersionCode.Ver12x, (int)ModelVerCode.Nd4V12x);
            vndn400.Add((int)VersionCode.Ver13x, (int)ModelVerCode.Nd4V13x);
            vndn400.Add((int)VersionCode.Ver20x, (int)ModelVerCode.Nd4V20x);
            vndn400.Add((int)VersionCode.Ver21x, (int)ModelVerCode.Nd4V21x);
            vndn400.Add((int)VersionCode.Ver22x, (int)ModelVerCode.Nd4V22x);
            vndn400.Add((int)VersionCode.Ver23x, (int)ModelVerCode.Nd4V23x);
            vndn400.Add((int)VersionCode.Ver24x, (int)ModelVerCode.Nd4V24x);
            vndn400.Add((int)VersionCode.Ver25x, (int)ModelVerCode.Nd4V25x);
            vndn400.Add((int)VersionCode.Ver30x, (int)ModelVerCode.Nd4V30x);
            vndn400.Add((int)VersionCode.Ver31x, (int)ModelVerCode.Nd4V31x);
            vndn400.Add((int)VersionCode.Ver32x, (int)ModelVerCode.Nd4V32x);
            vndn400.Add((int)VersionCode.Ver33x, (int)ModelVerCode.Nd4V33x);
            vndn400.Add((int)VersionCode.Ver34x, (int)ModelVerCode.Nd4V34x);
            vndn400.Add((int)VersionCode.Ver40x, (int)ModelVerCode.Nd4V40x);
            vndn400.Add((int)VersionCode.Ver41x, (int)ModelVerCode.Nd4V41x);
            vndn400.Add((int)VersionCode.Ver42x, (int)ModelVerCode.Nd4V42x);
            vndn400.Add((int)VersionCode.Ver43x, (int)ModelVerCode.Nd4V43x);
            vndn400.Add((int)VersionCode.Ver44x, (int)ModelVerCode.Nd4V44x);
            vndn400.Add((int)VersionCode.Ver45x, (int)ModelVerCode.Nd4V45x);
            vndn400.Add((int)VersionCode.Ver50x, (int)ModelVerCode.Nd4V50x);
            vndn400.Add((int)VersionCode.Ver51x, (int)ModelVerCode.Nd4V51x);
            vndn400.Add((int)VersionCode.Ver52x, (int)ModelVerCode.Nd4V52x);
            vndn400.Add((int)VersionCode.Ver53x, (int)ModelVerCode.Nd4V53x);
            vndn400.Add((int)VersionCode.Ver55x, (int)ModelVerCode.Nd4V55x);
            vndn400.Add((int)VersionCode.Ver56x, (int)ModelVerCode.Nd4V56x);
            vndn400.Add((int)VersionCode.Ver57x, (int)ModelVerCode.Nd4V57x);
            vndn400.Add((int)VersionCode.Ver58x, (int)ModelVerCode.Nd4V58x);
            vndn400.Add((int)VersionCode.Ver59x, (int)ModelVerCode.Nd4V59x);
            // The ND300 and ND200 maps translate the model-less VerNone into their own
            // ModelVerCode value.
            Hashtable vndn300 = new Hashtable();
            // ND300 maps to Nd3 (30) and ND200 maps to Nd2 (31). SetThisProperties names their
            // version through this table.
            vndn300.Add((int)VersionCode.VerNone, (int)ModelVerCode.Nd3);
            Hashtable vndn200 = new Hashtable();
            vndn200.Add((int)VersionCode.VerNone, (int)ModelVerCode.Nd2);
            Hashtable vnhd600 = new Hashtable();
            // Through the enum aliases, Ver10x, Ver20x and Ver21x all map to 32, and Ver22x to
            // Ver29x all map to 33.
            vnhd600.Add((int)VersionCode.Ver10x, (int)ModelVerCode.HD600v10x);
            vnhd600.Add((int)VersionCode.Ver20x, (int)ModelVerCode.HD600v20x);
            vnhd600.Add((int)VersionCode.Ver21x, (int)ModelVerCode.HD600v21x);
            vnhd600.Add((int)VersionCode.Ver22x, (int)ModelVerCode.HD600v22x);
            vnhd600.Add((int)VersionCode.Ver23x, (int)ModelVerCode.HD600v23x);
            vnhd600.Add((int)VersionCode.Ver24x, (int)ModelVerCode.HD600v24x);
            vnhd600.Add((int)VersionCode.Ver25x, (int)ModelVerCode.HD600v25x);
            vnhd600.Add((int)VersionCode.Ver26x, (int)ModelVerCode.HD600v26x);
            vnhd600.Add((int)VersionCode.Ver27x, (int)ModelVerCode.HD600v27x);
            vnhd600.Add((int)VersionCode.Ver28x, (int)ModelVerCode.HD600v28x);
            vnhd600.Add((int)VersionCode.Ver29x, (int)ModelVerCode.HD600v29x);
            Hashtable vnhd700 = new Hashtable();
            vnhd700.Add((int)VersionCode.Ver10x, (int)ModelVerCode.HD700v10x);
            vnhd700.Add((int)VersionCode.Ver20x, (int)ModelVerCode.HD700v20x);
            vnhd700.Add((int)VersionCode.Ver21x, (int)ModelVerCode.HD700v21x);
            vnhd700.Add((int)VersionCode.Ver22x, (int)ModelVerCode.HD700v22x);
            vnhd700.Add((int)VersionCode.Ver23x, (int)ModelVerCode.HD700v23x);
            vnhd700.Add((int)VersionCode.Ver24x, (int)ModelVerCode.HD700v24x);
            vnhd700.Add((int)VersionCode.Ver25x, (int)ModelVerCode.HD700v25x);
            vnhd700.Add((int)VersionCode.Ver26x, (int)ModelVerCode.HD700v26x);
            vnhd700.Add((int)VersionCode.Ver27x, (int)ModelVerCode.HD700v27x);
            vnhd700.Add((int)VersionCode.Ver28x, (int)ModelVerCode.HD700v28x);
            vnhd700.Add((int)VersionCode.Ver29x, (int)ModelVerCode.HD700v29x);

            // GetModelVerIndex and GetSupportModelVer both read this table. Its five inner maps
            // hold 30, 1, 1, 11 and 11 entries, so GetSupportModelVer(All) returns 54.
            m_tblModelVersion = new Hashtable();
            m_tblModelVersion.Add((int)ModelCode.ND400, vndn400);    //モデルND400
            m_tblModelVersion.Add((int)ModelCode.ND300, vndn300);    //モデルND300
            m_tblModelVersion.Add((int)ModelCode.ND200, vndn200);    //モデルND200
            m_tblModelVersion.Add((int)ModelCode.HD600, vnhd600);    //モデルHD600
            m_tblModelVersion.Add((int)ModelCode.HD700, vnhd700);    //モデルHD700

            // ---------------------------------------------------
            // ASMのときは「カメラ登録」メニューを表示しない
            // ---------------------------------------------------
            int[] wMenuV40x;

            // ActionCooperation is read only here, so changing it later has no effect on an
            // instance already built. In ASM mode the menu array has eight entries, without
            // Camera.
            if (MainApp.ActionCooperation == ActionMode.ASM)
            {
                wMenuV40x = new int[] { (int)WordMenu.Basic,
                                        (int)WordMenu.Emergency,
                                        (int)WordMenu.EventAct,
                                        (int)WordMenu.Schedule,
                                        (int)WordMenu.Server,
                                        (int)WordMenu.Network,
                                        (int)WordMenu.User,
                                        (int)WordMenu.Maintenance };
            }
            else
            {
                // The non-ASM menu array has nine entries, with Camera in fifth place, index 4.
                wMenuV40x = new int[] { (int)WordMenu.Basic,
                                        (int)WordMenu.Emergency,
                                        (int)WordMenu.EventAct,
                                        (int)WordMenu.Schedule,
                                        (int)WordMenu.Camera,
                                        (int)WordMenu.Server,
                                        (int)WordMenu.Network,
                                        (int)WordMenu.User,
                                        (int)WordMenu.Maintenance };
            }

            //HD600/HD700用
            int[] wMenuV96x = new int[] { (int)WordMenu.Basic,
                                          (int)WordMenu.EventAct,
                                          (int)WordMenu.Schedule,
                                          (int)WordMenu.Display,
                                          (int)WordMenu.Communicate,
                                          (int)WordMenu.Server,
                                          (int)WordMenu.Network,
                                          (int)WordMenu.User,
                                          (int)WordMenu.Maintenance };

            // Each tab array has one row per entry of the matching menu array, in the same order.
            // SetThisProperties hands both out as a pair, so a new menu entry needs a tab row at
            // the same index.
            int[][] wTabV40x;
            int[][] wTabV96x;

            if (MainApp.ActionCooperation == ActionMode.ASM)
            {
                // 「カメラ登録」タブがないので、配列長は 8
                wTabV40x = new int[8][];

                // In ASM mode the camera row is dropped, so rows 4 to 7 hold the server, network,
                // user and maintenance tabs, one place earlier than in the nine-row layout.
                wTabV40x[0] = new int[] { (int)WordTab.Basic, (int)WordTab.TimeDate, };
                wTabV40x[1] = new int[] { (int)WordTab.Emergency, };
                wTabV40x[2] = new int[]
                { 
                    (int)WordTab.Basic,                //基本
                    (int)WordTab.Terminal,             //入出力端子アクション
                    (int)WordTab.SiteAlarm,            //サイトアラーム設定
                    (int)WordTab.CommandAlarm,         //コマンドアラーム
                };
                wTabV40x[3] = new int[] { (int)WordTab.TimeTable, (int)WordTab.SpecialDays, };
                wTabV40x[4] = new int[]{(int)WordTab.Ntp,
                                        (int)WordTab.Ftp,
                                        (int)WordTab.Mail,
                                        (int)WordTab.Proxy };
                wTabV40x[5] = new int[]{(int)WordTab.Basic,
                                        (int)WordTab.Ddns, 
                                        (int)WordTab.Snmp, 
                                        (int)WordTab.LorvolinAlarmProtocol};
                wTabV40x[6] = new int[] { (int)WordTab.Basic,					//3202001
                                          (int)WordTab.AdministratorUser, 
                                          (int)WordTab.Host, 
                                          (int)WordTab.UserLevel };
                wTabV40x[7] = new int[] { (int)WordTab.Disk };
            }
            else
            {
                // Row 4 holds the camera registration tabs that go with the Camera menu entry at
                // index 4.
                wTabV40x = new int[9][];
                wTabV40x[0] = new int[] { (int)WordTab.Basic, (int)WordTab.TimeDate, };
                wTabV40x[1] = new int[] { (int)WordTab.Emergency, };
                wTabV40x[2] = new int[]
                { 
                    (int)WordTab.Basic,                 //基本
                    (int)WordTab.Terminal,              //入出力端子アクション
                    (int)WordTab.SiteAlarm,             //サイトアラーム設定
                    (int)WordTab.CommandAlarm,          //コマンドアラーム
                };
                wTabV40x[3] = new int[] { (int)WordTab.TimeTable, (int)WordTab.SpecialDays, };
                wTabV40x[4] = new int[] { (int)WordTab.NwCamera,
                                          (int)WordTab.Group,
                                          (int)WordTab.Sequence };
                wTabV40x[5] = new int[]{(int)WordTab.Ntp,
                                        (int)WordTab.Ftp,
                                        (int)WordTab.Mail,
                                        (int)WordTab.Proxy };
                wTabV40x[6] = new int[]{(int)WordTab.Basic,
                                        (int)WordTab.Ddns, 
                                        (int)WordTab.Snmp, 
                                        (int)WordTab.LorvolinAlarmProtocol};
                wTabV40x[7] = new int[] { (int)WordTab.Basic,						//3202001
                                          (int)WordTab.AdministratorUser, 
                                          (int)WordTab.Host, 
                                          (int)WordTab.UserLevel };
                wTabV40x[8] = new int[] { (int)WordTab.Disk };
            }

            //HD600/HD700用
            wTabV96x = new int[9][];

            // The HD rows follow wMenuV96x: basic, event action, schedule, display, communicate,
            // server, network, user, maintenance. This layout does not change with ASM mode.
            wTabV96x[0] = new int[] { (int)WordTab.Basic,					//3202001
                                      (int)WordTab.TimeDateHD600,			//3202046
                                      (int)WordTab.Recording,				//3202035
                                      (int)WordTab.Audio, 
                                      (int)WordTab.Emergency };
            wTabV96x[1] = new int[] { (int)WordTab.Common,					//3202036
                                      (int)WordTab.TerminalCommand,			//3202037
                                      (int)WordTab.SiteAlarm, 
                                      (int)WordTab.VideoLoss,				//3202038
                                      (int)WordTab.VMD };
            wTabV96x[2] = new int[] { (int)WordTab.TimeTable, (int)WordTab.SpecialDays, };
            wTabV96x[3] = new int[] { (int)WordTab.Common,					//3202036
                                      (int)WordTab.Monitor1, 
                                      (int)WordTab.Monitor2, 
                                      (int)WordTab.CameraTitle,				//2251008
                                      (int)WordTab.Network, 
                                      (int)WordTab.Cascade };				//3202042
            wTabV96x[4] = new int[] { (int)WordTab.CameraControl,			//2284012
                                      (int)WordTab.PSDataSetup,				//3202043
                                      (int)WordTab.RS485Setup };
            wTabV96x[5] = new int[]{(int)WordTab.Ntp,						//3202012
                                    (int)WordTab.Ftp,
                                    (int)WordTab.Mail };
            wTabV96x[6] = new int[]{(int)WordTab.Basic,
                                    (int)WordTab.Dns,						//2271014
                                    (int)WordTab.Ddns, 
                                    (int)WordTab.Snmp, 
                                    (int)WordTab.LorvolinAlarmProtocol,
                                    (int)WordTab.Transmission };			//3202045
            //ユーザ登録
            wTabV96x[7] = new int[] { (int)WordTab.Basic,					//3202001
                                      (int)WordTab.AdministratorUser, 
                                      (int)WordTab.Host, 
                                      (int)WordTab.UserLevel };
            wTabV96x[8] = new int[] { (int)WordTab.Disk };

            //メニュー＆タブ登録へ
            m_tblMenuWord = new Hashtable();
            // The keys are the distinct ModelVerCode values, so Nd4V10x also covers Nd4V11x, and
            // the two HD keys per model cover v10x to v29x. Adding an alias key would throw a
            // duplicate-key ArgumentException. Every ND400 entry refers to the same wMenuV40x
            // array.
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V10x, wMenuV40x);    //機種1-0.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V12x, wMenuV40x);    //機種1-2.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V13x, wMenuV40x);    //機種1-3.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V20x, wMenuV40x);    //機種2-0.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V21x, wMenuV40x);    //機種2-1.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V22x, wMenuV40x);    //機種2-2.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V23x, wMenuV40x);    //機種2-3.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V24x, wMenuV40x);    //機種2-4.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V25x, wMenuV40x);    //機種2-5.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V30x, wMenuV40x);    //機種3-0.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V31x, wMenuV40x);    //機種3-1.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V32x, wMenuV40x);    //機種3-2.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V33x, wMenuV40x);    //機種3-3.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V34x, wMenuV40x);    //機種3-4.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V40x, wMenuV40x);    //機種4-0.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V41x, wMenuV40x);    //機種4-1.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V42x, wMenuV40x);    //機種4-2.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V43x, wMenuV40x);    //機種4-3.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V44x, wMenuV40x);    //機種4-4.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V45x, wMenuV40x);    //機種4-5.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V50x, wMenuV40x);    //機種5-0.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V51x, wMenuV40x);    //機種5-1.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V52x, wMenuV40x);    //機種5-2.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V53x, wMenuV40x);    //機種5-3.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V55x, wMenuV40x);    //機種5-5.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V56x, wMenuV40x);    //機種5-6.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V57x, wMenuV40x);    //機種5-7.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V58x, wMenuV40x);    //機種5-8.x     
            m_tblMenuWord.Add((int)ModelVerCode.Nd4V59x, wMenuV40x);    //機種5-9.x     
            // ND300 and ND200 get null entries. SetThisProperties sends those models down its
            // other branch, which never reads these tables.
            m_tblMenuWord.Add((int)ModelVerCode.Nd3, null);             //機種ND300     
            m_tblMenuWord.Add((int)ModelVerCode.Nd2, null);             //機種ND200     
            m_tblMenuWord.Add((int)ModelVerCode.HD600v10x, wMenuV96x);  //機種HD600v1-0x
            m_tblMenuWord.Add((int)ModelVerCode.HD600v22x, wMenuV96x);  //機種HD600v2-2x
            m_tblMenuWord.Add((int)ModelVerCode.HD700v10x, wMenuV96x);  //機種HD700v1-0x
            m_tblMenuWord.Add((int)ModelVerCode.HD700v22x, wMenuV96x);  //機種HD700v2-2x

            m_tblTabWord = new Hashtable();
            // Keep this table on the same keys as the menu table, because SetThisProperties
            // returns false when either one lacks the index.
            m_tblTabWord.Add((int)ModelVerCode.Nd4V10x, wTabV40x);//機種1-0.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V12x, wTabV40x);//機種1-2.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V13x, wTabV40x);//機種1-3.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V20x, wTabV40x);//機種2-0.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V21x, wTabV40x);//機種2-1.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V22x, wTabV40x);//機種2-2.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V23x, wTabV40x);//機種2-3.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V24x, wTabV40x);//機種2-4.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V25x, wTabV40x);//機種2-5.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V30x, wTabV40x);//機種3-0.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V31x, wTabV40x);//機種3-1.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V32x, wTabV40x);//機種3-2.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V33x, wTabV40x);//機種3-3.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V34x, wTabV40x);//機種3-4.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V40x, wTabV40x);//機種4-0.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V41x, wTabV40x);//機種4-1.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V42x, wTabV40x);//機種4-2.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V43x, wTabV40x);//機種4-3.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V44x, wTabV40x);//機種4-4.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V45x, wTabV40x);//機種4-5.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V50x, wTabV40x);//機種5-0.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V51x, wTabV40x);//機種5-1.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V52x, wTabV40x);//機種5-2.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V53x, wTabV40x);//機種5-3.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V55x, wTabV40x);//機種5-5.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V56x, wTabV40x);//機種5-6.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V57x, wTabV40x);//機種5-7.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V58x, wTabV40x);//機種5-8.x
            m_tblTabWord.Add((int)ModelVerCode.Nd4V59x, wTabV40x);//機種5-9.x
            m_tblTabWord.Add((int)ModelVerCode.Nd3, null);  //機種ND300
            m_tblTabWord.Add((int)ModelVerCode.Nd2, null);  //機種ND200
            m_tblTabWord.Add((int)ModelVerCode.HD600v10x, wTabV96x);  //機種HD600v1-0x
            m_tblTabWord.Add((int)ModelVerCode.HD600v22x, wTabV96x);  //機種HD600v2-2x
            m_tblTabWord.Add((int)ModelVerCode.HD700v10x, wTabV96x);  //機種HD700v1-0x
            m_tblTabWord.Add((int)ModelVerCode.HD700v22x, wTabV96x);  //機種HD700v2-2x

            //機種ID
            //機種バージョン（機種ごとのIDでもよいのだが・・）
            m_tblDefFile = new Hashtable();
            // Each word ID resolves to a base file name, which ExistDefFile later prefixes and
            // looks for under the data path. Several versions share one base name; for example,
            // Nd4V13x uses the v12x word.
            m_tblDefFile.Add((int)ModelVerCode.Nd4V10x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v10x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V12x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v12x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V13x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v12x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V20x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v20x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V21x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v20x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V22x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v20x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V23x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v20x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V24x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v20x));

            //RecND400v30xはND400v30xであることだけが確認されているが
            //上位バージョンについてもデフォルト設定ファイルは不変。
            m_tblDefFile.Add((int)ModelVerCode.Nd4V25x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v20x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V30x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v30x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V31x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v31x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V32x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v32x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V33x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v33x));
            // Nd4V34x and Nd4V40x reuse the v33x word rather than having their own.
            m_tblDefFile.Add((int)ModelVerCode.Nd4V34x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v33x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V40x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v33x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V41x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v41x));

            //	↑	RecND400v41xはND400v41xであることだけが確認されているが
            //		上位バージョンについてもデフォルト設定ファイルは不変。
            m_tblDefFile.Add((int)ModelVerCode.Nd4V42x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v42x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V43x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v43x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V44x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v44x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V45x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v45x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V50x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v50x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V51x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v51x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V52x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v52x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V53x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v53x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V55x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v55x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V56x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v56x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V57x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v57x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V58x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v58x));
            m_tblDefFile.Add((int)ModelVerCode.Nd4V59x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecND400v59x));
            // These null entries keep the key set the same as in the menu and tab tables. They are
            // never passed to ExistDefFile, since only ND400 and HD indexes reach that call.
            m_tblDefFile.Add((int)ModelVerCode.Nd3, null);
            m_tblDefFile.Add((int)ModelVerCode.Nd2, null);
            m_tblDefFile.Add((int)ModelVerCode.HD600v10x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecHD600v10x));
            m_tblDefFile.Add((int)ModelVerCode.HD600v22x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecHD600v22x));
            m_tblDefFile.Add((int)ModelVerCode.HD700v10x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecHD700v10x));
            m_tblDefFile.Add((int)ModelVerCode.HD700v22x, MainApp.WordCtrl.GetWord((int)WordDefFile.RecHD700v22x));
        }

        //機種一覧を取得
        //機種一覧はVersionCodeでも取得できるが、文言リソースデータから
        //取得する
        //<RETRUN>機種名リストオブジェクト
        public Hashtable GetModelList()
        {
            // Returns the live table of SupportModel objects for the five older recorders only.
            // NV300, NV250 and NX400 are not in it, although GetSupportModelNum counts them.
            return m_tblSupportModel;
        }

        //指定した機種で対応しているバージョンのリストを取得
        //バージョンは機種ごとに対応が異なるのでここで取得にする
        //<ARGS1>機種
        //<RETRUN>バージョン名リストオブジェクト
        public Hashtable GetVersionList(int model)
        {
            // Returns the stored inner table itself, so a caller that edits it also changes later
            // GetVersionString and GetSupportVersionNum results. Returns null when the model has
            // no list.
            Hashtable lstVer = null;
            if (m_tblSupportVersion.Contains(model))
            {
                lstVer = (Hashtable)m_tblSupportVersion[model];
            }
            return lstVer;
        }

        //機種のバージョンがいくつなのかを取得
        //<ARGS1>ModelCode enum
        //<RETURN>バージョン数
        public int GetSupportModelVer(ModelCode modelCode)
        {
            Hashtable verTable;
            // Counts index-map entries, not distinct indexes: HD600 gives 11 although its versions
            // fold into two indexes. A model with no map, such as NV300, gives 0.
            int allCount = 0;
            if (ModelCode.All == modelCode)
            {
                //すべての場合は全種類の機種の対応を数える
                foreach (System.Collections.DictionaryEntry modelSupports in m_tblModelVersion)
                {
                    verTable = (Hashtable)modelSupports.Value;
                    // Every value in m_tblModelVersion is an inner Hashtable, so this cast holds
                    // for every entry the constructor adds.
                    allCount += verTable.Count;
                }
            }
            else if (m_tblModelVersion.Contains((int)modelCode))
            {
                //特定の機種の場合はその対応リストを数える
                verTable = (Hashtable)m_tblModelVersion[(int)modelCode];
                allCount = verTable.Count;
            }
            return allCount;
        }

        //対応機種数を取得する
        //Tableへの新しく登録があれば都度対応する必要あり
        public int GetSupportModelNum()
        {
            // With the tables built here this gives 5 + 3 = 8. NX300 and NX200 are not counted.
            return (m_tblSupportModel.Count + m_tblSupportNewModel.Count);
        }

        //指定した機種で対応しているバージョンのリストの数（対応数）を取得
        //<ARGS1>機種
        //<RETRUN>バージョンの対応数
        public int GetSupportVersionNum(int model)
        {
            // Returning -1 distinguishes a model with no list from one whose list is empty. ND400
            // gives 30, ND300 gives 1 and NV300 gives -1.
            Hashtable lstVer = GetVersionList(model);
            if (lstVer == null)
            {
                return -1;
            }
            return lstVer.Count;
        }

        //機種名を取得
        //<ARGS1>機種
        //<RETRUN>機種名
        public string GetModelString(int model)
        {
            // A model in neither table, such as All, NX300 or NX200, gives an empty string rather
            // than null.
            if (!m_tblSupportModel.Contains(model) && !m_tblSupportNewModel.Contains(model))
            {
                return string.Empty;
            }

            // The three new models are singled out by code because their table holds plain
            // strings. Casting such a value to SupportModel would throw InvalidCastException.
            if (model == (int)ModelCode.NV300 || model == (int)ModelCode.NV250
                || model == (int)ModelCode.NX400)
            {
                return (string)m_tblSupportNewModel[model];
            }
            // For the older recorders the name comes from SupportModel's DispModelName.
            SupportModel supModel = (SupportModel)m_tblSupportModel[model];
            return supModel.DispModelName;
        }

        //機種バージョン名を取得
        //<ARGS1>機種
        //<ARGS2>バージョン
        //<RETRUN>バージョン名
        public string GetVersionString(int model, int version)
        {
            // An unknown model and a version the model does not list both return an empty string.
            // For example, ND400 with Ver26x returns empty, while HD600 with Ver26x returns a
            // name.
            Hashtable lstVer = GetVersionList(model);
            if (lstVer == null)
            {
                return string.Empty;
            }
            if (!lstVer.Contains(version))
            {
                return string.Empty;
            }
            return (string)lstVer[version];
        }

        //機種モデル、バージョンからインデックスを取得
        //<ARGS>機種
        //<ARGS2>バージョン
        //<RETRUN>モデルバージョンインデックス
        public int GetModelVerIndex(int model, int version)
        {
            // Reads the index maps rather than the name lists, so the result is a ModelVerCode
            // value that keys the menu, tab and default-file tables. Returns -1 for an unknown
            // model or for a version the model lacks.
            Hashtable lstVer = null;
            if (!m_tblModelVersion.Contains(model))
            {
                return -1;
            }
            lstVer = (Hashtable)m_tblModelVersion[model];
            if (!lstVer.Contains(version))
            {
                return -1;
            }
            // The value was added as an int, so unboxing it to Int32 succeeds. For example, HD700
            // with Ver25x (9) gives HD700v25x, which is 35.
            Int32 index = (Int32)lstVer[version];
            return index;
        }

        //モデル、バージョン、デフォルト設定を格納する
        public bool SetThisProperties(int model, int version, ActionMode _bActionMode = ActionMode.PSSCT)
        {
            //登録
            m_modelString = GetModelString(model);
            // Steps run in order: model name, then version name, index, menus, tabs and default
            // file. Each failed lookup returns false at once, leaving fields already written
            // changed and the later ones as they were from any earlier call.
            if (m_modelString == null)
            {
                return false;
            }

            // Only these three models have menu, tab and default-file entries, all keyed by the
            // index from GetModelVerIndex. For example, ND400 with Ver43x (22) gives index Nd4V43x
            // (17).
            if (model == (int)ModelCode.ND400 ||
                model == (int)ModelCode.HD600 ||
                model == (int)ModelCode.HD700)
            {
                // The version name is stored before the index is checked, so it stays set even if
                // the call then returns false. It is an empty string when the version is not
                // listed.
                m_versionString = GetVersionString(model, version);

                m_idxModelVer = GetModelVerIndex(model, version);
                if (-1 == m_idxModelVer)
                {
                    return false;
                }
                // Any index that GetModelVerIndex returns for these three models is present in the
                // menu, tab and default-file tables, since the constructor adds the same distinct
                // keys to all three.
                if (!m_tblMenuWord.Contains(m_idxModelVer))
                {
                    return false;
                }
                // The stored arrays are the ones built in the constructor and shared with other
                // versions, not copies.
                m_menuWords = (int[])m_tblMenuWord[m_idxModelVer];
                if (!m_tblTabWord.Contains(m_idxModelVer))
                {
                    return false;
                }
                m_tubWords = (int[][])m_tblTabWord[m_idxModelVer];

                if (!m_tblDefFile.Contains(m_idxModelVer))
                {
                    return false;
                }
                // Outside PSSCT mode the default file is not looked up, and m_fileDefault keeps
                // its previous value. PSSCT is the default when no mode is passed.
                if (_bActionMode == ActionMode.PSSCT)
                {
                    // The table value is a base name that ExistDefFile turns into a full path, or
                    // into an empty string when no prefixed copy exists.
                    m_fileDefault = ExistDefFile((string)m_tblDefFile[m_idxModelVer]);
                }
            }
            else
            {
                // バージョンストリング取得モデルが上記以外の機種だった場合を考慮
                int verIdx = GetModelVerIndex(model, version);
                // For ND300 and ND200 the VersionCode is first run through their map: VerNone (35)
                // becomes Nd3 (30) or Nd2 (31). For models with no map, verIdx is -1, and the
                // caller's number is used unchanged as a ModelVerCode value.
                if (-1 != verIdx)
                {
                    version = verIdx;
                }
                // Enum.GetValues returns one element per member name, so a shared value such as 0
                // or 32 matches more than once. The last match sets the name, and ToString of a
                // shared value may give any of its names. This branch does not touch the index,
                // menus, tabs or default file.
                foreach (ModelVerCode modelVer in Enum.GetValues(typeof(ModelVerCode)))
                {
                    if (version == (int)modelVer)
                    {
                        m_versionString = modelVer.ToString();
                    }
                }
                // m_versionString is not cleared before the loop. When nothing matches, it keeps
                // the value from an earlier call, so this returns false only if no version name
                // has ever been set.
                if (m_versionString == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Looks for the base name under AcCommon.SharedInstance.DataPath with each prefix in a
        /// fixed order, P_, G_, J_ then CH_, and returns the full path of the first file that
        /// exists. With only G_ and J_ copies present, the G_ path is returned. When nothing
        /// matches it returns an empty string, never the unprefixed name.
        /// </summary>
        protected string ExistDefFile(string baseDefFile)
        {
            string pFile = string.Empty;
            foreach (string type in new string[] { "P_", "G_", "J_", "CH_" })
            {
                // The prefix is joined to the file name, not to the folder, so a base name B is
                // checked as P_B, then G_B and so on, all in the data folder.
                pFile = Path.Combine(AcCommon.SharedInstance.DataPath, type + baseDefFile);
                if (File.Exists(pFile))
                {
                    return pFile;
                }
            }
            return string.Empty;
        }
    }
}
