/*
 * Holds the bindable settings of one device row in the device editor: address, ports, credentials,
 * model, certificate period, authentication, proxy and SSL options, plus per-channel microphone,
 * camera and schedule data. Most setters store the value and raise PropertyChanged so WPF bindings
 * refresh, but several, such as IsRegistered, SslFlag, Cipher, OffLineFlag and the ID and lookup
 * properties, store without notifying. Some setters have side effects that make call order matter:
 * EquipmentType switches the time-sync controls' visibility, ModelName overwrites SecureModelName,
 * Authentication runs a callback, and the equipment-ID setters copy themselves into the Source
 * instance. Version reads back empty while OffLineFlag is set, and a static helper maps a catalog
 * name to the editor's equipment type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.ComponentModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.AdminConsole.PSSSDK;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Data;
using System.Windows;
using DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// Equipment Setting DataModel
    /// </summary>
    public class EquipmentSettingDataModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Public backing fields for IsMaster and IsRegistered; writing _IsMaster directly skips
        /// the IsMaster change notification that the property setter raises.
        /// </summary>
        public bool _IsMaster;
        public bool _IsRegistered;

        public bool IsMaster
        {
            get { return  _IsMaster; }
            set
            {
                _IsMaster = value;
                OnPropertyChanged("IsMaster");
            }
        }

        /// <summary>
        /// Unlike most properties here, the setter raises no PropertyChanged, so a binding on
        /// IsRegistered only sees a new value when it re-reads the property.
        /// </summary>
        public bool IsRegistered
        {
            get { return _IsRegistered; }
            set { _IsRegistered = value; }
        }

        private Visibility _visibility;
        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                OnPropertyChanged("Visibility");
            }
        }


        private bool _isChecked;
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        private bool _isBold;
        public bool IsBold
        {
            get { return _isBold; }
            set
            {
                _isBold = value;
                OnPropertyChanged("IsBold");
            }
        }


        private Brush _icon;
        public Brush Icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                OnPropertyChanged("Icon");
            }
        }

        private Brush _failoverIcon;
        public Brush FailoverIcon
        {
            get { return _failoverIcon; }
            set
            {
                _failoverIcon = value;
                OnPropertyChanged("FailoverIcon");
            }
        }

        private EquipmentSettingType _equipmentType;
        public EquipmentSettingType EquipmentType
	    {
            get { return _equipmentType; }
            set
            {
                // The two visibilities are recomputed only when the type actually changes:
                // Recorder to Camera makes both Visible, and Camera to Decoder collapses both.
                // Assigning the value the field already holds, including the enum default on a
                // fresh instance, leaves them in their current state, which starts as Collapsed.
                if (_equipmentType != value)
                {
                    ChkSyncTime = value == EquipmentSettingType.Camera ? Visibility.Visible : Visibility.Collapsed;
                    BtnSyncSetting = value == EquipmentSettingType.Camera ? Visibility.Visible : Visibility.Collapsed;
                }

                // The field is written and EquipmentType is notified on every assignment, even an
                // unchanged one, and only after any ChkSyncTime and BtnSyncSetting notifications
                // above.
                _equipmentType = value;
                OnPropertyChanged("EquipmentType");
            }
	    }

        /// <summary>
        /// String properties in this class start as empty strings rather than null, but their
        /// setters accept null and store it as given.
        /// </summary>
        private string _ipAddress = "";
        public string IpAddress
        {
            get { return _ipAddress; }
            set
            {
                _ipAddress = value;
                OnPropertyChanged("IpAddress");
            }
        }

        private int _httpPort;
        public int HttpPort
		{
            get { return _httpPort; }
            set
            {
                _httpPort = value;
                OnPropertyChanged("HttpPort");
            }
	    }

        private string _modelName = "";
        private string _secureModelName = "";
        public string ModelName
        {
            get { return _modelName; }
            set
            {
                // Assigning ModelName also overwrites SecureModelName, so a differing secure name
                // must be set after ModelName, not before; the SecureModelName setter itself
                // raises no notification.
                _secureModelName = value;
                _modelName = value;
                OnPropertyChanged("ModelName");
            }
        }

        public string SecureModelName
        {
            get { return _secureModelName; }
            set
            {
                _secureModelName = value;
            }
        }

        private string _result = "";
        public string Result
        {
            get { return _result; }
            set
            {
                _result = value;
                OnPropertyChanged("Result");
            }
        }

        private bool _timeSync;
        public bool TimeSync
		{
            get { return _timeSync; }
            set
            {
                _timeSync = value;
                OnPropertyChanged("TimeSync");
            }
	    }

		/// <summary>
		/// Both visibilities start Collapsed and are normally driven by the EquipmentType setter,
		/// though they can also be assigned directly.
		/// </summary>
		private Visibility _chkSyncTime = Visibility.Collapsed;
		public Visibility ChkSyncTime
        {
            get { return _chkSyncTime; }
            set
            {
                _chkSyncTime = value;
                OnPropertyChanged("ChkSyncTime");
            }
        }

		private Visibility _btnsyncSetting = Visibility.Collapsed;
		public Visibility BtnSyncSetting
        {
            get { return _btnsyncSetting; }
            set
            {
                _btnsyncSetting = value;
                OnPropertyChanged("BtnSyncSetting");
            }
        }        

        private string _cameraName = "";
        public string CameraName
        {
            get { return _cameraName; }
            set
            {
                _cameraName = value;
                OnPropertyChanged("CameraName");
            }
        }

        private string _macAddress = "";
        public string MacAddress
		{
            get { return _macAddress; }
            set
            {
                _macAddress = value;
                OnPropertyChanged("MacAddress");
            }
	    }

        private string _version = "";
        public string Version
		{
            // While OffLineFlag is true the getter returns an empty string and hides the stored
            // version, which is kept and reappears once the flag is cleared. Changing OffLineFlag
            // raises no notification, so a bound Version display only refreshes on the next
            // Version assignment or re-read.
            get
            {
                //認証を行っていないときはverを表示しない
                if (this._offLineFlag)
                {
                     return string.Empty;
                }

                return _version;
            }
            set
            {
                _version = value;
                OnPropertyChanged("Version");
            }
	    }

        private string _serialNo = "";
        public string SerialNo
		{
            get { return _serialNo; }
            set
            {
                _serialNo = value;
                OnPropertyChanged("SerialNo");
            }
	    }
        
        private string _userName = "";
        public string UserName
		{            
            get { return _userName ; }
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
            }
	    }

        /// <summary>
        /// Stored independently of UserName; nothing in this class updates it when UserName
        /// changes, so callers keep the two in step.
        /// </summary>
        private bool _isUserNameEmpty;
        public bool IsUserNameEmpty 
		{
			get { return _isUserNameEmpty; }
			set 
			{
                _isUserNameEmpty = value;
                OnPropertyChanged("IsUserNameEmpty");
			}
		}

        private int _ftpPort;
        public int FtpPort
		{
            get { return _ftpPort; }
            set
            {
                _ftpPort = value;
                OnPropertyChanged("FtpPort");
            }
	    }

        private string _password = "";
        public string Password
		{
            get { return _password; }
            set
            {
                _password = value;
                OnPropertyChanged("Password");
            }
	    }

        /// <summary>
        /// Both certificate-period dates hold DateTime.MinValue, the default for DateTime, until
        /// they are assigned.
        /// </summary>
        private DateTime _expiredDateStart;
        /// <summary>機器のサーバー証明書の有効期間の開始</summary>
        public DateTime ExpiredDateStart
        {
            get { return _expiredDateStart; }
            set
            {
                _expiredDateStart = value;
                OnPropertyChanged("ExpiredDateStart");
            }
        }

        private DateTime _expiredDateEnd;
        /// <summary>機器のサーバー証明書の有効期間の終了</summary>
        public DateTime ExpiredDateEnd
        {
            get { return _expiredDateEnd; }
            set
            {
                _expiredDateEnd = value;
                OnPropertyChanged("ExpiredDateEnd");
            }
        }

        /// <summary>
        /// Typed as object, so any value is accepted; this class only stores it and raises
        /// PropertyChanged.
        /// </summary>
        private object _passBox;
        public object PassBox
        {
            get { return _passBox; }
            set
            {
                _passBox = value;
                OnPropertyChanged("PassBox");
            }
        }

        /// <summary>
        /// Kept separately from Password; neither setter writes the other, and IsPasswordEmpty is
        /// likewise not derived from either.
        /// </summary>
        private string _viewpassword = "";
        public string ViewPassword
        {
            get { return _viewpassword; }
            set 
            { 
                _viewpassword = value;
                OnPropertyChanged("ViewPassword");
            }
        }

        private bool _isPasswordEmpty;
        public bool IsPasswordEmpty 
		{
			get { return _isPasswordEmpty; }
			set 
			{
                _isPasswordEmpty = value;
                OnPropertyChanged("IsPasswordEmpty");
			}
		}

        private string _no = "";
        public string No
		{
            get { return _no;}
            set
            {
                _no = value;
                OnPropertyChanged("No");
            }
	    }

        /// <summary>
        /// Equipment情報
        /// </summary>
        private EquipmentModel _equipmentInfo;
        public EquipmentModel EquipmentInfo
        {
            get { return _equipmentInfo; }
            set { _equipmentInfo = value; }
        }

        // 2020.07.1 プロキシ対応開発 START

        /// <summary>
        /// プロキシフラグON/OFF
        /// </summary>
        private bool _proxyFlag;
        public bool ProxyFlag
        {
            get { return _proxyFlag; }
            set
            {
                _proxyFlag = value;
                OnPropertyChanged("ProxyFlag");
            }
        }

        /// <summary>
        /// シークレットモード
        /// </summary>
        private bool _interNetMode = false;
        public bool InterNetMode
        {
            get { return _interNetMode; }
            set
            {
                _interNetMode = value;
                OnPropertyChanged("InterNetMode");
            }
        }

        /// <summary>
        /// 認証方式
        /// </summary>
        public delegate void DelegateAuthentication_ValueChanged(EquipmentSettingDataModel sender);
        /// <summary>
        /// A public delegate field rather than an event: plain assignment replaces any earlier
        /// handler, and it stays null until a caller sets it. Only the Authentication setter
        /// invokes it.
        /// </summary>
        public DelegateAuthentication_ValueChanged Authentication_ValueChanged = null;

        private int _authentication;
        public int Authentication
        {
            get { return _authentication; }
            set
            {
                // The field is written before the callback so the handler reads the new value
                // through sender.Authentication; the callback runs before PropertyChanged and on
                // every assignment, even when the value is unchanged.
                this._authentication = value;
                if(this.Authentication_ValueChanged != null){
                    Authentication_ValueChanged(this);
                }
                OnPropertyChanged("Authentication");
            }
        }

        /// <summary>
        /// 認証方式の設定項目
        /// </summary>
        private DataTable _authenticationItem;
        public DataTable AuthenticationItem
        {
            get { return _authenticationItem; }
            set
            {
                _authenticationItem = value;
                OnPropertyChanged("AuthenticationItem");
            }
        }

        /// <summary>
        /// ファームウェア対応されているかのフラグ（Noneは除く）
        /// Bebeのみ対応
        /// </summary>
        private int _authenticationIsEnabled;
        public int AuthenticationIsEnabled
        {
            get { return _authenticationIsEnabled; }
            set
            {
                // The comparison only guards the assignment; PropertyChanged is raised on every
                // set, whether the value changed or not.
                if (this._authenticationIsEnabled != value)
                {
                    this._authenticationIsEnabled = value;
                }
                OnPropertyChanged("AuthenticationIsEnabled");
            }
        }

        /// <summary>
        /// APIのSSL制御に利用
        /// </summary>
        private bool _sslFlag;
        /// <summary>
        /// SslFlag, Cipher and OffLineFlag are stored without change notification, unlike Ssl,
        /// which notifies.
        /// </summary>
        public bool SslFlag
        {
            get { return _sslFlag; }
            set { _sslFlag = value; }
        }

        /// <summary>
        /// SSL通信設定有効/無効
        /// </summary>
        private bool _ssl;
        public bool Ssl
        {
            get { return _ssl; }
            set
            {
                _ssl = value;
                OnPropertyChanged("Ssl");
            }
        }

        private bool _cipher;
        public bool Cipher
        {
            get { return _cipher; }
            set { _cipher = value; }
        }

        /// <summary>
        /// WAN環境判定情報
        /// </summary>
        private bool _offLineFlag;
        public bool OffLineFlag
        {
            get { return _offLineFlag; }
            set { _offLineFlag = value; }
        }

        // 2020.07.1 プロキシ対応開発 END

        private int _offlineEquipmentId;
        public int OffLineEquipmentId
        {
            get { return _offlineEquipmentId;}
            set
            {
                _offlineEquipmentId = value;
                // The ID is also assigned to Source through Source's own setter, so it propagates
                // along the whole chain of Source objects; with Source null it is only stored
                // here. Assigning Source afterwards does not copy an ID that was set earlier.
                if (this.Source != null)
                {
                    this.Source.OffLineEquipmentId = _offlineEquipmentId;
                }
            }
        }

        private int _onlineEquipmentId;
        public int OnLineEquipmentId
        {
            get { return _onlineEquipmentId;}
            set
            {
                _onlineEquipmentId = value;
                // Mirrors into Source the same way as OffLineEquipmentId, including propagation
                // through further Source links.
                if (this.Source != null)
                { 
                    this.Source.OnLineEquipmentId = _onlineEquipmentId; 
                }
            }
        }

        /// <summary>
        /// 複写元のオブジェクト情報
        /// </summary>
        public EquipmentSettingDataModel Source { get; set; }

        /// <summary>
        /// ユーザー登録の有無
        /// </summary>
        private bool _noUserRegist;
        public bool NoUserRegist
        {
            get { return _noUserRegist; }
            set { _noUserRegist = value; }
        }

        /// <summary>
        /// デフォルトIPフラグ
        /// </summary>
        private bool _defaultIPFlg;
        public bool DefaultIPFlg
        {
            get { return _defaultIPFlg; }
            set { _defaultIPFlg = value; }
        }

        /// <summary>
        /// 返却値情報
        /// </summary>
        private DeviceData _deviceData;
        public DeviceData DeviceData
        {
            get { return _deviceData; }
            set { _deviceData = value; }
        }

        /// <summary>
        /// 文字列の色がグレーかどうか
        /// </summary>
        private bool _errorColor;
        public bool ErrorColor
        {
            get { return _errorColor; }
            set { _errorColor = value; 
                OnPropertyChanged("ErrorColor");
            }
        }

        /// <summary>
        /// 時刻同期情報
        /// </summary>
        private TimeSyncSettingDataModel _timeSyncSettingInfo = new TimeSyncSettingDataModel();
        /// <summary>
        /// Starts as a fresh instance, as do the SortedList collections below, so readers need no
        /// null check unless a caller assigns null through a setter.
        /// </summary>
        public TimeSyncSettingDataModel TimeSyncSettingInfo
        {
            get { return _timeSyncSettingInfo; }
            set { _timeSyncSettingInfo = value; }
        }

        /// <summary>
        /// Recorder情報
        /// </summary>
        private EquipmentModel _recorderInfo;
        public EquipmentModel RecorderInfo
        {
            get { return _recorderInfo; }
            set { _recorderInfo = value; }
        }

        /// <summary>
        /// NetworkMicChとMicModel情報 Dictionary {Key:NetworkMic ch , Value:Model情報}
        /// </summary>
        private SortedList<int, NetworkMicModel> _dicChMicModel = new SortedList<int, NetworkMicModel>();
        /// <summary>
        /// SortedList enumerates the microphone channels in ascending key order, and keys are
        /// unique: calling Add with a channel that is already present throws ArgumentException.
        /// </summary>
        public SortedList<int, NetworkMicModel> DicChMicModel
        {
            get { return _dicChMicModel; }
            set { _dicChMicModel = value; }
        }

        /// <summary>
        /// NetworkMicChと接続先Camera情報 Dictionary{Key:NetworkMic ch , Value:接続先Camera情報}
        /// </summary>
        private SortedList<int, int> _dicMicChannelCh = new SortedList<int, int>();
        public SortedList<int, int> DicMicChannelCh
        {
            get { return _dicMicChannelCh; }
            set { _dicMicChannelCh = value; }
        }

        /// <summary>
        /// ch-PcMODEL一覧情報 Dictionary{Key:ch , Value:PcMODEL一覧情報(一覧自体がModelクラスじゃないため、リスト型の形式でデータ設定)}
        /// </summary>
        private SortedList<int, List<PCMORSettingModel>> _pcMORInfoList = new SortedList<int, List<PCMORSettingModel>>();
        /// <summary>
        /// Each int key holds a whole list of PCMORSettingModel entries rather than a single model
        /// object.
        /// </summary>
        public SortedList<int, List<PCMORSettingModel>> PcMORInfoList
        {
            get { return _pcMORInfoList; }
            set { _pcMORInfoList = value; }
        }

        /// <summary>
        /// スケジュール情報
        /// </summary>
        private ScheduleViewModel _schView;
        public ScheduleViewModel SchView
        {
            get { return _schView; }
            set { _schView = value; }
        }

        /// <summary>
        /// カメラ設定情報
        /// </summary>
        private SortedList<int, Dictionary<string, string>> _setDataList = new SortedList<int, Dictionary<string, string>>();
        /// <summary>
        /// Sorted ascending by its int key; each value is a string-to-string dictionary of
        /// settings.
        /// </summary>
        public SortedList<int, Dictionary<string, string>> SetDataList
        {
            get { return _setDataList; }
            set { _setDataList = value; }
        }

        /// <summary>
        /// IPAddress変更フラグ
        /// </summary>
        public bool _isChangedIPAddress = false;
        /// <summary>
        /// The backing field is public, so code can change the flag without going through the
        /// property; neither path raises a notification.
        /// </summary>
        public bool IsChangedIPAddress
        {
            get { return _isChangedIPAddress; }
            set { _isChangedIPAddress = value; }
        }

        /// <summary>
        /// デバイスステータス
        /// </summary>
        private DeviceStatus _deviceStatus = DeviceStatus.ErrorUnknown;
        /// <summary>
        /// Reads ErrorUnknown until a status is assigned.
        /// </summary>
        public DeviceStatus DeviceStatus
        {
            get { return _deviceStatus; }
            set { _deviceStatus = value; }
        }

        /// <summary>
        /// シークレット情報
        /// </summary>
        private SecureInfoData _secureInfoData;
        public SecureInfoData SecureInfoData
        {
            get { return _secureInfoData; }
            set { _secureInfoData = value; }
        }

        /// <summary>
        /// 暗号化情報
        /// </summary>
        private CipherInfoData _cipherInfoData;
        public CipherInfoData CipherInfoData
        {
            get { return _cipherInfoData; }
            set { _cipherInfoData = value; }
        }

        /// <summary>
        /// NetworkMicチャンネル対応可能情報
        /// </summary>
        private NetworkMicInfoItemData _networkMicInfoItemData;
        public NetworkMicInfoItemData NetworkMicInfoItemData
        {
            get { return _networkMicInfoItemData; }
            set { _networkMicInfoItemData = value; }
        }

        /// <summary>
        /// Camerasチャンネル数
        /// センシング機能用
        /// </summary>
        private int _maxCh = -1;
        /// <summary>
        /// Starts at -1 rather than 0 until a channel count is assigned.
        /// </summary>
        public int MaxCh
        {
            get { return _maxCh; }
            set { _maxCh = value; }
        }


        /// <summary>
        /// ドライブ認識ステータス
        /// </summary>
        private bool _avTiming = true;
        /// <summary>
        /// Starts true, unlike the other bool flags in this class, which default to false.
        /// </summary>
        public bool AvTiming
        {
            get { return _avTiming; }
            set { _avTiming = value; }
        }

        /// <summary>
        /// 登録可能台数超過フラグ
        /// </summary>
        private bool _registExcess;
        public bool RegistExcess
        {
            get { return _registExcess; }
            set { _registExcess = value; }
        }

        /// <summary>
        /// ダイアログ表示時エラーイメージ
        /// </summary>
        public System.Windows.MessageBoxImage Dialogimage { get; set; }

        /// <summary>
        /// ダイアログ表示時エラーメッセージ
        /// </summary>
        public string DialogMessage { get; set; }

        /// <summary>
        /// Equipment変更の有無
        /// </summary>
        public bool IsChangeEquipment { get; set; }

        // INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName would supply the calling property's name if the argument were omitted,
        /// but every caller here passes the name explicitly; with no subscribers nothing is raised.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region 静的メソッド
        /// <summary>
        /// 機種名から機器設定画面の種別を返す
        /// </summary>
        /// <param name="catalogName">機種名</param>
        /// <returns>機器設定画面の種別</returns>
        public static EquipmentSettingType AnalyzeEquipmentTypeFromCatalogName(string catalogName)
        {
            // Camera is the fallback: it is returned when EquipmentManager knows no equipment type
            // for the catalog name, or when its Type info matches none of the cases. The cast to
            // object makes the null test a plain reference check that bypasses any == operator
            // EquipmentType may define.
            EquipmentSettingType ret = EquipmentSettingType.Camera;
            //情報取得
            EquipmentType eqType = EquipmentManager.Instance.GetEquipmentType(catalogName);
            //Type取得
            if ((object)eqType != null)
            {
                //種別を取得し、返却用の文字列を設定する
                switch (eqType.GetInfo("Type"))
                {
                    // Matching is exact and case-sensitive: "Decoder" yields Decoder, while
                    // "decoder" or any other unlisted string falls through to the default branch
                    // and keeps Camera.
                    case "Recorder":
                        ret = EquipmentSettingType.Recorder;
                        break;
                    case "Camera":
                        ret = EquipmentSettingType.Camera;
                        break;
                    case "NetworkMic":
                        ret = EquipmentSettingType.NetworkMic;
                        break;
                    case "Decoder":
                        ret = EquipmentSettingType.Decoder;
                        break;
                    case "Encoder":
                        ret = EquipmentSettingType.Encoder;
                        break;
                    default:
                        break;
                }
            }
            return ret;
        }

        #endregion
    }
}
