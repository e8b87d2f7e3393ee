/*
 * Holds the stored settings for one piece of equipment: identity and catalog names, network
 * address and ports, a time zone with ten summer-time on/off pairs, protocol flags, live
 * resolutions, two banks of 32 nullable connection-index slots, login credentials, several mode
 * values and an int-keyed camera list. State moves in three ways. The copy constructor, reached
 * through Clone, copies each explicitly declared field and clones each camera. GetObjectData
 * writes those same fields under string keys, and the private constructor reads them back by the
 * same keys. Every property except IconType only reads or writes its field without checks.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel {

    /// <summary>
    /// The class implements ISerializable, so the key strings in GetObjectData and the
    /// deserializing constructor are the stored format, not the field names. Renaming a field is
    /// harmless, but renaming or removing a key breaks reading data already written.
    /// </summary>
    [Serializable] // 保存選択モニタを永続化するため、[Serializable] が必要
    public sealed class EquipmentModel : ICloneable, ISerializable
    {
        // 機器ID
        private int _equipmentId;

        /// <summary>
        /// カタログ名
        /// CamDataに格納される対応機種の国
        /// </summary>
        private string _catalogName;

        /// カタログ名(表示用)
        private string _dispCatalogName;
        /// <summary>
        /// Base catalog name, kept beside the catalog and display names. Nothing in this class
        /// derives it from those two, so callers must set it themselves. The copy constructor
        /// carries it over and serialization stores it under the key "baseCatalogName".
        /// </summary>
        private string _baseCatalogName;

        /// <summary>
        /// バージョン番号
        /// </summary>
        private string _versionNo;

        // 機器名
        private string _equipmentName;

        // 機器種別
        private int _equipmentType;

        // IPアドレス
        private string _iPAddress;

        // HTTPポート番号
        private int _httpPortNo;

        // FTPポート番号
        private int _ftpPortNo;

        // MACアドレス
        private string _macAddress;

        // タイムゾーン
        private int _timeZone;

        // タイムゾーンタイプ
        private int _timeZoneType;

        /// <summary>
        /// サマータイム有効開始【月】
        /// </summary>
        private DateTime? _summerOnDateTime1;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime1;

        // サマータイム有効開始【月】
        private DateTime? _summerOnDateTime2;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime2;

        // サマータイム有効開始【月】
        private DateTime? _summerOnDateTime3;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime3;

        // サマータイム有効開始【月】
        private DateTime? _summerOnDateTime4;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime4;

        // サマータイム有効開始【月】
        private DateTime? _summerOnDateTime5;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime5;

        // サマータイム有効開始【月】
        private DateTime? _summerOnDateTime6;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime6;

        // サマータイム有効開始【月】
        private DateTime? _summerOnDateTime7;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime7;

        // サマータイム有効開始【月】
        private DateTime? _summerOnDateTime8;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime8;

        // サマータイム有効開始【月】
        private DateTime? _summerOnDateTime9;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime9;

        // サマータイム有効開始【月】
        private DateTime? _summerOnDateTime10;

        // サマータイム有効終了【日時】
        private DateTime? _summerOffDateTime10;

        // HTTPを使用する(Use CGI)フラグ
        private Boolean _useHttpFlag;

        // FTPを使用するフラグ
        private Boolean _useFtpFlag;

        // SSLフラグ
        private Boolean _sslFlag;

        // 1画面時ライブ画像解像度
        private int _liveResolutionScreen1;

        // 4画面時ライブ画像解像度
        private int _liveResolutionScreen4;

        // 接続インデックス1    
        private long? _terminal1Camera164;

        // 接続インデックス2    
        private long? _terminal2Camera164;

        // 接続インデックス3
        private long? _terminal3Camera164;

        // 接続インデックス4
        private long? _terminal4Camera164;

        // 接続インデックス5   
        private long? _terminal5Camera164;

        // 接続インデックス6    
        private long? _terminal6Camera164;

        // 接続インデックス7
        private long? _terminal7Camera164;

        // 接続インデックス8
        private long? _terminal8Camera164;

        // 接続インデックス9   
        private long? _terminal9Camera164;

        // 接続インデックス10    
        private long? _terminal10Camera164;

        // 接続インデックス11
        private long? _terminal11Camera164;

        // 接続インデックス12
        private long? _terminal12Camera164;

        // 接続インデックス13   
        private long? _terminal13Camera164;

        // 接続インデックス14    
        private long? _terminal14Camera164;

        // 接続インデックス15
        private long? _terminal15Camera164;

        // 接続インデックス16
        private long? _terminal16Camera164;

        // 接続インデックス17   
        private long? _terminal17Camera164;

        // 接続インデックス18    
        private long? _terminal18Camera164;

        // 接続インデックス19
        private long? _terminal19Camera164;

        // 接続インデックス20
        private long? _terminal20Camera164;

        // 接続インデックス21   
        private long? _terminal21Camera164;

        // 接続インデックス22    
        private long? _terminal22Camera164;

        // 接続インデックス23
        private long? _terminal23Camera164;

        // 接続インデックス24
        private long? _terminal24Camera164;

        // 接続インデックス25   
        private long? _terminal25Camera164;

        // 接続インデックス26    
        private long? _terminal26Camera164;

        // 接続インデックス27
        private long? _terminal27Camera164;

        // 接続インデックス28
        private long? _terminal28Camera164;

        // 接続インデックス29   
        private long? _terminal29Camera164;

        // 接続インデックス30    
        private long? _terminal30Camera164;

        // 接続インデックス31
        private long? _terminal31Camera164;

        // 接続インデックス32
        private long? _terminal32Camera164;

        // カメラ情報
        private SortedList<int, CameraModel> _cameraList = new SortedList<int, CameraModel>();

        // 機器ログインID
        private String _equipmentLoginId;

        // 機器ログインPassword
        private String _equipmentLoginPass;

        // 自動追尾機能
        private int _autoTracking;

        // 45シリーズ対応
        /// <summary>
        /// 4ストリームモード
        /// </summary>
        private int _fourStreamMode;

        /// <summary>
        /// 計算用の旧タイムゾーン
        /// </summary>
        private string _timeZoneArea = "";

        /// <summary>
        ///  案件115799
        ///  機器情報.タイムゾーン同期を追加
        /// </summary>
        private bool _timeSync;

        //案件112079
        /// <summary>
        ///  フェールオーバーモード
        /// </summary>
        private int _failoverMode;

        //案件112079
        /// <summary>
        /// 認証中継
        /// </summary>
        private HttpConnection.AuthenticationType _authentication;

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal1Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal2Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal3Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal4Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal5Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal6Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal7Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal8Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal9Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal10Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal11Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal12Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal13Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal14Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal15Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal16Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal17Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal18Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal19Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal20Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal21Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal22Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal23Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal24Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal25Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal26Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal27Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal28Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal29Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal30Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal31Camera65_128;
        /// <summary>
        /// 接続先機器Cameraインデックス(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        private long? _terminal32Camera65_128;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EquipmentModel() {
        }

        /// <summary>
        /// Copy constructor used by Clone. Strings, value types and the nullable DateTime and long
        /// fields are copied by assignment. Only the camera list is rebuilt element by element, so
        /// the copy shares no mutable camera objects with the source. A null source throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public EquipmentModel(EquipmentModel source) {
            // Values are read through the source's public properties rather than its fields. Each
            // property read here returns its field unchanged, so the outcome is the same as a
            // field copy. IconType is not read, because it holds no stored value and is looked up
            // from EquipmentId on demand.
            this._equipmentId = source.EquipmentId;
            this._catalogName = source.CatalogName;
            this._dispCatalogName = source.DispCatalogName;
            // The three catalog-related names are copied independently. The copy keeps whatever
            // combination the source holds, including nulls, and nothing checks that the names
            // agree with one another.
            this._baseCatalogName = source.BaseCatalogName;
            this._versionNo = source.VersionNo;
            this._equipmentName = source.EquipmentName;
            this._equipmentType = source.EquipmentType;
            // IPAddress and MacAddress are strings, so only the references are copied. Strings
            // cannot be changed in place, so a later assignment on either model leaves the other
            // one untouched.
            this._iPAddress = source.IPAddress;
            // The HTTP and FTP port numbers are plain ints copied as they are. A port is copied
            // even when its UseHttpFlag or UseFtpFlag is false, because the flags and ports are
            // separate fields.
            this._httpPortNo = source.HttpPortNo;
            this._ftpPortNo = source.FtpPortNo;
            this._macAddress = source.MacAddress;
            // TimeZone and TimeZoneType are copied as raw ints. This constructor checks no
            // relation between them, or between them and TimeZoneArea or TimeSync further down.
            this._timeZone = source.TimeZone;
            this._timeZoneType = source.TimeZoneType;
            // The twenty summer-time fields form ten on/off pairs numbered 1 to 10. DateTime? is a
            // value type, so each assignment copies the value, and a later change on either object
            // stays on that object. A null slot stays null in the copy rather than becoming
            // DateTime.MinValue.
            this._summerOnDateTime1 = source.SummerOnDateTime1;
            this._summerOffDateTime1 = source.SummerOffDateTime1;
            this._summerOnDateTime2 = source.SummerOnDateTime2;
            this._summerOffDateTime2 = source.SummerOffDateTime2;
            this._summerOnDateTime3 = source.SummerOnDateTime3;
            this._summerOffDateTime3 = source.SummerOffDateTime3;
            this._summerOnDateTime4 = source.SummerOnDateTime4;
            this._summerOffDateTime4 = source.SummerOffDateTime4;
            this._summerOnDateTime5 = source.SummerOnDateTime5;
            this._summerOffDateTime5 = source.SummerOffDateTime5;
            this._summerOnDateTime6 = source.SummerOnDateTime6;
            this._summerOffDateTime6 = source.SummerOffDateTime6;
            this._summerOnDateTime7 = source.SummerOnDateTime7;
            this._summerOffDateTime7 = source.SummerOffDateTime7;
            this._summerOnDateTime8 = source.SummerOnDateTime8;
            this._summerOffDateTime8 = source.SummerOffDateTime8;
            this._summerOnDateTime9 = source.SummerOnDateTime9;
            this._summerOffDateTime9 = source.SummerOffDateTime9;
            this._summerOnDateTime10 = source.SummerOnDateTime10;
            this._summerOffDateTime10 = source.SummerOffDateTime10;
            // The HTTP, FTP and SSL flags are copied as three separate bools. Any combination is
            // kept as it is, for example SslFlag true with UseHttpFlag false.
            this._useHttpFlag = source.UseHttpFlag;
            this._useFtpFlag = source.UseFtpFlag;
            this._sslFlag = source.SslFlag;
            // The one-screen and four-screen live resolutions are separate ints. Each is copied as
            // its stored code, with no mapping between the two.
            this._liveResolutionScreen1 = source.LiveResolutionScreen1;
            this._liveResolutionScreen4 = source.LiveResolutionScreen4;
            // This starts the first bank of 32 connection-index slots. long? is a value type, so
            // each slot is copied by value. A null slot stays null and is not turned into 0, which
            // keeps "no index" apart from index 0 in the copy.
            this._terminal1Camera164 = source.Terminal1Camera164;
            this._terminal2Camera164 = source.Terminal2Camera164;
            this._terminal3Camera164 = source.Terminal3Camera164;
            this._terminal4Camera164 = source.Terminal4Camera164;
            this._terminal5Camera164 = source.Terminal5Camera164;
            this._terminal6Camera164 = source.Terminal6Camera164;
            this._terminal7Camera164 = source.Terminal7Camera164;
            this._terminal8Camera164 = source.Terminal8Camera164;
            this._terminal9Camera164 = source.Terminal9Camera164;
            this._terminal10Camera164 = source.Terminal10Camera164;
            this._terminal11Camera164 = source.Terminal11Camera164;
            this._terminal12Camera164 = source.Terminal12Camera164;
            this._terminal13Camera164 = source.Terminal13Camera164;
            this._terminal14Camera164 = source.Terminal14Camera164;
            this._terminal15Camera164 = source.Terminal15Camera164;
            this._terminal16Camera164 = source.Terminal16Camera164;
            this._terminal17Camera164 = source.Terminal17Camera164;
            this._terminal18Camera164 = source.Terminal18Camera164;
            this._terminal19Camera164 = source.Terminal19Camera164;
            this._terminal20Camera164 = source.Terminal20Camera164;
            this._terminal21Camera164 = source.Terminal21Camera164;
            this._terminal22Camera164 = source.Terminal22Camera164;
            this._terminal23Camera164 = source.Terminal23Camera164;
            this._terminal24Camera164 = source.Terminal24Camera164;
            this._terminal25Camera164 = source.Terminal25Camera164;
            this._terminal26Camera164 = source.Terminal26Camera164;
            this._terminal27Camera164 = source.Terminal27Camera164;
            this._terminal28Camera164 = source.Terminal28Camera164;
            this._terminal29Camera164 = source.Terminal29Camera164;
            this._terminal30Camera164 = source.Terminal30Camera164;
            this._terminal31Camera164 = source.Terminal31Camera164;
            this._terminal32Camera164 = source.Terminal32Camera164;
            // The second bank of 32 slots is copied the same way as the first. The banks are
            // separate fields, so slot 1 here and slot 1 in the first bank can hold different
            // values, or both can be null.
            this._terminal1Camera65_128 = source.Terminal1Camera65_128;
            this._terminal2Camera65_128 = source.Terminal2Camera65_128;
            this._terminal3Camera65_128 = source.Terminal3Camera65_128;
            this._terminal4Camera65_128 = source.Terminal4Camera65_128;
            this._terminal5Camera65_128 = source.Terminal5Camera65_128;
            this._terminal6Camera65_128 = source.Terminal6Camera65_128;
            this._terminal7Camera65_128 = source.Terminal7Camera65_128;
            this._terminal8Camera65_128 = source.Terminal8Camera65_128;
            this._terminal9Camera65_128 = source.Terminal9Camera65_128;
            this._terminal10Camera65_128 = source.Terminal10Camera65_128;
            this._terminal11Camera65_128 = source.Terminal11Camera65_128;
            this._terminal12Camera65_128 = source.Terminal12Camera65_128;
            this._terminal13Camera65_128 = source.Terminal13Camera65_128;
            this._terminal14Camera65_128 = source.Terminal14Camera65_128;
            this._terminal15Camera65_128 = source.Terminal15Camera65_128;
            this._terminal16Camera65_128 = source.Terminal16Camera65_128;
            this._terminal17Camera65_128 = source.Terminal17Camera65_128;
            this._terminal18Camera65_128 = source.Terminal18Camera65_128;
            this._terminal19Camera65_128 = source.Terminal19Camera65_128;
            this._terminal20Camera65_128 = source.Terminal20Camera65_128;
            this._terminal21Camera65_128 = source.Terminal21Camera65_128;
            this._terminal22Camera65_128 = source.Terminal22Camera65_128;
            this._terminal23Camera65_128 = source.Terminal23Camera65_128;
            this._terminal24Camera65_128 = source.Terminal24Camera65_128;
            this._terminal25Camera65_128 = source.Terminal25Camera65_128;
            this._terminal26Camera65_128 = source.Terminal26Camera65_128;
            this._terminal27Camera65_128 = source.Terminal27Camera65_128;
            this._terminal28Camera65_128 = source.Terminal28Camera65_128;
            this._terminal29Camera65_128 = source.Terminal29Camera65_128;
            this._terminal30Camera65_128 = source.Terminal30Camera65_128;
            this._terminal31Camera65_128 = source.Terminal31Camera65_128;
            this._terminal32Camera65_128 = source.Terminal32Camera65_128;
            // A new list is filled rather than assigning source.CameraList, so adding or removing
            // cameras on the copy never changes the source. A null source list, or a null
            // CameraModel entry, throws here.
            foreach (KeyValuePair<int, CameraModel> kvp in source.CameraList)
            {
                // Keys come from another SortedList and are already unique, so Add cannot hit a
                // duplicate key. Each camera is cloned so edits to one model's cameras stay out of
                // the other's.
                this._cameraList.Add(kvp.Key, (CameraModel)kvp.Value.Clone());
            }
            // Login ID and password are copied as plain string references along with the rest of
            // the settings.
            this._equipmentLoginId = source.EquipmentLoginId;
            // The password string is copied by reference like the other strings. The copy
            // therefore starts with exactly the same credential text as the source.
            this._equipmentLoginPass = source.EquipmentLoginPass;
            // AutoTracking is copied as its current number. A copy taken while the value is 1 or 2
            // carries that state rather than starting at 0.
            this._autoTracking = source.AutoTracking;
            // FourStreamMode is copied as a raw int, with no check against the camera list or the
            // resolution fields.
            this._fourStreamMode = source.FourStreamMode;
            // The field starts as "" in a new instance, but the copy takes whatever the source
            // holds, including null.
            this._timeZoneArea = source.TimeZoneArea;
            // TimeSync is a plain bool. Copying it does not touch TimeZone, TimeZoneType or
            // TimeZoneArea.
            this._timeSync = source.TimeSync;
            // FailoverMode is copied as a raw int. Where these last assignments sit in the
            // constructor makes no difference, because each one writes only its own field.
            this._failoverMode = source.FailoverMode;
            // Authentication is an enum copied by value. A numeric value that has no named member
            // in the enum is still copied unchanged.
            this._authentication = source.Authentication;
        }

        /// <summary>
        /// オブジェクトのデシリアライズを行うコンストラクタ
        /// webサービスで使用される
        /// </summary>
        private EquipmentModel(SerializationInfo info, StreamingContext context)
        {
            // Guard required by the ISerializable pattern. Without it, a null info would fail on
            // the first GetValue with a less clear exception.
            if (info == null)
                throw new System.ArgumentNullException("info");
            // Every key read here must have been written by GetObjectData. GetValue throws
            // SerializationException when a name is absent, so data written without a key added
            // later cannot be read by this constructor.
            _equipmentId = (int)info.GetValue("equipmentId", typeof(int));
            // GetValue returns null for a string entry that was written as null, and the cast to
            // string accepts null. A model saved with no catalog name therefore comes back with
            // none.
            _catalogName = (string)info.GetValue("catalogName", typeof(string));
            // The display catalog name is restored independently of CatalogName. A stored pair
            // that disagrees is read back exactly as it was written.
            _dispCatalogName = (string)info.GetValue("dispCatalogName", typeof(string));
            _baseCatalogName = (string)info.GetValue("baseCatalogName", typeof(string));
            // VersionNo is kept as text and is not parsed here. Any stored string, including null
            // or an empty one, is restored as it is.
            _versionNo = (string)info.GetValue("versionNo", typeof(string));
            // EquipmentName comes back as stored. ToString later turns a null or empty name into
            // "--" for logs, but the field itself keeps the null or empty value.
            _equipmentName = (string)info.GetValue("equipmentName", typeof(string));
            // EquipmentType is read as an int with no lookup against known types, so an
            // unrecognised value loads without error.
            _equipmentType = (int)info.GetValue("equipmentType", typeof(int));
            // The key here is "ipAddress", while the field and property are spelled with "iP" and
            // "IP". Stored data depends on the key, not on the member name.
            _iPAddress = (string)info.GetValue("ipAddress", typeof(string));
            // Ports are read as plain ints. Any stored value, including 0 or a negative number, is
            // restored without a range check.
            _httpPortNo = (int)info.GetValue("httpPortNo", typeof(int));
            _ftpPortNo = (int)info.GetValue("ftpPortNo", typeof(int));
            // The MAC address string is restored in whatever text form it was written, with no
            // normalisation of case or separators.
            _macAddress = (string)info.GetValue("macAddress", typeof(string));
            // TimeZone and TimeZoneType come back as the ints that were written. No table of zones
            // is consulted while reading.
            _timeZone = (int)info.GetValue("timeZone", typeof(int));
            _timeZoneType = (int)info.GetValue("timeZoneType", typeof(int));
            // Summer-time boundaries are nullable. A slot that was never set round-trips as null
            // rather than as DateTime.MinValue.
            _summerOnDateTime1 = (DateTime?)info.GetValue("summerOnDateTime1", typeof(DateTime?));
            // Each off entry is read under its own key, so a pair can come back with only one side
            // set, for example an on time with a null off time.
            _summerOffDateTime1 = (DateTime?)info.GetValue("summerOffDateTime1", typeof(DateTime?));
            _summerOnDateTime2 = (DateTime?)info.GetValue("summerOnDateTime2", typeof(DateTime?));
            _summerOffDateTime2 = (DateTime?)info.GetValue("summerOffDateTime2", typeof(DateTime?));
            _summerOnDateTime3 = (DateTime?)info.GetValue("summerOnDateTime3", typeof(DateTime?));
            _summerOffDateTime3 = (DateTime?)info.GetValue("summerOffDateTime3", typeof(DateTime?));
            _summerOnDateTime4 = (DateTime?)info.GetValue("summerOnDateTime4", typeof(DateTime?));
            _summerOffDateTime4 = (DateTime?)info.GetValue("summerOffDateTime4", typeof(DateTime?));
            _summerOnDateTime5 = (DateTime?)info.GetValue("summerOnDateTime5", typeof(DateTime?));
            _summerOffDateTime5 = (DateTime?)info.GetValue("summerOffDateTime5", typeof(DateTime?));
            _summerOnDateTime6 = (DateTime?)info.GetValue("summerOnDateTime6", typeof(DateTime?));
            _summerOffDateTime6 = (DateTime?)info.GetValue("summerOffDateTime6", typeof(DateTime?));
            _summerOnDateTime7 = (DateTime?)info.GetValue("summerOnDateTime7", typeof(DateTime?));
            _summerOffDateTime7 = (DateTime?)info.GetValue("summerOffDateTime7", typeof(DateTime?));
            _summerOnDateTime8 = (DateTime?)info.GetValue("summerOnDateTime8", typeof(DateTime?));
            _summerOffDateTime8 = (DateTime?)info.GetValue("summerOffDateTime8", typeof(DateTime?));
            _summerOnDateTime9 = (DateTime?)info.GetValue("summerOnDateTime9", typeof(DateTime?));
            _summerOffDateTime9 = (DateTime?)info.GetValue("summerOffDateTime9", typeof(DateTime?));
            _summerOnDateTime10 = (DateTime?)info.GetValue("summerOnDateTime10", typeof(DateTime?));
            _summerOffDateTime10 = (DateTime?)info.GetValue("summerOffDateTime10", typeof(DateTime?));
            // Each flag key must hold a value that GetValue can convert to Boolean. If the
            // conversion fails, GetValue throws and deserialization of the whole model stops.
            _useHttpFlag = (Boolean)info.GetValue("useHttpFlag", typeof(Boolean));
            _useFtpFlag = (Boolean)info.GetValue("useFtpFlag", typeof(Boolean));
            _sslFlag = (Boolean)info.GetValue("sslFlag", typeof(Boolean));
            // Both resolution codes are read as ints under their own keys, "liveResolutionScreen1"
            // and "liveResolutionScreen4". These names must match the writer character for
            // character.
            _liveResolutionScreen1 = (int)info.GetValue("liveResolutionScreen1", typeof(int));
            _liveResolutionScreen4 = (int)info.GetValue("liveResolutionScreen4", typeof(int));
            // Connection indexes are nullable longs. Null means the slot holds no index and is
            // kept distinct from 0.
            _terminal1Camera164 = (long?)info.GetValue("terminal1Camera164", typeof(long?));
            // Keys in the first bank follow the pattern "terminal" plus the slot number plus
            // "Camera164". For slot 2 the key is "terminal2Camera164".
            _terminal2Camera164 = (long?)info.GetValue("terminal2Camera164", typeof(long?));
            _terminal3Camera164 = (long?)info.GetValue("terminal3Camera164", typeof(long?));
            _terminal4Camera164 = (long?)info.GetValue("terminal4Camera164", typeof(long?));
            _terminal5Camera164 = (long?)info.GetValue("terminal5Camera164", typeof(long?));
            _terminal6Camera164 = (long?)info.GetValue("terminal6Camera164", typeof(long?));
            _terminal7Camera164 = (long?)info.GetValue("terminal7Camera164", typeof(long?));
            _terminal8Camera164 = (long?)info.GetValue("terminal8Camera164", typeof(long?));
            _terminal9Camera164 = (long?)info.GetValue("terminal9Camera164", typeof(long?));
            _terminal10Camera164 = (long?)info.GetValue("terminal10Camera164", typeof(long?));
            _terminal11Camera164 = (long?)info.GetValue("terminal11Camera164", typeof(long?));
            _terminal12Camera164 = (long?)info.GetValue("terminal12Camera164", typeof(long?));
            _terminal13Camera164 = (long?)info.GetValue("terminal13Camera164", typeof(long?));
            _terminal14Camera164 = (long?)info.GetValue("terminal14Camera164", typeof(long?));
            _terminal15Camera164 = (long?)info.GetValue("terminal15Camera164", typeof(long?));
            _terminal16Camera164 = (long?)info.GetValue("terminal16Camera164", typeof(long?));
            _terminal17Camera164 = (long?)info.GetValue("terminal17Camera164", typeof(long?));
            _terminal18Camera164 = (long?)info.GetValue("terminal18Camera164", typeof(long?));
            _terminal19Camera164 = (long?)info.GetValue("terminal19Camera164", typeof(long?));
            _terminal20Camera164 = (long?)info.GetValue("terminal20Camera164", typeof(long?));
            _terminal21Camera164 = (long?)info.GetValue("terminal21Camera164", typeof(long?));
            _terminal22Camera164 = (long?)info.GetValue("terminal22Camera164", typeof(long?));
            _terminal23Camera164 = (long?)info.GetValue("terminal23Camera164", typeof(long?));
            _terminal24Camera164 = (long?)info.GetValue("terminal24Camera164", typeof(long?));
            _terminal25Camera164 = (long?)info.GetValue("terminal25Camera164", typeof(long?));
            _terminal26Camera164 = (long?)info.GetValue("terminal26Camera164", typeof(long?));
            _terminal27Camera164 = (long?)info.GetValue("terminal27Camera164", typeof(long?));
            _terminal28Camera164 = (long?)info.GetValue("terminal28Camera164", typeof(long?));
            _terminal29Camera164 = (long?)info.GetValue("terminal29Camera164", typeof(long?));
            _terminal30Camera164 = (long?)info.GetValue("terminal30Camera164", typeof(long?));
            _terminal31Camera164 = (long?)info.GetValue("terminal31Camera164", typeof(long?));
            _terminal32Camera164 = (long?)info.GetValue("terminal32Camera164", typeof(long?));
            // Keys in the second bank follow the pattern "terminal" plus the slot number plus
            // "Camera65_128". For slot 7 the key is "terminal7Camera65_128". Renaming any of these
            // 32 keys stops data written earlier from loading.
            _terminal1Camera65_128 = (long?)info.GetValue("terminal1Camera65_128", typeof(long?));
            _terminal2Camera65_128 = (long?)info.GetValue("terminal2Camera65_128", typeof(long?));
            _terminal3Camera65_128 = (long?)info.GetValue("terminal3Camera65_128", typeof(long?));
            _terminal4Camera65_128 = (long?)info.GetValue("terminal4Camera65_128", typeof(long?));
            _terminal5Camera65_128 = (long?)info.GetValue("terminal5Camera65_128", typeof(long?));
            _terminal6Camera65_128 = (long?)info.GetValue("terminal6Camera65_128", typeof(long?));
            _terminal7Camera65_128 = (long?)info.GetValue("terminal7Camera65_128", typeof(long?));
            _terminal8Camera65_128 = (long?)info.GetValue("terminal8Camera65_128", typeof(long?));
            _terminal9Camera65_128 = (long?)info.GetValue("terminal9Camera65_128", typeof(long?));
            _terminal10Camera65_128 = (long?)info.GetValue("terminal10Camera65_128", typeof(long?));
            _terminal11Camera65_128 = (long?)info.GetValue("terminal11Camera65_128", typeof(long?));
            _terminal12Camera65_128 = (long?)info.GetValue("terminal12Camera65_128", typeof(long?));
            _terminal13Camera65_128 = (long?)info.GetValue("terminal13Camera65_128", typeof(long?));
            _terminal14Camera65_128 = (long?)info.GetValue("terminal14Camera65_128", typeof(long?));
            _terminal15Camera65_128 = (long?)info.GetValue("terminal15Camera65_128", typeof(long?));
            _terminal16Camera65_128 = (long?)info.GetValue("terminal16Camera65_128", typeof(long?));
            _terminal17Camera65_128 = (long?)info.GetValue("terminal17Camera65_128", typeof(long?));
            _terminal18Camera65_128 = (long?)info.GetValue("terminal18Camera65_128", typeof(long?));
            _terminal19Camera65_128 = (long?)info.GetValue("terminal19Camera65_128", typeof(long?));
            _terminal20Camera65_128 = (long?)info.GetValue("terminal20Camera65_128", typeof(long?));
            _terminal21Camera65_128 = (long?)info.GetValue("terminal21Camera65_128", typeof(long?));
            _terminal22Camera65_128 = (long?)info.GetValue("terminal22Camera65_128", typeof(long?));
            _terminal23Camera65_128 = (long?)info.GetValue("terminal23Camera65_128", typeof(long?));
            _terminal24Camera65_128 = (long?)info.GetValue("terminal24Camera65_128", typeof(long?));
            _terminal25Camera65_128 = (long?)info.GetValue("terminal25Camera65_128", typeof(long?));
            _terminal26Camera65_128 = (long?)info.GetValue("terminal26Camera65_128", typeof(long?));
            _terminal27Camera65_128 = (long?)info.GetValue("terminal27Camera65_128", typeof(long?));
            _terminal28Camera65_128 = (long?)info.GetValue("terminal28Camera65_128", typeof(long?));
            _terminal29Camera65_128 = (long?)info.GetValue("terminal29Camera65_128", typeof(long?));
            _terminal30Camera65_128 = (long?)info.GetValue("terminal30Camera65_128", typeof(long?));
            _terminal31Camera65_128 = (long?)info.GetValue("terminal31Camera65_128", typeof(long?));
            // This is the last slot of the second bank. Both banks together make 64 keys, and each
            // must have a matching AddValue in GetObjectData.
            _terminal32Camera65_128 = (long?)info.GetValue("terminal32Camera65_128", typeof(long?));
            // The whole camera list is restored as one object graph from the stream. It replaces
            // the empty list the field initializer created, so the result is whatever was stored,
            // including an empty list.
            _cameraList = (SortedList<int, CameraModel>)info.GetValue("cameraList", typeof(SortedList<int, CameraModel>));
            // The login ID and password are read back as strings in the form they were written. No
            // transformation is applied on the way in.
            _equipmentLoginId = (String)info.GetValue("equipmentLoginId", typeof(String));
            _equipmentLoginPass = (String)info.GetValue("equipmentLoginPass", typeof(String));
            // AutoTracking and FourStreamMode come back as the ints that were stored. An
            // AutoTracking of 1 or 2 saved at write time is restored as it is, not reset to 0.
            _autoTracking = (int)info.GetValue("autoTracking", typeof(int));
            _fourStreamMode = (int)info.GetValue("fourStreamMode", typeof(int));
            // The field initializer has already set "" by the time this line runs, because C# runs
            // field initializers before any constructor body. This read then overwrites it, so a
            // stored null replaces "".
            _timeZoneArea = (String)info.GetValue("timeZoneArea", typeof(String));
            // TimeSync is requested as bool. A stored entry that cannot be converted to bool makes
            // GetValue throw.
            _timeSync = (bool)info.GetValue("timeSync", typeof(bool));
            // FailoverMode is read as a raw int and is not checked against any set of modes.
            _failoverMode = (int)info.GetValue("failoverMode", typeof(int));
            // The entry is requested as int and then cast to the enum type. The stored value and
            // this requested type must stay convertible for the round trip to succeed.
            _authentication = (HttpConnection.AuthenticationType)info.GetValue("authentication", typeof(int));
        }

        /// <summary>
        /// オブジェクトをシリアライズします。
        /// webサービスで使用される
        /// </summary>
        /// <param name="info">シリアライズするために必要なデータを格納します。</param>
        /// <param name="context">シリアライズ要求が行われるストリームを指定します。</param>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Same null guard as the deserializing constructor. The SecurityPermission demand
            // limits this method to callers allowed to run serialization formatters.
            if (info == null)
                throw new System.ArgumentNullException("info");
            // Values are looked up by name when read back, so the order of AddValue calls does not
            // matter. Each name must match the deserializing constructor exactly, including the
            // lower-case "ipAddress".
            info.AddValue("equipmentId", _equipmentId);
            // AddValue with a null string writes a null entry, which the deserializing constructor
            // turns back into null.
            info.AddValue("catalogName", _catalogName);
            info.AddValue("dispCatalogName", _dispCatalogName);
            info.AddValue("baseCatalogName", _baseCatalogName);
            info.AddValue("versionNo", _versionNo);
            info.AddValue("equipmentName", _equipmentName);
            // The bool and int fields in this method use the typed AddValue overloads. The reader
            // asks for the same types under the same names.
            info.AddValue("equipmentType", _equipmentType);
            // The field is spelled "_iPAddress", but the key is "ipAddress". Changing either
            // spelling alone leaves the other side unable to find the entry.
            info.AddValue("ipAddress", _iPAddress);
            info.AddValue("httpPortNo", _httpPortNo);
            info.AddValue("ftpPortNo", _ftpPortNo);
            info.AddValue("macAddress", _macAddress);
            // TimeZone and TimeZoneType are written as raw ints. A reader must interpret them the
            // same way the writer did, since nothing here records what the numbers mean.
            info.AddValue("timeZone", _timeZone);
            info.AddValue("timeZoneType", _timeZoneType);
            // Nullable values are added as they are, so null is written and read back as null.
            info.AddValue("summerOnDateTime1", _summerOnDateTime1);
            // Each on/off pair is written as two separate entries. For pair 3, for example, the
            // keys are "summerOnDateTime3" and "summerOffDateTime3".
            info.AddValue("summerOffDateTime1", _summerOffDateTime1);
            info.AddValue("summerOnDateTime2", _summerOnDateTime2);
            info.AddValue("summerOffDateTime2", _summerOffDateTime2);
            info.AddValue("summerOnDateTime3", _summerOnDateTime3);
            info.AddValue("summerOffDateTime3", _summerOffDateTime3);
            info.AddValue("summerOnDateTime4", _summerOnDateTime4);
            info.AddValue("summerOffDateTime4", _summerOffDateTime4);
            info.AddValue("summerOnDateTime5", _summerOnDateTime5);
            info.AddValue("summerOffDateTime5", _summerOffDateTime5);
            info.AddValue("summerOnDateTime6", _summerOnDateTime6);
            info.AddValue("summerOffDateTime6", _summerOffDateTime6);
            info.AddValue("summerOnDateTime7", _summerOnDateTime7);
            info.AddValue("summerOffDateTime7", _summerOffDateTime7);
            info.AddValue("summerOnDateTime8", _summerOnDateTime8);
            info.AddValue("summerOffDateTime8", _summerOffDateTime8);
            info.AddValue("summerOnDateTime9", _summerOnDateTime9);
            info.AddValue("summerOffDateTime9", _summerOffDateTime9);
            info.AddValue("summerOnDateTime10", _summerOnDateTime10);
            info.AddValue("summerOffDateTime10", _summerOffDateTime10);
            // The three flags are written under keys ending in "Flag". Keep them in step with the
            // reader's Boolean requests.
            info.AddValue("useHttpFlag", _useHttpFlag);
            info.AddValue("useFtpFlag", _useFtpFlag);
            info.AddValue("sslFlag", _sslFlag);
            // The resolution ints are written under keys numbered for the screen layout, 1 and 4,
            // not for a slot position.
            info.AddValue("liveResolutionScreen1", _liveResolutionScreen1);
            info.AddValue("liveResolutionScreen4", _liveResolutionScreen4);
            // Nullable slots go through the object overload of AddValue. A null slot is written as
            // a null entry, and the reader's cast to long? turns it back into null instead of
            // failing.
            info.AddValue("terminal1Camera164", _terminal1Camera164);
            info.AddValue("terminal2Camera164", _terminal2Camera164);
            info.AddValue("terminal3Camera164", _terminal3Camera164);
            info.AddValue("terminal4Camera164", _terminal4Camera164);
            info.AddValue("terminal5Camera164", _terminal5Camera164);
            info.AddValue("terminal6Camera164", _terminal6Camera164);
            info.AddValue("terminal7Camera164", _terminal7Camera164);
            info.AddValue("terminal8Camera164", _terminal8Camera164);
            info.AddValue("terminal9Camera164", _terminal9Camera164);
            info.AddValue("terminal10Camera164", _terminal10Camera164);
            info.AddValue("terminal11Camera164", _terminal11Camera164);
            info.AddValue("terminal12Camera164", _terminal12Camera164);
            info.AddValue("terminal13Camera164", _terminal13Camera164);
            info.AddValue("terminal14Camera164", _terminal14Camera164);
            info.AddValue("terminal15Camera164", _terminal15Camera164);
            info.AddValue("terminal16Camera164", _terminal16Camera164);
            info.AddValue("terminal17Camera164", _terminal17Camera164);
            info.AddValue("terminal18Camera164", _terminal18Camera164);
            info.AddValue("terminal19Camera164", _terminal19Camera164);
            info.AddValue("terminal20Camera164", _terminal20Camera164);
            info.AddValue("terminal21Camera164", _terminal21Camera164);
            info.AddValue("terminal22Camera164", _terminal22Camera164);
            info.AddValue("terminal23Camera164", _terminal23Camera164);
            info.AddValue("terminal24Camera164", _terminal24Camera164);
            info.AddValue("terminal25Camera164", _terminal25Camera164);
            info.AddValue("terminal26Camera164", _terminal26Camera164);
            info.AddValue("terminal27Camera164", _terminal27Camera164);
            info.AddValue("terminal28Camera164", _terminal28Camera164);
            info.AddValue("terminal29Camera164", _terminal29Camera164);
            info.AddValue("terminal30Camera164", _terminal30Camera164);
            info.AddValue("terminal31Camera164", _terminal31Camera164);
            info.AddValue("terminal32Camera164", _terminal32Camera164);
            // The second bank is written under keys ending in "Camera65_128". These 32 names and
            // the 32 read in the deserializing constructor must match one for one.
            info.AddValue("terminal1Camera65_128", _terminal1Camera65_128);
            info.AddValue("terminal2Camera65_128", _terminal2Camera65_128);
            info.AddValue("terminal3Camera65_128", _terminal3Camera65_128);
            info.AddValue("terminal4Camera65_128", _terminal4Camera65_128);
            info.AddValue("terminal5Camera65_128", _terminal5Camera65_128);
            info.AddValue("terminal6Camera65_128", _terminal6Camera65_128);
            info.AddValue("terminal7Camera65_128", _terminal7Camera65_128);
            info.AddValue("terminal8Camera65_128", _terminal8Camera65_128);
            info.AddValue("terminal9Camera65_128", _terminal9Camera65_128);
            info.AddValue("terminal10Camera65_128", _terminal10Camera65_128);
            info.AddValue("terminal11Camera65_128", _terminal11Camera65_128);
            info.AddValue("terminal12Camera65_128", _terminal12Camera65_128);
            info.AddValue("terminal13Camera65_128", _terminal13Camera65_128);
            info.AddValue("terminal14Camera65_128", _terminal14Camera65_128);
            info.AddValue("terminal15Camera65_128", _terminal15Camera65_128);
            info.AddValue("terminal16Camera65_128", _terminal16Camera65_128);
            info.AddValue("terminal17Camera65_128", _terminal17Camera65_128);
            info.AddValue("terminal18Camera65_128", _terminal18Camera65_128);
            info.AddValue("terminal19Camera65_128", _terminal19Camera65_128);
            info.AddValue("terminal20Camera65_128", _terminal20Camera65_128);
            info.AddValue("terminal21Camera65_128", _terminal21Camera65_128);
            info.AddValue("terminal22Camera65_128", _terminal22Camera65_128);
            info.AddValue("terminal23Camera65_128", _terminal23Camera65_128);
            info.AddValue("terminal24Camera65_128", _terminal24Camera65_128);
            info.AddValue("terminal25Camera65_128", _terminal25Camera65_128);
            info.AddValue("terminal26Camera65_128", _terminal26Camera65_128);
            info.AddValue("terminal27Camera65_128", _terminal27Camera65_128);
            info.AddValue("terminal28Camera65_128", _terminal28Camera65_128);
            info.AddValue("terminal29Camera65_128", _terminal29Camera65_128);
            info.AddValue("terminal30Camera65_128", _terminal30Camera65_128);
            info.AddValue("terminal31Camera65_128", _terminal31Camera65_128);
            info.AddValue("terminal32Camera65_128", _terminal32Camera65_128);
            // The list is added by reference. The formatter then writes each CameraModel in it, so
            // CameraModel must itself be serializable or this call fails.
            info.AddValue("cameraList", _cameraList);
            // The login ID is written as a string entry under "equipmentLoginId". A null ID is
            // written as a null entry.
            info.AddValue("equipmentLoginId", _equipmentLoginId);
            // The login password is written into the serialized data in the same form as it is
            // held in the field.
            info.AddValue("equipmentLoginPass", _equipmentLoginPass);
            // The two mode ints are written as they stand, so a value the setter accepted outside
            // its usual range is stored as well.
            info.AddValue("autoTracking", _autoTracking);
            info.AddValue("fourStreamMode", _fourStreamMode);
            // TimeZoneArea is written as it stands: "" for a model that never had it set, or null
            // if a caller set it to null.
            info.AddValue("timeZoneArea", _timeZoneArea);
            // TimeSync and FailoverMode follow the same name-for-name pairing as every other
            // entry. Their keys are "timeSync" and "failoverMode".
            info.AddValue("timeSync", _timeSync);
            info.AddValue("failoverMode", _failoverMode);
            // The enum value is written here. It is read back through an int request in the
            // deserializing constructor.
            info.AddValue("authentication", _authentication);
        }
        ///<summary>
        ///機器ID
        /// </summary>
        public int EquipmentId
        {
            // A new instance returns 0 here, because the default constructor sets nothing.
            // IconType passes this value to the equipment manager, so the icon lookup follows
            // whatever ID is current.
            get
            {
                return this._equipmentId;
            }
            set
            {
                // Setting a new ID changes what IconType returns on its next read. No other field
                // is updated with it.
                this._equipmentId = value;
            }
        }

        // 案件112167
        ///<summary>
        ///カタログ名、CamDataに格納される対応機種の国
        /// </summary>
        public string CatalogName
        {
            get
            {
                // A new instance returns null, because the field has no initializer.
                return this._catalogName;
            }
            set
            {
                // The setter accepts any string, including null or one that disagrees with
                // DispCatalogName and BaseCatalogName.
                this._catalogName = value;
            }
        }

        ///<summary>
        ///カタログ名(日:Pro、北:iPro、欧:ProISR)、表示用
        /// </summary>
        public string DispCatalogName
        {
            get
            {
                return this._dispCatalogName;
            }
            set
            {
                // The display name is stored separately from CatalogName. Changing one does not
                // change the other.
                this._dispCatalogName = value;
            }
        }

        ///<summary>
        ///アイコン種別: the "IconType" entry of this equipment's behaviour file (read from the
        ///equipment manager, not stored or serialized with the model).
        /// </summary>
        public string IconType
        {
            get
            {
                // The lookup runs on every read, through the manager's shared Instance, with the
                // current EquipmentId and the ICON_TYPE name. The result is not cached, so two
                // reads can differ if the manager's data changes between them. A clone yields the
                // same icon only by having the same EquipmentId.
                return Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(this.EquipmentId, Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.ICON_TYPE);
            }
        }

        ///<summary>
        ///基本カタログ名
        /// </summary>
        public string BaseCatalogName
        {
            get
            {
                return this._baseCatalogName;
            }
            set
            {
                // The setter stores the value as given. The copy constructor and GetObjectData
                // both pick it up from this field.
                this._baseCatalogName = value;
            }
        }

        ///<summary>
        ///バージョン番号
        /// </summary>
        public string VersionNo
        {
            get
            {
                return this._versionNo;
            }
            set
            {
                // The version is held as text and is neither parsed nor validated when set.
                this._versionNo = value;
            }
        }

        ///<summary>
        ///機器名
        /// </summary>
        public string EquipmentName
        {
            get
            {
                return this._equipmentName;
            }
            set
            {
                // ToString reads this property, so the value set here is what log lines show,
                // except that null or empty becomes "--".
                this._equipmentName = value;
            }
        }

        ///<summary>
        ///機器種別
        /// </summary>
        public int EquipmentType
        {
            get
            {
                return this._equipmentType;
            }
            set
            {
                // EquipmentType is a plain int with no validation. Code elsewhere that branches on
                // it must handle values it does not know.
                this._equipmentType = value;
            }
        }

        ///<summary>
        ///IPアドレス
        /// </summary>
        public string IPAddress
        {
            get
            {
                return this._iPAddress;
            }
            set
            {
                // The setter does not parse or check the address string, so any text, including
                // null, is accepted.
                this._iPAddress = value;
            }
        }

        ///<summary>
        ///HTTPポート番号
        /// </summary>
        public int HttpPortNo
        {
            get
            {
                return this._httpPortNo;
            }
            set
            {
                // Any int is stored, so a value outside 0 to 65535 is not rejected here.
                this._httpPortNo = value;
            }
        }

        ///<summary>
        ///FTPポート番号
        /// </summary>
        public int FtpPortNo
        {
            get
            {
                return this._ftpPortNo;
            }
            set
            {
                // The FTP port is stored regardless of UseFtpFlag. A port set while the flag is
                // false is kept and serialized.
                this._ftpPortNo = value;
            }
        }

        ///<summary>
        ///MACアドレス
        /// </summary>
        public string MacAddress
        {
            get
            {
                return this._macAddress;
            }
            set
            {
                // The MAC string is stored as given, with no normalisation of case or separators.
                this._macAddress = value;
            }
        }

        ///<summary>
        ///タイムゾーン
        /// </summary>
        public int TimeZone
        {
            get
            {
                return this._timeZone;
            }
            set
            {
                // The time zone value is a raw int. Setting it leaves TimeZoneType, TimeZoneArea
                // and the summer-time pairs unchanged.
                this._timeZone = value;
            }
        }

        ///<summary>
        ///タイムゾーンタイプ
        /// </summary>
        public int TimeZoneType
        {
            get
            {
                return this._timeZoneType;
            }
            set
            {
                // TimeZoneType is independent of TimeZone. Callers must set both when they change
                // zone settings together.
                this._timeZoneType = value;
            }
        }

        /// <summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime1
        {
            get
            {
                return this._summerOnDateTime1;
            }
            set
            {
                // The setter accepts null or any DateTime. Nothing here checks that an on time
                // comes before its off time, or that pairs are filled from 1 upward.
                this._summerOnDateTime1 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime1
        {
            get
            {
                return this._summerOffDateTime1;
            }
            set
            {
                // Setting or clearing this off time leaves SummerOnDateTime1 as it was, so a pair
                // can be half set.
                this._summerOffDateTime1 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime2
        {
            get
            {
                return this._summerOnDateTime2;
            }
            set
            {
                this._summerOnDateTime2 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime2
        {
            get
            {
                return this._summerOffDateTime2;
            }
            set
            {
                this._summerOffDateTime2 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime3
        {
            get
            {
                return this._summerOnDateTime3;
            }
            set
            {
                this._summerOnDateTime3 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime3
        {
            get
            {
                return this._summerOffDateTime3;
            }
            set
            {
                this._summerOffDateTime3 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime4
        {
            get
            {
                return this._summerOnDateTime4;
            }
            set
            {
                this._summerOnDateTime4 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime4
        {
            get
            {
                return this._summerOffDateTime4;
            }
            set
            {
                this._summerOffDateTime4 = value;
            }
        }

        /// <summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime5
        {
            get
            {
                return this._summerOnDateTime5;
            }
            set
            {
                // Pair 5 works like the other nine pairs. Each pair has its own fields, so a value
                // set here never spills into pair 4 or pair 6.
                this._summerOnDateTime5 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime5
        {
            get
            {
                return this._summerOffDateTime5;
            }
            set
            {
                this._summerOffDateTime5 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime6
        {
            get
            {
                return this._summerOnDateTime6;
            }
            set
            {
                this._summerOnDateTime6 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime6
        {
            get
            {
                return this._summerOffDateTime6;
            }
            set
            {
                this._summerOffDateTime6 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime7
        {
            get
            {
                return this._summerOnDateTime7;
            }
            set
            {
                this._summerOnDateTime7 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime7
        {
            get
            {
                return this._summerOffDateTime7;
            }
            set
            {
                this._summerOffDateTime7 = value;
            }
        }

        /// <summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime8
        {
            get
            {
                return this._summerOnDateTime8;
            }
            set
            {
                this._summerOnDateTime8 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime8
        {
            get
            {
                return this._summerOffDateTime8;
            }
            set
            {
                this._summerOffDateTime8 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime9
        {
            get
            {
                return this._summerOnDateTime9;
            }
            set
            {
                this._summerOnDateTime9 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime9
        {
            get
            {
                return this._summerOffDateTime9;
            }
            set
            {
                this._summerOffDateTime9 = value;
            }
        }

        /// <summary>
        ///　サマータイム有効開始【月】
        /// </summary>
        public DateTime? SummerOnDateTime10
        {
            get
            {
                return this._summerOnDateTime10;
            }
            set
            {
                // Pair 10 is the last of the ten. Code that walks all pairs must name each
                // property, because the class offers no indexer or array over them.
                this._summerOnDateTime10 = value;
            }
        }

        ///<summary>
        ///　サマータイム有効終了【日時】
        /// </summary>
        public DateTime? SummerOffDateTime10
        {
            get
            {
                return this._summerOffDateTime10;
            }
            set
            {
                this._summerOffDateTime10 = value;
            }
        }

        ///<summary>
        ///HTTPを使用する(Use CGI)フラグ
        /// </summary>
        public bool UseHttpFlag
        {
            get
            {
                return this._useHttpFlag;
            }
            set
            {
                // Only the flag is stored. Setting it to false does not clear HttpPortNo.
                this._useHttpFlag = value;
            }
        }

        ///<summary>
        ///FTPを使用するフラグ
        /// </summary>
        public bool UseFtpFlag
        {
            get
            {
                return this._useFtpFlag;
            }
            set
            {
                this._useFtpFlag = value;
            }
        }

        ///<summary>
        ///SSLフラグ
        /// </summary>
        public bool SslFlag
        {
            get
            {
                return this._sslFlag;
            }
            set
            {
                // The SSL flag is stored apart from the port numbers and the use flags. This class
                // does not adjust any port when it changes.
                this._sslFlag = value;
            }
        }

        ///<summary>
        ///1画面時ライブ画像解像度
        /// </summary>
        public int LiveResolutionScreen1
        {
            get
            {
                return this._liveResolutionScreen1;
            }
            set
            {
                // The one-screen resolution is stored as a raw code. The four-screen value is not
                // changed with it.
                this._liveResolutionScreen1 = value;
            }
        }

        ///<summary>
        ///4画面時ライブ画像解像度
        /// </summary>
        public int LiveResolutionScreen4
        {
            get
            {
                return this._liveResolutionScreen4;
            }
            set
            {
                // The four-screen resolution is a separate code that can differ from the
                // one-screen value.
                this._liveResolutionScreen4 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal1Camera164
        {
            get
            {
                return this._terminal1Camera164;
            }
            set
            {
                // Null means no index and stays distinct from 0 through copying and serialization.
                // Within this class the slot has no tie to the keys of CameraList.
                this._terminal1Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal2Camera164
        {
            get
            {
                return this._terminal2Camera164;
            }
            set
            {
                this._terminal2Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal3Camera164
        {
            get
            {
                return this._terminal3Camera164;
            }
            set
            {
                this._terminal3Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal4Camera164
        {
            get
            {
                return this._terminal4Camera164;
            }
            set
            {
                this._terminal4Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal5Camera164
        {
            get
            {
                return this._terminal5Camera164;
            }
            set
            {
                this._terminal5Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal6Camera164
        {
            get
            {
                return this._terminal6Camera164;
            }
            set
            {
                this._terminal6Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal7Camera164
        {
            get
            {
                return this._terminal7Camera164;
            }
            set
            {
                this._terminal7Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal8Camera164
        {
            get
            {
                return this._terminal8Camera164;
            }
            set
            {
                this._terminal8Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal9Camera164
        {
            get
            {
                return this._terminal9Camera164;
            }
            set
            {
                this._terminal9Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal10Camera164
        {
            get
            {
                return this._terminal10Camera164;
            }
            set
            {
                this._terminal10Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal11Camera164
        {
            get
            {
                return this._terminal11Camera164;
            }
            set
            {
                this._terminal11Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal12Camera164
        {
            get
            {
                return this._terminal12Camera164;
            }
            set
            {
                this._terminal12Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal13Camera164
        {
            get
            {
                return this._terminal13Camera164;
            }
            set
            {
                this._terminal13Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal14Camera164
        {
            get
            {
                return this._terminal14Camera164;
            }
            set
            {
                this._terminal14Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal15Camera164
        {
            get
            {
                return this._terminal15Camera164;
            }
            set
            {
                this._terminal15Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal16Camera164
        {
            get
            {
                return this._terminal16Camera164;
            }
            set
            {
                this._terminal16Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal17Camera164
        {
            get
            {
                return this._terminal17Camera164;
            }
            set
            {
                this._terminal17Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal18Camera164
        {
            get
            {
                return this._terminal18Camera164;
            }
            set
            {
                this._terminal18Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal19Camera164
        {
            get
            {
                return this._terminal19Camera164;
            }
            set
            {
                this._terminal19Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal20Camera164
        {
            get
            {
                return this._terminal20Camera164;
            }
            set
            {
                this._terminal20Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal21Camera164
        {
            get
            {
                return this._terminal21Camera164;
            }
            set
            {
                this._terminal21Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal22Camera164
        {
            get
            {
                return this._terminal22Camera164;
            }
            set
            {
                this._terminal22Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal23Camera164
        {
            get
            {
                return this._terminal23Camera164;
            }
            set
            {
                this._terminal23Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal24Camera164
        {
            get
            {
                return this._terminal24Camera164;
            }
            set
            {
                this._terminal24Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal25Camera164
        {
            get
            {
                return this._terminal25Camera164;
            }
            set
            {
                this._terminal25Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal26Camera164
        {
            get
            {
                return this._terminal26Camera164;
            }
            set
            {
                this._terminal26Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal27Camera164
        {
            get
            {
                return this._terminal27Camera164;
            }
            set
            {
                this._terminal27Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal28Camera164
        {
            get
            {
                return this._terminal28Camera164;
            }
            set
            {
                this._terminal28Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal29Camera164
        {
            get
            {
                return this._terminal29Camera164;
            }
            set
            {
                this._terminal29Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal30Camera164
        {
            get
            {
                return this._terminal30Camera164;
            }
            set
            {
                this._terminal30Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal31Camera164
        {
            get
            {
                return this._terminal31Camera164;
            }
            set
            {
                this._terminal31Camera164 = value;
            }
        }

        /// <summary>
        /// 接続先機器Cameraインデックス(バス-1/ND141 ~ バス-64/ND141)
        /// </summary>
        public long? Terminal32Camera164
        {
            get
            {
                return this._terminal32Camera164;
            }
            set
            {
                // This is the last slot of the first bank. The slots run from 1 to 32 with no
                // indexer, so code that visits every slot must name each property.
                this._terminal32Camera164 = value;
            }
        }

        /// <summary>
        /// 機器ログインID
        /// </summary>
        public String EquipmentLoginId
        {
            get
            {
                return this._equipmentLoginId;
            }
            set
            {
                // The login ID is stored as given, including null or empty. It is copied and
                // serialized together with the password.
                this._equipmentLoginId = value;
            }
        }

        /// <summary>
        /// 機器ログインPassword
        /// </summary>
        public String EquipmentLoginPass
        {
            get
            {
                // The getter returns the password string as it is held. ToString uses only
                // EquipmentName, so log lines built from ToString do not include it.
                return this._equipmentLoginPass;
            }
            set
            {
                this._equipmentLoginPass = value;
            }
        }

        /// <summary>
        /// 自動追尾機能(0:OFF/1:トラッキング中/2:プリセット移動中)
        /// </summary>
        public int AutoTracking
        {
            // Per the property's own summary, the expected values are 0, 1 and 2. The setter
            // stores any int without checking.
            get
            {
                return this._autoTracking;
            }
            set
            {
                this._autoTracking = value;
            }
        }

        // 45シリーズ対応
        /// <summary>
        /// 4ストリームモード
        /// </summary>
        public int FourStreamMode
        {
            get
            {
                return this._fourStreamMode;
            }
            set
            {
                // FourStreamMode is a raw int with no range check. It is copied and serialized
                // like the other mode values.
                this._fourStreamMode = value;
            }
        }

        /// <summary>
        /// カメラ情報(接続インデックス順)
        /// </summary>
        public SortedList<int, CameraModel> CameraList
        {
            // The list returned is the live instance, not a copy. Edits through it change this
            // model directly.
            get
            {
                return this._cameraList;
            }
            // The setter stores the caller's list without copying. Later changes by either side
            // are seen by both, and null is accepted, which makes the copy constructor throw when
            // it walks the list.
            set
            {
                this._cameraList = value;
            }
        }

        /// <summary>
        ///  案件115799
        ///  エリアタイムゾーン
        /// </summary>
        public string TimeZoneArea
        {
            // Starts as "" for a new instance. Deserialization and copying may replace it with
            // null.
            get
            {
                return this._timeZoneArea;
            }
            set
            {
                this._timeZoneArea = value;
            }
        }

        /// <summary>
        ///  案件115799
        ///  機器情報.タイムゾーン同期を追加
        /// </summary>
        public bool TimeSync
        {
            get
            {
                return this._timeSync;
            }
            set
            {
                // Setting TimeSync changes only this flag. TimeZone, TimeZoneType and TimeZoneArea
                // keep their values.
                this._timeSync = value;
            }
        }

        //案件112079
        /// <summary>
        ///  セキュア転送の録画装置か（録画の取得を HTTPS とログオンUIDで行う）。
        ///  The database keeps no such column, so it stays false unless a caller sets it.
        /// </summary>
        public bool Security { get; set; }

        /// <summary>
        ///  フェールオーバーモード
        /// </summary>
        public int FailoverMode
        {
            get
            {
                return this._failoverMode;
            }
            set
            {
                // The setter accepts any int. The value is copied and serialized as it is.
                this._failoverMode = value;
            }
        }

        //案件112079
        /// <summary>
        /// 認証中継
        /// </summary>
        public HttpConnection.AuthenticationType Authentication
        {
            get
            {
                return this._authentication;
            }
            set
            {
                // Any value of the enum type can be stored here, including a number with no named
                // member, because C# enums accept any value of their underlying type.
                this._authentication = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal1Camera65_128
        {
            get
            {
                return this._terminal1Camera65_128;
            }
            set
            {
                // This starts the second bank of 32 slots, kept apart from the first bank's
                // fields. Null means no index here too, and each slot round-trips through copy and
                // serialization separately.
                this._terminal1Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal2Camera65_128
        {
            get
            {
                return this._terminal2Camera65_128;
            }
            set
            {
                this._terminal2Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal3Camera65_128
        {
            get
            {
                return this._terminal3Camera65_128;
            }
            set
            {
                this._terminal3Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal4Camera65_128
        {
            get
            {
                return this._terminal4Camera65_128;
            }
            set
            {
                this._terminal4Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal5Camera65_128
        {
            get
            {
                return this._terminal5Camera65_128;
            }
            set
            {
                this._terminal5Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal6Camera65_128
        {
            get
            {
                return this._terminal6Camera65_128;
            }
            set
            {
                this._terminal6Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal7Camera65_128
        {
            get
            {
                return this._terminal7Camera65_128;
            }
            set
            {
                this._terminal7Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal8Camera65_128
        {
            get
            {
                return this._terminal8Camera65_128;
            }
            set
            {
                this._terminal8Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal9Camera65_128
        {
            get
            {
                return this._terminal9Camera65_128;
            }
            set
            {
                this._terminal9Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal10Camera65_128
        {
            get
            {
                return this._terminal10Camera65_128;
            }
            set
            {
                this._terminal10Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal11Camera65_128
        {
            get
            {
                return this._terminal11Camera65_128;
            }
            set
            {
                this._terminal11Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal12Camera65_128
        {
            get
            {
                return this._terminal12Camera65_128;
            }
            set
            {
                this._terminal12Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal13Camera65_128
        {
            get
            {
                return this._terminal13Camera65_128;
            }
            set
            {
                this._terminal13Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal14Camera65_128
        {
            get
            {
                return this._terminal14Camera65_128;
            }
            set
            {
                this._terminal14Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal15Camera65_128
        {
            get
            {
                return this._terminal15Camera65_128;
            }
            set
            {
                this._terminal15Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal16Camera65_128
        {
            get
            {
                return this._terminal16Camera65_128;
            }
            set
            {
                this._terminal16Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal17Camera65_128
        {
            get
            {
                return this._terminal17Camera65_128;
            }
            set
            {
                this._terminal17Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal18Camera65_128
        {
            get
            {
                return this._terminal18Camera65_128;
            }
            set
            {
                this._terminal18Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal19Camera65_128
        {
            get
            {
                return this._terminal19Camera65_128;
            }
            set
            {
                this._terminal19Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal20Camera65_128
        {
            get
            {
                return this._terminal20Camera65_128;
            }
            set
            {
                this._terminal20Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal21Camera65_128
        {
            get
            {
                return this._terminal21Camera65_128;
            }
            set
            {
                this._terminal21Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal22Camera65_128
        {
            get
            {
                return this._terminal22Camera65_128;
            }
            set
            {
                this._terminal22Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal23Camera65_128
        {
            get
            {
                return this._terminal23Camera65_128;
            }
            set
            {
                this._terminal23Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal24Camera65_128
        {
            get
            {
                return this._terminal24Camera65_128;
            }
            set
            {
                this._terminal24Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal25Camera65_128
        {
            get
            {
                return this._terminal25Camera65_128;
            }
            set
            {
                this._terminal25Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal26Camera65_128
        {
            get
            {
                return this._terminal26Camera65_128;
            }
            set
            {
                this._terminal26Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal27Camera65_128
        {
            get
            {
                return this._terminal27Camera65_128;
            }
            set
            {
                this._terminal27Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal28Camera65_128
        {
            get
            {
                return this._terminal28Camera65_128;
            }
            set
            {
                this._terminal28Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal29Camera65_128
        {
            get
            {
                return this._terminal29Camera65_128;
            }
            set
            {
                this._terminal29Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal30Camera65_128
        {
            get
            {
                return this._terminal30Camera65_128;
            }
            set
            {
                this._terminal30Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal31Camera65_128
        {
            get
            {
                return this._terminal31Camera65_128;
            }
            set
            {
                this._terminal31Camera65_128 = value;
            }
        }

        /// <summary>
        /// 接続先機器(バス-65/ND141 ~ バス-128/ND141)
        /// </summary>
        public long? Terminal32Camera65_128
        {
            get
            {
                return this._terminal32Camera65_128;
            }
            set
            {
                // This is the last slot of the second bank. Together with the first bank, there
                // are 64 nullable slots that the copy constructor and both serialization methods
                // each list by name.
                this._terminal32Camera65_128 = value;
            }
        }

        /// <summary>
        /// Log表示用.
        /// </summary>
        public override string ToString() {
            // A null or empty name yields "--", so log lines never show a blank equipment entry.
            if (EquipmentName == null || EquipmentName.Length <= 0) {
                // Only null or a zero-length name takes this branch. A name of two spaces has
                // Length 2, so it is returned as it is rather than as "--".
                return "--";
            }
            // Appending "" returns the same text. It has no effect here because a null name has
            // already been handled above.
            return EquipmentName + "";
        }

        // #7970機器情報
        public object Clone()
        {
            // Delegates to the copy constructor, so Clone gives a deep copy of the camera list.
            // Callers get object and must cast back to EquipmentModel.
            return new EquipmentModel(this);
        }
    }
}
