using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// Process-wide settings held in static fields; the private constructor keeps it from being
    /// instantiated, so every caller reads and writes the same values with no synchronization of
    /// its own.
    /// </summary>
    public class SharedInstance
    {
        private static WordingCtrl.LanguageType s_eLanguage = WordingCtrl.LanguageType.ENG;
        /// <summary>
        /// Stays null until a caller assigns one, so readers must check before use.
        /// </summary>
        private static WordingCtrl s_WordingCtrl = null;
        /// <summary>
        /// Starts with the default log file name so AppLog is never null even before a real logger is assigned.
        /// </summary>
        private static AppLogCtrl s_AppLog = new AppLogCtrl((string)null);
        private static bool s_bLogging = false;
        private static CheckParam s_CheckParam = new CheckParam();
        /// <summary>
        /// Resolved beside the executing assembly at type initialization, so it follows wherever
        /// the assembly is loaded from.
        /// </summary>
        private static string m_strDataPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Datas");
        /// <summary>
        /// Lives under the user temp folder, so its contents can be cleared outside this program.
        /// </summary>
        private static string m_strWorkPath = Path.Combine(Path.GetTempPath(), "SysAdmin");
        private static string m_strMainMutex = "LORVOLIN_ADMINCONSOLE_MAIN";
        private static string s_StdFontFaceName = "Arial";
        /// <summary>
        /// Zero until a caller sets a size, so readers must handle 0 themselves.
        /// </summary>
        private static float s_StdFontSize = (float)0;
        /// <summary>
        /// -1 stands for no network card chosen yet; any selected card number is non-negative.
        /// </summary>
        private static int s_nUseNicNo = -1;
        /// <summary>
        /// Null until assigned; GetModelName treats null as no models known.
        /// </summary>
        private static Hashtable s_modelNameHash = null;
        /// <summary>
        /// Created unnamed and not initially owned, so it only serializes threads within this
        /// process and is separate from the MainMutex name.
        /// </summary>
        private static System.Threading.Mutex s_lock = new System.Threading.Mutex(false);
        private static int s_summerTimeMinYear = 2005;

        //Encoding 모듈에 전달할, 시스템설정의 Encoding Type(NTSC/PAL)
        private static SystemAdmin.TelevisionEncodingTypes s_televisionEncodingSystem = SystemAdmin.TelevisionEncodingTypes.NTSC;

        private static string s_fileNameAdminConsoleConfig = @"AdminConsoleConfig.xml"; //AdminConsoleConfig.xml 파일명 

        /// <summary>
        /// DVR 초기 계정 Default설정 시작
        /// </summary>
        private static string s_defaultAdminUserNameRec = @"ADMIN"; //관리자 로그인 시 자동으로 입력될 계정명(ID)
        private static string s_defaultAdminPasswordRec = @"12345"; //관리자 로그인 시 자동으로 입력될 비밀번호
        /// <summary>
        /// DVR 초기 계정 Default설저 끝
        /// </summary>

        /// <summary>
        /// iPro 또는 BB Camera 초기 계정 Default설정 시작
        /// </summary>
        private static string s_defaultAdminUserNameCamIPRO = @"admin"; //관리자 로그인 시 자동으로 입력될 계정명(ID)
        private static string s_defaultAdminPasswordCamIPRO = @"12345"; //관리자 로그인 시 자동으로 입력될 비밀번호
        private static string s_defaultAdminUserNameCamBB = @"adminadmin"; //관리자 로그인 시 자동으로 입력될 계정명(ID)
        private static string s_defaultAdminPasswordCamBB = @"123456"; //관리자 로그인 시 자동으로 입력될 비밀번호
        /// <summary>
        /// iPro 또는 BB Camera 초기 계정 Default설정 끝
        /// </summary>

        /// <summary>
        /// Metadata NVR(MNO) 초기 계정 Default설정 시작
        /// </summary>
        private static string s_defaultAdminUserNameMNO = @"manager"; //관리자 로그인 시 자동으로 입력될 계정명(ID)
        private static string s_defaultAdminPasswordMNO = @"manager"; //관리자 로그인 시 자동으로 입력될 비밀번호
        /// <summary>
        /// Metadata NVR(MNO) 초기 계정 Default설정 끝
        /// </summary>

        /// <summary>
        /// 결함제품 수리(RMA) 하드웨어 의사검사장치, 체크장치 설정관련
        /// </summary>
        #region "Destination Types (P, E, A, X)"
        private static SystemAdmin.CountryDestinationTypes s_countryDestinationType = SystemAdmin.CountryDestinationTypes.P;

        #endregion

        public static WordingCtrl.LanguageType Language
        {
            set { s_eLanguage = value; }
            get { return s_eLanguage; }
        }

        public static WordingCtrl WordingCtrl
        {
            set { s_WordingCtrl = value; }
            get { return s_WordingCtrl; }
        }

        /// <summary>WordingCtrl の別名</summary>
        public static WordingCtrl Wording
        {
            set { s_WordingCtrl = value; }
            get { return s_WordingCtrl; }
        }

        public static AppLogCtrl AppLog
        {
            set { s_AppLog = value; }
            get { return s_AppLog; }
        }      
        

        public static bool EnableLog
        {
            // Marshalled as a one-byte boolean for callers across the interop boundary.
            [param: MarshalAs(UnmanagedType.U1)]
            set { s_bLogging = value; }
            [return: MarshalAs(UnmanagedType.U1)]
            get { return s_bLogging; }
        }  

        public static CheckParam ChkParam
        {
            set { s_CheckParam = value; }
            get { return s_CheckParam; }
        }

        /// <summary>Version of the running program (PropEditor sets it at start)</summary>
        public static string AppVersion { get; set; }

        public static string StdFontFaceName
        {
            set { s_StdFontFaceName = value; }
            get { return s_StdFontFaceName; }
        }

        public static float StdFontSize
        {
            set { s_StdFontSize = value; }
            get { return s_StdFontSize; }
        }

        public static int UseNicNo
        {
            set { s_nUseNicNo = value; }
            get { return s_nUseNicNo; }
        }


        /// <summary>
        /// 데이터 경로 (수리검사&관리도구 설치 경로상의 두개의 플랫폼 공용 자원에 접근)
        /// </summary>
        public static string DataPath
        {
            get { return m_strDataPath; }
        }

        /// <summary>
        /// 작업 경로 (임시 폴더 하위, 없으면 생성)
        /// </summary>
        public static string WorkPath
        {
            // The folder is created on first read, so any caller gets an existing directory;
            // CreateDirectory can still throw if the temp path is not writable.
            get
            {
                if (!Directory.Exists(m_strWorkPath))
                {
                    Directory.CreateDirectory(m_strWorkPath);
                }

                return m_strWorkPath;
            }
        }

        /// <summary>
        /// 메인 모듈의 뮤텍스 이름
        /// </summary>
        public static string MainMutex
        {
            get { return m_strMainMutex; }
        }

        public static Hashtable ModelNameHash
        {
            set { s_modelNameHash = value; }
            get { return s_modelNameHash; }
        }

        public static int SummerTimeMinYear
        {
            get { return s_summerTimeMinYear; }
        }

        /// <summary>
        /// Returns an empty string rather than null or an exception when the table is unset, the
        /// device kind is missing, its inner table is null, or the model number is absent.
        /// </summary>
        public static string GetModelName(SystemAdmin.eSaDeviceKinds deviceType, int modelNo)
        {
            if (null == s_modelNameHash)
            {
                return string.Empty;
            }

            // The outer table is keyed by device kind and each value is an inner Hashtable keyed
            // by model number as int. Boxed keys of another integer type would not match.
            if (s_modelNameHash.ContainsKey(deviceType))
            {
                Hashtable modelDeviceHash = (Hashtable)s_modelNameHash[deviceType];

                if (null == modelDeviceHash)
                {
                    return string.Empty;
                }

                if (modelDeviceHash.ContainsKey(modelNo))
                {
                    // The cast throws InvalidCastException if an inner value is not a string; a
                    // stored null comes back as null, not empty.
                    string modelNameString = (string)modelDeviceHash[modelNo];
                    return modelNameString;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        public static SystemAdmin.TelevisionEncodingTypes TelevisionEncodingType
        {
            get { return s_televisionEncodingSystem; }
            set { s_televisionEncodingSystem = value; }
        }
        
        public static string FileNameAdminConsoleConfig
        {
            get { return s_fileNameAdminConsoleConfig; }
        }

        public static string DefaultAdminUserNameRec
        {
            get { return s_defaultAdminUserNameRec; }
            set { s_defaultAdminUserNameRec = value; }
        }

        public static string DefaultAdminPasswordRec
        {
            get { return s_defaultAdminPasswordRec; }
            set { s_defaultAdminPasswordRec = value; }
        }

        public static string DefaultAdminUserNameCamIPRO
        {
            get { return s_defaultAdminUserNameCamIPRO; }
            set { s_defaultAdminUserNameCamIPRO = value; }
        }

        public static string DefaultAdminPasswordCamIPRO
        {
            get { return s_defaultAdminPasswordCamIPRO; }
            set { s_defaultAdminPasswordCamIPRO = value; }
        }

        public static string DefaultAdminUserNameCamBB
        {
            get { return s_defaultAdminUserNameCamBB; }
            set { s_defaultAdminUserNameCamBB = value; }
        }

        public static string DefaultAdminPasswordCamBB
        {
            get { return s_defaultAdminPasswordCamBB; }
            set { s_defaultAdminPasswordCamBB = value; }
        }

        public static string DefaultAdminUserNameMNO
        {
            get { return s_defaultAdminUserNameMNO; }
            set { s_defaultAdminUserNameMNO = value; }
        }

        public static string DefaultAdminPasswordMNO
        {
            get { return s_defaultAdminPasswordMNO; }
            set { s_defaultAdminPasswordMNO = value; }
        }

        public static SystemAdmin.CountryDestinationTypes CountryDestinationType
        {
            get { return s_countryDestinationType; }
            set { s_countryDestinationType = value; }
        }

        /// <summary>
        /// Passing true waits on the shared mutex and passing false releases it, so each Lock(true)
        /// must be matched by Lock(false) on the same thread. Releasing from a thread that does not
        /// own it throws ApplicationException.
        /// </summary>
        public static void Lock([MarshalAs(UnmanagedType.U1)] bool bLock)
        {

            // Compares against true, so any bLock other than true falls through to release.
            if (bLock)
            {
                s_lock.WaitOne();
            }
            else
            {
                s_lock.ReleaseMutex();
            }
        }

        private SharedInstance()
        {
        }

    }
}
