/*
 * Collects the live monitor's display and environment settings in one lazily created shared
 * object. ReadSettingData fills it from two sources: the system-setting record fetched through
 * ASDBRemoteObjectManager supplies the screen-count maxima, and values under the "ASM300_Setting"
 * registry section fetched through RegistryRemoteObjectManager supply the rest, apart from
 * DotbyDot, which is derived from the display method. Until a read runs, every property returns
 * its field's default (0, false, null or the zero enum member). Only the five screen-count maxima
 * have setters, and a later read with a model replaces them.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 設定情報
    /// </summary>
    class SettingData
    {
        /// <summary>
        /// 画面の遷移先を示す列挙体です。
        /// </summary>
        public enum DestinationType
        {
            /// <summary>
            /// TypeB is not given a value, so it takes the next one, 1.
            /// </summary>
            TypeA = 0,
            TypeB,
        }

        /// <summary>
        /// デザインの種別  0:青 1:銀 2:黒
        /// </summary>
        public enum DesignType
        {
            /// <summary>
            /// These values line up with the integer read from ColorTypeSetting and cast in
            /// ReadSettingData; for example, 1 becomes Silver.
            /// </summary>
            Blue = 0,
            Silver,
            Black,
        }

        /// <summary>
        /// 映像表示方法の設定
        /// </summary>
        public enum ImageDisplayMethodType
        {
            /// <summary>
            /// ReadSettingData casts the ImageDisplayMethodSetting integer to this type, and only
            /// DotByDot (2) makes DotbyDot return 1.
            /// </summary>
            Scaling = 0,
            AspectRatio = 1,
            DotByDot = 2,
            /// <summary>
            /// アスペクト比(映像小)
            /// </summary>
            AspectRatioType2 = 3,
        }

        /// <summary>
        /// 高速画像出力モードの設定
        /// </summary>
        public enum SmoothFastPlayModeType
        {
            /// <summary>
            /// Filled by casting the SmoothFastPlay registry integer, so 0 gives Off and 1 gives
            /// On.
            /// </summary>
            Off = 0,
            On = 1,
        }

        /// <summary>
        /// 広角画像素子展開モードの設定
        /// </summary>
        public enum FishEyeDecodeModeType
        {
            /// <summary>
            /// Filled by casting the FishEyeDecodeMode registry integer; for example, 2 gives Ptz4.
            /// </summary>
            FishEye = 0,
            Ptz1 = 1,
            Ptz4 = 2,
        }

        /// <summary>
        /// 使用ディスプレイサイズ
        /// </summary>
        public enum UseDisplaySizeType
        {
            /// <summary>
            /// Filled by casting the UseDisplaySize registry integer.
            /// </summary>
            Normal = 0,
            Double = 1,
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static SettingData instance;

        /// <summary>
        /// 日付フォーマット
        /// </summary>
        private AsDateFormat _dateFormat;

        /// <summary>
        /// 24時間表示 or 12時間表示
        /// </summary>
        private bool _timeNotation;
        
        /// <summary>
        /// 言語
        /// </summary>
        private string _culture;

        /// <summary>
        /// デザインの種別 0:Blue 1:Silver 2:Black
        /// </summary>
        private DesignType _designType;

        /// <summary>
        /// 映像表示方法
        /// </summary>
        private ImageDisplayMethodType _imageDisplayMethod;
        
        /// <summary>
        /// システム設定モデル
        /// </summary>
        private SystemSettingModel _systemSettingModel;

        /// <summary>
        /// 操作モニター最大画面数
        /// </summary>
        private int _operationMaxScreenNumber;

        /// <summary>
        /// ライブモニター最大画面数
        /// </summary>
        private int _liveMaxScreenNumber;

        /// <summary>
        /// ライブモニター1最大画面数
        /// </summary>
        private int _live1MaxScreenNumber;

        /// <summary>
        /// ライブモニター2最大画面数
        /// </summary>
        private int _live2MaxScreenNumber;

        /// <summary>
        /// ライブモニター3最大画面数
        /// </summary>
        private int _live3MaxScreenNumber;

        /// <summary>
        /// 高速画像出力 設定ファイル
        /// </summary>
        private SmoothFastPlayModeType _smoothFastPlayModeReg;

        /// <summary>
        /// 広角カメラ展開モード 設定ファイル
        /// </summary>
        private FishEyeDecodeModeType _fishEyeDecodeModeReg;

        /// <summary>
        /// 等倍表示の設定
        /// </summary>
        private int _dotBydot;

        /// <summary>
        /// スムーズ表示
        /// </summary>
        private int _smoothView;

        /// <summary>
        /// ハーフトーン表示
        /// </summary>
        private int _halfTone;

        /// <summary>
        /// フルレンジ
        /// </summary>
        private int _fullrange;

        /// <summary>
        /// 処理モード
        /// </summary>
        private int _drawmode;

        /// <summary>
        /// マイク音量
        /// </summary>
        private int _micVolume;

        /// <summary>
        /// 使用ディスプレイサイズ
        /// </summary>
        private UseDisplaySizeType _useDisplaySize;

        /// <summary>
        /// StreamMode
        /// </summary>
        private int _playStreamMode;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingData()
        {
        }

        /// <summary>
        /// Singleton化
        /// </summary>
        public static SettingData Instance
        {
            // The first access creates the object. Because the constructor is public, an object
            // made with new is separate from this one, and values read into one are not seen
            // through the other.
            get
            {
                if( instance == null )
                {
                    instance = new SettingData();
                }
                return instance;
            }
        }
        
        /// <summary>
        /// 設定値を取得する
        /// </summary>
        public void ReadSettingData()
        {
            // Logged at INFO level under the TRACE category on every call.
            APLog.Print( "TRACE", APLog.LogLevel.INFO, "SettingData.ReadSettingData()" );

            // DB
            {
                // The variable starts as null and is passed by ref. Only a return of 0 from
                // GetSystemSetting stores it; any other return leaves the previous model in place,
                // or null if no read has succeeded yet.
                SystemSettingModel systemSetting = null;
                if( ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting( ref systemSetting ) == 0 )
                {
                    this._systemSettingModel = systemSetting;
                }
            }

            // レジストリ
            {
                // Registry reads run whatever the database call returned, and each one replaces
                // the field's value from the previous call.
                _culture = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry( "ASM300_Setting", "LanguageSetting" );
                _dateFormat = (AsDateFormat)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "DateFormatSetting" );
                // Goes through ChangeIntToBool, so any nonzero registry value becomes true and
                // only 0 becomes false.
                _timeNotation = ChangeIntToBool( RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "TimeFormatSetting" ) );
                // The cast does no range check, so a number outside 0 to 2 is kept as a DesignType
                // value that has no name.
                _designType = (DesignType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "ColorTypeSetting" );
                _imageDisplayMethod = (ImageDisplayMethodType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "ImageDisplayMethodSetting" );

                // 画面数設定
                // If the first database read failed, the model is still null and the screen
                // counts keep their old values.
                if( this._systemSettingModel != null )
                {
                    // These five values overwrite anything assigned through the screen-count
                    // setters since the last read, but only when a model has been stored.
                    _liveMaxScreenNumber      = this._systemSettingModel.LiveMonitorMax;
                    _live1MaxScreenNumber     = this._systemSettingModel.LiveMonitor1Max;
                    _live2MaxScreenNumber     = this._systemSettingModel.LiveMonitor2Max;
                    _live3MaxScreenNumber     = this._systemSettingModel.LiveMonitor3Max;
                    _operationMaxScreenNumber = this._systemSettingModel.OpeMonitorMax;
                }

                // 高速画像出力モード初期化
                _smoothFastPlayModeReg = (SmoothFastPlayModeType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "SmoothFastPlay" );
                // 広角カメラ展開モード初期化
                _fishEyeDecodeModeReg = (FishEyeDecodeModeType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "FishEyeDecodeMode" );

                // 映像表示
                if( ImageDisplayMethodType.DotByDot == _imageDisplayMethod )
                {
                    // This depends on _imageDisplayMethod having been read above, so that read has
                    // to stay first. For example, ImageDisplayMethodSetting 2 gives 1 here, while
                    // 3 (AspectRatioType2) gives 0.
                    _dotBydot = 1;
                }
                else
                {
                    _dotBydot = 0;
                }

                // These settings are stored as raw integers, with no conversion or range check.
                _smoothView    = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "SmoothView" );
                _halfTone      = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "Halftone" );
                _fullrange     = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "Fullrange" );
                _drawmode      = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "Drawmode" );
                _micVolume     = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "MicVolume" );
                // As with the other enum casts, an integer with no matching member is kept without
                // a name.
                _useDisplaySize = (UseDisplaySizeType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "UseDisplaySize" );
                // Read last, and stored as a plain int rather than an enum.
                _playStreamMode   = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry( "ASM300_Setting", "PlayStreamMode" );
            }
        }

        /// <summary>
        /// 取得したint(0or1)を、boolに変換する
        /// </summary>
        /// <param name="var">変換対象</param>
        /// <returns>変換結果</returns>
        public bool ChangeIntToBool( int var )
        {
            // Every nonzero input returns true, including negative ones: -1 gives true, and only 0
            // gives false.
            if( var != 0 )
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// DateFormat
        /// </summary>
        public AsDateFormat DateFormat
        {
            get
            {
                // Returns default(AsDateFormat) until ReadSettingData has run.
                return _dateFormat;
            }
        }

        /// <summary>
        /// 24時間表記/12時間表記
        /// </summary>
        public bool TimeNotation
        {
            get
            {
                return _timeNotation;
            }
        }

        /// <summary>
        /// 言語
        /// </summary>
        public string Culture
        {
            get
            {
                // Null until ReadSettingData stores the LanguageSetting string.
                return _culture;
            }
        }

        /// <summary>
        /// デザインの種別 0:Blue 1:Silver 2:Black
        /// </summary>
        public DesignType Design
        {
            get
            {
                // Holds whatever ColorTypeSetting cast to, which may be a value with no name.
                return _designType;
            }
        }

        /// <summary>
        /// 映像表示方法
        /// </summary>
        public ImageDisplayMethodType ImageDisplayMethod
        {
            get
            {
                return _imageDisplayMethod;
            }
        }

        /// <summary>
        /// 操作モニター最大画面数
        /// </summary>
        public int OperationMaxScreenNumber
        {
            get
            {
                // The value can come from the last read of the system-setting model or from the
                // setter, whichever happened last.
                return _operationMaxScreenNumber;
            }
            set
            {
                // Stored without validation; a later ReadSettingData that has a model replaces it.
                _operationMaxScreenNumber = value;
            }
        }

        /// <summary>
        /// ライブモニター最大画面数
        /// </summary>
        public int LiveMaxScreenNumber
        {
            get
            {
                return _liveMaxScreenNumber;
            }
            set
            {
                // Same rule as the operation-monitor maximum: a later successful read replaces
                // this value.
                _liveMaxScreenNumber = value;
            }
        }

        /// <summary>
        /// ライブモニター1最大画面数
        /// </summary>
        public int Live1MaxScreenNumber
        {
            get
            {
                return _live1MaxScreenNumber;
            }
            set
            {
                // Like the other screen maxima, this value lasts only until the next read that has
                // a model.
                _live1MaxScreenNumber = value;
            }
        }

        /// <summary>
        /// ライブモニター2最大画面数
        /// </summary>
        public int Live2MaxScreenNumber
        {
            get
            {
                return _live2MaxScreenNumber;
            }
            set
            {
                _live2MaxScreenNumber = value;
            }
        }

        /// <summary>
        /// ライブモニター3最大画面数
        /// </summary>
        public int Live3MaxScreenNumber
        {
            get
            {
                return _live3MaxScreenNumber;
            }
            set
            {
                _live3MaxScreenNumber = value;
            }
        }

        /// <summary>
        /// 高速画像出力 設定ファイル
        /// </summary>
        public SmoothFastPlayModeType SmoothFastPlayModeReg
        {
            get
            {
                // Returns Off (0) until ReadSettingData has run.
                return _smoothFastPlayModeReg;
            }
        }
        /// <summary>
        /// 広角カメラ展開モード 設定ファイル
        /// </summary>
        public FishEyeDecodeModeType FishEyeDecodeModeReg
        {
            get
            {
                return _fishEyeDecodeModeReg;
            }
        }

        /// <summary>
        /// 等倍表示の設定
        /// </summary>
        public int DotbyDot
        {
            // Not stored in the registry: it is recomputed on every read as 1 for DotByDot and 0
            // for every other display method.
            get
            {
                return _dotBydot;
            }
        }

        /// <summary>
        /// スムーズ表示
        /// </summary>
        public int SmoothView
        {
            get
            {
                return _smoothView;
            }
        }

        /// <summary>
        /// ハーフトーン表示
        /// </summary>
        public int HalfTone
        {
            get
            {
                return _halfTone;
            }
        }

        /// <summary>
        /// フルレンジ
        /// </summary>
        public int Fullrange
        {
            get
            {
                // Holds the raw Fullrange registry integer.
                return _fullrange;
            }
        }

        /// <summary>
        /// 処理モード
        /// </summary>
        public int Drawmode
        {
            get
            {
                return _drawmode;
            }
        }
        /// <summary>
        /// マイク音量
        /// </summary>
        public int MicVolume
        {
            get
            {
                // Holds the raw MicVolume registry integer, with no range applied here.
                return _micVolume;
            }
        }
        /// <summary>
        /// 使用ディスプレイサイズ
        /// </summary>
        public UseDisplaySizeType UseDisplaySize
        {
            get
            {
                // Returns Normal (0) until ReadSettingData has run.
                return _useDisplaySize;
            }
        }
        /// <summary>
        /// StreamMode
        /// </summary>
        public int PlayStreamMode
        {
            get
            {
                // Holds the raw PlayStreamMode registry integer.
                return _playStreamMode;
            }
        }
    }
}
