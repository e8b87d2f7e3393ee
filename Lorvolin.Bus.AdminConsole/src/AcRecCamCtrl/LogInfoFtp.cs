/*
 * Describes one FTP transfer job for log download: which drive, folder and file on the device to
 * fetch, and where to save the result. It derives from DeviceLogInfo with the FTP scheme. The four
 * constructors differ in how much they fill in, from a folder alone up to a single file with a
 * save name. Only the five-argument constructor passes the save name on to the base class; the
 * others pass an empty string. Every value is set once in a constructor and read back through
 * get-only properties.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// FTPファイル情報Classです。
    /// </summary>
    class LogInfoFtp : DeviceLogInfo
    {
        /// <summary>
        /// FTPデータ処理対象種別です
        /// </summary>
        public enum UnitTypes
        {
            /// <summary>
            /// ファイル単位
            /// </summary>
            File = 0,

            /// <summary>
            /// フォルダ単位
            /// </summary>
            Folder = 1
        }

        #region Instance variable

        /// <summary>
        /// ドライブ名
        /// </summary>
        private string m_DriveName;

        /// <summary>
        /// 取得範囲
        /// </summary>
        private UnitTypes m_unitType;

        /// <summary>
        /// フォルダ名 
        /// </summary>
        private string m_FolderName;

        /// <summary>
        /// ファイル名 
        /// </summary>
        private string m_FileName;

        /// <summary>
        /// 保存ファイル名のフォルダ名 
        /// </summary>
        private string m_SaveFolderName;

        #endregion

        #region public property

        /// <summary>
        /// FTPデータ処理対象種別を表すvalueです。
        /// </summary>
        public UnitTypes UnitType
        {
            get
            {
                // Stored exactly as given; the constructors accept either value no matter which
                // names are filled in.
                return m_unitType;
            }
        }

        /// <summary>
        /// ドライブ名
        /// </summary>
        public string DriveName
        {
            get
            {
                // Empty for the two-argument constructor.
                return m_DriveName;
            }
        }

        /// <summary>
        /// フォルダ名
        /// </summary>
        public string FolderName
        {
            get
            {
                return m_FolderName;
            }
        }
        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get
            {
                // Empty unless the five-argument constructor was used, since every other
                // constructor sets it to an empty string.
                return m_FileName;
            }
        }

        /// <summary>
        /// 保存ファイル名
        /// </summary>
        public string SaveFolderName
        {
            get
            {
                // Carries windowsSaveFileName from the four- and five-argument constructors and is
                // empty for the three-argument one.
                return m_SaveFolderName;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="unitType">アクセスタイプ</param>
        /// <param name="ftpFolderName">FTPフォルダ名</param>
        public LogInfoFtp(LogInfoFtp.UnitTypes unitType, string ftpFolderName)
            : base(DeviceCtrl.UriSchemes.Ftp, string.Empty)
        {
            // This shortest form sets the drive and file to empty but never assigns
            // m_SaveFolderName, so SaveFolderName stays null for these instances.
            m_unitType = unitType;
            m_DriveName = string.Empty;
            m_FolderName = ftpFolderName;
            m_FileName = string.Empty;
        }

        /// <summary>
        /// インスタンスを初期化します。(フォルダ)
        /// </summary>
        /// <param name="unitType">アクセスタイプ</param>
        /// <param name="ftpDriveName">ドライブ名</param>
        /// <param name="ftpFolderName">FTPフォルダ名</param>
        public LogInfoFtp(
            LogInfoFtp.UnitTypes unitType, string ftpDriveName,
            string ftpFolderName)
            : base(DeviceCtrl.UriSchemes.Ftp, string.Empty)
        {
            m_unitType = unitType;
            m_DriveName = ftpDriveName;
            m_FolderName = ftpFolderName;
            m_FileName = string.Empty;
            // Set to empty here, unlike in the two-argument constructor.
            m_SaveFolderName = string.Empty;
        }

        /// <summary>
        /// インスタンスを初期化します。(フォルダ-->ファイル)
        /// </summary>
        /// <param name="unitType">アクセスタイプ</param>
        /// <param name="ftpDriveName">ドライブ名</param>
        /// <param name="ftpFolderName">FTPフォルダ名</param>
        /// <param name="windowsSaveFileName">保存ファイル名</param>
        public LogInfoFtp(
            LogInfoFtp.UnitTypes unitType, string ftpDriveName,
            string ftpFolderName, string windowsSaveFileName)
            : base(DeviceCtrl.UriSchemes.Ftp, string.Empty)
        {
            m_unitType = unitType;
            m_DriveName = ftpDriveName;
            m_FolderName = ftpFolderName;
            m_FileName = string.Empty;
            // The save name is kept only in this class, because the base class still receives an
            // empty string, unlike in the five-argument constructor.
            m_SaveFolderName = windowsSaveFileName;
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="unitType">アクセスタイプ</param>
        /// <param name="ftpDriveName">ドライブ名</param>
        /// <param name="ftpFolderName">FTPフォルダ名</param>
        /// <param name="ftpFileName">FTPファイル名</param>
        /// <param name="windowsSaveFileName">保存ファイル名</param>
        public LogInfoFtp(
            LogInfoFtp.UnitTypes unitType, string ftpDriveName,
            string ftpFolderName, string ftpFileName, string windowsSaveFileName)
			: base(DeviceCtrl.UriSchemes.Ftp, windowsSaveFileName)
		{
            // windowsSaveFileName goes both to the base class and to SaveFolderName, so the same
            // string serves as the base's file name and as this class's save name.
            m_unitType = unitType;
            m_DriveName = ftpDriveName;
            m_FolderName = ftpFolderName;
            m_FileName = ftpFileName;
            m_SaveFolderName = windowsSaveFileName;
		}

        #endregion
    }
}
