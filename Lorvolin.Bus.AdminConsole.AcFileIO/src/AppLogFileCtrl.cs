/*
 * Gathers facts about the machine into a static string array once, and builds log files for device
 * operations from data held per instance. Init must run before any log is produced. It fills the
 * shared array that PcInfo exposes, and stores "--" for any item whose lookup throws. Callers
 * store values through SetData and plug in the result-check and error-text delegates. They then
 * call Save, which makes sure the folder exists and names the file from the keyword and the
 * DtStart time. The class is also its own IComparer, so SortDeviceInfos can put failed device
 * results first and then order by IP address.
 */
using System;
using System.Net;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;

using System.Windows.Forms;

using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;


namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// アプリケーション出力ログファイル制御クラス
    /// </summary>
    /// <remarks>
    /// ファイルに出力する機能を実装する
    /// </remarks>
    public partial class AppLogFileCtrl : FileCtrl, IComparer
    {
        /// <summary>ログ出力形式</summary>
        /// <remarks>出力形式の区分は、出力する情報の違いで区分する</remarks>
        public enum eLogFormat
        {
            /// <summary>
            /// Selects which set of information a log carries; Save passes the value straight
            /// through.
            /// </summary>
            Standard = 0,
            Extra1,
            Extra2,
            Extra3
        }
        /// <summary>
        /// These are the keys of the per-instance m_Datas table filled by SetData. Only DtStart is
        /// read here, and Save expects it to hold a DateTime.
        /// </summary>
        public enum eDataTypes
        {
            PCIPAddr = 0,
            DtStart,
            DtFinish,
            DataPathFileName,
            DevInfos
        }
        /// <summary>
        /// Each member is an index into m_commonLogDataArry, and Max sets that array's length. New
        /// entries must go before Max, and the values must stay contiguous from zero.
        /// </summary>
        public enum eCommonLogData
        {
            MachineName = 0,    //コンピュータ名
            ProcessorName,      //プロセッサ名
            ProcessorCount,     //プロセッサ数
            TotalPhysicalMemory,//物理メモリ容量
            UserDomainName,     //UserDomainName
            UserName,           //UserName
            VersionOS,          //VersionOS
            VersionDotNETFramework, //VersionDotNETFramework
            VersionAdminConsole,    //VersionAdminConsole
            Max
        }
        /// <summary>
        /// Explicit numeric identifiers for header and result labels. Each member is given its
        /// value directly, so the order of the list carries no meaning.
        /// </summary>
        protected enum eWordIDs
        {
            Dummy = 0,
            HdrExecuteIPAddr = 30000129,
            HdrFileName = 20200052,
            HdrDateTimeStart = 30000126,
            HdrDateTimeFinish = 30000127,
            HdrResult = 30000128,
            HdrModelName = 30000122,	/// 機種
            HdrIPv4Addr = 10230003,		/// IPアドレス
            HdrMacAddr = 30000124,		/// MACアドレス
            HdrVersion = 30000125,      ///Ver
            HdrPreVersion = 30000139,   ///事前設定Ver
            HdrSerialNo = 30000116,		/// 固有番号
            HdrErrDetail = 10215002,		/// 詳細
            HdrMachineName = 30000130,  //コンピュータ名
            HdrCPUName = 30000131,      //プロセッサ名
            HdrCPUCount = 30000132,     //プロセッサ数
            HdrTotalPhysicalMemory = 30000133,  //空き物理メモリ
            HdrDomainName = 30000134,   //ドメイン名
            HdrUserName = 30000135,     //ユーザ名
            HdrOSVersion = 30000136,    //OS Ver
            HdrDotNetFrameworkVersion = 30000137,   //.NetFramework version
            HdrAdminConsoleVersion = 30000138,      //Admin Console Framework version
            HdrExtensionSoftwareVersion = 30000202, //拡張機能 Ver
            DataResultOK = 30000117,	/// 正常
            DataResultNG = 30000118,	/// 異常
        }

        /// <summary>
        /// Returns the shared array itself, not a copy. It is null until Init has run, and any
        /// change a caller makes to it is seen by every later log.
        /// </summary>
        public static string[] PcInfo { get { return m_commonLogDataArry; } }

        //--------------------------------------------------------------
        // メンバ関数
        //--------------------------------------------------------------
        //-----------------------
        // コンストラクタ
        //-----------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppLogFileCtrl()
        {
            // Each instance gets its own data table, while the gathered machine facts are static
            // and shared by all instances.
            m_Datas = new Dictionary<eDataTypes, object>();
        }

        /// <summary>
        /// ログ用に必要な情報収集：この処理を行わないとログ作成できない
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public static bool Init()
        {
            // bRet never changes, so Init always reports true. A lookup that throws is recorded as
            // "--" instead of failing the call.
            bool bRet = true;

            //収集が必要な情報が未設定の場合以下を実行する
            if (null != m_commonLogDataArry) { return true; }

            // Allocating the array is what marks collection as done. Later calls return at once,
            // even if some entries ended up as "--" or null.
            m_commonLogDataArry = new string[(int)eCommonLogData.Max];

            // Each item has its own try block so that one failing source does not stop the rest.
            // The catch writes the exception to the console and stores "--".
            try
            {
                //コンピュータ名
                m_commonLogDataArry[(int)eCommonLogData.MachineName] = System.Environment.MachineName;
            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.ToString());
                m_commonLogDataArry[(int)eCommonLogData.MachineName] = "--";
            }
            try
            {
                //プロセッサ名
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor"))
                {
                    // Only the first processor that WMI returns is read. If the query returns
                    // nothing, the entry stays null and the trim pass skips it.
                    using (var items = searcher.Get().GetEnumerator())
                    {
                        if (items.MoveNext())
                        {
                            ManagementObject item = (ManagementObject)items.Current;
                            m_commonLogDataArry[(int)eCommonLogData.ProcessorName] = (string)item["Name"];
                        }
                    }
                }
            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.ToString());
                m_commonLogDataArry[(int)eCommonLogData.ProcessorName] = "--";
            }
            try
            {
                //プロセッサ数
                m_commonLogDataArry[(int)eCommonLogData.ProcessorCount] =
                    Environment.ProcessorCount.ToString((System.IFormatProvider)null);
            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.ToString());
                m_commonLogDataArry[(int)eCommonLogData.ProcessorCount] = "--";
            }
            try
            {
                //物理メモリ容量
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM CIM_OperatingSystem"))
                {
                    using (var items = searcher.Get().GetEnumerator())
                    {
                        if (items.MoveNext())
                        {
                            ManagementObject item = (ManagementObject)items.Current;
                            // The raw WMI value is turned into text with no unit conversion.
                            m_commonLogDataArry[(int)eCommonLogData.TotalPhysicalMemory] = item["TotalVisibleMemorySize"].ToString();
                        }
                    }
                }
            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.ToString());
                m_commonLogDataArry[(int)eCommonLogData.TotalPhysicalMemory] = "--";
            }
            try
            {
                //ドメイン名
                m_commonLogDataArry[(int)eCommonLogData.UserDomainName] = Environment.UserDomainName;
            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.ToString());
                m_commonLogDataArry[(int)eCommonLogData.UserDomainName] = "--";
            }
            try
            {
                //ユーザ名
                m_commonLogDataArry[(int)eCommonLogData.UserName] = Environment.UserName;
            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.ToString());
                m_commonLogDataArry[(int)eCommonLogData.UserName] = "--";
            }
            try
            {
            //OS Ver
                ManagementObjectSearcher searcher5 =
                    new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                // Only the first Win32_OperatingSystem instance is used; the break stops after it.
                // The text is the caption, then "SP" with major.minor, then the locale; for
                // example, service pack 1.0 renders as "SP1.0".
                foreach (ManagementObject Tmp in searcher5.Get())
                {
                    m_commonLogDataArry[(int)eCommonLogData.VersionOS] =
                        string.Format((System.IFormatProvider)null,"{0} SP{1}.{2} {3}", Tmp["Caption"], Tmp["ServicePackMajorVersion"],
                        Tmp["ServicePackMinorVersion"], Tmp["Locale"]);
                    break;
                }
            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.ToString());
                m_commonLogDataArry[(int)eCommonLogData.VersionOS] = "--";
            }
            try
            {
                //.NetFramework version
                m_commonLogDataArry[(int)eCommonLogData.VersionDotNETFramework] = Environment.Version.ToString();
            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.ToString());
                m_commonLogDataArry[(int)eCommonLogData.VersionDotNETFramework] = "--";
            }
            // This is the version of the assembly that contains this code, which is not
            // necessarily the host application.
            try
            {
                // Admin Console software version
                m_commonLogDataArry[(int)eCommonLogData.VersionAdminConsole] = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.ToString());
                m_commonLogDataArry[(int)eCommonLogData.VersionAdminConsole] = "--";
            }
            //収集した情報をトリムで整える
            int iArryCnt = m_commonLogDataArry.Length;
            string strWk;
            // Trims surrounding whitespace from every collected value; null and empty entries are
            // left as they are.
            for(int iCnt = 0; iCnt < iArryCnt; iCnt++)
            {
                strWk = m_commonLogDataArry[iCnt];
                if (false == string.IsNullOrEmpty(strWk))
                {
                    m_commonLogDataArry[iCnt] = strWk.Trim();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Stores one value per key, so a second call with the same key replaces the first. Values
        /// are untyped, and readers cast them to the type they expect.
        /// </summary>
        public void SetData(eDataTypes dtTyp, object dat)
        {
            if (m_Datas.ContainsKey(dtTyp))
            {
                m_Datas[dtTyp] = dat;
            }
            else
            {
                m_Datas.Add(dtTyp, dat);
            }
        }

        /// <summary>
        /// The delegate judges a device result as success or failure. Compare uses it to put
        /// failures first; without it, sorting uses IP order only.
        /// </summary>
        public void SetCheckResultMethod(AcCommon.SystemAdmin.DelegateIsSuccess isSuccess)
        {
            m_IsSuccess = isSuccess;
        }

        /// <summary>
        /// Stores the delegate that converts error text, kept alongside m_IsSuccess for building
        /// log lines.
        /// </summary>
        public void SetChangeErrTextMethod(AcCommon.SystemAdmin.DelegateChangeErrText changeErrText)
        {
            m_ChangeErrText = changeErrText;
        }

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool Save(eLogFormat fmt, string strKeyword, string strLogPath)
        {
            // An IOException while creating the folder is ignored and saving goes on. Any other
            // exception returns false before a file name is built.
            if (false == System.IO.Directory.Exists(strLogPath))
            {
                try
                {
                    Directory.CreateDirectory(strLogPath);
                }
                catch (IOException)
                {
                    /*今フレームがダメだったので次フレームに期待して、次に進む*/
                }
                catch (Exception)
                {
                    return false;
                }
            }
            // Without a DtStart entry, the file name is built from a null time. With one, the
            // stored object must be a DateTime or the cast throws.
            DateTime? dtnull = new DateTime?();
            if (m_Datas.ContainsKey(eDataTypes.DtStart))
            {
                dtnull = (DateTime)m_Datas[eDataTypes.DtStart];
            }
            string strFileName = CreateLogFileName(strKeyword, dtnull);
            // The folder and the generated name are combined and passed to the two-argument Save
            // overload, whose result is returned unchanged.
            return Save(fmt, Path.Combine(strLogPath, strFileName));
        }

        //private methods
        /// <summary>
        /// ＤＥＢＵＧ行の情報をストリームに記す
        /// </summary>
        [Conditional("DEBUG")]
        private void InsertDBG()
        {
            // Because of the Conditional attribute, calls to this method are removed from
            // non-DEBUG builds. Each WriteLine of NewLine emits two line breaks, so four reach the
            // stream in total.
            m_logFile.WriteLine(Environment.NewLine);
            m_logFile.WriteLine(Environment.NewLine);
            return;
        }

        /// <summary>ログファイル名書式</summary>
        protected static string LogFileForm = "{0:s}_{1:d}{2:d2}{3:d2}_{4:d2}{5:d2}{6:d2}.log";

        //--------------------------------------------------------------
        // メンバ変数
        //--------------------------------------------------------------
        /// <summary>
        /// ログを出力するのに必要な収集情報
        /// </summary>
        /// <remarks>情報が出揃ってからログの出力を開始したい為</remarks>
        private static string[] m_commonLogDataArry = null;
        /// <summary>ログ生成に必要な情報</summary>
        private Dictionary<eDataTypes, object> m_Datas;
        /// <summary>結果判定</summary>
        private AcCommon.SystemAdmin.DelegateIsSuccess m_IsSuccess;
        /// <summary>エラー文言変換</summary>
        private AcCommon.SystemAdmin.DelegateChangeErrText m_ChangeErrText;

        /// <summary>
        /// Orders two device results for Array.Sort. When m_IsSuccess is set and only one result
        /// succeeded, the failed one sorts first. Otherwise both IPs are converted with
        /// HostToNetworkOrder and compared by subtraction. Null items, or an exception such as a
        /// failed cast, leave the result at 0, so the pair counts as equal.
        /// </summary>
        public virtual int Compare(object item1, object item2)
        {
            bool bWk = true;
            int iRet = 0;
            try
            {
                if ((null != item1) && (null != item2))
                {
                    AcCommon.DeviceInfoBasic devInfo1 = (AcCommon.DeviceInfoBasic)item1;
                    AcCommon.DeviceInfoBasic devInfo2 = (AcCommon.DeviceInfoBasic)item2;
                    if (null != m_IsSuccess)
                    {
                        bool bRet1Success = m_IsSuccess(devInfo1.Result);
                        bool bRet2Success = m_IsSuccess(devInfo2.Result);
                        if (bRet1Success != bRet2Success)
                        {
                            // Example: item1 failed and item2 succeeded, so bRet1Success is false
                            // and differs from bWk. The sign flips, -1 is returned, and item1
                            // comes first.
                            int iWk = 1;    //失敗したものが前に並ぶようにする
                            if (bWk != bRet1Success)
                            {
                                iWk *= -1;
                            }
                            return iWk;
                        }
                    }
                    int uWk = IPAddress.HostToNetworkOrder(AcCommon.ConvertIp.ToInt(devInfo1.IpAddress));
                    int uCmp = IPAddress.HostToNetworkOrder(AcCommon.ConvertIp.ToInt(devInfo2.IpAddress));
                    iRet = uWk - uCmp;
                }
            }
            catch (Exception excp)
            {
                System.Diagnostics.Debug.WriteLine(excp.ToString());
            }
            return iRet;
        }

        //protected methods
        /// <summary>
        /// ストリームにデータを書き出す（行書き出し）
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        protected bool FileWriteLine(StreamWriter logFile, string strText)
        {
            // A null writer or any exception from the write returns false rather than throwing, so
            // callers must check the result.
            if (null == logFile) { return false; }
            try
            {
                logFile.WriteLine(strText);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        protected void SortDeviceInfos(AcCommon.DeviceInfoBasic[] devInfos)
        {
            // Sorts in place with this instance as the comparer, so the delegate set by
            // SetCheckResultMethod decides whether failures are grouped first. Elements that are
            // not DeviceInfoBasic make the cast in Compare throw; the exception is caught and the
            // pair is treated as equal.
            Array.Sort(devInfos, this);
        }
    }
}
