/*
 * Declares the shared base for camera, recorder, decoder and switch control: the
 * device-information record, the communication schemes, and the connection members that the
 * operation methods read. Return values pack an error class into the upper 16 bits and a detail
 * into the lower 16, and IsSuccess looks only at the class. The constructor calls virtual table
 * builders, so each model class fills its CGI name table and log list by overriding them.
 */
using System.Collections.Generic;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// 装置制御基底クラス（カメラ・録画機・デコーダ・スイッチ共通）
    /// </summary>
    public partial class DeviceCtrl
    {
        #region 装置情報構造体
        /// <summary>
        /// 装置情報（GetInfo の結果）
        /// </summary>
        public class StGetInfo
        {
            /// <summary>機種名</summary>
            public string name = string.Empty;
            /// <summary>ファームウェアバージョン</summary>
            public string ver = string.Empty;
            /// <summary>MACアドレス（6 バイトの 16 進、区切りは ":" または "-"）</summary>
            public string mac = string.Empty;
            /// <summary>シリアル番号</summary>
            public string serial = string.Empty;
        }

        /// <summary>
        /// 通信の種類
        /// </summary>
        public enum UriSchemes
        {
            /// <summary>
            /// The values 0, 1 and 2 index the port state array, which is sized from this enum, so
            /// adding a scheme enlarges that array without further changes.
            /// </summary>
            Http,
            Ftp,
            Telnet,
        }
        #endregion

        #region メンバ
        /// <summary>機種番号（未設定は -1）</summary>
        protected int m_nModelNo = -1;
        /// <summary>対象装置の IP アドレス</summary>
        protected IPAddress m_IPAddress = new IPAddress(0);
        /// <summary>
        /// The admin credentials are read by the parameterless Reboot and WaitForReboot; they stay
        /// empty until a caller sets them.
        /// </summary>
        protected string m_strAdminUserName = string.Empty;
        protected string m_strAdminPassword = string.Empty;
        /// <summary>
        /// Used by every reboot and wait overload that takes no port argument.
        /// </summary>
        protected int m_nHttpPortNo = 80;
        protected int m_nFtpPortNo = 21;
        /// <summary>CGI 名称テーブル（種別→CGI）</summary>
        protected Dictionary<int, string> m_CgiNameTable = new Dictionary<int, string>();
        /// <summary>ログ取得情報（DownloadLog で取得する順）</summary>
        protected List<DeviceLogInfo> m_LogInfoList = new List<DeviceLogInfo>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ：CGI 名称テーブルとログ取得情報を機種ごとに作成する
        /// </summary>
        public DeviceCtrl()
        {
            // These are virtual calls made from the base constructor, so a derived override runs
            // before the derived constructor body and can rely only on its field initializers.
            CreateCgiNameTable();
            CreateCgiParameterNameTable();
            CreateLogInformation();
        }
        #endregion

        #region プロパティ
        /// <summary>機種番号</summary>
        public virtual int ModelNo
        {
            get { return m_nModelNo; }
        }

        /// <summary>装置種別</summary>
        public virtual eSaDeviceKinds DeviceType
        {
            // The base reports Unknown; WaitForReboot passes this value to GetInfo, so model
            // classes override it.
            get { return eSaDeviceKinds.Unknown; }
        }

        /// <summary>対象装置の IP アドレス</summary>
        public IPAddress IPv4Addr
        {
            get { return m_IPAddress; }
            // The setter does no check; a null address set here makes the stored-address
            // WaitForReboot return DllBadParm.
            set { m_IPAddress = value; }
        }
        #endregion

        #region 戻り値
        /// <summary>戻り値を生成する（上位16ビット：エラークラス、下位16ビット：エラー詳細）</summary>
        public static int MakeDllRetCode(int nRetClass, int nRetDetail)
        {
            // The detail is masked to 16 bits, so class 3 with detail 5 gives 0x00030005 and a
            // detail of -1 becomes 0xFFFF; a class above 0x7FFF sets the sign bit.
            return (nRetClass << 16) | (nRetDetail & 0xFFFF);
        }

        /// <summary>
        /// These overloads only cast their enum arguments to int and pack them the same way.
        /// </summary>
        public static int MakeDllRetCode(eErrClasses retClass, eErrCodes retDetail)
        {
            return MakeDllRetCode((int)retClass, (int)retDetail);
        }

        public static int MakeDllRetCode(eErrClasses retClass, eDetailCodesSuccess retDetail)
        {
            return MakeDllRetCode((int)retClass, (int)retDetail);
        }

        public static int MakeDllRetCode(eErrClasses retClass, int nRetDetail)
        {
            return MakeDllRetCode((int)retClass, nRetDetail);
        }

        public static int MakeDllRetCode(ErrCode retClass, int nRetDetail)
        {
            return MakeDllRetCode((int)retClass, nRetDetail);
        }

        /// <summary>戻り値からエラークラスを取得する</summary>
        public static int GetDllErrClass(int nRetCode)
        {
            // The unsigned shift stops sign extension, so a class of 0x8001 packed with the sign
            // bit set comes back as 0x8001 and not a negative value.
            return (int)((uint)nRetCode >> 16);
        }

        /// <summary>戻り値からエラー詳細を取得する</summary>
        public static int GetDllErrDetail(int nRetCode)
        {
            // Always returns a value from 0 to 65535.
            return nRetCode & 0xFFFF;
        }

        /// <summary>戻り値が成功（エラークラスが成功）かどうか</summary>
        public static bool IsSuccess(int nRetCode)
        {
            // Only the class is compared; any detail under the success class, such as a value from
            // eDetailCodesSuccess, still counts as success.
            return (int)eErrClasses.ErrClsSuccess == GetDllErrClass(nRetCode);
        }
        #endregion

        #region 機種判定
        /// <summary>
        /// ファームウェアの互換モデル（同じファームウェアを使う機種）かどうか
        /// </summary>
        public static bool IsFriendFirmwareType(eSaDeviceKinds deviceKind, int nModelNo1, int nModelNo2)
        {
            // 機種表にない機種は互換とみなさない
            if (string.IsNullOrEmpty(SharedInstance.GetModelName(deviceKind, nModelNo1)))
            {
                // A model number that has no name in the model table is never compatible, even
                // with itself.
                return false;
            }
            // deviceKind is used only for the table lookup; otherwise only identical model numbers
            // are treated as compatible.
            return nModelNo1 == nModelNo2;
        }
        #endregion

        #region 機種ごとに作成するテーブル
        /// <summary>CGI 名称テーブルを作成する</summary>
        protected virtual void CreateCgiNameTable()
        {
            // The base leaves the table empty, so a model class that does not override this has no
            // CGI names.
            m_CgiNameTable.Clear();
        }

        /// <summary>CGI パラメータ名テーブルを作成する</summary>
        protected virtual void CreateCgiParameterNameTable()
        {
        }

        /// <summary>ログ取得情報を作成する</summary>
        protected virtual void CreateLogInformation()
        {
            // The base leaves the log list empty, so nothing is listed for DownloadLog unless a
            // model class fills it.
            m_LogInfoList.Clear();
        }

        /// <summary>設定ファイル操作クラスを作成する</summary>
        protected virtual DataFileCtrl CreateDataFileControl()
        {
            // The base creates no settings file handler; callers receive null unless a model class
            // overrides this.
            return null;
        }
        #endregion
    }
}
