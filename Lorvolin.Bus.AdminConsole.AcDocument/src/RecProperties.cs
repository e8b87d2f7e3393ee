/*
 * Holds a set of recording-setup values as protected fields and reaches them through integer
 * property-kind keys rather than named accessors. InitFuncs must run after the constructor. It
 * fills Hashtables of getter, setter, check, option, length, empty-test and erase delegates and
 * camera lookup tables, then writes property kind 1 from the shared television encoding type. Each
 * GetValue and SetValue overload looks up the delegate stored for a kind, casts it to the shape
 * matching its own arguments and calls it, and turns any failure into RecPropertiesException.
 * SetValue raises the change flag on every byte-array write, and for bool, int and Rectangle
 * values only when the stored value differs. Copy duplicates the entry arrays, rebuilds the getter
 * and setter tables on the target and shallow-clones the remaining tables.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
#region 録画設定データ記録クラス

    /// <summary>
    /// 録画設定記憶クラス
    /// </summary>
    /// <remarks>
    /// 録画設定 (REC_PROPERTIES) のデータ(値と項目名)を記録します．
    /// 入力されたデータをチェックして，
    /// IPｱﾄﾞﾚｽ・ﾎﾟｰﾄ No. の場合は通信可能な形状にして，
    /// それ以外はそのままで書き込みます．
    /// 
    /// 不当な入力を受取，元のﾌﾟﾛﾊﾟﾃｨ値に復旧できなかったときにはExceptionを投げます．
    /// つまり,Exceptionを無視してはならぬということです．
    /// </remarks>
    public partial class RecProperties
    {
        /// <summary>
        /// 入力値が不正だと判定されたときの, そのチェックルーチンの処理結果を受け取ります．
        /// </summary>
        /// <value>チェックルーチンのエラーコード</value> 
        public int IpErrCode { get { return m_errIpCheck; } }

        /// <summary>
        /// 書き込み値修正フラグ
        /// </summary>
        /// <value>値が書き込まれていれば 真</value>
        /// <remarks>真の時でも値に破壊はありません。(例:入力値が既存値と等しい）<br/>
        /// ただしItemValueの読込では、ItemValueを読んで書き込む方式であるととき、
        /// 読込みルーチンにフラグが常に真となるバグがあります。<br/>
        /// 厳密には読込みの段階でm_flgChanged=falseを追加する必要があります。<br/>
        /// 実害なしと判断したためバックアップ行為を排除しました(2010/06/01)
        /// </remarks>
        public bool IsChanged { get { return m_flgChanged; } set { m_flgChanged = value; } }

        #region Setup Data 本体

        /// <summary>
        /// テレビ方式
        /// </summary>
        protected byte m_CmnTelevisionEncodingType;
        
        /// <summary>
        /// 動作モード
        /// </summary>
        /// <remarks>
        /// 1=REC,2=PAUSE,3=STBY</remarks>
        protected byte m_sysRecStatus;
        /// <summary>
        /// 言語設定
        /// </summary>
        /// <remarks>
        /// 0=Japanese,1=English,2=Spanish,3=French,4=Russian,5=German,6=Italian,7=Chinese(Simplified),
        /// 8=Chinese(Traditional),9=Portuguese,10=Arabic,11=Thai,12=Korean,13=Hindi</remarks>
        protected byte m_sysLangage = 0;
        /// <summary>
        /// 終了時の状態記憶
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=ON</remarks>
        protected byte m_sysGoToLastMode = 0;
        /// <summary>
        /// 異常発生時のブザー
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=30sec,2=1min,3=2min,4=3min,5=5min,6=ON
        /// </remarks>
        protected byte m_sysErrorBuzzer = 0;
        /// <summary>
        /// ブラックアウトモード
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=10sec,2=30sec,3=1min
        /// </remarks>
        protected byte m_sysBlackOut = 0;
        /// <summary>
        /// 現在時刻
        /// </summary>
        protected DateAndTime m_sysDateTime;
        /// <summary>
        /// 年月表示
        /// </summary>
        /// <remarks>
        /// 0=YMD(年月日),1=MDY(月日年),2=DMY(日月年)</remarks>
        protected byte m_sysDateDispFormat = 0;
        /// <summary>
        /// 時刻表示
        /// </summary>
        /// <remarks>
        /// 0=24Hours,1=12Hours</remarks>
        protected byte m_sysTimeDispFormat = 0;
        /// <summary>
        /// 時差
        /// </summary>
        /// <remarks>
        /// 0=0h,1=+1h,2=+2h,3=+3h,4=+4h,5=+5h,6=+6h,7=+7h,8=+8h,9=+9h,10=+10h,
        /// 11=+11h,12=+12h,13=-1h,14=-2h,15=-3h,16=-4h,17=-5h,18=-6h,19=-7h,20=-8h,21=-9h,22=-10h,
        /// 23=-11h,24=-12h,25=+9.5h,26=-3.5h,27=+4.5h,28=-9.5h
        /// </remarks>
        protected byte m_sysNDRTimeZone = 0;
        /// <summary>
        /// 時刻自動調整モード
        /// </summary>
        /// <remarks>
        /// 0=MANUAL,1=MASTER,2=SLAVE,3=NTP
        /// </remarks>
        protected byte m_sysAutoTimeAdjMode = 0;
        /// <summary>
        /// 時刻合わせのマスターになる時刻
        /// </summary>
        /// <remarks>
        /// 1 - 24 までの値でセットされる。
        /// 0 は設定無し。ただしg_iTimeAdjMasterHour配列の0番目の要素は意味のない
        /// ダミー値が入っているので参照して使用する場合は必ず0以外の値で参照するか、
        /// g_iTimeAdjMasterHour[配列番号+1] の様な形で参照することをお勧めします。
        /// </remarks>
        protected byte m_sysTimeAdjMasterHour = 0;
        /// <summary>
        /// サマータイム切り替えモード
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=EUMODE,2=USMODE,3=SPMODE
        /// </remarks>
        protected byte m_sysSummerTimeChgMode = 0;
        /// <summary>
        /// サマータイム切替モード
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=EUMODE,2=USMODE,3=SPMODE
        /// <para>従来はmain\config.hにあったが2008/06/05にrecprop.hに移動</para>
        /// </remarks>
        protected SummerTime[] m_sysSummerTimes;

        /// <summary>
        /// 緊急録画設定
        /// </summary>
        /// <remarks>
        /// 0=プリ録画なし, 1=4秒, 2=8秒, 3=20秒, 4=60秒
        /// </remarks>
        protected byte m_emeRecTime = 0;
        /// <summary>
        /// アラーム出力タイム
        /// </summary>
        /// <remarks>
        /// 0=2s,1=5s,2=10s,3=30s,4=1min,5=2min,6=3min,7=5min
        /// </remarks>
        protected byte m_eveAlmOutTime = 0;

        /// <summary>
        /// アラームブザー動作
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=30sec,2=1min,3=2min,4=3min,5=5min
        /// </remarks>
        protected byte m_eveAlmBuzz = 0;

        /// <summary>
        /// アラーム情報受信モード
        /// </summary>
        /// <remarks>
        /// 0=通知なし,1=アラーム動作時,2=常時
        /// </remarks>
        protected byte m_eveSiteAlmMode = 0;
        /// <summary>
        /// アラーム受信ポート
        /// </summary>
        /// <remarks>
        /// 1024-65535
        /// </remarks>
        protected UInt16 m_eveSiteAlmPort;

        /// <summary>
        /// トリガアラーム設定
        /// </summary>
        /// <remarks>
        /// 本体アラーム1-32 + 増設ボード1-64
        /// 0= なし,1=プリ録画なし,2=4秒, 3=8秒, 4=20秒, 5=60秒
        /// </remarks>
        protected AlarmSet[] m_eveTrmAlm;
        /// <summary>
        /// サイトアラーム設定
        /// </summary>
        /// <remarks>
        /// 0= frame off,1=量子化, 2=変動検知ON,3=アラーム ON
        /// </remarks>
        protected AlarmSet[] m_eveSiteAlm;
        /// <summary>
        /// 特定日設定
        /// </summary>
        protected SpecialDay[] m_schSpDay;
        /// <summary>
        /// 録画モード
        /// </summary>
        protected NwCamera[] NetworkCameras;
        /// <summary>
        /// カメラグループ名称
        /// </summary>
        /// <remarks>
        /// グループ名称
        /// </remarks>
        protected string[] m_camGroupTitle;
        /// <summary>
        /// 画面モード
        /// </summary>
        /// <remarks>
        /// 0=NORM,1=SEQ
        /// </remarks> 
        protected byte m_camNWSeqMode = 0;
        /// <summary>
        /// １画面設定
        /// </summary>
        protected Nw1Sequence[] m_cam1Sequence;
        /// <summary>
        /// 分割画面設定
        /// </summary>
        protected Nw4Sequence[] m_cam4Sequence;

        /// <summary>
        /// NTPサーバアドレス
        /// </summary>
        protected string m_srvNtpAddress;
        /// <summary>
        /// NTPサーバモード
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=ON
        /// </remarks>
        protected byte m_srvNtpMode = 0;
        /// <summary>
        /// FTPサーバアドレス
        /// </summary>
        protected string m_srvFtpAddress;
        /// <summary>
        /// FTPサーバログイン名
        /// </summary>
        protected string m_srvFtpUserName;
        /// <summary>
        /// FTPサーバパスワード
        /// </summary>
        protected string m_srvFtpPassword;
        /// <remarks>
        /// 0=PassiveMode,1=ActiveMode
        /// </remarks> 
        protected byte m_srvFtpCtrlMode = 0;
        /// <summary>
        /// FTPの代替転送
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=ON
        /// </remarks> 
        protected byte m_srvFtpAlter = 0;
        /// <summary>
        /// ｲﾝﾀｰﾊﾞﾙ画像転送ﾃﾞｨﾚｸﾄﾘ
        /// </summary>
        protected string m_srvFtpIntDir;
        /// <summary>
        /// ｲﾝﾀｰﾊﾞﾙ画像送信ﾌｧｲﾙ名
        /// </summary>
        /// <remarks>
        /// 0=MODELNAME,1=UNITID
        /// </remarks>
        protected byte m_srvFtpIntFileName = 0;
        /// <summary>
        /// ｲﾝﾀｰﾊﾞﾙ画像送信周期単位
        /// </summary>
        /// <remarks>
        /// 0=SEC,1=MIN,2=HOUR
        /// </remarks>
        protected byte m_srvFtpIntIntervalUnit = 0;
        /// <summary>
        /// ｲﾝﾀｰﾊﾞﾙ画像送信周期数値(秒)
        /// </summary>
        /// <remarks>
        /// 1-36000
        /// </remarks>
        protected float m_srvFtpIntIntervalNum;
        /// <summary>
        /// ｲﾝﾀｰﾊﾞﾙ画像送信カメラ
        /// </summary>
        /// <remarks>
        /// 本体カメラ1-16まで
        /// カメラ入力★転送画像データ +4　の順に，画像データの割り当て
        /// </remarks>
        protected byte[] m_srvFtpIntCam;
        /// <summary>
        /// アラームイメージ_送信ﾌｫﾙﾀﾞ
        /// </summary>
        /// <remarks>
        /// XP modelに未実装 ★
        /// </remarks>
        protected string m_srvFtpAlmDir;
        /// <summary>
        /// アラームイメージ_送信カメラ
        /// </summary>
        /// <remarks>
        /// XP modelに未実装 ★
        /// </remarks>
        protected byte m_srvFtpAlmPre = 0;
        /// <summary>
        /// アラームイメージ_アラーム後
        /// </summary>
        /// <remarks>
        /// XP modelに未実装 ★
        /// </remarks>
        protected byte m_srvFtpAlmPost = 0;
        /// <summary>
        /// ﾒｰﾙ送信ｱﾗｰﾑ画像添付
        /// </summary>
        /// <remarks>
        /// XP modelに未実装 ★
        /// </remarks>
        protected byte m_srvMailPicAttach = 0;
        /// <summary>
        /// POPサーバ送信前認証
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=ON
        /// </remarks>
        protected byte m_srvMailBeforeChk = 0;

        /// <summary>
        /// POPサーバアドレス
        /// </summary>
        protected string m_srvMailPopAddress;
        /// <summary>
        /// SMTPサーバアドレス
        /// </summary>
        protected string m_srvMailSmtpAddress;
        /// <summary>
        /// 送信者アドレス
        /// </summary>
        protected string m_srvMailFromAddress;
        /// <summary>
        /// アカウント名
        /// </summary>
        protected string m_srvMailUserName;
        /// <summary>
        /// パスワード
        /// </summary>
        protected string m_srvMailPassword;
        /// <summary>
        /// プロキシ設定
        /// </summary>
        /// <remarks>
        /// 0=プロキシ無し,1=プロキシ有り
        /// </remarks>
        protected byte m_srvProxyFlag = 0;
        /// <summary>
        /// プロキシポート
        /// </summary>
        /// <remarks>
        /// 0=Default,1-65535 
        /// </remarks>
        protected UInt16 m_srvProxyPort;
        /// <summary>
        /// プロキシアドレス
        /// </summary>
        protected string m_srvProxyAddress;
        /// <summary>
        /// プロキシ除外アドレス
        /// </summary>
        protected string m_srvProxyExceptAdr;

        /// <summary>
        /// ネットワークリンクチェック
        /// </summary>
        /// <remarks>
        /// XP modelに未実装★
        /// </remarks>
        protected byte m_netNwLinkCheck = 0;
        /// <summary>
        /// ネットワーク規制
        /// </summary>
        /// <remarks>
        /// 0=制限なし/1=操作停止
        /// </remarks>
        protected byte m_netNetCtrl = 0;
        /// <summary>
        /// HTTPポート
        /// </summary>
        protected UInt16 m_netHttpPort;
        /// <summary>
        /// FTPポート
        /// </summary>
        protected UInt16 m_netFtpPort;
        /// <summary>
        /// IPｱﾄﾞﾚｽV4
        /// </summary>
        protected IPv4Address[] m_netV4Ip;
        /// <summary>
        /// クライアント通信速度
        /// </summary>
        /// <remarks>
        /// 0=全て/1=LAN
        /// </remarks>
        protected byte m_netComSpeed = 0;
        /// <summary>
        /// メンテナンスツール利用条件通信速度
        /// </summary>
        /// <remarks>
        /// 0=LAN,1=ISDN,2=Analog
        /// </remarks>
        protected byte m_netMntComSpeed = 0;
        /// <summary>
        /// DNS設定
        /// </summary>
        /// <remarks>
        /// 0=IPアドレス手動設定のみ,1=IPアドレス手動設定,2=IPアドレス手動取得
        /// </remarks>
        protected byte m_netDnsMode = 0;
        /// <summary>
        /// DNSプライマリサーバー
        /// </summary>
        protected string m_netDnsPrimary;
        /// <summary>
        /// DNSセカンダリサーバー
        /// </summary>
        protected string m_netDnsSecondary;
        /// <summary>
        /// DNSドメイン名
        /// </summary>
        protected string m_netDnsDomainName;
        /// <summary>
        /// DDNS種別
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=SmartMultiConnect,2=MyDDNS-1,3=MyDDNS-2
        /// </remarks>
        protected byte m_netDdnsMode = 0;
        /// <summary>
        /// DDNSアクセス間隔
        /// </summary>
        /// <remarks>
        /// 0=ManualOnly,1=5min,2=1h,3=6h,4=1day
        /// </remarks>
        protected byte m_netDdnsAccessInterval = 0;
        /// <summary>
        /// Smart MultiConnect ユーザー名
        /// </summary>
        protected string m_netDdnsUserName;
        /// <summary>
        /// Smart MultiConnect ユーザーパスワード
        /// </summary>
        protected string m_netDdnsPassword;
        /// <summary>
        /// My DDNS サーバー
        /// </summary>
        protected string m_netDdnsHostName;
        /// <summary>
        /// SNMP コミュニティ名
        /// </summary>
        protected string m_netSnmpCommunity;
        /// <summary>
        /// SNMP 連絡先
        /// </summary>
        protected string m_netSnmpContact;
        /// <summary>
        /// SNMP システム名
        /// </summary>
        protected string m_netSnmpSystemName;
        /// <summary>
        /// SNMP 設置場所
        /// </summary>
        protected string m_netSnmpLoacation;
        /// <summary>
        /// 自律連系プロトコル通信ポート
        /// </summary>
        protected UInt16 m_netPanpProtNum;
        /// <summary>
        /// 自律連系プロトコル再送回数
        /// </summary>
        protected byte m_netPanpReTryCnt;
        /// <summary>
        /// 自律連系プロトコルアドレス
        /// </summary>
        protected string[] m_netPanpAddress;

        /// <summary>
        /// ユーザー認証モード
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=RADIUS認証,2=本体認証
        /// </remarks>
        protected byte m_athUserAuth = 0;
        /// <summary>
        /// 端末認証モード
        /// </summary>
        /// <remarks>
        /// 0=本体用
        /// </remarks>
        protected byte m_athHostAuth = 0;
        /// <summary>
        /// 管理者登録
        /// </summary>
        /// <remarks>
        /// username(ﾕｰｻﾞ名)32byte+password(ﾊﾟｽﾜｰﾄﾞ)31byte
        /// </remarks>
        protected UserRegistUser m_athAdmin;
        /// <summary>
        /// ユーザー登録
        /// </summary>
        /// <remarks>
        /// username(ﾕｰｻﾞ名)32byte+password(ﾊﾟｽﾜｰﾄﾞ)31byte
        /// </remarks>
        protected UserRegistUserExt[] m_athUser;
        /// <summary>
        /// 端末登録
        /// </summary>
        /// <remarks>
        /// IPｱﾄﾞﾚｽ4byte+ﾕｰｻﾞ名32byte=36byte
        /// </remarks>
        protected HostRegistUser[] m_athHost;

        /// <summary>
        /// 保守時間報知
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=ON
        /// </remarks>
        protected byte m_mainHourMeterWarn = 0;

        /// <summary>
        /// 暗号化設定
        /// </summary>
        /// <remarks>
        /// 0=OFF,1=XP暗号化,3=AES暗号化
        /// </remarks> 
        protected byte m_confEncrypt = 0;

        /// <summary>
        /// 暗号化パスワード
        /// </summary>
        /// <remarks>
        /// 12byte
        /// </remarks>
        protected string m_confEncryptPass;

        /// <summary>
        /// 書き込み正常性
        /// </summary>
        protected byte m_writeFlag = 0;

        /// <summary>
        /// NDR Model
        /// </summary>
        protected byte m_ndrModel = 0;

        /// <summary>
        /// setup ver
        /// </summary>
        protected UInt16 m_setupVer = 0;

        /// <summary>
        /// setup verSum
        /// </summary>
        protected UInt16 m_setupVerSum = 0;

        #endregion

        #region RegRecPr1 RegRecPropeties1

        /// <summary>
        ///  DDNS 種別
        /// </summary>
        /// <remarks>
        /// 0=OFF, 5=TR-069, 6=ViewNET, 7=UPDATEの複合
        /// </remarks>
        protected byte m_NetDdnsMode = 0;

        /// <summary>
        ///  TR-069 有効/無効（下記を除くすべて）
        /// </summary>
        protected byte m_NetDdnsTr069Enable = 0;

        /// <summary>
        ///  ViewNET 有効/無効（下記を除くすべて）
        /// </summary>
        protected byte m_NetDdnsViewNetEnable = 0;

        /// <summary>
        ///  UPDATE 有効/無効（下記を除くすべて）
        /// </summary>
        protected byte m_NetDdnsUpdateEnable = 0;

        /// <summary>
        ///  TR-069 アクセス間隔(min)
        /// </summary>
        protected UInt16 m_NetDdnsTr069AccessInterval = 0;

        /// <summary>
        ///  TR-069 現在の登録状態
        /// </summary>
        protected byte m_NetDdnsTr069RegistStatus = 0;

        /// <summary>
        ///  TR-069 レコーダーURL
        /// </summary>
        protected string m_NetDdnsTr069RecorderURL;

        /// <summary>
        ///  TR-069 サービス URL
        /// </summary>
        protected string m_NetDdnsTr069ServiceURL;

        /// <summary>
        ///  ViewNET アクセス間隔(hour)
        /// </summary>
        protected UInt16 m_NetDdnsViewNetAccessInterval = 0;

        /// <summary>
        ///  ViewNET の現在の登録状態
        /// </summary>
        protected byte m_NetDdnsViewNetRegistStatus = 0;

        /// <summary>
        ///  ViewNET レコーダーURL
        /// </summary>
        protected string m_NetDdnsViewNetRecorderURL;

        /// <summary>
        ///  ViewNET サービス URL
        /// </summary>
        protected string m_NetDdnsViewNetServiceURL;

        /// <summary>
        ///  UPDATE アクセス間隔(hour)
        /// </summary>
        protected UInt16 m_NetDdnsUpdateAccessInterval = 0;

        /// <summary>
        ///  UPDATE 現在の登録状態
        /// </summary>
        protected byte m_NetDdnsUpdateRegistStatus = 0;

        /// <summary>
        ///  UPDATE ホスト名
        /// </summary>
        protected string m_NetDdnsUpdateHostName;


        #endregion

        #region Callback Delegates

        // 全録画設定: 情報の参照
        // -- アクセス関数 関数ポインタ テーブル

        /// <summary>
        /// 提供用テーブル GetValue
        /// </summary>
        protected Hashtable m_fGetValue = null;

        /// <summary>
        /// 制限テーブル GetValueBaseDatetime
        /// </summary>
        protected Hashtable m_tblCamMaker = null;
        /// <summary>
        /// Keyed lookup table for camera models, built by CreateConvCamModel during InitFuncs. When
        /// it is set, Copy hands the target a Hashtable clone: a new table with the same keys and
        /// the same value objects.
        /// </summary>
        protected Hashtable m_tblCamModel = null;
        /// <summary>
        /// Keyed lookup table for camera compression, built by CreateConvCamCompress during
        /// InitFuncs. Copy gives the target a shallow clone of it, as it does for the other two
        /// camera tables above.
        /// </summary>
        protected Hashtable m_tblCamCompress = null;

        // 全録画設定: 書き込み
        // 全API：書き込み
        // -- アクセス関数 関数ポインタ テーブル
        // 情報の修正

        /// <summary>
        /// 書き込みテーブル SetValue
        /// </summary>
        protected Hashtable m_fSetValue = null;

        /// <summary>
        /// 書き込まれたテーブル flgChanged
        /// </summary>
        protected bool  m_flgChanged = false;

        /// <summary>
        /// 書き込み値チェック用テーブル CheckValue
        /// </summary>
        protected Hashtable m_fChkValue = null;

        #endregion

        #region Security/Refine ほかの提供テーブル

        /// <summary>
        /// IPアドレスチェックの処理結果を受け取る
        /// </summary>
        protected int m_errIpCheck = 0;

        #endregion

        #region 文字列・選択肢ほかのテーブル

        /// <summary>
        /// 文言制御
        /// </summary>
        protected WordingCtrl m_wordCtrl;

        /// <summary>
        /// 文字列テーブル
        /// </summary>
        protected Hashtable m_tblStrings;
        /// <summary>
        /// Like m_tblStrings, this table is cloned into the target by Copy when it is not null, so
        /// the two instances share the entries but not the table.
        /// </summary>
        protected Hashtable m_tblStrOnOff;
        protected Hashtable tblStrRecRate;

        /// <summary>
        /// 選択肢テーブル
        /// </summary>
        protected Hashtable m_fGetOption;
        /// <summary>
        /// The option arrays from m_optOnOff through m_optTimeMin are each cloned by Copy when set,
        /// so a copy owns its own int arrays and can change them without affecting this instance.
        /// </summary>
        protected int[] m_optOnOff;
        protected int[] m_optTimeZone;
        protected int[] m_optDateYear;
        protected int[] m_optDateMonth;
        protected int[] m_optDateDay;
        protected int[] m_optTimeHour23;
        protected int[] m_optTimeHour24;
        protected int[] m_optTimeMin;
        protected int[] OptSlotA;
        protected int[] DayOfWeekOptions;
        /// <summary>
        /// The option arrays from m_optLebel through m_optDiskRest are also cloned by Copy when
        /// they are not null.
        /// </summary>
        protected int[] m_optLebel;
        protected int[] m_optCamPart;
        protected int[] m_optDiskEnd;
        protected int[] m_optDiskRest;

        /// <summary>
        /// 選択肢チェックテーブル
        /// </summary>
        protected Hashtable m_fChkOption;

        /// <summary>
        /// 行情報取得テーブル
        /// </summary>
        protected Hashtable m_fGetTxtProp;

        /// <summary>
        /// バッファ長テーブル
        /// </summary>
        protected Hashtable m_fGetLength;

        /// <summary>
        /// 空き判定テーブル
        /// </summary>
        protected Hashtable m_fIsEmpty;

        /// <summary>
        /// 消去操作テーブル
        /// </summary>
        protected Hashtable m_fErase;

        /// <summary>
        /// カメラ型名組み合わせテーブル
        /// </summary>
        protected Hashtable m_tblCamModelComp;

        /// <summary>
        /// カメラインターフェース番号テーブル
        /// </summary>
        protected Hashtable m_tblCamIfNo;

        /// <summary>
        /// 指定不可カメラネットワークポートテーブル
        /// </summary>
        protected Dictionary<RecRegstCam, object> m_tblModelUnsettableCamNetPort;

        #endregion

        /// <summary>
        /// Leaves every lookup table null, so GetValue or SetValue on a freshly constructed
        /// instance fails with RecPropertiesException. InitFuncs must run first, or the instance
        /// must be the target of Copy, which rebuilds the getter and setter tables from the source.
        /// </summary>
        public RecProperties()
        {
            // This default of 1 holds until InitFuncs writes property 1 from the shared encoding
            // type, or Copy takes the source's value.
            m_CmnTelevisionEncodingType = 1;
            // A new instance starts with no pending edits. Only the SetValue overloads, the
            // IsChanged setter and Copy change this flag afterwards.
            m_flgChanged = false;

            return;
        }

        /// <summary>
        /// 各提供関数テーブルを作成します
        /// </summary>
        /// <remarks>
        /// コンストラクタの代わりに明示的に呼んで下さい．
        /// </remarks>
        public void InitFuncs( [MarshalAs(UnmanagedType.U1)] bool createStrings )
        {    

            // A WordingCtrl is settled only when strings are requested. The shared one is reused
            // if present. Otherwise LoadWordingFile is called with the shared language cast to
            // int. With createStrings false, m_wordCtrl keeps whatever it held before.
            if (createStrings)
            {
                if (null == SharedInstance.Wording)
                {
                    LoadWordingFile((int)SharedInstance.Language);
                }
                else
                {
                    // Assigning the shared object means this instance and SharedInstance hold the
                    // same WordingCtrl, so later changes to it are seen by both.
                    m_wordCtrl = SharedInstance.Wording;
                }
            }

            // The CheckParam is created lazily on SharedInstance. The first InitFuncs call creates
            // it, and every later call, on any instance, reuses it, so it outlives this object.
            if (null == SharedInstance.ChkParam)
            {
                SharedInstance.ChkParam = new CheckParam();
            }
            // The tables are built in this order, and the encoding write at the end runs only
            // after all of them exist. Calling InitFuncs again replaces each table with a newly
            // built one.
            CreateGetValueTable();          // 情報の取得資料  
            CreateSetValueTable();          // 情報の修正
            CreateCheckValueTable();        // WriteCheck関数テーブルの作成     
            if (createStrings)
            {
                // Without createStrings this builder is skipped, so InitFuncs does not set
                // m_tblStrings. Copy then skips that table as well.
                CreateGetStringTable();     // 文字列テーブルの作成  
            }
            CreateGetOptionTable();         // 選択肢テーブルの作成
            CreateGetTextPropTable();       // 行情報取得テーブルの作成
            CreateGetLengthTable();         // バッファ長テーブルの作成
            CreateIsEmptyTable();           // 空き判定テーブルの構築
            CreateEraseTable();             // 消去操作テーブルの構築
            CreateConvCamModelComp();       // カメラ型名組み合わせテーブルの作成
            CreateConvCamIfNo();            // カメラインターフェース番号テーブルの作成
            CreateConvCamMaker();           // カメラメーカーテーブルの作成
            CreateConvCamModel();           // カメラ型名テーブルの作成
            CreateConvCamCompress();        // カメラ圧縮形式テーブルの作成

            // The unsettable camera network port table is the last one built. Copy does not clone
            // it, so the target of a Copy gets it only by running InitFuncs itself.
            CreateSettableCamNetPort();     // 指定不可カメラネットワークポートテーブルの作成

            // Property kind 1 gets 1 for NTSC and 2 for any other shared encoding type. This
            // replaces the constructor's default of 1 once InitFuncs finishes, so the kind follows
            // the shared setting at that moment.
            if ( AcCommon.SystemAdmin.TelevisionEncodingTypes.NTSC == SharedInstance.TelevisionEncodingType)
            {
                this.SetValue( 1, 1);
            }
            else
            {
                this.SetValue( 1, 2);
            }

            return;
        }

        /// <summary>
        /// 録画設定のコピーを作ります
        /// </summary>
        /// <param name="copyTargetObject">新しいインスタンスを要求します[参照渡し]</param>
        /// <remarks>ダウンキャストは自由ですがコピー時にはRecProperties型でコピーします．
        /// つまり継承先は新しいインスタンスに情報がコピーされません．</remarks>
        protected virtual void Copy(RecProperties copyTargetObject)
        {
            // Scalar fields are assigned directly. String fields share the same string object,
            // which is enough because .NET strings are immutable.
            copyTargetObject.m_sysRecStatus = this.m_sysRecStatus;
            copyTargetObject.m_sysLangage = this.m_sysLangage;
            copyTargetObject.m_sysGoToLastMode = this.m_sysGoToLastMode;
            copyTargetObject.m_sysErrorBuzzer = this.m_sysErrorBuzzer;
            copyTargetObject.m_sysBlackOut = this.m_sysBlackOut;
            copyTargetObject.m_sysDateDispFormat = this.m_sysDateDispFormat;
            copyTargetObject.m_sysTimeDispFormat = this.m_sysTimeDispFormat;
            copyTargetObject.m_sysNDRTimeZone = this.m_sysNDRTimeZone;
            copyTargetObject.m_sysAutoTimeAdjMode = this.m_sysAutoTimeAdjMode;
            copyTargetObject.m_sysTimeAdjMasterHour = this.m_sysTimeAdjMasterHour;
            copyTargetObject.m_sysSummerTimeChgMode = this.m_sysSummerTimeChgMode;
            // Overwrites the target's constructor default of 1, so the copy reports the same
            // encoding type as the source without running InitFuncs.
            copyTargetObject.m_CmnTelevisionEncodingType = this.m_CmnTelevisionEncodingType;

            // Arrays of entries are copied entry by entry, so edits to the copy do not reach this
            // instance. Null arrays are skipped.
            if (null != m_sysDateTime)
            {
                // DateAndTime is a reference type here, so its own Copy gives the target an object
                // that can be changed without affecting this instance's time.
                copyTargetObject.m_sysDateTime = m_sysDateTime.Copy();
            }
            if (null != m_sysSummerTimes)
            {
                // Array.ConvertAll builds a new array of the same length and calls Copy on each
                // element. If an element is null, this call throws, and the exception escapes Copy
                // unwrapped.
                copyTargetObject.m_sysSummerTimes = Array.ConvertAll(m_sysSummerTimes, item => item.Copy());
            }
            if (null != m_eveTrmAlm)
            {
                copyTargetObject.m_eveTrmAlm = Array.ConvertAll(m_eveTrmAlm, item => item.Copy());
            }
            if (null != m_eveSiteAlm)
            {
                copyTargetObject.m_eveSiteAlm = Array.ConvertAll(m_eveSiteAlm, item => item.Copy());
            }
            if (null != m_schSpDay)
            {
                copyTargetObject.m_schSpDay = Array.ConvertAll(m_schSpDay, item => item.Copy());
            }
            if (null != NetworkCameras)
            {
                copyTargetObject.NetworkCameras = Array.ConvertAll(NetworkCameras, item => item.Copy());
            }
            if (null != m_camGroupTitle)
            {
                // A shallow Clone is enough for a string array: the target gets its own array, and
                // the shared strings cannot be changed in place.
                copyTargetObject.m_camGroupTitle = (string[])m_camGroupTitle.Clone();
            }
            if (null != m_cam1Sequence)
            {
                copyTargetObject.m_cam1Sequence = Array.ConvertAll(m_cam1Sequence, item => item.Copy());
            }
            if (null != m_cam4Sequence)
            {
                copyTargetObject.m_cam4Sequence = Array.ConvertAll(m_cam4Sequence, item => item.Copy());
            }
            if (null != m_netV4Ip)
            {
                copyTargetObject.m_netV4Ip = Array.ConvertAll(m_netV4Ip, item => item.Copy());
            }
            if (null != m_netPanpAddress)
            {
                copyTargetObject.m_netPanpAddress = (string[])m_netPanpAddress.Clone();
            }
            if (null != m_athAdmin)
            {
                // The admin entry is a single object rather than an array, so it is copied once.
                // The result is cast back to UserRegistUser before being stored.
                copyTargetObject.m_athAdmin = (UserRegistUser)m_athAdmin.Copy();
            }
            if (null != m_athUser)
            {
                // User and host registrations are copied element by element like the other entry
                // arrays. Each element's Copy result is cast back to the array's own element type.
                copyTargetObject.m_athUser = Array.ConvertAll(m_athUser, item => (UserRegistUserExt)item.Copy());
            }
            if (null != m_athHost)
            {
                copyTargetObject.m_athHost = Array.ConvertAll(m_athHost, item => (HostRegistUser)item.Copy());
            }

            // The plain value settings from here to the end of this block are assigned field by
            // field. A field added to the class is left at its default in copies unless it is
            // added here.
            copyTargetObject.m_emeRecTime = this.m_emeRecTime;

            copyTargetObject.m_eveAlmOutTime = this.m_eveAlmOutTime;
            copyTargetObject.m_eveAlmBuzz = this.m_eveAlmBuzz;

            copyTargetObject.m_eveSiteAlmMode = this.m_eveSiteAlmMode;
            copyTargetObject.m_eveSiteAlmPort = this.m_eveSiteAlmPort;

            copyTargetObject.m_camNWSeqMode = this.m_camNWSeqMode;

            copyTargetObject.m_srvNtpAddress = this.m_srvNtpAddress;
            copyTargetObject.m_srvNtpMode = this.m_srvNtpMode;
            copyTargetObject.m_srvFtpAddress = this.m_srvFtpAddress;
            copyTargetObject.m_srvFtpUserName = this.m_srvFtpUserName;
            copyTargetObject.m_srvFtpPassword = this.m_srvFtpPassword;
            copyTargetObject.m_srvFtpCtrlMode = this.m_srvFtpCtrlMode;
            copyTargetObject.m_srvFtpAlter = this.m_srvFtpAlter;
            copyTargetObject.m_srvFtpIntDir = this.m_srvFtpIntDir;
            copyTargetObject.m_srvFtpIntFileName = this.m_srvFtpIntFileName;
            copyTargetObject.m_srvFtpIntIntervalUnit = this.m_srvFtpIntIntervalUnit;
            copyTargetObject.m_srvFtpIntIntervalNum = this.m_srvFtpIntIntervalNum;
            // Cloning gives the target its own byte array, so changing a camera slot in the copy
            // does not change this instance's array.
            copyTargetObject.m_srvFtpIntCam = (byte[])this.m_srvFtpIntCam.Clone();
            copyTargetObject.m_srvFtpAlmDir = this.m_srvFtpAlmDir;
            copyTargetObject.m_srvFtpAlmPre = this.m_srvFtpAlmPre;
            copyTargetObject.m_srvFtpAlmPost = this.m_srvFtpAlmPost;
            copyTargetObject.m_srvMailPicAttach = this.m_srvMailPicAttach;
            copyTargetObject.m_srvMailBeforeChk = this.m_srvMailBeforeChk;
            copyTargetObject.m_srvMailPopAddress = this.m_srvMailPopAddress;
            copyTargetObject.m_srvMailSmtpAddress = this.m_srvMailSmtpAddress;
            copyTargetObject.m_srvMailFromAddress = this.m_srvMailFromAddress;
            copyTargetObject.m_srvMailUserName = this.m_srvMailUserName;
            copyTargetObject.m_srvMailPassword = this.m_srvMailPassword;
            copyTargetObject.m_srvProxyFlag = this.m_srvProxyFlag;
            copyTargetObject.m_srvProxyPort = this.m_srvProxyPort;
            copyTargetObject.m_srvProxyAddress = this.m_srvProxyAddress;
            copyTargetObject.m_srvProxyExceptAdr = this.m_srvProxyExceptAdr;

            copyTargetObject.m_netNwLinkCheck = this.m_netNwLinkCheck;
            copyTargetObject.m_netNetCtrl = this.m_netNetCtrl;
            copyTargetObject.m_netHttpPort = this.m_netHttpPort;
            copyTargetObject.m_netFtpPort = this.m_netFtpPort;
            copyTargetObject.m_netComSpeed = this.m_netComSpeed;
            copyTargetObject.m_netMntComSpeed = this.m_netMntComSpeed;
            copyTargetObject.m_netDnsMode = this.m_netDnsMode;
            copyTargetObject.m_netDnsPrimary = this.m_netDnsPrimary;
            copyTargetObject.m_netDnsSecondary = this.m_netDnsSecondary;
            copyTargetObject.m_netDnsDomainName = this.m_netDnsDomainName;
            // m_netDdnsMode and m_NetDdnsMode further down are distinct fields that differ only in
            // the case of their first letter. Each is copied under its own name.
            copyTargetObject.m_netDdnsMode = this.m_netDdnsMode;
            copyTargetObject.m_netDdnsAccessInterval = this.m_netDdnsAccessInterval;
            copyTargetObject.m_netDdnsUserName = this.m_netDdnsUserName;
            copyTargetObject.m_netDdnsPassword = this.m_netDdnsPassword;
            copyTargetObject.m_netDdnsHostName = this.m_netDdnsHostName;
            copyTargetObject.m_netSnmpCommunity = this.m_netSnmpCommunity;
            copyTargetObject.m_netSnmpContact = this.m_netSnmpContact;
            copyTargetObject.m_netSnmpSystemName = this.m_netSnmpSystemName;
            copyTargetObject.m_netSnmpLoacation = this.m_netSnmpLoacation;
            copyTargetObject.m_netPanpProtNum = this.m_netPanpProtNum;
            copyTargetObject.m_netPanpReTryCnt = this.m_netPanpReTryCnt;
            copyTargetObject.m_athUserAuth = this.m_athUserAuth;
            copyTargetObject.m_athHostAuth = this.m_athHostAuth;

            copyTargetObject.m_mainHourMeterWarn = this.m_mainHourMeterWarn;

            copyTargetObject.m_confEncrypt = this.m_confEncrypt;
            // The encryption password string is carried over as is, so a copy holds the same value
            // as this instance.
            copyTargetObject.m_confEncryptPass = this.m_confEncryptPass;

            copyTargetObject.m_writeFlag = this.m_writeFlag;
            copyTargetObject.m_ndrModel = this.m_ndrModel;

            copyTargetObject.m_setupVer = this.m_setupVer;
            copyTargetObject.m_setupVerSum = this.m_setupVerSum;

            // The fields of the RegRecPr1 block are copied in declaration order, after the main
            // setup data.
            copyTargetObject.m_NetDdnsMode = this.m_NetDdnsMode;
            copyTargetObject.m_NetDdnsTr069Enable = this.m_NetDdnsTr069Enable;
            copyTargetObject.m_NetDdnsViewNetEnable = this.m_NetDdnsViewNetEnable;
            copyTargetObject.m_NetDdnsUpdateEnable = this.m_NetDdnsUpdateEnable;
            copyTargetObject.m_NetDdnsTr069AccessInterval = this.m_NetDdnsTr069AccessInterval;
            copyTargetObject.m_NetDdnsTr069RegistStatus = this.m_NetDdnsTr069RegistStatus;
            copyTargetObject.m_NetDdnsTr069RecorderURL = this.m_NetDdnsTr069RecorderURL;
            copyTargetObject.m_NetDdnsTr069ServiceURL = this.m_NetDdnsTr069ServiceURL;
            copyTargetObject.m_NetDdnsViewNetAccessInterval = this.m_NetDdnsViewNetAccessInterval;
            copyTargetObject.m_NetDdnsViewNetRegistStatus = this.m_NetDdnsViewNetRegistStatus;
            copyTargetObject.m_NetDdnsViewNetRecorderURL = this.m_NetDdnsViewNetRecorderURL;
            copyTargetObject.m_NetDdnsViewNetServiceURL = this.m_NetDdnsViewNetServiceURL;
            copyTargetObject.m_NetDdnsUpdateAccessInterval = this.m_NetDdnsUpdateAccessInterval;
            copyTargetObject.m_NetDdnsUpdateRegistStatus = this.m_NetDdnsUpdateRegistStatus;
            copyTargetObject.m_NetDdnsUpdateHostName = this.m_NetDdnsUpdateHostName;

            #region コールバックテーブルのコピー

            // The get and set tables are rebuilt on the target so their delegates act on the
            // target's own fields. Other tables are copied with Hashtable.Clone, which makes a new
            // table holding the same keys and the same delegate or value objects. Tables that are
            // null here stay unassigned in the target.
            if (null != m_fGetValue)
            {
                // Runs only when this instance already has a getter table, so copying an instance
                // that never ran InitFuncs leaves the target without getter access.
                copyTargetObject.CreateGetValueTable();
            }
            if (null != m_tblCamMaker)
            {
                // Hashtable.Clone gives the target a new table. Adding or removing keys in one
                // instance does not affect the other, but both hold the same value objects.
                copyTargetObject.m_tblCamMaker = (Hashtable)m_tblCamMaker.Clone();
            }
            if (null != m_tblCamModel)
            {
                copyTargetObject.m_tblCamModel = (Hashtable)m_tblCamModel.Clone();
            }
            if (null != m_tblCamCompress)
            {
                copyTargetObject.m_tblCamCompress = (Hashtable)m_tblCamCompress.Clone();
            }
            if (null != m_fSetValue)
            {
                // Rebuilt like the getter table. The SetValue overloads on the target need both
                // tables, because they read the old value through the getter before writing.
                copyTargetObject.CreateSetValueTable();
            }
            
            // Copied so that a copy of an edited object still reports unsaved changes. A copy of
            // an untouched object starts with the flag lowered.
            copyTargetObject.m_flgChanged = m_flgChanged;
            
            if (null != m_fChkValue) 
	        {	
		        // The check table is shallow-cloned rather than rebuilt, so the target holds the
		        // same delegate objects as this instance.
		        copyTargetObject.m_fChkValue = (Hashtable)m_fChkValue.Clone();
	        }

            // The last IP check result is carried over, so IpErrCode on the copy reports the same
            // code until a new check runs on the copy.
            copyTargetObject.m_errIpCheck = m_errIpCheck;
            // The WordingCtrl is shared, not cloned: both instances refer to one wording object.
            copyTargetObject.m_wordCtrl = m_wordCtrl;
            if (null != m_tblStrings)
            {
                copyTargetObject.m_tblStrings = (Hashtable)m_tblStrings.Clone();
            }
            if (null != m_tblStrOnOff)
            {
                copyTargetObject.m_tblStrOnOff = (Hashtable)m_tblStrOnOff.Clone();
            }
            if (null != m_fGetOption)
            {
                copyTargetObject.m_fGetOption = (Hashtable)m_fGetOption.Clone();
            }
            if (null != m_optOnOff)
            {
                copyTargetObject.m_optOnOff = (int[])m_optOnOff.Clone();
            }
            if (null != m_optTimeZone)
            {
                copyTargetObject.m_optTimeZone = (int[])m_optTimeZone.Clone();
            }
            if (null != m_optDateYear)
            {
                copyTargetObject.m_optDateYear = (int[])m_optDateYear.Clone();
            }
            if (null != m_optDateMonth)
            {
                copyTargetObject.m_optDateMonth = (int[])m_optDateMonth.Clone();
            }
            if (null != m_optDateDay)
            {
                copyTargetObject.m_optDateDay = (int[])m_optDateDay.Clone();
            }
            if (null != m_optTimeHour23)
            {
                copyTargetObject.m_optTimeHour23 = (int[])m_optTimeHour23.Clone();
            }
            if (null != m_optTimeHour24)
            {
                copyTargetObject.m_optTimeHour24 = (int[])m_optTimeHour24.Clone();
            }
            if (null != m_optTimeMin)
            {
                copyTargetObject.m_optTimeMin = (int[])m_optTimeMin.Clone();
            }
            if (null != m_optLebel)
            {
                copyTargetObject.m_optLebel = (int[])m_optLebel.Clone();
            }
            if (null != m_optCamPart)
            {
                copyTargetObject.m_optCamPart = (int[])m_optCamPart.Clone();
            }
            if (null != m_optDiskEnd)
            {
                copyTargetObject.m_optDiskEnd = (int[])m_optDiskEnd.Clone();
            }
            if (null != m_optDiskRest)
            {
                copyTargetObject.m_optDiskRest = (int[])m_optDiskRest.Clone();
            }
            if (null != m_fChkOption)
            {
                copyTargetObject.m_fChkOption = (Hashtable)m_fChkOption.Clone();
            }
            if (null != m_fGetTxtProp)
            {
                copyTargetObject.m_fGetTxtProp = (Hashtable)m_fGetTxtProp.Clone();
            }
            if (null != m_fGetLength)
            {
                copyTargetObject.m_fGetLength = (Hashtable)m_fGetLength.Clone();
            }
            if (null != m_fIsEmpty)
            {
                copyTargetObject.m_fIsEmpty = (Hashtable)m_fIsEmpty.Clone();
            }
            if (null != m_fErase)
            {
                copyTargetObject.m_fErase = (Hashtable)m_fErase.Clone();
            }
            if (null != m_tblCamModelComp)
            {
                copyTargetObject.m_tblCamModelComp = (Hashtable)m_tblCamModelComp.Clone();
            }
            if (null != m_tblCamIfNo)
            {
                copyTargetObject.m_tblCamIfNo = (Hashtable)m_tblCamIfNo.Clone();
            }
            #endregion

            // Tables that Copy does not clone or rebuild stay null on a target made by the public
            // Copy, because that target has only been constructed.
            return;
        }

        /// <summary>
        /// 録画設定のコピーを作ります
        /// </summary>
        /// <remarks>派生クラスでのコピー時は派生クラス型で戻ります</remarks>
        public virtual RecProperties Copy()
        {
            // The target is only constructed. It does not run InitFuncs, so it depends on the
            // protected Copy for its tables and its encoding type.
            RecProperties retRecProperties = new RecProperties();
            this.Copy(retRecProperties);
            // The result is a plain RecProperties even when this instance is a derived type.
            // Fields added by a derived class reach the copy only if that class overrides Copy.
            return retRecProperties;
        }

        #region GetValue

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (byte配列型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, ref byte[] itemValue)
        {
            // Stays 0 only until the accessor returns. If the lookup or call fails, the catch
            // throws, and this value is never returned.
            int returnCode = 0;
            try
            {
                // The entry stored under propertyKind must take one index and a ref byte array.
                // The accessor's return code is passed back unchanged, and a code other than 0 is
                // treated as failure by the SetValue overloads.
                returnCode = ((GetValArrayByte_Idx)m_fGetValue[propertyKind])( indexNum , ref itemValue);
            }
            catch (Exception)
            {
                // Any failure is replaced by RecPropertiesException carrying this overload's
                // signature text and the kind. This includes a kind with no entry (the Hashtable
                // gives null, so the call throws NullReferenceException), a delegate of another
                // shape (InvalidCastException), a null table before InitFuncs, or an error inside
                // the accessor. The caught exception is not passed to the new one.
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,class cli::array<unsigned char,1> ^%)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (bool型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="indexNum2">indexNum2</param>
        /// <param name="indexNum3">indexNum3</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, int indexNum2, int indexNum3, ref bool itemValue)
        {
            int returnCode = 0;
            try
            {
                // Three indices select the item. Calling this overload for a kind whose entry
                // takes fewer indices fails at the cast and surfaces as RecPropertiesException,
                // not as a wrong value.
                returnCode = ((GetValBool_tIdx)m_fGetValue[propertyKind])(indexNum, indexNum2, indexNum3, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,int,int,bool %)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (int型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="indexNum2">indexNum2</param>
        /// <param name="indexNum3">indexNum3</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, int indexNum2, int indexNum3, ref int itemValue)
        {
            int returnCode = 0;
            try
            {
                // The three-index int accessor writes its result into itemValue through the ref.
                // The SetValue overload with the same arguments calls this same accessor to read
                // the old value.
                returnCode = ((GetValInt_tIdx)m_fGetValue[propertyKind])( indexNum, indexNum2, indexNum3, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,int,int,int %)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (Rectangle型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="indexNum2">indexNum2</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, int indexNum2, ref Rectangle itemValue)
        {
            int returnCode = 0;
            try
            {
                // The two-index Rectangle accessor fills itemValue. The Rectangle SetValue
                // overload uses this same entry to compare the old value with the new one.
                returnCode = ((GetValRectangle_dIdx)m_fGetValue[propertyKind])(indexNum, indexNum2, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,int,class System::Drawing::Rectangle %)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (string型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="indexNum2">indexNum2</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, int indexNum2, ref string itemValue)
        {
            int retBool = 0;
            try
            {
                // The two-index string accessor may replace the caller's string reference through
                // the ref. The returned code tells whether the read succeeded.
                retBool = ((GetValString_dIdx)m_fGetValue[propertyKind])(indexNum, indexNum2, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,int,class System::String ^%)", propertyKind );
            }
            return retBool;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (bool型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="indexNum2">indexNum2</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, int indexNum2, ref bool itemValue)
        {
            int retBool = 0;
            try
            {
                // The bool entry for this kind must take exactly two indices. The three-index and
                // one-index bool overloads expect other delegate types, so the three are not
                // interchangeable for a given kind.
                retBool = ((GetValBool_dIdx)m_fGetValue[propertyKind])(indexNum, indexNum2, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,int,bool %)", propertyKind );
            }
            return retBool;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (int型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="indexNum2">indexNum2</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, int indexNum2, ref int itemValue)
        {
            int retBool = 0;
            try
            {
                // The same cast-and-call pattern as the other overloads, for a two-index int
                // accessor.
                retBool = ((GetValInt_dIdx)m_fGetValue[propertyKind])(indexNum, indexNum2, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,int,int %)", propertyKind );
            }
            return retBool;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (string型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, ref string itemValue)
        {
            int returnCode = 0;
            try
            {
                // The entry is looked up by kind only. The single index is passed through to the
                // accessor, which decides what range of indices it accepts and what code it
                // returns outside that range.
                returnCode = ((GetValString_Idx)m_fGetValue[propertyKind])(indexNum, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,class System::String ^%)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (DateAndTime型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, ref DateAndTime itemValue)
        {
            int returnCode = 0;
            try
            {
                // DateAndTime is a reference type, so the accessor may hand back an object through
                // the ref. Whether that object is shared with this instance's fields depends on
                // the accessor.
                returnCode = ((GetValDateTime_Idx)m_fGetValue[propertyKind])(indexNum, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,class Lorvolin::Bus::AdminConsole::AcDocument::DateAndTime ^%)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (bool型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, ref bool itemValue)
        {
            int returnCode = 0;
            try
            {
                // The single-index bool accessor for the kind. Its failures reach the caller as
                // RecPropertiesException, not through itemValue.
                returnCode = ((GetValBool_Idx)m_fGetValue[propertyKind])(indexNum, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,bool %)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (int型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, int indexNum, ref int itemValue)
        {
            int returnCode = 0;
            try
            {
                // The single-index int accessor. Because the catch covers lookup, cast and call
                // alike, a caller cannot tell an unknown kind from a failing accessor except by
                // what the exception carries.
                returnCode = ((GetValInt_Idx)m_fGetValue[propertyKind])(indexNum, ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int,int %)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (byte配列型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, ref byte[] itemValue)
        {
            int returnCode = 0;
            try
            {
                // The index-free byte array accessor for kinds that hold one value. Whether the
                // caller receives a new array or this instance's own array depends on the
                // accessor.
                returnCode = ((GetValArrayByte)m_fGetValue[propertyKind])(ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,class cli::array<unsigned char,1> ^%)", propertyKind );
            }

            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (Rectangle型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, ref Rectangle itemValue)
        {
            int returnCode = 0;
            try
            {
                // The index-free Rectangle accessor. Rectangle is a value type, so the caller
                // receives a copy of the stored value.
                returnCode = ((GetValRectangle)m_fGetValue[propertyKind])(ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,class System::Drawing::Rectangle %)", propertyKind );
            }

            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (string型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, ref string itemValue)
        {
            int returnCode = 0;
            try
            {
                // The index-free string accessor. The ref string is replaced by whatever the
                // accessor assigns.
                returnCode = ((GetValString)m_fGetValue[propertyKind])(ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,class System::String ^%)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (DateAndTime型)
        /// </summary>
        /// <param name="propertyKind">PropertyKind</param>
        /// <param name="itemValue">ItemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, ref DateAndTime itemValue)
        {
            int returnCode = 0;
            try
            {
                // The index-free DateAndTime accessor, used for kinds that hold a single date and
                // time.
                returnCode = ((GetValDateTime)m_fGetValue[propertyKind])(ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,class Lorvolin::Bus::AdminConsole::AcDocument::DateAndTime ^%)", propertyKind );
            }

            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (Bool型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, ref bool itemValue)
        {
            int returnCode = 0;
            try
            {
                // The index-free bool accessor. Like every GetValue overload here, it leaves the
                // change flag untouched.
                returnCode = ((GetValBool)m_fGetValue[propertyKind])(ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,bool %)", propertyKind );
            }

            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (float型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, ref float itemValue)
        {
            int returnCode = 0;
            try
            {
                // The index-free float accessor. Casting fails unless the stored delegate has
                // exactly this float signature.
                returnCode = ((GetValFloat)m_fGetValue[propertyKind])(ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,float %)", propertyKind );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを入手します (int型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int GetValue(int propertyKind, ref int itemValue)
        {
            int returnCode = 0;
            try
            {
                // The index-free int accessor, the simplest form of the lookup.
                returnCode = ((GetValInt)m_fGetValue[propertyKind])(ref itemValue);
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetValue(int,int %)", propertyKind );
            }
            return returnCode;
        }

        #endregion

        #region SetValue

        /// <summary>
        /// 条件まで絞ったプロパティを設定します (byte配列型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int SetValue(int propertyKind, int indexNum, byte[] itemValue)
        {
            int returnCode = 0;
            try
            {
                // This overload writes straight through the set table without reading the old
                // value, so the change flag is raised on every write.
                m_flgChanged = true;
                // The flag was raised on the line above before this call, so it stays raised even
                // if the accessor then fails or returns a code other than 0.
                returnCode = ((SetValArrayByte_Idx)m_fSetValue[propertyKind])(indexNum, itemValue);
            }
            catch (Exception)
            {
                // Unlike GetValue, the exception also carries the value that was being written, so
                // the rejected input can be reported.
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,class cli::array<unsigned char,1> ^)", propertyKind, itemValue );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを設定します (bool型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="indexNum2">indexNum2</param>
        /// <param name="indexNum3">indexNum3</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int SetValue(int propertyKind, int indexNum, int indexNum2, int indexNum3, [MarshalAs(UnmanagedType.U1)] bool itemValue)
        {
            int returnCode = 0;
            try
            {
                // Casting a missing entry's null succeeds, so a kind without a setter of this
                // shape fails only later, when the setter is invoked.
                SetValBool_tIdx fSetValue = (SetValBool_tIdx)m_fSetValue[propertyKind];

                bool orgItemValue = false;
                GetValBool_tIdx fGetValue = (GetValBool_tIdx)m_fGetValue[propertyKind];
                // The current value is read first through the getter stored under the same kind. A
                // settable kind therefore also needs a getter of the matching three-index shape,
                // or this overload fails.
                returnCode = fGetValue( indexNum, indexNum2, indexNum3, ref orgItemValue );
                // If the read fails, its code is returned as is: nothing is written and the change
                // flag is left as it was.
                if( returnCode != 0 )
                    return returnCode;

                // Equal values leave the flag unchanged, but a flag already raised by an earlier
                // write is never lowered here. Example: stored true, written true keeps the flag;
                // stored false, written true raises it.
                if( orgItemValue != itemValue )
                {
                    m_flgChanged = true;
                }

                // The setter is called even when the value is unchanged, and its code becomes the
                // result. A rejected write after a real difference still leaves the flag raised.
                returnCode = fSetValue( indexNum, indexNum2, indexNum3, itemValue );
            }

            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,int,int,bool)", propertyKind, itemValue );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを設定します (int型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="indexNum2">indexNum2</param>
        /// <param name="indexNum3">indexNum3</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int SetValue(int propertyKind, int indexNum, int indexNum2, int indexNum3, int itemValue)
        {
            int returnCode = 0;
            try
            {
                SetValInt_tIdx fSetValue = (SetValInt_tIdx)m_fSetValue[propertyKind];

                int orgItemValue = 0;
                GetValInt_tIdx fGetValue = (GetValInt_tIdx)m_fGetValue[propertyKind];
                // Reads the old int value through the matching getter, so the comparison below
                // sees what is stored right now.
                returnCode = fGetValue( indexNum, indexNum2, indexNum3, ref orgItemValue );
                if( returnCode != 0 )
                    return returnCode;

                // Example: stored 3, written 3 leaves the flag as it was; stored 3, written 7
                // raises it before the setter runs. If the setter then rejects 7 with a code other
                // than 0, the flag stays raised.
                if( orgItemValue != itemValue )
                {
                    m_flgChanged = true;
                }

                // The setter's return code becomes the result. A code other than 0 here means the
                // write was refused after the flag may already have been raised.
                returnCode = fSetValue( indexNum, indexNum2, indexNum3, itemValue );
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,int,int,int)", propertyKind, itemValue );
            }
            return returnCode;
        }

        /// <summary>
        /// 条件まで絞ったプロパティを設定します (Rectangle型)
        /// </summary>
        /// <param name="propertyKind">propertyKind</param>
        /// <param name="indexNum">indexNum</param>
        /// <param name="indexNum2">indexNum2</param>
        /// <param name="itemValue">itemValue</param>
        /// <returns>処理結果</returns>
        public int SetValue(int propertyKind, int indexNum, int indexNum2, Rectangle itemValue)
        {
            int returnCode = 0;
            try
            {
                SetValRectangle_dIdx fSetValue = (SetValRectangle_dIdx)m_fSetValue[propertyKind];

                Rectangle orgItemValue = new Rectangle();
                GetValRectangle_dIdx fGetValue = (GetValRectangle_dIdx)m_fGetValue[propertyKind];
                // The read uses the two-index Rectangle getter for the same kind. If it returns a
                // code other than 0, this overload returns that code without writing.
                returnCode = fGetValue( indexNum, indexNum2, ref orgItemValue );
                if( returnCode != 0 )
                    return returnCode;

                // Rectangle comparison checks X, Y, Width and Height. Example: {10,20,100,50}
                // against {10,20,100,60} differs only in Height and still raises the flag.
                if( orgItemValue != itemValue )
                {
                    m_flgChanged = true;
                }

                // Rectangle is a value type, so the setter receives its own copy of itemValue.
                // Later changes to the caller's variable do not reach the stored setting.
                returnCode = fSetValue( indexNum, indexNum2, itemValue );
            }
            catch (Exception)
            {
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,int,class System::Drawing::Rectangle)", propertyKind, itemValue );
            }
            return returnCode;
        }

        #endregion

    } // 録画設定データ記録クラス

#endregion

}
