/*
 * Controls a networked video recorder from the admin console over HTTP CGI calls, FTP and Telnet,
 * as a base class whose virtual members a model-specific subclass can override. A firmware update
 * runs an OS phase, then a System phase, then an Extend phase. Each phase is gated by
 * IsSupportVersionUp, and the System phase posts the file and waits for the device to reboot. Log
 * download logs in, then filters and reorders the instance's m_LogInfoList by model name and
 * firmware version, and fetches each entry over its scheme. It then closes any ports opened
 * through OpenPort, logs out and puts the original list back. Other members set user
 * authentication, read the serial number and failover state, fetch configuration text over FTP,
 * and push IP addresses through a static BootpRecorder that DetectCancel also reaches; most
 * results are packed by DeviceCtrl.MakeDllRetCode from an error class and a detail code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>制御基本クラス</summary>
    /// <remarks>
    /// 
    /// <newpara><b>【機　能】 </b> 機能の説明 </newpara>
    /// <newpara>　D-NetユニットであるRec-Cam(NVR)の各種物理デバイスを制御する</newpara>
    /// 
    /// <br>
    /// <newpara><b>【インターフェイス仕様】 </b></newpara>  
    ///
    /// <br>
    /// <newpara><b>【注　意】 </b></newpara>  
    /// <newpara>このクラスのライブラリファイルをダイナミックロードして使用しているので</newpara>
    /// <newpara>コンストラクタの引数やメソッド名を勝手に変えてはダメ！</newpara>
    /// 
    /// <br>
    /// <newpara><b>【特　記】 </b></newpara>  
    /// <newpara>ライブラリファイル出力先は固定にする(File=..\IPSetup\Recorder.DLL, File=..\IPSetup\Encoder.DLL)</newpara>
    /// </remarks>
    public class RecCtrl : SARecControl
    {
        /// <summary>工程ファイルのバージョン番号</summary>
        protected int m_nVerMajor;
        /// <summary>工程ファイルのリビジョン番号</summary>
        protected int m_nVerMinor;

        /// <summary>HTTP 送信タイムアウト</summary>
        protected int m_nHttpTimeoutSend;
        /// <summary>HTTP 受信タイムアウト</summary>
        protected int m_nHttpTimeoutRecv;
        /// <summary>FTP 送信タイムアウト</summary>
        protected int m_nFtpTimeoutSend;
        /// <summary>FTP 受信タイムアウト</summary>
        protected int m_nFtpTimeoutRecv;

        /// <summary>回線速度情報テーブル</summary>
        protected Hashtable m_tblLineSpeed;
        /// <summary>日付フォーマット情報テーブル</summary>
        protected Hashtable m_tblDateFormat;
        /// <summary>時刻フォーマット情報テーブル</summary>
        protected Hashtable m_tblTimeFormat;
        /// <summary>タイムゾーン情報テーブル</summary>
        protected Hashtable m_tblTimeZone;
        /// <summary>サマータイムモード番号 情報テーブル</summary>
        protected Hashtable m_tblSummerTimeSw;
        /// <summary>アクセスレベル情報テーブル</summary>
        protected Hashtable m_tblUserLevel;
        /// <summary>非常ボタン情報テーブル</summary>
        protected Hashtable m_tblEveBuzzer;
        /// <summary>録画機モデル情報テーブル</summary>
        protected Hashtable m_tblCamModel;
        /// <summary>M-JPEG圧縮率情報テーブル</summary>
        protected Hashtable m_tblCamCompress;
        /// <summary>ライブ画ビットレート情報テーブル</summary>
        protected Hashtable m_tblLiveRate;
        /// <summary>音声モード情報テーブル</summary>
        protected Hashtable m_tblAudioOnOff;
        /// <summary>手動＆スケジュール録画ビットレート情報テーブル</summary>
        protected Hashtable m_tblManSchRate;
        /// <summary>ポスト情報テーブル</summary>
        protected Hashtable m_tblPostRate;
        /// <summary>ポスト時間情報テーブル</summary>
        protected Hashtable m_tblPostTime;
        /// <summary>D-λSD録画ビットレート情報テーブル</summary>
        protected Hashtable m_tblSdRate;
        /// <summary>非常録画時間情報テーブル</summary>
        protected Hashtable m_tblEmeTime;
        /// <summary>非常録画ビットレート情報テーブル</summary>
        protected Hashtable m_tblEmeRate;
        /// <summary>D-λSD非常録画ビットレート情報テーブル</summary>
        protected Hashtable m_tblEmeSdRate;


        /// <summary>IPアドレス復帰を実行する場合のクラス</summary>
        private static BootpRecorder s_bootpRecorder = null;

        /// <summary>FTPポートオープン時のユーザIDを固定値"40012345"にするかの識別</summary>
        protected virtual bool UseStaticFtpPortOpenUID
        {
            // Returns true in this class, so DownloadLog opens the FTP port with the fixed user ID
            // text instead of the encrypted HTTP password from Login; a subclass that returns
            // false switches DownloadLog to the encrypted password.
            get { return true; }
        }

        /// <summary enabled="false" locaize="false">工程ファイルのバージョン番号の取得</summary>
        public int MajorVer { get { return m_nVerMajor; } }

        /// <summary enabled="false" locaize="false">工程ファイルのリビジョン番号の取得</summary>
        public int MinorVer { get { return m_nVerMinor; } }

        /// <summary enabled="false" locaize="false">HTTP 送信タイムアウトのプロパティ</summary>
        public int HttpTimeoutSend
        {
            get { return m_nHttpTimeoutSend; }
            set { m_nHttpTimeoutSend = value; }
        }

        /// <summary enabled="false" locaize="false">HTTP 受信タイムアウトのプロパティ</summary>
        public int HttpTimeoutRecv
        {
            get { return m_nHttpTimeoutRecv; }
            set { m_nHttpTimeoutRecv = value; }
        }

        /// <summary enabled="false" locaize="false">FTP 送信タイムアウトのプロパティ</summary>
        public int FtpTimeoutSend
        {
            get { return m_nFtpTimeoutSend; }
            set { m_nFtpTimeoutSend = value; }
        }

        /// <summary enabled="false" locaize="false">FTP 受信タイムアウトのプロパティ</summary>
        public int FtpTimeoutRecv
        {
            get { return m_nFtpTimeoutRecv; }
            set { m_nFtpTimeoutRecv = value; }
        }

        /// <summary>ftpポートオープン後の待ち時間</summary>
        public virtual int WaitTimeExecuteAfterOpenFtpPort
        {
            // The base value is 0, so the Thread.Sleep calls that follow a port opening in
            // DownloadLog and GetConfigText return at once unless a subclass supplies a real
            // delay; the Telnet branch of DownloadLog waits on this same value.
            get { return 0; }
        }

        /// <summary enabled="false" locaize="false">SystemVersionによりExendUnitのバージョンアップ可否を判定するリスト</summary>
        public virtual string SystemVersionCanVersionUpExtendUnit
        {
            get { return string.Empty; }
        }

        /// <summary enabled="false" locaize="false">HDD容量を取得するためのキーワード文字列</summary>
        protected virtual string[] KeywordsHddCapacity
        {
            get
            {
                // Each read builds a new one-element array holding only an empty string, so a
                // caller that edits the array does not change what the next read returns; a
                // subclass can override it with real keywords.
                return new string[]
                {
                    string.Empty
                };
            }
        }


        /// <summary enabled="false" locaize="false">ディスクサイズを取得するためのキーワード文字列</summary>
        protected virtual string[] KeywordsDiskSize
        {
            get
            {
                return new string[]
                {
                    string.Empty
                };
            }
        }


        /// <summary enabled="false" locaize="false">録画モード取得情報のためのキーワード文字列</summary>
        protected virtual string[] KeywordsOperationMode
        {
            get
            {
                return new string[]
                {
                    string.Empty
                };
            }
        }

        /// <summary>一括処理時の対象工程ファイル保存パスを結合したファイル名称</summary>
        protected virtual string ConfigPathFileName
        {
            // The base value is empty. GetConfigText passes it as the remote path to
            // ProtocolFtpExt.DownloadFile, so that method only has a file to fetch when a subclass
            // overrides this property.
            get { return string.Empty; }
        }

        /// <summary>Telnetコマンドリストファイルのレスポンスを判定する区切り文字</summary>
        protected virtual string TelnetCommandCatalogConfigFileWaitResponseBreakKeyword
        {
            get { return string.Empty; }
        }

        #region コンストラクタ(パブリック)
        /// <summary>コンストラクタ</summary>
        /// <remarks>
        /// 
        /// <newpara><b>【機　能】 </b> 機能の説明 </newpara>
        /// <newpara>インスタンスを生成したり、インスタンス化するうえで必要な処理をする</newpara>
        /// 
        /// <br>
        /// <newpara><b>【戻 り 値】 </b> なし </newpara>
        /// 
        /// </remarks>
        public RecCtrl()
        {
            // boRet stays false until every assignment in the try block has run; if any assignment
            // throws, the finally block sees false and disposes the base part before the exception
            // leaves the constructor.
            bool boRet = false;

            try
            {
                #region メンバー初期化
                this.m_nModelNo = -1;

                m_IPAddress = new IPAddress(0);
                m_strAdminUserName = string.Empty;
                m_strAdminPassword = string.Empty;
                // The defaults are the standard HTTP port 80 and FTP port 21; they are used only
                // by the Create...Ctrl helpers, since the public methods take their ports as
                // arguments.
                m_nHttpPortNo = 80;
                m_nFtpPortNo = 21;

                // HTTP send and receive start at 60000 and FTP at 5000. DownloadLog,
                // UserAuthConfiguration and ResolveUserAuthConfiguration copy only the HTTP send
                // value into both directions of their own controllers, while CreateHttpCtrl and
                // CreateFtpExtCtrl read the send and receive fields separately.
                m_nHttpTimeoutSend = 60000;
                m_nHttpTimeoutRecv = 60000;
                m_nFtpTimeoutSend = 5000;
                m_nFtpTimeoutRecv = 5000;
                #endregion

                boRet = true;
            }
            finally
            {
                if (!boRet)
                {
                    // NULL処理
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region パブリック クラスメソッド

        /// <summary>調査対象装置のファームウェアが友好的であることを判断</summary>
        public static bool IsFriendFirmwareType(int nModelNo1, int nModelNo2)
        {
            // Delegates to DeviceCtrl with the device kind fixed to RecCam, so the two model
            // numbers are always compared as recorder firmware.
            return DeviceCtrl.IsFriendFirmwareType(SystemAdmin.eSaDeviceKinds.RecCam, nModelNo1, nModelNo2);
        }
        #endregion

        #region パブリック メソッド


        /// <summary>設定情報のセットアップファイルをダウンロード</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="nIP">ダウンロード対象装置のIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロード結果のセットアップファイル保存先</param>
        public virtual int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath)
        {
            // In this class the overload only reports DllNotImplemented under ErrClsSetupRecCam.
            // The long and int overloads convert their address and land here, so overriding this
            // one overload covers all three entry points.
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsSetupRecCam, (int)DeviceCtrl.eErrCodeDll.DllNotImplemented);
        }

        /// <summary>設定情報のセットアップファイルをダウンロード</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="nIP">ダウンロード対象装置のIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロード結果のセットアップファイル保存先</param>
        public virtual int DownloadSetupFile(long nIP, string strWinSavePath)
        {
            // The long overload uses the IPAddress(long) constructor directly, while the int
            // overload goes through Network.IntIPv4AddrToByteArry, so the two integer forms reach
            // the IPAddress overload by different conversions.
            IPAddress ipAddr = new IPAddress(nIP);
            return DownloadSetupFile(ipAddr, strWinSavePath);
        }

        /// <summary>設定情報のセットアップファイルをダウンロード</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="nIP">ダウンロード対象装置のIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロード結果のセットアップファイル保存先</param>
        public virtual int DownloadSetupFile(int nIP, string strWinSavePath)
        {
            // Converts the packed int address to a byte array with the project helper, then
            // forwards the call with an unchanged save path.
            IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(nIP));
            return DownloadSetupFile(ipAddr, strWinSavePath);
        }

        /// <summary>設定情報のセットアップファイルをダウンロード(ファイル名指定可）</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="nIP">ダウンロード対象装置のIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロード結果のセットアップファイル保存先</param>
        /// <param name="strWinSaveFileName">ダウンロード結果のセットアップファイル名</param>
        public virtual int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath
                                                             , string strWinSaveFileName)
        {
            // The file-name variant also reports DllNotImplemented in this class; its long and int
            // overloads forward here the same way as the two-argument set.
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsSetupRecCam, (int)DeviceCtrl.eErrCodeDll.DllNotImplemented);
        }

        /// <summary>設定情報のセットアップファイルをダウンロード(ファイル名指定可）</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="nIP">ダウンロード対象装置のIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロード結果のセットアップファイル保存先</param>
        /// <param name="strWinSaveFileName">ダウンロード結果のセットアップファイル名</param>
        public virtual int DownloadSetupFile(long nIP, string strWinSavePath
                                                     , string strWinSaveFileName)
        {
            IPAddress ipAddr = new IPAddress(nIP);
            return DownloadSetupFile(ipAddr, strWinSavePath, strWinSaveFileName);
        }

        /// <summary>設定情報のセットアップファイルをダウンロード(ファイル名指定可）</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="nIP">ダウンロード対象装置のIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロード結果のセットアップファイル保存先</param>
        /// <param name="strWinSaveFileName">ダウンロード結果のセットアップファイル名</param>
        public virtual int DownloadSetupFile(int nIP, string strWinSavePath
                                                    , string strWinSaveFileName)
        {
            IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(nIP));
            return DownloadSetupFile(ipAddr, strWinSavePath, strWinSaveFileName);
        }

        /// <summary>設定情報のセットアップファイルをダウンロード(/setup/誘導（物理直結コマンド対応）))</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="nIP">ダウンロード対象装置のIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロード結果のセットアップファイル保存先</param>
        public virtual int DownloadSetupFile_Https(IPAddress ipAddr, string strWinSavePath, string[] winSaveFileName, bool bHttps)
        {
            // Both HTTPS variants report DllNotImplemented under ErrClsSetupRecCam until a
            // subclass overrides them; unlike the plain overloads, there are no integer-address
            // forms that forward to them.
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsSetupRecCam, (int)DeviceCtrl.eErrCodeDll.DllNotImplemented);
        }

        /// <summary>設定情報のセットアップファイルをダウンロード(/setup/誘導（IPアドレス一括復旧コマンド対応）)</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="nIP">ダウンロード対象装置のIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロード結果のセットアップファイル保存先</param>
        /// <param name="strWinSaveFileName">ダウンロード結果のセットアップファイル名</param>
        public virtual int DownloadSetupFile_Https(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsSetupRecCam, (int)DeviceCtrl.eErrCodeDll.DllNotImplemented);
        }

        /// <summary>ファームウェアアップデート</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="fileNameSystem">更新ファイル名。空文字列 or Null の場合は省略する</param>
        /// <param name="fileNameOS">更新ファイル名。空文字列 or Null の場合は省略する</param>
        /// <param name="fileNameExtend">更新ファイル名。空文字列 or Null の場合は省略する</param>
        /// <param name="modelName">更新対象機種のモデル名</param>
        /// <param name="getInfo">caller で GetInfo する場合は渡す。GetInfo する場合は Null</param>
        public virtual int UpdateFirmware(IPAddress iPAddr, int httpPortNo, string userName, string password
                                , string fileNameSystem, string fileNameOS, string fileNameExtend, string modelName
                                , ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            // Returns a packed result code; every failure inside the try block becomes an
            // AdminConsoleException, so the first failing check or phase stops the remaining
            // phases.
            int nRet;

            try
            {
                // バージョン取得
                if (null == getInfo)
                {
                    // When the caller passes no getInfo, the device info is fetched here with a
                    // 60000 timeout. A failed fetch keeps only its detail code and is rewrapped
                    // under ErrClsGetInfo. The version in getInfo.ver is what the OS and System
                    // support checks compare against.
                    nRet = DeviceCtrl.GetInfo(SystemAdmin.eSaDeviceKinds.RecCam, iPAddr, httpPortNo, userName, password, 60000, 0, 0, modelName, ref getInfo);
                    if (!DeviceCtrl.IsSuccess(nRet))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsGetInfo, DeviceCtrl.GetDllErrDetail(nRet)));
                    }
                }

                // バージョンアッププロトコルコンロトール
                ProtocolHttp httpCtrl = new ProtocolHttp(iPAddr, httpPortNo, userName, password);

                // バージョンアップ
                int nSystemVerMinor = 0;
                int nSystemVerMajor = 0;
                // SplitVersion writes the major and minor parts of getInfo.ver into the two ref
                // variables, which both start at 0.
                VersionUpFile vfile = new VersionUpFile();
                vfile.SplitVersion(getInfo.ver, ref nSystemVerMajor, ref nSystemVerMinor);
                // This check runs before any phase, so a rejected pair stops the update before
                // anything is sent. In this class the three-argument IsSupportVersionUp falls back
                // to the one-argument form, which refuses VerUpExtend. As a result, supplying both
                // a System and an Extend file fails with DllErrVersionUpSystemVersionUpDifferent
                // unless a subclass overrides the check.
                if (!string.IsNullOrEmpty(fileNameSystem) && !string.IsNullOrEmpty(fileNameExtend)
                 && !IsSupportVersionUp(VersionUpKinds.VerUpExtend, fileNameSystem, fileNameExtend))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpSystemVersionUpDifferent));
                }

                // OS-fase
                if (!string.IsNullOrEmpty(fileNameOS))
                {
                    // Each phase runs only when its file name is non-empty. It checks that the
                    // local file exists, asks IsSupportVersionUp about the device version, then
                    // calls its Update method. A missing file gives that phase's own
                    // ...VersionUpNone detail code.
                    if (!File.Exists(fileNameOS))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpFileOSVersionUpNone));
                    }

                    // The base IsSupportVersionUp accepts only VerUpSystem, so in this class an OS
                    // file always stops here with DllErrVersionUpOSVersionUpNotSupported.
                    if (!IsSupportVersionUp(VersionUpKinds.VerUpOS, nSystemVerMajor, nSystemVerMinor, fileNameOS))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpOSVersionUpNotSupported));
                    }

                    // The OS update's own code is rethrown unchanged, so its error class reaches
                    // the caller as UpdateFirmwareOS built it.
                    nRet = UpdateFirmwareOS(iPAddr, httpPortNo, userName, password, fileNameOS);
                    if (!DeviceCtrl.IsSuccess(nRet))
                    {
                        throw new AdminConsoleException(nRet);
                    }
                }

                // System-Fase
                if (!string.IsNullOrEmpty(fileNameSystem))
                {
                    // The System phase is checked against the version read before the OS phase,
                    // not a refreshed one, even if the OS phase rebooted the device.
                    if (!File.Exists(fileNameSystem))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpFileSystemVersionUpNone));
                    }

                    if (!IsSupportVersionUp(VersionUpKinds.VerUpSystem, nSystemVerMajor, nSystemVerMinor, fileNameSystem))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpSystemVersionUpNotSupported));
                    }

                    // UpdateFirmwareSystem waits for the reboot before returning, so when it
                    // succeeds the Extend phase below talks to the restarted device.
                    nRet = UpdateFirmwareSystem(iPAddr, httpPortNo, userName, password, fileNameSystem);
                    if (!DeviceCtrl.IsSuccess(nRet))
                    {
                        throw new AdminConsoleException(nRet);
                    }
                }

                // Ext-Fase
                if (!string.IsNullOrEmpty(fileNameExtend))
                {
                    if (!File.Exists(fileNameExtend))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpFileExtendVersionUpNone));
                    }

                    // 他のバージョンアップで再起動している場合は、バージョンアップ後なので、取得しなおす
                    nRet = DeviceCtrl.GetInfo(SystemAdmin.eSaDeviceKinds.RecCam, iPAddr, httpPortNo, userName, password, 60000, 0, 0, modelName, ref getInfo);
                    if (!DeviceCtrl.IsSuccess(nRet))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsGetInfo, DeviceCtrl.GetDllErrDetail(nRet)));
                    }
                    // The refreshed version replaces the one read at the start. For example, if
                    // the System phase moved the device from 2.00 to 2.10, the Extend support
                    // check sees 2.10.
                    vfile.SplitVersion(getInfo.ver, ref nSystemVerMajor, ref nSystemVerMinor);

                    if (!IsSupportVersionUp(VersionUpKinds.VerUpExtend, nSystemVerMajor, nSystemVerMinor, fileNameExtend))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpExtendVersionUpNotSupported));
                    }

                    nRet = UpdateFirmwareExtend(iPAddr, httpPortNo, userName, password, fileNameExtend);
                    if (!DeviceCtrl.IsSuccess(nRet))
                    {
                        throw new AdminConsoleException(nRet);
                    }
                }

                // Reached only when every requested phase succeeded. When all three file names are
                // null or empty, the only network work is the optional GetInfo, and success is
                // returned.
                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
            }
            catch (AdminConsoleException ex)
            {
                // AdminConsoleException already carries a packed code, which is returned as is.
                // Any other exception becomes DllErrUnknown under ErrClsNone. Both are logged only
                // when SharedInstance.AppLog exists.
                nRet = ex.ErrorCode;
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(ex.ToString());
                }
            }
            catch (System.Exception ex)
            {
                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllErrUnknown);
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(ex.ToString());
                }
            }
            return nRet;
        }

        /// <summary>ログ一括自動抽出</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="iPAddr">対象装置のIPアドレス</param>
        /// <param name="nHttpPortNo">対象装置のHTTPポート番号</param>
        /// <param name="nFtpPortNo">対象装置のFTPポート番号</param>
        /// <param name="telnetPortNo">対象装置のTelnetポート番号</param>
        /// <param name="strUserName">対象装置のログインユーザ名</param>
        /// <param name="strPassword">対象装置のログインパスワード</param>
        /// <param name="strSaveRootPath">ログ保存のルートフォルダパス（各機器型名_IPアドレスのフォルダが作成される</param>
        /// <param name="modelName">対象装置の機種：機種によって保存する対象ログが異なる</param>
        /// <param name="bHttps">対象装置がHttpsか？false : Http true : Https</param>
        public override int DownloadLog(IPAddress iPAddr, int nHttpPortNo, int nFtpPortNo, int telnetPortNo, string strUserName, string strPassword, string strSaveRootPath, string modelName, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {

            int nRet;
            string strHttpPswdCrypted = string.Empty;

            // 一覧取得
            nRet = Login(iPAddr, nHttpPortNo, strUserName, strPassword, ref strHttpPswdCrypted, bHttps);
            if (!DeviceCtrl.IsSuccess(nRet))
            {
                return nRet;
            }

            ProtocolFtpExt ftpCtrl = null;
            ProtocolTelnet telCtrl = null;
            ProtocolHttp httpCtrl = null;
            LogInfoHttp liHttp = null;
            LogInfoTelnet liTelnet = null;
            LogInfoFtp liFtp = null;
            string strDestPath = null;
            string strCGILog = null;
            WebResult res;
            WebResult resSave;
            string localPath = null;
            FileCtrl Files = null;
            List<DeviceLogInfo> newLogInfoList = null;
            string fileName;
            int tmpErrCode;
            int[] execuseFtpErrorCd = null;
            // With the do-while below, the value 2 allows up to three FTP connect attempts: counts
            // 0, 1 and 2 each pass the loop test, and count 3 ends the loop.
            int nFtpLoginRetryMaxCount = 2;
            // Keeps the list reference held on entry; the filtering and reordering below replace
            // m_LogInfoList, and finally puts this reference back.
            var originalLogInfoList = m_LogInfoList;

            httpCtrl = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
            if (bHttps)
            {
                // For HTTPS the controller also gets the address as dotted text in
                // HostAddressHttps; every later HttpGet or OpenPort call passes bHttps along with
                // it.
                httpCtrl.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
            }
            // The receive timeout copies the send timeout, so m_nHttpTimeoutRecv does not affect
            // this method.
            int vHttpTimeoutSend = m_nHttpTimeoutSend;
            httpCtrl.TimeoutSend = vHttpTimeoutSend;
            httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

            try
            {
                //保存先ディレクトリ作成
                strDestPath = Path.Combine(strSaveRootPath, CreateSaveLogFolderName(getInfo.name, iPAddr, getInfo.ver));

                strDestPath = Path.Combine(strDestPath, "Logs");

                if (!Directory.Exists(strDestPath))
                {
                    Directory.CreateDirectory(strDestPath);
                }

                Files = new FileCtrl();

                //ＮＤ系取得ログ制御
                if (-1 != getInfo.name.IndexOf("NV200") || -1 != getInfo.name.IndexOf("ND400")
                 || -1 != getInfo.name.IndexOf("HD6") || -1 != getInfo.name.IndexOf("HD7"))
                {
                    newLogInfoList = new List<DeviceLogInfo>();
                    // The version text is split at its first dot. A version without a dot gives
                    // dotPos -1, Substring(0, -1) then throws, and the generic catch turns that
                    // into DllErrUnknown. A part that fails TryParse counts as 0. The minor part
                    // is parsed as a number, so "1.3" yields minor 3, which is below 30.
                    int dotPos = getInfo.ver.IndexOf(".");
                    string strVerMinor = getInfo.ver.Substring(dotPos + 1);
                    string strVerMajor = getInfo.ver.Substring(0, dotPos);
                    int numVerMajor;
                    int numVerMinor;
                    int.TryParse(strVerMajor, out numVerMajor);
                    int.TryParse(strVerMinor, out numVerMinor);
                    if (-1 != getInfo.name.IndexOf("NV200"))
                    {
                        // The whole version is compared against 1.30. For example, 1.29 and 0.50
                        // both take this branch and skip four log kinds, while 1.30 falls to the
                        // next branch.
                        if (numVerMajor < 1 || (numVerMajor == 1 && numVerMinor < 30))
                        {
                            //1.30より前：無駄なログを削除するため
                            foreach (DeviceLogInfo item in m_LogInfoList)
                            {
                                // Matching is by substring of SaveFileName. For example,
                                // "as_errorlog.html" contains none of the four keywords and is
                                // kept, while any name containing "statistics" is dropped.
                                if (-1 != item.SaveFileName.IndexOf("getinfo")
                                 || -1 != item.SaveFileName.IndexOf("recordedtime")
                                 || -1 != item.SaveFileName.IndexOf("facealarmlog")
                                 || -1 != item.SaveFileName.IndexOf("statistics"))
                                {
                                    continue;
                                }
                                newLogInfoList.Add(item);
                            }
                        }
                        else if (numVerMajor == 1 && numVerMinor == 30)
                        {
                            //1.30
                            foreach (DeviceLogInfo item in m_LogInfoList)
                            {
                                // Firmware exactly at 1.30 drops only the getinfo and recordedtime
                                // entries; facealarmlog and statistics entries are kept.
                                if (-1 != item.SaveFileName.IndexOf("getinfo")
                                 || -1 != item.SaveFileName.IndexOf("recordedtime"))
                                {
                                    continue;
                                }
                                newLogInfoList.Add(item);
                            }
                        }
                        else
                        {
                            // NV200 versions above 1.30 copy every entry unchanged, so the list
                            // matches the original apart from being a new List instance.
                            foreach (DeviceLogInfo item in m_LogInfoList)
                            {
                                newLogInfoList.Add(item);
                            }
                        }
                    }
                    else if (-1 != getInfo.name.IndexOf("ND400"))
                    {
                        // ND400 with a major below 3, for example 2.90, drops getinfo and
                        // recordedtime entries whatever the minor part is.
                        if (numVerMajor < 3)
                        {
                            //3.00より前
                            foreach (DeviceLogInfo item in m_LogInfoList)
                            {
                                if (-1 != item.SaveFileName.IndexOf("getinfo")
                                 || -1 != item.SaveFileName.IndexOf("recordedtime"))
                                {
                                    continue;
                                }
                                newLogInfoList.Add(item);
                            }
                        }
                        else if (numVerMajor == 3 && numVerMinor == 0)
                        {
                            //3.00
                            foreach (DeviceLogInfo item in m_LogInfoList)
                            {
                                // Exactly 3.00 drops only getinfo, since a minor text of "00"
                                // parses to 0. Versions such as 3.01, or any major above 3, fall
                                // to the next branch and keep everything.
                                if (-1 != item.SaveFileName.IndexOf("getinfo"))
                                {
                                    continue;
                                }
                                newLogInfoList.Add(item);
                            }
                        }
                        else
                        {
                            foreach (DeviceLogInfo item in m_LogInfoList)
                            {
                                newLogInfoList.Add(item);
                            }
                        }
                    }
                    else if (-1 != getInfo.name.IndexOf("HD6") || -1 != getInfo.name.IndexOf("HD7"))
                    {
                        // HD6 and HD7 compare the whole version against 2.20. For example, 2.19
                        // and 1.50 drop getinfo and recordedtime, while 2.20 keeps everything.
                        if (numVerMajor < 2 || (numVerMajor == 2 && numVerMinor < 20))
                        {
                            //2.20より前
                            foreach (DeviceLogInfo item in m_LogInfoList)
                            {
                                // HD6 and HD7 share one rule, because the outer test accepts
                                // either substring.
                                if (-1 != item.SaveFileName.IndexOf("getinfo")
                                 || -1 != item.SaveFileName.IndexOf("recordedtime"))
                                {
                                    continue;
                                }
                                newLogInfoList.Add(item);
                            }
                        }
                        else
                        {
                            // From 2.20 on, every entry is copied unchanged.
                            foreach (DeviceLogInfo item in m_LogInfoList)
                            {
                                newLogInfoList.Add(item);
                            }
                        }
                    }
                    // The filtered list replaces the instance field m_LogInfoList for this call.
                    // The finally block restores the original list, so a later device with newer
                    // firmware starts from the full list.
                    m_LogInfoList = newLogInfoList;
                }
                // ND200, ND300 and HD3 keep the list order. Every other model gets a rebuilt list
                // with all Http entries first, then Telnet, then Ftp, each group in its original
                // order. Entries with any other scheme are left out of the rebuilt list, so they
                // are not fetched in this call.
                if ((-1 == getInfo.name.IndexOf("ND200")) && (-1 == getInfo.name.IndexOf("ND300")) && (-1 == getInfo.name.IndexOf("HD3")))
                {
                    // ND200/ND300/HD3以外はHttp→Telnet→Ftpの順に並べ替える
                    newLogInfoList = new List<DeviceLogInfo>();
                    foreach (DeviceLogInfo item in m_LogInfoList)
                    {
                        if (item.UriScheme == DeviceCtrl.UriSchemes.Http)
                        {
                            newLogInfoList.Add(item);
                        }
                    }
                    foreach (DeviceLogInfo item in m_LogInfoList)
                    {
                        if (item.UriScheme == DeviceCtrl.UriSchemes.Telnet)
                        {
                            newLogInfoList.Add(item);
                        }
                    }
                    foreach (DeviceLogInfo item in m_LogInfoList)
                    {
                        if (item.UriScheme == DeviceCtrl.UriSchemes.Ftp)
                        {
                            newLogInfoList.Add(item);
                        }
                    }
                    m_LogInfoList = newLogInfoList;
                }

                // The loop throws on the first failing entry, so later entries are not fetched;
                // files already saved for earlier entries stay on disk.
                foreach (DeviceLogInfo item in m_LogInfoList)
                {
                    if (item.UriScheme == DeviceCtrl.UriSchemes.Http)
                    {
                        liHttp = (LogInfoHttp)item;
                        //存在チェック 無ければ作成
                        localPath = Path.Combine(strDestPath, LogSaveRootFolder(DeviceCtrl.UriSchemes.Http));
                        if (!Directory.Exists(localPath))
                        {
                            Directory.CreateDirectory(localPath);
                        }

                        // Three retries at 3000 apart are set on the shared controller for every
                        // Http entry; the Login and OpenPort calls made with this controller use
                        // its earlier settings.
                        httpCtrl.RetryCnt = 3;    //リトライ回数
                        httpCtrl.RetryInterval = 3000;//リトライ間隔(ms)

                        if (LogInfoHttp.CGITypes.Range1 == liHttp.CGIType)
                        {
                            bool hasResEndRange = false;
                            // Range entries fetch one URL per index from RangeFrom up to, but not
                            // including, RangeTo. With RangeFrom 1 and RangeTo 4, the CGI text and
                            // the save file name are formatted with 1, 2 and 3 in turn.
                            for (int i = liHttp.RangeFrom; i < liHttp.RangeTo; i++)
                            {
                                bool isHttpSuccess = true;

                                strCGILog = string.Format(liHttp.CGIText, i);
                                res = httpCtrl.HttpGet(strCGILog, liHttp.CGIResponseType, bHttps);

                                // With a CheckCGIResult delegate, the entry decides success
                                // itself. EmptyContents and EndRange count as success but mark the
                                // current index as the last one. Without a delegate, only the HTTP
                                // status decides.
                                if (null != liHttp.CheckCGIResult)
                                {
                                    LogInfoHttp.CGIResults cgiResult = liHttp.CheckCGIResult(httpCtrl, res);
                                    if (LogInfoHttp.CGIResults.Error == cgiResult)
                                    {
                                        isHttpSuccess = false;
                                    }
                                    else if (LogInfoHttp.CGIResults.EmptyContents == cgiResult || LogInfoHttp.CGIResults.EndRange == cgiResult)
                                    {
                                        hasResEndRange = true;
                                    }
                                }
                                else
                                {
                                    isHttpSuccess = httpCtrl.IsSuccess(res.StatusCode);
                                }

                                if (!isHttpSuccess)
                                {
                                    // The thrown code pairs the entry's own error class with the
                                    // HTTP status, so each log kind reports its failure under a
                                    // distinct class.
                                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)liHttp.ErrorClass, res.StatusCode));
                                }

                                fileName = string.Format(liHttp.SaveFileName, i);

                                // A text response takes priority. A binary body is saved only when
                                // ResponseString is null or empty, and when both are empty no file
                                // is written for that index, without an error.
                                if (!string.IsNullOrEmpty(res.ResponseString))
                                {
                                    // 取得文字列
                                    tmpErrCode = Files.Save(res.ResponseString, Path.Combine(localPath, fileName));
                                    if (!FileCtrl.IsSuccess(tmpErrCode))
                                    {
                                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)liHttp.ErrorClass, FileCtrl.GetDllErrDetail(tmpErrCode)));
                                    }
                                }
                                else if (null != res.ResponseByteArray)
                                {
                                    // 取得バイナリ
                                    tmpErrCode = Files.Save(res.ResponseByteArray, Path.Combine(localPath, fileName));
                                    if (!FileCtrl.IsSuccess(tmpErrCode))
                                    {
                                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)liHttp.ErrorClass, FileCtrl.GetDllErrDetail(tmpErrCode)));
                                    }
                                }
                                // The break comes after the save, so the response that signalled
                                // the end of the range is still written before the loop stops.
                                if (true == hasResEndRange)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Fixed entries format their CGI text with the encrypted password from
                            // Login, which fills the UID placeholder in URLs such as those added
                            // by CreateLogInformation.
                            strCGILog = string.Format(liHttp.CGIText, strHttpPswdCrypted);
                            //ログGET
                            resSave = httpCtrl.HttpGet(strCGILog, liHttp.CGIResponseType, bHttps);
                            // Fixed entries have no CheckCGIResult handling; only the HTTP status
                            // decides, and a failure stops the whole download.
                            if (!httpCtrl.IsSuccess(resSave.StatusCode))
                            {
                                throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)liHttp.ErrorClass, resSave.StatusCode));
                            }

                            if (!string.IsNullOrEmpty(resSave.ResponseString))
                            {
                                // 取得文字列
                                tmpErrCode = Files.Save(resSave.ResponseString, Path.Combine(localPath, liHttp.SaveFileName));
                                if (!FileCtrl.IsSuccess(tmpErrCode))
                                {
                                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)liHttp.ErrorClass, FileCtrl.GetDllErrDetail(tmpErrCode)));
                                }
                            }
                            else if (null != resSave.ResponseByteArray)
                            {
                                // 取得バイナリ
                                tmpErrCode = Files.Save(resSave.ResponseByteArray, Path.Combine(localPath, liHttp.SaveFileName));
                                if (!FileCtrl.IsSuccess(tmpErrCode))
                                {
                                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)liHttp.ErrorClass, FileCtrl.GetDllErrDetail(tmpErrCode)));
                                }
                            }
                        }
                    }
                    else if (item.UriScheme == DeviceCtrl.UriSchemes.Telnet)
                    {
                        liTelnet = (LogInfoTelnet)item;

                        //telnetOpenPort
                        if (!IsOpenedPort(DeviceCtrl.UriSchemes.Telnet))
                        {
                            nRet = OpenPort(DeviceCtrl.UriSchemes.Telnet, httpCtrl, strHttpPswdCrypted, bHttps);
                            if (!DeviceCtrl.IsSuccess(nRet))
                            {
                                throw new AdminConsoleException(nRet);
                            }

                            Thread.Sleep(WaitTimeExecuteAfterOpenFtpPort);
                        }

                        //存在チェック 無ければ作成
                        string telnetRootPath = Path.Combine(strDestPath, LogSaveRootFolder(DeviceCtrl.UriSchemes.Telnet));
                        if (!Directory.Exists(telnetRootPath))
                        {
                            Directory.CreateDirectory(telnetRootPath);
                        }

                        telCtrl = new ProtocolTelnet();
                        // Each Telnet entry opens its own session with a 15000 timeout and fixed
                        // credentials, and disconnects at the end of the entry. On failure, the
                        // session left open is disconnected in finally.
                        nRet = telCtrl.Connect(iPAddr, telnetPortNo, 15000, "root", "<TELNET_PASSWORD>");
                        if (!telCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(nRet);
                        }

                        string telnetLog = string.Empty;
                        string commandResult = string.Empty;
                        string telnetSavePath = string.Empty;

                        // Screen size and character code are set before any command is sent, so
                        // every command result is decoded with the entry's Charset at a width of
                        // 240 columns.
                        telCtrl.SetOption(ProtocolTelnet.OptionTelnet.ScreenCharacters, new Size(240, 24));
                        telCtrl.SetOption(ProtocolTelnet.OptionTelnet.CharCode, liTelnet.Charset);

                        TelnetUnixCommandInformation[] commands = liTelnet.GetCommand();
                        // Commands run in array order, each waiting its own ExecuteAfterWaitTime.
                        // Each result is appended after a CR LF, so the saved text starts with a
                        // line break, and a failing command discards the text gathered so far.
                        foreach (TelnetUnixCommandInformation command in commands)
                        {
                            nRet = telCtrl.SendCommand(command.Command, command.ExecuteAfterWaitTime, ref commandResult);
                            if (!telCtrl.IsSuccess(nRet))
                            {
                                throw new AdminConsoleException(nRet);
                            }
                            telnetLog = telnetLog + "\r\n" + commandResult;
                        }

                        // The file is written under the Telnet log root, then the entry's
                        // SaveFolderName, then its SaveFileName; a save failure is reported under
                        // ErrClsDownloadLogTelnet.
                        telnetSavePath = Path.Combine(telnetRootPath, liTelnet.SaveFolderName);
                        telnetSavePath = Path.Combine(telnetSavePath, liTelnet.SaveFileName);
                        tmpErrCode = Files.Save(telnetLog, telnetSavePath);
                        if (!FileCtrl.IsSuccess(tmpErrCode))
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadLogTelnet, FileCtrl.GetDllErrDetail(tmpErrCode)));
                        }

                        telCtrl.Disconnect();
                    }
                    else if (item.UriScheme == DeviceCtrl.UriSchemes.Ftp)
                    {
                        liFtp = (LogInfoFtp)item;

                        //存在チェック 無ければ作成
                        localPath = Path.Combine(strDestPath, LogSaveRootFolder(DeviceCtrl.UriSchemes.Ftp));
                        // Directory.CreateDirectory does nothing when the folder already exists,
                        // so this branch needs no existence check.
                        Directory.CreateDirectory(localPath);

                        //ftpOpenPort
                        if (NeedOpenFtpPort && !IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                        {
                            string openPortUid = string.Empty;
                            if (UseStaticFtpPortOpenUID)
                            {
                                openPortUid = "40012345";
                            }
                            else
                            {
                                openPortUid = strHttpPswdCrypted;
                            }

                            nRet = OpenPort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, openPortUid, bHttps);
                            if (!DeviceCtrl.IsSuccess(nRet))
                            {
                                throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadLogFtpOpenPort, nRet));
                            }

                            Thread.Sleep(WaitTimeExecuteAfterOpenFtpPort);
                        }

                        // The controller starts from the instance's stored address and
                        // credentials, and then this call's arguments replace the host, port, user
                        // and password. A new controller is created for each Ftp entry, and the
                        // variable is overwritten without disconnecting the previous one.
                        ftpCtrl = CreateFtpExtCtrl();
                        ftpCtrl.Host = iPAddr;
                        ftpCtrl.PortNo = nFtpPortNo;
                        ftpCtrl.UserName = strUserName;
                        ftpCtrl.Password = strPassword;

                        //FTPログイン
                        int ftpLoginRetryCnt = 0;

                        do
                        {
                            nRet = ftpCtrl.Connect();
                            if (ftpCtrl.IsSuccess(nRet))
                            {
                                break;
                            }

                            // Only result 2201 is retried, with a 5000 pause after each failed
                            // try, including the last. Any other failure throws at once under
                            // ErrClsDownloadConfigFtp.
                            if (2201 != nRet)
                            {
                                throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadConfigFtp, nRet));
                            }

                            Thread.Sleep(5000);

                            ftpLoginRetryCnt++;
                        } while (ftpLoginRetryCnt <= nFtpLoginRetryMaxCount);

                        // After the loop, the connection state decides. Three attempts that all
                        // returned 2201 end here and throw with the last result.
                        if (!ftpCtrl.IsConnected)
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadConfigFtp, nRet));
                        }

                        // 一般論理ドライブ無視情報をセット
                        execuseFtpErrorCd = new int[]{
                            550   //550：システムが指定されたファイルを見つけられません
                        };

                        // A 550 from ChangeDirectory is treated as a missing drive folder: the
                        // connection is closed and the loop moves to the next entry without an
                        // error. Any other failure throws under ErrClsDownloadLogFtpChangeDir.
                        if (!string.IsNullOrEmpty(liFtp.DriveName))
                        {
                            //フォルダ移動
                            nRet = ftpCtrl.ChangeDirectory(liFtp.DriveName);
                            if (!ftpCtrl.IsSuccess(nRet))
                            {
                                if (550 != nRet)
                                {
                                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadLogFtpChangeDir, nRet));
                                }
                                // 対象論理ドライブ無しなので、次の論理ドライブ の取得に進む
                                ftpCtrl.Disconnect();
                                continue;
                            }
                        }

                        // Folder entries download the remote folder into the FTP log root, under
                        // SaveFolderName when one is given. execuseFtpErrorCd passes 550 to
                        // DownloadFtpFolder as an ignored code, and a returned detail of 550 is
                        // also accepted here.
                        if (LogInfoFtp.UnitTypes.Folder == liFtp.UnitType)
                        {
                            // フォルダ内のファイル一覧をダウンロード
                            localPath = Path.Combine(strDestPath, LogSaveRootFolder(DeviceCtrl.UriSchemes.Ftp));
                            if (!string.IsNullOrEmpty(liFtp.SaveFolderName))
                            {
                                localPath = Path.Combine(localPath, liFtp.SaveFolderName);
                            }

                            nRet = DownloadFtpFolder(ftpCtrl, liFtp.FolderName, localPath, execuseFtpErrorCd);

                            if (!DeviceCtrl.IsSuccess(nRet) && (550 != DeviceCtrl.GetDllErrDetail(nRet)))
                            {
                                throw new AdminConsoleException(nRet);
                            }
                        }
                        else
                        {
                            // ファイル
                            localPath = Path.Combine(strDestPath, LogSaveRootFolder(DeviceCtrl.UriSchemes.Ftp));
                            localPath = Path.Combine(localPath, liFtp.SaveFolderName);

                            if (!Directory.Exists(localPath))
                            {
                                Directory.CreateDirectory(localPath);
                            }

                            // A single file is read from "FolderName/FileName" on the device and
                            // saved under the same FileName locally. A detail of 550 leaves no
                            // file and no error.
                            strCGILog = string.Format("{0}/{1}", liFtp.FolderName, liFtp.FileName);

                            //ローカルパス
                            nRet = ftpCtrl.DownloadFile(strCGILog, Path.Combine(localPath, liFtp.FileName));
                            if (!ftpCtrl.IsSuccess(nRet)
                             && (550 != DeviceCtrl.GetDllErrDetail(nRet)))
                            {
                                throw new AdminConsoleException(nRet);
                            }
                        }

                        ftpCtrl.Disconnect();
                    }
                }

                // Success is packed here, but the finally block can still overwrite nRet if
                // closing a port fails.
                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
            }
            catch (AdminConsoleException ex)
            {
                nRet = ex.ErrorCode;
            }
            catch (System.Exception)
            {
                // Any exception other than AdminConsoleException, such as a file system error or a
                // version without a dot, becomes DllErrUnknown under ErrClsDownloadLogRecCam.
                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadLogRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrUnknown);
            }
            finally
            {
                //ftpCtrls
                if (null != ftpCtrl && ftpCtrl.IsConnected)
                {
                    ftpCtrl.Disconnect();
                }

                //ftpClosePorts
                if (IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                {
                    int temp = 0;

                    temp = ClosePort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, strHttpPswdCrypted, bHttps);

                    if (!DeviceCtrl.IsSuccess(temp))
                    {
                        nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadLogFtpClosePort, temp);
                    }
                }

                //telnetCtrls
                if (null != telCtrl && telCtrl.IsConnected())
                {
                    telCtrl.Disconnect();
                }

                //telnetPorts
                if (IsOpenedPort(DeviceCtrl.UriSchemes.Telnet))
                {
                    int temp = 0;

                    temp = ClosePort(DeviceCtrl.UriSchemes.Telnet, httpCtrl, strHttpPswdCrypted, bHttps);

                    if (!DeviceCtrl.IsSuccess(temp))
                    {
                        nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadLogTelnetClosePort, temp);
                    }
                }

                //念のためログアウト
                Logout(iPAddr, nHttpPortNo, strHttpPswdCrypted, bHttps);

                // Restores the list captured on entry, so the next call, even for a different
                // model, filters from the full list again.
                m_LogInfoList = originalLogInfoList;
            }
            return nRet;
        }

        /// <summary>FTP or Telnetポートをオープン</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="typ">オープンするポートの種別</param>
        /// <param name="http">撮影機プロトコルコントローラ</param>
        /// <param name="uid">ユーザー情報</param>
        /// <param name="bHttps"></param>
        public override int OpenPort(DeviceCtrl.UriSchemes typ, ProtocolHttp http, string uid, bool bHttps)
        {

            int httpState;
            int func = 0;
            int httpResult = 0;
            string httpRes = null;
            int retCode;
            CGIText cgis = null;

            // nRet starts as success. For a scheme other than Ftp or Telnet, no CGI is built and
            // nothing is sent, so the success code is returned and that scheme's slot in
            // m_OpenedPortStateArry is set to true.
            retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);

            if (DeviceCtrl.UriSchemes.Ftp == typ)
            {
                // The Ftp entry in m_CgiNameTable has no placeholder, so uid does not change the
                // request. The Telnet entry carries a fixed UID in its query, so uid is ignored
                // there too with this class's table.
                cgis = CreateCGIText(eCGIKinds.RecCgiOpenPortFtp, uid);
                func = (int)DeviceCtrl.eErrClasses.ErrClsDownloadLogFtpOpenPort;
            }
            else if (DeviceCtrl.UriSchemes.Telnet == typ)
            {
                cgis = CreateCGIText(eCGIKinds.RecCgiOpenPortTelnet, uid);
                func = (int)DeviceCtrl.eErrClasses.ErrClsDownloadLogTelnetOpenPort;
            }

            if (null != cgis)
            {
                // httpState starts at -1 and is passed by reference along with httpRes; this
                // method reads neither value after the POST.
                httpState = -1;

                if (DeviceCtrl.UriSchemes.Ftp == typ)
                {
                    // Both branches send the same form-encoded POST of CGIParm to CGIName; only
                    // the error class chosen above differs.
                    httpResult = http.HttpPost(cgis.CGIName, "application/x-www-form-urlencoded", cgis.CGIParm, ref httpState, ref httpRes, bHttps);
                }
                else if (DeviceCtrl.UriSchemes.Telnet == typ)
                {
                    httpResult = http.HttpPost(cgis.CGIName, "application/x-www-form-urlencoded", cgis.CGIParm, ref httpState, ref httpRes, bHttps);
                }

                // A failed POST packs the raw HTTP result as the detail under the open-port class
                // of the chosen scheme.
                if (!http.IsSuccess(httpResult))
                {
                    retCode = DeviceCtrl.MakeDllRetCode(func, httpResult);
                }
            }

            // The flag records the last attempt: success marks the port open and failure marks it
            // closed, even if an earlier call had opened it.
            if (DeviceCtrl.IsSuccess(retCode))
            {
                m_OpenedPortStateArry[(int)typ] = true;
            }
            else
            {
                m_OpenedPortStateArry[(int)typ] = false;
            }

            return retCode;
        }

        /// <summary>FTP or Telnetポートをクローズ</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="typ">クローズするポートの種別</param>
        /// <param name="http">撮影機プロトコルコントローラ</param>
        /// <param name="uid">ユーザー情報</param>
        /// <param name="bHttps"></param>
        public override int ClosePort(DeviceCtrl.UriSchemes typ, ProtocolHttp http, string uid, bool bHttps)
        {

            int httpState;
            int func = 0;
            int httpResult = 0;
            string httpRes = null;
            int retCode;
            CGIText cgis = null;

            // This mirrors OpenPort with the close CGIs and close error classes; a scheme other
            // than Ftp or Telnet sends nothing and returns success.
            retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);

            if (DeviceCtrl.UriSchemes.Ftp == typ)
            {
                cgis = CreateCGIText(eCGIKinds.RecCgiClosePortFtp, uid);
                func = (int)DeviceCtrl.eErrClasses.ErrClsDownloadLogFtpClosePort;
            }
            else if (DeviceCtrl.UriSchemes.Telnet == typ)
            {
                cgis = CreateCGIText(eCGIKinds.RecCgiClosePortTelnet, uid);
                func = (int)DeviceCtrl.eErrClasses.ErrClsDownloadLogTelnetClosePort;
            }

            if (null != cgis)
            {
                httpState = -1;

                if (DeviceCtrl.UriSchemes.Ftp == typ)
                {
                    // As in OpenPort, the close CGIs come from m_CgiNameTable and ignore uid in
                    // this class.
                    httpResult = http.HttpPost(cgis.CGIName, "application/x-www-form-urlencoded", cgis.CGIParm, ref httpState, ref httpRes, bHttps);
                }
                else if (DeviceCtrl.UriSchemes.Telnet == typ)
                {
                    httpResult = http.HttpPost(cgis.CGIName, "application/x-www-form-urlencoded", cgis.CGIParm, ref httpState, ref httpRes, bHttps);
                }

                if (!http.IsSuccess(httpResult))
                {
                    retCode = DeviceCtrl.MakeDllRetCode(func, httpResult);
                }
            }

            // Only success clears the flag. After a failed close, the port stays marked open in
            // m_OpenedPortStateArry.
            if (DeviceCtrl.IsSuccess(retCode))
            {
                m_OpenedPortStateArry[(int)typ] = false;
            }

            return retCode;
        }

        /// <summary>Get Recorder Serial No.</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="iPv4Addr">対象装置のIPアドレス</param>
        /// <param name="httpPortNo">対象装置のHTTPポート番号</param>
        /// <param name="userName">UserName</param>
        /// <param name="password">Password</param>
        /// <param name="serialNo">SerialNo</param>
        public virtual int GetSerialNo(int iPv4Addr,
                int httpPortNo,
                string userName,
                string password,
                ref string serialNo,
                bool bHttps)
        {
            // Converts the packed address and forwards; the overload below does all the work.
            IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(iPv4Addr));
            return GetSerialNo(ipAddr, httpPortNo, userName, password, ref serialNo, bHttps);
        }

        /// <summary>Get Recorder Serial No.</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="ipAddr">対象装置のIPアドレス</param>
        /// <param name="httpPortNo">対象装置のHTTPポート番号</param>
        /// <param name="userName">UserName</param>
        /// <param name="password">Password</param>
        /// <param name="serialNo">SerialNo</param>
        public virtual int GetSerialNo(IPAddress ipAddr,
                int httpPortNo,
                string userName,
                string password,
                ref string serialNo,
                bool bHttps)
        {
            ProtocolHttp httpCtrl = null;
            WebResult res = null;
            WebResult httpRes = null;

            // The controller is built without credentials, and the timeouts are left at the
            // ProtocolHttp defaults rather than this instance's fields.
            httpCtrl = new ProtocolHttp(ipAddr, httpPortNo);
            if (bHttps)
            {
                httpCtrl.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            // The serial number page is tried first. On any failure status, the update page is
            // read instead, and the serial number is then read from its HTML table.
            httpRes = httpCtrl.HttpGet("/cgi-bin/setserial.cgi?HTML=special/serialnumbermain.html", ProtocolHttp.ResponseTypes.String, bHttps);

            if (!httpCtrl.IsSuccess(httpRes.StatusCode))
            {
                // 録画機系 B35 以前はFWのバージョンによっては serialnumbermain.html が提供されていない
                res = httpCtrl.HttpGet("/cgi-bin/update.cgi", ProtocolHttp.ResponseTypes.String, bHttps);
                if (!httpCtrl.IsSuccess(res.StatusCode))
                {
                    // Only a failure of the second page is reported, with its HTTP status as the
                    // detail under ErrClsRecCamFirmVer.
                    return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsRecCamFirmVer, res.StatusCode);
                }

                // get_Item_ss2 is keyed on the HTML that precedes the serial cell in the update
                // page, so the cell text has to follow that markup exactly.
                serialNo = SaCamStdafx2.get_Item_ss2(res.ResponseString, "SERIAL No.</td>\r\n\t\t<td nowrap class=\"cell2\">\r\n");
                // An empty result still returns success and leaves serialNo null or empty, so
                // callers must test the string as well as the code.
                if (string.IsNullOrEmpty(serialNo))
                {
                    return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
                }

                serialNo = serialNo.Trim();
            }
            else
            {
                serialNo = SaCamStdafx2.get_Item_ss2(httpRes.ResponseString, "var SERIAL =");

                if (string.IsNullOrEmpty(serialNo))
                {
                    return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
                }

                // Trimming runs before the quotes and semicolons are removed. For example, `
                // "AB1234";` becomes `AB1234`, but `" AB1234 ";` becomes ` AB1234 ` with the inner
                // spaces kept.
                serialNo = serialNo.Trim();
                serialNo = serialNo.Replace("\"", "");
                serialNo = serialNo.Replace(";", "");
            }

            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
        }

        /// <summary>処理の取消要求</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし</newpara>
        /// </remarks>
        public static void DetectCancel()
        {
            // Does nothing until a static UploadIPAddress call has created the shared recorder;
            // after that, it acts on the recorder even when no upload is running.
            if (null != RecCtrl.s_bootpRecorder)
            {
                RecCtrl.s_bootpRecorder.Cancel();

                //戻り値={OK,NG,CANCEL}
                if (0 != RecCtrl.s_bootpRecorder.TaskState)
                {
                    do
                    {
                        // 処理の終了待ち
                        Thread.Sleep(500);

                    } while (0 != RecCtrl.s_bootpRecorder.TaskState);
                }
            }
        }

        /// <summary>キー入力されたIPアドレスをカメラに設定する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="newIPAddress">設定するIPAddress</param>
        public virtual int UploadIPAddress(InfoIpAddr[] newIPAddress)
        {
            // The instance form reports DllNotImplemented under ErrClsUploadIPAddress; the static
            // overload below does the BOOTP work.
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsUploadIPAddress, (int)DeviceCtrl.eErrCodeDll.DllNotImplemented);
        }

        /// <summary>キー入力されたIPアドレスをカメラに設定する(一括)</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="nicNo">BOOTP配信で使用するNICの添え字</param>
        /// <param name="detectTimeMilliSec">検出待ちタイムアウト[msec]</param>
        /// <param name="newIPAddressInfos">変更対象のIP情報一覧</param>
        public static int UploadIPAddress(int nicNo, int detectTimeMilliSec
                                                   , DetectedDeviceInfoRecorder[] newIPAddressInfos)
        {
            int nRet = 0;

            string logTextForPerformance;
            Exception exLast = null;

            // A null array throws before the try block, so ArgumentNullException reaches the
            // caller instead of a packed code.
            if (null == newIPAddressInfos)
            {
                throw new System.ArgumentNullException("newIPAddressInfos");
            }

            // An empty array returns DllBadParm under ErrClsBootpRanges without creating or
            // touching the shared recorder.
            if (0 >= newIPAddressInfos.Length)
            {
                return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsBootpRanges, (int)DeviceCtrl.eErrCodeDll.DllBadParm);
            }

            DateTime dtNow = DateTime.Now;

            try
            {
                // The recorder is created once and kept in the static field, so every instance and
                // later call reuse it, and DetectCancel can reach it.
                if (null == RecCtrl.s_bootpRecorder)
                {
                    RecCtrl.s_bootpRecorder = new BootpRecorder();
                }

                // The recorder's code is wrapped under ErrClsBootpRecCam, but the catch below also
                // catches that exception and replaces the code with DllErrUnknown. The caller
                // therefore sees only success or that code, and the recorder's detail appears only
                // in the log text.
                nRet = RecCtrl.s_bootpRecorder.UploadIPAddress(nicNo, detectTimeMilliSec, newIPAddressInfos);
                if (!RecCtrl.s_bootpRecorder.IsSuccess(nRet))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsBootpRecCam, nRet));
                }

                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
            }
            catch (System.Exception ex)
            {
                exLast = ex;
                SharedInstance.AppLog.Write(exLast.ToString());
                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsBootpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrUnknown);
            }
            finally
            {
                // 処理時間計測終了
                string strResult;
                if (DeviceCtrl.IsSuccess(nRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                // The elapsed seconds and OK or NG go only to Debug output, measured from just
                // after the argument checks.
                System.TimeSpan ts = System.DateTime.Now - dtNow;
                logTextForPerformance = string.Format("【所要時間】一括レコーダーIPアドレス設定のIPアドレス変更全工程終了: {0}秒 結果:{1}"
                                                      , ts.TotalSeconds, strResult);
                System.Diagnostics.Debug.WriteLine(logTextForPerformance);
            }

            return nRet;
        }

        /// <summary>ユーザ認証設定 VMS(/user/auth/set/)</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="iPAddr">対象装置のIPアドレス</param>
        /// <param name="nHttpPortNo">対象装置のHTTPポート番号</param>
        /// <param name="strUserName">ログインユーザ名</param>
        /// <param name="strPassword">ログインパスワード</param>
        /// <param name="camera">撮影機</param>
        public int UserAuthConfiguration(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, CameraBase camera, bool bHttps)
        {
            int retCode = 0;

            string strHttpRes = null;
            int nHttpState = 0;
            int nHttpResult;
            ProtocolHttp httpCtrl = null;

            string WebUserName = null;
            string WebPassword = null;
            string Base64WebUserName = null;
            string Base64WebPassword = null;
            string EncodeWebUserName;
            string EncodeWebPassword;
            byte[] WebUserName_Bytes = null;
            byte[] WebPassword_Bytes = null;

            AdminConsoleException ex = null;
            Exception exLast = null;
            string PostData = null;

            DateTime dtNow = DateTime.Now;
            string logTextForPerformance;

            try
            {
                // The caller's strUserName and strPassword authenticate the request, while the
                // user and password to register are read from camera.
                httpCtrl = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                int vHttpTimeoutSend = m_nHttpTimeoutSend;
                httpCtrl.TimeoutSend = vHttpTimeoutSend;
                httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

                if (bHttps)
                {
                    httpCtrl.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                }
                #region Base64 Encode Add

               WebUserName = string.Empty;
               WebPassword = string.Empty;

               WebUserName = camera.UserAuth_User;
               WebPassword = camera.UserAuth_Password;

               // The values are turned into UTF-8 bytes, then Base64, then URL-encoded. For
               // example, "admin" becomes "YWRtaW4=" and then "YWRtaW4%3d", since
               // HttpUtility.UrlEncode escapes '=' with lowercase hex.
               WebUserName_Bytes = System.Text.Encoding.UTF8.GetBytes(WebUserName);
               WebPassword_Bytes = System.Text.Encoding.UTF8.GetBytes(WebPassword);

               Base64WebUserName = Convert.ToBase64String(WebUserName_Bytes);
               Base64WebPassword = Convert.ToBase64String(WebPassword_Bytes);

               EncodeWebUserName = System.Web.HttpUtility.UrlEncode(Base64WebUserName);
               EncodeWebPassword = System.Web.HttpUtility.UrlEncode(Base64WebPassword);
                #endregion

               PostData = string.Empty;
               // The encoded password fills both password and repassword, so the form always
               // carries matching values.
               PostData = string.Format("name={0}&password={1}&repassword={2}", EncodeWebUserName, EncodeWebPassword, EncodeWebPassword);
               
               nHttpResult = httpCtrl.HttpPost("/cgi-bin/reg_admin.cgi", "application/x-www-form-urlencoded", PostData, ref nHttpState, ref strHttpRes);
               
               if (!httpCtrl.IsSuccess(nHttpResult))
                {
                    // 503 and 404 are not treated as errors: 503 marks the camera's auth state
                    // Normal and 404 marks it BackFirm, and both return success.
                    if (503 == nHttpResult)
                    {
                        camera.UserAuthState = (int)ProtocolHttp.UserAuthStates.Normal;
                        retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
                    }
                    else if (404 == nHttpResult)
                    {
                        camera.UserAuthState = (int)ProtocolHttp.UserAuthStates.BackFirm;
                        retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
                    }
                    else
                    {
                        // The logged parameter text has its fields blank, so the encoded name and
                        // password are not written to the log; the CGI name in the message is also
                        // a fixed text.
                        SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", httpCtrl.UriText, "/cgi-bin/reg_admi", "name=&password=&repassword=", nHttpState, strHttpRes, httpCtrl.LastOsError));
                        retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsUserAuthConfiguration, (int)DeviceCtrl.eErrCodeDll.DllErrHttpConnectFailed);
                    }
                }
                else
                {
                    // Only when AnalyzeUserAuth returns 0 is the state set to Normal and the user
                    // and password copied into the camera's EXT_PROP_AUTH_USER and
                    // EXT_PROP_AUTH_PASS. Any other value sets Error and returns
                    // DllErrHttpConnectFailed.
                    if (0 == DeviceCtrl.AnalyzeUserAuth(strHttpRes))         //user auth cgi response valid.
                    {
                        camera.UserAuthState = (int)ProtocolHttp.UserAuthStates.Normal;

                        //保存 user auth
                        string AdminID = camera.UserAuth_User;
                        camera.SetItemValue(CameraBase.DeviceProperty.EXT_PROP_AUTH_USER, AdminID);

                        string AdminPassword = camera.UserAuth_Password;
                        camera.SetItemValue(CameraBase.DeviceProperty.EXT_PROP_AUTH_PASS, AdminPassword);

                        retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
                    }
                    else
                    {
                        camera.UserAuthState = (int)ProtocolHttp.UserAuthStates.Error;
                        retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsUserAuthConfiguration, (int)DeviceCtrl.eErrCodeDll.DllErrHttpConnectFailed);
                    }
                }
            }
            catch (AdminConsoleException xe1)
            {
                // Both catches log through WriteAppLog. A non-AdminConsoleException, for example
                // from a null camera, is packed under ErrClsSetWebPassword.
                ex = xe1;
                WriteAppLog(ex);
                retCode = ex.ErrorCode;
            }
            catch (System.Exception e)
            {

                exLast = e;
                WriteAppLog(exLast);
                retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsSetWebPassword, (int)DeviceCtrl.eErrCodeDll.DllErrUnknown);
            }
            finally
            {
                // 処理時間計測終了
                string strResult;
                if (DeviceCtrl.IsSuccess(retCode))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                // The elapsed time, address and OK or NG go to Debug output only, and this finally
                // block also runs after an exception.
                System.TimeSpan ts = System.DateTime.Now - dtNow;
                logTextForPerformance = string.Format("【所要時間】ユーザ認証設定: {0}秒 IPv4Address:{1} 結果:{2}"
                                                     , ts.TotalSeconds, ConvertIp.ToString(iPAddr.GetAddressBytes()), strResult);

                System.Diagnostics.Debug.WriteLine(logTextForPerformance);
            }

            return retCode;
        }
        #endregion

        #region パブリック プロパティ

        #endregion

        #region パブリック イベント


        #endregion

        #region プライベート クラスメソッド


        #endregion

        #region プライベート・プロテクテッド メソッド

        #region Web2.0 NVR METHOD

        /// <summary>ユーザ認証設定(CGI未対応版)</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="iPAddr">対象装置のIPアドレス</param>
        /// <param name="nHttpPortNo">対象装置のHTTPポート番号</param>
        /// <param name="strUserName">ログインユーザ名</param>
        /// <param name="strPassword">ログインパスワード</param>
        /// <param name="camera">撮影機</param>
        public int ResolveUserAuthConfiguration(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, CameraBase camera, bool bHttps)
        {

            int retCode = 0;
            string strHttpRes = null;
            int nHttpState = 0;
            int nHttpResult;
            ProtocolHttp httpCtrl = null;
            string PostData = null;

            AdminConsoleException ex = null;
            Exception exLast = null;

            DateTime dtNow = DateTime.Now;
            string logTextForPerformance;

            try
            {
                // The same controller setup as UserAuthConfiguration: HTTP send timeout in both
                // directions, plus the HTTPS host text when bHttps is true.
                httpCtrl = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                int vHttpTimeoutSend = m_nHttpTimeoutSend;
                httpCtrl.TimeoutSend = vHttpTimeoutSend;
                httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

                if (bHttps)
                {
                    httpCtrl.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                }

                // Posts an empty body to the same CGI, so no user or password is submitted; the
                // outcome only sets camera.UserAuthState.
                PostData = string.Empty;
                nHttpResult = httpCtrl.HttpPost("/cgi-bin/reg_admin.cgi", "application/x-www-form-urlencoded", PostData, ref nHttpState, ref strHttpRes);

                if (!httpCtrl.IsSuccess(nHttpResult))
                {
                    // 503 and 404 are handled as in UserAuthConfiguration: Normal or BackFirm,
                    // with a success code.
                    if (503 == nHttpResult)
                    {
                        camera.UserAuthState = (int)ProtocolHttp.UserAuthStates.Normal;
                        retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
                    }
                    else if (404 == nHttpResult)
                    {
                        camera.UserAuthState = (int)ProtocolHttp.UserAuthStates.BackFirm;
                        retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
                    }
                    else
                    {
                        // Results 2 and 14 log a timeout line and return DhllErrCgiTimeoutFailed.
                        // Every other failure logs a general line and returns
                        // DllErrHttpConnectFailed, both under ErrClsUserAuthConfiguration.
                        switch (nHttpResult)
                        {
                            case 2:
                            case 14:
                                //timeoutのみログを残す
                                SharedInstance.AppLog.Write(string.Format("CGI TimeOut Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", httpCtrl.UriText, "/cgi-bin/reg_admin", "", nHttpState, strHttpRes, httpCtrl.LastOsError));
                                retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsUserAuthConfiguration, (int)DeviceCtrl.eErrCodeDll.DhllErrCgiTimeoutFailed);
                                break;
                            default:
                                SharedInstance.AppLog.Write(string.Format("CGI Err(HttpRes): Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", httpCtrl.UriText, "/cgi-bin/reg_admin.cgi", "", nHttpState, strHttpRes, httpCtrl.LastOsError));
                                retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsUserAuthConfiguration, (int)DeviceCtrl.eErrCodeDll.DllErrHttpConnectFailed);
                                break;
                        }
                    }
                }
                else
                {
                    // After a successful POST, the camera is always set to Error and success is
                    // returned. AnalyzeUserAuth only decides whether a log line is written, and
                    // the line is skipped when it returns 3.
                    if (3 != DeviceCtrl.AnalyzeUserAuth(strHttpRes))
                    {
                        //NotRegistered以外のパースエラー時のみログを残す
                        SharedInstance.AppLog.Write(string.Format("CGI Err(HttpRes) No NotRegistered: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", httpCtrl.UriText, "/cgi-bin/reg_admin.cgi", "", nHttpState, strHttpRes, httpCtrl.LastOsError));
                    }

                    camera.UserAuthState = (int)ProtocolHttp.UserAuthStates.Error;
                    retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
                }
            }
            catch (AdminConsoleException xe1)
            {
                ex = xe1;
                WriteAppLog(ex);
                retCode = ex.ErrorCode;
            }
            catch (System.Exception e)
            {
                exLast = e;
                WriteAppLog(exLast);
                retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsSetWebPassword, (int)DeviceCtrl.eErrCodeDll.DllErrUnknown);
            }
            finally
            {
                // 処理時間計測終了
                string strResult;
                if (DeviceCtrl.IsSuccess(retCode))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                System.TimeSpan ts = System.DateTime.Now - dtNow;
                logTextForPerformance = string.Format("【所要時間】ユーザ認証設定: {0}秒 IPv4Address:{1} 結果:{2}"
                                                     , ts.TotalSeconds, ConvertIp.ToString(iPAddr.GetAddressBytes()), strResult);
                System.Diagnostics.Debug.WriteLine(logTextForPerformance);
            }

            return retCode;
        }
        #endregion Web2.0 NVR METHOD

        #region　フェイルオーバー METHOD
        /// <summary>フェイルオーバー状態取得(/cgi-bin/failover_getinfo.cgi)</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="iPAddr">対象装置のIPアドレス</param>
        /// <param name="nHttpPortNo">対象装置のHTTPポート番号</param>
        /// <param name="strUserName">ログインユーザ名</param>
        /// <param name="strPassword">ログインパスワード</param>
        /// <param name="nFailOver">モード取得値 -1:エラー 0:SLAVE 1:MASTER</param>
        public int FailOverStateGet(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, bool bHttps, ref int nFailOver)
        {
            ProtocolHttp httpCtrl = null;

            int retCode;

            DateTime dtNow = DateTime.Now;
            string logTextForPerformance;

            // There is no try block here, so any exception from building the controller or from
            // the HTTP call goes straight to the caller.
            httpCtrl = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);

            httpCtrl.TimeoutSend = m_nHttpTimeoutSend;
            httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

            if (bHttps)
            {
                httpCtrl.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
            }

            WebResult res;
            string resultString;
            res = httpCtrl.HttpGet("/cgi-bin/failover_getinfo.cgi", ProtocolHttp.ResponseTypes.String, bHttps);
            // A failure status sets nFailOver to -1 and returns DllErrUnknown under ErrClsFail.
            if (!httpCtrl.IsSuccess(res.StatusCode))
            {
                nFailOver = -1;
                retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsFail, (int)DeviceCtrl.eErrCodeDll.DllErrUnknown);
            }
            else
            {
                resultString = res.ResponseString;

                // A good status always returns success, even when the parse gives -1, so nFailOver
                // must be checked on its own.
                nFailOver = RecCtrl.AnalyzeFailOver(resultString);
                retCode = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
            }

            // 処理時間計測終了
            string strResult;
            if (DeviceCtrl.IsSuccess(retCode))
            {
                strResult = "OK";
            }
            else
            {
                strResult = "NG";
            }

            System.TimeSpan ts = System.DateTime.Now - dtNow;
            logTextForPerformance = string.Format("【所要時間】フェイルオーバー状態取得: {0}秒 IPv4Address:{1} 結果:{2}"
                                                     , ts.TotalSeconds, ConvertIp.ToString(iPAddr.GetAddressBytes()), strResult);
            System.Diagnostics.Debug.WriteLine(logTextForPerformance);

            return retCode;
        }

        /// <summary>フェイルオーバー値取得(/cgi-bin/failover_getinfo.cgi のレスポンス解析)</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int モード取得値 -1:エラー 0:SLAVE 1:MASTER</newpara>
        /// </remarks>
        /// <param name="FailOverHttpResponseText">failover_getinfo.cgi のレスポンス文字列</param>
        public static int AnalyzeFailOver(string FailOverHttpResponseText)
        {
            // -1 is the result whenever a step below finds nothing; only a matched FAILOVER value
            // changes it.
            int returnState = -1;

            //不正なHttpレスポンス値のためエラー終了
            if (string.IsNullOrEmpty(FailOverHttpResponseText))
            {
                return -1;
            }

            //# parse FAILOVER_MODE=off

            string ModeString;
            // The mode value is taken with get_Item_ss2 using "FAILOVER_MODE=" as the key.
            ModeString = SaCamStdafx2.get_Item_ss2(FailOverHttpResponseText, "FAILOVER_MODE=");
            if (!string.IsNullOrEmpty(ModeString))         //String value
            {
                int modeStrBreakPos;
                // The value is cut at its first '<' only when that character is past index 0. For
                // example, "on<br>" becomes "on", while a value starting with '<' is kept whole.
                modeStrBreakPos = ModeString.IndexOf("<", 0);
                if (modeStrBreakPos > 0)
                {
                    ModeString = ModeString.Remove(modeStrBreakPos);
                }

                // The search is case-sensitive, so "on" matches, "ON" does not, and "off" does not
                // contain "on".
                if (ModeString.IndexOf("on") >= 0)                  //FAILOVER_MODE == "ON"
                {
                    string FailoverString;
                    FailoverString = SaCamStdafx2.get_Item_ss2(FailOverHttpResponseText, "FAILOVER=");
                    if (!string.IsNullOrEmpty(FailoverString))
                    {
                        int failoverStrBreakPos;
                        failoverStrBreakPos = FailoverString.IndexOf("<", 0);
                        if (failoverStrBreakPos > 0)
                        {
                            FailoverString = FailoverString.Remove(failoverStrBreakPos);
                        }

                        // MASTER_NVR is tested first, so a value containing both texts counts as
                        // Master; a value with neither leaves -1.
                        if (FailoverString.IndexOf("MASTER_NVR") >= 0)
                        {
                            returnState = (int)ProtocolHttp.FailOverStates.Master;
                        }
                        else
                        {
                            returnState = (FailoverString.IndexOf("SLAVE_NVR") >= 0) ? ((int)ProtocolHttp.FailOverStates.Slave) : returnState;
                        }
                    }
                }
            }

            return returnState;
        }

        #endregion フェイルオーバー METHOD


        /// <summary>CGIの名称テーブルを作成</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし</newpara>
        /// </remarks>
        protected override void CreateCgiNameTable()
        {
            // The base entries are added first; the keys added here must not already be in the
            // table.
            base.CreateCgiNameTable();

            this.m_CgiNameTable.Add((int)eCGIKinds.RecCgiGetInfo, "/cgi-bin/getinfo.cgi");
            // The port CGIs hold their switch setting in the query, and CreateCGIText splits that
            // part into CGIParm. The Telnet entries carry a fixed UID, and only the face export
            // entry has a {0:s} placeholder for the value passed to CreateCGIText.
            this.m_CgiNameTable.Add((int)eCGIKinds.RecCgiOpenPortFtp, "/cgi-bin/ftpservercontrol.cgi?SERVER=ON");
            this.m_CgiNameTable.Add((int)eCGIKinds.RecCgiClosePortFtp, "/cgi-bin/ftpservercontrol.cgi?SERVER=OFF");
            this.m_CgiNameTable.Add((int)eCGIKinds.RecCgiOpenPortTelnet, "/cgi-bin/nd300maintenance_telnetlogincontrol.cgi?UID=40012345&MODE=1");
            this.m_CgiNameTable.Add((int)eCGIKinds.RecCgiClosePortTelnet, "/cgi-bin/nd300maintenance_telnetlogincontrol.cgi?UID=40012345&MODE=0");
            this.m_CgiNameTable.Add((int)eCGIKinds.RecCgiFaceExport, "/cgi-bin/facebinexport.cgi?UID={0:s}");
            this.m_CgiNameTable.Add((int)eCGIKinds.RecCgiFaceImport, "/cgi-bin/facebinimport.cgi?UID=40012345&FACE_FILE=");
        }

        /// <summary>機種具象が保持する情報から、httpコントローラを生成して設定する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>http 撮影機プロトコルコントローラ</newpara>
        /// </remarks>
        protected virtual ProtocolHttp CreateHttpCtrl()
        {
            ProtocolHttp httpCtrl;

            httpCtrl = new ProtocolHttp();
            // Builds the controller from instance fields rather than arguments, with the send and
            // receive timeouts taken from their two separate fields.
            httpCtrl.HostAddress = m_IPAddress.ToString();
            httpCtrl.PortNo = m_nHttpPortNo;
            httpCtrl.UserName = m_strAdminUserName;
            httpCtrl.Password = m_strAdminPassword;
            httpCtrl.TimeoutSend = m_nHttpTimeoutSend;
            httpCtrl.TimeoutRecv = m_nHttpTimeoutRecv;

            return httpCtrl;
        }

        /// <summary>機種具象が保持する情報から、ftpコントローラを生成して設定する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>http FTPプロトコルコントローラ</newpara>
        /// </remarks>
        protected virtual ProtocolFtp CreateFtpCtrl()
        {
            int nPort;
            string strUserName;
            string strUserPass;

            strUserPass = m_strAdminPassword;
            strUserName = m_strAdminUserName;
            nPort = m_nFtpPortNo;
            // Passes a fixed 5000 timeout to the ProtocolFtp constructor, so the FTP timeout
            // fields set through FtpTimeoutSend and FtpTimeoutRecv are not used here.
            return new ProtocolFtp(m_IPAddress.ToString(), nPort, 5000, strUserName, strUserPass);
        }

        /// <summary>機種具象が保持する情報から、FTPEXTコントローラを生成して設定する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>http FTPEXTプロトコルコントローラ</newpara>
        /// </remarks>
        protected virtual ProtocolFtpExt CreateFtpExtCtrl()
        {
            ProtocolFtpExt httpCtrl;

            httpCtrl = new ProtocolFtpExt();
            httpCtrl.Host = m_IPAddress;
            httpCtrl.PortNo = m_nFtpPortNo;
            httpCtrl.UserName = m_strAdminUserName;
            httpCtrl.Password = m_strAdminPassword;
            // The FTP extension controller takes its timeouts from the HTTP fields, 60000 by
            // default, not from the FTP fields.
            httpCtrl.TimeoutSend = m_nHttpTimeoutSend;
            httpCtrl.TimeoutRecv = m_nHttpTimeoutRecv;

            return httpCtrl;
        }

        /// <summary>撮影機情報 取得 設定</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b> なし </newpara>
        /// </remarks>
        /// <returns>処理結果</returns>
        protected virtual int ReloadSetupFile(int nIPv4Addr
                                            , int nHttpPortNo
                                            , string strAdminUesr
                                            , string strAdminPass
                                            , object @params)
        {
            // Both overloads report DllNotImplemented under ErrClsSetWebPassword until a subclass
            // overrides them.
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsSetWebPassword,
                                             (int)DeviceCtrl.eErrCodeDll.DllNotImplemented);
        }

        /// <summary>撮影機情報 取得 設定</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b> なし </newpara>
        /// </remarks>
        protected virtual int ReloadSetupFile(int nIPv4Addr
                                            , int nHttpPortNo
                                            , string strAdminUesr
                                            , string strAdminPass)
        {
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsSetWebPassword,
                                             (int)DeviceCtrl.eErrCodeDll.DllNotImplemented);
        }

        /// <summary>ファイルを削除する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし</newpara>
        /// </remarks>
        /// <param name="strFileName">ファイル名（絶対パス）</param>
        protected void RemoveFile(string strFileName)
        {
            try
            {
                // Every exception from File.Delete is swallowed, so a missing file, a lock or a
                // permission error leaves no trace and no result.
                File.Delete(strFileName);
            }
            catch (System.Exception)
            {
                //エラー処理なしとする
            }
        }

        /// <summary>http content情報作成（システムバージョン用）</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int関数実行結果</newpara>
        /// </remarks>
        protected virtual int CreateVersionUpInformationForSystem(string strUserName                     //in
                                                                , string strPassword                    //in
                                                                , string strFirmDataFile                //in
                                                                , ref string verUpCgiName               //out
                                                                , ref List<HttpContent> httpContents)   //out
        {
            // These builders report DllErrVersionUpNotImplemented in this class.
            // UpdateFirmwareSystem needs the System builder overridden, or it fails under
            // ErrClsVersionUpCreateContents.
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpNotImplemented);
        }

        /// <summary>http content情報作成（OSバージョン用）</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int関数実行結果</newpara>
        /// </remarks>
        protected virtual int CreateVersionUpInformationForOS(string strUserName                     //in
                                                            , string strPassword                    //in
                                                            , string strFirmDataFile                //in
                                                            , ref string verUpCgiName               //out
                                                            , ref List<HttpContent> httpContents)   //out
        {
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpNotImplemented);
        }

        /// <summary>http content情報作成（拡張用）</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int関数実行結果</newpara>
        /// </remarks>
        protected virtual int CreateVersionUpInformationForExtend(IPAddress iPAddr                      //in
                                                                , int nHttpPortNo                       //in
                                                                , string strUserName                    //in
                                                                , string strPassword                    //in
                                                                , string strFirmDataFile                //in
                                                                , ref string verUpCgiName               //out
                                                                , ref List<HttpContent> httpContents    //out
                                                                , ref string[] extendUnitVersions)                   //out
        {
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpNotImplemented);
        }

        /// <summary>ファームウェア アップデート</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="iPAddr">対象装置のIPアドレス　</param>
        /// <param name="nHttpPortNo">対象装置のHTTPポート番号　</param>
        /// <param name="strUserName">対象装置のログインユーザ名　</param>
        /// <param name="strPassword">対象装置のログインパスワード　</param>
        /// <param name="systemVersionUpFileName"></param>
        protected virtual int UpdateFirmwareSystem(IPAddress iPAddr, int nHttpPortNo
                                             , string strUserName, string strPassword
                                             , string systemVersionUpFileName)
        {

            int nRet;
            WebResult res = null;
            ProtocolHttp httpCtrl;

            AdminConsoleException ex = null;
            Exception exLast = null;

            int nSendTimeout;

            string varIP;
            string cgiName = null;
            List<HttpContent> httpContents = null;
            ResultCheckFirmwareFileName formatState = null;
            VersionUpFile vFile;

            try
            {
                // 整合性 チェック
                formatState = null;
                // The file's format is checked before anything is sent. A failure keeps the
                // checker's own class and detail when it is rewrapped.
                vFile = new VersionUpFile(systemVersionUpFileName);
                nRet = vFile.CheckValidFormatVersionUpFile(VersionUpFile.VersionUpFileType.System, ref formatState);
                if (!vFile.IsSuccess(nRet))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.GetDllErrClass(nRet)
                                                                            , DeviceCtrl.GetDllErrDetail(nRet)));
                }

                //バージョンアップ処理のコマンド送信時間を計算します
                nSendTimeout = CalculateVersionUpSendTimeout(systemVersionUpFileName);

                // The controller is also stored in m_protocolHttp, and both of its timeouts take
                // the send timeout computed from the file.
                m_protocolHttp = httpCtrl = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                httpCtrl.TimeoutSend = nSendTimeout;
                httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

                varIP = ConvertIp.ToString(iPAddr.GetAddressBytes());
                // The log line records the address and the computed timeout before the upload
                // starts.
                SharedInstance.AppLog.Write(string.Format("IP:{0} Now Sending... new firmware data! Send timeout:{1}", varIP, nSendTimeout));

                cgiName = string.Empty;
                httpContents = null;
                // A subclass supplies the CGI name and the multipart content list. Both start
                // empty here, so a builder that fails leaves nothing to post.
                nRet = CreateVersionUpInformationForSystem(strUserName, strPassword, systemVersionUpFileName,
                                                           ref cgiName, ref httpContents);
                if (!DeviceCtrl.IsSuccess(nRet))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpCreateContents,
                                                                              DeviceCtrl.GetDllErrDetail(nRet)));
                }
                // The content list is wrapped read-only and posted together with the firmware file
                // name.
                res = httpCtrl.HttpPost(cgiName,
                                        new System.Collections.ObjectModel.ReadOnlyCollection<HttpContent>(httpContents), systemVersionUpFileName, ProtocolHttp.ResponseTypes.String);

                // ソフトバージョンアップでは ResponseString が取得できない。なので、トランスポート層で数値取得チェック
                if (!httpCtrl.IsSuccess(res.StatusCode))
                {
                    SharedInstance.AppLog.Write(string.Format("Error : Update Firmware. ip:{0:s} HttpState:{1:d}",
                                                               ConvertIp.ToString(iPAddr.GetAddressBytes()), res.StatusCode));

                    // A bad status is logged with the address and packed under
                    // ErrClsVersionUpSendFirmware with the HTTP status as the detail.
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpSendFirmware, res.StatusCode));
                }

                //排他解除
                Lock(DeviceCtrl.LockKids.ExecutiveParallel, false);

                // システムバージョンアップの場合は、ファームウェアのチェックサムの整合性確認をしてから実行するので、
                // ダウンロード結果に影響しない。
                if (!IsSuccessVersionUpSystemSoftware(res.ResponseString))
                {
                    // The base IsSuccessVersionUpSystemSoftware always returns true, so this
                    // branch runs only with a subclass check. A response containing "Authorization
                    // error" anywhere maps to detail 401 under ErrClsVersionUp, and any other
                    // rejected text maps to DllErrVersionUpFirmWareResponceUnknown.
                    SharedInstance.AppLog.Write(string.Format("Error : Update Firmware. ip:{0:s} Please check the sent http contents.",
                                                               ConvertIp.ToString(iPAddr.GetAddressBytes())));
                    SharedInstance.AppLog.Write(res.ResponseString);

                    // 認証エラーの文字列が返された場合は、リターンコードを認証エラーにする
                    if (0 <= res.ResponseString.IndexOf("Authorization error"))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUp
                                                                                , 401));
                    }

                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUp,
                                                                              (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpFirmWareResponceUnknown));
                }

                //データ送信完了
                SharedInstance.AppLog.Write(string.Format("IP:{0} Completed sending firmware. Waiting for reboot recorder... ret:={1}", varIP, res.StatusCode));

                // 再起動後の待機
                if (DeviceCtrl.ChkBoxPing)
                {
                    // 再起動完了待ち
                    nRet = WaitForReboot(iPAddr, nHttpPortNo, strUserName, strPassword,
                                         7200000, 60000);
                    // DeviceCtrl.ChkBoxPing chooses between the ping and non-ping wait, each given
                    // 7200000 (two hours) and 60000 (one minute). A failed wait returns its own
                    // code directly, and finally still runs.
                    if (!DeviceCtrl.IsSuccess(nRet))
                    {
                        return nRet;
                    }
                }
                else
                {
                    // 再起動完了待ち
                    nRet = WaitForRebootNotPing(iPAddr, nHttpPortNo, strUserName, strPassword,
                                         7200000, 60000);
                    // The non-ping wait returns its code the same way, so a timeout there reaches
                    // UpdateFirmware unchanged.
                    if (!DeviceCtrl.IsSuccess(nRet))
                    {
                        return nRet;
                    }
                }

                // Success is reported only after the upload was accepted and the reboot wait
                // completed.
                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
            }
            catch (AdminConsoleException xe1)
            {
                ex = xe1;
                nRet = ex.ErrorCode;
                System.Diagnostics.Debug.WriteLine("Error : Update firmware! " + ex.ToString());
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(ex.ToString());
                }
            }
            catch (System.Exception e)
            {
                exLast = e;
                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrUnknown);
                System.Diagnostics.Debug.WriteLine("Error : Update firmware! " + exLast.ToString());
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(exLast.ToString());
                }
            }
            finally
            {
                //排他解除
                if (m_LockExecutiveParallel)
                {
                    // The lock is released again only when m_LockExecutiveParallel is still set.
                    // This covers exits by exception that happen before the release inside the try
                    // block.
                    Lock(DeviceCtrl.LockKids.ExecutiveParallel, false);
                }
            }

            return nRet;
        }


        /// <summary>ファームウェア アップデート</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし </newpara>
        /// </remarks>
        /// <param name="iPAddr">対象装置のIPアドレス　</param>
        /// <param name="nHttpPortNo">対象装置のHTTPポート番号　</param>
        /// <param name="strUserName">対象装置のログインユーザ名　</param>
        /// <param name="strPassword">対象装置のログインパスワード　</param>
        /// <param name="osVersionUpFileName"></param>
        protected virtual int UpdateFirmwareOS(IPAddress iPAddr
                                        , int nHttpPortNo, string strUserName, string strPassword
                                        , string osVersionUpFileName)
        {
            // In this class the OS and Extend updates both return
            // DllErrVersionUpExtendVersionUpNotSupported under ErrClsVersionUpRecCam without
            // contacting the device.
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpExtendVersionUpNotSupported);
        }

        /// <summary>ファームウェア アップデート</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし </newpara>
        /// </remarks>
        /// <param name="iPAddr">対象装置のIPアドレス　</param>
        /// <param name="nHttpPortNo">対象装置のHTTPポート番号　</param>
        /// <param name="strUserName">対象装置のログインユーザ名　</param>
        /// <param name="strPassword">対象装置のログインパスワード　</param>
        /// <param name="extendVersionUpFileName"></param>
        protected virtual int UpdateFirmwareExtend(IPAddress iPAddr
                                            , int nHttpPortNo, string strUserName, string strPassword
                                            , string extendVersionUpFileName)
        {
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsVersionUpRecCam, (int)DeviceCtrl.eErrCodeDll.DllErrVersionUpExtendVersionUpNotSupported);
        }

        /// <summary>バージョンアップ可否を判定する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>Booleanバージョンアップ可能か</newpara>
        /// </remarks>
        /// <param name="verUpType">バージョンアップの種類</param>
        /// <param name="versionUpSystemFileName">バージョンアップのSystem側のファイル名</param>
        /// <param name="versionUpFileName">バージョンアップ対象のファイル名</param>
        protected virtual bool IsSupportVersionUp(VersionUpKinds verUpType, string versionUpSystemFileName, string versionUpFileName)
        {
            // The file names are ignored and the decision depends only on the kind; this is the
            // overload UpdateFirmware uses for the System-plus-Extend pairing check.
            return IsSupportVersionUp(verUpType);
        }

        /// <summary>バージョンアップ可否を判定する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>Booleanバージョンアップ可能か</newpara>
        /// </remarks>
        /// <param name="verUpType">バージョンアップの種類</param>
        /// <param name="curVerMajor">バージョンアップのMajorバージョン</param>
        /// <param name="curVerMinor">バージョンアップのマイナーバージョン</param>
        /// <param name="versionUpfileName">バージョンアップ対象のファイル名</param>
        protected virtual bool IsSupportVersionUp(VersionUpKinds verUpType, int curVerMajor, int curVerMinor, string versionUpfileName)
        {
            // The version numbers and file name are ignored in this class, so an old or new device
            // version gives the same answer.
            return IsSupportVersionUp(verUpType);
        }

        /// <summary>バージョンアップ可否を判定する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>Booleanバージョンアップ可能か</newpara>
        /// </remarks>
        /// <param name="verUpType">バージョンアップの種類</param>
        protected virtual bool IsSupportVersionUp(VersionUpKinds verUpType)
        {
            // 基本はシステム以外はやらない
            bool retVal = false;
            // Only VerUpSystem is accepted; VerUpOS and VerUpExtend return false, which makes
            // UpdateFirmware reject those phases unless a subclass overrides this.
            if (VersionUpKinds.VerUpSystem == verUpType)
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>バージョンアップのHTTPレスポンスの値をチェックして、バージョンアップ成功か判定する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>Boolean バージョンアップ成功判定値</newpara>
        /// </remarks>
        /// <param name="strHttpRes">バージョンアップ後の最終レスポンス値</param>
        protected virtual bool IsSuccessVersionUpSystemSoftware(string strHttpRes)
        {
            // Always true in this class, so UpdateFirmwareSystem accepts any response text once
            // the HTTP status succeeds.
            return true;
        }

        /// <summary>バージョンアップのHTTPレスポンスの値をチェックして、バージョンアップ成功か判定する（システムOS系用）</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>Boolean バージョンアップ成功判定値</newpara>
        /// </remarks>
        /// <param name="strHttpRes">バージョンアップ後の最終レスポンス値</param>
        protected virtual bool IsSuccessVersionUpSystemOS(string strHttpRes)
        {
            // The OS and Extend response checks also return true unconditionally in this class.
            return true;
        }

        /// <summary>バージョンアップのHTTPレスポンスの値をチェックして、バージョンアップ成功か判定する（システム拡張用）</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>Boolean バージョンアップ成功判定値</newpara>
        /// </remarks>
        /// <param name="strHttpRes">バージョンアップ後の最終レスポンス値</param>
        protected virtual bool IsSuccessVersionUpSystemExtend(string strHttpRes)
        {
            return true;
        }

        /// <summary>CGIを作るメソッド</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>作成したCGI</newpara>
        /// </remarks>
        /// <param name="vals">作成に使う値の配列</param>
        protected virtual CGIText CreateCGIText(eCGIKinds kind, object[] vals)
        {
            //継承先クラスでオーバーライド
            return null;
        }

        /// <summary>CGIを作るメソッド</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>作成したCGI</newpara>
        /// </remarks>
        /// <param name="val">作成に使う値</param>
        protected virtual CGIText CreateCGIText(eCGIKinds kind, object val)
        {
            // An unregistered kind returns null. OpenPort and ClosePort then send nothing and
            // still report success.
            if (!m_CgiNameTable.ContainsKey((int)kind))
            {
                return null;
            }

            int splitPos;
            string cgiName = m_CgiNameTable[(int)kind];

            CGIText ret = new CGIText();
            // The URL is split at its first '?'. For "/cgi-bin/ftpservercontrol.cgi?SERVER=ON",
            // CGIName becomes "/cgi-bin/ftpservercontrol.cgi" and CGIParm becomes "SERVER=ON". For
            // the face export entry with val "X", CGIParm becomes "UID=X". Without a '?', the
            // whole formatted text becomes CGIName and CGIParm is left unset.
            splitPos = cgiName.IndexOf("?");

            if (0 > splitPos)
            {
                ret.CGIName = string.Format(cgiName, val);
            }
            else
            {
                ret.CGIName = cgiName.Substring(0, splitPos);
                splitPos += 1;
                ret.CGIParm = string.Format(cgiName.Substring(splitPos, cgiName.Length - splitPos), val);
            }

            return ret;
        }

        /// <summary>回線のログ情報を作る</summary>
        protected override void CreateLogInformation()
        {
            // The base entries come first, then four Fixed HTTP entries. DownloadLog fills each
            // URL's UID placeholder with the encrypted password and saves the page under the given
            // file name. Each entry carries its own error class, so a failure shows which log kind
            // stopped the download.
            base.CreateLogInformation();

            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed,
                                              "/cgi-bin/loglist.cgi?UID={0:s}&KIND=ERR&HTML=as_errorlog.html",
                                              ProtocolHttp.ResponseTypes.String,
                                              "as_errorlog.html",
                                              DeviceCtrl.eErrClasses.ErrClsDownloadLogError));
            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed,
                                              "/cgi-bin/loglist.cgi?UID={0:s}&KIND=ACCESS&HTML=as_accesslog.html",
                                              ProtocolHttp.ResponseTypes.String,
                                              "as_accesslog.html",
                                              DeviceCtrl.eErrClasses.ErrClsDownloadLogAccess));
            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed,
                                              "/cgi-bin/loglist.cgi?UID={0:s}&KIND=EVENT&HTML=as_eventlog.html",
                                              ProtocolHttp.ResponseTypes.String,
                                              "as_eventlog.html",
                                              DeviceCtrl.eErrClasses.ErrClsDownloadLogEvent));
            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed,
                                              "/cgi-bin/loglist.cgi?UID={0:s}&KIND=NW&HTML=as_netlog.html",
                                              ProtocolHttp.ResponseTypes.String,
                                              "as_netlog.html",
                                              DeviceCtrl.eErrClasses.ErrClsDownloadLogNet));
        }

        /// <summary>RecorderProperties機種具象が保持する情報を取得する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>CreateRecorderProperty 作成したインスタンス</newpara>
        /// </remarks>
        protected virtual RecProperties CreateRecorderProperty()
        {
            // Returns null in this class; a subclass supplies the model's property object.
            return null;
        }

        /// <summary>指定された録画機の設定テキストを取得する</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>int 関数実行結果</newpara>
        /// </remarks>
        /// <param name="configText">そのまま表示出来る状態の設定データ</param>
        protected virtual int GetConfigText(IPAddress iPAddr, int httpPort, int telnetPort, string userName, string password, ref string configText, bool bHttps)
        {

            // Returns a packed code and fills configText only when the download and the read both
            // succeed.
            int nRet;
            string strHttpPswdCrypted = string.Empty;
            string saveFileName = string.Empty;
            ProtocolFtpExt ftpCtrl = null;
            ProtocolHttp httpCtrl = null;
            WebResult httpRes = null;
            TextReader strReader = null;
            AdminConsoleException ex = null;
            Exception exLast = null;
            int ftpPort;
            string webSetupFilePath = null;

            try
            {
                // A failed login returns from inside the try block, so the finally block still
                // runs, but with nothing to remove, close or log out.
                nRet = Login(iPAddr, httpPort, userName, password, ref strHttpPswdCrypted);    //logout necessary
                if (!DeviceCtrl.IsSuccess(nRet))
                {
                    return nRet;
                }

                httpCtrl = new ProtocolHttp(iPAddr, httpPort, userName, password);

                if (NeedOpenFtpPort)
                {
                    // The FTP port is opened with the fixed user ID whatever
                    // UseStaticFtpPortOpenUID says, and ClosePort in finally uses the same value.
                    nRet = OpenPort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, "40012345", bHttps);
                    if (!DeviceCtrl.IsSuccess(nRet))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadLogFtpOpenPort, nRet));
                    }

                    Thread.Sleep(WaitTimeExecuteAfterOpenFtpPort);
                }

                // ポートNo取得に失敗したら、既定のポートNoでFTP接続する
                ftpPort = 21;

                // The TEMP parameter is a new random six-character string on each call, so no two
                // requests share a URL.
                webSetupFilePath = string.Format("/cgi-bin/nwsetup.cgi?UID={0}&HTML=comsetup.html&TEMP={1}", strHttpPswdCrypted, StdProtocolCommon.CreateRandString(6));
                httpRes = httpCtrl.HttpGet(webSetupFilePath, ProtocolHttp.ResponseTypes.String, bHttps);
                if (!httpCtrl.IsSuccess(httpRes.StatusCode))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadConfigFtpPortSetting, httpRes.StatusCode));
                }

                //FtpportNo取得
                ftpPort = GetKeywordValue("all(\"txtFtpPortNo\").value", httpRes.ResponseString);

                // Connects with the port number read from the comsetup page and the caller's user
                // name and password, not the instance fields.
                ftpCtrl = new ProtocolFtpExt(iPAddr, ftpPort, userName, password);

                nRet = ftpCtrl.Connect();
                if (!ftpCtrl.IsSuccess(nRet))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadConfigFtp, nRet));
                }

                // The local copy sits in SharedInstance.WorkPath, named from the address text
                // followed by "config.txt", and is deleted in finally whether or not the read
                // succeeded.
                saveFileName = Path.Combine(SharedInstance.WorkPath, ConvertIp.ToString(iPAddr.GetAddressBytes()) + "config.txt");
                nRet = ftpCtrl.DownloadFile(ConfigPathFileName, saveFileName);
                if (!ftpCtrl.IsSuccess(nRet))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadConfigDownloadFile, nRet));
                }

                // The whole file is read as one string into configText.
                strReader = new StreamReader(saveFileName);

                configText = strReader.ReadToEnd();

                strReader.Close();

                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsNone, (int)DeviceCtrl.eErrCodeDll.DllSucceeded);
            }
            catch (AdminConsoleException xe1)
            {
                ex = xe1;
                WriteAppLog(ex);
                nRet = ex.ErrorCode;
            }
            catch (System.Exception e)
            {
                exLast = e;
                WriteAppLog(exLast);
                nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadConfig, (int)DeviceCtrl.eErrCodeDll.DllErrUnknown);
            }
            finally
            {
                // Cleanup order is local file, FTP connection, FTP port, logout. A failed port
                // close replaces nRet even after a successful download.
                if (!string.IsNullOrEmpty(saveFileName))
                {
                    FileCtrl.RemoveFile(saveFileName);
                }

                if (null != ftpCtrl && ftpCtrl.IsConnected)
                {
                    ftpCtrl.Disconnect();
                }

                //ftpClosePort
                if (IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                {
                    int closeRet = ClosePort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, "40012345", bHttps);
                    if (!DeviceCtrl.IsSuccess(closeRet))
                    {
                        nRet = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.eErrClasses.ErrClsDownloadLogFtpClosePort, closeRet);
                    }
                }

                // Logout runs only when Login produced an encrypted password.
                if (!string.IsNullOrEmpty(strHttpPswdCrypted))
                {
                    Logout(iPAddr, httpPort, strHttpPswdCrypted);
                }
            }

            return nRet;
        }
        #endregion

        #region プライバート・プロテクテッド フィールド

        #endregion

        #region ローカル イベント・デリゲート


        #endregion

        #region  Switch

        /// <summary>文中値のキー情報の列挙(録画機ファームウェアアップデートモード)</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし</newpara>
        /// </remarks>
        protected enum eFirmUpdateMode
        {
            /// <summary>
            /// NoInit is 0 and Init is 1.
            /// </summary>
            NoInit = 0,
            Init,
        }

        /// <summary>保存対象ファイルの列挙</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし</newpara>
        /// </remarks>
        /// <param name="RecorderBin">録画機_bin保存先</param>
        /// <param name="RecorderGrp">録画機_grp保存先</param>
        /// <param name="Max">サイズ調査用ダミー最大値</param>
        protected enum RecorderSaveFile
        {
            /// <summary>
            /// Max follows the two real entries and equals 2, their count, so it can size arrays
            /// indexed by this enum.
            /// </summary>
            RecorderBin = 0,
            RecorderGrp,
            Max,
        }

        /// <summary>バージョンアップの種類</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし</newpara>
        /// </remarks>
        /// <param name="VerUpSystem">ソフトバージョンアップ</param>
        /// <param name="VerUpOS">OSバージョンアップ</param>
        /// <param name="VerUpExtend">拡張バージョンアップ</param>
        protected enum VersionUpKinds
        {
            /// <summary>
            /// VerUpSystem is 0 and is the only kind the base IsSupportVersionUp accepts.
            /// </summary>
            VerUpSystem = 0,
            VerUpOS,
            VerUpExtend,
        }

        /// <summary>CGIの列挙</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし</newpara>
        /// </remarks>
        protected enum eCGIKinds
        {
            /// <summary>
            /// The members take the values 0 to 6 in order and are cast to int as keys of
            /// m_CgiNameTable, so CreateCgiNameTable and CreateCGIText rely on the same casts.
            /// </summary>
            RecCgiGetInfo,
            RecCgiOpenPortFtp,
            RecCgiClosePortFtp,
            RecCgiOpenPortTelnet,
            RecCgiClosePortTelnet,
            RecCgiFaceExport,
            RecCgiFaceImport,
        }

        /// <summary>録画機IPアドレス復帰関数の返却値の列挙</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし</newpara>
        /// </remarks>
        /// <param name="OK">正常終了</param>
        /// <param name="ErrUnknown">原因不明エラー</param>
        /// <param name="ErrNotImplemented">未実装エラー</param>
        /// <param name="ErrNotSupportedModel">未だサポートしていない機種</param>
        /// <param name="ErrNotSupportedVer">未だサポートしていないバージョン</param>
        /// <param name="ErrBadParm">パラメータの値が不正</param>
        /// <param name="ErrListDirectory">ディレクトリ一覧エラー</param>
        /// <param name="ErrFtpOpenPort">FTPのポートオープンエラー</param>
        /// <param name="ErrFtpClosePort">FTPのポートクローズエラー</param>
        /// <param name="ErrChangeDir">カレントディレクトリの変更エラー</param>
        /// <param name="ErrCgiGetInfo">CGIのgetinfoエラー</param>
        /// <param name="ErrCgiSetup">CGIのsetupエラー</param>
        /// <param name="ErrCgiSaveload">CGIのsaveloadエラー</param>
        /// <param name="ErrSetupPermit">セットアップファイル保存の許可</param>
        /// <param name="ErrGetInfoFormat">GetInfo情報のフォーマット不正</param>
        /// <param name="ErrMergeSetupFile">セットアップファイルのマージエラー</param>
        /// <param name="ErrLogin">録画機のLogin失敗</param>
        /// <param name="ErrLogout">録画機のLogout失敗</param>
        /// <param name="ErrLoadDefaultFile">default.cbin読込失敗</param>
        /// <param name="ErrLoadSetupFile">setup.cbin読込失敗</param>
        /// <param name="ErrConvertPropRec">cbin変換失敗</param>
        /// <param name="ErrSaveFileRecProp">grp保存失敗</param>
        /// <param name="ErrUpdateFirm">ファームウェアアップデート失敗</param>
        public enum eRET
        {
            /// <summary>
            /// OK is 0, and the error values run from -1000 upward in steps of one to -979, so
            /// every error is negative.
            /// </summary>
            OK = 0,
            ErrUnknown = -1000,
            ErrNotImplemented = -999,
            ErrNotSupportedModel = -998,
            ErrNotSupportedVer = -997,
            ErrBadParm = -996,
            ErrListDirectory = -995,  // 撮影機ディレクトリ一覧の取得に失敗
            ErrFtpOpenPort = -994,
            ErrFtpClosePort = -993,
            ErrChangeDir = -992,
            ErrCgiGetInfo = -991,
            ErrCgiSetup = -990,
            ErrCgiSaveload = -989,
            ErrSetupPermit = -988,
            ErrGetInfoFormat = -987,
            ErrMergeSetupFile = -986,  // スーパー設定エディタ側でのセットアップファイルのマージ失敗
            ErrLogin = -985,
            ErrLogout = -984,
            ErrLoadDefaultFile = -983,
            ErrLoadSetupFile = -982,
            ErrConvertPropRec = -981,
            ErrSaveFileRecProp = -980,
            ErrUpdateFirm = -979,
        }

        /// <summary>CGIパラメータの列挙（文書存在）</summary>
        /// <remarks>
        /// <newpara><b>【戻 り 値 】</b>なし</newpara>
        /// </remarks>
        protected enum eRecCgiParmKinds
        {
            /// <summary>
            /// The only member, with the value 0.
            /// </summary>
            RecCgiFtpServerControl,
        }
        #endregion
    }
}
