/*
 * Holds one camera's detailed settings as bindable properties and turns them into equipment,
 * camera and settings records. Most settings come in pairs: a DataTable that supplies the choices,
 * and an int that holds the chosen code. Each setter stores the value, may call a per-setting
 * callback field with this instance, and then raises PropertyChanged. Every callback runs before
 * that notification, so a handler already sees the new value. GetCopy builds a second instance
 * through the same setters, CreateEquipmentInfo and CreateCameraInfo fold the chosen codes into
 * new model objects built from records passed in, and GetAdvancedSetting flattens the chosen
 * values into a data model without the lists.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{

    /// <summary>
    /// カメラごとの機能詳細設定のViewModelクラス
    /// </summary>
    public class AdvancedSettingViewModel : INotifyPropertyChanged
    {
        #region Delegate
        /// <summary>
        /// Master/Slave表示順切替で使用する、チェック変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。チェックが変更された場合のsender</param>
        public delegate void DelegateCheck_ValueChanged(AdvancedSettingViewModel sender);

        /// <summary>
        /// CheckBoxのイベントハンドラ
        /// </summary>
        public DelegateCheck_ValueChanged Check_ValueChanged;
        #endregion


        #region Property
        #region CheckBox/TextBox
        /// <summary>
        /// IsChecked
        /// </summary>
        private bool _isChecked = false;
        /// <summary>
        /// チェックボックスの値変更通知プロパティ。
        /// </summary>
        public bool IsChecked
        {
            // Unlike most setters, this one has no equality check, so assigning the same value
            // still runs Check_ValueChanged and the notification. GetCopy triggers this too, but
            // the copy has no handler attached.
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                if (Check_ValueChanged != null)
                {
                    // Check_ValueChanged runs after _isChecked is stored, so a handler that reads
                    // sender.IsChecked sees the new state. No equality check guards this call, so
                    // a handler that assigns IsChecked on the same instance re-enters this setter
                    // and reaches itself again before the outer PropertyChanged is raised.
                    Check_ValueChanged(this);
                }
                OnPropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// チャンネル
        /// </summary>
        private int _ch = 0;
        /// <summary>
        /// チャンネル値変更通知プロパティ
        /// </summary>
        public int Ch
        {
            // Ch is stored and notified on every assignment, even when the value repeats. GetCopy,
            // GetAdvancedSetting and both Create methods leave it out. A copy made with GetCopy
            // therefore starts at 0, and the channel never reaches any record this class builds.
            get { return _ch; }
            set
            {
                _ch = value;
                OnPropertyChanged("Ch");
            }
        }

        /// <summary>
        /// カメラID
        /// </summary>
        private int _cameraId = 0;
        /// <summary>
        /// CameraId raises no PropertyChanged, so a bound UI is not refreshed when it changes.
        /// GetCopy does not copy it either.
        /// </summary>
        public int CameraId
        {
            // GetAdvancedSetting and the two Create methods do not read CameraId either, so its
            // value lives only on this instance and is lost when the settings are exported or
            // copied.
            get { return _cameraId; }
            set
            {
                _cameraId = value;
            }
        }

        /// <summary>
        /// IPAddressが正しくないかどうかのフラグ
        /// </summary>
        private bool _isInputErrorIp = false;
        /// <summary>
        /// None of the three IsInputError flags is computed here. No setter in this class compares
        /// IPAddress, PortNumber or CameraTitle against a rule, so whatever code edits the text
        /// must also set the matching flag. GetCopy carries none of the three, so a copy starts
        /// with every flag false.
        /// </summary>
        public bool IsInputErrorIp
        {
            get { return _isInputErrorIp; }
            set
            {
                _isInputErrorIp = value;
                OnPropertyChanged("IsInputErrorIp");
            }
        }

        /// <summary>
        /// ポート番号が正しくないフラグ
        /// </summary>
        private bool _isInputErrorPort = false;
        /// <summary>
        /// Raising on every assignment means that setting the flag to false again, after it was
        /// already false, still refreshes any binding that shows the port error.
        /// </summary>
        public bool IsInputErrorPort
        {
            get { return _isInputErrorPort; }
            set
            {
                _isInputErrorPort = value;
                OnPropertyChanged("IsInputErrorPort");
            }
        }

        /// <summary>
        /// カメラタイトルが正しくないフラグ
        /// </summary>
        private bool _isInputErrorTitle;
        /// <summary>
        /// _isInputErrorTitle has no initializer, but a bool field defaults to false, so it starts
        /// in the same state as the other two flags.
        /// </summary>
        public bool IsInputErrorTitle
        {
            get { return _isInputErrorTitle; }
            set
            {
                _isInputErrorTitle = value;
                OnPropertyChanged("IsInputErrorTitle");
            }
        }
        #endregion

        #region カメラ情報


        /// <summary>
        /// サポートしているカメラかどうか
        /// </summary>
        private bool _isSupportedCamera = true;
        /// <summary>
        /// サポートしているカメラかどうかのプロパティ
        /// </summary>
        public bool IsSupportedCamera
        {
            // Starts true, so a new instance counts as supported until told otherwise. GetCopy
            // carries the flag, but GetAdvancedSetting does not, so the data model built from this
            // instance holds no record of it.
            get { return _isSupportedCamera; }
            set
            {
                _isSupportedCamera = value;
                OnPropertyChanged("IsSupportedCamera");
            }
        }

        /// <summary>
        /// カメラIPAddressのプロパティ
        /// </summary>
        private string _ipAddress = "";
        public string IPAddress
        {
            // The setter does no format check. Any string, including null or an empty one, is
            // stored, then passed unchanged to CameraModel.IPAddress by CreateCameraInfo and to
            // the data model by GetAdvancedSetting. This setter never touches IsInputErrorIp.
            get { return _ipAddress; }
            set
            {
                _ipAddress = value;
                OnPropertyChanged("IPAddress");
            }
        }

        /// <summary>
        /// ポート番号
        /// </summary>
        private int _portNumber = 80;
        /// <summary>
        /// ポート番号の変更通知プロパティ
        /// </summary>
        public int PortNumber
        {
            // Starts at 80 and accepts any int without a range check, so a negative value or one
            // above 65535 is stored as given. CreateCameraInfo writes it to HttpPortNo unchanged;
            // a PortNumber of 8080 becomes newCam.HttpPortNo 8080.
            get { return _portNumber; }
            set
            {
                _portNumber = value;
                OnPropertyChanged("PortNumber");
            }
        }


        /// <summary>
        /// カメラ モデルのプロパティ
        /// </summary>
        private string _model = "";
        /// <summary>
        /// カメラ モデルの変更通知プロパティ
        /// </summary>
        public string Model
        {
            // Model and CameraModelName are separate fields. GetAdvancedSetting writes Model to
            // its Model member and CameraModelName to its CameraModel member, so setting one never
            // changes the other.
            get { return _model; }
            set
            {
                _model = value;
                OnPropertyChanged("Model");
            }
        }


        /// <summary>
        /// カメラタイトルのプロパティ
        /// </summary>
        private string _cameraTitle = "";
        /// <summary>
        /// カメラタイトルの変更通知プロパティ
        /// </summary>
        public string CameraTitle
        {
            // CreateCameraInfo does not use CameraTitle for the camera name; it takes
            // AsmCameraTitle. Editing only CameraTitle therefore leaves CameraName at whatever
            // AsmCameraTitle holds. CameraTitle still reaches the data model through
            // GetAdvancedSetting.
            get { return _cameraTitle; }
            set
            {
                _cameraTitle = value;
                OnPropertyChanged("CameraTitle");
            }
        }

        /// <summary>
        /// オフラインかどうか
        /// </summary>
        public bool IsOffline { get; set; } = false;

        /// <summary>
        /// VSeriesのフラグのプロパティ
        /// </summary>
        private bool _vSeriesDisabled = true;
        /// <summary>
        /// VSeriesのフラグ
        /// trueはVシリーズ
        /// falseはDSXシリーズ
        /// </summary>
        public bool VSeriesDisabled
        {
            // Starts true. GetCopy and GetAdvancedSetting both leave it out, so a copy is back at
            // true whatever this instance holds, and the data model never receives it.
            get { return _vSeriesDisabled; }
            set
            {
                _vSeriesDisabled = value;
                OnPropertyChanged("VSeriesDisabled");
            }
        }


        /// <summary>
        /// 機種名
        /// </summary>
        private string _recorderCameraTitle = "";
        /// <summary>
        /// 機種名の変更通知プロパティ
        /// </summary>
        public string RecorderCameraTitle
        {
            // Both GetCopy and GetAdvancedSetting carry this title, but neither Create method
            // reads it, so it does not reach CameraModel or EquipmentModel.
            get { return _recorderCameraTitle; }
            set
            {
                _recorderCameraTitle = value;
                OnPropertyChanged("RecorderCameraTitle");
            }
        }

        /// <summary>
        /// アシストカメラタイトル
        /// </summary>
        private string _asmCameraTitle = "";
        /// <summary>
        /// アシストカメラタイトルの変更通知プロパティ
        /// </summary>
        public string AsmCameraTitle
        {
            // CreateCameraInfo copies this title, not CameraTitle, into CameraName. A null title
            // is passed through as null, because no check sits between the two.
            get { return _asmCameraTitle; }
            set
            {
                _asmCameraTitle = value;
                OnPropertyChanged("AsmCameraTitle");
            }
        }
        #endregion

        #region Live
        /// <summary>
        /// ダイアログのライブ画像種類を指定する際の値
        /// </summary>
        public enum LiveTargetType
        {
            /// <summary>
            /// レコーダー
            /// </summary>
            Recorder = 1,
            /// <summary>
            /// カメラ
            /// </summary>
            Camera = 2,
            /// <summary>
            /// Names the console (017) uses: its live list shows GETTARGET_1 as 1 (JPEG) and
            /// GETTARGET_20 as 2 (streaming); Sub1 is the JPEG target its JPEG lists test.
            /// </summary>
            JPEG = Recorder, Streaming = Camera, Sub1 = Recorder,
        };

        /// <summary>
        /// ライブ状態変更の可否
        /// </summary>
        public enum LiveEnableType
        {
            /// <summary>
            /// Desable and Enable are the 0 and 1 that LiveIsEnabled holds as a plain int. Code
            /// comparing the two needs a cast, for example LiveIsEnabled ==
            /// (int)LiveEnableType.Enable.
            /// </summary>
            Desable = 0,
            Enable = 1
        }

        /// <summary>
        /// ライブ状態リスト ※公開時はfalse
        /// </summary>
        private DataTable _liveItem;
        /// <summary>
        /// ライブ状態リストの変更通知プロパティ
        /// </summary>
        public DataTable LiveItem
        {
            // The setter stores the reference it is given. GetCopy hands the same DataTable to the
            // copy, so rows added or removed through either instance show in both. The same holds
            // for every other Item list in this class.
            get { return _liveItem; }
            set
            {
                _liveItem = value;
                OnPropertyChanged("LiveItem");
            }
        }


        /// <summary>
        /// ライブ状態変更の変更を不可とするフラグのプロパティ ※公開時はfalse
        /// </summary>
        private int _LiveIsEnabled = 1;
        /// <summary>
        /// ライブ状態変更の変更を不可とするフラグの変更通知プロパティ
        /// 0 : disabled_Combo
        /// 1 : enable_Combo
        /// </summary>
        public int LiveIsEnabled
        {
            // Starts at 1. GetCopy carries it, but GetAdvancedSetting and the Create methods do
            // not, so it only affects what binds to this instance.
            get { return _LiveIsEnabled; }
            set
            {
                // The equality check only skips the store; PropertyChanged is always raised, even
                // when the value is the same.
                if (_LiveIsEnabled != value)
                {
                    _LiveIsEnabled = value;
                }
                OnPropertyChanged("LiveIsEnabled");
            }
        }

        /// <summary>
        /// ライブ状態 ※公開時はfalse
        /// </summary>
        private int _live = (int)LiveTargetType.Recorder;
        /// <summary>
        /// ライブ状態の変更通知プロパティ
        /// LiveTargetType参照
        /// </summary>
        public int Live
        {
            // Starts at Recorder, which is 1. CreateCameraInfo passes this value to GetTarget only
            // when eqType is 0. For any other equipment type it writes 1 whatever Live holds, so
            // with eqType 2 and Live 2 the camera still gets GetTarget 1.
            get { return _live; }
            set
            {
                // Live callers are notified only on a real change, but PropertyChanged is raised
                // on every assignment so the bound combo box can resync.
                if (_live != value)
                {
                    _live = value;
                    // The callback runs after _live has been updated, so a handler reading
                    // sender.Live sees the new target. A handler that assigns a different Live
                    // re-enters this setter, and the inner PropertyChanged is raised before the
                    // outer one.
                    if (LiveTarget_ValueChanged != null)
                    {
                        LiveTarget_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Live");
            }
        }
        #endregion


        #region カメラ種類
        /// <summary>
        /// カメラ種類リスト ※公開時はfalse
        /// </summary>
        private DataTable _cameraTypeItem;
        /// <summary>
        /// カメラ種類リストの変更通知プロパティ
        /// </summary>
        public DataTable CameraTypeItem
        {
            get { return _cameraTypeItem; }
            set
            {
                _cameraTypeItem = value;
                OnPropertyChanged("CameraTypeItem");
            }
        }


        /// <summary>
        /// カメラの種類のプロパティ
        /// 各値は、0~16を設定する。
        /// </summary>
        private int _cameraType;
        /// <summary>
        /// カメラ種類の変更通知プロパティ
        /// </summary>
        public int CameraType
        {
            // No range check happens here. Whatever int is set is stored, copied by GetCopy,
            // exported by GetAdvancedSetting and written by CreateCameraInfo as PanTiltType, so a
            // value outside the list's rows passes through all three unchanged.
            get { return _cameraType; }
            set
            {
                _cameraType = value;
                OnPropertyChanged("CameraType");
            }
        }

        /// <summary>
        /// カメラアイコンのプロパティ
        /// </summary>
        private Brush _cameraTypeIcon = Brushes.Red;
        /// <summary>
        /// カメラアイコンの変更通知プロパティ
        /// </summary>
        public Brush CameraTypeIcon
        {
            // Starts as Brushes.Red. The setter stores the Brush reference, so GetCopy's copy
            // points at the same object. Assigning a new brush on one instance does not affect the
            // other, because each keeps its own field.
            get { return _cameraTypeIcon; }
            set
            {
                _cameraTypeIcon = value;
                OnPropertyChanged("CameraTypeIcon");
            }
        }


        /// <summary>
        /// カメラ種類のテキスト
        /// </summary>
        private string _cameraTypeText = "ドーム型カメラ1";
        /// <summary>
        /// カメラ種類のテキストの変更通知プロパティ
        /// </summary>
        public string CameraTypeText
        {
            // CameraTypeText is not derived from CameraType. The two are set separately and
            // exported separately by GetAdvancedSetting, so changing the code does not update the
            // text, and changing the text does not update the code.
            get { return _cameraTypeText; }
            set { _cameraTypeText = value; OnPropertyChanged("CameraTypeText"); }
        }


        /// <summary>
        /// モデル名
        /// </summary>
        /// <remarks>カメラ追加ダイアログで使用する</remarks>
        public string SearchModelName { get; set; }


        /// <summary>
        /// カメラモデル検索結果
        /// </summary>
        /// <remarks>カメラ追加ダイアログで使用する</remarks>
        private string _cameraModelName = "";
        /// <summary>
        /// カメラ種類の変更通知プロパティ
        /// </summary>
        /// <remarks>カメラ追加ダイアログで使用する</remarks>
        public string CameraModelName
        {
            // GetAdvancedSetting writes this value to the data model's CameraModel member. This is
            // the one place where a member's name changes between this class and the data model.
            get { return _cameraModelName; }
            set
            {
                _cameraModelName = value;
                OnPropertyChanged("CameraModelName");
            }
        }
        #endregion


        #region 圧縮方式
        /// <summary>
        /// 圧縮方式リスト ※公開時はfalse
        /// </summary>
        private DataTable _compressionTechnologyItem;
        /// <summary>
        /// 圧縮方式リストの変更通知プロパティ
        /// </summary>
        public DataTable CompressionTechnologyItem
        {
            get { return _compressionTechnologyItem; }
            set
            {
                _compressionTechnologyItem = value;
                OnPropertyChanged("CompressionTechnologyItem");
            }
        }

        /// <summary>
        /// 圧縮方式 ※公開時はfalse
        /// </summary>
        private int _compressionTechnology;
        /// <summary>
        /// 圧縮方式の変更通知プロパティ
        /// </summary>
        public int CompressionTechnology
        {
            // As with most int settings here, the callback fires only on a real change, while
            // PropertyChanged fires on every assignment. CreateCameraInfo writes this same value
            // to both CompressType and FtpPortNo, so a compression code of 2 yields CompressType 2
            // and FtpPortNo 2.
            get { return _compressionTechnology; }
            set
            {
                if (_compressionTechnology != value)
                {
                    _compressionTechnology = value;
                    if (Compression_ValueChanged != null)
                    {
                        Compression_ValueChanged(this);
                    }
                }
                OnPropertyChanged("CompressionTechnology");
            }
        }


        /// <summary>
        /// 認証方式リスト
        /// </summary>
        private DataTable _authenticationItem;
        /// <summary>
        /// 認証方式リストの変更通知プロパティ
        /// </summary>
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
        /// 認証方式
        /// </summary>
        private int _authentication;
        /// <summary>
        /// 認証方式の変更通知プロパティ
        /// </summary>
        public int Authentication
        {
            // CreateCameraInfo casts this value to HttpConnection.AuthenticationType without a
            // check. CreateEquipmentInfo does the same for every equipment type except 0, which
            // keeps the authentication from the record passed in.
            get { return _authentication; }
            set
            {
                // Authentication has no equality check, so its callback runs on every assignment,
                // including repeats of the same value.
                _authentication = value;
                if (Authentication_ValueChanged != null)
                {
                    Authentication_ValueChanged(this);
                }
                OnPropertyChanged("Authentication");
            }
        }


        /// <summary>
        /// 認証方式変更の可否
        /// </summary>
        public enum AuthenticationEnableType
        {
            /// <summary>
            /// Names the 0 and 1 that AuthenticationIsEnabled holds. The property itself is an int
            /// and accepts any value, so the names only help readers compare.
            /// </summary>
            Desable = 0,
            Enable = 1
        }

        /// <summary>
        /// 認証方式の変更を不可とするフラグのプロパティ ※公開時はfalse
        /// </summary>
        private int _authenticationIsEnabled = 1;
        /// <summary>
        /// 認証方式の変更を不可とするフラグの変更通知プロパティ
        /// 0 : disabled_Combo
        /// 1 : enable_Combo
        /// </summary>
        public int AuthenticationIsEnabled
        {
            // Starts at 1. GetCopy does not carry it, so a copy is enabled again at 1 even when
            // this instance holds 0. GetAdvancedSetting and the Create methods do not read it
            // either.
            get { return _authenticationIsEnabled; }
            set
            {
                if (_authenticationIsEnabled != value)
                {
                    _authenticationIsEnabled = value;
                }
                OnPropertyChanged("AuthenticationIsEnabled");
            }
        }


        /// <summary>
        /// An auto-property with no notification. GetCopy, GetAdvancedSetting and the Create
        /// methods do not read it, so it keeps its value only on this instance, and a copy starts
        /// at 0.
        /// </summary>
        public int DefaultCompressionTechnology { get; set; }
        #endregion


        #region レート
        /// <summary>
        /// レートリスト ※公開時はfalse
        /// </summary>
        private DataTable _rateItem;
        /// <summary>
        /// レートリストの変更通知プロパティ
        /// </summary>
        public DataTable RateItem
        {
            get { return _rateItem; }
            set
            {
                _rateItem = value;
                OnPropertyChanged("RateItem");
            }
        }

        /// <summary>
        /// レートのプロパティ ※公開時はfalse
        /// デフォルトでは、100%
        /// </summary>
        private int _rate = 100;
        /// <summary>
        /// レートの変更通知プロパティ
        /// </summary>
        public int Rate
        {
            // Starts at 100 rather than 0. Rate reaches GetCopy and GetAdvancedSetting but neither
            // Create method, so it stays out of CameraModel and EquipmentModel.
            get { return _rate; }
            set
            {
                if (_rate != value)
                {
                    _rate = value;
                    if (Rate_ValueChanged != null)
                    {
                        Rate_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Rate");
            }
        }
        #endregion


        #region JPEG解像度
        /// <summary>
        /// Jpeg解像度リスト ※公開時はfalse
        /// </summary>
        private DataTable _jpegResolutionItem;
        /// <summary>
        /// Jpeg解像度リストの変更通知プロパティ
        /// </summary>
        public DataTable JpegResolutionItem
        {
            get { return _jpegResolutionItem; }
            set
            {
                _jpegResolutionItem = value;
                OnPropertyChanged("JpegResolutionItem");
            }
        }


        /// <summary>
        /// Jpeg解像度のプロパティ ※公開時はfalse
        /// </summary>
        private int _jpegResolution;
        /// <summary>
        /// Jpeg解像度の変更通知プロパティ
        /// </summary>
        public int JpegResolution
        {
            // CreateCameraInfo writes this code to ResolutionType unchanged. The setter runs
            // JpegResolution_ValueChanged only when the code differs from the stored one, so
            // picking the same row again calls no handler but still refreshes bindings.
            get { return _jpegResolution; }
            set
            {
                if (_jpegResolution != value)
                {
                    _jpegResolution = value;
                    if (JpegResolution_ValueChanged != null)
                    {
                        JpegResolution_ValueChanged(this);
                    }
                }
                OnPropertyChanged("JpegResolution");
            }
        }
        #endregion


        #region Jpeg画像更新速度
        /// <summary>
        /// 画像更新速度リスト ※公開時はfalse
        /// </summary>
        private DataTable _getJpegImageUpdateSpeedItem;
        /// <summary>
        /// 画像更新速度リストの変更通知プロパティ
        /// </summary>
        public DataTable GetJpegImageUpdateSpeedItem
        {
            get { return _getJpegImageUpdateSpeedItem; }
            set
            {
                _getJpegImageUpdateSpeedItem = value;
                OnPropertyChanged("GetJpegImageUpdateSpeedItem");
            }
        }


        /// <summary>
        /// 画像更新速度のプロパティ ※公開時はfalse
        /// </summary>
        private float _getJpegImageUpdateSpeed;
        /// <summary>
        /// 画像更新速度の変更通知プロパティ
        /// </summary>
        public float GetJpegImageUpdateSpeed
        {
            // Unlike the int settings, this float has no equality check and no callback, so every
            // assignment raises PropertyChanged. CreateCameraInfo copies it to FrameRate as is,
            // with no conversion to or from GetJpegImageUpdateSpeedType codes.
            get { return _getJpegImageUpdateSpeed; }
            set
            {
                _getJpegImageUpdateSpeed = value;
                OnPropertyChanged("GetJpegImageUpdateSpeed");
            }
        }
        #endregion


        #region ストリーム
        /// <summary>
        /// ストリームリスト ※公開時はfalse
        /// </summary>
        private DataTable _streamTypeItem;
        /// <summary>
        /// ストリームリストの変更通知プロパティ
        /// </summary>
        public DataTable StreamTypeItem
        {
            get { return _streamTypeItem; }
            set
            {
                _streamTypeItem = value;
                OnPropertyChanged("StreamTypeItem");
            }
        }

        /// <summary>
        /// ストリームのプロパティ ※公開時はfalse
        /// </summary>
        private int _streamType;
        /// <summary>
        /// ストリームの変更通知プロパティ
        /// </summary>
        public int StreamType
        {
            // CreateCameraInfo copies this code to StreamType. StreamIsEnabled does not block this
            // setter, so a new value is stored and announced even while StreamIsEnabled is 0.
            get { return _streamType; }
            set
            {
                if (_streamType != value)
                {
                    _streamType = value;
                    if (StreamType_ValueChanged != null)
                    {
                        StreamType_ValueChanged(this);
                    }
                }
                OnPropertyChanged("StreamType");
            }
        }

        /// <summary>
        /// ストリーム変更の可否
        /// </summary>
        public enum StreamEnableType
        {
            Desable = 0,
            Enable = 1
        }

        /// <summary>
        /// ストリームの変更を不可とするフラグ
        /// </summary>
        private int _streamIsEnabled = 1;
        /// <summary>
        /// ストリームの変更を不可とするフラグの変更通知プロパティ
        /// 0 : disabled_Combo
        /// 1 : enable_Combo
        /// </summary>
        public int StreamIsEnabled
        {
            // GetCopy does not carry this flag, so a copy starts at 1 whatever this instance
            // holds.
            get { return _streamIsEnabled; }
            set
            {
                // StreamIsEnabled has no equality check, so it raises on every assignment.
                _streamIsEnabled = value;
                OnPropertyChanged("StreamIsEnabled");
            }
        }

        /// <summary>
        /// 解像度の定義
        /// </summary>
        public enum ResolutionPatternType
        {
            /// <summary>
            /// The values are grouped in non-contiguous ranges, 0x01 to 0x07, 0x65 to 0x6A, 0xC9 to
            /// 0xCF and 0x12D to 0x12F, so do not assume a continuous sequence.
            /// </summary>
            QVGA = 0x01,
            VGA = 0x02,
            SVGA = 0x03,
            SXVGA = 0x04,
            QXGA = 0x05,
            Five_M = 0x06,
            Twelve_M = 0x07,
            /// <summary>
            /// In decimal the four groups start at 1, 101, 201 and 301: 0x65 is 101, 0xC9 is 201
            /// and 0x12D is 301. Integer division by 100 gives 0 to 3 for the four groups; for
            /// example, FHD at 0x68 is 104, and 104 / 100 is 1.
            /// </summary>
            QVGAW = 0x65,
            HVGAW = 0x66,
            HD = 0x67,
            FHD = 0x68,
            WQHD = 0x69,
            FourKUHD = 0x6A,
            /// <summary>
            /// One_Six_M to Nine_M run 0xC9 to 0xCC, and FE_Five_M then jumps to 0xCF. That leaves
            /// 0xCD and 0xCE unnamed, so casting either gives a value with no member.
            /// </summary>
            One_Six_M = 0xC9,
            Four_M = 0xCA,
            Eight_M = 0xCB,
            Nine_M = 0xCC,
            FE_Five_M = 0xCF,
            /// <summary>
            /// Zero_Two_M through Two_M are 301 to 303 in decimal, the highest codes of this enum.
            /// They exceed a byte, which the default int underlying type allows for.
            /// </summary>
            Zero_Two_M = 0x12D,
            One_M = 0x12E,
            Two_M = 0x12F
        };
        #endregion


        #region インターネットモード
        /// <summary>
        /// インターネットモードリスト ※公開時はfalse
        /// </summary>
        private DataTable _interNetModeItem;
        /// <summary>
        /// インターネットモードリストの変更通知プロパティ
        /// </summary>
        public DataTable InterNetModeItem
        {
            get { return _interNetModeItem; }
            set
            {
                _interNetModeItem = value;
                OnPropertyChanged("InterNetModeItem");
            }
        }


        /// <summary>
        /// インターネットモードのプロパティ ※公開時はfalse
        /// </summary>
        private int _interNetMode;
        /// <summary>
        /// インターネットモードの変更通知プロパティ
        /// </summary>
        public int InterNetMode
        {
            // The two Create methods treat this code differently. CreateCameraInfo passes it on
            // unchanged as InternetModeType, while CreateEquipmentInfo reduces it to a bool that
            // is true only for 1. A mode of 2 therefore reaches the camera record as 2 but turns
            // UseFtpFlag off for type 1 equipment.
            get { return _interNetMode; }
            set
            {
                if (_interNetMode != value)
                {
                    _interNetMode = value;
                    if (InternetMode_ValueChanged != null)
                    {
                        InternetMode_ValueChanged(this);
                    }
                }
                OnPropertyChanged("InterNetMode");
            }
        }

        /// <summary>
        /// SSLフラグのプロパティ ※公開時はfalse
        /// </summary>
        private int _sslFlagItem;
        /// <summary>
        /// SSLフラグの変更通知プロパティ
        /// </summary>
        public int SslFlagItem
        {
            // SslFlagItem holds an int code, not a list. CreateEquipmentInfo turns only 1 into
            // SslFlag true. GetCopy and GetAdvancedSetting do not carry it, so a copy starts at 0,
            // and a copy passed to CreateEquipmentInfo would turn SslFlag off.
            get { return _sslFlagItem; }
            set
            {
                _sslFlagItem = value;
                OnPropertyChanged("SslFlagItem");
            }
        }


        /// <summary>
        /// SSLリスト ※公開時はfalse
        /// </summary>
        private DataTable _sslItem;
        /// <summary>
        /// SSLリストの変更通知プロパティ
        /// </summary>
        public DataTable SSLItem
        {
            get { return _sslItem; }
            set
            {
                _sslItem = value;
                OnPropertyChanged("SSLItem");
            }
        }


        /// <summary>
        /// SSLのプロパティ ※公開時はfalse
        /// </summary>
        private int _ssl;
        /// <summary>
        /// SSLの変更通知プロパティ
        /// </summary>
        public int SSL
        {
            // SSL and SslFlagItem are separate values. CreateCameraInfo writes SSL to newCam.Ssl,
            // while CreateEquipmentInfo reads SslFlagItem, so changing one does not change what
            // the other record receives.
            get { return _ssl; }
            set
            {
                if (_ssl != value)
                {
                    _ssl = value;
                    if (Ssl_ValueChanged != null)
                    {
                        Ssl_ValueChanged(this);
                    }
                }
                OnPropertyChanged("SSL");
            }
        }


        /// <summary>
        /// 暗号化方式リスト
        /// </summary>
        private DataTable _cipherItem;
        /// <summary>
        /// 暗号化方式リストの変更通知プロパティ
        /// </summary>
        public DataTable CipherItem
        {
            get { return _cipherItem; }
            set
            {
                _cipherItem = value;
                OnPropertyChanged("CipherItem");
            }
        }


        /// <summary>
        /// 暗号化方式のプロパティ
        /// </summary>
        private int _cipher;
        /// <summary>
        /// 暗号化方式の変更通知プロパティ
        /// </summary>
        public int Cipher
        {
            // Passed to newCam.Cipher unchanged. CipherType names 0 and 1, but neither this setter
            // nor CreateCameraInfo checks the range, so any other int is also stored and passed
            // on.
            get { return _cipher; }
            set
            {
                if (_cipher != value)
                {
                    _cipher = value;
                    if (Cipher_ValueChanged != null)
                    {
                        Cipher_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Cipher");
            }
        }

        #endregion


        #region 自動追尾
        /// <summary>
        /// 自動追尾リスト ※公開時はfalse
        /// </summary>
        private DataTable _autoTrackingItem;
        /// <summary>
        /// 自動追尾リストの変更通知プロパティ
        /// </summary>
        public DataTable AutoTrackingItem
        {
            get { return _autoTrackingItem; }
            set
            {
                _autoTrackingItem = value;
                OnPropertyChanged("AutoTrackingItem");
            }
        }


        /// <summary>
        /// 自動追尾 ※公開時はfalse
        /// </summary>
        private int _autoTracking;
        /// <summary>
        /// 自動追尾の変更通知プロパティ
        /// </summary>
        public int AutoTracking
        {
            // Both Create methods copy this code unchanged: CreateCameraInfo always, and
            // CreateEquipmentInfo only for equipment type 1. No folding is applied in either,
            // unlike FourStreamMode or InterNetMode.
            get { return _autoTracking; }
            set
            {
                if (_autoTracking != value)
                {
                    _autoTracking = value;
                    if (AutoTracking_ValueChanged != null)
                    {
                        AutoTracking_ValueChanged(this);
                    }
                }
                OnPropertyChanged("AutoTracking");
            }
        }
        #endregion


        #region 画質
        /// <summary>
        /// 画質リスト ※公開時はfalse
        /// </summary>
        private DataTable _imageQualityItem;
        /// <summary>
        /// 画質リストの変更通知プロパティ
        /// </summary>
        public DataTable ImageQualityItem
        {
            get { return _imageQualityItem; }
            set
            {
                _imageQualityItem = value;
                OnPropertyChanged("ImageQualityItem");
            }
        }


        /// <summary>
        /// 画質 ※公開時はfalse
        /// </summary>
        private int _imageQuality = 3;
        /// <summary>
        /// 画質の変更通知プロパティ
        /// </summary>
        public int ImageQuality
        {
            // Starts at 3. GetCopy and GetAdvancedSetting carry it, but neither Create method
            // reads it.
            get { return _imageQuality; }
            set
            {
                if (_imageQuality != value)
                {
                    _imageQuality = value;
                    if (ImageQuality_ValueChanged != null)
                    {
                        ImageQuality_ValueChanged(this);
                    }
                }
                OnPropertyChanged("ImageQuality");
            }
        }
        #endregion


        #region 音声記録
        /// <summary>
        /// 音声記録リスト ※公開時はfalse
        /// </summary>
        private DataTable _audioRecordingItem;
        /// <summary>
        /// 音声記録リストの変更通知プロパティ
        /// </summary>
        public DataTable AudioRecordingItem
        {
            get { return _audioRecordingItem; }
            set
            {
                _audioRecordingItem = value;
                OnPropertyChanged("AudioRecordingItem");
            }
        }

        /// <summary>
        /// 音声記録 ※公開時はfalse
        /// </summary>
        private int _audioRecording;
        /// <summary>
        /// 音声記録の変更通知プロパティ
        /// </summary>
        public int AudioRecording
        {
            // AudioRecordingType names the codes 0 and 1. GetCopy and GetAdvancedSetting copy the
            // int, and neither Create method reads it.
            get { return _audioRecording; }
            set
            {
                if (_audioRecording != value)
                {
                    _audioRecording = value;
                    if (AudioRecording_ValueChanged != null)
                    {
                        AudioRecording_ValueChanged(this);
                    }
                }
                OnPropertyChanged("AudioRecording");
            }
        }
        #endregion


        #region 連携カメラ設定
        /// <summary>
        /// 連携カメラ設定リスト ※公開時はfalse
        /// </summary>
        private DataTable _linkedCameraItem;
        /// <summary>
        /// 連携カメラ設定リストの変更通知プロパティ
        /// </summary>
        public DataTable LinkedCameraItem
        {
            get { return _linkedCameraItem; }
            set
            {
                _linkedCameraItem = value;
                OnPropertyChanged("LinkedCameraItem");
            }
        }


        /// <summary>
        /// 連携カメラ設定 ※公開時はfalse
        /// </summary>
        private int _linkedCamera;
        /// <summary>
        /// 連携カメラ設定の変更通知プロパティ
        /// </summary>
        public int LinkedCamera
        {
            get { return _linkedCamera; }
            set
            {
                // The preview callback runs while _linkedCamera still holds the old value, so a
                // handler can read the value from before the change. The ValueChanged callback
                // that follows sees the new value.
                if (_linkedCamera != value)
                {
                    // 値の変更前にプレビュー用デリゲートを実行する
                    if (LinkedCamera_PreviewValueChange != null)
                    {
                        // If a preview handler throws, the exception leaves the setter before
                        // _linkedCamera is written, so the old value stays and neither
                        // ValueChanged nor PropertyChanged follows. Both callback fields share the
                        // DelegateLinkedCamera_ValueChanged type, so one method can be attached to
                        // either of them.
                        LinkedCamera_PreviewValueChange(this);
                    }

                    _linkedCamera = value;
                    if (LinkedCamera_ValueChanged != null)
                    {
                        LinkedCamera_ValueChanged(this);
                    }
                }
                OnPropertyChanged("LinkedCamera");
            }
        }
        #endregion


        #region A/V 同期補正
        /// <summary>
        /// A/V同期補正リスト ※公開時はfalse
        /// </summary>
        private DataTable _avTimingCorrectionItem;
        /// <summary>
        /// A/V同期補正リストの変更通知プロパティ
        /// </summary>
        public DataTable AVTimingCorrectionItem
        {
            get { return _avTimingCorrectionItem; }
            set
            {
                _avTimingCorrectionItem = value;
                OnPropertyChanged("AVTimingCorrectionItem");
            }
        }


        /// <summary>
        /// A/V同期補正 ※公開時はfalse
        /// </summary>
        private int _avTimingCorrection;
        /// <summary>
        /// A/V同期補正の変更通知プロパティ
        /// </summary>
        public int AVTimingCorrection
        {
            // AvTimingCorrectionType names 1 and 2. This field starts at 0, which neither name
            // covers, until a value is set.
            get { return _avTimingCorrection; }
            set
            {
                if (_avTimingCorrection != value)
                {
                    _avTimingCorrection = value;
                    if (AVTimingCorrection_ValueChanged != null)
                    {
                        AVTimingCorrection_ValueChanged(this);
                    }
                }
                OnPropertyChanged("AVTimingCorrection");
            }
        }
        #endregion

        #region スマートコーディング機能
        /// <summary>
        /// スマートコーディング機能リスト ※公開時はfalse
        /// </summary>
        private DataTable _smartCodingItem;
        /// <summary>
        /// スマートコーディング機能リストの変更通知プロパティ
        /// </summary>
        public DataTable SmartCodingItem
        {
            get { return _smartCodingItem; }
            set
            {
                _smartCodingItem = value;
                OnPropertyChanged("SmartCodingItem");
            }
        }


        /// <summary>
        /// スマートコーディング機能 ※公開時はfalse
        /// </summary>
        private int _smartCoding;
        /// <summary>
        /// スマートコーディング機能の変更通知プロパティ
        /// </summary>
        public int SmartCoding
        {
            // The callback fires only when the code changes. The value reaches GetCopy and
            // GetAdvancedSetting, and no Create method.
            get { return _smartCoding; }
            set
            {
                if (_smartCoding != value)
                {
                    _smartCoding = value;
                    if (SmartCoding_ValueChanged != null)
                    {
                        SmartCoding_ValueChanged(this);
                    }
                }
                OnPropertyChanged("SmartCoding");
            }
        }


        #endregion

        #region PC MOR
        /// <summary>
        /// PC MORリスト ※公開時はfalse
        /// </summary>
        private DataTable _morItem;
        /// <summary>
        /// PC MORリストの変更通知プロパティ
        /// </summary>
        public DataTable MORItem
        {
            get { return _morItem; }
            set
            {
                _morItem = value;
                OnPropertyChanged("MORItem");
            }
        }


        /// <summary>
        /// PC MOR
        /// </summary>
        private int _mor;
        /// <summary>
        /// PC MORの変更通知プロパティ
        /// </summary>
        public int MOR
        {
            // CreateCameraInfo reduces this code to PCMOREnableFlag, which is true only for 1;
            // MorType.Enabled and PCMOROnOff.BothManualAuto also name that 1. A MOR of 2 therefore
            // turns PC MOR off in the camera record, as 0 does.
            get { return _mor; }
            set
            {
                if (_mor != value)
                {
                    _mor = value;
                    if (MOR_ValueChanged != null)
                    {
                        MOR_ValueChanged(this);
                    }
                }
                OnPropertyChanged("MOR");
            }
        }

        /// <summary>
        /// PC MOR Initialリスト ※公開時はfalse
        /// </summary>
        private DataTable _morInitItem;
        /// <summary>
        /// PC MOR Initialリストの変更通知プロパティ
        /// </summary>
        public DataTable MORInitItem
        {
            get { return _morInitItem; }
            set
            {
                _morInitItem = value;
                OnPropertyChanged("MORInitItem");
            }
        }


        /// <summary>
        /// PC MOR Initial ※公開時はfalse
        /// </summary>
        private int _morInit;
        /// <summary>
        /// PC MOR Initialの変更通知プロパティ
        /// </summary>
        public int MORInit
        {
            // A stored 0 does not reach the camera record as 0, because CreateCameraInfo replaces
            // it with 20. Any other value, including a negative one, passes through unchanged.
            get { return _morInit; }
            set
            {
                if (_morInit != value)
                {
                    _morInit = value;
                    if (MORInit_ValueChanged != null)
                    {
                        MORInit_ValueChanged(this);
                    }
                }
                OnPropertyChanged("MORInit");
            }
        }


        /// <summary>
        /// PC MOR Normalリスト ※公開時はfalse
        /// </summary>
        private DataTable _morNormalItem;
        /// <summary>
        /// PC MOR Normalリストの変更通知プロパティ
        /// </summary>
        public DataTable MORNormalItem
        {
            get { return _morNormalItem; }
            set
            {
                _morNormalItem = value;
                OnPropertyChanged("MORNormalItem");
            }
        }


        /// <summary>
        /// PC MOR Normal ※公開時はfalse
        /// </summary>
        private int _morNormal;
        /// <summary>
        /// PC MOR Normalの変更通知プロパティ
        /// </summary>
        public int MORNormal
        {
            // Follows the same rule as MORInit, with 65 as the replacement: a MORNormal of 0 is
            // written as 65, and a MORNormal of 13 as 13.
            get { return _morNormal; }
            set
            {
                if (_morNormal != value)
                {
                    _morNormal = value;
                    if (MORNormal_ValueChanged != null)
                    {
                        MORNormal_ValueChanged(this);
                    }
                }
                OnPropertyChanged("MORNormal");
            }
        }
        #endregion


        #region Mikami
        /// <summary>
        /// みかみGIGAMOBILEリスト ※公開時はfalse
        /// </summary>
        private DataTable _mikamiItem;
        /// <summary>
        /// みかみGIGAMOBILEリストの変更通知プロパティ
        /// </summary>
        public DataTable MikamiItem
        {
            get { return _mikamiItem; }
            set
            {
                _mikamiItem = value;
                OnPropertyChanged("MikamiItem");
            }
        }


        /// <summary>
        /// みかみGIGAMOBILE
        /// </summary>
        private int _mikami;
        /// <summary>
        /// みかみGIGAMOBILEの変更通知プロパティ
        /// </summary>
        public int Mikami
        {
            get { return _mikami; }
            set
            {
                // Mikami raises its callback on every assignment, even when the value is
                // unchanged.
                _mikami = value;
                // CreateCameraInfo copies Mikami to newCam.Mikami, and GetCopy carries it.
                // GetAdvancedSetting has no Mikami entry, so the data model built from this
                // instance does not hold it.
                if (Mikami_ValueChanged != null)
                {
                    Mikami_ValueChanged(this);
                }
                OnPropertyChanged("Mikami");
            }
        }
        #endregion

        #region スケジュール
        /// <summary>
        /// ScheduleDataのプロパティ ※公開時はfalse
        /// </summary>
        private ScheduleDataModel _scheduleData = new ScheduleDataModel();
        /// <summary>
        /// ScheduleDataのプロパティ
        /// </summary>
        public ScheduleDataModel ScheduleData
        {
            // Starts as a new ScheduleDataModel, so it is non-null until someone assigns null. The
            // setter raises nothing. GetCopy passes the same object, so schedule edits made
            // through a copy change this instance's schedule as well. GetAdvancedSetting leaves it
            // out.
            get { return _scheduleData; }
            set { _scheduleData = value; }
        }


        /// <summary>
        /// アドレスリスト ※公開時はfalse
        /// </summary>
        private List<string> _orgAddrs = new List<string>();
        /// <summary>
        /// アドレスリストのプロパティ
        /// </summary>
        public List<string> OrgAddrs
        {
            // Starts as an empty list. GetCopy shares the list object, so adding an address to the
            // copy's OrgAddrs adds it here too. Assigning a new list to one instance separates the
            // two again, and no notification is raised either way.
            get { return _orgAddrs; }
            set { _orgAddrs = value; }
        }
        #endregion


        #region Master/Slave
        /// <summary>
        /// MasterまたはSlaveのフラグ
        /// </summary>
        public bool IsMaster { get; set; } = false;
        /// <summary>
        /// 親ビデオ装置の情報
        /// </summary>
        public EquipmentSettingDataModel ParentDeviceInfo { get; set; } = null;
        #endregion

        #region 検索結果
        /// <summary>
        /// カメラ Info
        /// </summary>
        public CameraModel DeviceInfo { get; set; } = null;
        /// <summary>
        /// VMD対応しているかどうかのフラグ
        /// </summary>
        public bool IsVMDArea { get; set; } = false;
        #endregion

        #region カメラ詳細
        /// <summary>
        /// OSD名表示
        /// </summary>
        public enum OsdNameDispType
        {
            /// <summary>
            /// Off is 0 and On is 1, the codes that OsdNameDisp holds as an int.
            /// </summary>
            Off = 0,
            On = 1
        }

        /// <summary>
        /// OSD名表示リスト ※公開時はfalse
        /// </summary>
        private DataTable _osdNameDispItem;
        /// <summary>
        /// OSD名表示リストの変更通知プロパティ
        /// </summary>
        public DataTable OsdNameDispItem
        {
            get { return _osdNameDispItem; }
            set
            {
                _osdNameDispItem = value;
                OnPropertyChanged("OsdNameDispItem");
            }
        }


        /// <summary>
        /// OSD名表示
        /// </summary>
        /// <remarks>
        /// 0 : Off
        /// 1 : On
        /// </remarks>
        private int _osdNameDisp;
        /// <summary>
        /// OSD名表示の変更通知プロパティ
        /// </summary>
        public int OsdNameDisp
        {
            // OsdNameDisp and OsdName are independent. Switching the display off does not clear
            // the name, and GetAdvancedSetting exports both.
            get { return _osdNameDisp; }
            set
            {
                if (_osdNameDisp != value)
                {
                    _osdNameDisp = value;
                    if (OsdNameDisp_ValueChanged != null)
                    {
                        OsdNameDisp_ValueChanged(this);
                    }
                }
                OnPropertyChanged("OsdNameDisp");
            }
        }


        /// <summary>
        /// OSD名
        /// </summary>
        private string _osdName = "";
        /// <summary>
        /// OSD名の変更通知プロパティ
        /// </summary>
        public string OsdName
        {
            // No length or character check happens here. The string is stored and exported as
            // given, null included.
            get { return _osdName; }
            set
            {
                _osdName = value;
                OnPropertyChanged("OsdName");
            }
        }


        /// <summary>
        /// 時刻表示
        /// </summary>
        public enum TimeDispType
        {
            /// <summary>
            /// Off, Twelve and TwentyFour are 0, 1 and 2, the same codes listed for TimeDisp.
            /// </summary>
            Off = 0,
            Twelve = 1,
            TwentyFour = 2
        }

        /// <summary>
        /// 時刻表示リスト ※公開時はfalse
        /// </summary>
        public DataTable _timeDispItem;
        /// <summary>
        /// 時刻表示リストの変更通知プロパティ
        /// </summary>
        public DataTable TimeDispItem
        {
            // The backing field _timeDispItem is public, so code that writes the field directly
            // changes the list without raising PropertyChanged. Only assignments through this
            // property notify bindings.
            get { return _timeDispItem; }
            set
            {
                _timeDispItem = value;
                OnPropertyChanged("TimeDispItem");
            }
        }

        /// <summary>
        /// 時刻表示 ※公開時はfalse
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// 0 : Off
        /// 1 : 12時間表示
        /// 2 : 24時間表示
        /// </remarks>
        private int _timeDisp;
        /// <summary>
        /// 時刻表示の変更通知プロパティ
        /// </summary>
        public int TimeDisp
        {
            // The callback runs only when the code changes. Going from 1 to 2 calls
            // TimeDisp_ValueChanged once; setting 2 again afterwards only raises PropertyChanged.
            get { return _timeDisp; }
            set
            {
                if (_timeDisp != value)
                {
                    _timeDisp = value;
                    if (TimeDisp_ValueChanged != null)
                    {
                        TimeDisp_ValueChanged(this);
                    }
                }
                OnPropertyChanged("TimeDisp");
            }
        }


        /// <summary>
        /// OSD名表示位置
        /// </summary>
        public enum OsdNameDispPosType
        {
            /// <summary>
            /// Six positions numbered 0 to 5 in declaration order. OsdNameDispPos holds them as an
            /// int, so its starting value of 0 is LeftUp.
            /// </summary>
            LeftUp = 0,
            LeftDown = 1,
            RightUp = 2,
            RightDown = 3,
            CenterUp = 4,
            CenterDown = 5
        }

        /// <summary>
        /// OSD名表示位置リスト ※公開時はfalse
        /// </summary>
        private DataTable _osdNameDispPosItem;
        /// <summary>
        /// OSD名表示位置リストの変更通知プロパティ
        /// </summary>
        public DataTable OsdNameDispPosItem
        {
            get { return _osdNameDispPosItem; }
            set
            {
                _osdNameDispPosItem = value;
                OnPropertyChanged("OsdNameDispPosItem");
            }
        }


        /// <summary>
        /// OSD名表示位置
        /// </summary>
        /// <remarks>
        /// 左上・左下・右上・右下・中央上・中央下
        /// </remarks>
        private int _osdNameDispPos;
        /// <summary>
        /// OSD名表示位置の変更通知プロパティ
        /// </summary>
        public int OsdNameDispPos
        {
            // Starts at 0, which is OsdNameDispPosType.LeftUp. Values outside 0 to 5 are stored
            // without complaint.
            get { return _osdNameDispPos; }
            set
            {
                if (_osdNameDispPos != value)
                {
                    _osdNameDispPos = value;
                    if (OsdNameDispPos_ValueChanged != null)
                    {
                        OsdNameDispPos_ValueChanged(this);
                    }
                }
                OnPropertyChanged("OsdNameDispPos");
            }
        }


        /// <summary>
        /// ５ストリームモードリスト ※公開時はfalse
        /// </summary>
        private DataTable _fourStreamModeItem;
        /// <summary>
        /// ５ストリームモードリストの変更通知プロパティ
        /// </summary>
        public DataTable FourStreamModeItem
        {
            get { return _fourStreamModeItem; }
            set
            {
                _fourStreamModeItem = value;
                OnPropertyChanged("FourStreamModeItem");
            }
        }


        /// <summary>
        /// ５ストリームモード
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// 0 : 使用不可〜8 : ストリーム４
        /// 9 : ストリーム5
        /// </remarks>
        private int _fourStreamMode;
        /// <summary>
        /// ５ストリームモードの変更通知プロパティ
        /// </summary>
        public int FourStreamMode
        {
            get { return _fourStreamMode; }
            set
            {
                // This setter raises ImagePattern_ValueChanged, not a callback of its own, and
                // does so on every assignment even when the value is unchanged.
                _fourStreamMode = value;
                // Because this callback fires on every assignment, GetCopy's FourStreamMode entry
                // runs it too; on the new instance the field is still null, so nothing is called.
                // GetAdvancedSetting exports the UI value unfolded, so a UI value of 4 is 4 in the
                // data model but 2 in the records the Create methods build.
                if (ImagePattern_ValueChanged != null)
                {
                    ImagePattern_ValueChanged(this);
                }
                OnPropertyChanged("FourStreamMode");
            }
        }
        /// <summary>
        /// A plain auto-property. GetCopy carries it, GetAdvancedSetting and the Create methods do
        /// not, and setting it raises nothing.
        /// </summary>
        public int FourStreamModeDefault { get; set; }



        /// <summary>
        /// ストリーム1解像度リスト ※公開時はfalse
        /// </summary>
        private DataTable _stream1ResolutionItem;
        /// <summary>
        /// The four streams repeat the same five settings, each with its own list, field and
        /// callback field: resolution, streaming mode, maximum bit rate, control period and
        /// per-client bit rate. Resolution also has a Default auto-property. Only the stream number
        /// in the names differs, so the four blocks stay in step only when they are edited
        /// together.
        /// </summary>
        public DataTable Stream1ResolutionItem
        {
            get { return _stream1ResolutionItem; }
            set
            {
                _stream1ResolutionItem = value;
                OnPropertyChanged("Stream1ResolutionItem");
            }
        }


        /// <summary>
        /// This holds the stream 1 resolution code. No range check is done here; the value should
        /// come from Stream1ResolutionItem.
        /// </summary>
        private int _stream1Resolution;
        /// <summary>
        /// Neither Create method reads any stream setting. Stream values reach only GetCopy and
        /// GetAdvancedSetting.
        /// </summary>
        public int Stream1Resolution
        {
            get { return _stream1Resolution; }
            set
            {
                if (_stream1Resolution != value)
                {
                    _stream1Resolution = value;
                    if (Stream1Resolution_ValueChanged != null)
                    {
                        Stream1Resolution_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream1Resolution");
            }
        }
        /// <summary>
        /// Unlike Stream1Resolution, this raises nothing and is not exported by GetAdvancedSetting.
        /// GetCopy carries it.
        /// </summary>
        public int Stream1ResolutionDefault { get; set; }


        private DataTable _streamingMode1Item;
        public DataTable StreamingMode1Item
        {
            get { return _streamingMode1Item; }
            set
            {
                _streamingMode1Item = value;
                OnPropertyChanged("StreamingMode1Item");
            }
        }


        /// <summary>
        /// The default is FixedFrameRate, which is 1 in StreamingModeType. The same default is used
        /// for streams 2 to 4.
        /// </summary>
        private int _streamingMode1 = (int)StreamingModeType.FixedFrameRate;
        /// <summary>
        /// Starts at FixedFrameRate, which is 1, rather than at 0. A fresh instance therefore
        /// reports FixedFrameRate, not FixedBitRate, before any selection is made.
        /// </summary>
        public int StreamingMode1
        {
            get { return _streamingMode1; }
            set
            {
                if (_streamingMode1 != value)
                {
                    _streamingMode1 = value;
                    if (StreamingMode1_ValueChanged != null)
                    {
                        StreamingMode1_ValueChanged(this);
                    }
                }
                OnPropertyChanged("StreamingMode1");
            }
        }


        private DataTable _stream1MaxBitRateItem;
        public DataTable Stream1MaxBitRateItem
        {
            get { return _stream1MaxBitRateItem; }
            set
            {
                _stream1MaxBitRateItem = value;
                OnPropertyChanged("Stream1MaxBitRateItem");
            }
        }


        /// <summary>
        /// The default is StreamMaxBitRateType.Middle, which is 1.
        /// </summary>
        private int _stream1MaxBitRate = (int)StreamMaxBitRateType.Middle;
        /// <summary>
        /// Starts at 1, the Middle member. StreamMaxBitRateType holds 0 to 2, and the setter stores
        /// values outside that range as well.
        /// </summary>
        public int Stream1MaxBitRate
        {
            get { return _stream1MaxBitRate; }
            set
            {
                if (_stream1MaxBitRate != value)
                {
                    _stream1MaxBitRate = value;
                    if (Stream1MaxBitRate_ValueChanged != null)
                    {
                        Stream1MaxBitRate_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream1MaxBitRate");
            }
        }


        private DataTable _stream1ControlPeriodItem;
        public DataTable Stream1ControlPeriodItem
        {
            get { return _stream1ControlPeriodItem; }
            set
            {
                _stream1ControlPeriodItem = value;
                OnPropertyChanged("Stream1ControlPeriodItem");
            }
        }


        /// <summary>
        /// The default is OneDay, which is 24 in StreamControlPeriodType.
        /// </summary>
        private int _stream1ControlPeriod = (int)StreamControlPeriodType.OneDay;
        /// <summary>
        /// Starts at 24. The period codes are not consecutive (1, 6, 24 and 168), so a value such
        /// as 2 or 3 matches no named period.
        /// </summary>
        public int Stream1ControlPeriod
        {
            get { return _stream1ControlPeriod; }
            set
            {
                if (_stream1ControlPeriod != value)
                {
                    _stream1ControlPeriod = value;
                    if (Stream1ControlPeriod_ValueChanged != null)
                    {
                        Stream1ControlPeriod_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream1ControlPeriod");
            }
        }


        private DataTable _stream1ClientMaxBitRateItem;
        public DataTable Stream1ClientMaxBitRateItem
        {
            get { return _stream1ClientMaxBitRateItem; }
            set
            {
                _stream1ClientMaxBitRateItem = value;
                OnPropertyChanged("Stream1ClientMaxBitRateItem");
            }
        }


        /// <summary>
        /// The default is 1024 in StreamOneClientBitRate.
        /// </summary>
        private int _stream1ClientMaxBitRate = (int)StreamOneClientBitRate.BitRate_1024;
        /// <summary>
        /// Starts at 1024. StreamOneClientBitRate values are the bit rates themselves, not
        /// positions: BitRate_768 is stored as 768, even though it is the sixth member, at position
        /// 5.
        /// </summary>
        public int Stream1ClientMaxBitRate
        {
            get { return _stream1ClientMaxBitRate; }
            set
            {
                if (_stream1ClientMaxBitRate != value)
                {
                    _stream1ClientMaxBitRate = value;
                    if (Stream1ClientMaxBitRate_ValueChanged != null)
                    {
                        Stream1ClientMaxBitRate_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream1ClientMaxBitRate");
            }
        }


        /// <summary>
        /// ストリーム2解像度リスト ※公開時はfalse
        /// </summary>
        private DataTable _stream2ResolutionItem;
        public DataTable Stream2ResolutionItem
        {
            get { return _stream2ResolutionItem; }
            set
            {
                _stream2ResolutionItem = value;
                OnPropertyChanged("Stream2ResolutionItem");
            }
        }


        private int _stream2Resolution;
        /// <summary>
        /// Stream 2 repeats stream 1's setters exactly. Its callback fields are separate, so a
        /// handler attached for stream 1 does not hear stream 2 changes.
        /// </summary>
        public int Stream2Resolution
        {
            get { return _stream2Resolution; }
            set
            {
                if (_stream2Resolution != value)
                {
                    _stream2Resolution = value;
                    if (Stream2Resolution_ValueChanged != null)
                    {
                        Stream2Resolution_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream2Resolution");
            }
        }
        public int Stream2ResolutionDefault { get; set; }


        private DataTable _streamingMode2Item;
        public DataTable StreamingMode2Item
        {
            get { return _streamingMode2Item; }
            set
            {
                _streamingMode2Item = value;
                OnPropertyChanged("StreamingMode2Item");
            }
        }


        /// <summary>
        /// Like stream 1, this starts at FixedFrameRate (1). GetCopy copies it, and
        /// GetAdvancedSetting exports it as StreamingMode2.
        /// </summary>
        private int _streamingMode2 = (int)StreamingModeType.FixedFrameRate;
        public int StreamingMode2
        {
            get { return _streamingMode2; }
            set
            {
                if (_streamingMode2 != value)
                {
                    _streamingMode2 = value;
                    if (StreamingMode2_ValueChanged != null)
                    {
                        StreamingMode2_ValueChanged(this);
                    }
                }
                OnPropertyChanged("StreamingMode2");
            }
        }


        private DataTable _stream2MaxBitRateItem;
        public DataTable Stream2MaxBitRateItem
        {
            get { return _stream2MaxBitRateItem; }
            set
            {
                _stream2MaxBitRateItem = value;
                OnPropertyChanged("Stream2MaxBitRateItem");
            }
        }


        private int _stream2MaxBitRate = (int)StreamMaxBitRateType.Middle;
        public int Stream2MaxBitRate
        {
            get { return _stream2MaxBitRate; }
            set
            {
                if (_stream2MaxBitRate != value)
                {
                    _stream2MaxBitRate = value;
                    if (Stream2MaxBitRate_ValueChanged != null)
                    {
                        Stream2MaxBitRate_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream2MaxBitRate");
            }
        }


        private DataTable _stream2ControlPeriodItem;
        public DataTable Stream2ControlPeriodItem
        {
            get { return _stream2ControlPeriodItem; }
            set
            {
                _stream2ControlPeriodItem = value;
                OnPropertyChanged("Stream2ControlPeriodItem");
            }
        }


        /// <summary>
        /// Starts at OneDay (24). Setting 168 stores OneWeek; setting 24 again calls no callback
        /// but still raises PropertyChanged.
        /// </summary>
        private int _stream2ControlPeriod = (int)StreamControlPeriodType.OneDay;
        public int Stream2ControlPeriod
        {
            get { return _stream2ControlPeriod; }
            set
            {
                if (_stream2ControlPeriod != value)
                {
                    _stream2ControlPeriod = value;
                    if (Stream2ControlPeriod_ValueChanged != null)
                    {
                        Stream2ControlPeriod_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream2ControlPeriod");
            }
        }


        private DataTable _stream2ClientMaxBitRateItem;
        public DataTable Stream2ClientMaxBitRateItem
        {
            get { return _stream2ClientMaxBitRateItem; }
            set
            {
                _stream2ClientMaxBitRateItem = value;
                OnPropertyChanged("Stream2ClientMaxBitRateItem");
            }
        }


        /// <summary>
        /// Starts at 1024, like the other three streams. An assignment of 2048 calls
        /// Stream2ClientMaxBitRate_ValueChanged once and then notifies.
        /// </summary>
        private int _stream2ClientMaxBitRate = (int)StreamOneClientBitRate.BitRate_1024;
        public int Stream2ClientMaxBitRate
        {
            get { return _stream2ClientMaxBitRate; }
            set
            {
                if (_stream2ClientMaxBitRate != value)
                {
                    _stream2ClientMaxBitRate = value;
                    if (Stream2ClientMaxBitRate_ValueChanged != null)
                    {
                        Stream2ClientMaxBitRate_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream2ClientMaxBitRate");
            }
        }


        /// <summary>
        /// ストリーム3解像度リスト ※公開時はfalse
        /// </summary>
        private DataTable _stream3ResolutionItem;
        public DataTable Stream3ResolutionItem
        {
            get { return _stream3ResolutionItem; }
            set
            {
                _stream3ResolutionItem = value;
                OnPropertyChanged("Stream3ResolutionItem");
            }
        }


        private int _stream3Resolution;
        /// <summary>
        /// Stream 3's setters mirror streams 1 and 2; each invokes its own stream 3 callback field,
        /// and only when the value changes.
        /// </summary>
        public int Stream3Resolution
        {
            get { return _stream3Resolution; }
            set
            {
                if (_stream3Resolution != value)
                {
                    _stream3Resolution = value;
                    if (Stream3Resolution_ValueChanged != null)
                    {
                        Stream3Resolution_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream3Resolution");
            }
        }
        public int Stream3ResolutionDefault { get; set; }


        private DataTable _streamingMode3Item;
        public DataTable StreamingMode3Item
        {
            get { return _streamingMode3Item; }
            set
            {
                _streamingMode3Item = value;
                OnPropertyChanged("StreamingMode3Item");
            }
        }


        private int _streamingMode3 = (int)StreamingModeType.FixedFrameRate;
        public int StreamingMode3
        {
            get { return _streamingMode3; }
            set
            {
                if (_streamingMode3 != value)
                {
                    _streamingMode3 = value;
                    if (StreamingMode3_ValueChanged != null)
                    {
                        StreamingMode3_ValueChanged(this);
                    }
                }
                OnPropertyChanged("StreamingMode3");
            }
        }


        private DataTable _stream3MaxBitRateItem;
        public DataTable Stream3MaxBitRateItem
        {
            get { return _stream3MaxBitRateItem; }
            set
            {
                _stream3MaxBitRateItem = value;
                OnPropertyChanged("Stream3MaxBitRateItem");
            }
        }


        private int _stream3MaxBitRate = (int)StreamMaxBitRateType.Middle;
        public int Stream3MaxBitRate
        {
            get { return _stream3MaxBitRate; }
            set
            {
                if (_stream3MaxBitRate != value)
                {
                    _stream3MaxBitRate = value;
                    if (Stream3MaxBitRate_ValueChanged != null)
                    {
                        Stream3MaxBitRate_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream3MaxBitRate");
            }
        }


        private DataTable _stream3ControlPeriodItem;
        public DataTable Stream3ControlPeriodItem
        {
            get { return _stream3ControlPeriodItem; }
            set
            {
                _stream3ControlPeriodItem = value;
                OnPropertyChanged("Stream3ControlPeriodItem");
            }
        }


        private int _stream3ControlPeriod = (int)StreamControlPeriodType.OneDay;
        public int Stream3ControlPeriod
        {
            get { return _stream3ControlPeriod; }
            set
            {
                if (_stream3ControlPeriod != value)
                {
                    _stream3ControlPeriod = value;
                    if (Stream3ControlPeriod_ValueChanged != null)
                    {
                        Stream3ControlPeriod_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream3ControlPeriod");
            }
        }


        private DataTable _stream3ClientMaxBitRateItem;
        public DataTable Stream3ClientMaxBitRateItem
        {
            get { return _stream3ClientMaxBitRateItem; }
            set
            {
                _stream3ClientMaxBitRateItem = value;
                OnPropertyChanged("Stream3ClientMaxBitRateItem");
            }
        }


        private int _stream3ClientMaxBitRate = (int)StreamOneClientBitRate.BitRate_1024;
        public int Stream3ClientMaxBitRate
        {
            get { return _stream3ClientMaxBitRate; }
            set
            {
                if (_stream3ClientMaxBitRate != value)
                {
                    _stream3ClientMaxBitRate = value;
                    if (Stream3ClientMaxBitRate_ValueChanged != null)
                    {
                        Stream3ClientMaxBitRate_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream3ClientMaxBitRate");
            }
        }


        /// <summary>
        /// ストリーム4解像度リスト ※公開時はfalse
        /// </summary>
        private DataTable _stream4ResolutionItem;
        public DataTable Stream4ResolutionItem
        {
            get { return _stream4ResolutionItem; }
            set
            {
                _stream4ResolutionItem = value;
                OnPropertyChanged("Stream4ResolutionItem");
            }
        }


        /// <summary>
        /// Stream 4 closes the repeated blocks. Its values, like those of the other streams, reach
        /// GetAdvancedSetting and GetCopy but no Create method.
        /// </summary>
        private int _stream4Resolution;
        public int Stream4Resolution
        {
            get { return _stream4Resolution; }
            set
            {
                if (_stream4Resolution != value)
                {
                    _stream4Resolution = value;
                    if (Stream4Resolution_ValueChanged != null)
                    {
                        Stream4Resolution_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream4Resolution");
            }
        }
        public int Stream4ResolutionDefault { get; set; }


        private DataTable _streamingMode4Item;
        public DataTable StreamingMode4Item
        {
            get { return _streamingMode4Item; }
            set
            {
                _streamingMode4Item = value;
                OnPropertyChanged("StreamingMode4Item");
            }
        }


        private int _streamingMode4 = (int)StreamingModeType.FixedFrameRate;
        public int StreamingMode4
        {
            get { return _streamingMode4; }
            set
            {
                if (_streamingMode4 != value)
                {
                    _streamingMode4 = value;
                    if (StreamingMode4_ValueChanged != null)
                    {
                        StreamingMode4_ValueChanged(this);
                    }
                }
                OnPropertyChanged("StreamingMode4");
            }
        }


        private DataTable _stream4MaxBitRateItem;
        public DataTable Stream4MaxBitRateItem
        {
            get { return _stream4MaxBitRateItem; }
            set
            {
                _stream4MaxBitRateItem = value;
                OnPropertyChanged("Stream4MaxBitRateItem");
            }
        }

        private int _stream4MaxBitRate = (int)StreamMaxBitRateType.Middle;
        public int Stream4MaxBitRate
        {
            get { return _stream4MaxBitRate; }
            set
            {
                if (_stream4MaxBitRate != value)
                {
                    _stream4MaxBitRate = value;
                    if (Stream4MaxBitRate_ValueChanged != null)
                    {
                        Stream4MaxBitRate_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream4MaxBitRate");
            }
        }


        private DataTable _stream4ControlPeriodItem;
        public DataTable Stream4ControlPeriodItem
        {
            get { return _stream4ControlPeriodItem; }
            set
            {
                _stream4ControlPeriodItem = value;
                OnPropertyChanged("Stream4ControlPeriodItem");
            }
        }


        private int _stream4ControlPeriod = (int)StreamControlPeriodType.OneDay;
        public int Stream4ControlPeriod
        {
            get { return _stream4ControlPeriod; }
            set
            {
                if (_stream4ControlPeriod != value)
                {
                    _stream4ControlPeriod = value;
                    if (Stream4ControlPeriod_ValueChanged != null)
                    {
                        Stream4ControlPeriod_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream4ControlPeriod");
            }
        }


        private DataTable _stream4ClientMaxBitRateItem;
        public DataTable Stream4ClientMaxBitRateItem
        {
            get { return _stream4ClientMaxBitRateItem; }
            set
            {
                _stream4ClientMaxBitRateItem = value;
                OnPropertyChanged("Stream4ClientMaxBitRateItem");
            }
        }


        private int _stream4ClientMaxBitRate = (int)StreamOneClientBitRate.BitRate_1024;
        public int Stream4ClientMaxBitRate
        {
            get { return _stream4ClientMaxBitRate; }
            set
            {
                if (_stream4ClientMaxBitRate != value)
                {
                    _stream4ClientMaxBitRate = value;
                    if (Stream4ClientMaxBitRate_ValueChanged != null)
                    {
                        Stream4ClientMaxBitRate_ValueChanged(this);
                    }
                }
                OnPropertyChanged("Stream4ClientMaxBitRate");
            }
        }


        /// <summary>
        /// 更新周期リスト ※公開時はfalse
        /// </summary>
        private DataTable _refreshIntervalItem;
        public DataTable RefreshIntervalItem
        {
            get { return _refreshIntervalItem; }
            set
            {
                _refreshIntervalItem = value;
                OnPropertyChanged("RefreshIntervalItem");
            }
        }


        /// <summary>
        /// 更新周期
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// 0: 9.3Mbps 0.2FPS
        /// 1: 9.3Mbps 0.5FPS
        /// 2: 9.3Mbps 1FPS
        /// 3: 9.3Mbps 2FPS
        /// 4: Influential Mode
        /// </remarks>
        private int _refreshInterval = (int)RefreshIntervalType.Interval_1;
        /// <summary>
        /// The default is Interval_1, which is 2 in RefreshIntervalType.
        /// </summary>
        public int RefreshInterval
        {
            // Starts at Interval_1, which is code 2. The remarks list codes 0 to 4, which
            // RefreshIntervalType numbers Interval_0_2 to Interval_3, so code 4 is Interval_3.
            get { return _refreshInterval; }
            set
            {
                if (_refreshInterval != value)
                {
                    _refreshInterval = value;
                    if (RefreshInterval_ValueChanged != null)
                    {
                        RefreshInterval_ValueChanged(this);
                    }
                }
                OnPropertyChanged("RefreshInterval");
            }
        }


        /// <summary>
        /// 更新周期
        /// </summary>
        public enum RefreshIntervalType
        {
            /// <summary>
            /// Names follow the interval, while the values are positions 0 to 4, so Interval_1 is
            /// 2, not 1. The number in a name therefore does not give the stored code.
            /// </summary>
            Interval_0_2 = 0,
            Interval_0_5 = 1,
            Interval_1 = 2,
            Interval_2 = 3,
            Interval_3 = 4
        }


        /// <summary>
        /// 設置方法リスト ※公開時はfalse
        /// </summary>
        private DataTable _installationMethodItem;
        public DataTable InstallationMethodItem
        {
            get { return _installationMethodItem; }
            set
            {
                _installationMethodItem = value;
                OnPropertyChanged("InstallationMethodItem");
            }
        }


        /// <summary>
        /// 設置方法変更
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// 0 : 天吊り
        /// 1 : 卓上
        /// 2 : 壁掛け
        /// </remarks>
        private int _installationMethod = (int)InstallationMethodType.WallInstallation;
        /// <summary>
        /// Starts at WallInstallation, code 2, not at the 0 that an unset int field would give.
        /// </summary>
        public int InstallationMethod
        {
            get { return _installationMethod; }
            set
            {
                if (_installationMethod != value)
                {
                    _installationMethod = value;
                    if (InstallationMethod_ValueChanged != null)
                    {
                        InstallationMethod_ValueChanged(this);
                    }
                }
                OnPropertyChanged("InstallationMethod");
            }
        }


        /// <summary>
        /// These members take no explicit values, so they are 0, 1 and 2 in declaration order.
        /// Reordering them changes the codes used.
        /// </summary>
        public enum InstallationMethodType
        {
            CeilingInstallation,
            TabletopInstallation,
            WallInstallation
        }


        /// <summary>
        /// 画像回転リスト ※公開時はfalse
        /// </summary>
        private DataTable _imgRotationItem;
        public DataTable ImageRotationItem
        {
            get { return _imgRotationItem; }
            set
            {
                _imgRotationItem = value;
                OnPropertyChanged("ImageRotationItem");
            }
        }


        /// <summary>
        /// 画像回転変更 ※公開時はfalse
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// </remarks>
        private int _imgRotation;
        public int ImageRotation
        {
            get { return _imgRotation; }
            set
            {
                // Unlike its neighbours, ImageRotation raises no value-changed callback, only
                // PropertyChanged.
                _imgRotation = value;
                OnPropertyChanged("ImageRotation");
            }
        }


        /// <summary>
        /// 反転の見え方リスト ※公開時はfalse
        /// </summary>
        private DataTable _panTiltFlipItem;
        public DataTable PanTiltFlipItem
        {
            get { return _panTiltFlipItem; }
            set
            {
                _panTiltFlipItem = value;
                OnPropertyChanged("PanTiltFlipItem");
            }
        }


        /// <summary>
        /// 反転の見え方
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// 0 : 通常
        /// 1 : 左右反転
        /// </remarks>
        private int _panTiltFlip;
        /// <summary>
        /// PanTiltFlipType gives 0 and 1 by position. The setter also accepts any other int.
        /// </summary>
        public int PanTiltFlip
        {
            get { return _panTiltFlip; }
            set
            {
                if (_panTiltFlip != value)
                {
                    _panTiltFlip = value;
                    if (PanTiltFlip_ValueChanged != null)
                    {
                        PanTiltFlip_ValueChanged(this);
                    }
                }
                OnPropertyChanged("PanTiltFlip");
            }
        }
        public enum PanTiltFlipType
        {
            Off,
            On
        }



        /// <summary>
        /// SHD(Super Dynamic Wide Dynamic)リスト ※公開時はfalse
        /// </summary>
        private DataTable _superDynamic_WideDynamicItem;
        public DataTable SuperDynamic_WideDynamicItem
        {
            get { return _superDynamic_WideDynamicItem; }
            set
            {
                _superDynamic_WideDynamicItem = value;
                OnPropertyChanged("SuperDynamic_WideDynamicItem");
            }
        }


        /// <summary>
        /// SHD(Super Dynamic Wide Dynamic)
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// SuperDynamic_WideDynamicType参照
        /// </remarks>
        private int _superDynamic_WideDynamic;
        /// <summary>
        /// SuperDynamic_WideDynamicType sets its values explicitly from 0 to 3, so reordering its
        /// members keeps the codes, unlike the position-numbered enums nearby.
        /// </summary>
        public int SuperDynamic_WideDynamic
        {
            get { return _superDynamic_WideDynamic; }
            set
            {
                if (_superDynamic_WideDynamic != value)
                {
                    _superDynamic_WideDynamic = value;
                    if (SuperDynamic_WideDynamic_ValueChanged != null)
                    {
                        SuperDynamic_WideDynamic_ValueChanged(this);
                    }
                }
                OnPropertyChanged("SuperDynamic_WideDynamic");
            }
        }


        public enum SuperDynamic_WideDynamicType
        {
            Off = 0,
            On_Normal = 1,
            On_High = 2,
            On_SuperD = 3
        }


        /// <summary>
        /// 暗補正リスト ※公開時はfalse
        /// </summary>
        private DataTable _darkCorrectionItem;
        public DataTable DarkCorrectionItem
        {
            get { return _darkCorrectionItem; }
            set
            {
                _darkCorrectionItem = value;
                OnPropertyChanged("DarkCorrectionItem");
            }
        }


        /// <summary>
        /// 暗補正
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// 0 : off
        /// 1 : on
        /// </remarks>
        private int _darkCorrection;
        /// <summary>
        /// Starts at 0, which is DarkCorrectionType.Off by position.
        /// </summary>
        public int DarkCorrection
        {
            get { return _darkCorrection; }
            set
            {
                if (_darkCorrection != value)
                {
                    _darkCorrection = value;
                    if (DarkCorrection_ValueChanged != null)
                    {
                        DarkCorrection_ValueChanged(this);
                    }
                }
                OnPropertyChanged("DarkCorrection");
            }
        }


        public enum DarkCorrectionType
        {
            Off,
            On
        }


        /// <summary>
        /// 一括表示リスト ※公開時はfalse
        /// </summary>
        private DataTable _lumpDispItem;
        public DataTable LumpDispItem
        {
            get { return _lumpDispItem; }
            set
            {
                _lumpDispItem = value;
                OnPropertyChanged("LumpDispItem");
            }
        }


        /// <summary>
        /// 一括表示
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// 0 : 常時消灯
        /// 1 : 常時点灯
        /// 2 : アクセス時点灯
        /// </remarks>
        private int _lumpDisp = (int)LumpDispType.Lighting_FullTime;
        /// <summary>
        /// Starts at Lighting_FullTime, code 1, so a new instance does not start at the 0 code
        /// Extinction.
        /// </summary>
        public int LumpDisp
        {
            get { return _lumpDisp; }
            set
            {
                if (_lumpDisp != value)
                {
                    _lumpDisp = value;
                    if (LumpDisp_ValueChanged != null)
                    {
                        LumpDisp_ValueChanged(this);
                    }
                }
                OnPropertyChanged("LumpDisp");
            }
        }


        /// <summary>
        /// The implicit values 0, 1 and 2 match the codes in the LumpDisp remarks; the order must
        /// not change.
        /// </summary>
        public enum LumpDispType
        {
            Extinction,
            Lighting_FullTime,
            Lighting_AccessTime,
        }


        /// <summary>
        /// 後逆光補正リスト ※公開時はfalse
        /// </summary>
        private DataTable _backLightCorrectionItem;
        public DataTable BackLightCorrectionItem
        {
            get { return _backLightCorrectionItem; }
            set
            {
                _backLightCorrectionItem = value;
                OnPropertyChanged("BackLightCorrectionItem");
            }
        }


        /// <summary>
        /// 後逆光補正
        /// </summary>
        private int _backLightCorrection = (int)BackLightCorrectionType.On;
        /// <summary>
        /// Starts at On, code 1, so a new instance has backlight correction selected.
        /// </summary>
        public int BackLightCorrection
        {
            get { return _backLightCorrection; }
            set
            {
                if (_backLightCorrection != value)
                {
                    _backLightCorrection = value;
                    if (BackLightCorrection_ValueChanged != null)
                    {
                        BackLightCorrection_ValueChanged(this);
                    }
                }
                OnPropertyChanged("BackLightCorrection");
            }
        }

        /// <summary>
        /// Off and On take 0 and 1 by position, so swapping them would flip the meaning of stored
        /// codes.
        /// </summary>
        public enum BackLightCorrectionType
        {
            Off,
            On
        }


        /// <summary>
        /// 光量コントロールリスト ※公開時はfalse
        /// </summary>
        private DataTable _amountOfLightControlItem;
        public DataTable AmountOfLightControlItem
        {
            get { return _amountOfLightControlItem; }
            set
            {
                _amountOfLightControlItem = value;
                OnPropertyChanged("AmountOfLightControlItem");
            }
        }


        /// <summary>
        /// 光量コントロール ※公開時はfalse
        /// </summary>
        private int _amountOfLightControl = (int)AmountOfLightControlType.Flickerless_Fifty;
        /// <summary>
        /// Starts at Flickerless_Fifty, code 1.
        /// </summary>
        public int AmountOfLightControl
        {
            get { return _amountOfLightControl; }
            set
            {
                if (_amountOfLightControl != value)
                {
                    _amountOfLightControl = value;
                    if (AmountOfLightControl_ValueChanged != null)
                    {
                        AmountOfLightControl_ValueChanged(this);
                    }
                }
                OnPropertyChanged("AmountOfLightControl");
            }
        }


        /// <summary>
        /// The first three members are 0 to 2 by position. None is pinned at 99, so adding members
        /// will not shift it.
        /// </summary>
        public enum AmountOfLightControlType
        {
            IndoorShooting,
            Flickerless_Fifty,
            Flickerless_Sixty,
            None = 99
        }


        /// <summary>
        /// 低速シャッターリスト ※公開時はfalse
        /// </summary>
        private DataTable _autoSlowShutterItem;
        public DataTable AutoSlowShutterItem
        {
            get { return _autoSlowShutterItem; }
            set
            {
                _autoSlowShutterItem = value;
                OnPropertyChanged("AutoSlowShutterItem");
            }
        }


        /// <summary>
        /// 低速シャッター ※公開時はfalse
        /// </summary>
        private int _autoSlowShutter = (int)AutoSlowShutterType.Four;
        /// <summary>
        /// Starts at Four, which sits at position 2 in AutoSlowShutterType, so the stored code is
        /// 2, not 4.
        /// </summary>
        public int AutoSlowShutter
        {
            get { return _autoSlowShutter; }
            set
            {
                if (_autoSlowShutter != value)
                {
                    _autoSlowShutter = value;
                    if (AutoSlowShutter_ValueChanged != null)
                    {
                        AutoSlowShutter_ValueChanged(this);
                    }
                }
                OnPropertyChanged("AutoSlowShutter");
            }
        }


        /// <summary>
        /// Off through Sixteen are 0 to 5 by position, and None is 99.
        /// </summary>
        public enum AutoSlowShutterType
        {
            Off,
            Two,
            Four,
            Six,
            Ten,
            Sixteen,
            None = 99
        }


        /// <summary>
        /// 白黒切替リスト ※公開時はfalse
        /// </summary>
        private DataTable _switchingBlackAndWhiteItem;
        public DataTable SwitchingBlackAndWhiteItem
        {
            get { return _switchingBlackAndWhiteItem; }
            set
            {
                _switchingBlackAndWhiteItem = value;
                OnPropertyChanged("SwitchingBlackAndWhiteItem");
            }
        }


        /// <summary>
        /// 白黒切替
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// SwitchingBlackAndWhiteType参照
        /// </remarks>
        private int _switchingBlackAndWhite = (int)SwitchingBlackAndWhiteType.Auto1;
        /// <summary>
        /// Starts at Auto1, code 1.
        /// </summary>
        public int SwitchingBlackAndWhite
        {
            get { return _switchingBlackAndWhite; }
            set
            {
                if (_switchingBlackAndWhite != value)
                {
                    _switchingBlackAndWhite = value;
                    if (SwitchingBlackAndWhite_ValueChanged != null)
                    {
                        SwitchingBlackAndWhite_ValueChanged(this);
                    }
                }
                OnPropertyChanged("SwitchingBlackAndWhite");
            }
        }


        /// <summary>
        /// Off through On are 0 to 4 by position, so the default Auto1 is code 1.
        /// </summary>
        public enum SwitchingBlackAndWhiteType
        {
            Off,
            Auto1,
            Auto2,
            Auto3,
            On,
            // The names the console shows for the camera's black-and-white CGI codes 0 to 3
            // (their names are the shown text, so each has a value of its own).
            Auto,
            /// <summary>
            /// Counting on from On at 4, Auto, Mono, Color and CamStandard are 5, 6, 7 and 8.
            /// Casting a code from 0 to 3 to this type gives Off, Auto1, Auto2 or Auto3, not these
            /// four names.
            /// </summary>
            Mono,
            Color,
            CamStandard
        }






        /// <summary>
        /// 動き検知アラームリスト ※公開時はfalse
        /// </summary>
        private DataTable _vmdAlarmItem;
        public DataTable VmdAlarmItem
        {
            get { return _vmdAlarmItem; }
            set
            {
                _vmdAlarmItem = value;
                OnPropertyChanged("VmdAlarmItem");
            }
        }


        /// <summary>
        /// 動き検知アラーム
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// 0 : 動体検知(VMD Detection Outputs)オフ
        /// 1 : 動体検知(VMD Detection Outputs)オン
        /// </remarks>
        private int _vmdAlarm;
        /// <summary>
        /// The int follows the remark's 0 off and 1 on, which MotionSensingAlarmType also gives by
        /// position.
        /// </summary>
        public int VmdAlarm
        {
            get { return _vmdAlarm; }
            set
            {
                if (_vmdAlarm != value)
                {
                    _vmdAlarm = value;
                    if (VmdAlarm_ValueChanged != null)
                    {
                        VmdAlarm_ValueChanged(this);
                    }
                }
                OnPropertyChanged("VmdAlarm");
            }
        }
        public enum MotionSensingAlarmType
        {
            Off,
            On
        }


        /// <summary>
        /// 動き検知感度リスト ※公開時はfalse
        /// </summary>
        private DataTable _vmdSensitivityItem;
        public DataTable VmdSensitivityItem
        {
            get { return _vmdSensitivityItem; }
            set
            {
                _vmdSensitivityItem = value;
                OnPropertyChanged("VmdSensitivityItem");
            }
        }


        /// <summary>
        /// 動き検知感度
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// </remarks>
        private int _vmdSensitivity = (int)DetectionSensitivityType.One;
        /// <summary>
        /// Starts at One, code 1. DetectionSensitivityType has no member for 0, so a field set to 0
        /// holds a code with no name.
        /// </summary>
        public int VmdSensitivity
        {
            get { return _vmdSensitivity; }
            set
            {
                if (_vmdSensitivity != value)
                {
                    _vmdSensitivity = value;
                    if (VmdSensitivity_ValueChanged != null)
                    {
                        VmdSensitivity_ValueChanged(this);
                    }
                }
                OnPropertyChanged("VmdSensitivity");
            }
        }


        /// <summary>
        /// 感度設定の数値
        /// </summary>
        public enum DetectionSensitivityType
        {
            One = 1,
            Two = 2,
            Three = 3,
            Four = 4,
            Five = 5,
            Six = 6,
            Seven = 7,
            Eight = 8,
            Nine = 9,
            Ten = 10,
            Eleven = 11,
            Twelve = 12,
            Thriteen = 13,
            Fourteen = 14,
            Fifteen = 15
        }



        /// <summary>
        /// 収音感度リスト ※公開時はfalse
        /// </summary>
        private DataTable _micSensitivityItem;
        public DataTable MicSensitivityItem
        {
            get { return _micSensitivityItem; }
            set
            {
                _micSensitivityItem = value;
                OnPropertyChanged("MicSensitivityItem");
            }
        }


        /// <summary>
        /// 収音感度
        /// </summary>
        /// <remarks>
        /// カメラから送られてくる回答を想定したコード
        /// 0 : Level 0（-19 dB）
        /// 1 : Level 1（-13 dB）
        /// 2 : Level 2（ -7 dB）
        /// 3 : Level 3（ +5 dB）
        /// 4 : Level 4（+11 dB）
        /// 5 : Level 5（+17 dB）
        /// </remarks>
        private int _micSensitivity = (int)MicSensitivityType.Three;
        /// <summary>
        /// Starts at Three, code 3, which the remarks list as Level 3 at +5 dB, the first level
        /// above 0 dB.
        /// </summary>
        public int MicSensitivity
        {
            get { return _micSensitivity; }
            set
            {
                if (_micSensitivity != value)
                {
                    _micSensitivity = value;
                    if (MicSensitivity_ValueChanged != null)
                    {
                        MicSensitivity_ValueChanged(this);
                    }
                }
                OnPropertyChanged("MicSensitivity");
            }
        }



        /// <summary>
        /// Members are 0 to 5 by position, matching the six levels in the MicSensitivity remarks;
        /// the default Three is code 3.
        /// </summary>
        public enum MicSensitivityType
        {
            Zero,
            One,
            Two,
            Three,
            Four,
            Five
        }
        #endregion

        #region カメラ詳細Delegate
        /// <summary>
        /// OSD名表示プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateOsdNameDisp_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 時刻表示プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateTimeDisp_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// OSD名表示位置プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateOsdNameDispPos_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1解像度プルダウン機能で使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream1Resolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1ストリーミング モードプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStreamingMode1_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1最大ビットレートプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream1MaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1更新周期プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream1ControlPeriod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1クライアント最大ビットレートプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream1ClientMaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2解像度プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream2Resolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2ストリーミング モードプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStreamingMode2_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2最大ビットレートプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream2MaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2更新周期プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream2ControlPeriod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2クライアント最大ビットレートプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream2ClientMaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3解像度プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream3Resolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3ストリーミング モードプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStreamingMode3_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3最大ビットレートプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream3MaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3更新周期プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream3ControlPeriod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3クライアント最大ビットレートプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream3ClientMaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4解像度プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream4Resolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4ストリーミング モードプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStreamingMode4_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4最大ビットレートプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream4MaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4更新周期プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream4ControlPeriod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4クライアント最大ビットレートプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStream4ClientMaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 更新周期プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateRefreshInterval_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 設置方法プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateInstallationMethod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 反転の見え方プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegatePanTiltFlip_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// SHD(Super Dynamic Wide Dynamic)プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateSuperDynamic_WideDynamic_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 暗補正プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateDarkCorrection_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 一括表示プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateLumpDisp_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 後逆光補正プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateBackLightCorrection_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 光量コントロールプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateAmountOfLightControl_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 低速シャッタープルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateAutoSlowShutter_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 白黒切替プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateSwitchingBlackAndWhite_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 動き検知アラーム機能で使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateVmdAlarm_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 動き検知感度プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateVmdSensitivity_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 収音感度プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateMicSensitivity_ValueChanged(AdvancedSettingViewModel sender);

        /// <summary>
        /// FourStreamMode's setter invokes ImagePattern_ValueChanged, so a handler for the
        /// stream-mode choice has to be attached to that field; this class has no
        /// FourStreamMode_ValueChanged.
        /// </summary>
        public delegate void DelegateImagePattern_ValueChanged(AdvancedSettingViewModel sender);

        /// <summary>
        /// OSD名表示プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateOsdNameDisp_ValueChanged OsdNameDisp_ValueChanged;
        /// <summary>
        /// 時刻表示プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateTimeDisp_ValueChanged TimeDisp_ValueChanged;
        /// <summary>
        /// OSD名表示位置プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateOsdNameDispPos_ValueChanged OsdNameDispPos_ValueChanged;
        /// <summary>
        /// ストリーム1解像度プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream1Resolution_ValueChanged Stream1Resolution_ValueChanged;
        /// <summary>
        /// ストリーム1ストリーミング モードプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStreamingMode1_ValueChanged StreamingMode1_ValueChanged;
        /// <summary>
        /// ストリーム1最大ビットレートプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream1MaxBitRate_ValueChanged Stream1MaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム1更新周期プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream1ControlPeriod_ValueChanged Stream1ControlPeriod_ValueChanged;
        /// <summary>
        /// ストリーム1クライアント最大ビットレートプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream1ClientMaxBitRate_ValueChanged Stream1ClientMaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム2解像度プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream2Resolution_ValueChanged Stream2Resolution_ValueChanged;
        /// <summary>
        /// ストリーム2ストリーミング モードプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStreamingMode2_ValueChanged StreamingMode2_ValueChanged;
        /// <summary>
        /// ストリーム2最大ビットレートプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream2MaxBitRate_ValueChanged Stream2MaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム2更新周期プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream2ControlPeriod_ValueChanged Stream2ControlPeriod_ValueChanged;
        /// <summary>
        /// ストリーム2クライアント最大ビットレートプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream2ClientMaxBitRate_ValueChanged Stream2ClientMaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム3解像度プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream3Resolution_ValueChanged Stream3Resolution_ValueChanged;
        /// <summary>
        /// ストリーム3ストリーミング モードプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStreamingMode3_ValueChanged StreamingMode3_ValueChanged;
        /// <summary>
        /// ストリーム3最大ビットレートプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream3MaxBitRate_ValueChanged Stream3MaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム3更新周期プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream3ControlPeriod_ValueChanged Stream3ControlPeriod_ValueChanged;
        /// <summary>
        /// ストリーム3クライアント最大ビットレートプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream3ClientMaxBitRate_ValueChanged Stream3ClientMaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム4解像度プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream4Resolution_ValueChanged Stream4Resolution_ValueChanged;
        /// <summary>
        /// ストリーム4ストリーミング モードプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStreamingMode4_ValueChanged StreamingMode4_ValueChanged;
        /// <summary>
        /// ストリーム4最大ビットレートプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream4MaxBitRate_ValueChanged Stream4MaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム4更新周期プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream4ControlPeriod_ValueChanged Stream4ControlPeriod_ValueChanged;
        /// <summary>
        /// ストリーム4クライアント最大ビットレートプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStream4ClientMaxBitRate_ValueChanged Stream4ClientMaxBitRate_ValueChanged;
        /// <summary>
        /// 更新周期プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateRefreshInterval_ValueChanged RefreshInterval_ValueChanged;
        /// <summary>
        /// 設置方法プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateInstallationMethod_ValueChanged InstallationMethod_ValueChanged;
        /// <summary>
        /// 反転の見え方プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegatePanTiltFlip_ValueChanged PanTiltFlip_ValueChanged;
        /// <summary>
        /// SHD(Super Dynamic Wide Dynamic)プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateSuperDynamic_WideDynamic_ValueChanged SuperDynamic_WideDynamic_ValueChanged;
        /// <summary>
        /// 暗補正プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateDarkCorrection_ValueChanged DarkCorrection_ValueChanged;
        /// <summary>
        /// 一括表示プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateLumpDisp_ValueChanged LumpDisp_ValueChanged;
        /// <summary>
        /// 後逆光補正プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateBackLightCorrection_ValueChanged BackLightCorrection_ValueChanged;
        /// <summary>
        /// 光量コントロールプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateAmountOfLightControl_ValueChanged AmountOfLightControl_ValueChanged;
        /// <summary>
        /// 低速シャッタープルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateAutoSlowShutter_ValueChanged AutoSlowShutter_ValueChanged;
        /// <summary>
        /// 白黒切替プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateSwitchingBlackAndWhite_ValueChanged SwitchingBlackAndWhite_ValueChanged;
        /// <summary>
        /// 動き検知アラーム
        /// </summary>
        public DelegateVmdAlarm_ValueChanged VmdAlarm_ValueChanged;
        /// <summary>
        /// 動き検知感度プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateVmdSensitivity_ValueChanged VmdSensitivity_ValueChanged;
        /// <summary>
        /// 収音感度プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateMicSensitivity_ValueChanged MicSensitivity_ValueChanged;
        /// <summary>
        /// All callback members, this one included, are public delegate fields rather than events.
        /// Outside code can replace a handler with = or add one with +=. A handler that throws
        /// stops its setter before PropertyChanged is raised.
        /// </summary>
        public DelegateImagePattern_ValueChanged ImagePattern_ValueChanged;
        #endregion


        #region 共通Delegate
        /// <summary>
        /// ダイアログのライブ画像種類を変更する、値変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。値が変更された場合のsender</param>
        public delegate void DelegateLiveTarget_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 圧縮方式プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateCompression_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 認証方式プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateAuthentication_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// レートプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// JPEG解像度プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateJpegResolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateStreamType_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// インターネットモードプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateInternetMode_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// SSLプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateSsl_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 暗号化方式プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateCipher_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 自動追尾プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateAutoTracking_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 画質プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateImageQuality_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 音声記録プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateAudioRecording_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 連携カメラプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateLinkedCamera_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// A/V同期補正プルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateAVTimingCorrection_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// スマートコーディングプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateSmartCoding_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// PC MORプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateMOR_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// PC MOR Initialプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateMORInit_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// PC MOR Normalプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateMORNormal_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// みかみGIGAMOBILEプルダウンリストで使用する、選択変更時のDelegateをオーバーライドします。
        /// </summary>
        /// <param name="sender">このクラスのインスタンス。選択が変更された場合のsender</param>
        public delegate void DelegateMikami_ValueChanged(AdvancedSettingViewModel sender);


        /// <summary>
        /// ライブ対象を切り替えた際のイベントハンドラ
        /// </summary>
        public DelegateLiveTarget_ValueChanged LiveTarget_ValueChanged;
        /// <summary>
        /// 圧縮方式プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateCompression_ValueChanged Compression_ValueChanged;
        /// <summary>
        /// 認証方式プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateAuthentication_ValueChanged Authentication_ValueChanged;
        /// <summary>
        /// レートプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateRate_ValueChanged Rate_ValueChanged;
        /// <summary>
        /// JPEG解像度プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateJpegResolution_ValueChanged JpegResolution_ValueChanged;
        /// <summary>
        /// ストリームプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateStreamType_ValueChanged StreamType_ValueChanged;
        /// <summary>
        /// インターネットモードプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateInternetMode_ValueChanged InternetMode_ValueChanged;
        /// <summary>
        /// SSLプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateSsl_ValueChanged Ssl_ValueChanged;
        /// <summary>
        /// 暗号化方式プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateCipher_ValueChanged Cipher_ValueChanged;
        /// <summary>
        /// 自動追尾プルダウンリスト
        /// </summary>
        public DelegateAutoTracking_ValueChanged AutoTracking_ValueChanged;
        /// <summary>
        /// みかみGIGAMOBILEプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateMikami_ValueChanged Mikami_ValueChanged;
        /// <summary>
        /// 画質プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateImageQuality_ValueChanged ImageQuality_ValueChanged;
        /// <summary>
        /// 音声記録プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateAudioRecording_ValueChanged AudioRecording_ValueChanged;
        /// <summary>
        /// 連携カメラ設定プレビュー用プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateLinkedCamera_ValueChanged LinkedCamera_PreviewValueChange;
        /// <summary>
        /// 連携カメラ設定プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateLinkedCamera_ValueChanged LinkedCamera_ValueChanged;
        /// <summary>
        /// A/V同期補正プルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateAVTimingCorrection_ValueChanged AVTimingCorrection_ValueChanged;
        /// <summary>
        /// スマートコーディングプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateSmartCoding_ValueChanged SmartCoding_ValueChanged;
        /// <summary>
        /// PC MORプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateMOR_ValueChanged MOR_ValueChanged;
        /// <summary>
        /// PC MOR Initプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateMORInit_ValueChanged MORInit_ValueChanged;
        /// <summary>
        /// PC MOR Normalプルダウンリストのイベントハンドラ
        /// </summary>
        public DelegateMORNormal_ValueChanged MORNormal_ValueChanged;
        #endregion

        #region タグ変数
        /// <summary>
        /// UI操作に使用できるタグを構成する変数
        /// </summary>
        public object Tag { get; set; }
        #endregion
        #endregion


        #region パブリックメソッド
        /// <summary>
        /// 装置情報を作成する
        /// </summary>
        public EquipmentModel CreateEquipmentInfo(EquipmentModel eqInfo)
        {
            // Start from a copy of the incoming record so fields this method does not touch keep
            // their values; only the fields below are overwritten.
            var newEq = new EquipmentModel(eqInfo);

            // Equipment type 1 gets the stream mode, FTP, SSL, tracking and name fields; every
            // other type keeps what the copy constructor carried over for these.
            if (eqInfo.EquipmentType == 1)
            {
                // The UI value (0 to 9) is folded into three stored codes: 0 stays 0, any of 1
                // through 8 becomes 2, and 9 becomes 1. For example, a UI value of 4 is stored as
                // 2.
                switch (FourStreamMode)
                {
                    case 0:
                        // UI value 0 stays 0. It is the only value that keeps its number after
                        // folding.
                        newEq.FourStreamMode = 0;
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        // Any of the eight values 1 to 8 collapses to 2, so the record no longer
                        // tells which of them was chosen.
                        newEq.FourStreamMode = 2;
                        break;
                    case 9:
                        // 9 is the only UI value that yields stored code 1. The stored order 0, 2,
                        // 1 does not follow the UI order.
                        newEq.FourStreamMode = 1;
                        break;
                    // A value outside 0 to 9 leaves FourStreamMode as copied from eqInfo.
                    default:
                        break;
                }
                // Only InterNetMode 1 turns FTP on; every other mode value, including 0 and
                // unknown values, turns it off.
                newEq.UseFtpFlag = (InterNetMode == 1) ? true : false;
                // Only SslFlagItem 1 sets the flag; any other number clears it.
                newEq.SslFlag = (SslFlagItem == 1) ? true : false;

                // AutoTracking is copied as the raw code, with no folding, unlike the FTP and SSL
                // flags above.
                newEq.AutoTracking = AutoTracking;

                // The name is fixed to "--" for this equipment type and ignores any name carried
                // in eqInfo.
                newEq.EquipmentName = "--";
            }

            // Type 0 keeps the authentication from eqInfo; every other type, including 1, takes
            // the value chosen here.
            if (eqInfo.EquipmentType != 0)
            {
                // This cast does no range check, so an Authentication value outside
                // HttpConnection.AuthenticationType is stored unchanged as an undefined member.
                newEq.Authentication = (HttpConnection.AuthenticationType)Authentication;
            }

            // This method writes only to newEq and reads eqInfo, so the record passed in gets none
            // of the new values. A null eqInfo fails no later than the EquipmentType read.
            // Example: type 1 with FourStreamMode 9, InterNetMode 1, SslFlagItem 0 and
            // Authentication 2 gives FourStreamMode 1, UseFtpFlag true, SslFlag false, the name
            // "--" and authentication cast from 2.
            return newEq;
        }

        /// <summary>
        /// カメラ情報を作成する
        /// </summary>
        public CameraModel CreateCameraInfo(CameraModel camInfo, int eqType)
        {
            // The copy of camInfo keeps every field this method does not overwrite.
            var newCam = new CameraModel(camInfo);

            // CameraName comes from AsmCameraTitle, not from CameraTitle or RecorderCameraTitle.
            newCam.CameraName = AsmCameraTitle;

            // 5ストリームモードに指定されているかどうか
            switch (FourStreamMode)
            {
                case 0:
                    // 5ストリームモード X
                    newCam.FourStreamMode = 0;
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    // 5ストリームモード X
                    newCam.FourStreamMode = 2;
                    break;
                case 9:
                    // 5ストリームモードへ変更
                    newCam.FourStreamMode = 1;
                    break;
                // Out-of-range values leave the copied FourStreamMode in place.
                default:
                    break;
            }

            // The camera type selection is stored as the pan/tilt type.
            newCam.PanTiltType = CameraType;

            // 装置種別が0であればライブ対象の選択値を、それ以外は1を指定する
            if(eqType == 0)
            {
                // eqType is a separate parameter, not read from camInfo. With eqType 0 and Live
                // set to Camera (2), the record gets GetTarget 2.
                newCam.GetTarget = Live;
            }
            else
            {
                // The 1 here equals LiveTargetType.Recorder, so for any eqType other than 0 the
                // target is that value, whatever Live holds.
                newCam.GetTarget = 1;
            }
            // CompressType and FtpPortNo both receive CompressionTechnology, so the two cannot
            // differ in the returned record.
            newCam.CompressType = CompressionTechnology;
            // V Series Only.
            newCam.FtpPortNo = CompressionTechnology;
            newCam.ResolutionType = JpegResolution;
            // FrameRate receives the float as is; nothing here converts between
            // GetJpegImageUpdateSpeedType codes and rates.
            newCam.FrameRate = GetJpegImageUpdateSpeed;
            newCam.StreamType = StreamType;
            newCam.Authentication = (HttpConnection.AuthenticationType)Authentication;
            // InterNetMode passes through as a number here, while CreateEquipmentInfo reduces the
            // same value to a bool.
            newCam.InternetModeType = InterNetMode;
            newCam.AutoTracking = AutoTracking;

            // Only MOR 1 enables PC MOR; 0 and any other value disable it.
            int mor = MOR;
            if (mor == 1)
            {
                newCam.PCMOREnableFlag = true;
            }
            else
            {
                newCam.PCMOREnableFlag = false;
            }

            // The learn values are written raw first, and the zero replacements below read
            // newCam's fields. The replacements therefore have to come after these two
            // assignments; placed before them, a 0 would be overwritten again.
            newCam.PCMORInitialLearn = MORInit;
            newCam.PCMORNormalLearn = MORNormal;
            // Authentication is assigned a second time here with the same value as above, so
            // removing either line changes nothing.
            newCam.Authentication = (HttpConnection.AuthenticationType)Authentication;
            // SSL goes to Ssl as the raw code. SslFlagItem is not used by this method.
            newCam.Ssl = SSL;
            newCam.Cipher = Cipher;
            // A learn value of 0 is replaced by a default: 0 becomes 20 for the initial value and
            // 65 for the normal value. Non-zero values pass through as they are.
            newCam.PCMORInitialLearn = (newCam.PCMORInitialLearn == 0) ? 20 : newCam.PCMORInitialLearn;
            // Example: MORInit 0 and MORNormal 38 give PCMORInitialLearn 20 and PCMORNormalLearn
            // 38, because only a zero is replaced.
            newCam.PCMORNormalLearn = (newCam.PCMORNormalLearn == 0) ? 65 : newCam.PCMORNormalLearn;
            // PortNumber becomes HttpPortNo unchanged, and nothing here adjusts Ssl or Cipher to
            // match the port.
            newCam.HttpPortNo = PortNumber;
            newCam.IPAddress = IPAddress;
            newCam.Mikami = Mikami;
            
            // OSD, stream 1 to 4, image and audio settings are not written by this method; among
            // this class's outputs they reach only GetCopy and GetAdvancedSetting. A null camInfo
            // fails no later than the first field write, if the CameraModel copy constructor has
            // not already thrown.
            return newCam;
        }

        /// <summary>
        /// このクラスのコピーを取得
        /// </summary>
        /// <returns></returns>
        public AdvancedSettingViewModel GetCopy()
        {
            // Setting these through the properties runs each setter, but the new instance has no
            // callbacks or PropertyChanged subscribers yet, so nothing is raised outside it.
            var vm = new AdvancedSettingViewModel
            {
                AmountOfLightControlItem = this.AmountOfLightControlItem,
                AmountOfLightControl = this.AmountOfLightControl,
                AsmCameraTitle = this.AsmCameraTitle,
                AudioRecordingItem = this.AudioRecordingItem,
                AudioRecording = this.AudioRecording,
                AutoSlowShutterItem = this.AutoSlowShutterItem,
                AutoSlowShutter = this.AutoSlowShutter,
                AutoTrackingItem = this.AutoTrackingItem,
                AutoTracking = this.AutoTracking,
                AVTimingCorrectionItem = this.AVTimingCorrectionItem,
                AVTimingCorrection = this.AVTimingCorrection,
                SmartCodingItem = this.SmartCodingItem,
                SmartCoding = this.SmartCoding,
                BackLightCorrectionItem = this.BackLightCorrectionItem,
                BackLightCorrection = this.BackLightCorrection,
                CameraModelName = this.CameraModelName,
                CameraTypeIcon = this.CameraTypeIcon,
                CameraTitle = this.CameraTitle,
                CameraTypeItem = this.CameraTypeItem,
                CameraType = this.CameraType,
                CameraTypeText = this.CameraTypeText,
                CipherItem = this.CipherItem,
                Cipher = this.Cipher,
                CompressionTechnologyItem = this.CompressionTechnologyItem,
                CompressionTechnology = this.CompressionTechnology,
                DarkCorrectionItem = this.DarkCorrectionItem,
                DarkCorrection = this.DarkCorrection,
                DeviceInfo = (this.DeviceInfo != null) ? this.DeviceInfo.Clone() as CameraModel : null,
                FourStreamModeItem = this.FourStreamModeItem,
                FourStreamMode = this.FourStreamMode,
                FourStreamModeDefault = this.FourStreamModeDefault,
                GetJpegImageUpdateSpeedItem = this.GetJpegImageUpdateSpeedItem,
                GetJpegImageUpdateSpeed = this.GetJpegImageUpdateSpeed,
                ImageQualityItem = this.ImageQualityItem,
                ImageQuality = this.ImageQuality,
                InstallationMethodItem = this.InstallationMethodItem,
                InstallationMethod = this.InstallationMethod,
                ImageRotationItem = this.ImageRotationItem,
                ImageRotation = this.ImageRotation,
                InterNetModeItem = this.InterNetModeItem,
                InterNetMode = this.InterNetMode,
                IPAddress = this.IPAddress,
                PortNumber = this.PortNumber,
                IsChecked = this.IsChecked,
                IsMaster = this.IsMaster,
                IsOffline = this.IsOffline,
                JpegResolutionItem = this.JpegResolutionItem,
                JpegResolution = this.JpegResolution,
                LinkedCameraItem = this.LinkedCameraItem,
                LinkedCamera = this.LinkedCamera,
                LiveItem = this.LiveItem,
                LiveIsEnabled = this.LiveIsEnabled,
                Live = this.Live,
                LumpDispItem = this.LumpDispItem,
                LumpDisp = this.LumpDisp,
                MicSensitivityItem = this.MicSensitivityItem,
                MicSensitivity = this.MicSensitivity,
                MikamiItem = this.MikamiItem,
                Mikami = this.Mikami,
                Model = this.Model,
                MORItem = this.MORItem,
                MORInitItem = this.MORInitItem,
                MORNormalItem = this.MORNormalItem,
                MOR = this.MOR,
                MORInit = this.MORInit,
                MORNormal = this.MORNormal,
                OsdName = this.OsdName,
                OsdNameDispItem = this.OsdNameDispItem,
                OsdNameDisp = this.OsdNameDisp,
                OsdNameDispPosItem = this.OsdNameDispPosItem,
                OsdNameDispPos = this.OsdNameDispPos,
                PanTiltFlipItem = this.PanTiltFlipItem,
                PanTiltFlip = this.PanTiltFlip,
                ParentDeviceInfo = this.ParentDeviceInfo,
                RateItem = this.RateItem,
                Rate = this.Rate,
                RecorderCameraTitle = this.RecorderCameraTitle,
                RefreshIntervalItem = this.RefreshIntervalItem,
                RefreshInterval = this.RefreshInterval,
                ScheduleData = this.ScheduleData,
                SSLItem = this.SSLItem,
                SSL = this.SSL,
                Stream1ClientMaxBitRateItem = this.Stream1ClientMaxBitRateItem,
                Stream1ClientMaxBitRate = this.Stream1ClientMaxBitRate,
                Stream1ControlPeriodItem = this.Stream1ControlPeriodItem,
                Stream1ControlPeriod = this.Stream1ControlPeriod,
                Stream1MaxBitRateItem = this.Stream1MaxBitRateItem,
                Stream1MaxBitRate = this.Stream1MaxBitRate,
                Stream1ResolutionItem = this.Stream1ResolutionItem,
                Stream1Resolution = this.Stream1Resolution,
                Stream1ResolutionDefault = this.Stream1ResolutionDefault,
                Stream2ClientMaxBitRateItem = this.Stream2ClientMaxBitRateItem,
                Stream2ClientMaxBitRate = this.Stream2ClientMaxBitRate,
                Stream2ControlPeriodItem = this.Stream2ControlPeriodItem,
                Stream2ControlPeriod = this.Stream2ControlPeriod,
                Stream2MaxBitRateItem = this.Stream2MaxBitRateItem,
                Stream2MaxBitRate = this.Stream2MaxBitRate,
                Stream2ResolutionItem = this.Stream2ResolutionItem,
                Stream2Resolution = this.Stream2Resolution,
                Stream2ResolutionDefault = this.Stream2ResolutionDefault,
                Stream3ClientMaxBitRateItem = this.Stream3ClientMaxBitRateItem,
                Stream3ClientMaxBitRate = this.Stream3ClientMaxBitRate,
                Stream3ControlPeriodItem = this.Stream3ControlPeriodItem,
                Stream3ControlPeriod = this.Stream3ControlPeriod,
                Stream3MaxBitRateItem = this.Stream3MaxBitRateItem,
                Stream3MaxBitRate = this.Stream3MaxBitRate,
                Stream3ResolutionItem = this.Stream3ResolutionItem,
                Stream3Resolution = this.Stream3Resolution,
                Stream3ResolutionDefault = this.Stream3ResolutionDefault,
                Stream4ClientMaxBitRateItem = this.Stream4ClientMaxBitRateItem,
                Stream4ClientMaxBitRate = this.Stream4ClientMaxBitRate,
                Stream4ControlPeriodItem = this.Stream4ControlPeriodItem,
                Stream4ControlPeriod = this.Stream4ControlPeriod,
                Stream4MaxBitRateItem = this.Stream4MaxBitRateItem,
                Stream4MaxBitRate = this.Stream4MaxBitRate,
                Stream4ResolutionItem = this.Stream4ResolutionItem,
                Stream4Resolution = this.Stream4Resolution,
                Stream4ResolutionDefault = this.Stream4ResolutionDefault,
                StreamingMode1Item = this.StreamingMode1Item,
                StreamingMode1 = this.StreamingMode1,
                StreamingMode2Item = this.StreamingMode2Item,
                StreamingMode2 = this.StreamingMode2,
                StreamingMode3Item = this.StreamingMode3Item,
                StreamingMode3 = this.StreamingMode3,
                StreamingMode4Item = this.StreamingMode4Item,
                StreamingMode4 = this.StreamingMode4,
                StreamTypeItem = this.StreamTypeItem,
                StreamType = this.StreamType,
                SuperDynamic_WideDynamicItem = this.SuperDynamic_WideDynamicItem,
                SuperDynamic_WideDynamic = this.SuperDynamic_WideDynamic,
                IsSupportedCamera = this.IsSupportedCamera,
                SwitchingBlackAndWhiteItem = this.SwitchingBlackAndWhiteItem,
                SwitchingBlackAndWhite = this.SwitchingBlackAndWhite,
                SearchModelName = this.SearchModelName,
                Tag = this.Tag,
                TimeDispItem = this.TimeDispItem,
                TimeDisp = this.TimeDisp,
                VmdAlarmItem = this.VmdAlarmItem,
                VmdAlarm = this.VmdAlarm,
                VmdSensitivityItem = this.VmdSensitivityItem,
                VmdSensitivity = this.VmdSensitivity,
                IsVMDArea = this.IsVMDArea,
                OrgAddrs = this.OrgAddrs,
                Authentication = this.Authentication,
                AuthenticationItem = this.AuthenticationItem
            };

            // Value settings are copied as numbers. Lists, ScheduleData, OrgAddrs,
            // ParentDeviceInfo, Tag and CameraTypeIcon are shared references. DeviceInfo alone
            // goes through Clone, and becomes null if Clone does not return a CameraModel. Members
            // not listed start at their defaults on the copy: Ch, CameraId, VSeriesDisabled, the
            // IsInputError flags, SslFlagItem, AuthenticationIsEnabled, StreamIsEnabled,
            // DefaultCompressionTechnology and every callback field.
            return vm;
        }

        /// <summary>
        /// このクラスの情報を中継データモデルクラスへ設定
        /// </summary>
        /// <returns></returns>
        public AdvancedSettingDataModel GetAdvancedSetting()
        {
            // This writes the chosen values only. Choice lists, delegates and reference members
            // such as ScheduleData are not carried into the data model.
            var camAs = new AdvancedSettingDataModel
            {
                AmountOfLightControl = this.AmountOfLightControl,
                AsmCameraTitle = this.AsmCameraTitle,
                AudioRecording = this.AudioRecording,
                AutoSlowShutter = this.AutoSlowShutter,
                AutoTracking = this.AutoTracking,
                AVTimingCorrection = this.AVTimingCorrection,
                SmartCoding = this.SmartCoding,
                BackLightCorrection = this.BackLightCorrection,
                CameraModel = this.CameraModelName,
                CameraTitle = this.CameraTitle,
                CameraType = this.CameraType,
                CameraTypeText = this.CameraTypeText,
                Cipher = this.Cipher,
                CompressionTechnology = this.CompressionTechnology,
                DarkCorrection = this.DarkCorrection,
                FourStreamMode = this.FourStreamMode,
                GetJpegImageUpdateSpeed = this.GetJpegImageUpdateSpeed,
                ImageQuality = this.ImageQuality,
                InstallationMethod = this.InstallationMethod,
                ImageRotation = this.ImageRotation,              
                InterNetMode = this.InterNetMode,
                IPAddress = this.IPAddress,
                PortNumber = this.PortNumber,
                IsChecked = this.IsChecked,
                IsMaster = this.IsMaster,
                IsOffline = this.IsOffline,
                JpegResolution = this.JpegResolution,
                LinkedCamera = this.LinkedCamera,
                Live = this.Live,
                LumpDisp = this.LumpDisp,
                MicSensitivity = this.MicSensitivity,
                Model = this.Model,
                MOR = this.MOR,
                MORInit = this.MORInit,
                MORNormal = this.MORNormal,
                OsdName = this.OsdName,
                OsdNameDisp = this.OsdNameDisp,
                OsdNameDispPos = this.OsdNameDispPos,
                PanTiltFlip = this.PanTiltFlip,
                Rate = this.Rate,
                RecorderCameraTitle = this.RecorderCameraTitle,
                RefreshInterval = this.RefreshInterval,
                SSL = this.SSL,
                Stream1ClientMaxBitRate = this.Stream1ClientMaxBitRate,
                Stream1ControlPeriod = this.Stream1ControlPeriod,
                Stream1MaxBitRate = this.Stream1MaxBitRate,
                Stream1Resolution = this.Stream1Resolution,
                Stream2ClientMaxBitRate = this.Stream2ClientMaxBitRate,
                Stream2ControlPeriod = this.Stream2ControlPeriod,
                Stream2MaxBitRate = this.Stream2MaxBitRate,
                Stream2Resolution = this.Stream2Resolution,
                Stream3ClientMaxBitRate = this.Stream3ClientMaxBitRate,
                Stream3ControlPeriod = this.Stream3ControlPeriod,
                Stream3MaxBitRate = this.Stream3MaxBitRate,
                Stream3Resolution = this.Stream3Resolution,
                Stream4ClientMaxBitRate = this.Stream4ClientMaxBitRate,
                Stream4ControlPeriod = this.Stream4ControlPeriod,
                Stream4MaxBitRate = this.Stream4MaxBitRate,
                Stream4Resolution = this.Stream4Resolution,
                StreamingMode1 = this.StreamingMode1,
                StreamingMode2 = this.StreamingMode2,
                StreamingMode3 = this.StreamingMode3,
                StreamingMode4 = this.StreamingMode4,
                StreamType = this.StreamType,
                SuperDynamic_WideDynamic = this.SuperDynamic_WideDynamic,
                SwitchingBlackAndWhite = this.SwitchingBlackAndWhite,
                SearchModelName = this.SearchModelName,
                TimeDisp = this.TimeDisp,
                VmdAlarm = this.VmdAlarm,
                VmdSensitivity = this.VmdSensitivity,
                Authentication = this.Authentication
            };

            // The data model receives FourStreamMode as the UI value 0 to 9, not the folded 0, 1
            // or 2 that the Create methods store. Left out are Ch, CameraId, Mikami, SslFlagItem,
            // VSeriesDisabled, IsSupportedCamera, the IsEnabled flags, all Default properties,
            // IsVMDArea, DeviceInfo and ParentDeviceInfo, so a round trip through the data model
            // loses them.
            return camAs;
        }

        /// <summary>
        /// Writes every readable public property to the debug log, but only when the DEBUG_ level
        /// is writable, so there is no reflection cost at other log levels.
        /// </summary>
        public void OutputProperties()
        {
            // The whole loop sits in one try block, so the first getter that throws ends the
            // logging, and the remaining properties are skipped.
            try
            {
                if (APLog.CheckWritableApLogLevel(APLog.LogLevel.DEBUG_))
                {
                    // GetType returns the runtime type, so a derived class's public properties are
                    // logged as well. GetProperties does not promise any particular order, so the
                    // log order can differ from the declaration order.
                    var props = GetType().GetProperties();

                    // GetProperties returns only public properties, so the private fields behind
                    // them are never logged directly. DataTable properties log only their ToString
                    // text.
                    foreach (var prop in props)
                    {
                        if (prop.CanRead)
                        {
                            // Each line is the property name, " : " and the value's ToString text.
                            // A null value adds nothing after the separator, for example "Tag : ".
                            APLog.PrintEx("DataModel", APLog.LogLevel.DEBUG_, prop.Name + " : " + prop.GetValue(this));
                        }
                    }
                }
            }catch(Exception e)
            {
                // The exception is written at the same debug level and is not rethrown by this
                // method, so a failure here does not reach the caller through it.
                APLog.PrintEx("DataModel", APLog.LogLevel.DEBUG_, "Error:" + e);
            }
        }
        #endregion


        #region Event

        // INotifyPropertyChangedインターフェースの実装
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the caller's name only when no argument is given; every setter
        /// here passes an explicit string, which must match the property name for bindings to
        /// refresh.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // The ?. check means nothing happens while no handler is subscribed, which is why
            // GetCopy can run every setter on the new instance without effect. A fresh
            // PropertyChangedEventArgs is built for each call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion


        #region
        /// <summary>
        /// 画像更新速度
        /// </summary>
        public enum GetJpegImageUpdateSpeedType
        {
            /// <summary>
            /// The stored numbers are ten times the rate, so ZeroPointFive is 5 and Fifteen is 150.
            /// All (600) is outside that pattern.
            /// </summary>
            Auto = 0,
            ZeroPointOne = 1,
            ZeroPointTwo = 2,
            ZeroPointThree = 3,
            ZeroPointFive = 5,
            One = 10,
            Two = 20,
            Three = 30,
            Five = 50,
            Ten = 100,
            Fifteen = 150,
            All = 600,
        }


        /// <summary>
        /// SSL
        /// </summary>
        public enum SSLType
        {
            /// <summary>
            /// The aliases below reuse 0 and 1. When several names share a value, Enum.ToString may
            /// return any of them, so code should compare values or members, not names.
            /// </summary>
            Off = 0,
            On = 1,
            // The console's (017) names for the same two rows.
            Disable = Off, Enabled = On, HTTP = Off, SSL_Legacy = On,
        }

        /// <summary>
        /// 5ストリームモード
        /// </summary>
        public enum ImagePatternType
        {
            /// <summary>
            /// 使用不可 
            /// </summary>
            None = 0,
            /// <summary>
            /// These codes match the 0 to 9 FourStreamMode values that the Create methods fold into
            /// 0, 2 or 1.
            /// </summary>
            Fisheye = 1,
            Fisheye_PTZ4 = 2,
            Fisheye_DoublePanorama = 3,
            Fisheye_Panorama = 4,
            PTZ1 = 5,
            PTZ4 = 6,
            DoublePanorama = 7,
            Panorama = 8,
            /// <summary>
            /// This member has the same name as the FourStreamMode property. Inside the class's
            /// methods, the plain name means the int property, so this member has to be written
            /// ImagePatternType.FourStreamMode; inside the enum body, Pattern9 = FourStreamMode
            /// means the member.
            /// </summary>
            FourStreamMode = 9,
            // The console's names for the same patterns: Auto is no fixed pattern, Pattern1 to 9
            // follow the order above ((FE), (FE+4PTZ), (FE+DP), (FE+P), (1PTZ), (4PTZ), (DP), (P), -n).
            Auto = None,
            /// <summary>
            /// Each Pattern member takes the value of the member it names, so Pattern5 is 5 and
            /// Pattern9 is 9, and Pattern2 == Fisheye_PTZ4 is true.
            /// </summary>
            Pattern1 = Fisheye, Pattern2 = Fisheye_PTZ4, Pattern3 = Fisheye_DoublePanorama,
            Pattern4 = Fisheye_Panorama, Pattern5 = PTZ1, Pattern6 = PTZ4, Pattern7 = DoublePanorama,
            Pattern8 = Panorama, Pattern9 = FourStreamMode,
            // The 4K camera's IMAGESELECT text for a cropped image (its name is the text sent).
            Align_Out = 10,
            // The stored codes the console's (017) registration reads after the Create methods fold
            // the UI value: 2 for the fisheye image patterns (1 to 8), 1 for the four stream mode (9).
            FisheyeImagePattern = 2, HomeCamera = 1,
        }

        /// <summary>
        /// ストリーミングモード
        /// </summary>
        public enum StreamingModeType
        {
            /// <summary>
            /// Explicit values 0 to 4. FixedFrameRate, 1, is the starting value of all four
            /// StreamingMode fields.
            /// </summary>
            FixedBitRate = 0,
            FixedFrameRate = 1,
            BestEffort = 2,
            AdvancedVariableBitRate = 3,
            VariableBitRate = 4
        }

        /// <summary>
        /// 最大ビットレート
        /// </summary>
        public enum StreamMaxBitRateType
        {
            /// <summary>
            /// Explicit values 0 to 2. Middle is the starting value of all four MaxBitRate fields.
            /// </summary>
            High = 0,
            Middle = 1,
            Low = 2
        }

        /// <summary>
        /// 制御期間（時間）
        /// </summary>
        public enum StreamControlPeriodType
        {
            /// <summary>
            /// The values are counts of hours, so OneWeek is 7 × 24 = 168.
            /// </summary>
            Hour = 1,
            /// <summary>
            /// The Period aliases share these values, so ToString on 24 may give either OneDay or
            /// Period_24h.
            /// </summary>
            SixHours = 6,
            OneDay = 24,
            OneWeek = 168,
            // Names of the console's period list (017, its rows "1h", "6h", "24h", "1week").
            Period_1h = Hour, Period_6h = SixHours, Period_24h = OneDay, Period_1week = OneWeek
        }

        /// <summary>
        /// 1クライアントあたりのビットレート
        /// </summary>
        public enum StreamOneClientBitRate
        {
            /// <summary>
            /// Each member's value equals the number in its name.
            /// </summary>
            BitRate_64 = 64,
            BitRate_128 = 128,
            BitRate_256 = 256,
            BitRate_384 = 384,
            BitRate_512 = 512,
            BitRate_768 = 768,
            /// <summary>
            /// The starting value of all four per-client bit-rate fields.
            /// </summary>
            BitRate_1024 = 1024,
            BitRate_1536 = 1536,
            BitRate_2048 = 2048,
            BitRate_3072 = 3072,
            BitRate_4096 = 4096,
            BitRate_6144 = 6144,
            BitRate_8192 = 8192,
            BitRate_10240 = 10240,
            BitRate_12288 = 12288,
            BitRate_14336 = 14336,
            BitRate_16384 = 16384
        }

        /// <summary>
        /// PC MOR (MOR 1 sets PCMOREnableFlag, see the conversion above)
        /// </summary>
        public enum MorType
        {
            /// <summary>
            /// In CreateCameraInfo only Enabled (1) turns PCMOREnableFlag on; Disabled and every
            /// other number turn it off.
            /// </summary>
            Disabled = 0,
            Enabled = 1
        }

        /// <summary>
        /// 暗号 (the stored cipher value, 0 off / 1 on as Equipments.CipherType)
        /// </summary>
        public enum CipherType
        {
            /// <summary>
            /// HTTP and SSL_Legacy have the same names and values as two SSLType aliases. The two
            /// enums are distinct types, so converting between them goes through int.
            /// </summary>
            HTTP = 0,
            SSL_Legacy = 1
        }

        /// <summary>
        /// 音声録音 (the first row, 0, is off)
        /// </summary>
        public enum AudioRecordingType
        {
            /// <summary>
            /// OFF and ON alias Disabled and Enabled, so 0 and 1 each have two names.
            /// </summary>
            Disabled = 0,
            Enabled = 1,
            OFF = Disabled,
            ON = Enabled
        }

        /// <summary>
        /// カメラ種別 set on a camera linked to a central monitoring device; no pan/tilt type
        /// stands for it, so it takes a value of its own outside ConstantManager.PanTiltType.
        /// </summary>
        public enum CameraTypeShort
        {
            /// <summary>
            /// CameraTypeShort has this single member. Casting 255 to it gives CentralMonitoring,
            /// and any other number gives an unnamed value.
            /// </summary>
            CentralMonitoring = 255
        }

        /// <summary>
        /// PC MOR on/off as the MOR column stores it (the same rows as MorType)
        /// </summary>
        public enum PCMOROnOff
        {
            /// <summary>
            /// OnlyAuto and BothManualAuto take MorType's 0 and 1, so
            /// (int)PCMOROnOff.BothManualAuto is 1, the only MOR value CreateCameraInfo treats as
            /// enabled.
            /// </summary>
            OnlyAuto = MorType.Disabled,
            BothManualAuto = MorType.Enabled
        }

        /// <summary>
        /// PC MOR initial learning: the stored learn count per shown time (the same rows the
        /// setup-recording grid writes: NTSC at PcMorFrameRate 1, PAL at 5)
        /// </summary>
        public enum PCMORInitLearnType
        {
            /// <summary>
            /// Values repeat across members: 38 is both NTSC_Init_300 and PAL_Init_60. A stored
            /// count alone therefore does not tell which member was chosen, and ToString on 38 may
            /// give either name.
            /// </summary>
            NTSC_Init_30 = 4,
            NTSC_Init_60 = 7,
            NTSC_Init_100 = 13,
            NTSC_Init_200 = 26,
            NTSC_Init_300 = 38,
            PAL_Init_30 = 20,
            PAL_Init_60 = 38,
            PAL_Init_100 = 65
        }

        /// <summary>
        /// PC MOR normal learning: the stored learn count per shown row, in row order (NTSC at
        /// PcMorFrameRate 1, PAL at 5), as the setup-recording grid writes them
        /// </summary>
        public enum PCMORNormalLearnType
        {
            /// <summary>
            /// Values repeat here too: 38 is NTSC_Init_900 and PAL_Init_100, 52 is NTSC_Init_1200
            /// and PAL_Init_200, and 65 is NTSC_Init_1500 and PAL_Init_300.
            /// </summary>
            NTSC_Init_30 = 4,
            NTSC_Init_60 = 7,
            NTSC_Init_100 = 10,
            NTSC_Init_200 = 13,
            NTSC_Init_300 = 26,
            NTSC_Init_900 = 38,
            NTSC_Init_1200 = 52,
            NTSC_Init_1500 = 65,
            PAL_Init_60 = 20,
            PAL_Init_100 = 38,
            PAL_Init_200 = 52,
            PAL_Init_300 = 65
        }

        /// <summary>
        /// AV timing correction as stored (1 when the microphone's revision flag is set, else 2)
        /// </summary>
        public enum AvTimingCorrectionType
        {
            /// <summary>
            /// On is 1 and Off is 2, so neither is the 0 that _avTimingCorrection holds until set,
            /// and a test that treats any non-zero value as on would count Off as on.
            /// </summary>
            On = 1,
            Off = 2
        }
        #endregion
    }
}
